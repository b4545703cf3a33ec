/*
 * Holds two delete-text operation values, line and token, each a single static instance that hands
 * its string to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIDeleteTextOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIDeleteTextOperationType DELETE_LINE = new com.minonex.dim.ASCIIDeleteTextOperationType("deleteLine");

		public static com.minonex.dim.ASCIIDeleteTextOperationType DELETE_TOKEN = new com.minonex.dim.ASCIIDeleteTextOperationType("deleteToken");

		/// <summary>
		/// Private constructor limits the set to these two fields.
		/// </summary>
		private ASCIIDeleteTextOperationType(System.String type) :
			base(type)
		{
		}
	}
}
