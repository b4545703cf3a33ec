// Stand-in for the maker's managed wrapper over Windows Installer: a record, held as a libmsi LibmsiRecord.
using System;
using System.IO;

namespace MinoNex.Interop.Msi
{
	public interface IRecord
	{
		void ClearData();
		int DataSize(int field);
		int FieldCount { get; }
		int GetInteger(int field);
		string GetString(int field);
		bool IsNull(int field);
		byte[] ReadStream(int field, int length);
		byte[] ReadStream(int field);
		void SetInteger(int field, int value);
		void SetStream(int field, string filePath);
		void SetString(int field, string value);
	}

	public class Record : IRecord, IDisposable
	{
		internal readonly GObjectHandle Handle;

		public Record(int fieldCount) : this(Native.libmsi_record_new((uint)fieldCount))
		{
		}

		internal Record(IntPtr handle)
		{
			Handle = new GObjectHandle(handle);
		}

		internal IntPtr Pointer
		{
			get { return Handle.DangerousGetHandle(); }
		}

		// A record holding the values in fields 1..n: an int as an integer, null as null, anything else as a string.
		public static Record FromValues(params object[] values)
		{
			Record record = new Record(values.Length);
			for (int i = 0; i < values.Length; i++)
			{
				if (values[i] is int)
				{
					record.SetInteger(i + 1, (int)values[i]);
				}
				else if (values[i] != null)
				{
					record.SetString(i + 1, Convert.ToString(values[i]));
				}
			}
			return record;
		}

		public int FieldCount
		{
			get { return (int)Native.libmsi_record_get_field_count(Pointer); }
		}

		public void ClearData()
		{
			Native.libmsi_record_clear(Pointer);
		}

		public bool IsNull(int field)
		{
			return Native.libmsi_record_is_null(Pointer, (uint)field);
		}

		// Int32.MinValue for a null field.
		public int GetInteger(int field)
		{
			if (IsNull(field))
			{
				return Int32.MinValue;
			}
			return Native.libmsi_record_get_int(Pointer, (uint)field);
		}

		// "" for a null field.
		public string GetString(int field)
		{
			if (IsNull(field))
			{
				return "";
			}
			IntPtr text = Native.libmsi_record_get_string(Pointer, (uint)field);
			string value = Native.FromUtf8(text) ?? "";
			Native.g_free(text);
			return value;
		}

		public void SetInteger(int field, int value)
		{
			Native.libmsi_record_set_int(Pointer, (uint)field, value);
		}

		public void SetString(int field, string value)
		{
			Native.libmsi_record_set_string(Pointer, (uint)field, Native.Utf8(value));
		}

		public void SetStream(int field, string filePath)
		{
			if (!Native.libmsi_record_load_stream(Pointer, (uint)field, Native.Utf8(filePath)))
			{
				throw new MsiException(Error.OpenFailed, "Cannot read the stream from " + filePath);
			}
		}

		// The stream's length for a stream field, 4 for an integer, the length of a string, 0 for null.
		public int DataSize(int field)
		{
			if (IsNull(field))
			{
				return 0;
			}
			IntPtr stream = Native.libmsi_record_get_stream(Pointer, (uint)field);
			if (stream != IntPtr.Zero)
			{
				try
				{
					IntPtr error;
					Native.Check(Native.g_seekable_seek(stream, 0, 2, IntPtr.Zero, out error), error, "stream size");
					return (int)Native.g_seekable_tell(stream);
				}
				finally
				{
					Native.g_object_unref(stream);
				}
			}
			return GetInteger(field) != int.MinValue ? 4 : GetString(field).Length;
		}

		public byte[] ReadStream(int field)
		{
			return ReadStream(field, int.MaxValue);
		}

		// Up to length bytes from the start of a stream field; empty for a field without a stream.
		public byte[] ReadStream(int field, int length)
		{
			IntPtr stream = Native.libmsi_record_get_stream(Pointer, (uint)field);
			if (stream == IntPtr.Zero)
			{
				return new byte[0];
			}
			try
			{
				MemoryStream data = new MemoryStream();
				byte[] buffer = new byte[65536];
				while (data.Length < length)
				{
					IntPtr error;
					int want = (int)Math.Min(buffer.Length, length - data.Length);
					long read = (long)Native.g_input_stream_read(stream, buffer, (UIntPtr)want, IntPtr.Zero, out error);
					Native.Check(read >= 0, error, "stream read");
					if (read == 0)
					{
						break;
					}
					data.Write(buffer, 0, (int)read);
				}
				return data.ToArray();
			}
			finally
			{
				Native.g_object_unref(stream);
			}
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}
