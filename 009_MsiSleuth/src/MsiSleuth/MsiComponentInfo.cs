/*
 * Describes one component of an opened package. The constructor looks up the component's code in
 * the Component table and asks the installer for its path and install state under the database's
 * ProductCode, caching both. Clients, qualifiers and the file count are queried on each read.
 * ShareCount reads the shared-DLL count kept in the machine registry under the component's path.
 */
namespace MsiSleuth
{
    using System.ComponentModel;
    using MinoNex.Interop.Msi;
    using Microsoft.Win32;

    internal class MsiComponentInfo
    {
        private string component;
        private string componentcode;
        private string componentpath;
        private InstallState current;
        private Database database;

        public MsiComponentInfo(Database database, string component)
        {
            this.database = database;
            this.component = component;

            // Fetch the component code.
            using (View v = database.OpenView("SELECT * FROM `Component` WHERE `Component`=?"))
            {
                v.Execute(Record.FromValues(component));
                using (Record r = v.Fetch())
                {
                    // Column 2 of the SELECT is read as the component code, so this depends on the
                    // Component table's column order.
                    this.componentcode = r.GetString(2);
                }
            }

            // Fetch the component path and install state.
            ComponentInformation info = Msi.GetComponentPath(database.GetProperty("ProductCode"), this.componentcode);
            // Path and state are captured once here and are not refreshed if the product changes
            // later.
            this.componentpath = info.ComponentPath;
            this.current = info.InstallState;
        }

        [Browsable(true)]
        public string Component
        {
            get { return this.component; }
        }

        [Browsable(true)]
        public string ComponentCode
        {
            get { return this.componentcode; }
        }

        [Browsable(true)]
        public string ComponentPath
        {
            get { return this.componentpath; }
        }

        [Browsable(true)]
        public string[] Clients
        {
            get { return Msi.ListClients(this.componentcode); }
        }

        [Browsable(true)]
        public ComponentQualifier[] Qualifiers
        {
            get { return Msi.ListComponentQualifiers(this.componentcode); }
        }

        [Browsable(true)]
        public InstallState InstallState
        {
            get { return this.current; }
        }

        [Browsable(true)]
        public int FileCount
        {
            // Counts File rows whose Component_ column names this component.
            get { return new Rows(this.database).Count("SELECT * FROM `File` WHERE `Component_`=?", Record.FromValues(this.component)); }
        }

        [Browsable(true)]
        public int? ShareCount
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDlls"))
                {
                    ComponentInformation info = Msi.GetComponentPath(this.database.GetProperty("ProductCode"), this.ComponentCode);
                    // The registry value name is the component path. Casting to int? gives null when
                    // that value is absent. The path is asked of the installer again here instead of
                    // reusing componentpath.
                    return (int?)key.GetValue(info.ComponentPath);
                }
            }
        }
    }
}
