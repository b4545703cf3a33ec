/*
 * Models an "addText" step in an ASCII file update and maps it to and from its XML element. The
 * constructor sets the defaults (end of file, add line, an empty list). Parsing then overwrites
 * the operation and position from attributes and appends each "textItem" child to the ordered text
 * list. The public setters and list methods edit the same state afterwards. When writing, the base
 * output comes first, then the position and operation attributes, then one "textItems" wrapper
 * holding every item in list order.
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
  [JavaInterfaces("1;com/minonex/dim/IDimASCIIAddTextAction;")]
  [JavaFlags(32)]
  public class DimASCIIAddTextActionImpl 
    : AbstractDimASCIIFileUpdateAction, 
      IDimASCIIAddTextAction
  {
    /// <summary>
    /// Element name that the sequence uses to route an "addText" node to this class; getElementName
    /// returns the same literal.
    /// </summary>
    [JavaFlags(25)]
    public static string ELEMENT_NAME = "addText";
    [JavaFlags(26)]
    private static ASCIIUpdatePositionType DEFAULT_POSITION_TYPE_VALUE = ASCIIUpdatePositionType.END_OF_FILE;
    [JavaFlags(26)]
    private static ASCIIAddTextOperationType DEFAULT_OPERATION_TYPE_VALUE = ASCIIAddTextOperationType.ADD_LINE;
    
    /// <summary>
    /// Where the text is added. It is never null after construction because the setter rejects null
    /// and parsing assigns only known constants.
    /// </summary>
    private ASCIIUpdatePositionType positionType;
    private ASCIIAddTextOperationType operationType;
    /// <summary>
    /// Ordered text items, in parse order or call order; position in this vector is the order in
    /// which they are written.
    /// </summary>
    private java.util.Vector textItems;
    
    [JavaFlags(4)]
    public DimASCIIAddTextActionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
      : base(dim, parent)
    {
      // Defaults must be set before any parse callback runs, so absent attributes keep END_OF_FILE
      // and ADD_LINE.
      this.initializeFields();
    }
    
    [JavaFlags(4)]
    public override string getElementName()
    {
      return "addText";
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    [JavaFlags(4)]
    public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
    {
      // The base class handles its own attributes first; this override only looks at "operation"
      // and "position" and ignores every other name.
      base.parseAttribute(attrib);
      string localName = attrib.getLocalName();
      if (localName != null)
      {
        string value;
        // Each value is compared exactly against the XML strings of the four operation constants;
        // a value matching none, such as an empty string, stops parsing with the attribute name
        // and value in the message.
        if (StringImpl.equals(localName, "operation"))
        {
          value = attrib.getValue();
          if (StringImpl.equals(ASCIIAddTextOperationType.ADD_LINE.getXmlString(), value))
            this.operationType = ASCIIAddTextOperationType.ADD_LINE;
          else if (StringImpl.equals(ASCIIAddTextOperationType.ADD_TOKEN.getXmlString(), value))
            this.operationType = ASCIIAddTextOperationType.ADD_TOKEN;
          else if (StringImpl.equals(ASCIIAddTextOperationType.ADD_COMMENT.getXmlString(), value))
            this.operationType = ASCIIAddTextOperationType.ADD_COMMENT;
          else if (StringImpl.equals(ASCIIAddTextOperationType.ADD_COMMENT_LINE.getXmlString(), value))
            this.operationType = ASCIIAddTextOperationType.ADD_COMMENT_LINE;
          else
          {
            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, value }));
          }
        }
        else if (StringImpl.equals(localName, "position"))
        {
          // Same exact-match scheme for the three position constants, with the same error on an
          // unmatched value.
          System.String xmlObject = attrib.getValue();
          if (StringImpl.equals(ASCIIUpdatePositionType.END_OF_FILE.getXmlString(), xmlObject))
            this.positionType = ASCIIUpdatePositionType.END_OF_FILE;
          else if (StringImpl.equals(ASCIIUpdatePositionType.START_OF_FILE.getXmlString(), xmlObject))
            this.positionType = ASCIIUpdatePositionType.START_OF_FILE;
          else if (StringImpl.equals(ASCIIUpdatePositionType.AT_LAST_SEARCH_POSITION.getXmlString(), xmlObject))
            this.positionType = ASCIIUpdatePositionType.AT_LAST_SEARCH_POSITION;
          else
          {
            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, xmlObject }));
          }
        }
      }
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    [JavaFlags(4)]
    public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode child)
    {
      base.parseChildNode(child);
      System.String localName = child.getLocalName();
      // Only a "textItems" child is handled here; other children are left to the base class.
      // Several "textItems" wrappers all append to the same list.
      if (localName != null && StringImpl.equals(localName, "textItems"))
        this.parseTextItems(child);
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    private void parseTextItems(com.minonex.dim.factory.IDimXmlNode node)
    {
      java.util.Enumeration children = node.children();
      while (children.hasMoreElements())
      {
        com.minonex.dim.factory.IDimXmlNode child = (com.minonex.dim.factory.IDimXmlNode) children.nextElement();
        string localName = child.getLocalName();
        // Children not named "textItem" are skipped silently.
        if (localName != null && StringImpl.equals(localName, "textItem"))
        {
          string innerText = child.getInnerText();
          // This check rejects only null or zero-length text, so a whitespace-only item parsed
          // from XML is kept, while addTextItem and insertTextItemAt reject it after trimming.
          if (innerText == null || StringImpl.length(innerText) == 0)
          {
            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyElement", new string[] { node.getLocalName(), "textItem" }));
          }
          else
            this.textItems.addElement(innerText);
        }
      }
    }
    
    public virtual void setOperationType(ASCIIAddTextOperationType operationType)
    {
        if (operationType == null)
            throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operationType" }));
        this.operationType = operationType;
    }

    public virtual ASCIIAddTextOperationType getOperationType()
    {
      return this.operationType;
    }
    
    public virtual void setPositionType(ASCIIUpdatePositionType positionType)
    {
        if (positionType == null)
            throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "positionType" }));
        this.positionType = positionType;
    }

    public virtual ASCIIUpdatePositionType getPositionType()
    {
      return this.positionType;
    }
    
    public virtual void addTextItem(string textItem)
    {
        // Trimming means "  " is refused here; the stored string itself is not trimmed.
        if (textItem == null || com.ms.vjsharp.lang.StringImpl.trim(textItem).Length == 0)
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "textItem" }));
        this.textItems.addElement(textItem);
    }

    public virtual void insertTextItemAt(string textItem, int index)
    {
        if (textItem == null || com.ms.vjsharp.lang.StringImpl.trim(textItem).Length == 0)
            throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "textItem" }));
        // Uses Vector semantics: with items [a, b], inserting x at 1 gives [a, x, b]. An index
        // above the current size throws ArrayIndexOutOfBoundsException and leaves the list
        // unchanged.
        this.textItems.insertElementAt(textItem, index);
    }

    public virtual void removeTextItem(string textItem)
    {
        // Removes only the first item equal to the argument; does nothing if no item matches.
        this.textItems.removeElement(textItem);
    }

    public virtual void removeTextItemAt(int index)
    {
        this.textItems.removeElementAt(index);
    }

    public virtual void removeAllTextItems()
    {
        this.textItems.removeAllElements();
    }

    public virtual string[] getTextItems()
    {
        // Returns a new array, so changing it does not change the stored list.
        return getTextItemsInternal();
    }

    private string[] getTextItemsInternal()
    {
      // Sizing the array to the vector lets copyInto fill it exactly; an empty list yields a
      // zero-length array.
      System.String[] textItemsInternal = new System.String[this.textItems.size()];
      this.textItems.copyInto((System.Object[]) textItemsInternal);
      return textItemsInternal;
    }
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
    [JavaFlags(4)]
    public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
    {
      base.writeAttributes(writer);
      // Position is written before operation. Each call passes the current value together with the
      // class default.
      writer.writeAttributeString("position", this.positionType.getXmlString(), DimASCIIAddTextActionImpl.DEFAULT_POSITION_TYPE_VALUE.getXmlString());
      writer.writeAttributeString("operation", this.operationType.getXmlString(), DimASCIIAddTextActionImpl.DEFAULT_OPERATION_TYPE_VALUE.getXmlString());
    }
    
    [JavaFlags(4)]
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
    public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
    {
      base.writeInternal(writer);
      // The "textItems" wrapper is written even when the list is empty, so an empty list produces
      // an element with no "textItem" children.
      writer.writeStartElement("textItems");
      System.String[] textItemsInternal = this.getTextItemsInternal();
      for (int i = 0; textItemsInternal != null && i < textItemsInternal.Length; i++)
      {
        writer.writeStartElement("textItem");
        writer.writeString(textItemsInternal[i]);
        writer.writeEndElement();
      }
      writer.writeEndElement();
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [JavaFlags(32770)]
    private void initializeFields()
    {
      this.positionType = DimASCIIAddTextActionImpl.DEFAULT_POSITION_TYPE_VALUE;
      this.operationType = DimASCIIAddTextActionImpl.DEFAULT_OPERATION_TYPE_VALUE;
      this.textItems = new java.util.Vector();
    }
  }
}
