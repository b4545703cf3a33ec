/*
 * Models one security update set that holds group accounts, user accounts and Windows LSA
 * privilege updates, each in its own cache keyed by name, plus an optional link to a file in the
 * manifest. Parsing goes through the base class, which calls back into parseAttribute and
 * parseChildNode: the associatedFile attribute is queued as a reference by ref id on the file
 * cache, and recognised child elements are parsed and then stored. The file object itself is
 * resolved lazily by getAssociatedFileInternal, which set, remove and write all depend on. The
 * create, get and delete methods edit the caches, and writeAttributes plus writeInternal serialise
 * everything back in a fixed order.
 */
namespace com.minonex.dim.impl {
using System.Runtime.InteropServices;
using System;

/// <summary>
/// This class implements the "securityUpdateSet" element in the DIM.
/// </summary>
[ComVisible(false)]
public class DimSecurityUpdateSetImpl : AbstractDimConfigurationSet, IDimSecurityUpdateSet {
    
    /// <summary>
    /// The name that should be usesd for this element
    /// </summary>
    public static String ELEMENT_NAME = "securityUpdateSet";
    /// <summary>
    /// The ref_id of the file
    /// </summary>
    private String associatedFileRefId;
    /// <summary>
    /// The file itself
    /// </summary>
    private IDimFile associatedFile;
    /// <summary>
    /// The cache
    /// </summary>
    private SystemAccountCache groupAccounts;
    /// <summary>
    /// The cache
    /// </summary>
    private SystemAccountCache userAccounts;
    /// <summary>
    /// The cache
    /// </summary>
    private SystemAccountCache privilegeUpdateAccounts;

    /// <summary>
    ///  Constructor with a dim ref, and a dim parent
    /// </summary>
    /// <param name="dim">com.minonex.dim.impl.DeveloperInstallationManifestImpl: - Reference to the Dim</param>
    /// <param name="parent">com.minonex.dim.impl.AbstractDimObject: - parent</param>
    protected internal DimSecurityUpdateSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) 
        : this("", dim, parent) {}

    /// <summary>
    ///  Main constructor with a dim ref, and a dim parent
    /// </summary>
    /// <param name="uuid">java.lang.String: - String uuid</param>
    /// <param name="dim">com.minonex.dim.impl.DeveloperInstallationManifestImpl: - Reference to the Dim</param>
    /// <param name="parent">com.minonex.dim.impl.AbstractDimObject: - parent</param>
    protected internal DimSecurityUpdateSetImpl(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) 
        : base(uuid, dim, parent) {
        // The three caches and the null file link are set up here. Without this call every store,
        // retrieve and isEmpty call on the caches would hit null references.
        this.initializeFields();
    }    //constructor

    /// <summary>
    /// Get the element name
    /// </summary>
    /// <returns>com.minonex.dim.impl.DimSecurityUpdateSetImpl::getElementName: - String ELEMENT_NAME_</returns>
    public override String getElementName() {
        // DimSecurityImpl.write uses this name as the start element around each update set, so
        // changing it changes the written XML.
        return DimSecurityUpdateSetImpl.ELEMENT_NAME;
    } //getElementName

