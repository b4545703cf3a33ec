/*
 * Exposes ADD_PRIVILEGES and REMOVE_PRIVILEGES of WindowsLSAPrivilegeUpdateOperationType to COM
 * clients as two getters on an object with no state.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is generated, so COM sees only
	/// IWindowsLSAPrivilegeUpdateOperationTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsLSAPrivilegeUpdateOperationTypeFactory;")]
	public class WindowsLSAPrivilegeUpdateOperationTypeFactory : IWindowsLSAPrivilegeUpdateOperationTypeFactory
	{
		/// <summary>
		/// The factory only names the operation. It adds or removes no privilege itself.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType getAddPrivilegesType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType.ADD_PRIVILEGES;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType getRemovePrivilegesType()
		{
			return com.minonex.dim.WindowsLSAPrivilegeUpdateOperationType.REMOVE_PRIVILEGES;
		}
		public WindowsLSAPrivilegeUpdateOperationTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			// A throw from ObjectImpl.clone stops the method before the memberwise copy.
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
