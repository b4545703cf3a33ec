/*
 * Holds IIS application settings, as returned by IDimIISVirtualDirectory.getApplicationInfo: an
 * execute-permissions type, an application protection type, and application mappings keyed by file
 * extension.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimIISApplicationInfo : IDimObject {
        IISExecutePermissionsType getExecutePermissionsType();
        void setExecutePermissionsType(IISExecutePermissionsType type);
        IISApplicationProtectionType getAppProtectionType();
        void setAppProtectionType(IISApplicationProtectionType type);
        /// <summary>
        /// A mapping pairs a file extension with an executable path. getApplicationMapping looks
        /// mappings up by that extension, and a repeated extension is declared to raise
        /// DuplicateKeyException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimIISApplicationMapping createApplicationMapping(string extension, string exePath);
        IDimIISApplicationMapping getApplicationMapping(string extension);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteApplicationMapping(IDimIISApplicationMapping appMapping);
        IDimIISApplicationMapping[] getApplicationMappings();
    }
}
