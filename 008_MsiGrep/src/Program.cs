/*
 * Starts the search window with visual styles on, or, when MinoNexHelp.IsExpress is true, shows
 * only the About box with NotAvailable text.
 */
using System;
using System.Windows.Forms;
using MinoNex.UI.Controls;

namespace MsiGrep
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (MinoNexHelp.IsExpress)
			{
				new AboutDialog(typeof(Search).Assembly).ShowDialog(null, Properties.Resources.NotAvailable);
			}
			else
			{
				Application.Run(new Search());
			}
		}
	}
}
