// Stand-in for the maker's managed wrapper over Windows Installer: the calls into Debian's libmsi
// (libmsi.so.0) and the few glib/gobject/gio calls it needs, and the libmsi error codes as Win32 numbers.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MinoNex.Interop.Msi
{
	internal static class Native
	{
		const string Lib = "libmsi.so.0";
		const string GLib = "libglib-2.0.so.0";
		const string GObject = "libgobject-2.0.so.0";
		const string Gio = "libgio-2.0.so.0";

		[StructLayout(LayoutKind.Sequential)]
		struct GError
		{
			public uint Domain;
			public int Code;
			public IntPtr Message;
		}

		[DllImport(Lib)] internal static extern IntPtr libmsi_database_new(byte[] path, uint flags, byte[] persist, out IntPtr error);
		[DllImport(Lib)] internal static extern bool libmsi_database_commit(IntPtr db, out IntPtr error);
		[DllImport(Lib)] internal static extern IntPtr libmsi_database_get_primary_keys(IntPtr db, byte[] table, out IntPtr error);
		[DllImport(Lib)] internal static extern bool libmsi_database_export(IntPtr db, byte[] table, int fd, out IntPtr error);
		[DllImport(Lib)] internal static extern IntPtr libmsi_query_new(IntPtr db, byte[] query, out IntPtr error);
		[DllImport(Lib)] internal static extern bool libmsi_query_execute(IntPtr query, IntPtr record, out IntPtr error);
		[DllImport(Lib)] internal static extern IntPtr libmsi_query_fetch(IntPtr query, out IntPtr error);
		[DllImport(Lib)] internal static extern bool libmsi_query_close(IntPtr query, out IntPtr error);
		[DllImport(Lib)] internal static extern IntPtr libmsi_query_get_column_info(IntPtr query, int info, out IntPtr error);
		[DllImport(Lib)] internal static extern IntPtr libmsi_record_new(uint count);
		[DllImport(Lib)] internal static extern bool libmsi_record_clear(IntPtr record);
		[DllImport(Lib)] internal static extern uint libmsi_record_get_field_count(IntPtr record);
		[DllImport(Lib)] internal static extern bool libmsi_record_is_null(IntPtr record, uint field);
		[DllImport(Lib)] internal static extern bool libmsi_record_set_int(IntPtr record, uint field, int value);
		[DllImport(Lib)] internal static extern int libmsi_record_get_int(IntPtr record, uint field);
		[DllImport(Lib)] internal static extern bool libmsi_record_set_string(IntPtr record, uint field, byte[] value);
		[DllImport(Lib)] internal static extern IntPtr libmsi_record_get_string(IntPtr record, uint field);
		[DllImport(Lib)] internal static extern bool libmsi_record_load_stream(IntPtr record, uint field, byte[] filename);
		[DllImport(Lib)] internal static extern IntPtr libmsi_record_get_stream(IntPtr record, uint field);
		[DllImport(Lib)] internal static extern IntPtr libmsi_summary_info_new(IntPtr db, uint updateCount, out IntPtr error);
		[DllImport(Lib)] internal static extern int libmsi_summary_info_get_property_type(IntPtr si, int property, out IntPtr error);
		[DllImport(Lib)] internal static extern IntPtr libmsi_summary_info_get_string(IntPtr si, int property, out IntPtr error);
		[DllImport(Lib)] internal static extern int libmsi_summary_info_get_int(IntPtr si, int property, out IntPtr error);
		[DllImport(Lib)] internal static extern ulong libmsi_summary_info_get_filetime(IntPtr si, int property, out IntPtr error);
		[DllImport(GLib)] internal static extern void g_free(IntPtr memory);
		[DllImport(GLib)] static extern void g_error_free(IntPtr error);
		[DllImport(GObject)] internal static extern void g_object_unref(IntPtr instance);
		[DllImport(Gio)] internal static extern bool g_seekable_seek(IntPtr seekable, long offset, int type, IntPtr cancellable, out IntPtr error);
		[DllImport(Gio)] internal static extern long g_seekable_tell(IntPtr seekable);
		[DllImport(Gio)] internal static extern IntPtr g_input_stream_read(IntPtr stream, byte[] buffer, UIntPtr count, IntPtr cancellable, out IntPtr error);

		// A NUL-terminated UTF-8 copy of a string, or null.
		internal static byte[] Utf8(string text)
		{
			return text == null ? null : Encoding.UTF8.GetBytes(text + "\0");
		}

		internal static string FromUtf8(IntPtr text)
		{
			if (text == IntPtr.Zero)
			{
				return null;
			}
			int length = 0;
			while (Marshal.ReadByte(text, length) != 0)
			{
				length++;
			}
			byte[] bytes = new byte[length];
			Marshal.Copy(text, bytes, 0, length);
			return Encoding.UTF8.GetString(bytes);
		}

		// libmsi's LibmsiResultError codes, in order, as the installer's Win32 numbers.
		static readonly Error[] Errors =
		{
			Error.Success, Error.AccessDenied, Error.InvalidHandle, Error.NotEnoughMemory, Error.InvalidData,
			Error.OutOfMemory, Error.InvalidParameter, Error.OpenFailed, Error.CallNotImplemented, Error.MoreData,
			Error.NoMoreItems, Error.NotFound, Error.UnknownProperty, Error.BadQuerySyntax, Error.InvalidField,
			Error.FunctionFailed, Error.InvalidTable, Error.DatatypeMismatch, Error.InvalidDatatype
		};

		// Frees the GError and gives the MsiException for it; what is the subject of the failed call.
		// The fallback code serves when there is no GError, or always when keep is set.
		internal static MsiException Exception(IntPtr error, Error fallback, string what, bool keep = false)
		{
			Error code = fallback;
			string message = null;
			if (error != IntPtr.Zero)
			{
				GError e = (GError)Marshal.PtrToStructure(error, typeof(GError));
				if (e.Code >= 0 && e.Code < Errors.Length && e.Code != 0 && !keep)
				{
					code = Errors[e.Code];
				}
				message = FromUtf8(e.Message);
				g_error_free(error);
			}
			return new MsiException(code, string.Format("{0} ({1}): {2}{3}", code, (int)code, what,
				string.IsNullOrEmpty(message) ? "" : " - " + message));
		}

		internal static void Check(bool ok, IntPtr error, string what)
		{
			if (!ok || error != IntPtr.Zero)
			{
				throw Exception(error, Error.FunctionFailed, what);
			}
		}
	}

	// A reference held on a libmsi GObject; released with g_object_unref.
	internal sealed class GObjectHandle : SafeHandle
	{
		internal GObjectHandle(IntPtr handle) : base(IntPtr.Zero, true)
		{
			SetHandle(handle);
		}

		public override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		/// <summary>
		/// Drops a GObject reference with g_object_unref, where a wrapper over Windows Installer
		/// itself closes its handles with MsiCloseHandle.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			Native.g_object_unref(handle);
			return true;
		}
	}
}
