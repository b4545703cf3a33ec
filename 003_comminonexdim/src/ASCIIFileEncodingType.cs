using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIIFileEncodingType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIIFileEncodingType USE_SYSTEM;

		public static com.minonex.dim.ASCIIFileEncodingType UTF_8;

		public static com.minonex.dim.ASCIIFileEncodingType UTF_ASCII;

		public static com.minonex.dim.ASCIIFileEncodingType UTF_16;

		public static com.minonex.dim.ASCIIFileEncodingType UTF_16BE;

		public static com.minonex.dim.ASCIIFileEncodingType UTF_16LE;

		public static com.minonex.dim.ASCIIFileEncodingType ISO_8859_1;

		private ASCIIFileEncodingType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
