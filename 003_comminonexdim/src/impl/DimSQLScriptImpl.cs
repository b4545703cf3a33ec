namespace com.minonex.dim.impl {
using System.Runtime.InteropServices;
using System;

/// <summary>
/// This class implements the "sqlScript" element in the DIM.
/// </summary>
[ComVisible(false)]
public class DimSQLScriptImpl : AbstractDimObject, IDimSQLScript {
    /// <summary>
    /// Internal - do not use_
    /// </summary>
    private static SQLScriptErrorHandlingType DEFAULT_ERROR_HANDLING_VALUE = SQLScriptErrorHandlingType.ABORT;

    /// <summary>
    /// Internal - do not use_
    /// </summary>
    private const bool DEFAULT_EXECUTE_ON_INSTALL_VALUE = true;

    /// <summary>
    /// Internal - do not use_
    /// </summary>
    private const bool DEFAULT_EXECUTE_ON_UNINSTALL_VALUE = false;

    /// <summary>
    /// Internal - do not use_
    /// </summary>
    private const bool DEFAULT_EXECUTE_ON_ROLLBACK_VALUE = false;

    /// <summary>
    /// Internal - do not use_
    /// </summary>
    private const bool DEFAULT_EXECUTE_ON_LOGIN_VALUE = false;

    /// <summary>
    /// Internal - do not use_
    /// </summary>
    private static String DEFAULT_SCHEMA_VERSION_VALUE;

    /// <summary>
    /// uuid for the entity
    /// </summary>
    private String uuid;

    /// <summary>
    /// source path for the script
    /// </summary>
    private String sourcePath;

    /// <summary>
    /// type of error handling
    /// </summary>
    private SQLScriptErrorHandlingType errorHandling;

    /// <summary>
    /// execute the script on install
    /// </summary>
    private bool executeOnInstall;

    /// <summary>
    /// execute the script on uninstall
    /// </summary>
    private bool executeOnUninstall;

    /// <summary>
    /// execute the script on rollback
    /// </summary>
    private bool executeOnRollback;

    /// <summary>
    /// execute the script on login
    /// </summary>
    private bool executeOnLogin;

    /// <summary>
    /// schema version
    /// </summary>
    private String schemaVersion;

    /// <summary>
    /// replace text operation cache
    /// </summary>
    private SQLScriptReplaceTextOperationCache replaceOperationCache;
    
    /// <summary>
    ///  Constructor with Parent
    /// </summary>
    /// <param name="dim">DeveloperInstallationManifestImpl DIM reference</param>
    /// <param name="parent">AbstractDimObject parent</param>
    protected internal DimSQLScriptImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
        : this("",
               "",
               dim,
               parent) {
    }

    /// <summary>
    /// Construct a script
    /// </summary>
    /// <param name="uuid">uuid</param>
    /// <param name="sourcePath">source path</param>
    /// <param name="dim">DeveloperInstallationManifestImpl DIM reference</param>
    /// <param name="parent">AbstractDimObject parent</param>
    protected internal DimSQLScriptImpl(String uuid,
                               String sourcePath,
                               DeveloperInstallationManifestImpl dim,
                               AbstractDimObject parent) 
        : base(dim, parent) {
        this.initializeFields();
        this.configureObject(uuid,
                             sourcePath,
                             DimSQLScriptImpl.DEFAULT_ERROR_HANDLING_VALUE,
                             DEFAULT_EXECUTE_ON_INSTALL_VALUE,
                             DEFAULT_EXECUTE_ON_UNINSTALL_VALUE,
                             DEFAULT_EXECUTE_ON_ROLLBACK_VALUE,
                             DEFAULT_EXECUTE_ON_LOGIN_VALUE,
                             DimSQLScriptImpl.DEFAULT_SCHEMA_VERSION_VALUE);
    } //constructor

    /// <summary>
    /// Configure the object
    /// </summary>
    /// <param name="uuid">uuid</param>
    /// <param name="sourcePath">source path</param>
    /// <param name="errorHandling">type of error handling</param>
    /// <param name="executeOnInstall">execute the script on install</param>
    /// <param name="executeOnUninstall">execute the script on uninstall</param>
    /// <param name="executeOnRollBack">execute the script on rollback</param>
    /// <param name="executeOnLogin">execute the script on login</param>
    /// <param name="schemaVersion">schema version</param>
    private void configureObject(String uuid, 
                                 String sourcePath,
                                 SQLScriptErrorHandlingType errorHandling,
                                 bool executeOnInstall,
                                 bool executeOnUninstall,
                                 bool executeOnRollBack,
                                 bool executeOnLogin,
                                 String schemaVersion) {
        this.uuid = uuid;
        this.sourcePath = sourcePath;
        this.errorHandling = errorHandling;
        this.executeOnInstall = executeOnInstall;
        this.executeOnUninstall = executeOnUninstall;
        this.executeOnRollback = executeOnRollBack;
        this.executeOnLogin = executeOnLogin;
        this.schemaVersion = schemaVersion;
    } //configureObject

    /// <summary>
    /// Parse the Dim node
    /// </summary>
    /// <param name="node">script node</param>
    /// <exception cref="com.minonex.dim.factory.DimParseException"></exception>
    public override void parse(com.minonex.dim.factory.IDimXmlNode node) /* throws com.minonex.dim.factory.DimParseException */ {
        String uuid = null;
        String sourcePath = null;
        SQLScriptErrorHandlingType errorHandling = DimSQLScriptImpl.DEFAULT_ERROR_HANDLING_VALUE;
        bool executeOnInstall = DEFAULT_EXECUTE_ON_INSTALL_VALUE;
        bool executeOnUninstall = DEFAULT_EXECUTE_ON_UNINSTALL_VALUE;
        bool executeOnRollback = DEFAULT_EXECUTE_ON_ROLLBACK_VALUE;
        bool executeOnLogin = DEFAULT_EXECUTE_ON_LOGIN_VALUE;
        String schemaVersion = DimSQLScriptImpl.DEFAULT_SCHEMA_VERSION_VALUE;
        java.util.Enumeration attributes = node.attributes();
        while (attributes.hasMoreElements()) {
            com.minonex.dim.factory.IDimXmlAttribute attribute = (com.minonex.dim.factory.IDimXmlAttribute)attributes.nextElement();
            String name = attribute.getLocalName();
            String value = attribute.getValue();
            if (name.Equals("uuid")) {
                uuid = value;
            } else if (name.Equals("errorHandling")) {
                errorHandling = (SQLScriptErrorHandlingType)DimUtils.parseConstant(new com.minonex.dim.util.XmlLinkedStringConstant[] { SQLScriptErrorHandlingType.NEXT_SCRIPT, SQLScriptErrorHandlingType.NEXT_LINE, SQLScriptErrorHandlingType.ABORT }, name, value);
            } else if (name.Equals("executeOnInstall")) {
                executeOnInstall = DimUtils.convertStringToBoolean(value);
            } else if (name.Equals("executeOnUninstall")) {
                executeOnUninstall = DimUtils.convertStringToBoolean(value);
            } else if (name.Equals("executeOnRollback")) {
                executeOnRollback = DimUtils.convertStringToBoolean(value);
            } else if (name.Equals("executeOnLogin")) {
                executeOnLogin = DimUtils.convertStringToBoolean(value);
            } else if (name.Equals("schemaVersion")) {
                schemaVersion = value;
            }
        }
        java.util.Enumeration children = node.children();
        while (children.hasMoreElements()) {
            com.minonex.dim.factory.IDimXmlNode child = (com.minonex.dim.factory.IDimXmlNode)children.nextElement();
            String childName = child.getLocalName();
            if (childName != null) {
                if (childName.Equals("sourcePath")) {
                    sourcePath = child.getInnerText();
                } else if (childName.Equals("scriptOperations")) {
                    this.parseScriptOperations(child);
                }
            }
        }
        if (sourcePath == null || sourcePath.Trim().Length == 0) {
            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new String[] { node.getLocalName(), "sourcePath" }));
        }
        this.registerParsedUuid(uuid, node);
        this.configureObject(uuid, sourcePath, errorHandling, executeOnInstall, executeOnUninstall, executeOnRollback, executeOnLogin, schemaVersion);
    } //parse

    /// <summary>
    /// Set the uuid
    /// </summary>
    /// <param name="uuid">uuid</param>
    /// <exception cref="com.minonex.dim.DuplicateKeyException"></exception>
    public virtual void setUuid(String uuid) /* throws com.minonex.dim.DuplicateKeyException */ {
        try {
            this.changeUuid(uuid, this.uuid);
            this.uuid = uuid;
        } catch (Exception e) {
            this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
        }
    } //setUuid

    /// <summary>
    /// Delete all replace text operations
    /// </summary>
    /// <exception cref="com.minonex.dim.DimException"></exception>
    public virtual void deleteAllReplaceTextOperations() /* throws com.minonex.dim.DimException */ {
        try {
            IDimSQLScriptReplaceTextOperation[] operations = this.getReplaceTextOperationsInternal();
            for (int i = 0; i < operations.Length; i++) {
                this.deleteReplaceTextOperationInternal(operations[i]);
            }
        } catch (Exception e) {
            this.handleAsDimException(java.lang.Throwable.wrap(e));
        }
    } //deleteAllReplaceTextOperations

    /// <summary>
    /// Parse the script operations
    /// </summary>
    /// <param name="node">script operations node</param>
    /// <exception cref="com.minonex.dim.factory.DimParseException"></exception>
    private void parseScriptOperations(com.minonex.dim.factory.IDimXmlNode node) /* throws com.minonex.dim.factory.DimParseException */ {
        java.util.Enumeration enumeration = node.children();
        while (enumeration.hasMoreElements()) {
            com.minonex.dim.factory.IDimXmlNode childNode = (com.minonex.dim.factory.IDimXmlNode)enumeration.nextElement();
            String childName = childNode.getLocalName();

            if (childName != null) {
                if (childName.Equals("replaceText")) {
                    DimSQLScriptReplaceTextOperationImpl operation =
                        new DimSQLScriptReplaceTextOperationImpl(this.getDimImpl(), 
                                                                 this);
                    operation.parse(childNode);
                    try {
                        replaceOperationCache.store(operation); 
                    }
                    catch (DuplicateKeyException e) {
                        throw new com.minonex.dim.factory.DimParseException(e);
                    }
                }
            }
        }
    } //parseScriptOperations

    /// <summary>
    /// Delete the element
    /// </summary>
    /// <exception cref="com.minonex.dim.DimException"></exception>
    public override void delete() /* throws com.minonex.dim.DimException */ {
        base.delete();
        this.getUuidCache().removeUuid(uuid);
    }

    #region IDimSQLScript interface methods

    /// <summary>
    /// Get the uuid
    /// </summary>
    /// <returns>uuid</returns>
    public virtual String getUuid() {
        return this.uuid;
    } //getUuid

    public virtual void setSourcePath(string sourcePath)
    {
        if (sourcePath == null || com.ms.vjsharp.lang.StringImpl.trim(sourcePath).Length == 0)
            throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "sourcePath" }));
        this.sourcePath = sourcePath;
    }

    /// <summary>
    /// Get the path to the script
    /// </summary>
    /// <returns>source path</returns>
    public virtual String getSourcePath() {
        return this.sourcePath;
    } //getSourcePath

    /// <summary>
    /// Get the type of error handling
    /// </summary>
    /// <returns>type of error handling</returns>
    public virtual SQLScriptErrorHandlingType getErrorHandling() {
        return this.errorHandling;
    } //getErrorHandling

    /// <summary>
    /// Set the type of error handling
    /// </summary>
    /// <param name="errorHandling">type of error handling</param>
    public virtual void setErrorHandling(SQLScriptErrorHandlingType errorHandling) {
        this.errorHandling = errorHandling;
    } //setErrorHandling

    /// <summary>
    /// Do we execute the script on install?
    /// </summary>
    /// <returns>execute the script on install?</returns>
    public virtual bool isExecuteOnInstall() {
        return this.executeOnInstall;
    } //isExecuteOnInstall

    /// <summary>
    /// Set whether to execute the script on install
    /// </summary>
    /// <param name="executeOnInstall">execute the script on install</param>
    public virtual void setExecuteOnInstall(bool executeOnInstall) {
        this.executeOnInstall = executeOnInstall;
    } //setExecuteOnInstall

    /// <summary>
    /// Do we execute the script on login?
    /// </summary>
    /// <returns>execute the script on login?</returns>
    public virtual bool isExecuteOnLogin() {
        return this.executeOnLogin;
    } //isExecuteOnLogin

    /// <summary>
    /// Set whether to execute the script on login
    /// </summary>
    /// <param name="executeOnLogin">execute the script on login</param>
    public virtual void setExecuteOnLogin(bool executeOnLogin) {
        this.executeOnLogin = executeOnLogin;
    } //setExecuteOnLogin

    /// <summary>
    /// Do we execute the script on rollback?
    /// </summary>
    /// <returns>execute the script on rollback?</returns>
    public virtual bool isExecuteOnRollback() {
        return this.executeOnRollback;
    } //isExecuteOnRollback

    /// <summary>
    /// Set whether to execute the script on rollback
    /// </summary>
    /// <param name="executeOnRollback">execute the script on rollback</param>
    public virtual void setExecuteOnRollback(bool executeOnRollback) {
        this.executeOnRollback = executeOnRollback;
    } //setExecuteOnRollback

    /// <summary>
    /// Do we execute the script on uninstall?
    /// </summary>
    /// <returns>execute the script on uninstall?</returns>
    public virtual bool isExecuteOnUninstall() {
        return this.executeOnUninstall;
    } //isExecuteOnUninstall

    /// <summary>
    /// Set whether to execute the script on uninstall
    /// </summary>
    /// <param name="executeOnUninstall">execute the script on uninstall</param>
    public virtual void setExecuteOnUninstall(bool executeOnUninstall) {
        this.executeOnUninstall = executeOnUninstall;
    } //setExecuteOnUninstall

    public virtual void setSchemaVersion(string schemaVersion)
    {
        this.schemaVersion = schemaVersion;
    }

    /// <summary>
    /// Get the schema version
    /// </summary>
    /// <returns>schema version</returns>
    public virtual String getSchemaVersion() {
        return this.schemaVersion;
    } //getSchemaVersion

    #endregion
    #region Ireplace text operation action methods

    /// <summary>
    /// Delete a replace text operation
    /// </summary>
    /// <param name="operation">replace text operation to delete</param>
    /// <exception cref="com.minonex.dim.DimException"></exception>
    private void deleteReplaceTextOperationInternal(IDimSQLScriptReplaceTextOperation operation) /* throws com.minonex.dim.DimException */ {
        if (operation != null) {
            ((DimSQLScriptReplaceTextOperationImpl)operation).validateDeletion();
            this.replaceOperationCache.remove(operation);
            ((DimSQLScriptReplaceTextOperationImpl)operation).delete();
        }
    } //deleteReplaceTextOperation

    /// <summary>
    /// Get all supported replace text operations
    /// </summary>
    /// <returns>IDimSQLScriptReplaceTextOperation[] replace text operations</returns>
    private IDimSQLScriptReplaceTextOperation[] getReplaceTextOperationsInternal() {
        int cacheSize=this.replaceOperationCache.size();
        IDimSQLScriptReplaceTextOperation[] replaceOperations =
            new IDimSQLScriptReplaceTextOperation[cacheSize];
        int index = 0;
        java.util.Enumeration replaceOperationElements = this.replaceOperationCache.elements();
        while (replaceOperationElements.hasMoreElements()) {
            replaceOperations[index++] = (IDimSQLScriptReplaceTextOperation)replaceOperationElements.nextElement();
        } //while
        return replaceOperations;
    } //getReplaceTextOperations

    #endregion
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimSQLScriptReplaceTextOperation createReplaceTextOperation(string findText, string replaceText)
    {
        return createReplaceTextOperation(DimUtils.createId(), findText, replaceText);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimSQLScriptReplaceTextOperation createReplaceTextOperation(string id, string findText, string replaceText)
    {
        try
        {
            if (id == null || com.ms.vjsharp.lang.StringImpl.trim(id).Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
            if (!DimUtils.isValidIdExpression(id))
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
            if (findText == null || com.ms.vjsharp.lang.StringImpl.trim(findText).Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "findText" }));
            if (replaceText == null)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "replaceText" }));
            DimSQLScriptReplaceTextOperationImpl obj = new DimSQLScriptReplaceTextOperationImpl(id, findText, replaceText, getDimImpl(), this);
            replaceOperationCache.store(obj);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    public virtual IDimSQLScriptReplaceTextOperation getReplaceTextOperation(string id)
    {
        return (IDimSQLScriptReplaceTextOperation)replaceOperationCache.retrieve(id);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteReplaceTextOperation(IDimSQLScriptReplaceTextOperation operation)
    {
        try
        {
            deleteReplaceTextOperationInternal(operation);
        }
        catch (System.Exception e)
        {
            handleAsDimException(java.lang.Throwable.wrap(e));
        }
    }
    
    public virtual IDimSQLScriptReplaceTextOperation[] getReplaceTextOperations()
    {
        return getReplaceTextOperationsInternal();
    }
    
    /// <summary>
    /// Write the xml for this element
    /// </summary>
    /// <param name="writer">writer to use</param>
    /// <exception cref="com.minonex.dim.factory.DimWriteException"></exception>
    public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer) /* throws com.minonex.dim.factory.DimWriteException */ {
        writer.writeRequiredAttributeString("uuid", 
                                            this.uuid);
        writer.writeAttributeString("errorHandling",
                                    this.errorHandling.getXmlString(),
                                    DimSQLScriptImpl.DEFAULT_ERROR_HANDLING_VALUE.getXmlString());
        writer.writeAttributeBoolean("executeOnInstall",
                                     this.executeOnInstall,
                                     DimSQLScriptImpl.DEFAULT_EXECUTE_ON_INSTALL_VALUE);
        writer.writeAttributeBoolean("executeOnUninstall",
                                     this.executeOnUninstall,
                                     DimSQLScriptImpl.DEFAULT_EXECUTE_ON_UNINSTALL_VALUE);
        writer.writeAttributeBoolean("executeOnRollback",
                                     this.executeOnRollback,
                                     DimSQLScriptImpl.DEFAULT_EXECUTE_ON_ROLLBACK_VALUE);
        writer.writeAttributeBoolean("executeOnLogin",
                                     this.executeOnLogin,
                                     DimSQLScriptImpl.DEFAULT_EXECUTE_ON_LOGIN_VALUE);
        writer.writeAttributeString("schemaVersion",
                                    this.schemaVersion,
                                    DimSQLScriptImpl.DEFAULT_SCHEMA_VERSION_VALUE);
        writer.writeStartElement("sourcePath");
        writer.writeString(this.sourcePath);
        writer.writeEndElement(); //sourcePath
        
        writer.writeStartElement("scriptOperations");
            java.util.Enumeration replaceOperations=this.replaceOperationCache.elements();
            while (replaceOperations.hasMoreElements()) {
                DimSQLScriptReplaceTextOperationImpl operation = (DimSQLScriptReplaceTextOperationImpl)replaceOperations.nextElement();
                writer.writeStartElement("replaceText");
                operation.write(writer);
                writer.writeEndElement();
            } //while
        writer.writeEndElement();
    } //write

    private void initializeFields() {
        this.errorHandling = DEFAULT_ERROR_HANDLING_VALUE;
        this.executeOnInstall = DEFAULT_EXECUTE_ON_INSTALL_VALUE;
        this.executeOnUninstall = DEFAULT_EXECUTE_ON_UNINSTALL_VALUE;
        this.executeOnRollback = DEFAULT_EXECUTE_ON_ROLLBACK_VALUE;
        this.executeOnLogin = DEFAULT_EXECUTE_ON_LOGIN_VALUE;
        this.schemaVersion = DimSQLScriptImpl.DEFAULT_SCHEMA_VERSION_VALUE;
        this.replaceOperationCache = new SQLScriptReplaceTextOperationCache(this);
    }

    /// <summary>
    /// cache for replace text operations
    /// </summary>
    [ComVisible(false)]
    private class SQLScriptReplaceTextOperationCache : DimObjectCache {
        private DimSQLScriptImpl owner;
        
        /// <summary>
        /// Use the raw identifier itself as the key
        /// </summary>
        public override String generateKey(String rawIdentifier) {
            return rawIdentifier;
        }
        
        /// <summary>
        /// Return the id
        /// </summary>
        public override String obtainRawIdentifier(Object obj) {
            return ((DimSQLScriptReplaceTextOperationImpl)obj).getId();
        }

        /// <summary>
        /// Return the id
        /// </summary>
        public override String getRawIdentifierName() {
            return "id";
        }

        public SQLScriptReplaceTextOperationCache(DimSQLScriptImpl inst)
            {
            owner = inst;
            }
    } //SQLScriptReplaceTextOperationCache
} //class
} //package
