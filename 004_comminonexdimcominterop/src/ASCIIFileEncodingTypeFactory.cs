/*
 * Returns the seven text-encoding choices of ASCIIFileEncodingType, from USE_SYSTEM through
 * ISO_8859_1, via IASCIIFileEncodingTypeFactory. ClassInterfaceType.None limits COM clients to
 * that interface. Each getter reads one static member on every call, and the class holds no state,
 * so the getters can be called in any order on any instance.
 */
namespace com.minonex.dim.cominterop {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIIFileEncodingTypeFactory;")]
    public class ASCIIFileEncodingTypeFactory : IASCIIFileEncodingTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getUseSystemType() => ASCIIFileEncodingType.USE_SYSTEM;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getUTF8Type() => ASCIIFileEncodingType.UTF_8;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getUTFASCIIType() => ASCIIFileEncodingType.UTF_ASCII;
        /// <summary>
        /// getUTF16Type, getUTF16BEType and getUTF16LEType each return a different member: UTF_16,
        /// UTF_16BE and UTF_16LE. Swapping one getter for another changes the value passed on.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getUTF16Type() => ASCIIFileEncodingType.UTF_16;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getUTF16BEType() => ASCIIFileEncodingType.UTF_16BE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getUTF16LEType() => ASCIIFileEncodingType.UTF_16LE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIFileEncodingType getISO88591Type() => ASCIIFileEncodingType.ISO_8859_1;
        public ASCIIFileEncodingTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone is called before the shallow copy, so any exception it throws means
            // no copy is returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
