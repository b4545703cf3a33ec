/*
 * Holds a MIME type name and an optional class id as plain strings; unlike most named objects
 * here, its setName declares no exception.
 */
namespace com.minonex.dim {
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimMIMEType : IDimObject {
        string getName();
        void setName(string name);
        string getClassId();
        void setClassId(string classID);
    }
}
