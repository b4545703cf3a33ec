/*
 * Hands out the four registration choices of COMRegistrationType: NONE, EXTRACT_AT_BUILD,
 * SELF_REGISTER and REGISTRY_FREE. They are reached through ICOMRegistrationTypeFactory, the only
 * interface COM clients see under ClassInterfaceType.None. With no fields, every instance answers
 * the same in any order.
 */
namespace com.minonex.dim.cominterop {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/ICOMRegistrationTypeFactory;")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class COMRegistrationTypeFactory : ICOMRegistrationTypeFactory {
        /// <summary>
        /// getNoneType returns COMRegistrationType.NONE. DotNetScanAtBuildTypeFactory.getNoneType
        /// returns a member of a different type, even though the name is the same.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public COMRegistrationType getNoneType() => COMRegistrationType.NONE;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public COMRegistrationType getExtractAtBuildType() => COMRegistrationType.EXTRACT_AT_BUILD;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public COMRegistrationType getSelfRegisterType() => COMRegistrationType.SELF_REGISTER;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public COMRegistrationType getRegistryFreeType() => COMRegistrationType.REGISTRY_FREE;
        public COMRegistrationTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // An exception from ObjectImpl.clone ends the method before the shallow copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
