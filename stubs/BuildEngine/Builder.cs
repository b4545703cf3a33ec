// Stand-in for the product's native build engine (IsWiBuild.dll / SABuild.dll), a host program that is not rebuilt here.
// The MSBuild task (001) creates it through IsCoCreator and hands it the project and the validated options. It reads the
// stand-in's own plain project file (one entry a line, see the README), reports through the task's event sink and copies
// the release's files, with a package.txt that lists what went into it, into <output folder>\<product>\<release>\Disk1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BuildEngine
{
	public class Builder
	{
		public string OutDir;
		public string BuildName;
		public string[] MergeModulePaths = new string[0];
		public string ReleaseFlags = "";
		public IDictionary<string, string> PreprocessorDefines = new Dictionary<string, string>();
		public IDictionary<string, string> PropertyOverrides = new Dictionary<string, string>();
		public bool? Compressed;
		public bool? SetupExe;
		public string MsiValidator;
		public string MsiVersion;
		public string DotNetFrameworkVersion;
		public string RegAsm;
		public string InstallUtilLib;
		public string ProductVersion;
		public bool RunUpgradeValidation;
		public bool StopOnFirstError;
		public string Disk1Folder;

		dynamic m_events;
		int m_errors;
		string m_project;
		Dictionary<string, string> m_pathVariables;

		// Builds release `release` of product configuration `product` (the first one when empty); events is the task's sink.
		public bool Build(string project, string product, string release, string buildType, object events)
		{
			m_events = events;
			m_errors = 0;
			m_project = project;
			m_pathVariables = new Dictionary<string, string>();
			Disk1Folder = null;
			try
			{
				return Run(product, release, buildType) && m_errors == 0;
			}
			catch (Exception ex)
			{
				Error(0, ex.Message);
				return false;
			}
		}

		bool Run(string product, string release, string buildType)
		{
			string dir = Path.GetDirectoryName(m_project);
			var properties = new Dictionary<string, string>();
			var files = new List<string>();
			string foundProduct = null;
			bool foundRelease = false;
			string[] lines = File.ReadAllLines(m_project);
			for (int i = 0; i < lines.Length && !(StopOnFirstError && m_errors > 0); i++)
			{
				int n = i + 1;
				string line = Regex.Replace(lines[i].Split('#')[0], @"\$\((\w+)\)", m => Define(n, m.Groups[1].Value));
				string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length == 0)
					continue;
				if (f.Length < (f[0] == "outputs" || f[0] == "pathvar" || f[0] == "property" ? 3 : 2))
				{
					Error(n, "too few fields in '" + f[0] + "'");
					continue;
				}
				switch (f[0])
				{
				case "product":
					if (string.IsNullOrEmpty(product) ? foundProduct == null : f[1] == product)
					{
						foundProduct = f[1];
						foundRelease = f.Skip(2).Contains(release);
					}
					break;
				case "pathvar":
					m_pathVariables[f[1]] = Path.Combine(dir, f[2]);
					break;
				case "property":
					properties[f[1]] = string.Join(" ", f.Skip(2));
					break;
				case "file":
					if (Included(f, 2))
						files.Add(ResolvePath(n, f[1]));
					break;
				case "outputs":
					if (Included(f, 3))
					{
						string[] outputs = m_events.ResolveProjectOutputGroup(f[1], f[2]);
						if (outputs == null)
							Error(n, "output group '" + f[2] + "' of project '" + f[1] + "' could not be resolved");
						else
							files.AddRange(outputs);
					}
					break;
				default:
					Error(n, "unknown entry '" + f[0] + "'");
					break;
				}
			}
			if (foundProduct == null)
				Error(0, "product configuration '" + product + "' is not in the project");
			else if (!foundRelease)
				Error(0, "release '" + release + "' is not in product configuration '" + foundProduct + "'");
			if (m_errors > 0)
				return false;

			foreach (KeyValuePair<string, string> o in PropertyOverrides)
			{
				if (!properties.ContainsKey(o.Key))
					m_events.Warn("Property '" + o.Key + "' is not in the project; it is added.");
				properties[o.Key] = o.Value;
			}
			if (!string.IsNullOrEmpty(ProductVersion))
				properties["ProductVersion"] = ProductVersion;

			string outDir = string.IsNullOrEmpty(OutDir) ? dir : ResolvePath(0, OutDir);
			string disk1 = Path.Combine(outDir, foundProduct, string.IsNullOrEmpty(BuildName) ? release : BuildName, "Disk1");
			if (Directory.Exists(disk1))
				Directory.Delete(disk1, true);
			Directory.CreateDirectory(disk1);
			var package = new List<string>
			{
				"Project=" + m_project, "ProductConfiguration=" + foundProduct, "Release=" + release, "BuildType=" + buildType,
				"ReleaseFlags=" + ReleaseFlags, "MergeModulePaths=" + string.Join(";", MergeModulePaths),
				"Compressed=" + Compressed, "SetupExe=" + SetupExe, "MsiVersion=" + MsiVersion,
				"DotNetFrameworkVersion=" + DotNetFrameworkVersion, "RegAsm=" + RegAsm, "InstallUtilLib=" + InstallUtilLib,
				"MsiValidator=" + MsiValidator, "RunUpgradeValidation=" + RunUpgradeValidation, "[Properties]"
			};
			package.AddRange(properties.Select(p => p.Key + "=" + p.Value));
			package.Add("[Files]");
			foreach (string file in files)
			{
				if (!File.Exists(file))
				{
					Error(0, "file '" + file + "' not found");
					continue;
				}
				File.Copy(file, Path.Combine(disk1, Path.GetFileName(file)), true);
				package.Add(Path.GetFileName(file));
				m_events.Note("Added " + file);
			}
			File.WriteAllLines(Path.Combine(disk1, "package.txt"), package);
			Disk1Folder = disk1;
			m_events.Msg("Release '" + release + "' built in " + disk1);
			return true;
		}

		// A file entry's optional flag field: the entry is built only when the release flags hold it.
		bool Included(string[] f, int flagField)
		{
			if (f.Length <= flagField || ReleaseFlags.Split(';').Contains(f[flagField]))
				return true;
			m_events.Note("Skipped " + f[1] + " (release flag " + f[flagField] + ")");
			return false;
		}

		string Define(int line, string token)
		{
			string value;
			if (PreprocessorDefines.TryGetValue(token, out value))
				return value;
			Error(line, "token '" + token + "' is not defined");
			return "";
		}

		// <NAME> at the start of a path is the path variable NAME: the task's value first, else the project's.
		string ResolvePath(int line, string path)
		{
			Match m = Regex.Match(path, "^<(\\w+)>");
			if (!m.Success)
				return path;
			string value = m_events.GetPathVariable(m.Groups[1].Value);
			if (value == null && !m_pathVariables.TryGetValue(m.Groups[1].Value, out value))
			{
				Error(line, "path variable '" + m.Groups[1].Value + "' is not defined");
				return path;
			}
			return value + path.Substring(m.Length);
		}

		void Error(int line, string text)
		{
			m_errors++;
			m_events.Error(line > 0 ? m_project + "(" + line + "): " + text : text);
		}
	}
}
