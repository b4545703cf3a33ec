/*
 * Exposes the single value DependencyRelationshipType.REQUIRES through
 * IDependencyRelationshipTypeFactory. Under ClassInterfaceType.None, that interface is what COM
 * clients see. Every call on every instance returns that one member.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IDependencyRelationshipTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DependencyRelationshipTypeFactory : IDependencyRelationshipTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public DependencyRelationshipType getRequiresType() => DependencyRelationshipType.REQUIRES;
        public DependencyRelationshipTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // If ObjectImpl.clone throws, the shallow copy from base.MemberwiseClone is never
            // made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
