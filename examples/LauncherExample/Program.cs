// Does the COM caller's part for the launcher (006): there is no COM here.
// Usage: mono LauncherExample.exe project-file
using System;
using System.IO;
using Dalmevo.MinoNex;

class Program
{
	static void Main(string[] args)
	{
		IMSBuildLauncher launcher = new MSBuildLauncher();
		launcher.BuildProject(Path.GetFullPath(args[0]), System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory());
		foreach (Message message in launcher.BuildMessages)
		{
			Console.WriteLine("{0}: {1}", message.Severity, message.Details);
		}
		Console.WriteLine("MaxSeverity: {0}", launcher.MaxSeverity);
	}
}