    /// <summary>
    /// Parse the file attribute
    /// </summary>
    /// <param name="attrib">com.minonex.dim.factory.IDimXmlAttribute: - attribute</param>
    /// <exception cref="com.minonex.dim.factory.DimParseException"></exception>
    public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib) /* throws com.minonex.dim.factory.DimParseException */ {
        // The base class handles the attributes common to configuration sets first; this override
        // adds only associatedFile and ignores any other name.
        base.parseAttribute(attrib);

        String name = attrib.getLocalName();

        if ("associatedFile".Equals(name)) {
            String attribValue = attrib.getValue();
            // A missing or whitespace-only value is rejected, for example "  " trims to length 0
            // and raises parseError.emptyAttribute.
            if ((attribValue == null) || (attribValue.Trim().Length) == 0) {
                throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", new System.String[]{this.getElementName(), "associatedFile"}));
            }
            // Only the ref id is recorded at parse time; associatedFile stays null until
            // getAssociatedFileInternal matches this id against the files the cache reports as
            // referenced by this set.
            this.getFileCache().queueFileReference(attribValue, this);
            this.associatedFileRefId = attribValue;
        } //if
    } //parseAttribute

    /// <summary>
    /// Parse a child node
    /// </summary>
    /// <param name="node">com.minonex.dim.factory.IDimXmlNode: - node</param>
    /// <exception cref="com.minonex.dim.factory.DimParseException"></exception>
    public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode node) /* throws com.minonex.dim.factory.DimParseException */ {
        // The base class gets the node first, so children it handles are processed before the
        // account types recognised below.
        base.parseChildNode(node);

        String nodeName = node.getLocalName();

        // Nodes with no local name are skipped, and element names other than the three below are
        // ignored without error.
        if (nodeName != null) {
            if (nodeName.Equals("groupAccount")) {
                DimGroupAccountImpl groupAccount =
                    new DimGroupAccountImpl(this.getDimImpl(), this);
                // Parsing must come before store, because the cache key comes from getName on the
                // parsed object.
                groupAccount.parse(node);
                try {
                    this.groupAccounts.store(groupAccount);
                } catch (DuplicateKeyException e) {
                    // A second child with the same name in the same cache becomes a
                    // DimParseException, which aborts the whole parse.
                    throw new com.minonex.dim.factory.DimParseException(e);
                }
            } else if (nodeName.Equals("userAccount")) {
                DimUserAccountImpl userAccount =
                    new DimUserAccountImpl(this.getDimImpl(), this);
                userAccount.parse(node);
                try {
                    this.userAccounts.store(userAccount);
                } catch (DuplicateKeyException e) {
                    throw new com.minonex.dim.factory.DimParseException(e);
                }
            } else if (nodeName.Equals("windowsLSAPrivilegeUpdate")) {
                DimWindowsLSAPrivilegeUpdateImpl privilegeUpdateAccount =
                    new DimWindowsLSAPrivilegeUpdateImpl(this.getDimImpl(), this);
                privilegeUpdateAccount.parse(node);
                try {
                    this.privilegeUpdateAccounts.store(privilegeUpdateAccount);
                } catch (DuplicateKeyException e) {
                    throw new com.minonex.dim.factory.DimParseException(e);
                }
            }
        } //if
    }    //parseChildNode

    /// <summary>
    /// Override the delete method for this class, because
    /// this object holds references to a file object and it
    /// needs to remove this reference before being deleted
    /// </summary>
    /// <exception cref="com.minonex.dim.DimException"></exception>
    public override void delete() /* throws com.minonex.dim.DimException */ {
        // The file link is released after the base delete; removeAssociatedFileInternal resolves
        // the file first if it was never looked up.
        base.delete();
        this.removeAssociatedFileInternal();
    } //delete

    public virtual void setAssociatedFile(IDimFile file)
    {
        // Null is refused here; dropping the link goes through removeAssociatedFile instead.
        if (file == null)
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
        // Any earlier file is unregistered first, so the file cache does not keep this set as a
        // referrer of two files.
        removeAssociatedFileInternal();
        getFileCache().addReference(file, (IDimSecurityUpdateSet)this);
        // Both the ref id and the object are cached, so later lookups return at once without
        // searching the file cache.
        associatedFileRefId = file.getRefId();
        associatedFile = file;
    }

    public virtual IDimFile getAssociatedFile()
    {
        return getAssociatedFileInternal();
    }

    public virtual void removeAssociatedFile()
    {
        removeAssociatedFileInternal();
    }

    /// <summary>
    /// get the File associated with this business rule block
    /// </summary>
    private IDimFile getAssociatedFileInternal() {
        // Resolution runs only while no file is cached. The loop stops at the first file whose ref
        // id equals the stored one; for example, with files [A "x", B "y"] and stored "y", A is
        // skipped and B is taken. With no match or a null array, null is returned and the search
        // is tried again on the next call.
        if (this.associatedFile==null) {
            IDimFile[] files = this.getFileCache().getReferencedFiles(this);
            int ix;
            for (ix=0; (this.associatedFile==null) && files!=null && ix<files.Length; ix++) {
                IDimFile file = files[ix];
                String refId = file.getRefId();
                if (refId!=null && refId.Equals( this.associatedFileRefId)){
                    this.associatedFile = file;
                }
            }
        }
        return this.associatedFile;
    }
    
    /// <summary>
    /// Remove an associated file reference
    /// </summary>
    private void removeAssociatedFileInternal() {
        // If no file resolves, nothing is unregistered.
        IDimFile file = this.getAssociatedFileInternal();
        if (file != null) {
            this.getFileCache().removeReference(file, this);
        }
    }

    /// <summary>
    /// Get the associated group accounts
    /// </summary>
    private IDimGroupAccount[] getGroupAccountsInternal() {
        // The result is a fresh array sized from the cache and filled in enumeration order, so
        // callers can change it without touching the cache; an empty cache gives a zero-length
        // array.
        int cacheSize=this.groupAccounts.size();
        IDimGroupAccount[] groupAccounts = new IDimGroupAccount[cacheSize];
        int index = 0;
        java.util.Enumeration groupAccountElements = this.groupAccounts.elements();
        while (groupAccountElements.hasMoreElements()) {
            groupAccounts[index++] = (IDimGroupAccount)groupAccountElements.nextElement();
        }
        return groupAccounts;
    }
    
    /// <summary>
    /// get the associated user accounts
    /// </summary>
    private IDimUserAccount[] getUserAccountsInternal() {
        // Same snapshot approach as for group accounts, taken from the user account cache.
        int cacheSize=this.userAccounts.size();
        IDimUserAccount[] userAccounts = new IDimUserAccount[cacheSize];
        int index = 0;
        java.util.Enumeration userAccountElements = this.userAccounts.elements();
        while (userAccountElements.hasMoreElements()) {
            userAccounts[index++] = (IDimUserAccount)userAccountElements.nextElement();
        }
        return userAccounts;
    }
    
    /// <summary>
    /// get the associated privilege updates
    /// </summary>
    private IDimWindowsLSAPrivilegeUpdate[] getWindowsLSAPrivilegeUpdatesInternal() {
        // Same snapshot approach, taken from the privilege update cache.
        int cacheSize=this.privilegeUpdateAccounts.size();
        IDimWindowsLSAPrivilegeUpdate[] privilegeUpdateAccounts = new IDimWindowsLSAPrivilegeUpdate[cacheSize];
        int index = 0;
        java.util.Enumeration privilegeUpdateAccountElements = this.privilegeUpdateAccounts.elements();
        while (privilegeUpdateAccountElements.hasMoreElements()) {
            privilegeUpdateAccounts[index++] = (IDimWindowsLSAPrivilegeUpdate)privilegeUpdateAccountElements.nextElement();
        }
        return privilegeUpdateAccounts;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimGroupAccount createGroupAccount(string name)
    {
        try
        {
            // A null or whitespace-only name is rejected. Every exception in this block goes to
            // handleAsDuplicateKeyException, so the null return is reached only if that handler
            // returns without throwing.
            if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
            DimGroupAccountImpl obj = new DimGroupAccountImpl(name, getDimImpl(), this);
            // The cache key is the account name, so creating a second group with an existing name
            // fails with a duplicate key error.
            groupAccounts.store(obj);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    public virtual IDimGroupAccount getGroupAccount(string name)
    {
        // The key is the name unchanged, so only an exact string match finds the account; an
        // unknown name gives whatever retrieve returns for a missing key.
        return (IDimGroupAccount)groupAccounts.retrieve(name);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteGroupAccount(IDimGroupAccount group)
    {
        try
        {
            // A null argument is a no-op rather than an error.
            if (group != null)
            {
                // Objects not held in this set's group cache, such as a group from another update
                // set, are refused with cache.deleteError.notOwner.
                if (!groupAccounts.contains(group))
                    throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                ((AbstractDimObject)group).validateDeletion();
                // Removal happens only after validateDeletion succeeds, so a failed validation
                // leaves the cache unchanged; the object's own delete runs last.
                groupAccounts.remove(group);
                ((AbstractDimObject)group).delete();
            }
        }
        catch (System.Exception e)
        {
            // Any failure, including the notOwner check, is reported through handleAsDimException.
            handleAsDimException(java.lang.Throwable.wrap(e));
        }
    }
    
    public virtual IDimGroupAccount[] getGroupAccounts()
    {
        return getGroupAccountsInternal();
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimUserAccount createUserAccount(string name)
    {
        try
        {
            // Same name rule as for group accounts: null or blank names are rejected before
            // anything is stored.
            if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
            DimUserAccountImpl obj = new DimUserAccountImpl(name, getDimImpl(), this);
            // Users live in their own cache, so a user may share a name with a group without a
            // duplicate key error.
            userAccounts.store(obj);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    public virtual IDimUserAccount getUserAccount(string name)
    {
        return (IDimUserAccount)userAccounts.retrieve(name);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteUserAccount(IDimUserAccount user)
    {
        try
        {
            if (user != null)
            {
                // Ownership is checked against the user cache only, so passing a user held by
                // another set is refused.
                if (!userAccounts.contains(user))
                    throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                ((AbstractDimObject)user).validateDeletion();
                // The cache entry is removed only after validation passes, keeping the cache
                // consistent when deletion is refused.
                userAccounts.remove(user);
                ((AbstractDimObject)user).delete();
            }
        }
        catch (System.Exception e)
        {
            // As with groups, every failure surfaces through handleAsDimException.
            handleAsDimException(java.lang.Throwable.wrap(e));
        }
    }
    
    public virtual IDimUserAccount[] getUserAccounts()
    {
        return getUserAccountsInternal();
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimWindowsLSAPrivilegeUpdate createWindowsLSAPrivilegeUpdate(string name, WindowsLSAPrivilegeUpdateOperationType operationType)
    {
        try
        {
            if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
            // The operation type is required as well as the name; a null type is rejected before
            // the object is built.
            if (operationType == null)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operationType" }));
            DimWindowsLSAPrivilegeUpdateImpl obj = new DimWindowsLSAPrivilegeUpdateImpl(name, operationType, getDimImpl(), this);
            // Keyed by name in the privilege update cache, so two updates with the same name
            // cannot coexist in one set.
            privilegeUpdateAccounts.store(obj);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    public virtual IDimWindowsLSAPrivilegeUpdate getWindowsLSAPrivilegeUpdate(string name)
    {
        // Lookup is by the exact name the update was created or parsed with.
        return (IDimWindowsLSAPrivilegeUpdate)privilegeUpdateAccounts.retrieve(name);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteWindowsLSAPrivilegeUpdate(IDimWindowsLSAPrivilegeUpdate update)
    {
        try
        {
            if (update != null)
            {
                // Updates not held by this set are refused before any validation or removal.
                if (!privilegeUpdateAccounts.contains(update))
                    throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                ((AbstractDimObject)update).validateDeletion();
                privilegeUpdateAccounts.remove(update);
                ((AbstractDimObject)update).delete();
            }
        }
        catch (System.Exception e)
        {
            // Any failure is reported through handleAsDimException.
            handleAsDimException(java.lang.Throwable.wrap(e));
        }
    }
    
    public virtual IDimWindowsLSAPrivilegeUpdate[] getWindowsLSAPrivilegeUpdates()
    {
        // Returns a new snapshot array on each call, so deleting while looping over it does not
        // disturb the enumeration.
        return getWindowsLSAPrivilegeUpdatesInternal();
    }
    
    /// <summary>
    /// Write the attributes
    /// </summary>
    /// <param name="writer">writer to use</param>
    /// <exception cref="com.minonex.dim.factory.DimWriteException"></exception>
    public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer) /* throws com.minonex.dim.factory.DimWriteException */ {
        // Base attributes come first. associatedFile is written only when a file actually
        // resolves, so a stored ref id with no matching file is left out of the output.
        base.writeAttributes(writer);
        
        IDimFile file = this.getAssociatedFileInternal();
        if (file != null) {
            writer.writeRequiredAttributeString("associatedFile", file.getRefId());
        }
    }    //writeAttributes
        
    /// <summary>
    /// Write the children
    /// </summary>
    /// <param name="writer">writer to use</param>
    /// <exception cref="com.minonex.dim.factory.DimWriteException"></exception>
    public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer) /* throws com.minonex.dim.factory.DimWriteException */ {
        // Base children are written first, then groups, users and privilege updates in that order,
        // each wrapped in an element named by its getElementName.
        base.writeInternal(writer);
        // Empty caches are skipped, so no element is written for an account type with no entries.
        if (!this.groupAccounts.isEmpty()) {
            java.util.Enumeration groupAccounts = this.groupAccounts.elements();
            while (groupAccounts.hasMoreElements()) {
                DimGroupAccountImpl groupAccount = (DimGroupAccountImpl)groupAccounts.nextElement();
                writer.writeStartElement(groupAccount.getElementName(	));
                groupAccount.write(writer);
                writer.writeEndElement();
            }
        }
        if (!this.userAccounts.isEmpty()) {
            java.util.Enumeration userAccounts = this.userAccounts.elements();
            while (userAccounts.hasMoreElements()) {
                DimUserAccountImpl userAccount = (DimUserAccountImpl)userAccounts.nextElement();
                writer.writeStartElement(userAccount.getElementName(	));
                userAccount.write(writer);
                writer.writeEndElement();
            }
        }
        if (!this.privilegeUpdateAccounts.isEmpty()) {
            java.util.Enumeration privilegeUpdateAccounts = this.privilegeUpdateAccounts.elements();
            while (privilegeUpdateAccounts.hasMoreElements()) {
                DimWindowsLSAPrivilegeUpdateImpl privilegeUpdateAccount =
                    (DimWindowsLSAPrivilegeUpdateImpl)privilegeUpdateAccounts.nextElement();
                writer.writeStartElement(privilegeUpdateAccount.getElementName(	));
                privilegeUpdateAccount.write(writer);
                writer.writeEndElement();
            }
        }
    }    //writeInternal

    private void initializeFields() {
        this.associatedFile = null;
        // Three separate cache instances keep the three kinds of entry apart, so the same name can
        // appear once in each.
        this.groupAccounts = new SystemAccountCache(this);
        this.userAccounts = new SystemAccountCache(this);
        this.privilegeUpdateAccounts = new SystemAccountCache(this);
    }
    
    /// <summary>
    /// cache for system accounts
    /// </summary>
    [ComVisible(false)]
    private class SystemAccountCache : DimObjectCache {
        private DimSecurityUpdateSetImpl owner;
        
        /// <summary>
        /// Use the identifier itself as the key
        /// </summary>
        public override String generateKey(String identifier) {
            // The key is the identifier unchanged; for example, an account named Admins is stored
            // and retrieved under Admins.
            return identifier;
        }
        
        /// <summary>
        /// Return the name
        /// </summary>
        public override String obtainRawIdentifier(Object obj) {
            // The cast requires every stored object to implement IDimSystemAccount, which covers
            // all three entry kinds kept in these caches.
            return ((IDimSystemAccount)obj).getName();
        }

        /// <summary>
        /// Return the name
        /// </summary>
        public override String getRawIdentifierName() {
            return "name";
        }

        public SystemAccountCache(DimSecurityUpdateSetImpl inst)
            {
            owner = inst;
            }
    } //SystemAccountCache
} //class
} //package
