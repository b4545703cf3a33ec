using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class IISApplicationProtectionType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.IISApplicationProtectionType LOW;

		public static com.minonex.dim.IISApplicationProtectionType MEDIUM;

		public static com.minonex.dim.IISApplicationProtectionType HIGH;

		private IISApplicationProtectionType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
