/*
 * Holds three values for what a failed search returns, each one static instance. START_OF_FILE and
 * END_OF_FILE here are distinct objects and types from the same-named fields in
 * ASCIIUpdatePositionType, even though they share the strings "startOfFile" and "endOfFile".
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIISearchFailureReturnType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIISearchFailureReturnType START_OF_FILE = new com.minonex.dim.ASCIISearchFailureReturnType("startOfFile");

		public static com.minonex.dim.ASCIISearchFailureReturnType END_OF_FILE = new com.minonex.dim.ASCIISearchFailureReturnType("endOfFile");

		public static com.minonex.dim.ASCIISearchFailureReturnType NO_ACTION = new com.minonex.dim.ASCIISearchFailureReturnType("noAction");

		private ASCIISearchFailureReturnType(System.String type) :
			base(type)
		{
		}
	}
}
