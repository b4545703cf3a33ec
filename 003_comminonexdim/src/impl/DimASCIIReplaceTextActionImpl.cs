/*
 * Models a "replaceText" step that maps each text to be replaced onto its replacement text, and
 * reads and writes it as XML. Construction sets the default operation (replace line) and an empty
 * table. Parsing reads the "operation" attribute and puts one table entry for each "replacement"
 * child. Writing emits the base output, the operation attribute, and one "replacement" element per
 * table key.
 */
namespace com.minonex.dim.impl
{
  using System;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using com.ms.vjsharp.lang;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp;
  using com.minonex.dim;
  using com.minonex.dim.factory;
  using com.minonex.dim.util;
  
  [System.Runtime.InteropServices.ComVisible(false)] [JavaFlags(32)] [JavaInterfaces("1;com/minonex/dim/IDimASCIIReplaceTextAction;")] public class DimASCIIReplaceTextActionImpl : AbstractDimASCIIFileUpdateAction, IDimASCIIReplaceTextAction
  {
    [JavaFlags(25)] public static System.String ELEMENT_NAME = "replaceText";
    
    [JavaFlags(28)] private const System.String REPLACEMENT_ITEM = "replacement";
    
    [JavaFlags(28)] private const System.String OPERATION_ATTRIB = "operation";
    private static ASCIIReplaceTextOperationType DEFAULT_OPERATION_TYPE_VALUE = ASCIIReplaceTextOperationType.REPLACE_LINE;
    
    /// <summary>
    /// Keys are the "replace" attribute values and values are the replacement texts. A repeated key
    /// keeps only the last text parsed.
    /// </summary>
    private java.util.Hashtable textItems;
    private ASCIIReplaceTextOperationType operationType;
    
    [JavaFlags(4)] public DimASCIIReplaceTextActionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
      : base(dim, parent)
    {
      this.initializeFields();
    }
    
    [JavaFlags(4)] public override System.String getElementName()
    {
      return DimASCIIReplaceTextActionImpl.ELEMENT_NAME;
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")] [JavaFlags(4)] public override void parseAttribute(IDimXmlAttribute attrib)
    {
      base.parseAttribute(attrib);
      System.String localName = attrib.getLocalName();
      // The value must exactly match the XML string of REPLACE_LINE or REPLACE_TOKEN; any other
      // value aborts parsing and names the attribute and the value.
      if (localName != null && StringImpl.equals(localName, (System.Object) "operation"))
      {
        System.String xmlObject = attrib.getValue();
        if (StringImpl.equals((((XmlLinkedStringConstant) ASCIIReplaceTextOperationType.REPLACE_LINE)).getXmlString(), (System.Object) xmlObject))
          this.operationType = ASCIIReplaceTextOperationType.REPLACE_LINE;
        else if (StringImpl.equals((((XmlLinkedStringConstant) ASCIIReplaceTextOperationType.REPLACE_TOKEN)).getXmlString(), (System.Object) xmlObject))
          this.operationType = ASCIIReplaceTextOperationType.REPLACE_TOKEN;
        else
        {
          System.String format = "com.minonex.dim.i18n.DimResources";
          System.String key = "parseError.invalidEnumerationValue";
          System.String[] args = new System.String[2];
          args[0] = localName;
          args[1] = xmlObject;
          throw new DimParseException(LocalizedStringResolver.resolve(format, key, args));
        }
      }
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")] public override void parseChildNode(IDimXmlNode child)
    {
      base.parseChildNode(child);
      System.String localName = child.getLocalName();
      // Children other than "replacement" are left to the base class.
      if (localName != null && StringImpl.equals(localName, (System.Object) "replacement"))
      {
        // The "replace" attribute is looked up with a null namespace.
        IDimXmlAttribute replaceAttrib = child.getAttribute((System.String) null, "replace");
        // Three cases fail with parseError.emptyElement: a missing "replace" attribute, an empty
        // attribute value (both report "replace"), and empty inner text (reports "replacement").
        if (replaceAttrib == null)
        {
          System.String format = "com.minonex.dim.i18n.DimResources";
          System.String key = "parseError.emptyElement";
          System.String[] args = new System.String[2];
          args[0] = localName;
          args[1] = "replace";
          throw new DimParseException(LocalizedStringResolver.resolve(format, key, args));
        }
        System.String replaceValue = replaceAttrib.getValue();
        System.String withValue = child.getInnerText();
        if (replaceValue == null || StringImpl.length(replaceValue) == 0)
        {
          System.String format = "com.minonex.dim.i18n.DimResources";
          System.String key = "parseError.emptyElement";
          System.String[] args = new System.String[2];
          args[0] = localName;
          args[1] = "replace";
          throw new DimParseException(LocalizedStringResolver.resolve(format, key, args));
        }
        if (withValue == null || StringImpl.length(withValue) == 0)
        {
          System.String format = "com.minonex.dim.i18n.DimResources";
          System.String key = "parseError.emptyElement";
          System.String[] args = new System.String[2];
          args[0] = localName;
          args[1] = "replacement";
          throw new DimParseException(LocalizedStringResolver.resolve(format, key, args));
        }
        // Hashtable.put overwrites any earlier entry with the same key.
        this.textItems.put((System.Object) replaceValue, (System.Object) withValue);
      }
    }
    
    public virtual java.util.Hashtable getTextItems()
    {
      // Returns the live table rather than a copy, so a caller's changes to it change what
      // writeInternal outputs.
      return this.textItems;
    }
    
    public virtual ASCIIReplaceTextOperationType getOperationType()
    {
      return this.operationType;
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")] [JavaFlags(4)] public override void writeAttributes(IDimXmlTextWriter writer)
    {
      base.writeAttributes(writer);
      // Passes the current operation string together with the REPLACE_LINE default.
      writer.writeAttributeString("operation", (((XmlLinkedStringConstant) this.operationType)).getXmlString(), (((XmlLinkedStringConstant) DimASCIIReplaceTextActionImpl.DEFAULT_OPERATION_TYPE_VALUE)).getXmlString());
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")] [JavaFlags(4)] public override void writeInternal(IDimXmlTextWriter writer)
    {
      base.writeInternal(writer);
      // Entries come out in Hashtable enumeration order, which need not match the order in which
      // they were parsed.
      java.util.Enumeration textItemsInternal = this.textItems.keys();
      while (textItemsInternal.hasMoreElements())
      {
        System.String opKey = (System.String)(System.Object)textItemsInternal.nextElement();
        writer.writeStartElement("replacement");
        // Writes the key as the "replace" attribute and the mapped text as the element content,
        // matching what parseChildNode reads.
        writer.writeAttributeString("replace", opKey);
        writer.writeString((System.String) this.textItems.get((System.Object) opKey));
        writer.writeEndElement();
      }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)] [JavaFlags(32770)] private void initializeFields()
    {
      this.operationType = DimASCIIReplaceTextActionImpl.DEFAULT_OPERATION_TYPE_VALUE;
      this.textItems = new java.util.Hashtable();
    }
  }
}
