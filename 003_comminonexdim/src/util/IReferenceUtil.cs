using System.Runtime.InteropServices;

namespace com.minonex.dim.util
{
    /**
     * The IReferenceUtil interface defines reference utility helper methods.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReferenceUtil
    {
        /**
         * Create a random reference id. The value returned is a randomly generated string with 
         * a length of 8 characters.
         */
        string createReferenceId();
    }
}
