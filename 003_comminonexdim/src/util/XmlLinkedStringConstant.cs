/*
 * A StringConstant whose XML form is its key: getXmlString returns base.getKey() unchanged.
 */
namespace com.minonex.dim.util
{
	using System.Runtime.InteropServices;
	
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class XmlLinkedStringConstant : StringConstant
	{
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public XmlLinkedStringConstant(string key) : base(key)
		{
		}
		
		
		public virtual string getXmlString()
		{
			return base.getKey();
		}
	}
}
