/*
 * Extends IDimSystemAccount with a membership list of plain string names, changed one name at a
 * time and read back as an array.
 */
namespace com.minonex.dim {
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimSystemAccount;")]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimGroupAccount : IDimSystemAccount {
        void addMember(string name);
        void removeMember(string name);
        string[] getMembers();
    }
}
