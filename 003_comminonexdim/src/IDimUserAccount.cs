using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimUserAccount
        : com.minonex.dim.IDimSystemAccount
    {
        /**
         * Return the password of the user.
         *
         * @return password of the user
         */
        string getPassword();

        /**
         * Set the password of the user.
         *
         * @param password password of the user
         */
        void setPassword(string password);

        /**
         * Return the full name of the user.
         *
         * @return full name of the user
         */
        string getFullName();

        /**
         * Set the full name of the user.
         *
         * @param fullName full name of the user
         */
        void setFullName(string fullName);

        /**
         * Return the home directory of the user.
         *
         * @return home directory of the user
         */
        string getHomeDirectory();

        /**
         * Set the home directory of the user.
         *
         * @param homeDirectory home directory of the user
         */
        void setHomeDirectory(string homeDirectory);

        /**
         * Return if whether the user is disabled.
         *
         * @return user disabled status
         */
        bool isDisabled();

        /**
         * Set user disabled status.
         *
         * @param isDisabled user disabled status
         */
        void setDisabled(bool isDisabled);

        /**
         * Return whether the user must change password on next logon.
         *
         * @return user must change password on next logon
         */
        bool isPasswordChangeRequired();

        /**
         * Set whether the user must change password on next logon.
         *
         * @param isPasswordChangeRequired user must change password on next logon
         */
        void setPasswordChangeRequired(bool isPasswordChangeRequired);

        /**
         * Return the logon script of the user.
         *
         * @return logon script of the user
         */
        string getLogonScript();

        /**
         * Set the logon script of the user.
         *
         * @param logonScript logon script of the user
         */
        void setLogonScript(string logonScript);

        /**
         * Add the specified group to this user account.
         *
         * @param name name of group to add
         */
        void addGroup(string name);

        /**
         * Remove the specified group from this user account.
         *
         * @param name name of group to remove
         */
        void removeGroup(string name);

        /**
         * Return an array of groups names that this user account.
         *
         * @return all group names that this user account belongs to
         */
        string[] getGroups();
    }
}
