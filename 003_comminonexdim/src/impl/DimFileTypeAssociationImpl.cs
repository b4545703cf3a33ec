/*
 * Models one file type association: a file extension with an optional MIME type, an optional
 * progID and a set of named verbs. parse fills it from XML. It requires a non-blank fileExtension
 * attribute and reads MIMEType, progID and verb children, while the setters and createVerb change
 * it later. Verbs live in a private cache keyed by name, so two verbs with the same name are
 * rejected. write emits the extension, the MIME type and progID when they are present, and then
 * each verb, using the element names parse reads.
 */
using System;
using com.minonex.dim;
using com.minonex.dim.impl;
using com.minonex.dim.factory;
using com.minonex.dim.i18n;
using java.util;

namespace com.minonex.dim.impl
{
[System.Runtime.InteropServices.ComVisible(false)]
public class DimFileTypeAssociationImpl : AbstractDimObject, IDimFileTypeAssociation 
{
    /// <summary>
    /// Neither default is assigned anywhere in this class, so both are null, and a new association
    /// starts with no MIME type and no progID.
    /// </summary>
    private static DimMIMETypeImpl DEFAULT_MIME_TYPE_VALUE;
    private static DimProgIdImpl DEFAULT_PROG_ID_VALUE;

    private String fileExtension;
    private DimMIMETypeImpl mimeType;
    private DimProgIdImpl progId;
    /// <summary>
    /// Holds this association's verbs keyed by verb name. It is created in InitializeMembers and
    /// never replaced.
    /// </summary>
    private DimFileTypeAssociationImpl.FileTypeAssociationVerbCache verbCache;

    /// <summary>
    /// DimFileTypeAssociationSetImpl.parseChildNode uses this constructor and calls parse right
    /// afterwards to set the real extension.
    /// </summary>
    public DimFileTypeAssociationImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
        : this("", dim, parent) {
    }

    public DimFileTypeAssociationImpl(String fileExtension, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : 
        base(dim, parent) {
        // InitializeMembers must run first so verbCache exists. configureObject then sets the
        // extension and resets the MIME type and progID to their defaults.
        InitializeMembers();

        configureObject(fileExtension, DEFAULT_MIME_TYPE_VALUE, DEFAULT_PROG_ID_VALUE);
    }

    private void configureObject(String fileExtension, DimMIMETypeImpl mimeType, DimProgIdImpl progId)
    {
        this.fileExtension = fileExtension;
        this.mimeType = mimeType;
        this.progId = progId;
    }

    public override void parse(IDimXmlNode node)
    {
        // These locals start at the defaults and are applied together by configureObject at the
        // end. A parse that throws on a missing extension therefore leaves the fields untouched.
        String fileExtension = null;
        DimMIMETypeImpl mimeType = DEFAULT_MIME_TYPE_VALUE;
        DimProgIdImpl progId = DEFAULT_PROG_ID_VALUE;

        for (Enumeration attributeEnum = node.attributes(); attributeEnum.hasMoreElements();) {
            IDimXmlAttribute attribute = (IDimXmlAttribute)attributeEnum.nextElement();
            String name = attribute.getLocalName();

            // Attribute names are matched exactly and other attributes are ignored. A repeated
            // fileExtension keeps the last value read.
            if (name.Equals("fileExtension"))
                fileExtension = attribute.getValue();
        }

        // A blank extension counts as missing, and the message is filled with the node's local
        // name and "fileExtension".
        if ((fileExtension == null) || (fileExtension.Trim().Length == 0)) {
            String[] values = new String[2];
            values[0] = node.getLocalName();
            values[1] = "fileExtension";
            throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", values));
        }

        for (Enumeration childNodes = node.children(); childNodes.hasMoreElements(); ) {
            IDimXmlNode child = (IDimXmlNode)childNodes.nextElement();
            String childName = child.getLocalName();

            if (childName != null) {

                // A repeated MIMEType or progID child replaces the earlier one, so the last of
                // each wins. Child names that are not recognized are ignored.
                if (childName.Equals("MIMEType")) {
                    mimeType = new DimMIMETypeImpl(getDimImpl(), this);
                    mimeType.parse(child);
                }
                else if (childName.Equals("progID")) {
                    progId = new DimProgIdImpl(getDimImpl(), this);
                    progId.parse(child);
                }
                else if (childName.Equals("verb")) {
                    DimFileTypeAssociationVerbImpl verb = new DimFileTypeAssociationVerbImpl(getDimImpl(), this);
                    verb.parse(child);

                    // Each verb is stored as soon as it is parsed, keyed by its name. A second
                    // verb with the same name raises DuplicateKeyException, which becomes a
                    // DimParseException.
                    try {
                        verbCache.store(verb);
                    }
                    catch (DuplicateKeyException e) {
                        throw new DimParseException(e);
                    }
                }
            }
        }

        configureObject(fileExtension, mimeType, progId);
        
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual void setFileExtension(string fileExtension)
    {
        try
        {
            // The check sits inside the try, so the IllegalArgumentException for a blank extension
            // also goes to handleAsDuplicateKeyException, and that handler decides how it
            // surfaces.
            if (fileExtension == null || com.ms.vjsharp.lang.StringImpl.trim(fileExtension).Length == 0)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "fileExtension" }));
            // changeUniqueIdentifier receives the new and old values before the field is assigned,
            // so if it throws, the old extension is kept.
            changeUniqueIdentifier(fileExtension, this.fileExtension, "fileExtension");
            this.fileExtension = fileExtension;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
        }
    }

