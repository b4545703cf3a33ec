using System;
using System.Diagnostics;
using System.IO;

namespace MinoNex.Tests
{
	// Makes test databases at test time from IDT text with msibuild (msitools).
	public static class MsiTestData
	{
		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "minonex-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		// Each table is the whole IDT text: a names line, a types line, a keys line (the table name first), then rows;
		// columns are separated by tabs. Returns the database's path.
		public static string CreateDatabase(string path, params string[] tables)
		{
			string idtFolder = NewFolder();
			string arguments = "\"" + path + "\"";
			for (int i = 0; i < tables.Length; i++)
			{
				string idt = Path.Combine(idtFolder, "t" + i + ".idt");
				File.WriteAllText(idt, tables[i].Replace("\r\n", "\n"));
				arguments += " -i \"" + idt + "\"";
			}
			Run("msibuild", arguments);
			return path;
		}

		public static void Run(string program, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, arguments);
			info.UseShellExecute = false;
			info.RedirectStandardError = true;
			using (Process process = Process.Start(info))
			{
				string error = process.StandardError.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					throw new InvalidOperationException(program + " " + arguments + ": " + error);
				}
			}
		}
	}
}
