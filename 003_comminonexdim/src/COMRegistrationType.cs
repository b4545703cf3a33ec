/*
 * Holds four COM registration choices, each a static instance of this class. Its NONE field is a
 * different object and type from the NONE fields of DotNetScanAtBuildType and the IIS types,
 * though all of them carry "none".
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class COMRegistrationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.COMRegistrationType NONE = new com.minonex.dim.COMRegistrationType("none");

		public static com.minonex.dim.COMRegistrationType EXTRACT_AT_BUILD = new com.minonex.dim.COMRegistrationType("extractAtBuild");

		public static com.minonex.dim.COMRegistrationType SELF_REGISTER = new com.minonex.dim.COMRegistrationType("selfRegister");

		public static com.minonex.dim.COMRegistrationType REGISTRY_FREE = new com.minonex.dim.COMRegistrationType("registryFree");

		private COMRegistrationType(System.String type) :
			base(type)
		{
		}
	}
}
