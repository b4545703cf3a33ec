/*
 * Holds seven operating system values, each a static instance of this class created once during
 * class initialization with its lowercase string passed to the base constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PlatformOSType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.PlatformOSType WINDOWS = new com.minonex.dim.PlatformOSType("windows");

		public static com.minonex.dim.PlatformOSType LINUX = new com.minonex.dim.PlatformOSType("linux");

		public static com.minonex.dim.PlatformOSType HPUX = new com.minonex.dim.PlatformOSType("hpux");

		public static com.minonex.dim.PlatformOSType SOLARIS = new com.minonex.dim.PlatformOSType("solaris");

		public static com.minonex.dim.PlatformOSType AIX = new com.minonex.dim.PlatformOSType("aix");

		public static com.minonex.dim.PlatformOSType MACOS = new com.minonex.dim.PlatformOSType("macos");

		public static com.minonex.dim.PlatformOSType OS400 = new com.minonex.dim.PlatformOSType("os400");

		/// <summary>
		/// Private, so the set is limited to these seven fields; an additional operating system
		/// needs a new field here.
		/// </summary>
		private PlatformOSType(System.String type) :
			base(type)
		{
		}
	}
}
