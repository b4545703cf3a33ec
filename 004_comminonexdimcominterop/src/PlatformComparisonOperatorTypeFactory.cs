/*
 * Exposes the six PlatformComparisonOperatorType operators to COM clients, one getter for each
 * operator. The class only hands out constants: it compares nothing itself and holds no state, so
 * calls can come in any order.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None limits COM callers to the members of
	/// IPlatformComparisonOperatorTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IPlatformComparisonOperatorTypeFactory;")]
	public class PlatformComparisonOperatorTypeFactory : IPlatformComparisonOperatorTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformComparisonOperatorType getEqualType()
		{
			return com.minonex.dim.PlatformComparisonOperatorType.EQUAL;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformComparisonOperatorType getNotEqualType()
		{
			return com.minonex.dim.PlatformComparisonOperatorType.NOT_EQUAL;
		}
		
		/// <summary>
		/// The inclusive operators come before the strict ones here. Each getter is paired with its
		/// constant by name, not by position.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformComparisonOperatorType getGreaterThanOrEqualToType()
		{
			return com.minonex.dim.PlatformComparisonOperatorType.GREATER_THAN_OR_EQUAL_TO;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformComparisonOperatorType getLessThanOrEqualToType()
		{
			return com.minonex.dim.PlatformComparisonOperatorType.LESS_THAN_OR_EQUAL_TO;
		}
		
		/// <summary>
		/// LESS_THAN and GREATER_THAN are constants separate from the inclusive ones above, and the
		/// code derives neither from the other.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformComparisonOperatorType getLessThanType()
		{
			return com.minonex.dim.PlatformComparisonOperatorType.LESS_THAN;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformComparisonOperatorType getGreaterThanType()
		{
			return com.minonex.dim.PlatformComparisonOperatorType.GREATER_THAN;
		}
		public PlatformComparisonOperatorTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		virtual public System.Object MemberwiseClone()
		{
			// If ObjectImpl.clone throws, base.MemberwiseClone is never reached.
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
