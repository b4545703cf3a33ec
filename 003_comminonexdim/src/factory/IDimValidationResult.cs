using System.Runtime.InteropServices;

namespace com.minonex.dim.factory
{
    /**
     * The IDimValidationResult interface defines methods for accessing information
     * regarding a dim validation
    */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimValidationResult
    {
        /**
         * Returns whether or not the dim is valid.
         *<p>
         * Callers may use this to get more information about whether or not the dim is valid.</p>
         *
         * @return the validation result
         *
         * @see #getValidationMessages()
         */
        bool isValid();

        /**
         * Returns all error messages.
         *<p>
         * Callers may use this to get more information about all the errors that occurred while attempting to load the
         * <code>DeveloperInstallationManifest</code>. This method will return null if an exception has not occurred.</p>
         *
         * @return all error messages
         *
         * @see #getValidationMessageCount()
         */
        string[] getValidationMessages();

        /**
         * Returns total number of error messages.
         *<p>
         * Callers may use this to get more information about all the errors that occurred while attempting to load the
         * <code>DeveloperInstallationManifest</code>. This method will return 0 if an exception has not occurred.</p>
         *
         * @return total number of error messages
         *
         * @see #getValidationMessages()
         */
        int getValidationMessageCount();
    }
}
