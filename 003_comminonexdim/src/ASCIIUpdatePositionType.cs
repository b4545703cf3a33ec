using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIUpdatePositionType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIUpdatePositionType END_OF_FILE;

		public static com.minonex.dim.ASCIIUpdatePositionType START_OF_FILE;

		public static com.minonex.dim.ASCIIUpdatePositionType AT_LAST_SEARCH_POSITION;

		private ASCIIUpdatePositionType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
