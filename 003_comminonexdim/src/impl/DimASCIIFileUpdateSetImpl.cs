/*
 * Models one XML element describing updates to a text file: which file (a plain path or a file
 * referenced through the shared file cache), a comment string, backup/reinstall/uninstall flags,
 * an encoding, and separate install and uninstall update sequences. Reading calls parseAttribute
 * and parseChildNode per attribute and child, then validateParse checks the combined result;
 * writeAttributes and writeInternal emit the same shape back. The file target lives in two places,
 * the filePath field and a reference held by the file cache under this object, and each setter
 * clears the other so only one form is normally active.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.minonex.dim.factory;
using java.util;



namespace com.minonex.dim.impl
{



[ComVisible(false)]
public class DimASCIIFileUpdateSetImpl : AbstractDimConfigurationSet
	, IDimASCIIFileUpdateSet
{
	public static String ELEMENT_NAME;
	private static String DEFAULT_COMMENT_CHAR;
	private const bool DEFAULT_BACKUP_FILE_VALUE = true;
	private const bool DEFAULT_PERFORM_ON_REINSTALL_VALUE = false;
	private const bool DEFAULT_REMOVE_FILE_ON_UNINSTALL_VALUE = false;
	private static ASCIIFileEncodingType DEFAULT_FILE_ENCODING_VALUE;

	/// <summary>
	/// Unlike the uuid constructor, this one replaces the "#" default from initializeFields with
	/// null, so commentChar stays null until a commentChar child is parsed or setCommentChar is
	/// called; validateParse rejects a null value.
	/// </summary>
	public DimASCIIFileUpdateSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base("", dim, parent)
	{
		initializeFields();
		commentChar = null;
		installSequence = new DimASCIIFileUpdateSequenceImpl(dim, this);
		uninstallSequence = new DimASCIIFileUpdateSequenceImpl(dim, this);
	}


	/// <summary>
	/// Keeps the "#" comment default; both sequences get this set as parent and exist before any
	/// parsing starts.
	/// </summary>
	public DimASCIIFileUpdateSetImpl(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(uuid, dim, parent)
	{
		initializeFields();
		installSequence = new DimASCIIFileUpdateSequenceImpl(dim, this);
		uninstallSequence = new DimASCIIFileUpdateSequenceImpl(dim, this);
	}


public override String getElementName()
{
	return "ASCIIFileUpdateSet";
}


/// <summary>
/// The base class sees every attribute first; names not matched here are ignored rather than
/// rejected.
/// </summary>
public override void parseAttribute(IDimXmlAttribute attrib)
{
	base.parseAttribute(attrib);
	String localName = attrib.getLocalName();
	if ("backupFile".Equals(localName))
	{
		backupFile = DimUtils.convertStringToBoolean(attrib.getValue());
	}
	else if ("performOnReinstall".Equals(localName))
	{
		performOnReinstall = DimUtils.convertStringToBoolean(attrib.getValue());
	}
	else if ("removeFileOnUninstall".Equals(localName))
	{
		removeFileOnUninstall = DimUtils.convertStringToBoolean(attrib.getValue());
	}
	else if ("fileEncoding".Equals(localName))
	{
		// The value is matched against each encoding constant's XML string in turn; a value
		// matching none, including a missing (null) value since it is only ever the Equals
		// argument, raises DimParseException naming the attribute and the value.
		String value = attrib.getValue();
		if (ASCIIFileEncodingType.USE_SYSTEM.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.USE_SYSTEM;
		}
		else if (ASCIIFileEncodingType.UTF_8.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.UTF_8;
		}
		else if (ASCIIFileEncodingType.UTF_ASCII.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.UTF_ASCII;
		}
		else if (ASCIIFileEncodingType.UTF_16.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.UTF_16;
		}
		else if (ASCIIFileEncodingType.UTF_16BE.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.UTF_16BE;
		}
		else if (ASCIIFileEncodingType.UTF_16LE.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.UTF_16LE;
		}
		else if (ASCIIFileEncodingType.ISO_8859_1.getXmlString().Equals(value))
		{
			fileEncoding = ASCIIFileEncodingType.ISO_8859_1;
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
		if ("associatedFile".Equals(localName))
		{
			String innerText = child.getInnerText();
			// Blank or whitespace-only text is rejected, but the untrimmed text is queued; the
			// cache resolves the reference later, and parsedAssociatedFile records that this form
			// was used so validateParse can detect it alongside filePath.
			if (innerText == null || innerText.Trim().Length == 0)
			{
				String text = LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", new String[]{
							getElementName(), 
							"associatedFile"
						});


				throw new DimParseException(text);
			}
			getFileCache().queueFileReference(innerText, this);
			parsedAssociatedFile = true;
		}
		else if ("filePath".Equals(localName))
		{
			filePath = child.getInnerText();
		}
		else if (localName.Equals("commentChar"))
		{
			commentChar = child.getInnerText();
		}
		else if (localName.Equals("updateSequence"))
		{
			parseUpdateSequences(child);
		}
	}
}


/// <summary>
/// Walks only the direct children of updateSequence; installSet and uninstallSet feed the sequences
/// built in the constructor, and any other child name is skipped.
/// </summary>
private void parseUpdateSequences(IDimXmlNode node)
{
	Enumeration enumeration = node.children();
	while (enumeration.hasMoreElements())
	{
		IDimXmlNode childNode = (IDimXmlNode)enumeration.nextElement();
		String localName = childNode.getLocalName();
		if (localName != null)
		{
			if (localName.Equals("installSet"))
			{
				installSequence.parse(childNode);
			}
			else if (localName.Equals("uninstallSet"))
			{
				uninstallSequence.parse(childNode);
			}
		}
	}
}


public override void validateParse(IDimXmlNode baseNode)
{
	base.validateParse(baseNode);
	String localName = baseNode.getLocalName();
	// A set may name its file by associatedFile or by filePath, not both. parsedAssociatedFile is
	// only set while parsing, so this check applies to parsed input and not to objects built
	// through the setters.
	if (parsedAssociatedFile && filePath != null)
	{
		String text = LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "DimASCIIFileUpdateSetImpl.multipleFileRefs", new String[]{
					getUuid()
				});


		throw new DimParseException(text);
	}
	if (commentChar == null)
	{
		// The message uses the base node's local name, not getElementName().
		String text = LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new String[]{
					localName, 
					"commentChar"
				});


		throw new DimParseException(text);
	}
}


public override void delete()
{
	base.delete();
	// Drops this set's file-cache reference after the base deletion so the cache no longer lists a
	// deleted set.
	removeAssociatedFileInternal();
}


public virtual void setAssociatedFile(IDimFile file)
{
	if (file == null)
		throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
	// Removing the previous reference first keeps at most one file referenced through these
	// setters; clearing filePath matters because writeInternal prefers filePath and would
	// otherwise never write the associatedFile element.
	removeAssociatedFileInternal();
	getFileCache().addReference(file, (IDimASCIIFileUpdateSet)this);
	filePath = null;
}

public virtual IDimFile getAssociatedFile()
{
	return getAssociatedFileInternal();
}

public virtual void removeAssociatedFile()
{
	removeAssociatedFileInternal();
}

public virtual void setFilePath(string filePath)
{
	// Whitespace-only paths are refused, but the accepted path is stored untrimmed.
	if (filePath == null || filePath.Trim().Length == 0)
		throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "filePath" }));
	// Dropping the cache reference leaves the path as the only file target.
	removeAssociatedFileInternal();
	this.filePath = filePath;
}

private IDimFile getAssociatedFileInternal()
{
	IDimFile associatedFile = null;
	// Only the first referenced file counts; a null or empty array from the cache yields null.
	IDimFile[] referencedFiles = getFileCache().getReferencedFiles(this);
	if (referencedFiles != null && referencedFiles.Length > 0)
	{
		associatedFile = referencedFiles[0];
	}
	return associatedFile;
}


private void removeAssociatedFileInternal()
{
	IDimFile associatedFileInternal = getAssociatedFileInternal();
	if (associatedFileInternal != null)
	{
		getFileCache().removeReference(associatedFileInternal, this);
	}
}


public virtual String getFilePath()
{
	return filePath;
}


public virtual void setCommentChar(string commentChar)
{
    if (commentChar == null)
        throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "commentChar" }));
    this.commentChar = commentChar;
}

public virtual String getCommentChar()
{
	return commentChar;
}


public virtual bool isBackupFile()
{
	return backupFile;
}


public virtual void setBackupFile(bool backupFile)
{
	this.backupFile = backupFile;
}


public virtual void setFileEncoding(ASCIIFileEncodingType fileEncoding)
{
    if (fileEncoding == null)
        throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "fileEncoding" }));
    this.fileEncoding = fileEncoding;
}

public virtual ASCIIFileEncodingType getFileEncoding()
{
	return fileEncoding;
}


public virtual bool isPerformOnReinstall()
{
	return performOnReinstall;
}


public virtual void setPerformOnReinstall(bool performOnReinstall)
{
	this.performOnReinstall = performOnReinstall;
}


public virtual bool isRemoveFileOnUninstall()
{
	return removeFileOnUninstall;
}


public virtual void setRemoveFileOnUninstall(bool removeFileOnUninstall)
{
	this.removeFileOnUninstall = removeFileOnUninstall;
}


public virtual IDimASCIIFileUpdateSequence getInstallSequence()
{
	return installSequence;
}


public virtual IDimASCIIFileUpdateSequence getUninstallSequence()
{
	return uninstallSequence;
}


public override void writeAttributes(IDimXmlTextWriter writer)
{
	base.writeAttributes(writer);
	// The third argument of each call is that attribute's default, matching initializeFields
	// (true, false, false and USE_SYSTEM).
	writer.writeAttributeBoolean("backupFile", backupFile, true);
	writer.writeAttributeBoolean("performOnReinstall", performOnReinstall, false);
	writer.writeAttributeBoolean("removeFileOnUninstall", removeFileOnUninstall, false);
	writer.writeAttributeString("fileEncoding", fileEncoding.getXmlString(), DEFAULT_FILE_ENCODING_VALUE.getXmlString());
}


public override void writeInternal(IDimXmlTextWriter writer)
{
	base.writeInternal(writer);
	// filePath wins: associatedFile, holding the file's ref id, is written only when no path is
	// set, and neither is written when both are absent.
	if (filePath != null)
	{
		writer.writeStartElement("filePath");
		writer.writeString(filePath);
		writer.writeEndElement();
	}
	else
	{
		IDimFile associatedFileInternal = getAssociatedFileInternal();
		if (associatedFileInternal != null)
		{
			writer.writeStartElement("associatedFile");
			writer.writeString(associatedFileInternal.getRefId());
			writer.writeEndElement();
		}
	}
	writer.writeStartElement("commentChar");
	writer.writeString(commentChar);
	writer.writeEndElement();
	// The updateSequence wrapper is always written, even when shouldWrite excludes both sequences
	// and it ends up empty.
	writer.writeStartElement("updateSequence");
	if (installSequence != null && installSequence.shouldWrite())
	{
		writer.writeStartElement("installSet");
		installSequence.write(writer);
		writer.writeEndElement();
	}
	if (uninstallSequence != null && uninstallSequence.shouldWrite())
	{
		writer.writeStartElement("uninstallSet");
		uninstallSequence.write(writer);
		writer.writeEndElement();
	}
	writer.writeEndElement();
}


/// <summary>
/// Shared defaults for both constructors. DEFAULT_FILE_ENCODING_VALUE is assigned in the static
/// constructor, which runs before any instance constructor, so fileEncoding is never null here.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
private void initializeFields()
{
	filePath = null;
	commentChar = "#";
	backupFile = true;
	performOnReinstall = false;
	removeFileOnUninstall = false;
	fileEncoding = DEFAULT_FILE_ENCODING_VALUE;
	parsedAssociatedFile = false;
}


private String filePath;
private String commentChar;
private bool backupFile;
private bool performOnReinstall;
private bool removeFileOnUninstall;
private ASCIIFileEncodingType fileEncoding;
private DimASCIIFileUpdateSequenceImpl installSequence;
private DimASCIIFileUpdateSequenceImpl uninstallSequence;
/// <summary>
/// Becomes true once an associatedFile child is parsed; the setters never reset it.
/// </summary>
private bool parsedAssociatedFile;
static DimASCIIFileUpdateSetImpl()
{
	ELEMENT_NAME = "ASCIIFileUpdateSet";
	DEFAULT_COMMENT_CHAR = "#";
	DEFAULT_FILE_ENCODING_VALUE = ASCIIFileEncodingType.USE_SYSTEM;
}
}
}
