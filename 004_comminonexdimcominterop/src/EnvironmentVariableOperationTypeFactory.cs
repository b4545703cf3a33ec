/*
 * Exposes the APPEND, PREPEND, REPLACE and DELETE constants of EnvironmentVariableOperationType as
 * instance methods for COM interop, since a COM interface carries no static members. The class
 * keeps no fields, so calls may come in any order and each result rests only on the matching
 * static member.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None means COM sees only IEnvironmentVariableOperationTypeFactory, so any
	/// new getter must also be declared there.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IEnvironmentVariableOperationTypeFactory;")]
	public class EnvironmentVariableOperationTypeFactory : IEnvironmentVariableOperationTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.EnvironmentVariableOperationType getAppendType()
		{
			return com.minonex.dim.EnvironmentVariableOperationType.APPEND;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.EnvironmentVariableOperationType getPrependType()
		{
			return com.minonex.dim.EnvironmentVariableOperationType.PREPEND;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.EnvironmentVariableOperationType getReplaceType()
		{
			return com.minonex.dim.EnvironmentVariableOperationType.REPLACE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.EnvironmentVariableOperationType getDeleteType()
		{
			return com.minonex.dim.EnvironmentVariableOperationType.DELETE;
		}
		public EnvironmentVariableOperationTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		virtual public System.Object MemberwiseClone()
		{
			// If ObjectImpl.clone throws, the shallow copy below is never made.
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
