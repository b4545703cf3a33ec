/*
 * Holds seven encoding choices as static instances of this class, each created once at class
 * initialization with its string handed to the base constructor. No other instances can be made,
 * since the constructor is private.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIFileEncodingType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIFileEncodingType USE_SYSTEM = new com.minonex.dim.ASCIIFileEncodingType("useSystem");

		public static com.minonex.dim.ASCIIFileEncodingType UTF_8 = new com.minonex.dim.ASCIIFileEncodingType("utf8");

		/// <summary>
		/// The field is UTF_ASCII while its string is "utfAscii", so code that matches on the
		/// string must use that exact spelling.
		/// </summary>
		public static com.minonex.dim.ASCIIFileEncodingType UTF_ASCII = new com.minonex.dim.ASCIIFileEncodingType("utfAscii");

		public static com.minonex.dim.ASCIIFileEncodingType UTF_16 = new com.minonex.dim.ASCIIFileEncodingType("utf16");

		public static com.minonex.dim.ASCIIFileEncodingType UTF_16BE = new com.minonex.dim.ASCIIFileEncodingType("utf16be");

		public static com.minonex.dim.ASCIIFileEncodingType UTF_16LE = new com.minonex.dim.ASCIIFileEncodingType("utf16le");

		public static com.minonex.dim.ASCIIFileEncodingType ISO_8859_1 = new com.minonex.dim.ASCIIFileEncodingType("iso88591");

		private ASCIIFileEncodingType(System.String type) :
			base(type)
		{
		}
	}
}
