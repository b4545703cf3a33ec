/*
 * Holds five service start modes, each a static instance of this class created at class
 * initialization.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsServiceStartType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		/// <summary>
		/// AUTOMATIC and SYSTEM share their strings with FileType.AUTOMATIC and
		/// EnvironmentVariableType.SYSTEM, but they are different types and objects, so they cannot
		/// be swapped.
		/// </summary>
		public static com.minonex.dim.WindowsServiceStartType AUTOMATIC = new com.minonex.dim.WindowsServiceStartType("automatic");

		public static com.minonex.dim.WindowsServiceStartType ON_DEMAND = new com.minonex.dim.WindowsServiceStartType("onDemand");

		/// <summary>
		/// The string is "byOsLoader", with Os in mixed case.
		/// </summary>
		public static com.minonex.dim.WindowsServiceStartType BY_OS_LOADER = new com.minonex.dim.WindowsServiceStartType("byOsLoader");

		public static com.minonex.dim.WindowsServiceStartType SYSTEM = new com.minonex.dim.WindowsServiceStartType("system");

		public static com.minonex.dim.WindowsServiceStartType DISABLED = new com.minonex.dim.WindowsServiceStartType("disabled");

		private WindowsServiceStartType(System.String type) :
			base(type)
		{
		}
	}
}
