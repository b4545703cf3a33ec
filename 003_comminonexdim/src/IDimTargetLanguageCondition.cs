using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimTargetLanguageCondition interface defines a condition based on the language of
     * the target system.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimTargetLanguageCondition
        : IDimCondition
    {
        /**
         * Get the language for the condition.
         *
         * @return language for the condition
         */
        IDimLanguage getLanguage();

        /**
         * Set the language for the condition.
         *
         * @param language language for the condition
         */
        void setLanguage(IDimLanguage language);
    }
}
