/*
 * Finds a local help file and drives it from up to four menu items. Construction first decides,
 * once per process, whether the installation counts as Express, then sets the folder and file
 * search lists. Every change to those lists searches again and shows or hides the assigned items.
 * Assigning a menu item hooks its Click to the matching help view, and ShowHelp opens the found
 * file or reports that it is missing.
 */
namespace MinoNex.UI.Controls
{
	using System;
	using System.Windows.Forms;
	using System.Reflection;
	using System.ComponentModel;
    using System.IO;
	using MinoNex.Interop.Msi;

    [Description("Provide a simple interface to showing help for the MSI Tools collection")]
	public partial class MinoNexHelp : Component
	{
		/// <summary>
		/// Compared, ignoring case, with the ProductSKU registry value; only ExpressSKU makes
		/// IsExpress true.
		/// </summary>
		const string ExpressSKU = "E52306A2-A9E8-4ab2-875A-EADAC920A1F2";
		const string ProfessionalSKU = "9EF083AA-EE9C-4f89-81B9-450CCBC2B0DC";
		const string PremierSKU = "CE84734D-3D88-41FB-8DB0-31EC4E82F7EE";
		private string HelpChm;
		/// <summary>
		/// Static cache, so the registry and product checks run at most once per process.
		/// </summary>
		private static bool? IsExpress_;
		private string[] SearchPath_;
		private string[] SearchFile_;
		private ToolStripItem HelpContents_;
		private ToolStripItem HelpIndex_;
		private ToolStripItem HelpSearch_;
		private ToolStripItem HelpSeparator_;
		private string ContentsTopic_;

		public MinoNexHelp()
		{
			InitializeComponent();
            SetChm();
		}

		public MinoNexHelp(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
            SetChm();
		}

		/// <summary>
		/// Returns false and sets the process exit code to -1 for Express installations, true
		/// otherwise.
		/// </summary>
		public static bool Check()
		{
			if (IsExpress)
			{
				Environment.ExitCode = -1;
				return false;
			}
			return true;
		}

