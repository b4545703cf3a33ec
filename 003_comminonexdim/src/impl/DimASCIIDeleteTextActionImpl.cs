/*
 * Models a "deleteText" step that removes one text item from an ASCII file, and maps it to and
 * from its XML element. The constructors set the default operation (delete line) and the text.
 * Parsing reads the "operation" attribute and the "textItem" child. validateParse then rejects a
 * missing or empty text. Writing emits the base output, then the operation attribute, then a
 * single "textItem" element.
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
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [JavaInterfaces("1;com/minonex/dim/IDimASCIIDeleteTextAction;")]
  [JavaFlags(32)]
  public class DimASCIIDeleteTextActionImpl 
    : AbstractDimASCIIFileUpdateAction, 
      IDimASCIIDeleteTextAction
  {
    [JavaFlags(25)]
    public static string ELEMENT_NAME = "deleteText";
    [JavaFlags(26)]
    private static ASCIIDeleteTextOperationType DEFAULT_OPERATION_TYPE_VALUE = ASCIIDeleteTextOperationType.DELETE_LINE;
    
    /// <summary>
    /// The text to delete. It is empty after the parsing constructor until a "textItem" child fills
    /// it.
    /// </summary>
    private string textItem;
    private ASCIIDeleteTextOperationType operationType;
    
    [JavaFlags(4)]
    public DimASCIIDeleteTextActionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
      : base(dim, parent)
    {
      this.initializeFields();
      // The empty string is a placeholder that validateParse rejects unless a "textItem" child
      // supplied text.
      this.textItem = "";
    }
    
    /// <summary>
    /// Stores the text without checking it; createDeleteTextAction in the sequence validates it
    /// before calling this.
    /// </summary>
    [JavaFlags(4)]
    public DimASCIIDeleteTextActionImpl(string textItem, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
      : base(dim, parent)
    {
      this.initializeFields();
      this.textItem = textItem;
    }
    
    [JavaFlags(4)]
    public override string getElementName()
    {
      return "deleteText";
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    [JavaFlags(4)]
    public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
    {
      base.parseAttribute(attrib);
      string localName = attrib.getLocalName();
      // Only the "operation" attribute is handled here. Its value must exactly match the XML
      // string of DELETE_LINE or DELETE_TOKEN, or parsing fails with the attribute name and value.
      if (localName != null && StringImpl.equals(localName, "operation"))
      {
        string xmlObject = attrib.getValue();
        if (StringImpl.equals(ASCIIDeleteTextOperationType.DELETE_LINE.getXmlString(), xmlObject))
          this.operationType = ASCIIDeleteTextOperationType.DELETE_LINE;
        else if (StringImpl.equals(ASCIIDeleteTextOperationType.DELETE_TOKEN.getXmlString(), xmlObject))
          this.operationType = ASCIIDeleteTextOperationType.DELETE_TOKEN;
        else
        {
          throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, xmlObject }));
        }
      }
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    [JavaFlags(4)]
    public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode child)
    {
      base.parseChildNode(child);
      System.String localName = child.getLocalName();
      // If several "textItem" children appear, the last one wins; the inner text may be null,
      // which validateParse then catches.
      if (localName != null && StringImpl.equals(localName, "textItem"))
        this.textItem = child.getInnerText();
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    [JavaFlags(4)]
    public override void validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
    {
      // Runs after the node has been parsed. It rejects null or zero-length text but accepts
      // whitespace-only text, which setTextItem would refuse after trimming.
      if (this.textItem == null || StringImpl.length(this.textItem) == 0)
      {
        // The message names the parsed element and the missing "textItem" child.
        throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyElement", new string[] { baseNode.getLocalName(), "textItem" }));
      }
    }
    
    public virtual void setTextItem(string textItem)
    {
        // Whitespace-only text is refused after trimming; the text is stored untrimmed.
        if (textItem == null || com.ms.vjsharp.lang.StringImpl.trim(textItem).Length == 0)
            throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "textItem" }));
        this.textItem = textItem;
    }

    public virtual string getTextItem()
    {
      return this.textItem;
    }
    
    public virtual void setOperationType(ASCIIDeleteTextOperationType operationType)
    {
        // Null is refused so that writeAttributes can always call getXmlString on the operation.
        if (operationType == null)
            throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operationType" }));
        this.operationType = operationType;
    }

    public virtual ASCIIDeleteTextOperationType getOperationType()
    {
      return this.operationType;
    }
    
    [JavaFlags(4)]
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
    public override void writeAttributes(IDimXmlTextWriter writer)
    {
      base.writeAttributes(writer);
      // Passes the current operation string together with the DELETE_LINE default.
      writer.writeAttributeString("operation", this.operationType.getXmlString(), DimASCIIDeleteTextActionImpl.DEFAULT_OPERATION_TYPE_VALUE.getXmlString());
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
    [JavaFlags(4)]
    public override void writeInternal(IDimXmlTextWriter writer)
    {
      base.writeInternal(writer);
      // Writes exactly one "textItem" element, holding whatever text is stored.
      writer.writeStartElement("textItem");
      writer.writeString(this.textItem);
      writer.writeEndElement();
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [JavaFlags(32770)]
    private void initializeFields()
    {
      // Only the operation needs a default here; each constructor assigns the text right after
      // this call.
      this.operationType = DimASCIIDeleteTextActionImpl.DEFAULT_OPERATION_TYPE_VALUE;
    }
  }
}
