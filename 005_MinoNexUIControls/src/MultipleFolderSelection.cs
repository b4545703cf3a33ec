/*
 * An editable list of folders: Add browses for a folder, starting in CurrentDirectory, and appends
 * it once; Remove drops the selected folders. Folders reads and replaces the whole list.
 */
namespace MinoNex.UI.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public partial class MultipleFolderSelection : UserControl
	{
		private string currentDirectory;

		public MultipleFolderSelection()
		{
			InitializeComponent();
		}

		public string CurrentDirectory
		{
			get { return this.currentDirectory; }
			set { this.currentDirectory = value; }
		}

		// Never null; setting null empties the list.
		public IEnumerable<string> Folders
		{
			get
			{
				string[] folders = new string[this.FolderList.Items.Count];
				this.FolderList.Items.CopyTo(folders, 0);
				return folders;
			}
			set
			{
				this.FolderList.Items.Clear();
				if (value != null)
				{
					foreach (string folder in value)
					{
						this.FolderList.Items.Add(folder);
					}
				}
			}
		}

		private void Add_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog browser = new FolderBrowserDialog())
			{
				browser.SelectedPath = this.CurrentDirectory;
				if (browser.ShowDialog(this) == DialogResult.OK)
				{
					this.CurrentDirectory = browser.SelectedPath;
					if (!this.FolderList.Items.Contains(browser.SelectedPath))
					{
						this.FolderList.Items.Add(browser.SelectedPath);
					}
				}
			}
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			for (int i = this.FolderList.SelectedIndices.Count - 1; i >= 0; i--)
			{
				this.FolderList.Items.RemoveAt(this.FolderList.SelectedIndices[i]);
			}
		}
	}
}
