/*
 * Holds three update-position values as static instances. END_OF_FILE and START_OF_FILE are
 * separate objects from the like-named fields in ASCIISearchFailureReturnType, so the two types
 * cannot be mixed.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIUpdatePositionType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIUpdatePositionType END_OF_FILE = new com.minonex.dim.ASCIIUpdatePositionType("endOfFile");

		public static com.minonex.dim.ASCIIUpdatePositionType START_OF_FILE = new com.minonex.dim.ASCIIUpdatePositionType("startOfFile");

		public static com.minonex.dim.ASCIIUpdatePositionType AT_LAST_SEARCH_POSITION = new com.minonex.dim.ASCIIUpdatePositionType("atLastSearchPosition");

		private ASCIIUpdatePositionType(System.String type) :
			base(type)
		{
		}
	}
}
