using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimVersion interface defines a version structure.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimVersion
        : IDimObject
    {
        /**
         * Return the major version number.
         *
         * @return major version number
         */
        string getMajor();

        /**
         * Set the major version number.
         *
         * @param major value to set for major version number
         */
        void setMajor(string major);

        /**
         * Return the minor version number.
         *
         * @return minor version number
         */
        string getMinor();

        /**
         * Set the minor version number.
         *
         * @param minor value to set for minor version number
         */
        void setMinor(string minor);

        /**
         * Return the build version number.
         *
         * @return build version number
         */
        string getBuild();

        /**
         * Set the build version number.
         *
         * @param build value to set for the build version number
         */
        void setBuild(string build);

        /**
         * Return the revision version number.
         *
         * @return revision version number
         */
        string getRevision();

        /**
         * Set the revision version number.
         *
         * @param revision value to set for the revision version number
         */
        void setRevision(string revision);
    }
}
