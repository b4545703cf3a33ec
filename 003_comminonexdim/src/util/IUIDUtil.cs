using System.Runtime.InteropServices;

namespace com.minonex.dim.util
{
    /**
     * The IUIDUtil interface defines UID utility helper methods.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUIDUtil
    {
        /**
         * Return an 8 character UID.
         *
         * @return an eight byte binary uid
         */
        sbyte[] createUID();

        /**
         * Return an eight character UID as a <code>String</code>.
         *
         * @return an eight character UID as a <code>String</code>
         */
        string createUIDAsString();
    }
}
