/*
 * Shows a Windows Installer database, or an XML snapshot of one, as a tree on the left and a
 * property grid on the right. OpenPackage, ClosePackage and the XML load handler set db and
 * packagePath, and UpdateTitleAndInfo rebuilds the tree from them: an open db wins, and otherwise
 * a non-empty packagePath is read as an XML snapshot. Selecting a node goes through PopulateInfo.
 * It builds an info object from the database, or for XML uses LoadFromXPath, which emits a runtime
 * type whose properties return the saved strings. Saving runs XmlSaver in the background, and the
 * form stays disabled and cannot be closed until progress reaches 100.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MinoNex.Interop.Msi;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Reflection.Emit;
using System.IO;
using MinoNex.Tools;

namespace MsiSleuth
{
	public class MsiSleuth : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.PropertyGrid TablePropertyGrid;
		internal System.Windows.Forms.TreeView TableList;
		private System.Windows.Forms.ToolStripMenuItem tooslToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem systemPoliciesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userPoliciesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openComponentItem;
		private System.Windows.Forms.ToolStripTextBox ComponentCodeTextBox;
		private System.Windows.Forms.ToolStripMenuItem openFileItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private MinoNex.UI.Controls.MinoNexHelp HelpChm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem saveToXMLToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadFromXMLToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closePackageToolStripMenuItem;
		private System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// Open read-only database, or null when nothing or only an XML snapshot is loaded;
		/// ClosePackage disposes it.
		/// </summary>
		Database db;
		/// <summary>
		/// Holds the string form of Guid.Empty when the package has no readable ProductCode, and
		/// PopulateInfo checks for that value to hide the package node's details.
		/// </summary>
		string productcode;
		string productname;
		IntPtr MsiUiHandle;
		/// <summary>
		/// Path of the open database or of the loaded XML snapshot; which one it is depends on
		/// whether db is null.
		/// </summary>
		string packagePath;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void  InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsiSleuth));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openComponentItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ComponentCodeTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.loadFromXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closePackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tooslToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemPoliciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userPoliciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TableList = new System.Windows.Forms.TreeView();
            this.TablePropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.HelpChm = new MinoNex.UI.Controls.MinoNexHelp(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.tooslToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.MenuDeactivate += new System.EventHandler(this.ComponentCodeTextBox_Leave);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openItem,
            this.openFileItem,
            this.openComponentItem,
            this.loadFromXMLToolStripMenuItem,
            this.closePackageToolStripMenuItem,
            this.toolStripSeparator3,
            this.saveToXMLToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openItem
            // 
            resources.ApplyResources(this.openItem, "openItem");
            this.openItem.Name = "openItem";
            this.openItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openFileItem
            // 
            this.openFileItem.Name = "openFileItem";
            resources.ApplyResources(this.openFileItem, "openFileItem");
            this.openFileItem.Click += new System.EventHandler(this.openFileItem_Click);
            // 
            // openComponentItem
            // 
            this.openComponentItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComponentCodeTextBox});
            this.openComponentItem.Name = "openComponentItem";
            resources.ApplyResources(this.openComponentItem, "openComponentItem");
            // 
            // ComponentCodeTextBox
            // 
            this.ComponentCodeTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ComponentCodeTextBox.Name = "ComponentCodeTextBox";
            resources.ApplyResources(this.ComponentCodeTextBox, "ComponentCodeTextBox");
            this.ComponentCodeTextBox.Leave += new System.EventHandler(this.ComponentCodeTextBox_Leave);
            this.ComponentCodeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComponentCodeTextBox_KeyDown);
            this.ComponentCodeTextBox.Enter += new System.EventHandler(this.ComponentCodeTextBox_Enter);
            this.ComponentCodeTextBox.MouseEnter += new System.EventHandler(this.ComponentCodeTextBox_Enter);
            // 
            // loadFromXMLToolStripMenuItem
            // 
            this.loadFromXMLToolStripMenuItem.Name = "loadFromXMLToolStripMenuItem";
            resources.ApplyResources(this.loadFromXMLToolStripMenuItem, "loadFromXMLToolStripMenuItem");
            this.loadFromXMLToolStripMenuItem.Click += new System.EventHandler(this.loadFromXMLToolStripMenuItem_Click);
            // 
            // closePackageToolStripMenuItem
            // 
            resources.ApplyResources(this.closePackageToolStripMenuItem, "closePackageToolStripMenuItem");
            this.closePackageToolStripMenuItem.Name = "closePackageToolStripMenuItem";
            this.closePackageToolStripMenuItem.Click += new System.EventHandler(this.closePackageToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // saveToXMLToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToXMLToolStripMenuItem, "saveToXMLToolStripMenuItem");
            this.saveToXMLToolStripMenuItem.Name = "saveToXMLToolStripMenuItem";
            this.saveToXMLToolStripMenuItem.Click += new System.EventHandler(this.saveToXMLToolStripMenuItem_Click);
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
            // tooslToolStripMenuItem
            // 
            this.tooslToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemPoliciesToolStripMenuItem,
            this.userPoliciesToolStripMenuItem});
            this.tooslToolStripMenuItem.Name = "tooslToolStripMenuItem";
            resources.ApplyResources(this.tooslToolStripMenuItem, "tooslToolStripMenuItem");
            // 
            // systemPoliciesToolStripMenuItem
            // 
            this.systemPoliciesToolStripMenuItem.Name = "systemPoliciesToolStripMenuItem";
            resources.ApplyResources(this.systemPoliciesToolStripMenuItem, "systemPoliciesToolStripMenuItem");
            this.systemPoliciesToolStripMenuItem.Click += new System.EventHandler(this.systemPoliciesToolStripMenuItem_Click);
            // 
            // userPoliciesToolStripMenuItem
            // 
            this.userPoliciesToolStripMenuItem.Name = "userPoliciesToolStripMenuItem";
            resources.ApplyResources(this.userPoliciesToolStripMenuItem, "userPoliciesToolStripMenuItem");
            this.userPoliciesToolStripMenuItem.Click += new System.EventHandler(this.userPoliciesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator1,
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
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
            this.splitContainer1.Panel2.Controls.Add(this.TablePropertyGrid);
            // 
            // TableList
            // 
            this.TableList.AllowDrop = true;
            resources.ApplyResources(this.TableList, "TableList");
            this.TableList.Name = "TableList";
            this.TableList.DragDrop += new System.Windows.Forms.DragEventHandler(this.TableList_DragDrop);
            this.TableList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TableList_AfterSelect);
            this.TableList.DragEnter += new System.Windows.Forms.DragEventHandler(this.TableList_DragEnter);
            // 
            // TablePropertyGrid
            // 
            resources.ApplyResources(this.TablePropertyGrid, "TablePropertyGrid");
            this.TablePropertyGrid.Name = "TablePropertyGrid";
            this.TablePropertyGrid.ToolbarVisible = false;
            // 
            // HelpChm
            // 
            this.HelpChm.ContentsTopic = "ToolsMsiSleuth.htm";
            this.HelpChm.HelpContents = this.contentsToolStripMenuItem;
            this.HelpChm.HelpIndex = this.indexToolStripMenuItem;
            this.HelpChm.HelpSearch = this.searchToolStripMenuItem;
            this.HelpChm.HelpSeparator = this.toolStripSeparator1;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // MsiSleuth
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MsiSleuth";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Main Method
		
		public MsiSleuth()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Under Mono the open menu takes Enter's key down before the box does; as an input key it reaches KeyDown.
			PreviewKeyDownEventHandler enterIsInput = delegate(object sender, PreviewKeyDownEventArgs e) { e.IsInputKey |= e.KeyCode == Keys.Enter; };
			openComponentItem.DropDown.PreviewKeyDown += enterIsInput;
			ComponentCodeTextBox.TextBox.PreviewKeyDown += enterIsInput;
			// Reading Handle forces the native window to exist now, so SetInternalUI receives a
			// real window handle before the form is shown.
			MsiUiHandle = this.Handle;
			Msi.SetInternalUI(InstallUiLevel.None | InstallUiLevel.SourceResOnly, ref MsiUiHandle);
			UpdateTitleAndInfo();
		}
		#endregion

		/// <summary>
		/// Rebuilds the tree from scratch on every call. A database gives the five fixed groups, a
		/// snapshot path gives the groups stored in the XML, and neither gives an empty tree. The
		/// grid selection is cleared without disposing the old object. Saving is enabled only for a
		/// live database, and closing for either kind of source.
		/// </summary>
		private void UpdateTitleAndInfo()
		{
			TableList.Nodes.Clear();
			if (this.db != null)
			{
				this.Text = string.Format("{0} - {1} ({2})",
							Properties.Resources.AppName,
							string.IsNullOrEmpty(productname) ? productcode : productname,
							packagePath);

				// Add Root nodes
				TableList.Nodes.Add(Properties.Resources.NodePackage);
				// Each group lists the first column of every row of its table, sorted; a table
				// that is absent yields an empty group because GetRows swallows the error.
				TableList.Nodes.Add(Properties.Resources.NodeFeatures).Nodes.AddRange(GetRows("Feature"));
				TableList.Nodes.Add(Properties.Resources.NodeComponents).Nodes.AddRange(GetRows("Component"));
				TableList.Nodes.Add(Properties.Resources.NodeTables).Nodes.AddRange(GetRows("_Tables"));
				TableList.Nodes.Add(Properties.Resources.NodeStreams).Nodes.AddRange(GetRows("_Streams"));

			}
			else if (!string.IsNullOrEmpty(packagePath))
			{
				this.Text = string.Format("{0} - {1}",
							Properties.Resources.AppName,
							packagePath);
				PopulateXmlInfo();
			}
			else
			{
				this.Text = Properties.Resources.AppName;
			}

			TablePropertyGrid.SelectedObject = null;
			saveToXMLToolStripMenuItem.Enabled = (this.db != null);
			closePackageToolStripMenuItem.Enabled = !string.IsNullOrEmpty(packagePath);
		}

		/// <summary>
		/// Maps a tree node to the object shown in the grid; group nodes other than Package, and
		/// any node with no match, return null.
		/// </summary>
		internal object PopulateInfo(TreeNode node)
		{
			if (node == null)
				return null;

			if (this.db != null)
			{
				// FullPath joins node texts with a backslash, so "Tables\File" splits into the
				// group "Tables" and the name "File", and that becomes MsiTableInfo(db, "File").
				if (node.FullPath.Contains(@"\"))
				{
					string[] path = node.FullPath.Split('\\');
					if (path[0] == Properties.Resources.NodeComponents)
						return new MsiComponentInfo(db, path[1]);
					else if (path[0] == Properties.Resources.NodeFeatures)
						return new MsiFeatureInfo(db, path[1]);
					else if (path[0] == Properties.Resources.NodeTables)
						return new MsiTableInfo(db, path[1]);
					else if (path[0] == Properties.Resources.NodeStreams)
						return new MsiStreamInfo(db, path[1]);
				}
				else if (node.FullPath == Properties.Resources.NodePackage && this.productcode != Guid.Empty.ToString())
				{
					return new MsiPackageInfo(db, packagePath);
				}
			}
			else if (!string.IsNullOrEmpty(packagePath))
			{
				// construct xpath
				string xpath = "/MsiSleuth/" + node.FullPath.Replace('\\', '/');
				// For a snapshot the tree path is reused as an XPath, so "Features\Main" becomes
				// "/MsiSleuth/Features/Main".
				return LoadFromXPath(xpath);
			}

			return null;
		}

		/// <summary>
		/// Returns one node per row of the table, labelled with field 1 (installer records are
		/// 1-based, so this is the first column); an MsiException keeps whatever rows were read
		/// before it.
		/// </summary>
		TreeNode[] GetRows(string table)
		{
			List<TreeNode> list = new List<TreeNode>();
			try
			{
				using (var view = db.OpenView(string.Format("SELECT * FROM {0}", table)))
				{
					foreach (Record record in view)
						list.Add(new TreeNode(record.GetString(1)));
				}
			}
			catch(MsiException)
			{ }
			// Sorted with the culture-aware string comparison, so the groups are alphabetical
			// regardless of the table's row order.
			list.Sort(delegate(TreeNode a, TreeNode b) { return a.Text.CompareTo(b.Text); });
			return list.ToArray();
		}

		/// <summary>
		/// Closes any current source first, so a failed open leaves the viewer empty and shows the
		/// error message.
		/// </summary>
		void OpenPackage(string filename)
		{
			ClosePackage();
			try
			{
				db = Msi.OpenDatabase(filename, PersistMode.ReadOnly);
			}
			catch (MsiException ex)
			{
				MessageBox.Show(string.Format(Properties.Resources.ErrorOpenPackage, filename, ex.Message),
								string.Format("{0} - {1}", Properties.Resources.AppName, Properties.Resources.ErrorOpenPackageCaption));
				db = null;
			}
			if (db != null)
			{
				packagePath = filename;
				try
				{
					// A missing property comes back as null and is replaced with a placeholder, so
					// later code can compare productcode without a null check.
					this.productcode = db.GetProperty("ProductCode") ?? Guid.Empty.ToString();
					this.productname = db.GetProperty("ProductName") ?? "";
				}
				catch (MsiException)
				{
					this.productcode = Guid.Empty.ToString();
					this.productname = "";
				}
				this.Activate();
			}

			UpdateTitleAndInfo();
		}

		/// <summary>
		/// Disposes the database and forgets the path; productcode and productname keep their old
		/// values but are only read while db is set.
		/// </summary>
		void ClosePackage()
		{
			if (db != null)
			{
				db.Dispose();
				db = null;
			}
			packagePath = null;
			UpdateTitleAndInfo();
		}

		private void TableList_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				Array myArray = (Array)e.Data.GetData(DataFormats.FileDrop);
				// FileDrop data is an array of paths, and only the first dropped file is opened.
				string filename = myArray.GetValue(0).ToString();
				OpenPackage(filename);
				this.Activate();
			}
		}

		private void TableList_DragEnter(object sender, DragEventArgs e)
		{
			// Without setting Effect the cursor shows no-drop, and DragDrop is never raised.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InstalledPackageDialog ipd = new InstalledPackageDialog();
			DialogResult res = ipd.ShowDialog();
			if (res == DialogResult.OK)
			{
				OpenPackage(ipd.FileName);
			}
		}

		private void openFileItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = Properties.Resources.OpenDatabaseFilter;
			if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				OpenPackage(ofd.FileName);
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MinoNex.UI.Controls.AboutDialog ad = new MinoNex.UI.Controls.AboutDialog(this.GetType().Assembly);
			ad.ShowDialog(this, Properties.Resources.AboutApp);
		}

		/// <summary>
		/// Any previous grid object that implements IDisposable is disposed before it is replaced,
		/// so each selection owns the object it creates.
		/// </summary>
		private void TableList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (TablePropertyGrid.SelectedObject is IDisposable)
				(TablePropertyGrid.SelectedObject as IDisposable).Dispose();
			TablePropertyGrid.SelectedObject = null;
			TablePropertyGrid.SelectedObject = PopulateInfo(e.Node);
			// Every object except the package summary is shown with all its grid items expanded.
			if (!(TablePropertyGrid.SelectedObject is MsiPackageInfo))
				try
				{
					TablePropertyGrid.ExpandAllGridItems();
				}
				catch (TargetInvocationException)
				{
					// Mono's grid lets a getter's exception out here, where .NET's shows it as the value.
				}
		}

		private void systemPoliciesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MSIPolicies policies = new MSIPolicies();
			policies.Owner = this;
			policies.ShowDialog();
		}

		private void userPoliciesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MSIPolicies policies = new MSIPolicies(false);
			policies.Owner = this;
			policies.ShowDialog();
		}

		/// <summary>
		/// Enter validates the typed component code and then lets the user pick one of the products
		/// that use it; any other key just clears the placeholder.
		/// </summary>
		private void ComponentCodeTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				InstalledPackageDialog ipd = new InstalledPackageDialog();
				ipd.ComponentCode = ComponentCodeTextBox.Text;
				// Mono leaves the menu open over a dialog, and the menu keeps the keyboard.
				fileToolStripMenuItem.HideDropDown();
				try
				{
					// The result is discarded; the call is there because it throws MsiException
					// for an unknown code, which jumps to the error message before the dialog
					// opens.
					Msi.GetProductCode(ipd.ComponentCode);
					DialogResult res = ipd.ShowDialog();
					if (res == DialogResult.OK)
					{
						OpenPackage(ipd.FileName);
					}
					// Puts the gray placeholder back after the dialog.
					ComponentCodeTextBox_Leave(sender, null);
				}
				catch (MsiException)
				{
					MessageBox.Show(string.Format(Properties.Resources.ErrorComponentCode, ipd.ComponentCode),
									string.Format("{0} - {1}", Properties.Resources.AppName, Properties.Resources.ErrorComponentCodeCaption));
				}
			}
			else
			{
				ComponentCodeTextBox_Enter(sender, null);
			}
		}

		/// <summary>
		/// The text counts as a placeholder only if it matches the resource and is still gray, so a
		/// user who typed the same words keeps them.
		/// </summary>
		private void ComponentCodeTextBox_Enter(object sender, EventArgs e)
		{
			if (ComponentCodeTextBox.Text == Properties.Resources.ComponentCode
				&& ComponentCodeTextBox.ForeColor != SystemColors.WindowText)
			{
				ComponentCodeTextBox.Text = "";
			}
			ComponentCodeTextBox.ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Also wired to the menu's MenuDeactivate, so closing the menu always discards typed text
		/// and restores the gray placeholder.
		/// </summary>
		private void ComponentCodeTextBox_Leave(object sender, EventArgs e)
		{
			ComponentCodeTextBox.Text = Properties.Resources.ComponentCode;
			ComponentCodeTextBox.ForeColor = SystemColors.GrayText;
		}

		/// <summary>
		/// Disables the tree and the menu and blocks closing, then starts XmlSaver;
		/// worker_ProgressChanged undoes all three.
		/// </summary>
		private void saveToXMLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = Properties.Resources.OpenXmlFilter;
			sfd.DefaultExt = ".sleuth.xml";
			sfd.SupportMultiDottedExtensions = true;
			sfd.AddExtension = true;
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				// disable form to prevent interruptions;
				this.splitContainer1.Enabled = false;
				this.menuStrip1.Enabled = false;

				this.progressBar1.Visible = true;

				XmlSaver worker = new XmlSaver(this, sfd.FileName);
				FormClosing += new FormClosingEventHandler(MsiSleuth_FormClosing);
				worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
				worker.RunWorkerAsync(sfd.FileName);
				this.progressBar1.Maximum = 100;
			}
		}

		/// <summary>
		/// Only a report of exactly 100 hides the bar, unhooks both handlers and unlocks the form.
		/// </summary>
		void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			this.progressBar1.Value = e.ProgressPercentage;
			if (e.ProgressPercentage == 100)
			{
				this.progressBar1.Visible = false;
				((XmlSaver)sender).ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
				FormClosing -= new FormClosingEventHandler(MsiSleuth_FormClosing);
				this.splitContainer1.Enabled = true;
				this.menuStrip1.Enabled = true;
			}
		}

		/// <summary>
		/// Refuses every close attempt while a save is running, beeping instead.
		/// </summary>
		void MsiSleuth_FormClosing(object sender, FormClosingEventArgs e)
		{
			System.Media.SystemSounds.Beep.Play();
			e.Cancel = true;
		}

		private void loadFromXMLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = Properties.Resources.OpenXmlFilter;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				// ClosePackage nulls db first, so setting packagePath afterwards sends
				// UpdateTitleAndInfo into the XML branch.
				ClosePackage();
				packagePath = ofd.FileName;
				try
				{
					UpdateTitleAndInfo();
				}
				catch (Exception ex)
				{
					MessageBox.Show(string.Format(Properties.Resources.ErrorOpenPackage, packagePath, ex.Message),
									string.Format("{0} - {1}", Properties.Resources.AppName, Properties.Resources.ErrorOpenPackageCaption));
					packagePath = null;
					UpdateTitleAndInfo();
				}
			}
		}

		private void closePackageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ClosePackage();
		}

		/// <summary>
		/// Each child of /MsiSleuth/ViewList becomes a group and its children become leaves in
		/// document order, unlike the sorted database groups.
		/// </summary>
		private void PopulateXmlInfo()
		{
			string xpath = "/MsiSleuth/ViewList";
			XmlDocument doc = new XmlDocument();
			// A null XmlResolver stops the loader from resolving external resources referenced by
			// the file.
			doc.XmlResolver = null;
			doc.Load(packagePath);
			XmlNode root = doc.SelectSingleNode(xpath);
			foreach (XmlNode node in root.ChildNodes)
			{
				if (node.ChildNodes.Count == 0)
				{
					TableList.Nodes.Add(node.Name);
				}
				else
				{
					TableList.Nodes.Add(node.Name).Nodes.AddRange(GetRows(node.ChildNodes));
				}
			}
		}

		TreeNode[] GetRows(XmlNodeList nodeList)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (XmlNode node in nodeList)
			{
				list.Add(new TreeNode(node.Name));
			}
			return list.ToArray();
		}

		/// <summary>
		/// Reloads the snapshot on every selection. If the XPath matches nothing, it drops one
		/// trailing segment at a time, so a missing "/MsiSleuth/Tables/File" falls back to
		/// "/MsiSleuth/Tables". A node without a class attribute shows nothing.
		/// </summary>
		private object LoadFromXPath(string xpath)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(packagePath);
			XmlNode targetNode = doc.SelectSingleNode(xpath);
			while (targetNode == null && xpath.Length > 0)
			{
				xpath = xpath.Remove(xpath.LastIndexOf('/'));
				targetNode = doc.SelectSingleNode(xpath);
			}
			if (targetNode == null)
				throw new Exception("Couldn't load the XML File");
			if (targetNode.Attributes["class"] == null)
				return null;

			AppDomain domain = AppDomain.CurrentDomain;
			AssemblyBuilder assemblyBuilder;
			AssemblyName name = new AssemblyName();
			// A fresh GUID names each dynamic assembly, so a class name reused across selections
			// never clashes within one module.
			name.Name = Guid.NewGuid().ToString();
			string moduleName = name.Name + ".dll";
			assemblyBuilder = domain.DefineDynamicAssembly(name, AssemblyBuilderAccess.RunAndSave, Path.GetTempPath());
			ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule(assemblyBuilder.GetName().ToString(), moduleName, false);
			// A type built with no explicit constructor gets a public default one, which Activator
			// uses here.
			return Activator.CreateInstance(BuildFromXml(targetNode, moduleBuilder));
		}

		/// <summary>
		/// Defines a public type named by the class attribute with one read-only property per
		/// child. For example, a child Name with value "x" and category "General" becomes a string
		/// property Name returning "x" under General.
		/// </summary>
		Type BuildFromXml(XmlNode targetNode, ModuleBuilder modBuilder)
		{
			string objectName = targetNode.Attributes["class"].Value;
			if (objectName == null)
				throw new Exception("Target Node has no class");

			TypeBuilder tb = modBuilder.DefineType(objectName, TypeAttributes.Public);
			foreach (XmlNode child in targetNode.ChildNodes)
			{
				// A length attribute marks an array: a child List with length 2 and two children
				// whose values are "a" and "b" becomes a string[] property returning {"a","b"}.
				if (child.Attributes["length"] == null)
				{
					string val = child.Attributes["value"].Value;
					// build prop and get method
					PropertyBuilder pb = tb.DefineProperty(child.Name, PropertyAttributes.HasDefault, typeof(string), null);
					// The Category attribute is what groups the property under its heading in the
					// PropertyGrid.
					if (child.Attributes["category"] != null)
					{
						pb.SetCustomAttribute(new CustomAttributeBuilder(
															typeof(System.ComponentModel.CategoryAttribute).GetConstructor(new Type[] { typeof(string) }),
															new object[] { child.Attributes["category"].Value }
														 )
											 );
					}
					// The get_ prefix with SpecialName follows the CLI accessor convention;
					// SetGetMethod then binds it so reflection and the grid can read the property.
					MethodBuilder mb = tb.DefineMethod("get_" + child.Name, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, typeof(string), Type.EmptyTypes);
					ILGenerator getter = mb.GetILGenerator();
					// return val
					getter.Emit(OpCodes.Ldstr, val); // load the value onto the stack
					getter.Emit(OpCodes.Ret);        // return the stack
					pb.SetGetMethod(mb);
				}
				else
				{
					// array
					int length = Int32.Parse(child.Attributes["length"].Value);
					string[] val = new string[length];
					// Assumes the first length child nodes each carry a value attribute.
					for (int j = 0; j < length; j++)
						val[j] = child.ChildNodes[j].Attributes["value"].Value;
					PropertyBuilder pb = tb.DefineProperty(child.Name, PropertyAttributes.HasDefault, typeof(string[]), null);
					if (child.Attributes["category"] != null)
					{
						pb.SetCustomAttribute(new CustomAttributeBuilder(
															typeof(System.ComponentModel.CategoryAttribute).GetConstructor(new Type[] { typeof(string) }),
															new object[] { child.Attributes["category"].Value }
														 )
											 );
					}
					MethodBuilder mb = tb.DefineMethod("get_" + child.Name, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, typeof(string[]), Type.EmptyTypes);
					ILGenerator getter = mb.GetILGenerator();
					// Local 0 holds a new array on each call; every element is stored with the
					// array, its index and a literal string followed by Stelem_Ref.
					getter.DeclareLocal(typeof(string[]));
					getter.Emit(OpCodes.Ldc_I4, length);
					getter.Emit(OpCodes.Newarr, typeof(string));
					getter.Emit(OpCodes.Stloc_0);
					for (int j = 0; j < length; j++)
					{
						// the array
						getter.Emit(OpCodes.Ldloc_0);
						// index being set
						getter.Emit(OpCodes.Ldc_I4, j);
						// value to be set
						getter.Emit(OpCodes.Ldstr, val[j]);
						// array[idx] = value
						getter.Emit(OpCodes.Stelem_Ref);
					}
					getter.Emit(OpCodes.Ldloc_0);
					getter.Emit(OpCodes.Ret);
					pb.SetGetMethod(mb);
				}
			}
			// CreateType finishes the type; no properties can be added after this point.
			return tb.CreateType();
		}

	}
}
