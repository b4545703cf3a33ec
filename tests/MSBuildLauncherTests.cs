/*
 * Writes small MSBuild projects to the temp folder and builds them with MSBuildLauncher, checking
 * the warning and error it collects, their Details text and the highest severity. A second test
 * feeds a truncated project and expects the failure to come back as an error message rather than
 * as an exception.
 */
using System.IO;
using System.Linq;
using Dalmevo.MinoNex;
using Xunit;

namespace MinoNex.Tests
{
	public class MSBuildLauncherTests
	{
		/// <summary>
		/// The runtime directory of the running CLR, passed to the launcher as the bin path for
		/// each build.
		/// </summary>
		static string BinPath
		{
			get { return System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory(); }
		}

		static string WriteProject(string text)
		{
			// A random name keeps separate runs from writing to the same project file.
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".proj");
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void BuildCollectsWarningAndError()
		{
			string project = WriteProject(
				"<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><Target Name=\"Build\">" +
				"<Warning Text=\"careful\" File=\"a.wxs\" Code=\"W1\" />" +
				"<Error Text=\"broken\" File=\"b.wxs\" Code=\"E1\" />" +
				"</Target></Project>");
			MSBuildLauncher launcher = new MSBuildLauncher();
			// A second build reports its own messages only.
			launcher.BuildProject(project, BinPath);
			launcher.BuildProject(project, BinPath);

			Message[] messages = launcher.BuildMessages;
			// Two messages after two builds of a project that emits two, so messages from the
			// first build are not kept.
			Assert.Equal(2, messages.Length);
			Assert.Equal(MessageSeverity.Warning, messages[0].Severity);
			Assert.Equal("a.wxs", messages[0].File);
			Assert.Equal("careful", messages[0].Text);
			// Details is the file, a number and the text; the project gives no line, so the number
			// is 0.
			Assert.Equal("a.wxs 0: careful", messages[0].Details);
			Assert.Equal(MessageSeverity.Error, messages[1].Severity);
			Assert.Equal("b.wxs", messages[1].File);
			Assert.Equal("broken", messages[1].Text);
			Assert.Equal("b.wxs 0: broken", messages[1].Details);
			Assert.Equal(MessageSeverity.Error, launcher.MaxSeverity);
		}

		[Fact]
		public void MalformedProjectGivesError()
		{
			// The project is cut off inside a tag, so it fails to parse before any target runs.
			string project = WriteProject("<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><Target");
			MSBuildLauncher launcher = new MSBuildLauncher();
			launcher.BuildProject(project, BinPath);

			Assert.Equal(MessageSeverity.Error, launcher.MaxSeverity);
			Assert.Contains(launcher.BuildMessages, m => m.Severity == MessageSeverity.Error);
		}
	}
}