    public virtual String getFileExtension()
    {
        return fileExtension;
    }

    public virtual void setMIMEType(String name)
    {
        // A null class id is passed, so the MIME type has none.
        setMIMEType(name, null);
    }

    public virtual void setMIMEType(String name, String classId)
    {
        // Only the name is checked here. classId reaches setClassId unchecked, including when it
        // is null.
        if ((name == null) || (name.Trim().Length == 0)) {
            String[] values = new String[1];
            values[0] = "name";
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", values));
        }
        // Each call builds a new MIME type object and replaces the previous one rather than
        // editing it.
        DimMIMETypeImpl mimeType = new DimMIMETypeImpl(name, getDimImpl(), this);
        mimeType.setClassId(classId);
        this.mimeType = mimeType;
    }

    public virtual void setProgId(String name)
    {
        // A null COM class is allowed and leaves none set. setProgIdInternal rejects only a
        // non-null blank one.
        setProgIdInternal(name, null);
    }

    public virtual void setProgId(String name, String comClass)
    {
        setProgIdInternal(name, comClass);
    }

    public virtual IDimMIMEType getMIMEType()
    {
        return mimeType;
    }

    public virtual void removeMIMEType() 
    {
        // After this call, write omits the MIMEType element until setMIMEType is called again.
        mimeType = null;
    }

    private void setProgIdInternal(String name, String comClass) 
    {
        if ((name == null) || (name.Trim().Length == 0)) {
            String[] values = new String[1];
            values[0] = "name";
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", values));
        }

        // comClass is optional: null passes, but a non-null value of only whitespace throws with
        // invalidParameter.emptyString instead of invalidParameter.empty.
        if (comClass != null && comClass.Trim().Length == 0) {
            String[] values = new String[1];
            values[0] = "comClass";
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.emptyString", values));
        }

        // Like the MIME type, the progID is replaced by a new object instead of being updated.
        DimProgIdImpl progId = new DimProgIdImpl(name, getDimImpl(), this);
        progId.setCOMClass(comClass);

        this.progId = progId;        
    }

    public virtual IDimProgId getProgId() 
    {
        return progId;
    }

    public virtual void removeProgId() 
    {
        // write skips the progID element while this field is null.
        progId = null;
    }

