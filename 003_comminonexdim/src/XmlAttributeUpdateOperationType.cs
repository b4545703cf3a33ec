/*
 * Holds three attribute update operations, create, remove and append, as static instances of this
 * class. APPEND is a separate type from EnvironmentVariableOperationType.APPEND, though both carry
 * "append".
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class XmlAttributeUpdateOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.XmlAttributeUpdateOperationType CREATE = new com.minonex.dim.XmlAttributeUpdateOperationType("create");

		public static com.minonex.dim.XmlAttributeUpdateOperationType REMOVE = new com.minonex.dim.XmlAttributeUpdateOperationType("remove");

		public static com.minonex.dim.XmlAttributeUpdateOperationType APPEND = new com.minonex.dim.XmlAttributeUpdateOperationType("append");

		/// <summary>
		/// Private constructor limits the set to these three fields.
		/// </summary>
		private XmlAttributeUpdateOperationType(System.String type) :
			base(type)
		{
		}
	}
}
