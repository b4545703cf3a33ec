/*
 * Holds five positions a search can report, from line start and end to first and last token
 * boundaries. Each is a static instance of this class, given its string when it is created.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	/// AutoDispatch gives COM clients a late-bound dispatch interface to this class rather than a
	/// fixed vtable layout.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIISearchReturnPositionType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIISearchReturnPositionType START_OF_LINE = new com.minonex.dim.ASCIISearchReturnPositionType("startOfLine");

		public static com.minonex.dim.ASCIISearchReturnPositionType END_OF_LINE = new com.minonex.dim.ASCIISearchReturnPositionType("endOfLine");

		public static com.minonex.dim.ASCIISearchReturnPositionType START_OF_FIRST_TOKEN = new com.minonex.dim.ASCIISearchReturnPositionType("startOfFirstToken");

		public static com.minonex.dim.ASCIISearchReturnPositionType START_OF_LAST_TOKEN = new com.minonex.dim.ASCIISearchReturnPositionType("startOfLastToken");

		public static com.minonex.dim.ASCIISearchReturnPositionType END_OF_LAST_TOKEN = new com.minonex.dim.ASCIISearchReturnPositionType("endOfLastToken");

		private ASCIISearchReturnPositionType(System.String type) :
			base(type)
		{
		}
	}
}
