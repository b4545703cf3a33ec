/*
 * Gives COM callers the four IISAccessAuthenticationType values, from NONE to
 * BASIC_AND_INTEGRATED_WINDOWS, each through its own getter. The factory has no fields, so one
 * instance can serve any number of calls in any order.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is generated, so COM callers can use only the members of
	/// IIISAccessAuthenticationTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IIISAccessAuthenticationTypeFactory;")]
	public class IISAccessAuthenticationTypeFactory : IIISAccessAuthenticationTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISAccessAuthenticationType getNoneType()
		{
			return com.minonex.dim.IISAccessAuthenticationType.NONE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISAccessAuthenticationType getIntegratedWindowsType()
		{
			return com.minonex.dim.IISAccessAuthenticationType.INTEGRATED_WINDOWS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISAccessAuthenticationType getBasicType()
		{
			return com.minonex.dim.IISAccessAuthenticationType.BASIC;
		}
		
		/// <summary>
		/// The combined value is a constant of its own. This code does not build it from BASIC and
		/// INTEGRATED_WINDOWS.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISAccessAuthenticationType getBasicAndIntegratedWindowsType()
		{
			return com.minonex.dim.IISAccessAuthenticationType.BASIC_AND_INTEGRATED_WINDOWS;
		}
		/// <summary>
		/// COM needs a public parameterless constructor to create the object.
		/// </summary>
		public IISAccessAuthenticationTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
