/*
 * Holds three execute-permission settings as static instances. The private constructor keeps the
 * set fixed, and NONE here is a distinct type from the other NONE fields that carry "none".
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class IISExecutePermissionsType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.IISExecutePermissionsType NONE = new com.minonex.dim.IISExecutePermissionsType("none");

		public static com.minonex.dim.IISExecutePermissionsType SCRIPTS_ONLY = new com.minonex.dim.IISExecutePermissionsType("scriptsOnly");

		public static com.minonex.dim.IISExecutePermissionsType SCRIPTS_AND_EXECUTABLES = new com.minonex.dim.IISExecutePermissionsType("scriptsAndExecutables");

		private IISExecutePermissionsType(System.String type) :
			base(type)
		{
		}
	}
}
