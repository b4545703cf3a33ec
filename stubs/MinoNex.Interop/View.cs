// Stand-in for the maker's managed wrapper over Windows Installer: a view, held as a libmsi LibmsiQuery
// (which keeps its own reference on the database).
using System;
using System.Collections;
using System.Collections.Generic;

namespace MinoNex.Interop.Msi
{
	public interface IView : IEnumerable<IRecord>, IDisposable
	{
		View Execute(params object[] parameters);
		View Execute();
		Record Fetch();
		string[] GetColumnNames();
		string[] GetColumnTypes();
	}

	public class View : IView
	{
		readonly GObjectHandle Handle;
		readonly string Sql;
		Record Parameters;

		internal View(IntPtr query, string sql)
		{
			Handle = new GObjectHandle(query);
			Sql = sql;
		}

		IntPtr Pointer
		{
			get { return Handle.DangerousGetHandle(); }
		}

		public View Execute()
		{
			return Execute((Record)null);
		}

		// Binds the values to the ? markers in order.
		public View Execute(params object[] parameters)
		{
			return Execute(parameters == null || parameters.Length == 0 ? null : Record.FromValues(parameters));
		}

		// Runs the view again from its start; a null record means no parameters.
		public View Execute(Record parameters)
		{
			IntPtr error;
			// Closing a view that never ran fails harmlessly; only its GError is freed.
			if (!Native.libmsi_query_close(Pointer, out error) && error != IntPtr.Zero)
			{
				Native.Exception(error, Error.FunctionFailed, Sql);
			}
			Parameters = parameters;
			bool ok = Native.libmsi_query_execute(Pointer, parameters == null ? IntPtr.Zero : parameters.Pointer, out error);
			Native.Check(ok, error, Sql);
			GC.KeepAlive(parameters);
			return this;
		}

		// The next row, or null after the last.
		public Record Fetch()
		{
			IntPtr error;
			IntPtr record = Native.libmsi_query_fetch(Pointer, out error);
			if (record == IntPtr.Zero)
			{
				MsiException e = error == IntPtr.Zero ? null : Native.Exception(error, Error.FunctionFailed, Sql);
				if (e != null && e.MsiError != Error.NoMoreItems)
				{
					throw e;
				}
				return null;
			}
			return new Record(record);
		}

		public string[] GetColumnNames()
		{
			return ColumnInfo(0);
		}

		public string[] GetColumnTypes()
		{
			return ColumnInfo(1);
		}

		string[] ColumnInfo(int which)
		{
			IntPtr error;
			IntPtr info = Native.libmsi_query_get_column_info(Pointer, which, out error);
			Native.Check(info != IntPtr.Zero, error, Sql);
			using (Record record = new Record(info))
			{
				string[] values = new string[record.FieldCount];
				for (int i = 0; i < values.Length; i++)
				{
					values[i] = record.GetString(i + 1);
				}
				return values;
			}
		}

		// Runs the view again with the parameters of the last Execute and yields each row.
		public IEnumerator<IRecord> GetEnumerator()
		{
			Execute(Parameters);
			for (Record record = Fetch(); record != null; record = Fetch())
			{
				yield return record;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}