		public static bool IsExpress
		{
			get
			{
				if (IsExpress_.HasValue)
					return IsExpress_.Value;

				string version =
					((AssemblyFileVersionAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;
				int iver = version.IndexOf('.');
				if (iver != -1)
					iver = version.IndexOf('.', iver + 1);
				if (iver != -1)
					version = version.Substring(0, iver);

				// use ProductSKU to figure out if we're express
				string UninstallNode = string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\MinoNex\{0}\Professional", version);
                string UninstallNode32 = string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MinoNex\{0}\Professional", version);
				// The native registry view is tried first, then the 32-bit view; if neither has a
				// value ProfessionalSKU is used, so a missing value means not Express.
				string ProductSKU = 
					(Microsoft.Win32.Registry.GetValue(UninstallNode, "ProductSKU", null) ??
                     Microsoft.Win32.Registry.GetValue(UninstallNode32, "ProductSKU", null) ??
                     ProfessionalSKU).ToString();

				// SKU property automatically distinguishes between ISE and ISP.
				IsExpress_ = ProductSKU.Equals(ExpressSKU, StringComparison.OrdinalIgnoreCase);

				// [NESMDI-887] Internal builds may not have the ProductSKU property yet.
				// Assume that if the main msitools.msi isn't registered,
				// this is an internal build and therefore IsExpress is false.
				if (IsExpress_ == true)
				{
					// An Express result is overturned only when tsconfig.exe is absent,
					// MsiTools.chm is present beside the assembly, and some installed product's
					// InstallLocation equals that folder, ignoring case.
					string InstallDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
					if (!File.Exists(Path.Combine(InstallDir, "tsconfig.exe")))
					{
						// MsiTools.chm gets copied into every MSI Tools installation,
						// not just the primary installation.  This helps to discriminate.
						if (File.Exists(Path.Combine(InstallDir, "MsiTools.chm")))
						{
							string InstallLocation;
							foreach (string Product in Msi.EnumProducts())
							{
								InstallLocation = Msi.GetProductInfo(Product, "InstallLocation");
								if (InstallDir.Equals(InstallLocation, StringComparison.OrdinalIgnoreCase))
								{
									// This is a verified non-Express product,
									// but ProductSKU has not been set in the package.
									IsExpress_ = false;
									break;
								}
							}
						}
					}
				}
				
				return IsExpress_.Value;
			}
		}

        private void SetChm()
        {
			if (IsExpress) {
				Application.Exit();
			}

			// Paths are relative to the folder of the assembly that defines this component's type;
			// FindHelpFile tries them in this order.
			SearchPath = !IsExpress ? new string[] { ".", @"..\Program\0409", @"..\Program\0407", @"..\Program\0411" }
									: new string[] { ".", @"..\Program\0409 Express", @"..\Program\0407 Express", @"..\Program\0411 Express" };
            SearchFile = new string[] { "HelpLib.chm", "MsiTools.chm" };
        }

        /// <summary>
        /// Setting either list reruns FindHelpFile and updates the assigned items, so these setters
        /// are how HelpChm gets refreshed.
        /// </summary>
        public string[] SearchPath
        {
            private get { return SearchPath_; }
            set { SearchPath_ = value; UpdateVisible(); }
        }

		public string[] SearchFile
		{
			private get { return SearchFile_; }
			set { SearchFile_ = value; UpdateVisible(); }
		}

		[Description("This menu item should show the help contents")]
		public ToolStripItem HelpContents
		{
			get { return HelpContents_; }
			set { HelpContents_ = value; UpdateItem(value); }
		}

		[Description("This menu item should show the help index")]
		public ToolStripItem HelpIndex
		{
			get { return HelpIndex_; }
			set { HelpIndex_ = value; UpdateItem(value); }
		}

		[Description("This menu item should show the help search")]
		public ToolStripItem HelpSearch
		{
			get { return HelpSearch_; }
			set { HelpSearch_ = value; UpdateItem(value); }
		}

		[Description("This menu item will be hidden or shown along with with other three")]
		public ToolStripItem HelpSeparator
		{
			get { return HelpSeparator_; }
			set { HelpSeparator_ = value; UpdateItem(value); }
		}

		[Description("If specified, use this topic instead of general help contents")]
		public string ContentsTopic
		{
			get { return ContentsTopic_; }
			set { ContentsTopic_ = value; }
		}

		private void UpdateVisible()
		{
			HelpChm = FindHelpFile();
			// In the designer the items stay visible even when no help file is found.
			bool show = (this.DesignMode || HelpChm != null);

			if (HelpContents != null)
				HelpContents.Enabled = HelpContents.Visible = show;

			if (HelpIndex != null)
				HelpIndex.Enabled = HelpIndex.Visible = show;

			if (HelpSearch != null)
				HelpSearch.Enabled = HelpSearch.Visible = show;

			if (HelpSeparator != null)
				HelpSeparator.Enabled = HelpSeparator.Visible = show;
		}

		/// <summary>
		/// Returns the first existing file, trying every name in SearchFile within one folder
		/// before moving to the next folder; returns null when either list is null or nothing
		/// exists. With the default lists, both ./HelpLib.chm and ./MsiTools.chm must miss before
		/// ..\Program\0409\HelpLib.chm is tried.
		/// </summary>
		private string FindHelpFile()
		{
            if (SearchPath == null || SearchFile == null)
                return null;

			string dllpath = Path.GetDirectoryName(this.GetType().Assembly.Location);
			foreach (var path in SearchPath)
				foreach (var file in SearchFile)
				{
					string docdir = Path.GetFullPath(Path.Combine(Path.Combine(dllpath, path), file));
					if (File.Exists(docdir))
						return docdir;
				}

			return null;
		}

		private void UpdateItem(ToolStripItem item)
		{
			// The separator gets no Click handler; the other three go to Help_Click, which tells
			// them apart by reference.
			if (item != HelpSeparator)
				item.Click += new EventHandler(Help_Click);

            // Only the contents item, and only when it is a ToolStripMenuItem, gets F1 as its
            // shortcut.
            if (item == HelpContents && item is ToolStripMenuItem)
                ((ToolStripMenuItem)item).ShortcutKeys = Keys.F1;

			// Uses HelpChm from the most recent search-list change; the constructor has already
			// run one.
			item.Enabled = item.Visible = (this.DesignMode || HelpChm != null);
		}

		private void Help_Click(object sender, EventArgs e)
		{
			// A set ContentsTopic opens that topic, otherwise the table of contents opens; search
			// opens the Find pane with an empty query.
			if (sender == HelpContents)
				ShowHelp(ContentsTopic != null ? HelpNavigator.Topic : HelpNavigator.TableOfContents, ContentsTopic);

			else if (sender == HelpIndex)
				ShowHelp(HelpNavigator.Index, null);

			else if (sender == HelpSearch)
				ShowHelp(HelpNavigator.Find, "");
		}

		public void ShowHelp(HelpNavigator helpNavigator, object parameter)
		{
			ShowHelp(null, helpNavigator, parameter);
		}

		public void ShowHelp(Control owner, HelpNavigator helpNavigator, object parameter)
		{
			// With no help file found, a message box is shown instead and no help opens.
			if (HelpChm == null)
			{
				MessageBox.Show(owner, Properties.Resources.HelpMissing, "MinoNex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// TOC navigator can take a topic ID parameter
			if (helpNavigator == HelpNavigator.Topic)
				Help.ShowHelp(owner, HelpChm, HelpNavigator.TableOfContents, parameter);

			Help.ShowHelp(owner, HelpChm, helpNavigator, parameter);
		}
	}
}
