/*
 * Returns the five position choices of ASCIISearchReturnPositionType through
 * IASCIISearchReturnPositionTypeFactory. Two choices are line ends (START_OF_LINE, END_OF_LINE)
 * and three are token positions (START_OF_FIRST_TOKEN, START_OF_LAST_TOKEN, END_OF_LAST_TOKEN).
 * ClassInterfaceType.None keeps COM clients to the interface. Each getter reads its static member
 * afresh and the class keeps no state.
 */
namespace com.minonex.dim.cominterop {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIISearchReturnPositionTypeFactory;")]
    public class ASCIISearchReturnPositionTypeFactory : IASCIISearchReturnPositionTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchReturnPositionType getStartOfLineType() => ASCIISearchReturnPositionType.START_OF_LINE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchReturnPositionType getEndOfLineType() => ASCIISearchReturnPositionType.END_OF_LINE;
        /// <summary>
        /// The three token getters are not symmetric: first-token has only a start, while
        /// last-token has both a start and an end.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchReturnPositionType getStartOfFirstTokenType() => ASCIISearchReturnPositionType.START_OF_FIRST_TOKEN;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchReturnPositionType getStartOfLastTokenType() => ASCIISearchReturnPositionType.START_OF_LAST_TOKEN;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchReturnPositionType getEndOfLastTokenType() => ASCIISearchReturnPositionType.END_OF_LAST_TOKEN;
        public ASCIISearchReturnPositionTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs before the shallow copy, so an exception from it means nothing
            // is returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
