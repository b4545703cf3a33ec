using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class IISExecutePermissionsType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.IISExecutePermissionsType NONE;

		public static com.minonex.dim.IISExecutePermissionsType SCRIPTS_ONLY;

		public static com.minonex.dim.IISExecutePermissionsType SCRIPTS_AND_EXECUTABLES;

		private IISExecutePermissionsType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
