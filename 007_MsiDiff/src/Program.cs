/*
 * Starts the tool after enabling visual styles. When MinoNexHelp.IsExpress is true, it shows
 * only an about dialog with a not-available message; otherwise it runs the main MsiDiff form.
 */
using System;
using System.Windows.Forms;
using MinoNex.UI.Controls;
namespace MsiDiff
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (MinoNexHelp.IsExpress)
			{
				AboutDialog aboutDialog = new AboutDialog(typeof(MsiDiff).Assembly);
				aboutDialog.ShowDialog(null,Properties.Resources.NotAvailable);
			}
			else
			{
				Application.Run(new MsiDiff());
			}
		}
	}
}
