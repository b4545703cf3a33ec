using System.Runtime.InteropServices;

namespace com.minonex.dim.factory
{
    /**
     * The IDimXmlAttribute defines an attribute of an XML element.
     * @version 1.0
     */
    [ComVisible(false)]
    public interface IDimXmlAttribute
    {
        string getLocalName();
        string getName();
        string getValue();
    }
}
