using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class DotNetScanAtBuildType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.DotNetScanAtBuildType DEPENDENCIES_AND_PROPERTIES;

		public static com.minonex.dim.DotNetScanAtBuildType PROPERTIES;

		public static com.minonex.dim.DotNetScanAtBuildType NONE;

		private DotNetScanAtBuildType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
