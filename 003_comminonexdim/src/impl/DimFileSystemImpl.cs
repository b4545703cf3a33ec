using System;
using com.minonex.dim;
using com.minonex.dim.impl;
using com.minonex.dim.factory;
using com.minonex.dim.i18n;
using com.minonex.interfaces.comparisons;
using com.minonex.util;
using java.util;

namespace com.minonex.dim.impl
{
[System.Runtime.InteropServices.ComVisible(false)]
public class DimFileSystemImpl : AbstractDimConfigurableEntity, IDimFileSystem {
    public static String ELEMENT_NAME;

    private DimConfigurationSetCache fileSetCache;
    private DimConfigurationSetCache deviceDriverCache;
    private DimConfigurationSetCache dotNetAssemblyCache;
    private DimConfigurationSetCache windowsServiceCache;
    private DimConfigurationSetCache fileTypeAssociationSetCache;
    private DimConfigurationSetCache asciiFileUpdateSetCache;
    private DimConfigurationSetCache xmlFileUpdateSetCache;

    public DimFileSystemImpl(DeveloperInstallationManifestImpl dim)
        : base(dim) {
        InitializeMembers();
    }

    public override String getElementName()
    {
        return "fileSystem";
    }

    public override void parse(IDimXmlNode node)
    {
        Enumeration childNodes = node.children();
        while (childNodes.hasMoreElements()) {
            IDimXmlNode child = (IDimXmlNode)childNodes.nextElement();
            String childName = child.getLocalName();

            if (childName != null) {

                IDimConfigurationSet configSet = DimConfigurationSetFactory.parseConfigurationSet(child, getDimImpl(), this);

                try {
                    if (configSet is DimFileSetImpl) {
                        fileSetCache.store(configSet);
                    }
                    else if (configSet is DimDeviceDriverImpl) {
                        deviceDriverCache.store(configSet);
                    }
                    else if (configSet is DimDotNetAssemblyImpl) {
                        dotNetAssemblyCache.store(configSet);
                    }
                    else if (configSet is DimWindowsServiceImpl) {
                        windowsServiceCache.store(configSet);
                    }
                    else if (configSet is DimFileTypeAssociationSetImpl) {
                        fileTypeAssociationSetCache.store(configSet);
                    }
                    else if (configSet is DimASCIIFileUpdateSetImpl) {
                        asciiFileUpdateSetCache.store(configSet);
                    }
                    else if (configSet is DimXmlFileUpdateSetImpl) {
                        xmlFileUpdateSetCache.store(configSet);
                    }
                }
                catch (DuplicateKeyException e) {
                    throw new DimParseException(e);
                }
            }
        }
    }

    public virtual IDimFile getFileByRefID(String fileRefID)
    {
        return getFileCache().getFile(fileRefID);
    }

    private IDimASCIIFileUpdateSet createASCIIFileUpdateSetInternal(String uuid)
    {     
        // check uuid cache to make sure no other entity has this uuid
        if (getUuidCache().uuidExists(uuid, "uuid")) {
            String[] values = new String[2];
            values[0] = "uuid";
            values[1] = uuid;
            throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", values));
        }

        // check internal cache to make sure the uuid doesn't already exist
        if (asciiFileUpdateSetCache.containsKey(uuid)) {
            String[] values = new String[2];
            values[0] = "uuid";
            values[1] = uuid;
            throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", values));
        }

        getUuidCache().addUuid(uuid, "uuid");
        DimASCIIFileUpdateSetImpl configSet = new DimASCIIFileUpdateSetImpl(uuid, getDimImpl(), this);
        asciiFileUpdateSetCache.store(configSet);

        return configSet;
    }

    private IDimXmlFileUpdateSet createXmlFileUpdateSetInternal(String uuid)
    {     
        // check uuid cache to make sure no other entity has this uuid
        if (getUuidCache().uuidExists(uuid, "uuid")) {
            String[] values = new String[2];
            values[0] = "uuid";
            values[1] = uuid;
            throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", values));
        }

        // check internal cache to make sure the uuid doesn't already exist
        if (xmlFileUpdateSetCache.containsKey(uuid)) {
            String[] values = new String[2];
            values[0] = "uuid";
            values[1] = uuid;
            throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", values));
        }

        getUuidCache().addUuid(uuid, "uuid");
        DimXmlFileUpdateSetImpl configSet = new DimXmlFileUpdateSetImpl(uuid, getDimImpl(), this);
        xmlFileUpdateSetCache.store(configSet);

        return configSet;
    }

    public override bool shouldWrite()
    {
        if (fileSetCache.isEmpty() && deviceDriverCache.isEmpty() && dotNetAssemblyCache.isEmpty() && windowsServiceCache.isEmpty() && fileTypeAssociationSetCache.isEmpty() && asciiFileUpdateSetCache.isEmpty() && xmlFileUpdateSetCache.isEmpty())
            return false;
        else
            return true;
    }

    public override void write(IDimXmlTextWriter writer)
    {
        writeConfigurationSet(writer,fileSetCache);
        writeConfigurationSet(writer,deviceDriverCache);
        writeConfigurationSet(writer,dotNetAssemblyCache);
        writeConfigurationSet(writer,windowsServiceCache);
        writeConfigurationSet(writer,fileTypeAssociationSetCache);
        writeConfigurationSet(writer,asciiFileUpdateSetCache);
        writeConfigurationSet(writer,xmlFileUpdateSetCache);
    }

    private void writeConfigurationSet(IDimXmlTextWriter writer, DimConfigurationSetCache cache)
    {
        for (Enumeration e = cache.elements(); e.hasMoreElements();) {
            AbstractDimConfigurationSet configSet = (AbstractDimConfigurationSet)e.nextElement();
            writer.writeStartElement(configSet.getElementName());
            configSet.write(writer);
            writer.writeEndElement();
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private void InitializeMembers()
    {
        this.fileSetCache = new DimConfigurationSetCache();
        this.deviceDriverCache = new DimConfigurationSetCache();
        this.dotNetAssemblyCache = new DimConfigurationSetCache();
        this.windowsServiceCache = new DimConfigurationSetCache();
        this.fileTypeAssociationSetCache = new DimConfigurationSetCache();
        this.asciiFileUpdateSetCache = new DimConfigurationSetCache();
        this.xmlFileUpdateSetCache = new DimConfigurationSetCache();
    }
    
}
}
