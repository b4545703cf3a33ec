/*
 * Holds two operations, add privileges and remove privileges, each one static instance of this
 * class built at class initialization with its string passed to the base constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsLSAPrivilegeUpdateOperationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType ADD_PRIVILEGES = new com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType("addPrivileges");

		public static com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType REMOVE_PRIVILEGES = new com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType("removePrivileges");

		/// <summary>
		/// Private, so only these two values exist.
		/// </summary>
		private WindowsLSAPrivilegeUpdateOperationType(System.String type) :
			base(type)
		{
		}
	}
}
