/*
 * About box for the tools: shows the title, version and copyright of the assembly it is given,
 * and the text passed to ShowDialog.
 */
namespace MinoNex.UI.Controls
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	public partial class AboutDialog : Form
	{
		public AboutDialog(Assembly assembly)
		{
			InitializeComponent();

			AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			this.TitleLabel.Text = title != null ? title.Title : assembly.GetName().Name;
			this.VersionLabel.Text = assembly.GetName().Version.ToString();
			this.CopyrightLabel.Text = copyright != null ? copyright.Copyright : string.Empty;
			this.Text = this.TitleLabel.Text;
		}

		public DialogResult ShowDialog(IWin32Window owner, string text)
		{
			this.TextLabel.Text = text;
			return ShowDialog(owner);
		}
	}
}
