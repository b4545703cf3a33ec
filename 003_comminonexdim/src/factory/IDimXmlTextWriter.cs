/*
 * Declares an XML serialization writer that is kept hidden from COM by ComVisible(false). Elements
 * are bracketed by writeStartElement and writeEndElement, with writeString in between for text.
 * Attributes come in string, boolean and integer forms, each split into required and optional
 * variants.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.factory
{
    /**
     * The IDimXmlTextWriter interface defines methods for serializing data to a
     * file
     * @version 1.0
    */
    [ComVisible(false)]
    public interface IDimXmlTextWriter
    {
        void writeStartElement(string localName);
        /// <summary>
        /// Required string variants take only a value. Each overload after the first drops one
        /// leading parameter: first the prefix, then the namespace.
        /// </summary>
        void writeRequiredAttributeString(string prefix, string localName, string nameSpace, string value);
        void writeRequiredAttributeString(string localName, string nameSpace, string value);
        void writeRequiredAttributeString(string localName, string value);
        /// <summary>
        /// Optional variants add a defaultValue after the value. They follow the same overload
        /// pattern as the required ones.
        /// </summary>
        void writeAttributeString(string prefix, string localName, string nameSpace, string value, string defaultValue);
        void writeAttributeString(string localName, string nameSpace, string value, string defaultValue);
        void writeAttributeString(string localName, string value, string defaultValue);
        void writeRequiredAttributeBoolean(string prefix, string localName, string nameSpace, bool value);
        void writeRequiredAttributeBoolean(string localName, string nameSpace, bool value);
        void writeRequiredAttributeBoolean(string localName, bool value);
        /// <summary>
        /// Boolean optional variants compare the value against a boolean default, in the same
        /// parameter shape as the string forms.
        /// </summary>
        void writeAttributeBoolean(string prefix, string localName, string nameSpace, bool value, bool defaultValue);
        void writeAttributeBoolean(string localName, string nameSpace, bool value, bool defaultValue);
        void writeAttributeBoolean(string localName, bool value, bool defaultValue);
        void writeRequiredAttributeInteger(string prefix, string localName, string nameSpace, int value);
        void writeRequiredAttributeInteger(string localName, string nameSpace, int value);
        void writeRequiredAttributeInteger(string localName, int value);
        /// <summary>
        /// Integer forms take int values and defaults, and are otherwise identical in shape to the
        /// boolean forms.
        /// </summary>
        void writeAttributeInteger(string prefix, string localName, string nameSpace, int value, int defaultValue);
        void writeAttributeInteger(string localName, string nameSpace, int value, int defaultValue);
        void writeAttributeInteger(string localName, int value, int defaultValue);
        /// <summary>
        /// Writes a plain string value, with no element or attribute name attached.
        /// </summary>
        void writeString(string value);
        void writeEndElement();
    }
}
