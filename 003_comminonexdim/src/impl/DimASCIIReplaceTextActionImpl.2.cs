/*
 * Models a replaceText action within a text-file update: one old text item, an ordered list of new
 * text items, and an operation that is REPLACE_LINE by default or REPLACE_TOKEN. Parsing runs
 * through parseAttribute, parseChildNode and parseTextItems, after which validateParse demands a
 * non-empty old text; writeAttributes and writeInternal write the same structure back. The new
 * items live in a Vector created by initializeFields, and getNewTextItems hands out a fresh array
 * copy.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.minonex.dim.factory;
using java.util;


namespace com.minonex.dim.impl
{



[ComVisible(false)]
public class DimASCIIReplaceTextActionImpl : AbstractDimASCIIFileUpdateAction
	, IDimASCIIReplaceTextAction
{
	public static String ELEMENT_NAME;
	private static ASCIIReplaceTextOperationType DEFAULT_OPERATION_TYPE_VALUE;

	public DimASCIIReplaceTextActionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
	{
		initializeFields();
		// An empty old text here means validateParse will fail unless an oldTextItem child is
		// parsed.
		oldTextItem = "";
	}


	public DimASCIIReplaceTextActionImpl(String oldTextItem, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
	{
		initializeFields();
		// The given text is stored without the null and blank checks that setOldTextItem applies.
		this.oldTextItem = oldTextItem;
	}


public override String getElementName()
{
	return "replaceText";
}


public override void parseAttribute(IDimXmlAttribute attrib)
{
	base.parseAttribute(attrib);
	String localName = attrib.getLocalName();
	// Other attribute names are ignored; an operation value matching neither constant raises
	// DimParseException with the name and value.
	if (localName != null && localName.Equals("operation"))
	{
		String value = attrib.getValue();
		if (((com.minonex.dim.util.XmlLinkedStringConstant) ASCIIReplaceTextOperationType.REPLACE_LINE).getXmlString().Equals(value))
		{
			operationType = ASCIIReplaceTextOperationType.REPLACE_LINE;
		}
		else if (((com.minonex.dim.util.XmlLinkedStringConstant) ASCIIReplaceTextOperationType.REPLACE_TOKEN).getXmlString().Equals(value))
		{
			operationType = ASCIIReplaceTextOperationType.REPLACE_TOKEN;
		}
		else
		{
			String text = LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new String[]{
						localName, 
						value
					});


			throw new DimParseException(text);
		}
	}
}


public override void parseChildNode(IDimXmlNode child)
{
	base.parseChildNode(child);
	String localName = child.getLocalName();
	if (localName != null)
	{
		if (localName.Equals("oldTextItem"))
		{
			oldTextItem = child.getInnerText();
		}
		else if (localName.Equals("newTextItems"))
		{
			parseTextItems(child);
		}
	}
}


/// <summary>
/// Appends textItem children in document order, so a second newTextItems element adds to the same
/// list. Only null or zero-length text is rejected here; whitespace-only text passes, while
/// addNewTextItem and insertNewTextItemAt trim before checking.
/// </summary>
private void parseTextItems(IDimXmlNode node)
{
	Enumeration enumeration = node.children();
	while (enumeration.hasMoreElements())
	{
		IDimXmlNode childNode = (IDimXmlNode)enumeration.nextElement();
		String localName = childNode.getLocalName();
		if (localName != null && localName.Equals("textItem"))
		{
			String innerText = childNode.getInnerText();
			if (innerText == null || innerText.Length == 0)
			{
				String text = LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyElement", new String[]{
							node.getLocalName(), 
							"textItem"
						});


				throw new DimParseException(text);
			}
			newTextItems.addElement(innerText);
		}
	}
}


public override void validateParse(IDimXmlNode baseNode)
{
	// Whitespace-only old text passes this check, though setOldTextItem would refuse it.
	if (oldTextItem == null || oldTextItem.Length == 0)
	{
		String text = LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyElement", new String[]{
					baseNode.getLocalName(), 
					"oldTextItem"
				});


		throw new DimParseException(text);
	}
}


public virtual void setOldTextItem(string oldTextItem)
{
    if (oldTextItem == null || com.ms.vjsharp.lang.StringImpl.trim(oldTextItem).Length == 0)
        throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "oldTextItem" }));
    this.oldTextItem = oldTextItem;
}

public virtual String getOldTextItem()
{
	return oldTextItem;
}


public virtual void setOperationType(ASCIIReplaceTextOperationType operationType)
{
    if (operationType == null)
        throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operationType" }));
    this.operationType = operationType;
}

public virtual ASCIIReplaceTextOperationType getOperationType()
{
	return operationType;
}


public virtual void addNewTextItem(string textItem)
{
    if (textItem == null || com.ms.vjsharp.lang.StringImpl.trim(textItem).Length == 0)
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "textItem" }));
    newTextItems.addElement(textItem);
}

public virtual void insertNewTextItemAt(string textItem, int index)
{
    if (textItem == null || com.ms.vjsharp.lang.StringImpl.trim(textItem).Length == 0)
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "textItem" }));
    // Valid indexes run from 0 to the current count; Vector throws for any index outside that
    // range.
    newTextItems.insertElementAt(textItem, index);
}

public virtual void removeNewTextItem(string textItem)
{
    // Vector.removeElement removes only the first equal item and does nothing when there is no
    // match.
    newTextItems.removeElement(textItem);
}

public virtual void removeNewTextItemAt(int index)
{
    newTextItems.removeElementAt(index);
}

public virtual void removeAllNewTextItems()
{
    newTextItems.removeAllElements();
}

public virtual string[] getNewTextItems()
{
    return getNewTextItemsInternal();
}

private String[] getNewTextItemsInternal()
{
	// Copies into a new array sized to the current count, e.g. three items give a three-slot
	// array, and an empty list gives a zero-length one; changing the returned array leaves the
	// list untouched.
	int elementCount = newTextItems.size();
	String[] array = new String[elementCount];
	newTextItems.copyInto(array);
	return array;
}


public override void writeAttributes(IDimXmlTextWriter writer)
{
	base.writeAttributes(writer);
	writer.writeAttributeString("operation", ((com.minonex.dim.util.XmlLinkedStringConstant) operationType).getXmlString(), ((com.minonex.dim.util.XmlLinkedStringConstant) DEFAULT_OPERATION_TYPE_VALUE).getXmlString());
}


public override void writeInternal(IDimXmlTextWriter writer)
{
	base.writeInternal(writer);
	writer.writeStartElement("oldTextItem");
	writer.writeString(oldTextItem);
	writer.writeEndElement();
	// The newTextItems wrapper is always written, empty when the list has no items, and item order
	// is kept.
	writer.writeStartElement("newTextItems");
	String[] newTextItemsInternal = getNewTextItemsInternal();
	for (int i = 0; newTextItemsInternal != null && i < newTextItemsInternal.Length; i++)
	{
		writer.writeStartElement("textItem");
		writer.writeString(newTextItemsInternal[i]);
		writer.writeEndElement();
	}
	writer.writeEndElement();
}


[EditorBrowsable(EditorBrowsableState.Never)]
private void initializeFields()
{
	// Must run before any parsing or adding, since the Vector is created only here.
	operationType = DEFAULT_OPERATION_TYPE_VALUE;
	newTextItems = new Vector();
}


private String oldTextItem;
private ASCIIReplaceTextOperationType operationType;
private Vector newTextItems;
static DimASCIIReplaceTextActionImpl()
{
	ELEMENT_NAME = "replaceText";
	DEFAULT_OPERATION_TYPE_VALUE = ASCIIReplaceTextOperationType.REPLACE_LINE;
}
}
}
