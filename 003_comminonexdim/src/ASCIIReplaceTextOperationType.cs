using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIReplaceTextOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIReplaceTextOperationType REPLACE_LINE;

		public static com.minonex.dim.ASCIIReplaceTextOperationType REPLACE_TOKEN;

		private ASCIIReplaceTextOperationType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
