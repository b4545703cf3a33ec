using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class IISAccessAuthenticationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.IISAccessAuthenticationType NONE;

		public static com.minonex.dim.IISAccessAuthenticationType INTEGRATED_WINDOWS;

		public static com.minonex.dim.IISAccessAuthenticationType BASIC;

		public static com.minonex.dim.IISAccessAuthenticationType BASIC_AND_INTEGRATED_WINDOWS;

		private IISAccessAuthenticationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
