/*
 * Supplies START_OF_FILE, END_OF_FILE and NO_ACTION of ASCIISearchFailureReturnType through
 * IASCIISearchFailureReturnTypeFactory. Given ClassInterfaceType.None, that interface is the only
 * view COM clients get. The factory has no state, so each getter returns the same member on every
 * call.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIISearchFailureReturnTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ASCIISearchFailureReturnTypeFactory : IASCIISearchFailureReturnTypeFactory {
        /// <summary>
        /// ASCIIUpdatePositionTypeFactory has a getter with the same name. That one returns
        /// ASCIIUpdatePositionType.START_OF_FILE, a different type, so the two results cannot stand
        /// in for each other.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchFailureReturnType getStartOfFileType() => ASCIISearchFailureReturnType.START_OF_FILE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchFailureReturnType getEndOfFileType() => ASCIISearchFailureReturnType.END_OF_FILE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchFailureReturnType getNoActionType() => ASCIISearchFailureReturnType.NO_ACTION;
        public ASCIISearchFailureReturnTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs first; if it throws, no shallow copy is made or returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
