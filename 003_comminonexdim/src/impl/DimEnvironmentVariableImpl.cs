/*
 * Models one environment variable, made of a name, a value, a scope type and an operation.
 * Instances are filled either by the four-argument constructor or by parse. parse reads the type
 * and operation attributes and the name and value child elements, then stores name and value
 * through configureObject. write emits the same shape back. type and operation start as USER and
 * REPLACE from InitBlock, so a node that lacks those attributes keeps the defaults. Renames go
 * through changeUniqueIdentifier before the field changes, since the owning set's cache keys
 * variables by name.
 */
namespace com.minonex.dim.impl
{
	
	using System;
	using com.minonex.dim.factory;
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DimEnvironmentVariableImpl:AbstractDimObject, IDimEnvironmentVariable
	{
		
		/// <summary> Constructs uninitalized DimEnvironmentVariableImpl instance, associating this object 
		/// with an already created parent DIM, and its parent.
		/// 
		/// </summary>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// 
		/// </param>
		public DimEnvironmentVariableImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):this("", "", dim, parent)
		{
		}
		
		/// <summary> Constructs initalized DimEnvironmentVariableImpl instance, associating this object 
		/// with an already created parent DIM, and its parent.
		/// 
		/// </summary>
		/// <param name="name">the name of this option.
		/// </param>
		/// <param name="value">the value of this option.
		/// </param>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// </param>
		/// <param name="parent">AbstractDimObj that acts as parent of this object.
		/// 
		/// </param>
		public DimEnvironmentVariableImpl(System.String name, System.String value, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
		{
			// Both constructors pass through here, because the two-argument one chains to this
			// one, so every instance starts with USER and REPLACE until parse or a setter replaces
			// them.
			InitBlock();
			configureObject(name, value);
		}
		
		private void  configureObject(System.String name, System.String value)
		{
			this.name = name;
			this.value = value;
		}
		
		/// <param name="node">a DOM node in the DIM attached to this object.
		/// 
		/// </param>
		public override void  parse(IDimXmlNode node)
		{
			// Name and value are collected in locals and reach the fields only after both checks
			// pass. type and operation, by contrast, are written to the fields as soon as they are
			// read, so a later parse failure leaves them already changed.
			System.String nodeName = null;
			System.String value = null;
			
			java.util.Enumeration attributes = node.attributes();
			while (attributes.hasMoreElements())
			{
				IDimXmlAttribute currAttrib = (IDimXmlAttribute) attributes.nextElement();
				System.String attribName = currAttrib.getLocalName();
				// Attributes other than type and operation are ignored.
				if (attribName.Equals("type"))
				{
					System.String attribValue = currAttrib.getValue();
					// Matching uses exact string Equals against each enumeration's XML string. Any
					// other value throws invalidEnumerationValue carrying the attribute name and
					// the rejected value.
					if (attribValue.Equals(EnvironmentVariableType.USER.getXmlString()))
					{
						this.type = EnvironmentVariableType.USER;
					}
					else if (attribValue.Equals(EnvironmentVariableType.SYSTEM.getXmlString()))
					{
						this.type = EnvironmentVariableType.SYSTEM;
					}
					else
					{
						System.String[] args = new System.String[2];
						args[0] = attribName;
						args[1] = attribValue;
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", args));
					}
				}
				else if (attribName.Equals("operation"))
				{
					System.String attribValue = currAttrib.getValue();
					// Only the four operation values are accepted; anything else throws the same
					// invalidEnumerationValue error as an unknown type.
					if (attribValue.Equals(EnvironmentVariableOperationType.APPEND.getXmlString()))
					{
						this.operation = EnvironmentVariableOperationType.APPEND;
					}
					else if (attribValue.Equals(EnvironmentVariableOperationType.PREPEND.getXmlString()))
					{
						this.operation = EnvironmentVariableOperationType.PREPEND;
					}
					else if (attribValue.Equals(EnvironmentVariableOperationType.REPLACE.getXmlString()))
					{
						this.operation = EnvironmentVariableOperationType.REPLACE;
					}
					else if (attribValue.Equals(EnvironmentVariableOperationType.DELETE.getXmlString()))
					{
						this.operation = EnvironmentVariableOperationType.DELETE;
					}
					else
					{
						System.String[] args = new System.String[2];
						args[0] = attribName;
						args[1] = attribValue;
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", args));
					}
				}
			}
			
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode currChildNode = (IDimXmlNode) children.nextElement();
				System.String nodeKey = currChildNode.getLocalName();
				// Unknown child elements are ignored, and if name or value appears twice the last
				// occurrence wins.
				if (nodeKey != null)
				{
					if (nodeKey.Equals("name"))
					{
						nodeName = currChildNode.getInnerText();
					}
					else if (nodeKey.Equals("value"))
					{
						value = currChildNode.getInnerText();
					}
				}
			}
			
			//Validate that the name/value are not null (required children)
			if ((nodeName == null) || (nodeName.Trim().Length == 0))
			{
				// A name that is missing or only whitespace, for example "  ", fails with
				// missingChild naming this node and "name".
				System.String[] args = new System.String[2];
				args[0] = node.getLocalName();
				args[1] = "name";
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", args));
			}
			
			// An empty value such as "" passes; only a missing value element is an error.
			if (value == null)
			{
				System.String[] args = new System.String[2];
				args[0] = node.getLocalName();
				args[1] = "value";
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", args));
			}
			
			configureObject(nodeName, value);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setName(string name)
		{
			try
			{
				// A blank name is rejected here, inside the try, so this IllegalArgumentException
				// also goes through handleAsDuplicateKeyException.
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				// The new and old names are passed before the field is updated; if this throws,
				// the variable keeps its old name.
				changeUniqueIdentifier(name, this.name, "name");
				this.name = name;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}

		/// <returns> name of this option.
		/// </returns>
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual void setValue(string value)
		{
			// Same rule as parse: an empty value is allowed, null is not.
			if (value == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "value" }));
			this.value = value;
		}

