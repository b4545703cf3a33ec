using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IIISAccessAuthenticationTypeFactory;")]
	public class IISAccessAuthenticationTypeFactory : IIISAccessAuthenticationTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.IISAccessAuthenticationType getNoneType()
		{
			return MinoNex.DIMAutomation.IISAccessAuthenticationType.NONE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.IISAccessAuthenticationType getIntegratedWindowsType()
		{
			return MinoNex.DIMAutomation.IISAccessAuthenticationType.INTEGRATED_WINDOWS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.IISAccessAuthenticationType getBasicType()
		{
			return MinoNex.DIMAutomation.IISAccessAuthenticationType.BASIC;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.IISAccessAuthenticationType getBasicAndIntegratedWindowsType()
		{
			return MinoNex.DIMAutomation.IISAccessAuthenticationType.BASIC_AND_INTEGRATED_WINDOWS;
		}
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
