/*
 * Describes a set of files bound for one target location, with placement attributes (permanent,
 * shared, group, owner) and three kinds of children: files, empty directories and dynamic file
 * sources. Each child kind has the same four operations: create, look up by uuid, delete, and list
 * all as an array. Create methods are declared to throw DuplicateKeyException and delete methods
 * DimException.
 */
namespace com.minonex.dim {
    /// <summary>
    /// The interface is exposed to COM as IUnknown-based, so the order of its members fixes each
    /// method's vtable slot, and reordering or inserting members breaks COM clients already built
    /// against it. The JavaInterfaces string names the same base as the C# declaration and must
    /// stay in step with it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurationSet;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimFileSetBase : IDimConfigurationSet {
        string getTargetLocation();
        void setTargetLocation(string targetLocation);
        bool isPermanent();
        void setPermanent(bool isPermanent);
        bool isShared();
        void setShared(bool isShared);
        string getGroup();
        void setGroup(string group);
        string getOwner();
        void setOwner(string owner);
        /// <summary>
        /// This overload takes no uuid, so the identifier is left to the implementation; the
        /// overload below lets the caller fix it, and a uuid already in use is declared to raise
        /// DuplicateKeyException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFile createFile(string sourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFile createFile(string uuid, string sourcePath);
        /// <summary>
        /// Looks a file up by the uuid it was created with, whether the caller supplied that uuid
        /// or the implementation assigned it.
        /// </summary>
        IDimFile getFile(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteFile(IDimFile file);
        IDimFile[] getFiles();
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimEmptyDirectory createEmptyDirectory(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimEmptyDirectory createEmptyDirectory(string uuid, string name);
        IDimEmptyDirectory getEmptyDirectory(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteEmptyDirectory(IDimEmptyDirectory directory);
        IDimEmptyDirectory[] getEmptyDirectories();
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDynamicFileSource createDynamicFileSource(string sourcePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimDynamicFileSource createDynamicFileSource(string uuid, string sourcePath);
        IDimDynamicFileSource getDynamicFileSource(string uuid);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteDynamicFileSource(IDimDynamicFileSource dynFileSource);
        IDimDynamicFileSource[] getDynamicFileSources();
    }
}
