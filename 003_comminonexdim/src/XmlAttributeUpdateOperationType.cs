using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class XmlAttributeUpdateOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.XmlAttributeUpdateOperationType CREATE;

		public static com.minonex.dim.XmlAttributeUpdateOperationType REMOVE;

		public static com.minonex.dim.XmlAttributeUpdateOperationType APPEND;

		private XmlAttributeUpdateOperationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
