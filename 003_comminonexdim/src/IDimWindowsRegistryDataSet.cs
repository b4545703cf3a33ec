using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWindowsRegistryDataSet interface defines the configuration set used by
     * <b>Windows Registry Data</b>
     * extensions.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWindowsRegistryDataSet
        : com.minonex.dim.IDimConfigurationSet
    {
        /**
         * Specify the .reg file associated with this configuration set
         * @param sourceRegFile the path of the file
         */
        void setSourceRegFile(string sourceRegFile);

        /**
         * Gets the path of the .reg file associated with this configuration set
         * @return the file path
         */
        string getSourceRegFile();

        /**
         * Specify whether this configuration set points to an associated file
         * @param file the associated file
         */
        void setAssociatedFile(IDimFile file);

        /**
         * Get the associated data file for this configuration set
         * @return the associated file
         */
        IDimFile getAssociatedFile();

        /**
         * Remove the associated file
         */
        void removeAssociatedFile();
    }
}
