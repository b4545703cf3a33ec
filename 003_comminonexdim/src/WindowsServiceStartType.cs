using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsServiceStartType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.WindowsServiceStartType AUTOMATIC;

		public static com.minonex.dim.WindowsServiceStartType ON_DEMAND;

		public static com.minonex.dim.WindowsServiceStartType BY_OS_LOADER;

		public static com.minonex.dim.WindowsServiceStartType SYSTEM;

		public static com.minonex.dim.WindowsServiceStartType DISABLED;

		private WindowsServiceStartType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
