/*
 * Keeps the ID of a condition in the manifest. Parsing reads it from the ID attribute, and
 * validateParse then rejects a null or blank value. setId checks a new value and passes it through
 * changeUniqueIdentifier before storing it. Writing emits the value again as the required ID
 * attribute; child nodes are ignored when parsing and no inner content is written.
 */
using System;
using com.minonex.dim;
using com.minonex.dim.factory;
using System.Runtime.InteropServices;

namespace com.minonex.dim.impl
{
[ComVisible(false)]
public abstract class AbstractDimCondition:
		AbstractExtensibleDimObject, IDimCondition
{
	private string id;
	
	public AbstractDimCondition(DeveloperInstallationManifestImpl dim, AbstractDimObject parent): base(dim, parent)
	
	{
		// Starts as the empty string, so an element parsed without an ID attribute fails
		// validateParse.
		this.id = "";
	}
	
	public AbstractDimCondition(string id, DeveloperInstallationManifestImpl dim, AbstractDimObject parent): base(dim, parent)
	
	{
		this.id = id;
	}
	
	public override void parseAttribute(IDimXmlAttribute attrib)
	{
		string localName = attrib.getLocalName();
		if (localName.Equals("ID"))
		{
			this.id = attrib.getValue();
		}
	}
	
	public override void parseChildNode(IDimXmlNode node)
	{
	}
	
	public override void validateParse(IDimXmlNode baseNode)
	{
		// Trim makes a whitespace-only value such as "  " count as missing.
		if (this.id == null || this.id.Trim().Length == 0)
		{
			throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[]
			{
				baseNode.getLocalName(),
				"ID"
			}));
		}
	}
	
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
	public virtual void setId(string id)
	{
		// Every exception raised in the block, including the two argument checks, is wrapped and
		// given to handleAsDuplicateKeyException. The field is assigned only after
		// changeUniqueIdentifier returns.
		try
		{
			if (id == null || com.ms.vjsharp.lang.StringImpl.trim(id).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
			if (!com.minonex.dim.impl.DimUtils.isValidIdExpression(id))
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
			changeUniqueIdentifier(id, this.id, "id");
			this.id = id;
		}
		catch (System.Exception e)
		{
			handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
		}
	}

	public virtual string getId()
	{
		return this.id;
	}
	
	public override void writeAttributes(IDimXmlTextWriter writer)
	
	{
		writer.writeRequiredAttributeString("ID", this.id);
	}
	
	public override void writeInternal(IDimXmlTextWriter writer)
	
	{
	}

}
}
