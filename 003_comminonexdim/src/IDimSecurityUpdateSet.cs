using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimSecurityUpdateSet interface defines the configuration set used by
     * <b>Security</b> <b>Updates</b>
     * extensions.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimSecurityUpdateSet
        : IDimConfigurationSet
    {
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

        /**
         * Create a new <code>IDimGroupAccount</code>.
         *
         * @return the created group account
         * @param name the name of the new group
         * @throws <code>DuplicateKeyException</code> if an encapsulated
         * GroupAccount has the same name.
         */
        IDimGroupAccount createGroupAccount(string name);

        /**
         * Return an encapsulated <code>IDimGroupAccount</code> with the
         * specified name.
         *
         * <br>If an <code>IDimGroupAccount</code> with the name cannot be found,
         * <code>null</code> is returned.
         *
         * @param name the name of the group account
         * @return the <code>IDimGroupAccount</code> with the specified name
         */
        IDimGroupAccount getGroupAccount(string name);

        /**
         * Delete an encapsulated <code>IDimGroupAccount</code>.
         *
         * <br>If a group account with the specified name cannot be found,
         * <code>DimException</code> is thrown.
         * @param group the <code>IDimGroupAccount</code> to delete
         * @throws DimException if any exception occurs
         */
        void deleteGroupAccount(IDimGroupAccount group);

        /**
         * Return the set of encapsulated <code>IDimGroupAccounts</code>.
         *
         * @return a list of all group account <code>IDimGroupAccount</code> objects
         */
        IDimGroupAccount[] getGroupAccounts();

        /**
         * Create a new <code>IDimUserAccount</code>.
         *
         * @return the created <code>IDimUserAccount</code>
         * @param name name of the user account
         * @throws <code>DuplicateKeyException</code> if an encapsulated
         * UserAccount has the same name.
         */
        IDimUserAccount createUserAccount(string name);

        /**
         * Return an encapsulated <code>IDimUserAccount</code> with the
         * specified name.
         *
         * <br>If a user account with the specified name cannot be found,
         * <code>null</code> is returned.
         *
         * @param name the user account name
         * @return the <code>IDimUserAccount</code> with the specified name
         */
        IDimUserAccount getUserAccount(string name);

        /**
         * Delete an encapsulated <code>IDimUserAccount</code>.
         *
         * <br>If a user account with the specified name cannot be found,
         * <code>DimException</code> is thrown.
         *
         * @param user the <code>IDimUserAccount</code> to delete
         * @throws DimException if any exception occurs
         */
        void deleteUserAccount(IDimUserAccount user);

        /**
         * Return the set of encapsulated <code>IDimUserAccounts</code>.
         *
         * @return array of <code>IDimUserAccount</code> objects
         */
        IDimUserAccount[] getUserAccounts();

        /**
         * Create a new <code>IDimWindowsLSAPrivilegeUpdate</code>.
         *
         * @param name
         * @param operationType
         * @return the created WindowsLSAPrivilegeUpdate
         * @throws <code>DuplicateKeyException</code> if an encapsulated
         * <code>IDimWindowsLSAPrivilegeUpdate</code> already has the specified name.
         */
        IDimWindowsLSAPrivilegeUpdate createWindowsLSAPrivilegeUpdate(string name,
            WindowsLSAPrivilegeUpdateOperationType operationType);

        /**
         * Return an encapsulated <code>IDimWindowsLSAPrivilegeUpdate</code>
         * with the specified name.
         *
         * <br>If a <code>IDimWindowsLSAPrivilegeUpdate</code> cannot be found,
         * <code>null</code> is returned.
         *
         * @param name
         * @return the <code>IDimWindowsLSAPrivilegeUpdate</code> with the specfied
         * name, if found; otherwise null
         */
        IDimWindowsLSAPrivilegeUpdate getWindowsLSAPrivilegeUpdate(string name);

        /**
         * Delete an encapsulated <code>IDimWindowsLSAPrivilegeUpdate</code>.
         *
         * <br>If an encapsulated <code>IDimWindowsLSAPrivilegeUpdate</code> with
         * the specified name cannot be found, <code>DimException</code> is thrown.
         *
         * @param update an IDimWindowsLSAPrivilegeUpdate object
         * @throws DimException if any exception occurs
         */
        void deleteWindowsLSAPrivilegeUpdate(IDimWindowsLSAPrivilegeUpdate update);

        /**
         * Return the set of encapsulated
         * <code>IDimWindowsLSAPrivilegeUpdate</code>s.
         *
         * @return array of <code>IDimWindowsLSAPrivilegeUpdate</code> objects
         */
        IDimWindowsLSAPrivilegeUpdate[] getWindowsLSAPrivilegeUpdates();
    }
}
