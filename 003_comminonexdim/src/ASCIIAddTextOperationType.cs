/*
 * Holds a fixed set of four add-text operation values as public static instances, each built once
 * during class initialization with its string passed up to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIAddTextOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIAddTextOperationType ADD_LINE = new com.minonex.dim.ASCIIAddTextOperationType("addLine");

		public static com.minonex.dim.ASCIIAddTextOperationType ADD_TOKEN = new com.minonex.dim.ASCIIAddTextOperationType("addToken");

		public static com.minonex.dim.ASCIIAddTextOperationType ADD_COMMENT = new com.minonex.dim.ASCIIAddTextOperationType("addComment");

		public static com.minonex.dim.ASCIIAddTextOperationType ADD_COMMENT_LINE = new com.minonex.dim.ASCIIAddTextOperationType("addCommentLine");

		/// <summary>
		/// Private, so the four fields above are the only instances other code can obtain without
		/// reflection.
		/// </summary>
		private ASCIIAddTextOperationType(System.String type) :
			base(type)
		{
		}
	}
}
