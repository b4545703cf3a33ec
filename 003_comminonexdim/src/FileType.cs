/*
 * Holds three file-type values as static instances. AUTOMATIC is a separate object and type from
 * WindowsServiceStartType.AUTOMATIC, though both carry "automatic".
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class FileType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.FileType AUTOMATIC = new com.minonex.dim.FileType("automatic");

		public static com.minonex.dim.FileType ASCII = new com.minonex.dim.FileType("ascii");

		public static com.minonex.dim.FileType BINARY = new com.minonex.dim.FileType("binary");

		private FileType(System.String type) :
			base(type)
		{
		}
	}
}
