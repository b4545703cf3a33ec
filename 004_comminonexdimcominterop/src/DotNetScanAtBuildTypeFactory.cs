/*
 * Returns the three build-time scan choices of DotNetScanAtBuildType, DEPENDENCIES_AND_PROPERTIES,
 * PROPERTIES and NONE, through IDotNetScanAtBuildTypeFactory. ClassInterfaceType.None keeps COM
 * clients to that interface. The class keeps no fields, so each getter gives the same member on
 * every call and instance.
 */
namespace com.minonex.dim.cominterop {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IDotNetScanAtBuildTypeFactory;")]
    public class DotNetScanAtBuildTypeFactory : IDotNetScanAtBuildTypeFactory {
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public DotNetScanAtBuildType getDependenciesAndPropertiesType() => DotNetScanAtBuildType.DEPENDENCIES_AND_PROPERTIES;
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public DotNetScanAtBuildType getPropertiesType() => DotNetScanAtBuildType.PROPERTIES;
        /// <summary>
        /// NONE here belongs to DotNetScanAtBuildType, not to COMRegistrationType, even though the
        /// getter name matches COMRegistrationTypeFactory.getNoneType.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public DotNetScanAtBuildType getNoneType() => DotNetScanAtBuildType.NONE;
        public DotNetScanAtBuildTypeFactory() {
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs first; any exception from it ends the call before
            // base.MemberwiseClone makes the shallow copy.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
