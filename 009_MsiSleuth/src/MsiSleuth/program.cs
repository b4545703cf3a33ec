/*
 * Starts the app with visual styles on. When MinoNexHelp.IsExpress is set, it shows only an about
 * dialog with a not-available message; otherwise it runs the MsiSleuth form.
 */
using System;
using System.Windows.Forms;
using MinoNex.UI.Controls;
using MsiSleuth.Properties;

namespace MsiSleuth
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if(MinoNexHelp.IsExpress)
			{
			   AboutDialog info =
				  new AboutDialog(typeof(MsiSleuth).Assembly);
			   info.ShowDialog(null, Resources.NotAvailable);
			}
			else
			{
				Application.Run(new MsiSleuth());
			}
		}
	}
}
