using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class EnvironmentVariableType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.EnvironmentVariableType USER;

		public static com.minonex.dim.EnvironmentVariableType SYSTEM;

		private EnvironmentVariableType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
