using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsServiceType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.WindowsServiceType OWN_PROCESS;

		public static com.minonex.dim.WindowsServiceType SHARE_PROCESS;

		private WindowsServiceType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
