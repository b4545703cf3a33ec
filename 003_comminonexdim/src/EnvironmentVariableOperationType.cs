/*
 * Holds four operations on an environment variable, each a static instance of this class created
 * with its string at class initialization.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class EnvironmentVariableOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		/// <summary>
		/// APPEND is a different type from XmlAttributeUpdateOperationType.APPEND even though both
		/// carry "append", so one cannot be passed where the other is expected.
		/// </summary>
		public static com.minonex.dim.EnvironmentVariableOperationType APPEND = new com.minonex.dim.EnvironmentVariableOperationType("append");

		public static com.minonex.dim.EnvironmentVariableOperationType PREPEND = new com.minonex.dim.EnvironmentVariableOperationType("prepend");

		public static com.minonex.dim.EnvironmentVariableOperationType REPLACE = new com.minonex.dim.EnvironmentVariableOperationType("replace");

		public static com.minonex.dim.EnvironmentVariableOperationType DELETE = new com.minonex.dim.EnvironmentVariableOperationType("delete");

		private EnvironmentVariableOperationType(System.String type) :
			base(type)
		{
		}
	}
}
