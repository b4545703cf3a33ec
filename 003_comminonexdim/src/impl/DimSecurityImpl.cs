namespace com.minonex.dim.impl {
using System.Runtime.InteropServices;
using System;

/// <summary>
/// This class implements the "security" element in the DIM.
/// </summary>
[ComVisible(false)]
public class DimSecurityImpl : AbstractDimConfigurableEntity, IDimSecurity {
    
    /// <summary>
    /// The name that should be used for this element
    /// </summary>
    public static String ELEMENT_NAME = "security";
    /// <summary>
    /// Cache of the configuration sets
    /// </summary>
    private DimConfigurationSetCache updateSetCache;

    /// <summary>
    ///  Main constructor with the dim reference and name
    /// </summary>
    /// <param name="dim">com.minonex.dim.impl.DeveloperInstallationManifestImpl: - reference to the dim</param>
    protected internal DimSecurityImpl(DeveloperInstallationManifestImpl dim) 
        : base(dim) {
        this.initializeFields();
    }
    
    /// <summary>
    /// Get the element name
    /// </summary>
    /// <returns>com.minonex.dim.impl.DimSecurityImpl::getElementName: - String ELEMENT_NAME_</returns>
    public override String getElementName() {
        return DimSecurityImpl.ELEMENT_NAME;
    } //getElementName

    /// <summary>
    /// Parse the Dim node
    /// </summary>
    /// <param name="node">com.minonex.dim.factory.IDimXmlNode: - Dim node</param>
    /// <exception cref="com.minonex.dim.factory.DimParseException"></exception>
    public override void parse(com.minonex.dim.factory.IDimXmlNode node) /* throws com.minonex.dim.factory.DimParseException */ {
        java.util.Enumeration enumeration = node.children();
        while (enumeration.hasMoreElements()) {
            com.minonex.dim.factory.IDimXmlNode childNode = (com.minonex.dim.factory.IDimXmlNode)enumeration.nextElement();
            String childName = childNode.getLocalName();

            if (childName != null) {
                IDimConfigurationSet set =
                    DimConfigurationSetFactory.parseConfigurationSet(childNode, this.getDimImpl(), this);
                try {
                    if (set is DimSecurityUpdateSetImpl) {
                        this.updateSetCache.store(set);
                    }
                }
                catch (DuplicateKeyException e) {
                    throw new com.minonex.dim.factory.DimParseException(e);
                }
            } //if
        } //while
    } //parse

    /// <summary>
    /// Get all of the Security Update Sets in this DIM
    /// </summary>
    private IDimSecurityUpdateSet[] getSecurityUpdateSetsInternal() {
        int cacheSize=this.updateSetCache.size();
        IDimSecurityUpdateSet[] updateSets = new IDimSecurityUpdateSet[cacheSize];
        int index = 0;
        java.util.Enumeration updateSetElements =this.updateSetCache.elements();
        while (updateSetElements.hasMoreElements()) {
            updateSets[index++] = (IDimSecurityUpdateSet)updateSetElements.nextElement();
        }
        return updateSets;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimSecurityUpdateSet createSecurityUpdateSet()
    {
        return createSecurityUpdateSet(DimUtils.createUuid());
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimSecurityUpdateSet createSecurityUpdateSet(string uuid)
    {
        try
        {
            return (IDimSecurityUpdateSet)storeConfigurationSet(new DimSecurityUpdateSetImpl(uuid, this.getDimImpl(), this), this.updateSetCache);
        }
        catch (System.Exception e)
        {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimSecurityUpdateSet getSecurityUpdateSet(string uuid)
    {
        return (IDimSecurityUpdateSet)this.updateSetCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteSecurityUpdateSet(IDimSecurityUpdateSet set)
    {
        deleteConfigurationSet(set, this.updateSetCache);
    }

    public virtual IDimSecurityUpdateSet[] getSecurityUpdateSets()
    {
        return (IDimSecurityUpdateSet[])getConfigurationSets(this.updateSetCache, new IDimSecurityUpdateSet[this.updateSetCache.size()]);
    }

    /// <summary>
    /// Indicates if the DimObject requires writing
    /// </summary>
    /// <returns>true if write is required, false otherwise</returns>
    public override bool shouldWrite() {
        return !this.updateSetCache.isEmpty();
    }

    /// <summary>
    /// write our Node and attributes
    /// </summary>
    /// <param name="writer">com.minonex.dim.factory.IDimXmlTextWriter: - writer to use</param>
    /// <exception cref="com.minonex.dim.factory.DimWriteException"></exception>
    public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer) /* throws com.minonex.dim.factory.DimWriteException */ {
        java.util.Enumeration updateSetElements =this.updateSetCache.elements();
        while (updateSetElements.hasMoreElements()) {
            DimSecurityUpdateSetImpl updateSet = (DimSecurityUpdateSetImpl)updateSetElements.nextElement();
            writer.writeStartElement(updateSet.getElementName());
            updateSet.write(writer);
            writer.writeEndElement();
        }
    }

    private void initializeFields() {
        this.updateSetCache = new DimConfigurationSetCache();
    }
}

} //package
