using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimUnixPermissions interface defines security attributes for a
     * Unix notions file system.
     * <p>
     * Each attribute is represented by a constant that maps to an octal number,
     * that when added together, make up the access control mode. The mode can
     * be set or retrieved directly by passing a single mode to the
     * <code>setMode()</code> and <code>getMode()</code> methods. If the
     * <code>setMode()</code> and <code>getMode()</code> methods are used, all
     * other modes are overwritten.</p>
     * <p>
     * You can also specifiy individual modes if you need to work with more
     * than one mode at a time. To do this, you can use the
     * <code>setModeState()</code> and <code>getModeState()</code> methods.
     * Note that only one mode can be applied (True) at the time. For example:</p>
     * <blockquote>
     * setModeState(IDimUnixPermissions.WORLD_READABLE + IDimUnixPermission.WORLD_WRITEABLE, true)
     * </blockquote>
     * <p>
     * ... is invalid.</p>
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimUnixPermissions
        : IDimObject
    {
        /**
         * Sets the access control mode of the file to the specified value.
         *
         * @param attributes the file access control mode bitmask
         */
        void setMode(int attributes);

        /**
         * Gets the access control mode of the file.
         *
         * @return the file access control mode bitmask
         */
        int getMode();

        /**
         * Turn on/off a bit in the access control mode of the file. Only one
         * mode can be passed in with each method call.
         *
         * @param attributeMask the bit in the access control mode
         * to change the value
         * @param active the on/off value
         */
        void setModeState(int attributeMask, bool active);

        /**
         * Return the on/off state of a bit in the access control mode of the file.
         * Only one mode can be passed in with the method call. 
         *
         * @param attributeMask the bit to get the value of
         * @return the current access state of the file bit
         */
        bool getModeState(int attributeMask);
    }
}
