namespace com.minonex.dim.impl
{
	
	using System;
	using com.minonex.dim.factory;
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DimFileAttributesImpl:AbstractDimObject, IDimFileAttributes
	{
		
		/// <summary> Constructs an uninitialized DimFileAttribute instance, associating
		/// this object with an already created parent DIM.
		/// 
		/// </summary>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// 
		/// </param>
		public DimFileAttributesImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
		{
			
			InitBlock();
			
		}
		
		/// <param name="node">a DOM node in the DIM attached to this object.
		/// 
		/// </param>
		public override void  parse(IDimXmlNode node)
		{
			java.util.Enumeration attributes = node.attributes();
			while (attributes.hasMoreElements())
			{
				IDimXmlAttribute currAttrib = (IDimXmlAttribute) attributes.nextElement();
				System.String attribName = currAttrib.getLocalName();
				if (attribName.Equals("useExistingAttributes"))
				{
					useExistingAttributes = DimUtils.convertStringToBoolean(currAttrib.getValue());
				}
			}
			
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode currChildNode = (IDimXmlNode) children.nextElement();
				System.String localName = currChildNode.getLocalName();
				if (localName != null)
				{
					
					//Handle the fileType
					if (localName.Equals("fileType"))
					{
						System.String fileTypeString = currChildNode.getInnerText();
						if (fileTypeString.Equals(FileType.AUTOMATIC.getXmlString()))
						{
							this.fileType = FileType.AUTOMATIC;
						}
						else if (fileTypeString.Equals(FileType.ASCII.getXmlString()))
						{
							this.fileType = FileType.ASCII;
						}
						else if (fileTypeString.Equals(FileType.BINARY.getXmlString()))
						{
							this.fileType = FileType.BINARY;
						}
						else
						{
							System.String[] args = new System.String[2];
							args[0] = localName;
							args[1] = fileTypeString;
							throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", args));
						}
					}
					else if (localName.Equals("unixPermissions"))
					{
						DimUnixPermissionsImpl unixPermissionsImpl = new DimUnixPermissionsImpl(getDimImpl(), this);
						unixPermissionsImpl.parse(currChildNode);
						setUnixPermissions(unixPermissionsImpl);
					}
					else if (localName.Equals("windowsPermissions"))
					{
						DimWindowsPermissionsImpl windowsPermissionsImpl = new DimWindowsPermissionsImpl(getDimImpl(), this);
						windowsPermissionsImpl.parse(currChildNode);
						setWindowsPermissions(windowsPermissionsImpl);
					}
				}
			}
		}
		
		public virtual void setFileType(FileType fileType)
		{
			if (fileType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "fileType" }));
			this.fileType = fileType;
		}

		/// <returns> file type for this file. 
		/// </returns>
		public virtual FileType getFileType()
		{
			return fileType;
		}
		
		/// <returns> the *nix file permissions for this file. 
		/// 
		/// </returns>
		public virtual IDimUnixPermissions getUnixPermissions()
		{
			return unixPermissions;
		}
		
		public virtual void  setUnixPermissions(int mode)
		{
			setUnixPermissions(new DimUnixPermissionsImpl(mode, getDimImpl(), this));
		}
		
		public virtual void  setWindowsPermissions(bool isReadOnly, bool isHidden, bool isSystem, bool isVital, bool isArchive)
		{
			setWindowsPermissions(new DimWindowsPermissionsImpl(isReadOnly, isHidden, isSystem, isVital, isArchive, getDimImpl(), this));
		}
		
		/// <summary> Sets the *nix file permissions for this file.
		/// 
		/// </summary>
		/// <param name="unixPermissions">the *nix file permissions for this file.
		/// 
		/// </param>
		public virtual void  setUnixPermissions(IDimUnixPermissions unixPermissions)
		{
			if (unixPermissions == null)
			{
				System.String[] args = new System.String[1];
				args[0] = "unixPermissions";
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", args));
			}
			
			this.unixPermissions = unixPermissions;
		}
		
		/// <summary> Remove the unix permissions for this file.
		/// 
		/// </summary>
		public virtual void  removeUnixPermissions()
		{
			unixPermissions = null;
		}
		
		/// <returns> the Windows file permissions for this file. 
		/// 
		/// </returns>
		public virtual IDimWindowsPermissions getWindowsPermissions()
		{
			return windowsPermissions;
		}
		
		/// <summary> Sets the Windows file permissions for this file.
		/// 
		/// </summary>
		/// <param name="windowsPermissions">
		/// the Windows file permissions for this file.
		/// 
		/// </param>
		public virtual void  setWindowsPermissions(IDimWindowsPermissions windowsPermissions)
		{
			if (windowsPermissions == null)
			{
				System.String[] args = new System.String[1];
				args[0] = "windowsPermissions";
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", args));
			}
			
			this.windowsPermissions = windowsPermissions;
		}
		
		/// <summary> Remove the Windows permissions for this file.
		/// 
		/// </summary>
		public virtual void  removeWindowsPermissions()
		{
			windowsPermissions = null;
		}
		
		/// <returns> "useExistingAttributes" value from the DIM. 
		/// </returns>
		public virtual bool useExistingFileAttributes()
		{
			return useExistingAttributes;
		}
		
		/// <summary> Sets the "useExistingAttributes" value in the DIM. 
		/// </summary>
		public virtual void  setUseExistingFileAttributes(bool useExistingFileAttributes)
		{
			this.useExistingAttributes = useExistingFileAttributes;
		}
		
		/// <param name="writer">parent writer to be used for serializing object.
		/// 
		/// </param>
		public override void  write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeBoolean("useExistingAttributes", useExistingAttributes);
			if (fileType != DEFAULT_FILE_TYPE_VALUE)
			{
				writer.writeStartElement("fileType");
				writer.writeString(fileType.getXmlString());
				writer.writeEndElement();
			}
			if (unixPermissions != null)
			{
				writer.writeStartElement("unixPermissions");
				((DimUnixPermissionsImpl) unixPermissions).write(writer);
				writer.writeEndElement();
			}
			if (windowsPermissions != null)
			{
				writer.writeStartElement("windowsPermissions");
				((DimWindowsPermissionsImpl) windowsPermissions).write(writer);
				writer.writeEndElement();
			}
		}
		
		private void  InitBlock()
		{
			this.useExistingAttributes = DEFAULT_USE_ATTRIBUTES_VALUE;
			this.fileType = DEFAULT_FILE_TYPE_VALUE;
			this.unixPermissions = null;
			this.windowsPermissions = null;
		}
		
		private const bool DEFAULT_USE_ATTRIBUTES_VALUE = true;
		private static FileType DEFAULT_FILE_TYPE_VALUE = FileType.AUTOMATIC;
		
		private bool useExistingAttributes;
		private FileType fileType;
		private IDimUnixPermissions unixPermissions;
		private IDimWindowsPermissions windowsPermissions;
	}
}