		/// <returns> value of this option.
		/// </returns>
		public virtual System.String getValue()
		{
			return value;
		}
		
		public virtual void setType(EnvironmentVariableType type)
		{
			if (type == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "type" }));
			this.type = type;
		}

		/// <returns> type of this option.
		/// </returns>
		public virtual EnvironmentVariableType getType()
		{
			return type;
		}
		
		public virtual void setOperation(EnvironmentVariableOperationType operation)
		{
			if (operation == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operation" }));
			this.operation = operation;
		}

		/// <returns> get this operation.
		/// </returns>
		public virtual EnvironmentVariableOperationType getOperation()
		{
			return operation;
		}
		
		/// <param name="writer">parent writer to be used for serializing object.
		/// 
		/// </param>
		public override void  write(IDimXmlTextWriter writer)
		{
			// The type and operation attributes are written before any child element is opened, as
			// the XML writer requires; each is passed together with its default value.
			writer.writeAttributeString("type", type.getXmlString(), DEFAULT_TYPE_VALUE.getXmlString());
			writer.writeAttributeString("operation", operation.getXmlString(), DEFAULT_OPERATION_VALUE.getXmlString());
			// Name and value are always written as child elements, matching what parse requires on
			// the way back in.
			writer.writeStartElement("name");
			writer.writeString(name);
			writer.writeEndElement();
			writer.writeStartElement("value");
			writer.writeString(value);
			writer.writeEndElement();
		}
		
		private void  InitBlock()
		{
			// Defaults are applied here and can later be replaced by parse or by the setters.
			this.type = DEFAULT_TYPE_VALUE;
			this.operation = DEFAULT_OPERATION_VALUE;
		}
		
		private System.String name;
		private System.String value;
		private EnvironmentVariableType type;
		private EnvironmentVariableOperationType operation;
		
		/// <summary>
		/// These two defaults serve both as the initial values and as the default arguments given
		/// to the writer in write.
		/// </summary>
		private static EnvironmentVariableType DEFAULT_TYPE_VALUE = EnvironmentVariableType.USER;
		private static EnvironmentVariableOperationType DEFAULT_OPERATION_VALUE = EnvironmentVariableOperationType.REPLACE;
	}
}
