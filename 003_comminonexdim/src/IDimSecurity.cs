using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimSecurity interface defines the security.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimSecurity
        : IDimConfigurableEntity
    {

        /**
         * Create a new <code>IDimSecurityUpdateSet</code>.
         *
         * @return the created security update set
         * @throws <code>DuplicateKeyException</code> if an
         * encapsulated dependency has the same UUID.
         */
        IDimSecurityUpdateSet createSecurityUpdateSet();

        /**
         * Create a new <code>IDimSecurityUpdateSet</code> with a custom UUID.
         *
         * @return the created security update set
         * @param uuid the UUID to set for the security update set
         * @throws <code>DuplicateKeyException</code> if an
         * encapsulated dependency has the same UUID.
         */
        IDimSecurityUpdateSet createSecurityUpdateSet(string uuid);

        /**
         * Return an encapsulated <code>IDimSecurityUpdateSet</code> with the
         * specified UUID.
         *
         * <br>If a dependency with the UUID does not exist, <code>null</code>
         * is returned.
         *
         * @param uuid the UUID of the security update set to return
         * @return the IDimSecurityUpdateSet object with the given UUID
         */
        IDimSecurityUpdateSet getSecurityUpdateSet(string uuid);

        /**
         * Delete an encapsulated <code>IDimSecurityUpdateSet</code>.
         *
         * @param updateSet an IDimSecurityUpdateSet object
         * @throws DimException if any exception occurs
         */
        void deleteSecurityUpdateSet(IDimSecurityUpdateSet updateSet);

        /**
         * Return the set of encapsulated
         * <code>IDimSecurityUpdateSet</code>s.
         *
         * @return a list of all security update sets
         */
        IDimSecurityUpdateSet[] getSecurityUpdateSets();

    }
}
