using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimStringComparisonCondition interface defines a condition based on the comparison
     * of two strings.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimStringComparisonCondition
        : IDimCondition
    {
        /**
         * Get the source String for the expression.
         *
         * @return the source String for the condition
         */
        string getSourceText();

        /**
         * Set the source String for the expression.
         *
         * @param sourceText the source String for the condition
         */
        void setSourceText(string sourceText);

        /**
         * Get the compare String for the expression.
         *
         * @return the compare String for the condition
         */
        string getCompareText();

        /**
         * Set the compare String for the expression.
         *
         * @param compareText the compare String for the condition
         */
        void setCompareText(string compareText);

        /**
         * Checks to see if the comparison is case sensitive.
         *
         * @return true if the comparison is case sensitive, false otherwise
         */
        bool isCaseSensitive();

        /**
         * Sets the case sensitivity of the comparison.
         *
         * @param isCaseSensitive a value of true indicates the comparison is case sensitive,
         * a value of false indicates the comparison is not case sensitive
         */
        void setCaseSensitive(bool isCaseSensitive);

        /**
         * Returns the operator type of the comparison.
         *
         * @return the operator type of the comparison
         */
        StringComparisonOperatorType getOperatorType();

        /**
         * Sets the operator type of the comparison.
         *
         * @param type the operator type of the comparison
         */
        void setOperatorType(StringComparisonOperatorType type);
    }
}
