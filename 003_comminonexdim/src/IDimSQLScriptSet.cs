using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimSQLScriptSet interface defines a configuration set used by <b>SQL</b>
     * <b>Scripts</b> and
     * <b>Data </b>
     * <b>Generators</b> extensions.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimSQLScriptSet
        : IDimConfigurationSet
    {
        void setServerDescription(string serverDescription);
        string getServerDescription();

        IDimSQLScript createSQLScript(string sourcePath);

        IDimSQLScript createSQLScript(string uuid, string sourcePath);

        com.minonex.dim.IDimSQLScript getSQLScript(string uuid);

        void deleteSQLScript(IDimSQLScript script);

        IDimSQLScript[] getSQLScripts();
    }
}
