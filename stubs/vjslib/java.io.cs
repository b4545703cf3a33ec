// Stand-in for the J# runtime (vjslib): java.io.File (exists) and the OutputStream base class.
namespace java.io
{
	public class File
	{
		private readonly string path;

		public File(string pathname)
		{
			if (pathname == null)
				throw new global::System.NullReferenceException();
			path = pathname;
		}

		public bool exists()
		{
			return path.Length > 0 && (global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path));
		}
	}

	public abstract class OutputStream
	{
	}
}
