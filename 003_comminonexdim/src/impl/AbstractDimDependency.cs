/*
 * Holds a dependency entry: an ID, an optional name and a relationship type whose only accepted
 * value when parsing is REQUIRES. Attributes are read one at a time by parseAttribute, and
 * validateParse then insists on a non-blank ID. The setters change the fields, with setId checking
 * the format and passing the old and new value to changeUniqueIdentifier. writeAttributes puts the
 * three values back as attributes; no child content is read or written.
 */
using System;
using com.minonex.dim;
using com.minonex.dim.util;
using com.minonex.dim.factory;
using System.Runtime.InteropServices;

namespace com.minonex.dim.impl
{
[ComVisible(false)]
public abstract class AbstractDimDependency:
		AbstractExtensibleDimObject, IDimDependency
{
	private static string DEFAULT_NAME_VALUE = "";
	/// <summary>
	/// Both defaults are reapplied in each constructor and passed to the writer alongside the
	/// current values in writeAttributes.
	/// </summary>
	private static DependencyRelationshipType DEFAULT_RELATIONSHIP_TYPE_VALUE = DependencyRelationshipType.REQUIRES;
	private string id;
	private string name = DEFAULT_NAME_VALUE;
	private DependencyRelationshipType relationshipType = DEFAULT_RELATIONSHIP_TYPE_VALUE;
	
	public AbstractDimDependency(DeveloperInstallationManifestImpl dim, AbstractDimObject parent): base(dim, parent)
	
	{
		this.name = DEFAULT_NAME_VALUE;
		this.relationshipType = DEFAULT_RELATIONSHIP_TYPE_VALUE;
		this.id = "";
	}
	
	public AbstractDimDependency(string id, DeveloperInstallationManifestImpl dim, AbstractDimObject parent): base(dim, parent)
	
	{
		this.name = DEFAULT_NAME_VALUE;
		this.relationshipType = DEFAULT_RELATIONSHIP_TYPE_VALUE;
		this.id = id;
	}
	
	public override void parseAttribute(IDimXmlAttribute attrib)
	{
		// Attribute names other than ID, name and relationship fall through every branch and are
		// ignored.
		string localName = attrib.getLocalName();
		if (localName.Equals("ID"))
		{
			this.id = attrib.getValue();
		}
		else if (localName.Equals("name"))
		{
			this.name = attrib.getValue();
		}
		else if (localName.Equals("relationship"))
		{
			string value = attrib.getValue();
			// The value is compared case-sensitively with the XML string of REQUIRES. Any other
			// text, or a missing value, throws DimParseException naming the attribute and the
			// rejected value.
			if (DependencyRelationshipType.REQUIRES.getXmlString().Equals(value))
			{
				this.relationshipType = DependencyRelationshipType.REQUIRES;
				return;
			}
			throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[]
			{
				localName,
				value
			}));
		}
	}
	
	public override void parseChildNode(IDimXmlNode node)
	{
	}
	
	public override void validateParse(IDimXmlNode baseNode)
	{
		// Null, empty or whitespace-only IDs fail here, reported with the element's local name.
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
		// Argument failures and anything thrown by changeUniqueIdentifier are wrapped and passed
		// to handleAsDuplicateKeyException. The id field keeps its old value unless every step
		// succeeds.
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
	
	public virtual string getName()
	{
		return this.name;
	}
	
	public virtual void setName(string name)
	{
		this.name = name;
	}
	
	public virtual void setRelationshipType(DependencyRelationshipType relationshipType)
	{
		// Null is rejected because writeAttributes calls getXmlString on this field.
		if (relationshipType == null)
			throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "relationshipType" }));
		this.relationshipType = relationshipType;
	}

	public virtual DependencyRelationshipType getRelationshipType()
	{
		return this.relationshipType;
	}
	
	public override void writeAttributes(IDimXmlTextWriter writer)
	
	{
		writer.writeRequiredAttributeString("ID", this.id);
		writer.writeAttributeString("name", this.name, AbstractDimDependency.DEFAULT_NAME_VALUE);
		writer.writeAttributeString("relationship", this.relationshipType.getXmlString(), DEFAULT_RELATIONSHIP_TYPE_VALUE.getXmlString());
	}
	
	public override void writeInternal(IDimXmlTextWriter writer)
	
	{
	}
}
}
