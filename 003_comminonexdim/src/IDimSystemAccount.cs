using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimSystemAccount
        : IDimObject
    {
        /**
         * Return the name of the user or group.
         *
         * @return name of the user or group
         */
        string getName();

        /**
         * Set the name of the user or group.
         *
         * @param name name of the user or group
         * @throws <code>DuplicateKeyException</code> if an encapsulated group or user
         * account exists with the specified name.
         */
        void setName(string name);

        /**
         * Return the account scope of the user or group.
         *
         * @return account scope of the user or group
         */
        SystemAccountScopeType getAccountScopeType();

        /**
         * Set the account scope of the user or group.
         *
         * @param accountScopeType account scope of the user or group
         */
        void setAccountScopeType(SystemAccountScopeType accountScopeType);

        /**
         * Return the account authority of the user or group.
         *
         * @return account authority of the user or group
         */
         string getAuthority();

        /**
         * Set the account authority of the user or group.
         *
         * @param authority account authority of the user or group
         */
        void setAuthority(string authority);

        /**
         * Return the account description of the user or group.
         *
         * @return account description of the user or group
         */
        string getDescription();

        /**
         * Set the account description of the user or group.
         *
         * @param description account description of the user or group
         */
        void setDescription(string description);

        /**
         * Add a Windows LSA Privilege to the user or group.
         *
         * @param privilegeType the privilege to add
         */
        void addWindowsLSAPrivilege(WindowsLSAPrivilegeType privilegeType);

        /**
         * Remove a Windows LSA Privilege from the user or group.
         *
         * @param privilegeType the privilege to remove
         */
        void removeWindowsLSAPrivilege(WindowsLSAPrivilegeType privilegeType);

        /**
         * Return the account privileges of the user or group.
         * @return privilegeType the user or group privileges
         */
        WindowsLSAPrivilegeType[] getWindowsLSAPrivileges();
    }
}