    private DimFileTypeAssociationVerbImpl createVerbInternal(String name)
    {                
        // The name is validated before the verb is built. verbCache.store then throws
        // DuplicateKeyException if the name is already taken, and the verb is not returned.
        if ((name == null) || (name.Trim().Length == 0)) {
            String[] values = new String[1];
            values[0] = "name";
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", values));
        }

        DimFileTypeAssociationVerbImpl retVal = new DimFileTypeAssociationVerbImpl(name, getDimImpl(), this);
        verbCache.store(retVal);

        return retVal;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileTypeAssociationVerb createVerb(string name)
    {
        try
        {
            DimFileTypeAssociationVerbImpl obj = createVerbInternal(name);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileTypeAssociationVerb createVerb(string name, string displayName, string commandSequence, string argument)
    {
        try
        {
            // The verb is stored before its optional properties are set, and the three setters
            // accept any value, including null.
            DimFileTypeAssociationVerbImpl obj = createVerbInternal(name);
            obj.setDisplayName(displayName);
            obj.setCommandSequence(commandSequence);
            obj.setArgument(argument);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    public virtual IDimFileTypeAssociationVerb getVerb(string name)
    {
        // The name is used as the cache key exactly as given, with no trimming.
        return (IDimFileTypeAssociationVerb)verbCache.retrieve(name);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteVerb(IDimFileTypeAssociationVerb verb)
    {
        try
        {
            // A null verb is ignored, and a verb not in this cache is rejected as not owned.
            // validateDeletion runs before removal, so if it throws, the verb stays cached;
            // otherwise the verb is removed and then deleted.
            if (verb != null)
            {
                if (!verbCache.contains(verb))
                    throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                ((AbstractDimObject)verb).validateDeletion();
                verbCache.remove(verb);
                ((AbstractDimObject)verb).delete();
            }
        }
        catch (System.Exception e)
        {
            // Every failure, including the not-owner DimException, is routed through
            // handleAsDimException.
            handleAsDimException(java.lang.Throwable.wrap(e));
        }
    }
    
    public virtual IDimFileTypeAssociationVerb[] getVerbs()
    {
        // The array is sized from the cache first and filled in the cache's enumeration order.
        IDimFileTypeAssociationVerb[] result = new IDimFileTypeAssociationVerb[verbCache.size()];
        int index = 0;
        for (java.util.Enumeration en = verbCache.elements(); en.hasMoreElements(); )
            result[index++] = (IDimFileTypeAssociationVerb)en.nextElement();
        return result;
    }
    
    public override void write(IDimXmlTextWriter writer)
    {
        // The extension is always written. MIMEType and progID follow only when set, then one verb
        // element for each cached verb, using the element names parse reads.
        writer.writeRequiredAttributeString("fileExtension",fileExtension);

        if (mimeType != null) {
            writer.writeStartElement("MIMEType");
            mimeType.write(writer);
            writer.writeEndElement();
        }

        if (progId != null) {
            writer.writeStartElement("progID");
            progId.write(writer);
            writer.writeEndElement();
        }

        for (Enumeration verbEnum = verbCache.elements(); verbEnum.hasMoreElements(); ) {
            DimFileTypeAssociationVerbImpl verb = (DimFileTypeAssociationVerbImpl)verbEnum.nextElement();
            writer.writeStartElement("verb");
            verb.write(writer);
            writer.writeEndElement();
        }   
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    private class FileTypeAssociationVerbCache : DimObjectCache
    {
        private DimFileTypeAssociationImpl owner;

        public FileTypeAssociationVerbCache(DimFileTypeAssociationImpl owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The verb name itself is the key, unchanged.
        /// </summary>
        public override String generateKey(String rawIdentifier)
        {
            return rawIdentifier;
        }

        public override String obtainRawIdentifier(Object obj)
        {
            return ((IDimFileTypeAssociationVerb)obj).getName();
        }

        public override String getRawIdentifierName()
        {
            return "name";
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private void InitializeMembers()
    {
        // These are the same defaults the constructor passes to configureObject. The verb cache
        // created here is needed by both parse and createVerb.
        this.mimeType = DEFAULT_MIME_TYPE_VALUE;
        this.progId = DEFAULT_PROG_ID_VALUE;
        this.verbCache = new FileTypeAssociationVerbCache(this);
    }

}
}
