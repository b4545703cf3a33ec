using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class COMRegistrationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.COMRegistrationType NONE;

		public static com.minonex.dim.COMRegistrationType EXTRACT_AT_BUILD;

		public static com.minonex.dim.COMRegistrationType SELF_REGISTER;

		public static com.minonex.dim.COMRegistrationType REGISTRY_FREE;

		private COMRegistrationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
