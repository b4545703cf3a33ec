/*
 * Provides the two combining operators of ConditionOperatorType, OR and AND, through
 * IConditionOperatorTypeFactory. ClassInterfaceType.None keeps COM clients to that interface. The
 * class holds no state, so both getters return the same members from any instance.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IConditionOperatorTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ConditionOperatorTypeFactory : IConditionOperatorTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ConditionOperatorType getORType() => ConditionOperatorType.OR;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public ConditionOperatorType getANDType() => ConditionOperatorType.AND;
        public ConditionOperatorTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs first, so an exception from it stops the method before
            // base.MemberwiseClone makes a copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
