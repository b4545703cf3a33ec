/*
 * Exposes END_OF_FILE, START_OF_FILE and AT_LAST_SEARCH_POSITION of ASCIIUpdatePositionType
 * through IASCIIUpdatePositionTypeFactory, which is the COM view under ClassInterfaceType.None.
 * The factory is stateless, so getter results do not depend on instance or call order.
 */
namespace com.minonex.dim.cominterop {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIIUpdatePositionTypeFactory;")]
    public class ASCIIUpdatePositionTypeFactory : IASCIIUpdatePositionTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIUpdatePositionType getEndOfFileType() => ASCIIUpdatePositionType.END_OF_FILE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIUpdatePositionType getStartOfFileType() => ASCIIUpdatePositionType.START_OF_FILE;
        /// <summary>
        /// AT_LAST_SEARCH_POSITION is the only choice here that is not a file end.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIUpdatePositionType getAtLastSearchPositionType() => ASCIIUpdatePositionType.AT_LAST_SEARCH_POSITION;
        public ASCIIUpdatePositionTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone is called first; if it throws, base.MemberwiseClone is never
            // reached.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
