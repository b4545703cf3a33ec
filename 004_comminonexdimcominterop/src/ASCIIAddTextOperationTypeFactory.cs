/*
 * Hands out the four add-text operation values of ASCIIAddTextOperationType: ADD_LINE, ADD_TOKEN,
 * ADD_COMMENT and ADD_COMMENT_LINE. Callers reach them through IASCIIAddTextOperationTypeFactory,
 * and because of ClassInterfaceType.None that interface is the only view COM clients get of the
 * class. The class keeps no fields, so every instance returns the same members whatever order the
 * getters are called in.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIIAddTextOperationTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ASCIIAddTextOperationTypeFactory : IASCIIAddTextOperationTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIAddTextOperationType getAddLineType() => ASCIIAddTextOperationType.ADD_LINE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIAddTextOperationType getAddTokenType() => ASCIIAddTextOperationType.ADD_TOKEN;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIAddTextOperationType getAddCommentType() => ASCIIAddTextOperationType.ADD_COMMENT;
        /// <summary>
        /// ADD_COMMENT_LINE is a separate member from ADD_COMMENT, so the two getters are not
        /// interchangeable.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIIAddTextOperationType getAddCommentLineType() => ASCIIAddTextOperationType.ADD_COMMENT_LINE;
        public ASCIIAddTextOperationTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs first, so an exception it raises, such as the declared
            // CloneNotSupportedException, ends the method before base.MemberwiseClone makes the
            // shallow copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
