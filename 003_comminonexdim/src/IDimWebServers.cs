using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimWebServers interface defines all the information necessary for web
     * servers
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimWebServers
        : IDimConfigurableEntity
    {

        /**
         * Create a new <code>IDimIISVirtualDirectorySet</code>.
         *
         * @return the created virtual directory set
         * @throws <code>DuplicateKeyException</code> if an
         * encapsulated dependency has the same UUID.
         */
        IDimIISVirtualDirectorySet createIISVirtualDirectorySet();

        /**
         * Create a new <code>IDimIISVirtualDirectorySet</code> with a custom UUID.
         *
         * @return the created virtual directory set
         * @param uuid the UUID to set for the web server
         * @throws <code>DuplicateKeyException</code> if an
         * encapsulated dependency has the same UUID.
         */
        IDimIISVirtualDirectorySet createIISVirtualDirectorySet(string uuid);

        /**
         * Return an encapsulated <code>IDimIISVirtualDirectorySet</code> with the
         * specified UUID.
         *
         * <br>If a dependency with the UUID does not exist, <code>null</code>
         * is returned.
         *
         * @param uuid the UUID of the web server to return
         * @return the IDimIISVirtualDirectorySet with the given UUID
         */
        IDimIISVirtualDirectorySet getIISVirtualDirectorySet(string uuid);

        /**
         * Delete an encapsulated <code>IDimIISVirtualDirectorySet</code>.
         *
         * @param virtualDirectorySet an IDimIISVirtualDirectorySet object
         * @throws DimException if any exception occurs
         */
        void deleteIISVirtualDirectorySet(IDimIISVirtualDirectorySet virtualDirectorySet);

        /**
         * Return the set of encapsulated
         * <code>IDimIISVirtualDirectorySet</code>s.
         *
         * @return a list of all web servers
         */
        IDimIISVirtualDirectorySet[] getIISVirtualDirectorySets();

    }
}
