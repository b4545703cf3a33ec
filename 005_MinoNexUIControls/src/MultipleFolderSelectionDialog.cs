/*
 * Dialog that hosts a MultipleFolderSelection control under a caption label with OK and Cancel
 * buttons; Description sets the label text, Folders reads and writes the embedded control's list,
 * and InitialDirectory is only stored.
 */
namespace MinoNex.UI.Controls
{
	using System.Windows.Forms;
	using System.Collections.Generic;

    public partial class MultipleFolderSelectionDialog : Form
    {
		private string initialDirectory;

        public MultipleFolderSelectionDialog()
        {
            InitializeComponent();
        }

		public string Description
		{
			get { return this.CaptionLabel.Text; }
			set { this.CaptionLabel.Text = value; }
		}

		public string InitialDirectory
		{
			get { return this.initialDirectory; }
			set { this.initialDirectory = value; }
		}

		public IEnumerable<string> Folders
		{
			get { return this.FolderSelection.Folders; }
			set { this.FolderSelection.Folders = value; }
		}
    }
}
