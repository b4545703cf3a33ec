// Stand-in for the maker's managed wrapper over Windows Installer: a database, held as a libmsi LibmsiDatabase.
using System;
using System.IO;

namespace MinoNex.Interop.Msi
{
	public partial class Database : IDisposable
	{
		internal readonly GObjectHandle Handle;

		internal Database(IntPtr database)
		{
			Handle = new GObjectHandle(database);
		}

		internal IntPtr Pointer
		{
			get { return Handle.DangerousGetHandle(); }
		}

		// A prepared view; it keeps the database open until the view is disposed.
		public View OpenView(string sql)
		{
			IntPtr error;
			IntPtr query = Native.libmsi_query_new(Pointer, Native.Utf8(sql), out error);
			if (query == IntPtr.Zero)
			{
				throw Native.Exception(error, Error.BadQuerySyntax, sql);
			}
			return new View(query, sql);
		}

		public View OpenExecute(string sql)
		{
			return OpenView(sql).Execute();
		}

		public string[] GetPrimaryKeys(string table)
		{
			IntPtr error;
			IntPtr keys = Native.libmsi_database_get_primary_keys(Pointer, Native.Utf8(table), out error);
			// On failure libmsi sets the error and leaves the record undefined.
			if (keys == IntPtr.Zero || error != IntPtr.Zero)
			{
				throw Native.Exception(error, Error.InvalidTable, table);
			}
			using (Record record = new Record(keys))
			{
				string[] names = new string[record.FieldCount];
				for (int i = 0; i < names.Length; i++)
				{
					names[i] = record.GetString(i + 1);
				}
				return names;
			}
		}

		// The value in the Property table, or null when the property is absent.
		public string GetProperty(string name)
		{
			using (View view = OpenView("SELECT `Value` FROM `Property` WHERE `Property`=?").Execute(name))
			using (Record record = view.Fetch())
			{
				return record == null ? null : record.GetString(1);
			}
		}

		public SummaryInformation GetSummaryInformation(int updateCount)
		{
			IntPtr error;
			IntPtr info = Native.libmsi_summary_info_new(Pointer, (uint)updateCount, out error);
			if (info == IntPtr.Zero)
			{
				throw Native.Exception(error, Error.FunctionFailed, "summary information");
			}
			return new SummaryInformation(info);
		}

		// Writes one table as an .idt file; a failed export leaves no file. libmsi writes the table's streams, under
		// the names the .idt gives, into a folder named after the table in the current directory if that folder
		// exists, so the export runs in the .idt's folder with that folder made (and removed again if left empty).
		public void Export(string tableName, string folderPath, string fileName)
		{
			string path = Path.GetFullPath(Path.Combine(folderPath, fileName));
			string streams = Path.Combine(Path.GetDirectoryName(path), tableName);
			bool made = !Directory.Exists(streams);
			string current = Directory.GetCurrentDirectory();
			try
			{
				Directory.CreateDirectory(streams);
				Directory.SetCurrentDirectory(Path.GetDirectoryName(path));
				using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					IntPtr error;
					int fd = (int)file.SafeFileHandle.DangerousGetHandle();
					Native.Check(Native.libmsi_database_export(Pointer, Native.Utf8(tableName), fd, out error), error, tableName);
				}
			}
			catch (MsiException)
			{
				File.Delete(path);
				throw;
			}
			finally
			{
				Directory.SetCurrentDirectory(current);
				if (made && Directory.Exists(streams) && Directory.GetFileSystemEntries(streams).Length == 0)
				{
					Directory.Delete(streams);
				}
			}
		}

		public void Commit()
		{
			IntPtr error;
			Native.Check(Native.libmsi_database_commit(Pointer, out error), error, "commit");
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}
