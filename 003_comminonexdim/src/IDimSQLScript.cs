/*
 * Declares a COM interface, based on IUnknown, for a SQL script entry. It holds a UUID, a source
 * path, an error-handling mode, four execute-on flags and a schema version. It also owns a
 * collection of replace-text operations, which are created through this interface, fetched by id,
 * deleted one at a time or all at once, and listed as an array.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimSQLScript interface defines a SQL script.
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimSQLScript
        : IDimObject
    {
        string getUuid();
        void setUuid(string uuid);

        string getSourcePath();
        void setSourcePath(string sourcePath);

        SQLScriptErrorHandlingType getErrorHandling();
        void setErrorHandling(SQLScriptErrorHandlingType errorHandling);

        bool isExecuteOnInstall();
        void setExecuteOnInstall(bool executeOnInstall);

        bool isExecuteOnLogin();
        void setExecuteOnLogin(bool executeOnLogin);

        bool isExecuteOnRollback();
        void setExecuteOnRollback(bool executeOnRollback);

        bool isExecuteOnUninstall();
        void setExecuteOnUninstall(bool executeOnUninstall);

        string getSchemaVersion();
        void setSchemaVersion(string schemaVersion);

        IDimSQLScriptReplaceTextOperation createReplaceTextOperation(string
            findText, string replaceText);

        /// <summary>
        /// The three-argument overload takes an explicit id. The two-argument overload above it has
        /// no id parameter.
        /// </summary>
        IDimSQLScriptReplaceTextOperation createReplaceTextOperation(string id,
            string findText, string replaceText);

        IDimSQLScriptReplaceTextOperation getReplaceTextOperation(string id);

        /// <summary>
        /// Takes the operation object itself rather than its id, unlike the lookup method above.
        /// </summary>
        void deleteReplaceTextOperation(IDimSQLScriptReplaceTextOperation operation);

        IDimSQLScriptReplaceTextOperation[] getReplaceTextOperations();

        void deleteAllReplaceTextOperations();
    }
}
