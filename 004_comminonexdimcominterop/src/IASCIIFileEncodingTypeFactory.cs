/*
 * Declares a COM interface whose seven getters each return one ASCIIFileEncodingType value: the
 * system default, UTF-8, the value named UTFASCII, UTF-16, UTF-16 big-endian, UTF-16
 * little-endian, and ISO-8859-1.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IASCIIFileEncodingTypeFactory
	{
		ASCIIFileEncodingType getUseSystemType();
		
		ASCIIFileEncodingType getUTF8Type();
		
		ASCIIFileEncodingType getUTFASCIIType();
		
		ASCIIFileEncodingType getUTF16Type();
		
		ASCIIFileEncodingType getUTF16BEType();
		
		ASCIIFileEncodingType getUTF16LEType();
		
		ASCIIFileEncodingType getISO88591Type();
	}
}
