using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIDeleteTextOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIDeleteTextOperationType DELETE_LINE;

		public static com.minonex.dim.ASCIIDeleteTextOperationType DELETE_TOKEN;

		private ASCIIDeleteTextOperationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
