/*
 * Models one system account entry of an installation manifest: its name, account scope, authority,
 * description and a set of Windows LSA privilege types. Reading goes through the inherited parse.
 * It feeds each XML attribute to parseAttribute and each child node to parseChildNode, then
 * validateParse checks that a non-blank name was read. Privileges from the windowsLSAPrivileges
 * element and from addWindowsLSAPrivilege all go into one privilegeCache, which
 * getWindowsLSAPrivileges and writeInternal read back as an array. Writing emits the name,
 * accountScope and authority attributes first, then the privilege list and the description as
 * child elements.
 */
namespace com.minonex.dim.impl {
    using com.minonex.dim;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using com.minonex.dim.util;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using com.minonex.dim.factory;
    
    
    [JavaInterfaces("1;com/minonex/dim/IDimSystemAccount;")]
    [ComVisible(false)]
    [JavaFlags(1056)]
    public abstract class AbstractDimSystemAccount : AbstractExtensibleDimObject, IDimSystemAccount {
        
        /// <summary>
        /// Starts as an empty string with the two-argument constructor. setName and validateParse
        /// reject null or blank values, but parseAttribute stores whatever the name attribute
        /// holds.
        /// </summary>
        private string name;

        /// <summary>
        /// Scope given to every new account, and also the default that writeAttributes passes along
        /// with the current accountScope value.
        /// </summary>
        [JavaFlags(26)]
        private static SystemAccountScopeType DEFAULT_ACCOUNT_SCOPE_VALUE = SystemAccountScopeType.LOCAL_MACHINE;
        
        private SystemAccountScopeType accountScopeType;
        
        /// <summary>
        /// Has no initializer, so it is null and new accounts start with a null authority.
        /// </summary>
        [JavaFlags(26)]
        private static string DEFAULT_AUTHORITY_VALUE;
        
        private string authority;
        
        /// <summary>
        /// Has no initializer, so new accounts start with a null description, and writeInternal
        /// leaves out the description element while it stays null.
        /// </summary>
        [JavaFlags(26)]
        private static string DEFAULT_DESCRIPTION_VALUE;

        private string description;
        
        /// <summary>
        /// Keyed by each privilege's XML string through the overrides in the nested class, so the
        /// add paths keep one entry per privilege type.
        /// </summary>
        private AbstractDimSystemAccount.WindowsLSAPrivilegeCache privilegeCache;

        /// <summary>
        /// Called first by both constructors, so the default scope, authority and description and a
        /// fresh, empty privilege cache exist before any parse step or setter runs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private void Constructor() {
            this.accountScopeType = DEFAULT_ACCOUNT_SCOPE_VALUE;
            this.authority = DEFAULT_AUTHORITY_VALUE;
            this.description = DEFAULT_DESCRIPTION_VALUE;
            this.privilegeCache = new WindowsLSAPrivilegeCache(this);
        }

