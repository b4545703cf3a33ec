/*
 * Gives COM code the NEXT_SCRIPT, NEXT_LINE and ABORT constants of SQLScriptErrorHandlingType. The
 * factory only returns them and does not act on any script error.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None generates no class interface, so only the members of
	/// ISQLScriptErrorHandlingTypeFactory reach COM callers.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/ISQLScriptErrorHandlingTypeFactory;")]
	public class SQLScriptErrorHandlingTypeFactory : ISQLScriptErrorHandlingTypeFactory
	{
		/// <summary>
		/// The getters hold no state, so repeated calls return the same static member as long as
		/// that member is unchanged.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.SQLScriptErrorHandlingType getNextScriptType()
		{
			return com.minonex.dim.SQLScriptErrorHandlingType.NEXT_SCRIPT;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.SQLScriptErrorHandlingType getNextLineType()
		{
			return com.minonex.dim.SQLScriptErrorHandlingType.NEXT_LINE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.SQLScriptErrorHandlingType getAbortType()
		{
			return com.minonex.dim.SQLScriptErrorHandlingType.ABORT;
		}
		public SQLScriptErrorHandlingTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
