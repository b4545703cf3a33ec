/*
 * Holds two replace-text operation values, line and token, kept as single static instances whose
 * strings go to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIReplaceTextOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIReplaceTextOperationType REPLACE_LINE = new com.minonex.dim.ASCIIReplaceTextOperationType("replaceLine");

		public static com.minonex.dim.ASCIIReplaceTextOperationType REPLACE_TOKEN = new com.minonex.dim.ASCIIReplaceTextOperationType("replaceToken");

		/// <summary>
		/// Private, so callers can only use the two fields above.
		/// </summary>
		private ASCIIReplaceTextOperationType(System.String type) :
			base(type)
		{
		}
	}
}
