/*
 * Declares a COM interface for one find-and-replace step attached to a SQL script. It holds an id,
 * the find and replace strings, and four boolean flags that qualify the match.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimSQLScriptReplaceTextOperation interface defines a text replacement
     * operation performed on a SQL script.
     * @version 1.0
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimSQLScriptReplaceTextOperation
        : IDimObject
    {
        /// <summary>
        /// This id is the same string passed to IDimSQLScript's create and get methods for
        /// replace-text operations.
        /// </summary>
        string getId();
        void setId(string id);

        string getFindText();
        void setFindText(string findText);

        string getReplaceText();
        void setReplaceText(string replaceText);

        bool isMatchCase();
        void setMatchCase(bool matchCase);

        bool isMatchWholeWordOnly();
        void setMatchWholeWordOnly(bool matchWholeWordOnly);

        bool isPreserveCase();
        void setPreserveCase(bool preserveCase);

        bool isReplaceOnceOnly();
        void setReplaceOnceOnly(bool replaceOnceOnly);
    }
}
