/*
 * Holds four authentication settings as static instances of this class, each created once with its
 * string handed to the base constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class IISAccessAuthenticationType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.IISAccessAuthenticationType NONE = new com.minonex.dim.IISAccessAuthenticationType("none");

		public static com.minonex.dim.IISAccessAuthenticationType INTEGRATED_WINDOWS = new com.minonex.dim.IISAccessAuthenticationType("integratedWindows");

		public static com.minonex.dim.IISAccessAuthenticationType BASIC = new com.minonex.dim.IISAccessAuthenticationType("basic");

		/// <summary>
		/// Kept as its own value with the string "basicAndIntegratedWindows", not as a combination
		/// of BASIC and INTEGRATED_WINDOWS; nothing in this class combines values.
		/// </summary>
		public static com.minonex.dim.IISAccessAuthenticationType BASIC_AND_INTEGRATED_WINDOWS = new com.minonex.dim.IISAccessAuthenticationType("basicAndIntegratedWindows");

		private IISAccessAuthenticationType(System.String type) :
			base(type)
		{
		}
	}
}
