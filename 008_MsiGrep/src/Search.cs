/*
 * Runs the search window. Search settings come from saved history, the command line or the
 * controls, and a Searcher then runs on a background thread. The Searcher opens each matching
 * database read-only, walks its tables, columns and records, and raises MatchFound for every cell
 * that contains the text. The form marshals these events back to the UI thread and groups them
 * into a tree of file nodes with one child per matching row. Selecting a row node reopens that row
 * as a view and styles its matching cells. The save command replays the tree through an
 * OutputSaver that writes either text or XML.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using MinoNex.Interop.Msi;

namespace MsiGrep
{
	public partial class Search : Form
	{
		private bool CaseInsensitive = true;
        /// <summary>
        /// Mirrors recurseFolders: AllDirectories when checked, TopDirectoryOnly otherwise. It is
        /// read when the Searcher is built.
        /// </summary>
        private SearchOption SearchOption;

        /// <summary>
        /// Searcher of the latest run. It is replaced on every search, and its events are
        /// subscribed before its thread starts.
        /// </summary>
        private Searcher CurrentSearch;
        /// <summary>
        /// Match whose row is shown in TableView. TableView_RowLoaded styles nothing while this is
        /// null.
        /// </summary>
        private MatchInfo CurrentMatch;
        /// <summary>
        /// One shared style object is given to every matching cell; the constructor sets its yellow
        /// background.
        /// </summary>
        private DataGridViewCellStyle MatchingCell = new DataGridViewCellStyle();

		public Search() : this(Environment.GetCommandLineArgs())
		{
		}

		/// <summary>
		/// Takes the command line as Environment.GetCommandLineArgs gives it, program path first.
		/// </summary>
		internal Search(string[] commandline)
		{
			InitializeComponent();
			
            this.Text = MsiGrep.Properties.Resources.AppName;

			MatchingCell.BackColor = System.Drawing.Color.Yellow;

			// Settings load before the command line is parsed, so folders given as arguments
			// replace the saved ones.
			LoadSettings();

			// process the commandline
			List<string> commandlist = new List<string>(commandline);
			// Element 0 is the program path; removing it leaves only the user's arguments.
			commandlist.RemoveAt(0);

			if (commandlist.Count > 0)
			{
				List<string> folders = new List<string>();
				List<string> selectedFiles = new List<string>();
				
				foreach (string command in commandlist)
				{
					// Switches match case-insensitively, and the prefix length is cut off:
					// /table:Property drops 7 characters and gives Property.
					if (command.ToLower().StartsWith("/table:"))
					{
						this.findTable.Text = command.Substring(7);
					}
					else if (command.ToLower().StartsWith("/column:"))
					{
						this.findColumn.Text = command.Substring(8);
					}
					else if (command.ToLower() == "/i")
					{
							// note that the GUI doesn't expose this
							this.CaseInsensitive = true;
					}
					else if (command.ToLower() == "/r")
					{
						this.SearchOption = SearchOption.AllDirectories;
						this.recurseFolders.Checked = true;
					}
					else if (String.IsNullOrEmpty(this.findText.Text))
					{
						// The first argument that is not a switch becomes the search text; every
						// later one is treated as a file or folder.
						this.findText.Text = command;
					}
					else if (String.IsNullOrEmpty(Path.GetDirectoryName(command)))
					{
						// A bare name such as setup.msi has no directory part, so it becomes a
						// file pattern searched in the current directory.
						if (!folders.Contains(Directory.GetCurrentDirectory()))
						{
							folders.Add(Directory.GetCurrentDirectory());
						}
						selectedFiles.Add(command);
					}
					else
					{
						string fullPath = Path.GetFullPath(command);
						string filename = Path.GetFileName(fullPath);
						// A dot in the last segment marks a file. C:\Builds\app.msi adds folder
						// C:\Builds and pattern app.msi, while C:\Builds\Out is added whole as a
						// folder.
						if (filename.Contains("."))
						{
							selectedFiles.Add(filename);
							folders.Add(Path.GetDirectoryName(fullPath));
						}
						else
						{
							folders.Add(fullPath);
						}
					}
				}

				if (0 < folders.Count)
				{
					// The folder list is kept twice: joined with semicolons for display, and as an
					// array in findFolders.Tag, which the search and the settings read.
					this.findFoldersSummary.Text = String.Join(";", folders.ToArray());
					this.findFolders.Tag = folders.ToArray();
				}
				
				if (0 < selectedFiles.Count)
				{
					this.findFiles.Text = String.Join(";", selectedFiles.ToArray());
				}
			}

			// With no saved folders and none from the command line, the current directory becomes
			// the only folder, so Tag holds an array after construction.
			if (null == this.findFolders.Tag)
			{
				this.findFoldersSummary.Text = Directory.GetCurrentDirectory();
				this.findFolders.Tag = new string[] { this.findFoldersSummary.Text };
			}

			// if there were any commandline parameters, search.
			if (0 < commandlist.Count)
			{
				// Any argument starts a search at once; findSearch_Click still refuses when no
				// search text was given.
				this.findSearch_Click(null, null);
			}
		}

        /// <summary>
        /// Fills each text box's autocomplete list from its saved history and restores the folder
        /// list and the recursion choice. An empty saved folder list leaves Tag unset.
        /// </summary>
        private void LoadSettings()
        {
            this.findText.AutoCompleteCustomSource = Search.LoadSetting(MsiGrep.Properties.Settings.Default.FindHistory);
            this.findTable.AutoCompleteCustomSource = Search.LoadSetting(MsiGrep.Properties.Settings.Default.TableHistory);
            this.findColumn.AutoCompleteCustomSource = Search.LoadSetting(MsiGrep.Properties.Settings.Default.ColumnHistory);
            this.findFiles.AutoCompleteCustomSource = Search.LoadSetting(MsiGrep.Properties.Settings.Default.ExtensionsHistory);

            List<string> folders = new List<string>();

            if (null != MsiGrep.Properties.Settings.Default.SearchFolders)
            {
                foreach (string folder in MsiGrep.Properties.Settings.Default.SearchFolders)
                {
                    folders.Add(folder);
                }

                if (0 < folders.Count)
                {
                    this.findFolders.Tag = folders.ToArray();
                    this.findFoldersSummary.Text = String.Join(";", folders.ToArray());
                }
            }

            this.SearchOption = MsiGrep.Properties.Settings.Default.RecurseFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            this.recurseFolders.Checked = MsiGrep.Properties.Settings.Default.RecurseFolders;
        }
        
        /// <summary>
        /// Copies a saved StringCollection into a new autocomplete collection; a null history
        /// yields an empty one.
        /// </summary>
        private static System.Windows.Forms.AutoCompleteStringCollection LoadSetting(System.Collections.Specialized.StringCollection history)
        {
            System.Windows.Forms.AutoCompleteStringCollection source = new System.Windows.Forms.AutoCompleteStringCollection();

            if (null != history)
            {
                foreach (string text in history)
                {
                    source.Add(text);
                }
            }

            return source;
        }

        /// <summary>
        /// Writes the autocomplete lists, folders and recursion flag back to user settings. It is
        /// called from Search_FormClosing.
        /// </summary>
        private void SaveSettings()
        {
            MsiGrep.Properties.Settings.Default.FindHistory = Search.SaveSetting(this.findText.AutoCompleteCustomSource);
            MsiGrep.Properties.Settings.Default.TableHistory = Search.SaveSetting(this.findTable.AutoCompleteCustomSource);
            MsiGrep.Properties.Settings.Default.ColumnHistory = Search.SaveSetting(this.findColumn.AutoCompleteCustomSource);
            MsiGrep.Properties.Settings.Default.ExtensionsHistory = Search.SaveSetting(this.findFiles.AutoCompleteCustomSource);

            System.Collections.Specialized.StringCollection folders = new System.Collections.Specialized.StringCollection();
            // Depends on findFolders.Tag holding a string array, which the constructor always
            // sets.
            folders.AddRange(this.findFolders.Tag as string[]);
            MsiGrep.Properties.Settings.Default.SearchFolders = folders;

            MsiGrep.Properties.Settings.Default.RecurseFolders = this.recurseFolders.Checked;

            MsiGrep.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reverse of LoadSetting: copies the autocomplete entries into a new StringCollection.
        /// </summary>
        private static System.Collections.Specialized.StringCollection SaveSetting(System.Windows.Forms.AutoCompleteStringCollection strings)
        {
            System.Collections.Specialized.StringCollection history = new System.Collections.Specialized.StringCollection();

            foreach (string text in strings)
            {
                history.Add(text);
            }

            return history;
        }

		/// <summary>
		/// Writes the results in the tree to a file the user picks, grouped by file node with one
		/// entry per matching row.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (0 >= this.findTree.Nodes.Count)
			{
				MessageBox.Show(this, "There are no matches to save.", MsiGrep.Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

            if (DialogResult.OK == this.saveDialog.ShowDialog(this))
            {
                OutputSaver os;

                // The extension decides the format: .xml in any letter case gives XML, and every
                // other name gives plain text.
                if (this.saveDialog.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    os = new XmlOutputSaver(this.saveDialog.FileName);
                }
                else
                {
                    os = new TextOutputSaver(this.saveDialog.FileName);
                }

				// OutputSaver calls must come in this order: SaveSearch once, NextFile before each
				// file's matches, NextMatch per row, then Save.
				os.SaveSearch(this.findText.Text, this.findTable.Text, this.findColumn.Text);

				foreach (TreeNode filenode in this.findTree.Nodes)
				{
					// A file node is only created together with its first match, so Nodes[0]
					// exists and its MatchInfo carries the full path.
					os.NextFile((filenode.Nodes[0].Tag as MatchInfo).File);

					foreach (TreeNode treenode in filenode.Nodes)
					{
						MatchInfo info = treenode.Tag as MatchInfo;

						// The row is read again from the database through GetView, so the output
						// holds every column of the matching row, not just the matching cells.
						using (MinoNex.Interop.Msi.View view = info.GetView())
						{
							string[] columns = view.GetColumnNames();

							foreach (Record rec in view)
							{
								os.NextMatch(info, columns, rec);
							}
						}
					}
				}

                os.Save();
            }
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With no cells selected, the whole grid is selected first, so Copy puts the shown
			// rows on the clipboard.
			if (0 == this.TableView.GetCellCount(DataGridViewElementStates.Selected))
			{
				this.TableView.SelectAll();
			}

			Clipboard.SetDataObject(this.TableView.GetClipboardContent());
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new MinoNex.UI.Controls.AboutDialog(this.GetType().Assembly).ShowDialog(this, MsiGrep.Properties.Resources.AboutApp);
		}

		private void findEntry_KeyDown(object sender, KeyEventArgs e)
		{
			if (Keys.Return == e.KeyCode && this.findSearch.Enabled)
			{
				this.findSearch_Click(sender, e);
			}
		}

		/// <summary>
		/// Opens the folder picker seeded with the current folders. On OK, it stores a copy of the
		/// chosen list in Tag and shows it joined with semicolons.
		/// </summary>
		private void findFiles_Click(object sender, EventArgs e)
		{
            MinoNex.UI.Controls.MultipleFolderSelectionDialog dialog = new MinoNex.UI.Controls.MultipleFolderSelectionDialog();
			dialog.Folders = this.findFolders.Tag as string[];
			dialog.Text = string.Format("{0} - {1}", MsiGrep.Properties.Resources.AppName, MsiGrep.Properties.Resources.SelectSearchFoldersTitle);
			dialog.Description = MsiGrep.Properties.Resources.ChooseSearchFolders;
			dialog.Width = 600;

			if (DialogResult.OK == dialog.ShowDialog(this))
			{
				string[] folders = new List<string>(dialog.Folders).ToArray();
				this.findFolders.Tag = folders;
				this.findFoldersSummary.Text = String.Join(";", folders);
			}
		}

		/// <summary>
		/// Checks the input, clears the previous results and view, then builds a new Searcher and
		/// runs its Search on a separate thread. Results come back through the handlers below.
		/// </summary>
		private void findSearch_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(this.findText.Text))
			{
				MessageBox.Show(MsiGrep.Properties.Resources.ChooseText, MsiGrep.Properties.Resources.AppName);
				return;
			}

			if (String.IsNullOrEmpty(this.findFoldersSummary.Text))
			{
				MessageBox.Show(MsiGrep.Properties.Resources.ChooseFiles, MsiGrep.Properties.Resources.AppName);
				return;
			}

			// Each searched entry joins its box's history, which SaveSettings keeps.
			foreach (TextBox box in new TextBox[] { this.findText, this.findTable, this.findColumn, this.findFiles })
			{
				if (0 < box.Text.Length && !box.AutoCompleteCustomSource.Contains(box.Text))
				{
					box.AutoCompleteCustomSource.Add(box.Text);
				}
			}

			// The view shown for the previous match is disposed before the grid is cleared.
			if (this.TableView.TableView is System.IDisposable)
			{
				((System.IDisposable)this.TableView.TableView).Dispose();
			}

			this.CurrentMatch = null;
			this.TableView.TableView = null;
			this.splitContainer1.Panel2Collapsed = true;

			// File patterns are findFiles split on ';', so "*.msi;*.msm" gives two patterns and
			// empty text gives one empty entry.
			this.CurrentSearch = new Searcher(this.findText.Text, this.findTable.Text, this.findColumn.Text, this.findFolders.Tag as string[], this.findFiles.Text.Split(';'), this.SearchOption);
			this.CurrentSearch.CaseInsensitive = this.CaseInsensitive;
			// Handlers are attached before the thread starts, so SearchStarted reaches the form.
			this.CurrentSearch.SearchStarted += new EventHandler(this.currentSearch_SearchStarted);
			this.CurrentSearch.MatchFound += new Searcher.MatchFoundHandler(this.currentSearch_MatchFound);
			this.CurrentSearch.SearchComplete += new EventHandler(this.currentSearch_SearchComplete);
			this.CurrentSearch.StatusMessage += new Searcher.StatusMessageHandler(this.currentSearch_StatusMessage);

			// The tree is cleared before the new thread starts.
			this.findTree.Nodes.Clear();

			this.findSearch.Enabled = false;
			Thread searcher = new Thread(new ThreadStart(this.CurrentSearch.Search));
			searcher.IsBackground = true;
			searcher.Start();
		}

		private void recurseFolders_CheckedChanged(object sender, EventArgs e)
		{
			this.SearchOption = this.recurseFolders.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
		}

		private void Search_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveSettings();
		}
		#region Searcher Event Handlers

		private void currentSearch_StatusMessage(object sender, StatusMessageArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Searcher.StatusMessageHandler(this.currentSearch_StatusMessage), sender, e);
				return;
			}

			// Shows the text that Searcher.OnStatusMessage formatted.
			this.StatusLabel.Text = e.Message;
		}

		private void currentSearch_SearchStarted(object sender, EventArgs e)
		{
			// Searcher events are raised on the search thread. BeginInvoke re-queues the same
			// handler on the UI thread without blocking the search.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(this.currentSearch_SearchStarted), sender, e);
				return;
			}

			this.findSearch.Enabled = false;
			this.StatusLabel.Text = MsiGrep.Properties.Resources.StatusSearching;
		}

		private void currentSearch_SearchComplete(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(this.currentSearch_SearchComplete), sender, e);
				return;
			}

			// SearchComplete is raised from a finally block, so the button is re-enabled once the
			// search ends. An empty tree means nothing matched.
			if (0 == this.findTree.Nodes.Count)
			{
				MessageBox.Show(this, MsiGrep.Properties.Resources.NoMatchesFound, MsiGrep.Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			this.findSearch.Enabled = true;
			this.StatusLabel.Text = MsiGrep.Properties.Resources.StatusReady;
		}

		private void currentSearch_MatchFound(object sender, MatchFoundEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Searcher.MatchFoundHandler(this.currentSearch_MatchFound), sender, e);
				return;
			}

			// see if we have a child node for this file yet
			TreeNode filenode;
			// Nodes are keyed by full path but labeled with the file name only, so files of the
			// same name in different folders get separate nodes.
			TreeNode[] filenodes = this.findTree.Nodes.Find(e.MatchInfo.File, false);
			if (0 == filenodes.Length)
			{
				// create a new filenode
				filenode = this.findTree.Nodes.Add(e.MatchInfo.File, Path.GetFileName(e.MatchInfo.File));
				filenode.ToolTipText = e.MatchInfo.File;
			}
			else if (1 == filenodes.Length)
			{
				filenode = filenodes[0];
			}
			else
			{
				// Two nodes with one key cannot come from this method, because a key is added only
				// when Find returned none.
				throw new IndexOutOfRangeException();
			}

			// if there are other matches in this file, and the last one is the same row, then add the column
			if (0 < filenode.Nodes.Count && RowMatches(filenode.Nodes[filenode.Nodes.Count - 1].Tag as MatchInfo, e.MatchInfo))
			{
				// Hits arrive column by column within a row, so a hit in the same row as the
				// previous node extends that node's column list. For example, two hits in row
				// File1 of the File table give one node with Columns [FileName, Component_]. Only
				// the last node is checked, so merging relies on hits of one row arriving in
				// sequence.
				TreeNode lastmatchnode = filenode.Nodes[filenode.Nodes.Count - 1];
				MatchInfo lastmatch = (MatchInfo)lastmatchnode.Tag;
				List<string> newColumns = new List<string>(lastmatch.Columns);
				newColumns.AddRange(e.MatchInfo.Columns);
				lastmatch.Columns = newColumns.ToArray();
			}
			else
			{
				// Row nodes are keyed by table name and labeled by MatchInfo.ToString.
				TreeNode matchnode = filenode.Nodes.Add(e.MatchInfo.Table, e.MatchInfo.ToString());
				matchnode.Tag = e.MatchInfo;
			}
		}

		/// <summary>
		/// Rows are the same when file, table, key length and key values are equal. Int parts
		/// compare by value and string parts by ordinal equality; parts of any other type do not
		/// affect the result.
		/// </summary>
		private bool RowMatches(MatchInfo a, MatchInfo b)
		{
			if (a.File != b.File ||
				a.Table != b.Table ||
				a.PrimaryKey.Length != b.PrimaryKey.Length)
			{
				return false;
			}

			for (int i = 0; i < a.PrimaryKey.Length; ++i)
			{
				if (a.PrimaryKey[i] is int)
				{
					if ((int)a.PrimaryKey[i] != (int)b.PrimaryKey[i])
						return false;
				}
				else if (a.PrimaryKey[i] is string)
				{
					if ((string)a.PrimaryKey[i] != (string)b.PrimaryKey[i])
						return false;
				}
			}

			return true;
		}

		#endregion

		/// <summary>
		/// Shows the selected match's row in the grid. Selecting a file node clears the view and
		/// collapses the grid panel.
		/// </summary>
		private void findTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (this.TableView.TableView is System.IDisposable)
			{
				((System.IDisposable)this.TableView.TableView).Dispose();
			}

			if (e.Node.Tag is MatchInfo)
			{
				this.CurrentMatch = e.Node.Tag as MatchInfo;
				// GetView returns a view filtered on the match's primary key, so the grid shows
				// only that row.
				this.TableView.TableView = this.CurrentMatch.GetView();
				this.splitContainer1.Panel2Collapsed = false;
				this.TableView.ClearSelection();	// unselect the first row to de-emphasize the cell; after the panel opens, where Mono selects the current cell
			}
			else
			{
				this.CurrentMatch = null;
                this.TableView.TableView = null;
				this.splitContainer1.Panel2Collapsed = true;
			}
		}

		/// <summary>
		/// The grid raises this for each loaded row. Cells whose column name appears in
		/// CurrentMatch.Columns get the yellow style, and names must match exactly, including case.
		/// </summary>
		private void TableView_RowLoaded(object sender, MinoNex.UI.Controls.MsiRecordStyleEventArgs e)
		{
			if (null == this.CurrentMatch)
			{
				return;
			}

			string[] columns = this.TableView.TableView.GetColumnNames();
			for (int i = 0; i < columns.Length; ++i)
			{
				for (int j = 0; j < this.CurrentMatch.Columns.Length; ++j)
				{
					if (columns[i] == this.CurrentMatch.Columns[j])
					{
						e.CellStyles[i] = this.MatchingCell;
					}
				}
			}
		}

		/// <summary>
		/// Runs one search, nesting folders, files, tables, columns and records in that order. The
		/// current file, database, table and view are stored in fields that each level sets for the
		/// levels below it, so these methods rely on being reached through Search.
		/// </summary>
		public class Searcher
		{
			private string Text;
			private string Table;
			private string Column;
			private string[] Folders;
			private string[] Files;
			private System.IO.SearchOption SearchOption;

			private string CurrentFile;
			private MinoNex.Interop.Msi.Database Database;

			private string CurrentTable;
			private MinoNex.Interop.Msi.View CurrentView;

			/// <summary>
			/// When true, Search lowers the search text once and SearchColumn lowers every cell
			/// value before comparing.
			/// </summary>
			public bool CaseInsensitive = true;

			public Searcher(string text, string table, string column, string[] folders, string[] files, System.IO.SearchOption searchoption)
			{
				this.Text = text;
				this.Table = table;
				this.Column = column;
				this.Folders = folders;
				this.Files = files;
				this.SearchOption = searchoption;
			}

			/// <summary>
			/// Entry point for the worker thread started by the form.
			/// </summary>
			public void Search()
			{
				if (this.CaseInsensitive)
				{
					this.Text = this.Text.ToLower();
				}

				this.OnSearchStarted();

				try
				{
					// Folders that do not exist are skipped without a message.
					foreach (string folder in this.Folders)
					{
						if (Directory.Exists(folder))
						{
							IEnumerable<string> files;

							// The recursion choice decides which FileFinder method lists the files
							// matching the patterns.
							if (this.SearchOption == SearchOption.AllDirectories)
							{
								files = FileFinder.GetFilesRecursive(folder, this.Files);
							}
							else
							{
								files = FileFinder.GetFiles(folder, this.Files);
							}

							foreach (string file in files)
							{
								this.CurrentFile = file;
								this.SearchFile();
								this.CurrentFile = null;
							}
						}
					}
				}
				finally
				{
					// Placed in finally so SearchComplete fires even when an exception ends the
					// search early.
					this.OnSearchComplete();
				}
			}

            /// <summary>
            /// Opens one file read-only. Files the MSI engine cannot open raise MsiException and
            /// are skipped.
            /// </summary>
            protected void SearchFile()
            {
                try
                {
                    this.Database = MsiDll.OpenDatabase(this.CurrentFile, PersistMode.ReadOnly);
                }
                catch (MsiException)
                {
                    return; // ignore files that can't be opened
                }

                try
                {
                    this.OnStatusMessage(MsiGrep.Properties.Resources.StatusSearchingFile, Path.GetFileName(this.CurrentFile));

                    // An empty table name means every table listed in _Tables is searched.
                    if (String.IsNullOrEmpty(this.Table))
                    {
                        this.SearchAllTables();
                    }
                    else
                    {
                        this.SearchTable(this.Table);
                    }
                }
                finally
                {
                    // The database is released and the field cleared after each file, whatever
                    // happens inside.
                    this.Database.Dispose();
                    this.Database = null;
                }
            }

            protected void SearchAllTables()
            {
                // _Tables holds one record per table, and its first field is the table name.
                using (MinoNex.Interop.Msi.View tables = this.Database.OpenView("SELECT * FROM `_Tables`"))
                {
                    foreach (MinoNex.Interop.Msi.Record record in tables.Execute())
                    {
                        this.SearchTable(record.GetString(1));
                    }
                }
            }

            /// <summary>
            /// Searches one table, either all its searchable columns or only the named one. Errors
            /// other than the two listed end the search through Search's finally block.
            /// </summary>
            protected void SearchTable(string table)
            {
                this.CurrentTable = table;

                try
                {
                    this.OnStatusMessage(MsiGrep.Properties.Resources.StatusSearchingFileTable, Path.GetFileName(this.CurrentFile), this.CurrentTable);

                    using (MinoNex.Interop.Msi.View view = this.Database.OpenView(String.Format("SELECT * FROM `{0}`", this.CurrentTable)))
                    {
                        this.CurrentView = view;

                        if (String.IsNullOrEmpty(this.Column))
                        {
                            this.SearchAllColumns();
                        }
                        else
                        {
                            // Record fields are 1-based, so the counter is bumped before
                            // comparing: in columns [File, Component_, FileName], FileName gets
                            // index 3. Only the first exact-name match is searched, and a table
                            // without that column yields nothing.
                            int column = 0;
                            foreach (string name in view.GetColumnNames())
                            {
                                column++;

                                if (name == this.Column)
                                {
                                    foreach (MinoNex.Interop.Msi.Record record in view)
                                    {
                                        this.SearchColumn(record, this.Column, column);
                                    }

                                    break;
                                }
                            }
                        }

                        this.CurrentView = null;
                    }
                }
                catch (MinoNex.Interop.Msi.MsiException me)
                {
                    // ignore bad tables (1615 = ERROR_BAD_QUERY_SYNTAX, 1804 = ERROR_INVALID_DATATYPE)
                    if ((int)MsiError.ERROR_BAD_QUERY_SYNTAX != (int)me.MsiError && (int)MsiError.ERROR_INVALID_DATATYPE != (int)me.MsiError)
                    {
                        throw;
                    }
                }
                finally
                {
                    this.CurrentTable = null;
                }
            }

            protected void SearchAllColumns()
            {
                // Names and types line up by position with the 1-based record fields, hence the i
                // - 1.
                string[] columnnames = this.CurrentView.GetColumnNames();
                string[] columntypes = this.CurrentView.GetColumnTypes();

                foreach (MinoNex.Interop.Msi.Record record in this.CurrentView)
                {
                    for (int i = 1; i <= columntypes.Length; i++)
                    { 
                        // only search integer and string columns
                        if ("isl".Contains(columntypes[i - 1].ToLower().Substring(0, 1)))
                        {
                            // A type whose first letter, lowered, is in "isl" is searched; a type
                            // beginning with s passes, while one beginning with v is skipped.
                            this.SearchColumn(record, columnnames[i - 1], i);
                        }
                    }
                }
            }

            /// <summary>
            /// Reads the field as a string and checks whether it contains the search text. On a
            /// hit, it builds the row's key and raises MatchFound.
            /// </summary>
            protected void SearchColumn(MinoNex.Interop.Msi.Record record, string column, int index)
            {
                string recordString = record.GetString(index);

                if (this.CaseInsensitive)
                {
                    recordString = recordString.ToLower();
                }

                if (recordString.Contains(this.Text))
                {
                    string[] columntypes = this.CurrentView.GetColumnTypes();

                    // The key count comes from the table's primary keys, and that many leading
                    // record fields form the key. A field is read as an integer when its type
                    // starts with i or j, otherwise as a string; keys A (string) and B (integer)
                    // give { "x", 3 }.
                    object[] primaryKey = new object[this.Database.GetPrimaryKeys(this.CurrentTable).Length];
                    for (int i = 0; i < primaryKey.Length; ++i)
                    {
                        if (columntypes[i].StartsWith("i", StringComparison.OrdinalIgnoreCase) || columntypes[i].StartsWith("j", StringComparison.OrdinalIgnoreCase))
                        {
                            primaryKey[i] = record.GetInteger(i + 1);
                        }
                        else
                        {
                            primaryKey[i] = record.GetString(i + 1);
                        }
                    }

                    // Each MatchInfo names one column; the form merges consecutive hits in the
                    // same row.
                    this.OnMatchFound(new MatchInfo(this.CurrentFile, this.CurrentTable, column, primaryKey));
                }
            }

			#region Events

			public delegate void MatchFoundHandler(object sender, MatchFoundEventArgs e);
			public delegate void StatusMessageHandler(object sender, StatusMessageArgs e);

			public event MatchFoundHandler MatchFound;
			/// <summary>
			/// Raised on the search thread, so subscribers must marshal to the UI thread
			/// themselves.
			/// </summary>
			protected void OnMatchFound(MatchInfo info)
			{
				MatchFoundEventArgs args = new MatchFoundEventArgs();
				args.MatchInfo = info;
				if (null != this.MatchFound)
				{
					this.MatchFound(this, args);
				}
			}

			public event StatusMessageHandler StatusMessage;
			/// <summary>
			/// The message is formatted only when there is a listener, e.g. StatusSearchingFile
			/// with the file name.
			/// </summary>
			private void OnStatusMessage(string format, params object[] parameters)
			{
				if (null != this.StatusMessage)
				{
					StatusMessageArgs args = new StatusMessageArgs();
					args.Message = String.Format(format, parameters);
					this.StatusMessage(this, args);
				}
			}

			public event EventHandler SearchStarted;
			protected void OnSearchStarted()
			{
				if (null != this.SearchStarted)
				{
					this.SearchStarted(this, new EventArgs());
				}
			}

			public event EventHandler SearchComplete;
			protected void OnSearchComplete()
			{
				if (null != this.SearchComplete)
				{
					this.SearchComplete(this, new EventArgs());
				}
			}

			#endregion
		}

        /// <summary>
        /// Payload of MatchFound: a single hit.
        /// </summary>
        public class MatchFoundEventArgs : System.EventArgs
        {
            public MatchInfo MatchInfo;
        }

		public class StatusMessageArgs : System.EventArgs
		{
			public string Message;
		}

        /// <summary>
        /// One matching row: its file path, table, primary-key values and matched columns. Columns
        /// starts with one entry and grows when the form merges hits.
        /// </summary>
        public class MatchInfo
        {
            public string File;
            public string Table;
            public string[] Columns;
            public object[] PrimaryKey;

            public MatchInfo(string file, string table, string column, object[] primaryKey)
            {
                this.File = file;
                this.Table = table;
                this.Columns = new string[] { column };
                this.PrimaryKey = primaryKey;
            }

            /// <summary>
            /// Reopens the file read-only and queries the table for this row. Each key name becomes
            /// a placeholder joined with AND, so keys Component and Feature give WHERE
            /// `Component`=? AND `Feature`=?, and the stored PrimaryKey values fill them in order.
            /// Callers dispose the returned view.
            /// </summary>
            public MinoNex.Interop.Msi.View GetView()
            {
                using (MinoNex.Interop.Msi.Database db = MsiDll.OpenDatabase(this.File, PersistMode.ReadOnly))
                {
                    string[] primaryKey = db.GetPrimaryKeys(this.Table);
                    for (int i = 0; i < primaryKey.Length; ++i)
					{
						primaryKey[i] = String.Format("`{0}`=?", primaryKey[i]);
					}

                    return db.OpenView(String.Format("SELECT * FROM `{0}` WHERE {1}", this.Table, String.Join(" AND ", primaryKey))).Execute(this.PrimaryKey);
                }
            }

            /// <summary>
            /// Label for a row node: key values joined with ", ", so { "Comp1", 3 } gives Comp1, 3,
            /// formatted with the table name through the TableMatchKey resource.
            /// </summary>
            public override string ToString()
            {
                List<string> pk = new List<string>();
                foreach (object obj in this.PrimaryKey)
                {
                    pk.Add(obj.ToString());
                }

                string primaryKey = String.Join(", ", pk.ToArray());

                return String.Format(MsiGrep.Properties.Resources.TableMatchKey, this.Table, primaryKey);
            }
        }

		#region Save Output

        /// <summary>
        /// Output format contract; saveToolStripMenuItem_Click shows the order of the calls.
        /// </summary>
        internal abstract class OutputSaver
		{
			internal abstract void SaveSearch(string searchtext, string table, string column);
            internal abstract void NextFile(string filename);
			internal abstract void NextMatch(MatchInfo info, string[] columns, MinoNex.Interop.Msi.IRecord rec);
            internal abstract void Save();
		}

        /// <summary>
        /// Builds the XML in memory and writes it only on Save: a SearchResults root holding a
        /// Search element, then File elements with Match children.
        /// </summary>
        internal class XmlOutputSaver : OutputSaver
        {
	        private System.Xml.XmlDocument Document_;
            private readonly string Filename_;
			private System.Xml.XmlNode CurrentFile_;
			private System.Xml.XmlNode CurrentMatch_;

            public XmlOutputSaver(string filename)
            {
                this.Filename_ = filename;

                this.Document_ = new System.Xml.XmlDocument();
                // The UTF-8 declaration comes first, then the single root element that later calls
                // append to.
                this.Document_.AppendChild(this.Document_.CreateXmlDeclaration("1.0", "UTF-8", null));
                this.Document_.AppendChild(this.Document_.CreateElement("SearchResults"));
            }

			internal override void SaveSearch(string searchtext, string table, string column)
			{
				System.Xml.XmlNode searchnode = this.Document_.CreateElement("Search");
				this.Document_.DocumentElement.AppendChild(searchnode);
				
				System.Xml.XmlAttribute attr = this.Document_.CreateAttribute("text");
				attr.Value = searchtext;
				searchnode.Attributes.Append(attr);

				if (!String.IsNullOrEmpty(table))
				{
					attr = this.Document_.CreateAttribute("table");
					attr.Value = table;
					searchnode.Attributes.Append(attr);
				}

				if (!String.IsNullOrEmpty(column))
				{
					attr = this.Document_.CreateAttribute("column");
					attr.Value = column;
					searchnode.Attributes.Append(attr);
				}
			}

            internal override void NextFile(string filename)
            {
                this.CurrentFile_ = this.Document_.CreateElement("File");
                this.Document_.DocumentElement.AppendChild(this.CurrentFile_);

                System.Xml.XmlAttribute attr = this.Document_.CreateAttribute("path");
                attr.Value = filename;
                this.CurrentFile_.Attributes.Append(attr);
            }
            
            internal override void NextMatch(Search.MatchInfo info, string[] columns, MinoNex.Interop.Msi.IRecord rec)
            {
                // The match goes under the file from the last NextFile, so NextFile must come
                // first. Each field becomes a child element named after its column, e.g.
                // <FileName>a.txt</FileName>; columns and fields line up by position, offset by
                // one because fields are 1-based.
                this.CurrentMatch_ = this.Document_.CreateElement("Match");
                this.CurrentFile_.AppendChild(this.CurrentMatch_);

                System.Xml.XmlAttribute attr = this.Document_.CreateAttribute("table");
                attr.Value = info.Table;
                this.CurrentMatch_.Attributes.Append(attr);

                for (int i = 0; i < rec.FieldCount; ++i)
                {
                    System.Xml.XmlNode node = this.Document_.CreateElement(columns[i]);
                    node.InnerText = rec.GetString(i + 1);
                    this.CurrentMatch_.AppendChild(node);
                }
            }

            internal override void Save()
            {
                // Writes the document, then drops its references, so a saver is used once.
                this.Document_.Save(this.Filename_);
                this.Document_ = null;
                this.CurrentFile_ = null;
                this.CurrentMatch_ = null;
            }
        }

        /// <summary>
        /// Writes lines straight to the file as calls arrive. An empty table or column is shown as
        /// (all).
        /// </summary>
        internal class TextOutputSaver : OutputSaver
        {
            private System.IO.TextWriter Writer_;

            public TextOutputSaver(string filename)
            {
                // Overwrites any existing file and writes UTF-16 through Encoding.Unicode.
                this.Writer_ = new System.IO.StreamWriter(filename, false, System.Text.Encoding.Unicode);
            }

            internal override void SaveSearch(string searchtext, string table, string column)
            {
				this.Writer_.WriteLine(MsiGrep.Properties.Resources.SearchParams, searchtext, String.IsNullOrEmpty(table) ? "(all)" : table, String.IsNullOrEmpty(column) ? "(all)" : column);
            }

            internal override void NextFile(string filename)
            {
                // A blank line separates each file's block.
                this.Writer_.WriteLine();
				this.Writer_.WriteLine(MsiGrep.Properties.Resources.MatchFile, filename);
            }

            internal override void NextMatch(MatchInfo info, string[] columns, MinoNex.Interop.Msi.IRecord rec)
            {
				// Each match is one indented line: the table, then each column name and value
				// through the ColumnData format.
				this.Writer_.Write("    ");
				this.Writer_.Write(MsiGrep.Properties.Resources.MatchTable, info.Table);
                for (int i = 0; i < rec.FieldCount; ++i)
                {
					this.Writer_.Write(" " + MsiGrep.Properties.Resources.ColumnData, columns[i], rec.GetString(i + 1));
                }
				this.Writer_.WriteLine();
            }

            internal override void Save()
            {
                // Flush and then Close release the file; the writer cannot be used afterward.
                this.Writer_.Flush();
                this.Writer_.Close();
            }
        }

		#endregion
    }
}
