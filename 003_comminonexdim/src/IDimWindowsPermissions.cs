using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWindowsPermissions interface defines the status of file system
     * attributes providing security information for a notions file pointed to by
     * the dependency.
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWindowsPermissions
        : IDimObject
    {
        /**
         * Return if whether this file is setting the hidden flag.
         *
         * @return true if this file is a hidden file
         */
        bool isHidden();

        /**
         * Set the value that sets the hidden flag of the file.
         *
         * @param isHidden true if this file to be a hidden file
         */
        void setHidden(bool isHidden);

        /**
         * Return if whether this file has the read-only file attribute set for
         * the file.
         *
         * @return true if this file is a read only file
         */
        bool isReadOnly();

        /**
         * Set the value that indicates that the read-only file atrribute is set for
         * the file.
         *
         * @param isReadOnly true if this file to be a read only file
         */
        void setReadOnly(bool isReadOnly);

        /**
         * Return if whether the file has the SYSTEM file attribute set for
         * the file.
         *
         * @return true if this file has the SYSTEM file attribute
         */
        bool isSystem();

        /**
         * Set the value that indicates that the SYSTEM file attribute is set for
         * the file.
         *
         * @param isSystem true if this file has to have the SYSTEM file attribute
         */
        void setSystem(bool isSystem);

        /**
         * Return whether the file has the VITAL flag associated with the file.
         *
         * @return true if this file has the VITAL flag
         */
        bool isVital();

        /**
         * Sets the VITAL flag for the file.
         *
         * @param isVital true if this file to have VITAL flag
         */
        void setVital(bool isVital);

        /**
         * Return whether the file has the ARCHIVE file attribute set for the file.
         *
         * @return true if this file has the ARCHIVE file attribute
         */
        bool isArchive();

        /**
         * Sets the ARCHIVE file attribute for the file.
         *
         * @param isArchive true if this file has the ARCHIVE file attribute
         */
        void setArchive(bool isArchive);
    }
}
