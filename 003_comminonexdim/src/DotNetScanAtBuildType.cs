/*
 * Holds three scan-at-build choices as static instances created once during class initialization.
 * The private constructor limits the type to these, and NONE here is distinct from other types'
 * NONE fields.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class DotNetScanAtBuildType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.DotNetScanAtBuildType DEPENDENCIES_AND_PROPERTIES = new com.minonex.dim.DotNetScanAtBuildType("dependenciesAndProperties");

		public static com.minonex.dim.DotNetScanAtBuildType PROPERTIES = new com.minonex.dim.DotNetScanAtBuildType("properties");

		public static com.minonex.dim.DotNetScanAtBuildType NONE = new com.minonex.dim.DotNetScanAtBuildType("none");

		private DotNetScanAtBuildType(System.String type) :
			base(type)
		{
		}
	}
}
