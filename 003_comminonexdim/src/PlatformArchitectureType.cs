/*
 * Holds five processor architecture values, each a static instance built once at class
 * initialization with its lowercase string handed to the base constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PlatformArchitectureType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.PlatformArchitectureType X86 = new com.minonex.dim.PlatformArchitectureType("x86");

		public static com.minonex.dim.PlatformArchitectureType IA64 = new com.minonex.dim.PlatformArchitectureType("ia64");

		public static com.minonex.dim.PlatformArchitectureType AMD64 = new com.minonex.dim.PlatformArchitectureType("amd64");

		public static com.minonex.dim.PlatformArchitectureType SPARC = new com.minonex.dim.PlatformArchitectureType("sparc");

		public static com.minonex.dim.PlatformArchitectureType PARISC = new com.minonex.dim.PlatformArchitectureType("parisc");

		/// <summary>
		/// Private, so other code cannot create an architecture; adding one means declaring another
		/// field here.
		/// </summary>
		private PlatformArchitectureType(System.String type) :
			base(type)
		{
		}
	}
}
