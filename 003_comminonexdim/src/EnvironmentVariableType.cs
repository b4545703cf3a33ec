/*
 * Holds two environment variable scopes, user and system, each one static instance. SYSTEM here is
 * not interchangeable with WindowsServiceStartType.SYSTEM despite the shared string.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class EnvironmentVariableType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.EnvironmentVariableType USER = new com.minonex.dim.EnvironmentVariableType("user");

		public static com.minonex.dim.EnvironmentVariableType SYSTEM = new com.minonex.dim.EnvironmentVariableType("system");

		private EnvironmentVariableType(System.String type) :
			base(type)
		{
		}
	}
}
