namespace MsiGrep
{
	partial class Search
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Search));
			this.label1 = new System.Windows.Forms.Label();
			this.findText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.findTable = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.findColumn = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.findFoldersSummary = new System.Windows.Forms.TextBox();
			this.findFolders = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.findSearch = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.findTree = new System.Windows.Forms.TreeView();
			this.TableView = new MinoNex.UI.Controls.MsiTableView();
			this.contextCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label5 = new System.Windows.Forms.Label();
			this.findFiles = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.recurseFolders = new System.Windows.Forms.CheckBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpChm = new MinoNex.UI.Controls.MinoNexHelp(this.components);
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TableView)).BeginInit();
			this.contextCopy.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// findText
			// 
			resources.ApplyResources(this.findText, "findText");
			this.findText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.findText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.findText.Name = "findText";
			this.toolTip1.SetToolTip(this.findText, resources.GetString("findText.ToolTip"));
			this.findText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findEntry_KeyDown);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// findTable
			// 
			resources.ApplyResources(this.findTable, "findTable");
			this.findTable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.findTable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.findTable.Name = "findTable";
			this.toolTip1.SetToolTip(this.findTable, resources.GetString("findTable.ToolTip"));
			this.findTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findEntry_KeyDown);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// findColumn
			// 
			resources.ApplyResources(this.findColumn, "findColumn");
			this.findColumn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.findColumn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.findColumn.Name = "findColumn";
			this.toolTip1.SetToolTip(this.findColumn, resources.GetString("findColumn.ToolTip"));
			this.findColumn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findEntry_KeyDown);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// findFoldersSummary
			// 
			resources.ApplyResources(this.findFoldersSummary, "findFoldersSummary");
			this.findFoldersSummary.Name = "findFoldersSummary";
			this.findFoldersSummary.ReadOnly = true;
			this.toolTip1.SetToolTip(this.findFoldersSummary, resources.GetString("findFoldersSummary.ToolTip"));
			// 
			// findFolders
			// 
			resources.ApplyResources(this.findFolders, "findFolders");
			this.findFolders.Name = "findFolders";
			this.toolTip1.SetToolTip(this.findFolders, resources.GetString("findFolders.ToolTip"));
			this.findFolders.UseVisualStyleBackColor = true;
			this.findFolders.Click += new System.EventHandler(this.findFiles_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.StatusLabel});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// StatusLabel
			// 
			this.StatusLabel.Name = "StatusLabel";
			resources.ApplyResources(this.StatusLabel, "StatusLabel");
			// 
			// findSearch
			// 
			resources.ApplyResources(this.findSearch, "findSearch");
			this.findSearch.Name = "findSearch";
			this.toolTip1.SetToolTip(this.findSearch, resources.GetString("findSearch.ToolTip"));
			this.findSearch.UseVisualStyleBackColor = true;
			this.findSearch.Click += new System.EventHandler(this.findSearch_Click);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.findTree);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.TableView);
			this.splitContainer1.Panel2Collapsed = true;
			// 
			// findTree
			// 
			resources.ApplyResources(this.findTree, "findTree");
			this.findTree.FullRowSelect = true;
			this.findTree.Name = "findTree";
			this.findTree.ShowNodeToolTips = true;
			this.findTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.findTree_AfterSelect);
			// 
			// TableView
			// 
			this.TableView.AllowUserToAddRows = false;
			this.TableView.AllowUserToDeleteRows = false;
			this.TableView.AllowUserToResizeRows = false;
			this.TableView.ContextMenuStrip = this.contextCopy;
			resources.ApplyResources(this.TableView, "TableView");
			this.TableView.Name = "TableView";
			this.TableView.ReadOnly = true;
			this.TableView.TableView = null;
			this.TableView.RowLoaded += new System.EventHandler<MinoNex.UI.Controls.MsiRecordStyleEventArgs>(this.TableView_RowLoaded);
			// 
			// contextCopy
			// 
			this.contextCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.copyToolStripMenuItem});
			this.contextCopy.Name = "contextCopy";
			resources.ApplyResources(this.contextCopy, "contextCopy");
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// findFiles
			// 
			resources.ApplyResources(this.findFiles, "findFiles");
			this.findFiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.findFiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.findFiles.Name = "findFiles";
			this.toolTip1.SetToolTip(this.findFiles, resources.GetString("findFiles.ToolTip"));
			this.findFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.findEntry_KeyDown);
			// 
			// recurseFolders
			// 
			resources.ApplyResources(this.recurseFolders, "recurseFolders");
			this.recurseFolders.Name = "recurseFolders";
			this.toolTip1.SetToolTip(this.recurseFolders, resources.GetString("recurseFolders.ToolTip"));
			this.recurseFolders.UseVisualStyleBackColor = true;
			this.recurseFolders.CheckedChanged += new System.EventHandler(this.recurseFolders_CheckedChanged);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.saveToolStripMenuItem,
				this.toolStripSeparator2,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// saveToolStripMenuItem
			// 
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.contentsToolStripMenuItem,
				this.indexToolStripMenuItem,
				this.searchToolStripMenuItem,
				this.toolStripSeparator5,
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
			// 
			// indexToolStripMenuItem
			// 
			this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
			resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
			// 
			// searchToolStripMenuItem
			// 
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// HelpChm
			// 
			this.HelpChm.ContentsTopic = "ToolsMsiGrep.htm";
			this.HelpChm.HelpContents = this.contentsToolStripMenuItem;
			this.HelpChm.HelpIndex = this.indexToolStripMenuItem;
			this.HelpChm.HelpSearch = this.searchToolStripMenuItem;
			this.HelpChm.HelpSeparator = this.toolStripSeparator5;
			// 
			// saveDialog
			// 
			this.saveDialog.DefaultExt = "txt";
			resources.ApplyResources(this.saveDialog, "saveDialog");
			// 
			// Search
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.recurseFolders);
			this.Controls.Add(this.findFiles);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.findSearch);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.findFolders);
			this.Controls.Add(this.findFoldersSummary);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.findColumn);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.findTable);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.findText);
			this.Controls.Add(this.label1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Search";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Search_FormClosing);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TableView)).EndInit();
			this.contextCopy.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox findText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox findTable;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox findColumn;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox findFoldersSummary;
		private System.Windows.Forms.Button findFolders;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button findSearch;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView findTree;
		private MinoNex.UI.Controls.MsiTableView TableView;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox findFiles;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox recurseFolders;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private MinoNex.UI.Controls.MinoNexHelp HelpChm;
		private System.Windows.Forms.SaveFileDialog saveDialog;
		private System.Windows.Forms.ContextMenuStrip contextCopy;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
	}
}
