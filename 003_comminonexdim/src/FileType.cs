using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class FileType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.FileType AUTOMATIC;

		public static com.minonex.dim.FileType ASCII;

		public static com.minonex.dim.FileType BINARY;

		private FileType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
