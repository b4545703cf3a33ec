using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWindowsRegistry interface defines the configuration data for the
     * <b>Windows Registry</b>
     * extensions.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWindowsRegistry
        : IDimConfigurableEntity
    {

        /**
         * Create a new <code>IDimWindowsRegistryDataSet</code>.
         *
         * @return the created <code>IDimWindowsRegistryDataSet</code>
         * @param sourceRegFile the source registry file for the data set
         * @throws <code>DuplicateKeyException</code> if an encapsulated
         * <code>IDimWindowsRegistryDataSet</code> has the same UUID.
         */
        IDimWindowsRegistryDataSet createWindowsRegistryDataSet(string sourceRegFile);

        /**
         * Create a new <code>IDimWindowsRegistryDataSet</code> with a custom UUID.
         *
         * @return the created <code>IDimWindowsRegistryDataSet</code>
         * @param uuid the UUID to set for the
         * <code>IDimWindowsRegistryDataSet</code>
         * @param sourceRegFile the source registry file for the data set
         * @throws <code>DuplicateKeyException</code> if an encapsulated
         * IDimWindowsRegistryDataSet has the same UUID.
         */
        IDimWindowsRegistryDataSet createWindowsRegistryDataSet(string uuid,
            string sourceRegFile);

        /**
         * Return an encapsulated <code>IDimWindowsRegistryDataSet</code> with the
         * specified UUID.
         *
         * <br>If a dependency with the UUID does not exist, <code>null</code>
         * is returned.
         *
         * @param uuid the UUID of the data set to return
         * @return the <code>IDimWindowsRegistryDataSet</code> with the given UUID
         */
        IDimWindowsRegistryDataSet getWindowsRegistryDataSet(string uuid);

        /**
         * Delete an encapsulated <code>IDimWindowsRegistryDataSet</code>.
         *
         * @param dataSet an IDimWindowsRegistryDataSet object
         * @throws DimException if any exception occurs
         */
        void deleteWindowsRegistryDataSet(IDimWindowsRegistryDataSet dataSet);

        /**
         * Return the set of encapsulated
         * <code>IDimWindowsRegistryDataSet</code>s.
         *
         * @return a list of all data sets
         */
        IDimWindowsRegistryDataSet[] getWindowsRegistryDataSets();

    }
}
