using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIISearchFailureReturnType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIISearchFailureReturnType START_OF_FILE;

		public static com.minonex.dim.ASCIISearchFailureReturnType END_OF_FILE;

		public static com.minonex.dim.ASCIISearchFailureReturnType NO_ACTION;

		private ASCIISearchFailureReturnType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
