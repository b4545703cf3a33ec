/*
 * Describes a source directory whose files are gathered by path, with optional inclusion and
 * exclusion filter expressions and shared file attributes. Each filter set is a hashtable used as
 * a set: expressions are keys and the values are empty strings, so duplicates collapse and
 * retrieval follows key enumeration, not insertion order. parse puts filter expressions straight
 * into these tables, while it collects the other values in locals. It requires a non-blank
 * sourcePath, registers the uuid, then commits. setUuid and delete keep the uuid cache in step
 * with this object's uuid.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl{
	[ComVisible(false), JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimDynamicFileSource;")]
	public class DimDynamicFileSourceImpl:AbstractDimObject,IDimDynamicFileSource
		{[JavaFlags(26)]
		private static string DEFAULT_SOURCE_PATH_VALUE;
		/// <summary>
		/// Matches the default passed to writeAttributeBoolean for includeSubDirs.
		/// </summary>
		private const bool DEFAULT_INCLUDE_SUB_DIRS_VALUE=true;
		private const bool DEFAULT_SELF_REGISTER_ALL_FILES_VALUE=false;
		private string uuid;
		private DimFileAttributesImpl fileAttribs;
		private string sourcePath;
		private bool includeSubDirs;
		private bool selfRegisterAllFiles;
		/// <summary>
		/// Keys are expressions and values are placeholder strings. Only containsKey, keys, size
		/// and remove are used on these tables.
		/// </summary>
		private java.util.Hashtable inclusionFilterExpressions;
		private java.util.Hashtable exclusionFilterExpressions;
		[JavaFlags(4)]
		public DimDynamicFileSourceImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):this("", dim, parent)
			{
			}

		[JavaFlags(4)]
		public DimDynamicFileSourceImpl(string uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
			{
				// Creates both filter tables. Every filter method and write depends on them being
				// non-null.
				this.initDimDynamicFileSourceImpl();
				// These starting values match the constants: subdirectories included,
				// self-registration off.
				this.configureObject(uuid, new DimFileAttributesImpl(dim, (AbstractDimObject)this), "", true, false);
			}

		private void configureObject(string uuid, DimFileAttributesImpl fileAttribs, string sourcePath, bool includeSubDirs, bool selfRegisterAllFiles)
			{
				this.uuid=uuid;
				this.fileAttribs=fileAttribs;
				this.sourcePath=sourcePath;
				this.includeSubDirs=includeSubDirs;
				this.selfRegisterAllFiles=selfRegisterAllFiles;
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void parseInclusionFilterExpressions(com.minonex.dim.factory.IDimXmlNode node)
			{
				// Both wrappers differ only in the child element name they match and the table
				// they fill.
				this.parseFilterExpressions(node, "inclusionFilterExpression", inclusionFilterExpressions);
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void parseExclusionFilterExpressions(com.minonex.dim.factory.IDimXmlNode node)
			{
				this.parseFilterExpressions(node, "exclusionFilterExpression", exclusionFilterExpressions);
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void parseFilterExpressions(com.minonex.dim.factory.IDimXmlNode node, string elementName, java.util.Hashtable filterExpressions)
			{
				java.util.Enumeration enumeration=node.children();
				while(enumeration.hasMoreElements())
					{
						com.minonex.dim.factory.IDimXmlNode dimxmlnode=(com.minonex.dim.factory.IDimXmlNode)enumeration.nextElement();
						string localname=dimxmlnode.getLocalName();
						if(localname!=null&&StringImpl.equals(localname, elementName))
							{
								string innerText=dimxmlnode.getInnerText();
								// Blank entries and exact duplicates are skipped. Two "*.dll"
								// children leave one key, but "*.dll " with a trailing space is
								// kept as a separate key because the check uses the untrimmed
								// text.
								if(innerText!=null&&StringImpl.length(StringImpl.trim(innerText))>0&&!filterExpressions.containsKey(innerText))
									filterExpressions.put(innerText, "");
							}
					}
			}

		/// <exception cref="com.minonex.dim.DimException">
		/// com.minonex.dim.DimException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public override void delete()
			{
				// The uuid is removed from the cache only after the base delete returns normally.
				base.delete();
				getUuidCache().removeUuid(uuid);
			}

		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parse(com.minonex.dim.factory.IDimXmlNode node)
			{
				string uuid=null;
				string sourcePath=null;
				// Values not given as attributes fall back to the class defaults, not to the
				// current field values.
				bool includeSubDirs=DEFAULT_INCLUDE_SUB_DIRS_VALUE;
				bool selfRegisterAllFiles=DEFAULT_SELF_REGISTER_ALL_FILES_VALUE;
				DimFileAttributesImpl fileAttribs=new DimFileAttributesImpl(getDimImpl(), (AbstractDimObject)this);
				java.util.Enumeration attributes=node.attributes();
				while(attributes.hasMoreElements())
					{
						com.minonex.dim.factory.IDimXmlAttribute attribute=(com.minonex.dim.factory.IDimXmlAttribute)attributes.nextElement();
						string localname=attribute.getLocalName();
						// Unrecognised attributes are ignored.
						if(StringImpl.equals(localname, "uuid"))
							uuid=attribute.getValue();
						else if(StringImpl.equals(localname, "includeSubDirs"))
							includeSubDirs=DimUtils.convertStringToBoolean(attribute.getValue());
						else if(StringImpl.equals(localname, "selfRegisterAllFiles"))
							selfRegisterAllFiles=DimUtils.convertStringToBoolean(attribute.getValue());
					}
				java.util.Enumeration children=node.children();
				while(children.hasMoreElements())
					{
						com.minonex.dim.factory.IDimXmlNode child=(com.minonex.dim.factory.IDimXmlNode)children.nextElement();
						string localname=child.getLocalName();
						if(localname==null)
							continue;
						if(StringImpl.equals(localname, "sourcePath"))
							sourcePath=child.getInnerText();
						else if(StringImpl.equals(localname, "inclusionFilterExpressions"))
							parseInclusionFilterExpressions(child);
						else if(StringImpl.equals(localname, "exclusionFilterExpressions"))
							parseExclusionFilterExpressions(child);
						else if(StringImpl.equals(localname, "fileAttributes"))
							fileAttribs.parse(child);
					}
				// A missing or blank sourcePath throws before the uuid is registered, so a failed
				// parse registers nothing.
				if(sourcePath==null||StringImpl.length(StringImpl.trim(sourcePath))==0)
					throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[]{node.getLocalName(), "sourcePath"}));
				// The uuid is registered before configureObject commits it, so a registration
				// failure leaves the fields unchanged.
				registerParsedUuid(uuid, node);
				configureObject(uuid, fileAttribs, sourcePath, includeSubDirs, selfRegisterAllFiles);
			}

		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setUuid(string uuid)
			{
				try
					{
						// changeUuid receives the new uuid, then the old one. The field changes
						// only if it returns normally, and any exception is wrapped and passed to
						// handleAsDuplicateKeyException.
						changeUuid(uuid, this.uuid);
						this.uuid=uuid;
					}
				catch(System.Exception e)
					{
						handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
					}
			}

		public virtual void setSourcePath(string sourcePath)
			{
				if(sourcePath==null||StringImpl.length(StringImpl.trim(sourcePath))==0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[]{"sourcePath"}));
				this.sourcePath=sourcePath;
			}

		public virtual void addInclusionFilterExpression(string expression)
			{
				addFilterExpression(expression, inclusionFilterExpressions);
			}

		public virtual void removeInclusionFilterExpression(string expression)
			{
				// Null is ignored, and removing an expression that is not present has no effect.
				if(expression!=null)
					inclusionFilterExpressions.remove(expression);
			}

		public virtual string[] getInclusionFilterExpressions()
			{
				return getFilterExpressions(inclusionFilterExpressions);
			}

		public virtual void addExclusionFilterExpression(string expression)
			{
				addFilterExpression(expression, exclusionFilterExpressions);
			}

		public virtual void removeExclusionFilterExpression(string expression)
			{
				if(expression!=null)
					exclusionFilterExpressions.remove(expression);
			}

		public virtual string[] getExclusionFilterExpressions()
			{
				return getFilterExpressions(exclusionFilterExpressions);
			}

		private void addFilterExpression(string expression, java.util.Hashtable filterExpressions)
			{
				// Blank expressions are rejected, but an accepted expression is stored untrimmed
				// and compared exactly.
				if(expression==null||StringImpl.length(StringImpl.trim(expression))==0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[]{"expression"}));
				if(!filterExpressions.containsKey(expression))
					filterExpressions.put(expression, "");
			}

		private string[] getFilterExpressions(java.util.Hashtable filterExpressions)
			{
				// The array is sized from the table, and its order follows the table's key
				// enumeration.
				string[] expressions=new string[filterExpressions.size()];
				int index=0;
				for(java.util.Enumeration enumeration=filterExpressions.keys();enumeration.hasMoreElements();)
					expressions[index++]=(string)enumeration.nextElement();
				return expressions;
			}

		public virtual string getUuid()
			{
				return uuid;
			}

		public virtual string getSourcePath()
			{
				return sourcePath;
			}

		public virtual bool isIncludeSubDirs()
			{
				return includeSubDirs;
			}

		public virtual void setIncludeSubDirs(bool includeSubDirs)
			{
				this.includeSubDirs=includeSubDirs;
			}

		public virtual bool isSelfRegisterAllFiles()
			{
				return selfRegisterAllFiles;
			}

		public virtual void setSelfRegisterAllFiles(bool selfRegisterAllFiles)
			{
				this.selfRegisterAllFiles=selfRegisterAllFiles;
			}

		public virtual IDimFileAttributes getFileAttributes()
			{
				return fileAttribs;
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				writer.writeRequiredAttributeString("uuid", uuid);
				// The third argument is the default true, matching DEFAULT_INCLUDE_SUB_DIRS_VALUE.
				writer.writeAttributeBoolean("includeSubDirs", includeSubDirs, true);
				writer.writeAttributeBoolean("selfRegisterAllFiles", selfRegisterAllFiles, false);
				// sourcePath is always written, since parse requires it when reading.
				writer.writeStartElement("sourcePath");
				writer.writeString(sourcePath);
				writer.writeEndElement();
				// Each filter container element is written only when its table is non-empty.
				if(!inclusionFilterExpressions.isEmpty())
					{
						writer.writeStartElement("inclusionFilterExpressions");
						for(java.util.Enumeration enumeration=inclusionFilterExpressions.keys();enumeration.hasMoreElements();)
							{
								writer.writeStartElement("inclusionFilterExpression");
								writer.writeString((string)enumeration.nextElement());
								writer.writeEndElement();
							}
						writer.writeEndElement();
					}
				if(!exclusionFilterExpressions.isEmpty())
					{
						writer.writeStartElement("exclusionFilterExpressions");
						for(java.util.Enumeration enumeration1=exclusionFilterExpressions.keys();enumeration1.hasMoreElements();)
							{
								writer.writeStartElement("exclusionFilterExpression");
								writer.writeString((string)enumeration1.nextElement());
								writer.writeEndElement();
							}
						writer.writeEndElement();
					}
				// fileAttributes is always written as the last child.
				writer.writeStartElement("fileAttributes");
				fileAttribs.write(writer);
				writer.writeEndElement();
			}

		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private void initDimDynamicFileSourceImpl()
			{
				// Each instance gets its own tables, so filters are never shared between sources.
				inclusionFilterExpressions=new java.util.Hashtable();
				exclusionFilterExpressions=new java.util.Hashtable();
			}
		}
}
