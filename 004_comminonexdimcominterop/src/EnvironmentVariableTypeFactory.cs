/*
 * Lets COM clients get the USER and SYSTEM values of EnvironmentVariableType by calling methods on
 * a factory object. It has no fields, so the getters share no state and need no call order.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// Under ClassInterfaceType.None, COM callers see only the members of
	/// IEnvironmentVariableTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IEnvironmentVariableTypeFactory;")]
	public class EnvironmentVariableTypeFactory : IEnvironmentVariableTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.EnvironmentVariableType getUserType()
		{
			return com.minonex.dim.EnvironmentVariableType.USER;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.EnvironmentVariableType getSystemType()
		{
			return com.minonex.dim.EnvironmentVariableType.SYSTEM;
		}
		public EnvironmentVariableTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the copy, and a throw there stops the clone.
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
