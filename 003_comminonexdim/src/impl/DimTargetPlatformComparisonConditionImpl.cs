/*
 * Represents a condition element that compares the target platform against one referenced platform
 * using a comparison operator, and reads and writes that element as XML. The platform is not held
 * in a field. The constructor, setPlatform and parsing register it with the shared platform cache,
 * and getPlatformInternal reads back the first platform the cache lists for this object. During
 * parsing, parseAttribute queues the platform id and sets platformParsed, and validateParse then
 * rejects the element if no platform attribute was seen. The operator stays EQUAL until an
 * operator attribute or setOperatorType changes it.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.minonex.dim.impl
{
	
	using DimParseException = com.minonex.dim.factory.DimParseException;
	using DimWriteException = com.minonex.dim.factory.DimWriteException;
	using IDimXmlAttribute = com.minonex.dim.factory.IDimXmlAttribute;
	using IDimXmlNode = com.minonex.dim.factory.IDimXmlNode;
	using IDimXmlTextWriter = com.minonex.dim.factory.IDimXmlTextWriter;
	using XmlLinkedStringConstant = com.minonex.dim.util.XmlLinkedStringConstant;
	
	[System.Runtime.InteropServices.ComVisible(false),JavaFlags(0x20),JavaInterfaces("1;com/minonex/dim/IDimTargetPlatformComparisonCondition;")]
	public class DimTargetPlatformComparisonConditionImpl : AbstractDimCondition, IDimTargetPlatformComparisonCondition
    {
        /// <summary>
        /// ELEMENT_NAME is a public static field, not a constant; getElementName returns the same
        /// text as a literal.
        /// </summary>
        [JavaFlags(25)]
		public static System.String ELEMENT_NAME = "targetPlatformComparison";
        [JavaFlags(26)]
		private static PlatformComparisonOperatorType DEFAULT_OPERATOR_VALUE = PlatformComparisonOperatorType.EQUAL;
		
		/// <summary>
		/// Set only when a non-blank platform attribute has been parsed; validateParse checks it to
		/// report a missing platform attribute.
		/// </summary>
		private bool platformParsed;
		private PlatformComparisonOperatorType operatorType;
		
        [JavaFlags(4)]
		public DimTargetPlatformComparisonConditionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			initialize();
		}

        [JavaFlags(4)]
		public DimTargetPlatformComparisonConditionImpl(System.String id, IDimPlatform platform, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(id, dim, parent)
		{
			initialize();
			// The platform is registered after initialize, so the condition also starts with the
			// default operator; unlike setPlatform, this constructor makes no null check.
			getPlatformCache().addReference(platform, this);
		}
		
        [JavaFlags(4)]
		public override System.String getElementName()
		{
			return "targetPlatformComparison";
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"),JavaFlags(4)]
		public override void  parseAttribute(IDimXmlAttribute attrib)
		{
			// Base attributes are handled first; any attribute name not matched below is ignored
			// here.
			base.parseAttribute(attrib);
			
			System.String name = attrib.getLocalName();
			if (name != null)
			{
				if (name.Equals("platform"))
				{
					System.String platformReference = attrib.getValue();
					// Null, empty and whitespace-only values such as "  " are all reported as a
					// missing platform attribute.
					if (platformReference == null || platformReference.Trim().Length == 0)
					{
						DimParseException dimParseException = new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new System.String[]{getElementName(), "platform"}));
						throw dimParseException;
					}
					
					// Only the id text is handed to the cache here, not a platform object.
					getPlatformCache().queuePlatformReference(platformReference, this);
					platformParsed = true;
				}
				else if (name.Equals("operator"))
				{
					System.String operatorValue = attrib.getValue();
					// Each operator constant is compared by its XML string. A value matching none
					// of the six, including a null value, falls through to the error below, and
					// operatorType keeps its previous value.
					if (PlatformComparisonOperatorType.EQUAL.getXmlString().Equals(operatorValue))
						operatorType = PlatformComparisonOperatorType.EQUAL;
					else if (PlatformComparisonOperatorType.NOT_EQUAL.getXmlString().Equals(operatorValue))
						operatorType = PlatformComparisonOperatorType.NOT_EQUAL;
					else if (PlatformComparisonOperatorType.GREATER_THAN_OR_EQUAL_TO.getXmlString().Equals(operatorValue))
						operatorType = PlatformComparisonOperatorType.GREATER_THAN_OR_EQUAL_TO;
					else if (PlatformComparisonOperatorType.LESS_THAN_OR_EQUAL_TO.getXmlString().Equals(operatorValue))
						operatorType = PlatformComparisonOperatorType.LESS_THAN_OR_EQUAL_TO;
					else if (PlatformComparisonOperatorType.LESS_THAN.getXmlString().Equals(operatorValue))
						operatorType = PlatformComparisonOperatorType.LESS_THAN;
					else if (PlatformComparisonOperatorType.GREATER_THAN.getXmlString().Equals(operatorValue))
						operatorType = PlatformComparisonOperatorType.GREATER_THAN;
					else
					{
						DimParseException dimParseException = new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new System.String[]{name, operatorValue}));
						throw dimParseException;
					}
				}
			}
		}
		
		//--------------------------------------------------------
		// validation add-ins
		//--------------------------------------------------------
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"),JavaFlags(4)]
		public override void  validateParse(IDimXmlNode baseNode)
		{
			base.validateParse(baseNode);
			
			// This check runs after the attributes have been parsed, so it can catch an absent
			// platform attribute, which parseAttribute never sees.
			if (!platformParsed)
			{
				DimParseException dimParseException = new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new System.String[]{baseNode.getLocalName(), "platform"}));
				throw dimParseException;
			}
		}
		
		public virtual IDimPlatform getPlatform()
		{
			return getPlatformInternal();
		}
		public virtual void setPlatform(IDimPlatform platform)
		{
			if (platform == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[] { "platform" }));
			// The current platform's reference for this condition is dropped before the new one is
			// added, so the old platform is not left referenced by this condition.
			removePlatformInternal();
			getPlatformCache().addReference(platform, (IDimTargetPlatformComparisonCondition)this);
		}
		private void removePlatformInternal()
		{
			IDimPlatform platform = getPlatformInternal();
			if (platform != null)
				getPlatformCache().removeReference(platform, (IDimTargetPlatformComparisonCondition)this);
		}
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		[JavaFlags(0x4)]
		public override void delete()
		{
			// The base deletion runs first; the platform reference is removed afterwards, and only
			// if the cache still lists one.
			base.delete();
			removePlatformInternal();
		}
		private IDimPlatform getPlatformInternal()
		{
			IDimPlatform platform = null;
			// A null or empty array from the cache gives null; when several platforms are listed,
			// only the first is used.
			IDimPlatform[] platforms = getPlatformCache().getReferencedPlatforms(this);
			if (platforms != null)
				if (platforms.Length > 0)
					platform = platforms[0];
			return platform;
		}
		
		//--------------------------------------------------------
		// methods specific to this class
		//--------------------------------------------------------
		public virtual void setOperatorType(PlatformComparisonOperatorType operatorType)
		{
			if (operatorType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operatorType" }));
			this.operatorType = operatorType;
		}

		public virtual PlatformComparisonOperatorType getOperatorType()
		{
			return this.operatorType;
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;"),JavaFlags(4)]
		public override void  writeAttributes(IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			
			IDimPlatform platform = getPlatformInternal();
			// Required attribute, written from the id of the platform the cache lists first.
			writer.writeRequiredAttributeString("platform", platform.getId());
			
			// The current operator's XML string is passed together with the EQUAL default's XML
			// string.
			writer.writeAttributeString("operator", operatorType.getXmlString(), DEFAULT_OPERATOR_VALUE.getXmlString());
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(0x8002)]
		private void  initialize()
		{
			platformParsed = false;
			operatorType = DEFAULT_OPERATOR_VALUE;
		}
	}
}
