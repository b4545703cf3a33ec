/*
 * Supplies the two replace-text operation values of ASCIIReplaceTextOperationType, REPLACE_LINE
 * and REPLACE_TOKEN, through IASCIIReplaceTextOperationTypeFactory. Under ClassInterfaceType.None,
 * that interface is what COM clients use. The class keeps no fields, so results do not depend on
 * the instance or on call order.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIIReplaceTextOperationTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ASCIIReplaceTextOperationTypeFactory : IASCIIReplaceTextOperationTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIReplaceTextOperationType getReplaceLineType() => ASCIIReplaceTextOperationType.REPLACE_LINE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIReplaceTextOperationType getReplaceTokenType() => ASCIIReplaceTextOperationType.REPLACE_TOKEN;
        public ASCIIReplaceTextOperationTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // An exception from ObjectImpl.clone stops the method before base.MemberwiseClone
            // makes the shallow copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
