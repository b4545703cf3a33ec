namespace MsiDiff
{
	partial class MsiDiff
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsiDiff));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openItem = new System.Windows.Forms.ToolStripMenuItem();
			this.compareItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transformItem = new System.Windows.Forms.ToolStripMenuItem();
			this.patchItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StepList = new System.Windows.Forms.ListBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.TableList = new System.Windows.Forms.ListBox();
			this.TableGrid = new MinoNex.UI.Controls.MsiTableView();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.openDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TableGrid)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileItem,
				this.helpItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileItem
			// 
			this.fileItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.openItem,
				this.compareItem,
				this.transformItem,
				this.patchItem,
				this.toolStripSeparator1,
				this.saveItem,
				this.exportItem,
				this.toolStripSeparator2,
				this.exitItem});
			this.fileItem.Name = "fileItem";
			resources.ApplyResources(this.fileItem, "fileItem");
			// 
			// openItem
			// 
			this.openItem.Name = "openItem";
			resources.ApplyResources(this.openItem, "openItem");
			this.openItem.Click += new System.EventHandler(this.openItem_Click);
			// 
			// compareItem
			// 
			this.compareItem.Name = "compareItem";
			resources.ApplyResources(this.compareItem, "compareItem");
			this.compareItem.Click += new System.EventHandler(this.compareItem_Click);
			// 
			// transformItem
			// 
			this.transformItem.Name = "transformItem";
			resources.ApplyResources(this.transformItem, "transformItem");
			this.transformItem.Click += new System.EventHandler(this.transformItem_Click);
			// 
			// patchItem
			// 
			this.patchItem.Name = "patchItem";
			resources.ApplyResources(this.patchItem, "patchItem");
			this.patchItem.Click += new System.EventHandler(this.patchItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// saveItem
			// 
			this.saveItem.Name = "saveItem";
			resources.ApplyResources(this.saveItem, "saveItem");
			this.saveItem.Click += new System.EventHandler(this.saveItem_Click);
			// 
			// exportItem
			// 
			this.exportItem.Name = "exportItem";
			resources.ApplyResources(this.exportItem, "exportItem");
			this.exportItem.Click += new System.EventHandler(this.exportItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// exitItem
			// 
			this.exitItem.Name = "exitItem";
			resources.ApplyResources(this.exitItem, "exitItem");
			this.exitItem.Click += new System.EventHandler(this.exitItem_Click);
			// 
			// helpItem
			// 
			this.helpItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.aboutItem});
			this.helpItem.Name = "helpItem";
			resources.ApplyResources(this.helpItem, "helpItem");
			// 
			// aboutItem
			// 
			this.aboutItem.Name = "aboutItem";
			resources.ApplyResources(this.aboutItem, "aboutItem");
			this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
			// 
			// StepList
			// 
			resources.ApplyResources(this.StepList, "StepList");
			this.StepList.Name = "StepList";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.TableList);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.TableGrid);
			this.splitContainer1.SplitterDistance = 200;
			// 
			// TableList
			// 
			resources.ApplyResources(this.TableList, "TableList");
			this.TableList.Name = "TableList";
			this.TableList.Sorted = true;
			this.TableList.SelectedIndexChanged += new System.EventHandler(this.TableList_SelectedIndexChanged);
			// 
			// TableGrid
			// 
			this.TableGrid.AllowUserToAddRows = false;
			this.TableGrid.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.TableGrid, "TableGrid");
			this.TableGrid.Name = "TableGrid";
			this.TableGrid.ReadOnly = true;
			this.TableGrid.RowLoaded += new System.EventHandler<MinoNex.UI.Controls.MsiRecordStyleEventArgs>(this.TableGrid_RowLoaded);
			this.TableGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.TableGrid_CellFormatting);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.StatusLabel});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// StatusLabel
			// 
			this.StatusLabel.Name = "StatusLabel";
			// 
			// saveDialog
			// 
			this.saveDialog.OverwritePrompt = false;
			// 
			// MsiDiff
			// 
			resources.ApplyResources(this, "$this");
			this.AllowDrop = true;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.StepList);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MsiDiff";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MsiDiff_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MsiDiff_DragEnter);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TableGrid)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileItem;
		private System.Windows.Forms.ToolStripMenuItem openItem;
		private System.Windows.Forms.ToolStripMenuItem compareItem;
		private System.Windows.Forms.ToolStripMenuItem transformItem;
		private System.Windows.Forms.ToolStripMenuItem patchItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem saveItem;
		private System.Windows.Forms.ToolStripMenuItem exportItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitItem;
		private System.Windows.Forms.ToolStripMenuItem helpItem;
		private System.Windows.Forms.ToolStripMenuItem aboutItem;
		private System.Windows.Forms.ListBox StepList;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListBox TableList;
		private MinoNex.UI.Controls.MsiTableView TableGrid;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
		private System.Windows.Forms.OpenFileDialog openDialog;
		private System.Windows.Forms.SaveFileDialog saveDialog;
	}
}
