using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWindowsLSAPrivilegeUpdate interface defines a Windows LSA privilege
     * update.
     * <p>
     * Windows LSA privilege updates are used by the <b>Windows Local Security Authority
     * Privilege Update</b>
     * extension.</p>
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWindowsLSAPrivilegeUpdate
        : IDimSystemAccount
    {
        WindowsLSAPrivilegeUpdateOperationType getOperationType();
        void setOperationType(WindowsLSAPrivilegeUpdateOperationType type);
    }
}
