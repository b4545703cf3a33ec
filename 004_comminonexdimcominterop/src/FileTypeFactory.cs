/*
 * Returns the AUTOMATIC, ASCII and BINARY FileType constants through instance methods, so COM code
 * can fetch them from a FileTypeFactory object. No state is held between calls.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is generated, so COM reaches these methods only through IFileTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IFileTypeFactory;")]
	public class FileTypeFactory : IFileTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.FileType getAutomaticType()
		{
			return com.minonex.dim.FileType.AUTOMATIC;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.FileType getASCIIType()
		{
			return com.minonex.dim.FileType.ASCII;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.FileType getBinaryType()
		{
			return com.minonex.dim.FileType.BINARY;
		}
		public FileTypeFactory() : base()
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
			// The ToString text comes from ObjectImpl.jloToString, not from Object's default.
			return ObjectImpl.jloToString(this);
		}
	}
}
