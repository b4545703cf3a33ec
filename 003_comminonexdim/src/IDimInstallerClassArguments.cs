/*
 * Keeps four separate lists of installer class arguments, one each for the install, commit,
 * uninstall and rollback phases. Each list has the same five methods: two create overloads keyed
 * by name (the longer one adds a description), a lookup by name, a delete, and a method that
 * returns the list as an array. Only deleteAllArguments takes no phase, so it cannot target a
 * single list.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimInstallerClassArguments : IDimObject {
        /// <summary>
        /// Install-phase arguments: creating a name that is already present is declared to raise
        /// DuplicateKeyException, and deleting is declared to raise DimException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createInstallArgument(string name, string value);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createInstallArgument(string name, string value, string description);
        IDimInstallerClassArgument getInstallArgument(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteInstallArgument(IDimInstallerClassArgument argument);
        IDimInstallerClassArgument[] getInstallArguments();
        /// <summary>
        /// Commit-phase arguments have the same shape and exceptions as the install-phase methods
        /// above, but use their own set of names.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createCommitArgument(string name, string value);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createCommitArgument(string name, string value, string description);
        IDimInstallerClassArgument getCommitArgument(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteCommitArgument(IDimInstallerClassArgument argument);
        IDimInstallerClassArgument[] getCommitArguments();
        /// <summary>
        /// Uninstall-phase arguments follow the same create, get, delete and list pattern.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createUninstallArgument(string name, string value);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createUninstallArgument(string name, string value, string description);
        IDimInstallerClassArgument getUninstallArgument(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteUninstallArgument(IDimInstallerClassArgument argument);
        IDimInstallerClassArgument[] getUninstallArguments();
        /// <summary>
        /// Rollback-phase arguments follow the same pattern as the other three phases.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createRollbackArgument(string name, string value);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimInstallerClassArgument createRollbackArgument(string name, string value, string description);
        IDimInstallerClassArgument getRollbackArgument(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteRollbackArgument(IDimInstallerClassArgument argument);
        IDimInstallerClassArgument[] getRollbackArguments();
        /// <summary>
        /// This method takes no phase argument and, like the single deletes, is declared to throw
        /// DimException.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteAllArguments();
    }
}
