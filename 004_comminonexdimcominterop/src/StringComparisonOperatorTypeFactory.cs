/*
 * Exposes the EQUAL and NOT_EQUAL constants of StringComparisonOperatorType to COM clients through
 * a factory object with no state.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None means COM sees only the members of
	/// IStringComparisonOperatorTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IStringComparisonOperatorTypeFactory;")]
	public class StringComparisonOperatorTypeFactory : IStringComparisonOperatorTypeFactory
	{
		/// <summary>
		/// These constants belong to StringComparisonOperatorType, a different type from
		/// PlatformComparisonOperatorType, which has its own EQUAL and NOT_EQUAL. The results of
		/// the two factories cannot be swapped.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.StringComparisonOperatorType getEqualType()
		{
			return com.minonex.dim.StringComparisonOperatorType.EQUAL;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.StringComparisonOperatorType getNotEqualType()
		{
			return com.minonex.dim.StringComparisonOperatorType.NOT_EQUAL;
		}
		public StringComparisonOperatorTypeFactory() : base()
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
			// The ToString text comes from ObjectImpl.jloToString.
			return ObjectImpl.jloToString(this);
		}
	}
}
