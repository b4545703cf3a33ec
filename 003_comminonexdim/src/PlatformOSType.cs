using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PlatformOSType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.PlatformOSType WINDOWS;

		public static com.minonex.dim.PlatformOSType LINUX;

		public static com.minonex.dim.PlatformOSType HPUX;

		public static com.minonex.dim.PlatformOSType SOLARIS;

		public static com.minonex.dim.PlatformOSType AIX;

		public static com.minonex.dim.PlatformOSType MACOS;

		public static com.minonex.dim.PlatformOSType OS400;

		private PlatformOSType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
