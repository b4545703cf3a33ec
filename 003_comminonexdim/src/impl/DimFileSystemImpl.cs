/*
 * Keeps all of a manifest's file system configuration sets in seven caches, one for each kind:
 * file sets, device drivers, .NET assemblies, Windows services, file type association sets, ASCII
 * file update sets and XML file update sets. parse fills the caches from XML child nodes. Each
 * parsed set goes to the cache that matches its runtime type, and write emits the caches one after
 * another in a fixed order. The create methods build a set from a generated or caller-supplied
 * uuid and store it in its cache. For drivers, assemblies and services they then create the single
 * file the set points at inside it. The get, delete and list methods each work on one cache, and
 * the constructor creates every cache before any of them can be called.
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
public class DimFileSystemImpl : AbstractDimConfigurableEntity, IDimFileSystem {
    /// <summary>
    /// This field is public and not readonly, but getElementName returns its own literal instead of
    /// reading it, so assigning a new value here does not change what getElementName returns.
    /// </summary>
    public static String ELEMENT_NAME = "fileSystem";

    /// <summary>
    /// Each kind of set has its own cache. A set can only be found through the get, delete and list
    /// methods of the kind whose cache holds it.
    /// </summary>
    private DimConfigurationSetCache fileSetCache;
    private DimConfigurationSetCache deviceDriverCache;
    private DimConfigurationSetCache dotNetAssemblyCache;
    private DimConfigurationSetCache windowsServiceCache;
    private DimConfigurationSetCache fileTypeAssociationSetCache;
    private DimConfigurationSetCache asciiFileUpdateSetCache;
    private DimConfigurationSetCache xmlFileUpdateSetCache;

    /// <summary>
    /// All seven caches are created as soon as the base constructor finishes, so every cache field
    /// is non-null by the time this constructor returns.
    /// </summary>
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
        // Children with a null local name are skipped. Every other child goes through the
        // configuration set factory, which picks the concrete type.
        while (childNodes.hasMoreElements()) {
            IDimXmlNode child = (IDimXmlNode)childNodes.nextElement();
            String childName = child.getLocalName();

            if (childName != null) {

                IDimConfigurationSet configSet = DimConfigurationSetFactory.parseConfigurationSet(child, getDimImpl(), this);

                // store throws DuplicateKeyException when a set with the same key is already
                // cached. That exception is rethrown as DimParseException, which stops parsing at
                // that child.
                try {
                    // Only the first matching type check stores the set. If one of these classes
                    // derives from one tested later, this order decides its cache, and a type that
                    // matches none of the seven is dropped without error.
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

    /// <summary>
    /// The lookup goes to the file cache obtained from the base class, not to any of this class's
    /// seven configuration set caches.
    /// </summary>
    public virtual IDimFile getFileByRefID(String fileRefID)
    {
        return getFileCache().getFile(fileRefID);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileSet createFileSet()
    {
        // A fresh uuid is generated here, and the uuid overload does the storing and the duplicate
        // handling.
        return createFileSet(DimUtils.createUuid());
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileSet createFileSet(String uuid)
    {
        // The new set and fileSetCache are handed to storeConfigurationSet, and its result is
        // returned as the file set. Any exception, duplicate or not, is routed to
        // handleAsDuplicateKeyException.
        try {
            return (IDimFileSet)storeConfigurationSet(new DimFileSetImpl(uuid, getDimImpl(), this), fileSetCache);
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            // This line runs only if handleAsDuplicateKeyException returns instead of throwing,
            // and the caller then receives null instead of a set. The other create methods end the
            // same way.
            return null;
        }
    }

    // creates a file in a new file set and gives it its reference id
    private IDimFile createReferencedFile(AbstractDimFileSet fileSet, String fileUuid, String fileRefId, String fileSourcePath)
    {
        // Called by the driver, assembly and service create methods after the owning set has been
        // stored. The file is made through that set's own createFile, so it belongs to that set.
        IDimFile file = fileSet.createFile(fileUuid, fileSourcePath);
        file.setRefId(fileRefId);
        return file;
    }

    public virtual IDimFileSet getFileSet(String uuid)
    {
        // The lookup goes to this one cache by uuid, so a set of another kind with the same uuid
        // is never returned here. Every get method below works the same way on its own cache.
        return (IDimFileSet)fileSetCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteFileSet(IDimFileSet fileSet)
    {
        // deleteConfigurationSet receives the cache as well, so it works on the matching one. Each
        // delete method below passes its own cache in the same way.
        deleteConfigurationSet(fileSet, fileSetCache);
    }

    public virtual IDimFileSet[] getFileSets()
    {
        // The array passed in has IDimFileSet elements and is sized to the cache's count at the
        // moment of the call. The other list methods build their arrays the same way.
        return (IDimFileSet[])getConfigurationSets(fileSetCache, new IDimFileSet[fileSetCache.size()]);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimDeviceDriver createDeviceDriver(String infFileSourcePath)
    {
        // Only the INF source path must come from the caller. The driver uuid is generated here,
        // and the file uuid and ref id are generated in the next overload.
        return createDeviceDriver(DimUtils.createUuid(), infFileSourcePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimDeviceDriver createDeviceDriver(String uuid, String infFileSourcePath)
    {
        // The INF file gets a uuid from DimUtils.createUuid and a ref id from DimUtils.createId,
        // while the driver uuid comes from the caller.
        return createDeviceDriver(uuid, DimUtils.createUuid(), DimUtils.createId(), infFileSourcePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimDeviceDriver createDeviceDriver(String uuid, String infFileUuid, String infFileRefId, String infFileSourcePath)
    {
        try {
            // The driver is stored before its INF file is created, so if storing throws, no file
            // is made.
            DimDeviceDriverImpl driver = (DimDeviceDriverImpl)storeConfigurationSet(new DimDeviceDriverImpl(uuid, getDimImpl(), this), deviceDriverCache);
            // The driver is passed as the file set, so the INF file is created inside the driver
            // and then attached as its INF file.
            driver.setInfFile(createReferencedFile(driver, infFileUuid, infFileRefId, infFileSourcePath));
            return driver;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimDeviceDriver getDeviceDriver(String uuid)
    {
        return (IDimDeviceDriver)deviceDriverCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteDeviceDriver(IDimDeviceDriver deviceDriver)
    {
        deleteConfigurationSet(deviceDriver, deviceDriverCache);
    }

    public virtual IDimDeviceDriver[] getDeviceDrivers()
    {
        return (IDimDeviceDriver[])getConfigurationSets(deviceDriverCache, new IDimDeviceDriver[deviceDriverCache.size()]);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimDotNetAssembly createDotNetAssembly(String appFileSourcePath)
    {
        // Assemblies follow the same path as drivers: any missing ids are generated, the set is
        // stored, and then its single file is created inside it.
        return createDotNetAssembly(DimUtils.createUuid(), appFileSourcePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimDotNetAssembly createDotNetAssembly(String uuid, String appFileSourcePath)
    {
        return createDotNetAssembly(uuid, DimUtils.createUuid(), DimUtils.createId(), appFileSourcePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimDotNetAssembly createDotNetAssembly(String uuid, String appFileUuid, String appFileRefId, String appFileSourcePath)
    {
        try {
            // The assembly is stored first, and only then is its application file created within
            // it and attached through setAssemblyFile.
            DimDotNetAssemblyImpl assembly = (DimDotNetAssemblyImpl)storeConfigurationSet(new DimDotNetAssemblyImpl(uuid, getDimImpl(), this), dotNetAssemblyCache);
            assembly.setAssemblyFile(createReferencedFile(assembly, appFileUuid, appFileRefId, appFileSourcePath));
            return assembly;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimDotNetAssembly getDotNetAssembly(String uuid)
    {
        return (IDimDotNetAssembly)dotNetAssemblyCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteDotNetAssembly(IDimDotNetAssembly assembly)
    {
        deleteConfigurationSet(assembly, dotNetAssemblyCache);
    }

    public virtual IDimDotNetAssembly[] getDotNetAssemblies()
    {
        return (IDimDotNetAssembly[])getConfigurationSets(dotNetAssemblyCache, new IDimDotNetAssembly[dotNetAssemblyCache.size()]);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimWindowsService createWindowsService(String serviceName, String serviceFileSourcePath)
    {
        // Three of the five identifiers are generated along this chain: the set uuid here, and the
        // file uuid and ref id in the next overload. The service name and source path always come
        // from the caller.
        return createWindowsService(DimUtils.createUuid(), serviceName, serviceFileSourcePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimWindowsService createWindowsService(String uuid, String serviceName, String serviceFileSourcePath)
    {
        return createWindowsService(uuid, serviceName, DimUtils.createUuid(), DimUtils.createId(), serviceFileSourcePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimWindowsService createWindowsService(String uuid, String serviceName, String serviceFileUuid, String serviceFileRefId, String serviceFileSourcePath)
    {
        try {
            // Unlike drivers and assemblies, the service is built and named before it is stored.
            // The name is therefore already set when storeConfigurationSet receives the object,
            // and the service file is created only once storing has returned.
            DimWindowsServiceImpl service = new DimWindowsServiceImpl(uuid, getDimImpl(), this);
            service.setServiceName(serviceName);
            storeConfigurationSet(service, windowsServiceCache);
            service.setWindowsServiceFile(createReferencedFile(service, serviceFileUuid, serviceFileRefId, serviceFileSourcePath));
            return service;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimWindowsService getWindowsService(String uuid)
    {
        return (IDimWindowsService)windowsServiceCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteWindowsService(IDimWindowsService service)
    {
        deleteConfigurationSet(service, windowsServiceCache);
    }

    public virtual IDimWindowsService[] getWindowsServices()
    {
        return (IDimWindowsService[])getConfigurationSets(windowsServiceCache, new IDimWindowsService[windowsServiceCache.size()]);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileTypeAssociationSet createFileTypeAssociationSet()
    {
        return createFileTypeAssociationSet(DimUtils.createUuid());
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimFileTypeAssociationSet createFileTypeAssociationSet(String uuid)
    {
        try {
            // Only an empty association set is created here. Associations are added later through
            // the returned set's createFileTypeAssociation.
            return (IDimFileTypeAssociationSet)storeConfigurationSet(new DimFileTypeAssociationSetImpl(uuid, getDimImpl(), this), fileTypeAssociationSetCache);
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimFileTypeAssociationSet getFileTypeAssociationSet(String uuid)
    {
        return (IDimFileTypeAssociationSet)fileTypeAssociationSetCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteFileTypeAssociationSet(IDimFileTypeAssociationSet associationSet)
    {
        deleteConfigurationSet(associationSet, fileTypeAssociationSetCache);
    }

    public virtual IDimFileTypeAssociationSet[] getFileTypeAssociationSets()
    {
        return (IDimFileTypeAssociationSet[])getConfigurationSets(fileTypeAssociationSetCache, new IDimFileTypeAssociationSet[fileTypeAssociationSetCache.size()]);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimASCIIFileUpdateSet createASCIIFileUpdateSet(IDimFile associatedFile)
    {
        // An IDimFile argument selects the overloads that set an associated file, and a string
        // argument selects the ones that set a file path. The one-argument overloads differ only
        // by argument type.
        return createASCIIFileUpdateSet(DimUtils.createUuid(), associatedFile);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimASCIIFileUpdateSet createASCIIFileUpdateSet(String uuid, IDimFile associatedFile)
    {
        try {
            // Unlike the other kinds, the uuid checks and the storing happen in
            // createASCIIFileUpdateSetInternal instead of storeConfigurationSet. This method then
            // applies the associated file to the stored set.
            IDimASCIIFileUpdateSet updateSet = createASCIIFileUpdateSetInternal(uuid);
            updateSet.setAssociatedFile(associatedFile);
            return updateSet;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimASCIIFileUpdateSet createASCIIFileUpdateSet(String filePath)
    {
        // A uuid is generated here, and the call goes to the two-string overload, which treats its
        // second argument as a file path.
        return createASCIIFileUpdateSet(DimUtils.createUuid(), filePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimASCIIFileUpdateSet createASCIIFileUpdateSet(String uuid, String filePath)
    {
        try {
            // The internal helper has already checked, registered and stored the set, so only the
            // file path is applied here.
            IDimASCIIFileUpdateSet updateSet = createASCIIFileUpdateSetInternal(uuid);
            updateSet.setFilePath(filePath);
            return updateSet;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimASCIIFileUpdateSet getASCIIFileUpdateSet(String uuid)
    {
        return (IDimASCIIFileUpdateSet)asciiFileUpdateSetCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteASCIIFileUpdateSet(IDimASCIIFileUpdateSet updateSet)
    {
        deleteConfigurationSet(updateSet, asciiFileUpdateSetCache);
    }

    public virtual IDimASCIIFileUpdateSet[] getASCIIFileUpdateSets()
    {
        return (IDimASCIIFileUpdateSet[])getConfigurationSets(asciiFileUpdateSetCache, new IDimASCIIFileUpdateSet[asciiFileUpdateSetCache.size()]);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimXmlFileUpdateSet createXmlFileUpdateSet(IDimFile associatedFile)
    {
        // The XML overloads mirror the ASCII ones, choosing between an associated file and a file
        // path by argument type.
        return createXmlFileUpdateSet(DimUtils.createUuid(), associatedFile);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimXmlFileUpdateSet createXmlFileUpdateSet(String uuid, IDimFile associatedFile)
    {
        try {
            // createXmlFileUpdateSetInternal checks, registers and stores the set, and the
            // associated file is applied to it afterwards.
            IDimXmlFileUpdateSet updateSet = createXmlFileUpdateSetInternal(uuid);
            updateSet.setAssociatedFile(associatedFile);
            return updateSet;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimXmlFileUpdateSet createXmlFileUpdateSet(String filePath)
    {
        // This call resolves to the two-string overload, so filePath is stored as a path.
        return createXmlFileUpdateSet(DimUtils.createUuid(), filePath);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
    public virtual IDimXmlFileUpdateSet createXmlFileUpdateSet(String uuid, String filePath)
    {
        try {
            IDimXmlFileUpdateSet updateSet = createXmlFileUpdateSetInternal(uuid);
            updateSet.setFilePath(filePath);
            return updateSet;
        }
        catch (System.Exception e) {
            handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            return null;
        }
    }

    public virtual IDimXmlFileUpdateSet getXmlFileUpdateSet(String uuid)
    {
        return (IDimXmlFileUpdateSet)xmlFileUpdateSetCache.retrieve(uuid);
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteXmlFileUpdateSet(IDimXmlFileUpdateSet updateSet)
    {
        deleteConfigurationSet(updateSet, xmlFileUpdateSetCache);
    }

    public virtual IDimXmlFileUpdateSet[] getXmlFileUpdateSets()
    {
        return (IDimXmlFileUpdateSet[])getConfigurationSets(xmlFileUpdateSetCache, new IDimXmlFileUpdateSet[xmlFileUpdateSetCache.size()]);
    }

    /// <summary>
    /// Two checks run before anything changes: first the shared uuid cache, then this kind's own
    /// cache. A hit in either throws DuplicateKeyException with the invalidParameter.duplicateId
    /// message, filled with "uuid" and the rejected value.
    /// </summary>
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

        // The uuid is recorded in the shared uuid cache before the set is stored, so later calls
        // that consult that cache see this uuid as taken.
        getUuidCache().addUuid(uuid, "uuid");
        DimASCIIFileUpdateSetImpl configSet = new DimASCIIFileUpdateSetImpl(uuid, getDimImpl(), this);
        asciiFileUpdateSetCache.store(configSet);

        return configSet;
    }

    /// <summary>
    /// This helper takes the same steps as the ASCII one, with xmlFileUpdateSetCache in place of
    /// asciiFileUpdateSetCache.
    /// </summary>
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
        // Returns false only when all seven caches are empty, so a section holding even one set of
        // any kind is written.
        if (fileSetCache.isEmpty() && deviceDriverCache.isEmpty() && dotNetAssemblyCache.isEmpty() && windowsServiceCache.isEmpty() && fileTypeAssociationSetCache.isEmpty() && asciiFileUpdateSetCache.isEmpty() && xmlFileUpdateSetCache.isEmpty())
            return false;
        else
            return true;
    }

    public override void write(IDimXmlTextWriter writer)
    {
        // Sets are written grouped by kind in this fixed order, and each cache's sets come in that
        // cache's enumeration order. This method writes no enclosing fileSystem element of its
        // own.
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
            // Each set is wrapped in an element named by its own getElementName, and its contents
            // come from its write method between the start and end tags.
            writer.writeStartElement(configSet.getElementName());
            configSet.write(writer);
            writer.writeEndElement();
        }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    private void InitializeMembers()
    {
        // The seven caches are independent, so a uuid check in one cache does not look at the
        // others. Only the ASCII and XML create paths also consult the shared uuid cache.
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
