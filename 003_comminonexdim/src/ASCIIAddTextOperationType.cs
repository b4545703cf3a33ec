using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIAddTextOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIAddTextOperationType ADD_LINE;

		public static com.minonex.dim.ASCIIAddTextOperationType ADD_TOKEN;

		public static com.minonex.dim.ASCIIAddTextOperationType ADD_COMMENT;

		public static com.minonex.dim.ASCIIAddTextOperationType ADD_COMMENT_LINE;

		private ASCIIAddTextOperationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
