namespace com.minonex.dim.util
{
	using com.ms.vjsharp.lang;

	/// <summary>
	/// Path helpers for the relative paths of a DIM. Both '/' and '\' are separators;
	/// a path is absolute when it starts with a separator or a drive ("C:").
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DimFileUtils
	{
		private static bool isSeparator(char c)
		{
			return c == '/' || c == '\\';
		}

		// length of the root of a path: "/" 1, "C:" 2, "C:/" 3, none 0
		private static int rootLength(string path)
		{
			if (path.Length >= 2 && path[1] == ':' && System.Char.IsLetter(path[0]))
				return (path.Length > 2 && isSeparator(path[2])) ? 3 : 2;
			return (path.Length > 0 && isSeparator(path[0])) ? 1 : 0;
		}

		public static string normalizeFileName(string path, char separator)
		{
			if (path == null)
				return null;
			return path.Replace('\\', separator).Replace('/', separator);
		}

		public static string removeTerminalSeparator(string path)
		{
			if (path == null)
				return null;
			int end = path.Length;
			while (end > rootLength(path) && end > 1 && isSeparator(path[end - 1]))
				end--;
			return path.Substring(0, end);
		}

		// the path without its last name, as java.io.File.getParent: null when there is none
		public static string getParent(string path)
		{
			if (path == null)
				return null;
			path = removeTerminalSeparator(path);
			int root = rootLength(path);
			int index = path.Length - 1;
			while (index >= root && !isSeparator(path[index]))
				index--;
			if (index < root)
				return (root > 0 && path.Length > root) ? path.Substring(0, root) : null;
			return path.Substring(0, index);
		}

		public static bool isAbsolute(string path)
		{
			return path != null && rootLength(path) > 0;
		}

		public static string createFileName(string basePath, string relativePath)
		{
			if (isAbsolute(relativePath) || basePath == null || StringImpl.length(basePath) == 0)
				return relativePath;
			return removeTerminalSeparator(basePath) + "/" + relativePath;
		}

		// resolves "." and ".." and writes the path with the separator of this system
		public static string canonizePath(string path)
		{
			if (path == null)
				return null;
			path = normalizeFileName(path, '/');
			int root = rootLength(path);
			java.util.Vector names = new java.util.Vector();
			foreach (string name in path.Substring(root).Split('/'))
			{
				if (name.Length == 0 || name == ".")
					continue;
				if (name == ".." && names.size() > 0 && !"..".Equals(names.lastElement()))
					names.removeElementAt(names.size() - 1);
				else if (name != ".." || root == 0)
					names.addElement(name);
			}
			string[] parts = new string[names.size()];
			names.copyInto(parts);
			string result = path.Substring(0, root) + string.Join("/", parts);
			return normalizeFileName(result.Length == 0 ? "." : result, System.IO.Path.DirectorySeparatorChar);
		}
	}
}
