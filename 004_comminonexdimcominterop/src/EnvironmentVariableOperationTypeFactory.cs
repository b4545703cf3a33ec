using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IEnvironmentVariableOperationTypeFactory;")]
	public class EnvironmentVariableOperationTypeFactory : IEnvironmentVariableOperationTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.EnvironmentVariableOperationType getAppendType()
		{
			return MinoNex.DIMAutomation.EnvironmentVariableOperationType.APPEND;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.EnvironmentVariableOperationType getPrependType()
		{
			return MinoNex.DIMAutomation.EnvironmentVariableOperationType.PREPEND;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.EnvironmentVariableOperationType getReplaceType()
		{
			return MinoNex.DIMAutomation.EnvironmentVariableOperationType.REPLACE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.EnvironmentVariableOperationType getDeleteType()
		{
			return MinoNex.DIMAutomation.EnvironmentVariableOperationType.DELETE;
		}
		public EnvironmentVariableOperationTypeFactory() : base()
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
