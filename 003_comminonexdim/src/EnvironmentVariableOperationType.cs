using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class EnvironmentVariableOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.EnvironmentVariableOperationType APPEND;

		public static com.minonex.dim.EnvironmentVariableOperationType PREPEND;

		public static com.minonex.dim.EnvironmentVariableOperationType REPLACE;

		public static com.minonex.dim.EnvironmentVariableOperationType DELETE;

		private EnvironmentVariableOperationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
