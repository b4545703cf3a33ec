using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PlatformArchitectureType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.PlatformArchitectureType X86;

		public static com.minonex.dim.PlatformArchitectureType IA64;

		public static com.minonex.dim.PlatformArchitectureType AMD64;

		public static com.minonex.dim.PlatformArchitectureType SPARC;

		public static com.minonex.dim.PlatformArchitectureType PARISC;

		private PlatformArchitectureType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
