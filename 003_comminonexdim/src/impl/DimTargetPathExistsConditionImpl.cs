/*
 * Describes a condition on a single target path, read from and written to the targetPath
 * attribute. The path is captured in parseAttribute, checked in validateParse and emitted in
 * writeAttributes, and setTargetPath applies the same not-blank rule at run time.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false), JavaFlags(0x20)]
	[JavaInterfaces("1;com/minonex/dim/IDimTargetPathExistsCondition;")]
	public class DimTargetPathExistsConditionImpl : AbstractDimCondition, IDimTargetPathExistsCondition
	{
		#region Constructors

		[JavaFlags(0x4)]
		public DimTargetPathExistsConditionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.InitBlock();
		}

		[JavaFlags(0x4)]
		public DimTargetPathExistsConditionImpl(System.String id, System.String targetPath, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(id, dim, parent)
		{
			this.InitBlock();
			// Stored without the blank check that setTargetPath and validateParse apply.
			this.targetPath = targetPath;
		}

		#endregion

		#region Member Fields

		[JavaFlags(0x19)]
		public static System.String ELEMENT_NAME = "targetPathExists";
		private System.String targetPath;
		#endregion

		#region Methods

		[JavaFlags(0x4)]
		public override System.String getElementName()
		{
			return "targetPathExists";
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(0x4)]
		public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
		{
			base.parseAttribute(attrib);
			System.String attribName = attrib.getLocalName();

			if (attribName != null && StringImpl.equals(attribName, "targetPath"))
			{
				// The value is kept as given, whitespace included, and whether it is blank is
				// judged later in validateParse.
				targetPath = attrib.getValue();
			}
		}

		[JavaFlags(0x4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
		{
			base.validateParse(baseNode);

			// A missing attribute leaves targetPath at the null from InitBlock, so such a node
			// fails here; a value of only spaces trims to length zero and fails too.
			if (targetPath == null || StringImpl.length(StringImpl.trim(targetPath)) == 0)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { baseNode.getLocalName(), "targetPath" }));
			}
		}

		public virtual void setTargetPath(string targetPath)
		{
			// Refuses null and any path that is empty after trimming, the same rule validateParse
			// uses.
			if (targetPath == null || com.ms.vjsharp.lang.StringImpl.trim(targetPath).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "targetPath" }));
			this.targetPath = targetPath;
		}

		public virtual System.String getTargetPath()
		{
			return targetPath;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(0x4)]
		public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			// Written as a required attribute, since parsing rejects a node without it.
			writer.writeRequiredAttributeString("targetPath", targetPath);
		}

		#endregion
		#region Auto-Generated Code

		[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
		private void InitBlock()
		{
			// Starts null so that validateParse can tell when no targetPath attribute was parsed.
			targetPath = null;
		}

		#endregion
	}
}
