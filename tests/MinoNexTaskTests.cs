/*
 * Runs the MinoNex MSBuild task on a small generated project through a build engine that only
 * records error and warning texts. One test builds successfully and checks the Disk1 folder, the
 * copied files, the package text and a warning about a token defined twice. The other applies one
 * bad input per case and expects exactly one error, a false result and no Disk1 folder. Both start
 * from the same fully valid task built by NewTask.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Xunit;
using MinoNexTask = Dalmevo.MinoNex.Tasks.MinoNex;

namespace MinoNex.Tests
{
	public class MinoNexTaskTests
	{
		/// <summary>
		/// Records only the message text of error and warning events; other events are dropped, and
		/// nested project builds return false.
		/// </summary>
		class LogEngine : IBuildEngine
		{
			public List<string> Errors = new List<string>();
			public List<string> Warnings = new List<string>();
			public void LogErrorEvent(BuildErrorEventArgs e) { Errors.Add(e.Message); }
			public void LogWarningEvent(BuildWarningEventArgs e) { Warnings.Add(e.Message); }
			public void LogMessageEvent(BuildMessageEventArgs e) { }
			public void LogCustomEvent(CustomBuildEventArgs e) { }
			public bool BuildProjectFile(string f, string[] t, IDictionary p, IDictionary o) { return false; }
			public bool ContinueOnError { get { return false; } }
			public int LineNumberOfTaskNode { get { return 0; } }
			public int ColumnNumberOfTaskNode { get { return 0; } }
			public string ProjectFileOfTaskNode { get { return "test.proj"; } }
		}

		/// <summary>
		/// A task item with a single metadata entry, as the task's item inputs carry their setting
		/// in metadata.
		/// </summary>
		static TaskItem Item(string spec, string name, string value)
		{
			return new TaskItem(spec, new Hashtable { { name, value } });
		}

		// A task that builds a small project: the engine stand-in (IsWiBuild.dll) is beside the tests.
		static MinoNexTask NewTask(LogEngine log, out string dir)
		{
			dir = MsiTestData.NewFolder();
			File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
			File.WriteAllText(Path.Combine(dir, "app.exe"), "app");
			// The project reads its file paths through the <SRC> path variable and its Name
			// property from the EDITION token, so both depend on the PathVariables and
			// PreprocessorDefines set below.
			File.WriteAllLines(Path.Combine(dir, "p.prj"), new[] {
				"product P R", "property Name $(EDITION)", "file <SRC>/a.txt", "file <SRC>/missing.txt Other", "outputs App Bin Beta" });
			MinoNexTask task = new MinoNexTask();
			task.BuildEngine = log;
			task.MinoNexPath = AppDomain.CurrentDomain.BaseDirectory;
			task.Project = Path.Combine(dir, "p.prj");
			task.ProductConfiguration = "P";
			task.ReleaseConfiguration = "R";
			task.OutDir = dir;
			task.ReleaseFlags = new[] { "Beta" };
			// The SRC path variable maps to the generated folder, so <SRC>/a.txt names the file
			// written above.
			task.PathVariables = new ITaskItem[] { Item(dir, "PathVariable", "SRC") };
			// EDITION is defined twice; the later value, Pro, is the one used, and a warning is
			// logged.
			task.PreprocessorDefines = new ITaskItem[] { Item("Std", "Token", "EDITION"), Item("Pro", "Token", "EDITION") };
			task.PropertyOverrides = new ITaskItem[] { Item("1.0", "Property", "Version") };
			// The output group item carries its Name and OutputGroup as metadata; the project's
			// outputs line names App and Bin.
			task.OutputGroups = new ITaskItem[] { new TaskItem(Path.Combine(dir, "app.exe"), new Hashtable { { "Name", "App" }, { "OutputGroup", "Bin" } }) };
			return task;
		}

		[Fact]
		public void BuildReturnsDisk1Folder()
		{
			LogEngine log = new LogEngine();
			string dir;
			MinoNexTask task = NewTask(log, out dir);
			// A project named first without a group still takes the groups of its later items.
			task.OutputGroups = new ITaskItem[] { Item(Path.Combine(dir, "app.exe"), "Name", "App"), task.OutputGroups[0] };
			// The logged errors serve as the failure message, so a failed build shows why.
			Assert.True(task.Execute(), string.Join("\n", log.Errors));
			// The Disk1 folder lies under OutDir, then the product and release configuration
			// names.
			Assert.Equal(Path.Combine(dir, "P", "R", "Disk1"), task.Disk1Folder);
			Assert.True(File.Exists(Path.Combine(task.Disk1Folder, "a.txt")));
			Assert.True(File.Exists(Path.Combine(task.Disk1Folder, "app.exe")));
			string package = File.ReadAllText(Path.Combine(task.Disk1Folder, "package.txt"));
			Assert.Contains("Name=Pro", package);
			Assert.Contains("Version=1.0", package);
			Assert.Contains("Token 'EDITION' is defined more than once; 'Pro' is used.", log.Warnings);
		}

		[Fact]
		public void ValidationErrorsFailTheBuild()
		{
			// Each case changes one input of an otherwise valid task and gives the start of the
			// one error it must cause.
			var cases = new List<Tuple<Action<MinoNexTask>, string>>
			{
				Tuple.Create<Action<MinoNexTask>, string>(t => t.Project = "/nowhere/p.prj", "The project file '/nowhere/p.prj' does not exist."),
				Tuple.Create<Action<MinoNexTask>, string>(t => t.Build = "All", "'All' is not a valid build type."),
				Tuple.Create<Action<MinoNexTask>, string>(t => t.ReleaseFlags = new[] { "A B" }, "The release flag 'A B' contains a space."),
				Tuple.Create<Action<MinoNexTask>, string>(t => t.PathVariables = new ITaskItem[] { new TaskItem("/tmp") }, "The PathVariables item '/tmp' has no 'PathVariable' metadata."),
				Tuple.Create<Action<MinoNexTask>, string>(t => t.PathVariables = new ITaskItem[] { Item("/nowhere", "PathVariable", "X") }, "The folder '/nowhere' given for path variable 'X' does not exist."),
				Tuple.Create<Action<MinoNexTask>, string>(t => t.MergeModulePath = new[] { "/nowhere" }, "One or more merge module paths are invalid."),
				Tuple.Create<Action<MinoNexTask>, string>(t => t.RunMsiValidator = "/nowhere.cub", "The validation file '/nowhere.cub' does not exist."),
			};
			foreach (var c in cases)
			{
				LogEngine log = new LogEngine();
				string dir;
				MinoNexTask task = NewTask(log, out dir);
				c.Item1(task);
				Assert.False(task.Execute());
				Assert.Single(log.Errors);
				// StartsWith lets the task add text after the expected message.
				Assert.StartsWith(c.Item2, log.Errors[0]);
				// Disk1Folder stays null whenever Execute fails.
				Assert.Null(task.Disk1Folder);
			}
		}
	}
}
