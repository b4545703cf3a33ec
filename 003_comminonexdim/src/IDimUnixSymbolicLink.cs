using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimUnixSymbolicLink interface defines a symbolic link to a file.
     * <p>
     * Symbolic links are used by the <b>UNIX Services</b> extension.
     *
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimUnixSymbolicLink
        : IDimObject
    {
        string getName();
        void setName(string name);

        string getTarget();
        void setTarget(string target);

        bool isForceLink();
        void setForceLink(bool forceLink);
    }
}
