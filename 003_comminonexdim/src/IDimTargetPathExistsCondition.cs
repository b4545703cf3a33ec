using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimTargetPathExistsCondition interface defines a condition based on whether a
     * target path exists on the target system.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimTargetPathExistsCondition
        : IDimCondition
    {
        /**
         * Return the target path defined for the condition.
         *
         * @return target file path for the condition
         */
        string getTargetPath();

        /**
         * Set the target path for the condition.
         *
         * @param targetPath target file path for the condition
         */
        void setTargetPath(string targetPath);
    }
}
