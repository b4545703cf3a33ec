/*
 * Configures registry-free COM: an on/off flag, a manifest file given by uuid and source path, and
 * a list of associated COM modules held as IDimFile references.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimRegistryFreeCOMInfo : IDimObject {
        void setUseRegistryFreeCOM(bool useRegistryFreeCOM);
        bool useRegistryFreeCOM();
        /// <summary>
        /// Setting the manifest uuid is declared to throw DuplicateKeyException, so the chosen uuid
        /// can clash with one already in use.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        void setManifestFileUuid(string uuid);
        string getManifestFileUuid();
        void setManifestFileSource(string sourcePath);
        string getManifestFileSource();
        /// <summary>
        /// Modules are added or removed one IDimFile at a time, or cleared all together with
        /// removeAllAssociatedCOMModules.
        /// </summary>
        void addAssociatedCOMModule(IDimFile file);
        void removeAssociatedCOMModule(IDimFile file);
        void removeAllAssociatedCOMModules();
        IDimFile[] getAssociatedCOMModules();
    }
}
