using System.Runtime.InteropServices;
using java.util;

namespace com.minonex.dim.factory
{
    /**
     * The IDimXmlNode interface defines a DOM node.
     * @version 1.0
     */
    [ComVisible(false)]
    public interface IDimXmlNode
    {
        string getLocalName();
        string getName();
        string getInnerText();
        Enumeration attributes();
        Enumeration children();
    }
}
