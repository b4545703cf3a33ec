namespace com.minonex.dim.util
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A constant identified by its string key; each constant is a single instance, so constants
	/// compare by reference.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class StringConstant
	{
		private string key;

		[com.ms.vjsharp.cor.JavaFlags(4)]
		public StringConstant(string key)
		{
			this.key = key;
		}

		public virtual string getKey()
		{
			return key;
		}
	}
}
