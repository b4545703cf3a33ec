/*
 * Points to an icon as a file path plus an integer index that selects one icon within that file.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimIcon : IDimObject {
        string getFilePath();
        void setFilePath(string filePath);
        int getIconIndex();
        void setIconIndex(int iconIndex);
    }
}
