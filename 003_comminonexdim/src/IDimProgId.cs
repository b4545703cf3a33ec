/*
 * Describes a ProgId: a name, a COM class, a description and an optional icon.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimProgId : IDimObject {
        string getName();
        void setName(string name);
        string getCOMClass();
        void setCOMClass(string comClass);
        /// <summary>
        /// The icon is set from a file path, with or without an index, read back as an IDimIcon and
        /// cleared with removeIcon.
        /// </summary>
        IDimIcon getIcon();
        void setIcon(string filePath);
        void setIcon(string filePath, int iconIndex);
        void removeIcon();
        string getDescription();
        void setDescription(string description);
    }
}
