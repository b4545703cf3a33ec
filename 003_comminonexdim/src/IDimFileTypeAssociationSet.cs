/*
 * Groups file type associations keyed by file extension, and can tie the set to a single IDimFile
 * through set, get and remove methods.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurationSet;")]
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimFileTypeAssociationSet : IDimConfigurationSet {
        void setAssociatedFile(IDimFile file);
        IDimFile getAssociatedFile();
        void removeAssociatedFile();
        /// <summary>
        /// The extension given here is the key that getFileTypeAssociation uses; a second
        /// association for the same extension is declared to raise DuplicateKeyException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileTypeAssociation createFileTypeAssociation(string fileExtension);
        IDimFileTypeAssociation getFileTypeAssociation(string fileExtension);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteFileTypeAssociation(IDimFileTypeAssociation fileTypeAssociation);
        IDimFileTypeAssociation[] getFileTypeAssociations();
    }
}
