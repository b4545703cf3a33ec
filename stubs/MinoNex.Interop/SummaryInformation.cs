// Stand-in for the maker's managed wrapper over Windows Installer: summary information, held as a
// libmsi LibmsiSummaryInfo.
using System;

namespace MinoNex.Interop.Msi
{
	public class SummaryInformation : IDisposable
	{
		readonly GObjectHandle Handle;

		internal SummaryInformation(IntPtr info)
		{
			Handle = new GObjectHandle(info);
		}

		// An int, a string, a DateTime, or null for an empty property.
		public object GetProperty(SummaryInfoProperty property)
		{
			IntPtr info = Handle.DangerousGetHandle();
			IntPtr error;
			int type = Native.libmsi_summary_info_get_property_type(info, (int)property, out error);
			Native.Check(true, error, property.ToString());
			object value = null;
			switch (type)
			{
				case 1:
					value = Native.libmsi_summary_info_get_int(info, (int)property, out error);
					break;
				case 2:
					value = Native.FromUtf8(Native.libmsi_summary_info_get_string(info, (int)property, out error));
					break;
				case 3:
					value = DateTime.FromFileTime((long)Native.libmsi_summary_info_get_filetime(info, (int)property, out error));
					break;
			}
			Native.Check(true, error, property.ToString());
			return value;
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}
