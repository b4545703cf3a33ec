/*
 * Lets the user pick an installed product whose cached package should be opened. When the dialog
 * is shown, it fills the list with every installed product, or with only the clients of
 * ComponentCode if the caller set one. Each row holds name, publisher, local package path and
 * product code. Selecting a row puts its path in FileName, and OK is enabled only when that path
 * is non-empty. The caller reads FileName after the dialog returns OK.
 */
namespace MsiSleuth
{
    using MinoNex.Interop.Msi;
    using global::MsiSleuth.Properties;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class InstalledPackageDialog : Form
    {
        private IContainer components;
        private Button Cancel;
        private Button OK;
        private ListView PackageList;

        private string _ComponentCode;
        private string _FileName;
        private string _ProductCode;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InstalledPackageDialog));
            this.Cancel = new Button();
            this.OK = new Button();
            this.PackageList = new ListView();
            ColumnHeader ColumnProduct;
            ColumnHeader ColumnPublisher;
            ColumnProduct = new ColumnHeader();
            ColumnPublisher = new ColumnHeader();
            this.SuspendLayout();
            resources.ApplyResources(ColumnProduct, "ColumnProduct");
            resources.ApplyResources(ColumnPublisher, "ColumnPublisher");
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Name = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            resources.ApplyResources(this.OK, "OK");
            this.OK.Name = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new EventHandler(this.OK_Click);
            resources.ApplyResources(this.PackageList, "PackageList");
            this.PackageList.Columns.AddRange(new ColumnHeader[] {
            ColumnProduct,
            ColumnPublisher});
            this.PackageList.FullRowSelect = true;
            this.PackageList.GridLines = true;
            this.PackageList.MultiSelect = false;
            this.PackageList.Name = "PackageList";
            this.PackageList.UseCompatibleStateImageBehavior = false;
            this.PackageList.View = System.Windows.Forms.View.Details;
            this.PackageList.DoubleClick += new EventHandler(this.PackageList_DoubleClick);
            this.PackageList.SelectedIndexChanged += new EventHandler(this.PackageList_SelectedIndexChanged);
            this.PackageList.ColumnClick += new ColumnClickEventHandler(this.PackageList_ColumnClick);
            this.AcceptButton = this.OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.PackageList);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstalledPackageDialog";
            this.ShowIcon = false;
            this.Shown += new EventHandler(this.InstalledPackageDialog_Shown);
            this.ResumeLayout(false);
        }

        public InstalledPackageDialog()
        {
            this.InitializeComponent();
            // Set after InitializeComponent because Sorter stores the sorter on the list; the
            // later Sort calls use it.
            this.Sorter = new PackageListSorter();
        }

        public PackageListSorter Sorter
        {
            get { return this.PackageList.ListViewItemSorter as PackageListSorter; }
            set { this.PackageList.ListViewItemSorter = value; }
        }

        /// <summary>
        /// Set before showing the dialog to limit the list to that component's clients; null or
        /// empty lists all products.
        /// </summary>
        public string ComponentCode
        {
            get { return this._ComponentCode; }
            set { this._ComponentCode = value; }
        }

        public string FileName
        {
            get { return this._FileName; }
            protected set { this._FileName = value; }
        }

        public string ProductCode
        {
            get { return this._ProductCode; }
            protected set { this._ProductCode = value; }
        }

        private void LoadPackageList()
        {
            this.PackageList.Items.Clear();
            IEnumerable productList = string.IsNullOrEmpty(this.ComponentCode) ? Msi.EnumProducts() : Msi.EnumClients(this.ComponentCode);

            foreach (string product in productList)
            {
                try
                {
                    // Only the first two values fill visible columns. The path and product code
                    // are kept as subitems for the selection code.
                    this.PackageList.Items.Add(new ListViewItem(new string[] {
					    Msi.GetProductInfo(product, "ProductName"),
					    Msi.GetProductInfo(product, "Publisher"),
					    Msi.GetProductInfo(product, "LocalPackage"),
					    product
				    }));
                }
                catch (MsiException)
                {
                    // A product whose details can't be read still appears, with an empty path, so
                    // selecting it leaves OK disabled.
                    this.PackageList.Items.Add(new ListViewItem(new string[] { 
					    global::MsiSleuth.Properties.Resources.ErrorReadingProductInformation,
					    product,
					    "",
					    product
				    }));
                }
            }
            // Columns are sized to their content first, and the list is then sorted by the
            // sorter's current column.
            this.PackageList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.PackageList.Sort();
        }

        private void PackageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Either a selected item with a local package or enable the browse button.
            if (this.PackageList.SelectedItems.Count < 1)
            {
                this.FileName = null;
                this.OK.Enabled = false;
                return;
            }

            ListViewItem item = this.PackageList.SelectedItems[0];
            // Subitem 2 is the local package path stored by LoadPackageList.
            this.FileName = item.SubItems[2].Text;
            this.OK.Enabled = !string.IsNullOrEmpty(this.FileName);
        }

        private void InstalledPackageDialog_Shown(object sender, EventArgs e)
        {
            // The list loads on Shown so the window is visible first. The finally block restores
            // the cursor even if enumeration throws.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                this.LoadPackageList();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void PackageList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click acts as OK only when the selected row has a path.
            if (this.OK.Enabled)
            {
                OK_Click(sender, e);
            }
        }

        private void PackageList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The sorter decides how a repeated click on a column changes the order; the list is
            // then re-sorted.
            this.Sorter.SetSortColumn(e.Column);
            this.PackageList.Sort();
        }
    }
}
