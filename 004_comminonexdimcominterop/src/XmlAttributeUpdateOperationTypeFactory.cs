/*
 * Implements IXmlAttributeUpdateOperationTypeFactory with getters that each return one fixed
 * XmlAttributeUpdateOperationType value and keep no state.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// With ClassInterfaceType.None, no class interface is generated, so COM callers must go
	/// through the implemented interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class XmlAttributeUpdateOperationTypeFactory : IXmlAttributeUpdateOperationTypeFactory
	{
		
		public XmlAttributeUpdateOperationType getCreateType()
		{
			return XmlAttributeUpdateOperationType.CREATE;
		}
		
		public XmlAttributeUpdateOperationType getRemoveType()
		{
			return XmlAttributeUpdateOperationType.REMOVE;
		}
		
		public XmlAttributeUpdateOperationType getAppendType()
		{
			return XmlAttributeUpdateOperationType.APPEND;
		}
	}
}
