/*
 * Describes one feature of an opened package. It caches the installer's state for the feature
 * under the database's ProductCode at construction and counts the feature's FeatureComponents rows
 * on each read.
 */
namespace MsiSleuth
{
    using System.ComponentModel;
    using MinoNex.Interop.Msi;

    internal class MsiFeatureInfo
    {
        private string feature;
        private Database database;
        private InstallState current;

        public MsiFeatureInfo(Database database, string feature)
        {
            this.database = database;
            this.feature = feature;

            // Fetch the install state.
            this.current = Msi.QueryFeatureState(database.GetProperty("ProductCode"), feature);
        }

        [Browsable(true)]
        public string Name
        {
            get { return this.feature; }
        }

        [Browsable(true)]
        public int ComponentCount
        {
            // Each read opens a new view, so the count follows the database's current contents.
            get { return new Rows(this.database).Count("SELECT * FROM `FeatureComponents` WHERE `Feature_`=?", Record.FromValues(this.feature)); }
        }

        [Browsable(true), Category("Cost")]
        public InstallState InstallState
        {
            get { return this.current; }
        }
    }
}
