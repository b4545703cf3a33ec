/*
 * Holds IIS virtual directories keyed by name, using the create, get, delete and list pattern
 * found throughout this package.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurationSet;")]
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimIISVirtualDirectorySet : IDimConfigurationSet {
        /// <summary>
        /// Creation needs both a name and a target location. The name is the lookup key for
        /// getIISVirtualDirectory, and a name already present is declared to raise
        /// DuplicateKeyException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimIISVirtualDirectory createIISVirtualDirectory(string name, string targetLocation);
        IDimIISVirtualDirectory getIISVirtualDirectory(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteIISVirtualDirectory(IDimIISVirtualDirectory virtualDirectory);
        IDimIISVirtualDirectory[] getIISVirtualDirectories();
    }
}
