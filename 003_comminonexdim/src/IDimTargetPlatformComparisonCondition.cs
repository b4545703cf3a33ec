using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimTargetPlatformComparisonCondition interface defines a condition based on 
     * a comparison of the target system's platform to a value.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimTargetPlatformComparisonCondition
        : IDimCondition
    {
        /**
         * Return the target platform to use in the comparison.
         *
         * @return target platform to use in the comparison
         */
        IDimPlatform getPlatform();

        /**
         * Set the target platform to use in the comparison.
         *
         * @param platform target platform to use in the comparison
         */
        void setPlatform(IDimPlatform platform);

        /**
         * Returns the operator type of the comparison.
         *
         * @return the operator type of the comparison
         */
        PlatformComparisonOperatorType getOperatorType();

        /**
         * Sets the operator type of the comparison.
         *
         * @param type the operator type of the comparison
         */
        void setOperatorType(PlatformComparisonOperatorType type);
    }
}
