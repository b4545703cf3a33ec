/*
 * Offers the three occurrence choices of ASCIISearchOccurrenceFrequencyType: FIRST, LAST and
 * EVERY. They are reached through IASCIISearchOccurrenceFrequencyTypeFactory, which
 * ClassInterfaceType.None makes the only COM-facing surface. Nothing is stored per instance, so
 * any factory object, new or reused, gives identical results.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IASCIISearchOccurrenceFrequencyTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ASCIISearchOccurrenceFrequencyTypeFactory : IASCIISearchOccurrenceFrequencyTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchOccurrenceFrequencyType getFirstType() => ASCIISearchOccurrenceFrequencyType.FIRST;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchOccurrenceFrequencyType getLastType() => ASCIISearchOccurrenceFrequencyType.LAST;
        /// <summary>
        /// getEveryType is the one choice here not tied to a single end, alongside FIRST and LAST.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ASCIISearchOccurrenceFrequencyType getEveryType() => ASCIISearchOccurrenceFrequencyType.EVERY;
        public ASCIISearchOccurrenceFrequencyTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // Any exception from ObjectImpl.clone, such as the declared
            // CloneNotSupportedException, ends the call before base.MemberwiseClone copies the
            // object.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
