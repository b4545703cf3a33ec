using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWrappedThrowable interface is returned from methods that accept user-implemented
     * classes as parameters.
     * If one of the methods in a user-implemented class throws
     * an exception, an object that implements this interface is returned to the calling class.
     * This allows the calling class to get the full exception information from the
     * user-implemented class.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWrappedThrowable
        : IDimException
    {
        /**
         * Returns the exception object thrown by the user-implemented method.
         *
         * @return the exception object thrown by a user-implemented method
         */
        java.lang.Throwable getInternalThrowable();
    }
}
