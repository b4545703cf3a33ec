/*
 * Represents a configuration set that holds file type associations keyed by file extension and may
 * point at one associated file. The file link is kept in two forms. One is a ref id, read from the
 * associatedFile attribute and queued with the file cache during parsing. The other is the
 * IDimFile object itself, which getAssociatedFileInternal finds lazily among the files the file
 * cache lists as referenced by this set. Associations come from fileTypeAssociation child elements
 * or from createFileTypeAssociation, and writeInternal emits them under the same element name.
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
public class DimFileTypeAssociationSetImpl : AbstractDimConfigurationSet, IDimFileTypeAssociationSet
{
    /// <summary>
    /// As with the other configuration sets, getElementName returns its own literal instead of
    /// reading this field.
    /// </summary>
    public static String ELEMENT_NAME = "fileTypeAssociationSet";

    /// <summary>
    /// Ref id of the associated file. Parsing and setAssociatedFile set it, and it is used to pick
    /// the file out of the file cache while associatedFile is still null.
    /// </summary>
    private String associatedFileRefId;
    private IDimFile associatedFile;

    private DimFileTypeAssociationSetImpl.FileTypeAssociationCache associationCache;

    /// <summary>
    /// Passes an empty uuid to the base. DimFileSystemImpl.createFileTypeAssociationSet uses the
    /// uuid overload instead.
    /// </summary>
    public DimFileTypeAssociationSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
        : base("", dim, parent)
    {
        InitializeMembers();
    }

    public DimFileTypeAssociationSetImpl(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
        : base(uuid, dim, parent)
    {
        InitializeMembers();
    }

    public override String getElementName()
    {
        return "fileTypeAssociationSet";
    }

    public override void parseAttribute(IDimXmlAttribute attrib)
    {
        // The base class handles its own attributes first, and only associatedFile is handled
        // here.
        base.parseAttribute(attrib);

        String localName = attrib.getLocalName();

        if ("associatedFile".Equals(localName)) {
            String associatedFile = attrib.getValue();
            // A present but blank associatedFile is a parse error (parseError.emptyAttribute). An
            // absent one leaves the set without a file.
            if ((associatedFile == null) || (associatedFile.Trim().Length == 0)) {
                String[] values = new String[2];
                values[0] = getElementName();
                values[1] = "associatedFile";
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", values));
            }

            // The file object is not looked up here. The ref id is queued with the file cache, and
            // getAssociatedFileInternal finds the object later.
            getFileCache().queueFileReference(associatedFile, (IDimFileTypeAssociationSet)this);
            this.associatedFileRefId = associatedFile;
        }
    }

    public override void parseChildNode(IDimXmlNode node)
    {
        base.parseChildNode(node);

        String childName = node.getLocalName();
        if ((childName != null)) {
            if (childName.Equals("fileTypeAssociation")) 
            {
                // The association is parsed before it is stored, so its extension is known as the
                // key, and a repeated extension becomes a DimParseException.
                DimFileTypeAssociationImpl association = new DimFileTypeAssociationImpl(this.getDimImpl(), this);
                association.parse(node);

                try {
                    this.associationCache.store(association);
                }
                catch (DuplicateKeyException e) {
                    throw new DimParseException(e);
                }

            }
        }
    }

    public override void delete()
    {
        // After the base deletion, this set's reference to its associated file, if one resolves,
        // is removed from the file cache.
        base.delete();
        removeAssociatedFileInternal();
    }

    public virtual void setAssociatedFile(IDimFile file)
    {
        if (file == null)
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
        // The previous file's reference is released first. Then the new file is registered with
        // the file cache, and both its ref id and the object are recorded.
        removeAssociatedFileInternal();
        getFileCache().addReference(file, (IDimFileTypeAssociationSet)this);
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

    private IDimFile getAssociatedFileInternal()
    {
        // While no file is cached, this scans the files the file cache lists for this set and
        // takes the first whose ref id equals associatedFileRefId. For example, with files "a" and
        // "b" and associatedFileRefId "b", the second one is chosen and the loop stops. If none
        // match, null is returned and the scan runs again on the next call.
        if (associatedFile == null) {
            IDimFile[] files = getFileCache().getReferencedFiles((IDimFileTypeAssociationSet)this);
            for (int i = 0; (associatedFile == null) && (files != null) && (i < files.Length); i++) {
                IDimFile testFile = files[i];
                String refId = testFile.getRefId();
                if ((refId != null) && (refId.Equals(associatedFileRefId))) {
                    associatedFile = testFile;
                }
            }
        }

        return associatedFile;
    }

    private void removeAssociatedFileInternal()
    {
        // Only the reference in the file cache is removed; associatedFile and associatedFileRefId
        // keep their values.
        if (getAssociatedFileInternal() != null) {
            getFileCache().removeReference(getAssociatedFileInternal(), (IDimFileTypeAssociationSet)this);
        }
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileTypeAssociation createFileTypeAssociation(string fileExtension)
    {
        try
        {
            // A blank extension is rejected before anything is built. The association is then
            // stored under its extension, and a duplicate extension within this set goes through
            // handleAsDuplicateKeyException.
            if (fileExtension == null || com.ms.vjsharp.lang.StringImpl.trim(fileExtension).Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "fileExtension" }));
            DimFileTypeAssociationImpl obj = new DimFileTypeAssociationImpl(fileExtension, getDimImpl(), this);
            associationCache.store(obj);
            return obj;
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }
    
    public virtual IDimFileTypeAssociation getFileTypeAssociation(string fileExtension)
    {
        return (IDimFileTypeAssociation)associationCache.retrieve(fileExtension);
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteFileTypeAssociation(IDimFileTypeAssociation fileTypeAssociation)
    {
        try
        {
            // These steps run in the same order as deleteVerb in DimFileTypeAssociationImpl. Null
            // is ignored, an association from another set is rejected, and validateDeletion runs
            // before the cache is changed.
            if (fileTypeAssociation != null)
            {
                if (!associationCache.contains(fileTypeAssociation))
                    throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                ((AbstractDimObject)fileTypeAssociation).validateDeletion();
                associationCache.remove(fileTypeAssociation);
                ((AbstractDimObject)fileTypeAssociation).delete();
            }
        }
        catch (System.Exception e)
        {
            handleAsDimException(java.lang.Throwable.wrap(e));
        }
    }
    
    public virtual IDimFileTypeAssociation[] getFileTypeAssociations()
    {
        IDimFileTypeAssociation[] result = new IDimFileTypeAssociation[associationCache.size()];
        int index = 0;
        for (java.util.Enumeration en = associationCache.elements(); en.hasMoreElements(); )
            result[index++] = (IDimFileTypeAssociation)en.nextElement();
        return result;
    }
    
    public override void writeAttributes(IDimXmlTextWriter writer) 
    {
        base.writeAttributes(writer);    

        // The attribute takes the resolved file's current ref id, not associatedFileRefId, so a
        // ref id that no file resolves to is left out of the output.
        IDimFile associatedFileLocalVar = getAssociatedFileInternal();
        if (associatedFileLocalVar != null) {
            writer.writeRequiredAttributeString("associatedFile", associatedFileLocalVar.getRefId());
        }

    }

    public override void writeInternal(IDimXmlTextWriter writer)
    {
        base.writeInternal(writer);
        // Each association is written as a fileTypeAssociation element, the name parseChildNode
        // reads back.
        for (Enumeration iter = associationCache.elements(); iter.hasMoreElements();) {
            DimFileTypeAssociationImpl association = (DimFileTypeAssociationImpl)iter.nextElement();
            writer.writeStartElement("fileTypeAssociation");
            association.write(writer);
            writer.writeEndElement();
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    private class FileTypeAssociationCache : DimObjectCache
    {
        private DimFileTypeAssociationSetImpl owner;

        public FileTypeAssociationCache(DimFileTypeAssociationSetImpl owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Associations are keyed by their file extension exactly as given.
        /// </summary>
        public override String generateKey(String identifier)
        {
            return identifier;
        }

        public override String obtainRawIdentifier(Object obj)
        {
            return ((IDimFileTypeAssociation)obj).getFileExtension();
        }

        public override String getRawIdentifierName()
        {
            return "fileExtension";
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private void InitializeMembers()
    {
        this.associatedFile = null;
        this.associationCache = new FileTypeAssociationCache(this);
    }

}
}
