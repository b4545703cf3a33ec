using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIISearchReturnPositionType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIISearchReturnPositionType START_OF_LINE;

		public static com.minonex.dim.ASCIISearchReturnPositionType END_OF_LINE;

		public static com.minonex.dim.ASCIISearchReturnPositionType START_OF_FIRST_TOKEN;

		public static com.minonex.dim.ASCIISearchReturnPositionType START_OF_LAST_TOKEN;

		public static com.minonex.dim.ASCIISearchReturnPositionType END_OF_LAST_TOKEN;

		private ASCIISearchReturnPositionType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
