/*
 * Acts as the container for file-level configuration: file sets, device drivers, .NET assemblies,
 * Windows services, file type association sets, and ASCII or XML file update sets. Every kind
 * follows one pattern: create overloads declared to throw DuplicateKeyException, a lookup by uuid,
 * a delete declared to throw DimException, and a method that returns all instances as an array.
 * One lookup, getFileByRefID, finds a file by reference id instead of by uuid.
 */
namespace com.minonex.dim {
    /// <summary>
    /// The interface is exposed to COM as IUnknown-based, so member order defines vtable slots and
    /// must not change. The JavaInterfaces entry mirrors the C# base IDimConfigurableEntity.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurableEntity;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimFileSystem : IDimConfigurableEntity {
        /// <summary>
        /// The no-argument overload leaves the uuid to the implementation; the overload below takes
        /// a caller-chosen uuid, and a uuid that clashes is declared to raise
        /// DuplicateKeyException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileSet createFileSet();
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileSet createFileSet(string uuid);
        IDimFileSet getFileSet(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteFileSet(IDimFileSet fileSet);
        IDimFileSet[] getFileSets();
        /// <summary>
        /// Looks up a file by its reference id rather than its uuid; the longest create overloads
        /// below also accept a ref id for the file they wrap.
        /// </summary>
        IDimFile getFileByRefID(string fileRefID);
        /// <summary>
        /// A driver is built from an INF file path. The overloads grow from the path alone, to the
        /// path plus a driver uuid, to a four-argument form that also sets the INF file's own uuid
        /// and ref id.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDeviceDriver createDeviceDriver(string infFileSourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDeviceDriver createDeviceDriver(string uuid, string infFileSourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDeviceDriver createDeviceDriver(string uuid, string infFileUuid, string infFileRefId, string infFileSourcePath);
        IDimDeviceDriver getDeviceDriver(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteDeviceDriver(IDimDeviceDriver deviceDriver);
        IDimDeviceDriver[] getDeviceDrivers();
        /// <summary>
        /// An assembly is built from an application file path, using the same three-step set of
        /// overloads as device drivers: the path, then a uuid, then the inner file's uuid and ref
        /// id.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDotNetAssembly createDotNetAssembly(string appFileSourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDotNetAssembly createDotNetAssembly(string uuid, string appFileSourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDotNetAssembly createDotNetAssembly(string uuid, string appFileUuid, string appFileRefId, string appFileSourcePath);
        IDimDotNetAssembly getDotNetAssembly(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteDotNetAssembly(IDimDotNetAssembly assembly);
        IDimDotNetAssembly[] getDotNetAssemblies();
        /// <summary>
        /// Every overload needs a service name and the path of the service's file. The
        /// five-argument form also sets that file's uuid and ref id, alongside the service's own
        /// uuid.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimWindowsService createWindowsService(string serviceName, string serviceFileSourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimWindowsService createWindowsService(string uuid, string serviceName, string serviceFileSourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimWindowsService createWindowsService(string uuid, string serviceName, string serviceFileUuid, string serviceFileRefId, string serviceFileSourcePath);
        IDimWindowsService getWindowsService(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteWindowsService(IDimWindowsService service);
        IDimWindowsService[] getWindowsServices();
        /// <summary>
        /// An association set is created empty, with an optional uuid; file type associations are
        /// then added to the returned set.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileTypeAssociationSet createFileTypeAssociationSet();
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileTypeAssociationSet createFileTypeAssociationSet(string uuid);
        IDimFileTypeAssociationSet getFileTypeAssociationSet(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteFileTypeAssociationSet(IDimFileTypeAssociationSet associationSet);
        IDimFileTypeAssociationSet[] getFileTypeAssociationSets();
        /// <summary>
        /// An ASCII update set is tied either to an existing IDimFile, as here, or to a plain file
        /// path, as in the overloads below. Each form also has a variant that takes a
        /// caller-supplied uuid.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimASCIIFileUpdateSet createASCIIFileUpdateSet(IDimFile associatedFile);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimASCIIFileUpdateSet createASCIIFileUpdateSet(string uuid, IDimFile associatedFile);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimASCIIFileUpdateSet createASCIIFileUpdateSet(string filePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimASCIIFileUpdateSet createASCIIFileUpdateSet(string uuid, string filePath);
        IDimASCIIFileUpdateSet getASCIIFileUpdateSet(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteASCIIFileUpdateSet(IDimASCIIFileUpdateSet updateSet);
        IDimASCIIFileUpdateSet[] getASCIIFileUpdateSets();
        /// <summary>
        /// XML update sets mirror the ASCII ones: they target an IDimFile or a file path, each with
        /// or without an explicit uuid.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimXmlFileUpdateSet createXmlFileUpdateSet(IDimFile associatedFile);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimXmlFileUpdateSet createXmlFileUpdateSet(string uuid, IDimFile associatedFile);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimXmlFileUpdateSet createXmlFileUpdateSet(string filePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimXmlFileUpdateSet createXmlFileUpdateSet(string uuid, string filePath);
        IDimXmlFileUpdateSet getXmlFileUpdateSet(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteXmlFileUpdateSet(IDimXmlFileUpdateSet updateSet);
        IDimXmlFileUpdateSet[] getXmlFileUpdateSets();
    }
}