        /// <summary>
        /// Used when the name is filled in later by parsing. If no name attribute arrives, the
        /// empty starting name makes validateParse fail.
        /// </summary>
        [JavaFlags(4)]
        public AbstractDimSystemAccount(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : 
                base(dim, parent) {
            this.Constructor();
            this.name = "";
        }
        
        [JavaFlags(4)]
        public AbstractDimSystemAccount(string name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : 
                base(dim, parent) {
            this.Constructor();
            this.name = name;
        }
        
        /// <summary>
        /// Handles one attribute at a time, matched by local name, and ignores unknown names. An
        /// accountScope value that matches neither the LOCAL_MACHINE nor the DOMAIN XML string
        /// raises DimParseException with the attribute name and the rejected value.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parseAttribute(IDimXmlAttribute attrib) {
            string localName = attrib.getLocalName();
            if (StringImpl.equals(localName, "name")) {
                this.name = attrib.getValue();
            }
            else if (StringImpl.equals(localName, "accountScope")) {
                string value = attrib.getValue();
                if (StringImpl.equals(SystemAccountScopeType.LOCAL_MACHINE.getXmlString(), value)) {
                    this.accountScopeType = SystemAccountScopeType.LOCAL_MACHINE;
                }
                else if (StringImpl.equals(SystemAccountScopeType.DOMAIN.getXmlString(), value)) {
                    this.accountScopeType = SystemAccountScopeType.DOMAIN;
                }
                else {
                    throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, value }));
                }
            }
            else {
                if (StringImpl.equals(localName, "authority")) {
                    this.authority = attrib.getValue();
                }
            }
        }
        
        /// <summary>
        /// Uses only description and windowsLSAPrivileges children and ignores the rest. A second
        /// description child overwrites the first one's text.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parseChildNode(IDimXmlNode node) {
            string localName = node.getLocalName();
            if (StringImpl.equals(localName, "description")) {
                this.description = node.getInnerText();
            }
            else {
                if (StringImpl.equals(localName, "windowsLSAPrivileges")) {
                    this.parseWindowsLSAPrivileges(node);
                }
            }
        }
        
        /// <summary>
        /// Walks the children of the windowsLSAPrivileges element and passes each one named
        /// privilege to parseWindowsLSAPrivilege. Children with a null local name or any other name
        /// are skipped.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private void parseWindowsLSAPrivileges(IDimXmlNode node) { // throws DimParseException
            java.util.Enumeration children = node.children();
            {
                while (children.hasMoreElements()) {
                    IDimXmlNode privilegeNode = ((IDimXmlNode)children.nextElement());
                    {
                        string localName = privilegeNode.getLocalName();
                        if (localName != null) {
                            if (StringImpl.equals(localName, "privilege")) {
                                this.parseWindowsLSAPrivilege(privilegeNode);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the type attribute of one privilege element, turns its text into the matching
        /// WindowsLSAPrivilegeType and adds it to the cache. Other attributes are skipped, an
        /// unknown type raises DimParseException, and an element without a type attribute adds
        /// nothing.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private void parseWindowsLSAPrivilege(IDimXmlNode node) { // throws DimParseException
            java.util.Enumeration attributes = node.attributes();
            {
                while (attributes.hasMoreElements()) {
                    IDimXmlAttribute attr = ((IDimXmlAttribute)attributes.nextElement());
                    {
                        string localName = attr.getLocalName();
                        if (localName != null) {
                            if (StringImpl.equals(localName, "type")) {
                                WindowsLSAPrivilegeType type;
                                string privilegeType = attr.getValue();
                                // Compares the text exactly against each constant's XML string in
                                // turn and takes the first match.
                                if (StringImpl.equals(WindowsLSAPrivilegeType.INTERACTIVE_LOGON_RIGHT.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.INTERACTIVE_LOGON_RIGHT;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.NETWORK_LOGON_RIGHT.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.NETWORK_LOGON_RIGHT;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.BATCH_LOGON_RIGHT.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.BATCH_LOGON_RIGHT;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.SERVICE_LOGON_RIGHT.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.SERVICE_LOGON_RIGHT;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.CREATE_TOKEN_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.CREATE_TOKEN_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.ASSIGN_PRIMARY_TOKEN_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.ASSIGN_PRIMARY_TOKEN_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.LOCK_MEMORY_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.LOCK_MEMORY_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.INCREASE_QUOTA_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.INCREASE_QUOTA_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.UNSOLICITED_INPUT_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.UNSOLICITED_INPUT_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.MACHINE_ACCOUNT_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.MACHINE_ACCOUNT_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.TCB_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.TCB_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.TAKE_OWNERSHIP_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.TAKE_OWNERSHIP_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.LOAD_DRIVER_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.LOAD_DRIVER_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.SYSTEM_PROFILE_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.SYSTEM_PROFILE_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.SYSTEMTIME_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.SYSTEMTIME_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.PROFILE_SINGLE_PROCESS_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.PROFILE_SINGLE_PROCESS_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.INCREASE_BASE_PRIORITY_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.INCREASE_BASE_PRIORITY_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.CREATE_PAGEFILE_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.CREATE_PAGEFILE_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.CREATE_PERMANENT_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.CREATE_PERMANENT_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.BACKUP_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.BACKUP_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.RESTORE_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.RESTORE_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.SHUTDOWN_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.SHUTDOWN_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.DEBUG_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.DEBUG_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.AUDIT_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.AUDIT_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.SYSTEM_ENVIRONMENT_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.SYSTEM_ENVIRONMENT_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.CHANGE_NOTIFY_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.CHANGE_NOTIFY_PRIVILEGE;
                                }
                                else if (StringImpl.equals(WindowsLSAPrivilegeType.REMOTE_SHUTDOWN_PRIVILEGE.getXmlString(), privilegeType)) {
                                    type = WindowsLSAPrivilegeType.REMOTE_SHUTDOWN_PRIVILEGE;
                                }
                                else {
                                    throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, privilegeType }));
                                }
                                // Repeated privilege elements of the same type leave a single
                                // cache entry: contains guards the store, and a
                                // DuplicateKeyException from store is caught and dropped, so
                                // duplicates do not stop the parse.
                                if (type != null && !this.privilegeCache.contains(type)) {
                                    try {
                                        this.privilegeCache.store(type);
                                    }
                                    catch (DuplicateKeyException kExcep) {
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs after all attributes and children have been parsed. A name that is null, empty or
        /// only whitespace, for example "  ", fails with a missing-attribute error naming this
        /// element and "name".
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void validateParse(IDimXmlNode baseNode) { // throws DimParseException
            if (this.name == null || StringImpl.length(StringImpl.trim(this.name)) == 0) {
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { baseNode.getLocalName(), "name" }));
            }
        }
        
        /// <summary>
        /// Rejects a null or blank name, then calls changeUniqueIdentifier with the new and old
        /// names, and stores the new name only if that call returns normally. Any exception raised
        /// in the try block, the argument check included, is wrapped and passed to
        /// handleAsDuplicateKeyException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual void setName(string name)
        {
            try
            {
                if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
                // Must run before the assignment, because this.name still holds the old name
                // passed as the second argument.
                changeUniqueIdentifier(name, this.name, "name");
                this.name = name;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }

        public virtual string getName() {
            return this.name;
        }
        
        /// <summary>
        /// Refusing null means the constructors, parseAttribute and this setter all leave
        /// accountScopeType non-null, which writeAttributes relies on when it calls getXmlString.
        /// </summary>
        public virtual void setAccountScopeType(SystemAccountScopeType accountScopeType)
        {
            if (accountScopeType == null)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "accountScopeType" }));
            this.accountScopeType = accountScopeType;
        }

        public virtual SystemAccountScopeType getAccountScopeType() {
            return this.accountScopeType;
        }
        
        public virtual string getAuthority() {
            return this.authority;
        }
        
        /// <summary>
        /// Accepts null without a check, unlike setName and setAccountScopeType.
        /// </summary>
        public virtual void setAuthority(string authority) {
            this.authority = authority;
        }
        
        public virtual string getDescription() {
            return this.description;
        }
        
        /// <summary>
        /// Null is allowed and makes writeInternal leave out the description element.
        /// </summary>
        public virtual void setDescription(string description) {
            this.description = description;
        }
        
        /// <summary>
        /// Null raises IllegalArgumentException. Adding a privilege that is already present changes
        /// nothing, because contains is checked before store.
        /// </summary>
        public virtual void addWindowsLSAPrivilege(WindowsLSAPrivilegeType privilege) {
            if (privilege == null) {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "privilege" }));
            }
            if (!this.privilegeCache.contains(privilege)) {
                this.privilegeCache.store(privilege);
            }
        }
        
        /// <summary>
        /// A null argument is ignored instead of raising, unlike addWindowsLSAPrivilege.
        /// </summary>
        public virtual void removeWindowsLSAPrivilege(WindowsLSAPrivilegeType privilege) {
            if (privilege != null) {
                this.privilegeCache.remove(privilege);
            }
        }
        
        /// <summary>
        /// Each call builds a new array from the cache, so writing into the returned array does not
        /// change the account's privileges.
        /// </summary>
        public virtual WindowsLSAPrivilegeType[] getWindowsLSAPrivileges() {
            return this.getWindowsLSAPrivilegesInternal();
        }
        
        /// <summary>
        /// Sizes the array from the cache, then fills it in the order elements yields. For example,
        /// with BACKUP_PRIVILEGE and DEBUG_PRIVILEGE stored, size is 2 and slots 0 and 1 receive
        /// them in enumeration order. An empty cache gives a zero-length array.
        /// </summary>
        private WindowsLSAPrivilegeType[] getWindowsLSAPrivilegesInternal() {
            WindowsLSAPrivilegeType[] setArray;
            int i = 0;
            int num2 = this.privilegeCache.size();
            if (num2 < 0) {
                throw new java.lang.NegativeArraySizeException();
            }
            setArray = new WindowsLSAPrivilegeType[num2];
            java.util.Enumeration elements = this.privilegeCache.elements();
            {
                while (elements.hasMoreElements()) {
                    setArray[i++] = ((WindowsLSAPrivilegeType)elements.nextElement());
                }
            }
            return setArray;
        }
        
        /// <summary>
        /// Passes accountScope to writeAttributeString together with the default scope's XML
        /// string, while name and authority go through writeRequiredAttributeString.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeAttributes(IDimXmlTextWriter writer) { // throws DimWriteException
            writer.writeRequiredAttributeString("name", this.name);
            writer.writeAttributeString("accountScope", this.accountScopeType.getXmlString(), DEFAULT_ACCOUNT_SCOPE_VALUE.getXmlString());
            writer.writeRequiredAttributeString("authority", this.authority);
        }
        
        /// <summary>
        /// Writes the windowsLSAPrivileges wrapper only when the cache has entries, with one
        /// privilege element and type attribute per entry. It then writes the description element
        /// if description is not null. This is the shape that parseChildNode and
        /// parseWindowsLSAPrivilege read back.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeInternal(IDimXmlTextWriter writer) { // throws DimWriteException
            if (!this.privilegeCache.isEmpty()) {
                writer.writeStartElement("windowsLSAPrivileges");
                WindowsLSAPrivilegeType[] setArray = this.getWindowsLSAPrivilegesInternal();
                {
                    int index = 0;
                    while (setArray != null && index < setArray.Length) {
                        writer.writeStartElement("privilege");
                        writer.writeRequiredAttributeString("type", setArray[index].getXmlString());
                        writer.writeEndElement();
                        index++;
                    }
                }
                writer.writeEndElement();
            }
            if (this.description != null) {
                writer.writeStartElement("description");
                writer.writeString(this.description);
                writer.writeEndElement();
            }
        }
        
        /// <summary>
        /// Privilege store for one account. obtainRawIdentifier makes each entry's identifier its
        /// XML string, generateKey returns that string unchanged as the key, and
        /// getRawIdentifierName reports "privilege".
        /// </summary>
        [ComVisible(false)]
        [Inner]
        [JavaFlags(34)]
        private class WindowsLSAPrivilegeCache : ObjectCache {
            
            private AbstractDimSystemAccount outer;
            
            [JavaFlags(4)]
            public override string generateKey(string rawIdentifier) {
                return rawIdentifier;
            }
            
            [JavaFlags(4)]
            public override string obtainRawIdentifier(object obj) {
                return ((WindowsLSAPrivilegeType)obj).getXmlString();
            }
            
            [JavaFlags(4)]
            public override string getRawIdentifierName() {
                return "privilege";
            }

            /// <summary>
            /// Created once per account in Constructor, with that account as outer.
            /// </summary>
            [JavaFlags(2)]
            public WindowsLSAPrivilegeCache(AbstractDimSystemAccount outer) {
                this.outer = outer;
                ObjectImpl.getClass(outer);
            }
        }
    }
}
