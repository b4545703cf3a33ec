using System.Collections.Generic;
using System.IO;

namespace MsiGrep
{
	/// <summary>
	/// Lists the files of a folder that match any of the patterns (as split from "*.msi;*.msm");
	/// an empty pattern matches every file, and a file is listed once.
	/// </summary>
	internal static class FileFinder
	{
		public static IEnumerable<string> GetFiles(string folder, string[] patterns)
		{
			return Find(folder, patterns, SearchOption.TopDirectoryOnly);
		}

		public static IEnumerable<string> GetFilesRecursive(string folder, string[] patterns)
		{
			return Find(folder, patterns, SearchOption.AllDirectories);
		}

		private static IEnumerable<string> Find(string folder, string[] patterns, SearchOption option)
		{
			List<string> files = new List<string>();
			foreach (string pattern in patterns)
			{
				foreach (string file in Directory.GetFiles(folder, 0 == pattern.Trim().Length ? "*" : pattern.Trim(), option))
				{
					if (!files.Contains(file))
					{
						files.Add(file);
					}
				}
			}
			return files;
		}
	}
}
