/*
 * Holds a Windows service entry of a DIM and converts it to and from XML. Both constructors set
 * the defaults, and parsing then fills fields from attributes and child elements. The service file
 * is not stored here: it is registered as a reference to this object in the DIM's file cache and
 * read back from there. validateParse runs after parsing and requires both the file attribute and
 * a non-blank service name. Setters enforce the same rules with IllegalArgumentException.
 * writeAttributes and writeInternal write the fields back, leaving out null text and empty
 * dependency lists.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.minonex.dim.factory;
using com.minonex.dim.util;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// Implementation of <code>IDimWindowsService</code>: the "windowsService" element, a file set
	/// holding the service's file (referenced by "windowsServiceFile") and how the service is installed.
	/// </summary>
	[ComVisible(false), JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimWindowsService;")]
	public class DimWindowsServiceImpl : AbstractDimFileSet, IDimWindowsService
	{
		/// <summary>
		/// Used both as the starting values in initializeFields and as the default passed to the
		/// writer in writeAttributes, so a value left unchanged matches the default given when
		/// written.
		/// </summary>
		private static WindowsServiceType DEFAULT_SERVICE_TYPE_VALUE = WindowsServiceType.OWN_PROCESS;
		private static WindowsServiceStartType DEFAULT_START_TYPE_VALUE = WindowsServiceStartType.AUTOMATIC;
		private static WindowsServiceErrorControlType DEFAULT_ERROR_CONTROL_TYPE_VALUE = WindowsServiceErrorControlType.LOG_ERROR_AND_CONTINUE;
		private string serviceName;
		private string displayName;
		private WindowsServiceType serviceType;
		private WindowsServiceStartType startType;
		private WindowsServiceErrorControlType errorControlType;
		private string description;
		private string loadOrderGroup;
		/// <summary>
		/// Both vectors keep names in insertion order without duplicates, because parseNames and
		/// addName check contains before adding.
		/// </summary>
		private java.util.Vector serviceDependencies;
		private java.util.Vector loadOrderGroupDependencies;
		private string arguments;
		private bool interactWithDesktop;
		private string userName;
		private string password;
		/// <summary>
		/// Set when the windowsServiceFile attribute is parsed; validateParse checks this flag
		/// because parsing only queues the reference and does not resolve it.
		/// </summary>
		private bool parsedServiceFile;

		[JavaFlags(4)]
		public DimWindowsServiceImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			// Both constructors run this after the base constructor, so every instance starts with
			// the defaults and empty dependency vectors.
			initializeFields();
		}

		[JavaFlags(4)]
		public DimWindowsServiceImpl(string uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(uuid, dim, parent)
		{
			initializeFields();
		}

		[JavaFlags(4)]
		public override string getElementName()
		{
			return "windowsService";
		}

		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parseAttribute(IDimXmlAttribute attrib)
		{
			// The base class handles its own attributes first; names this class does not know fall
			// through every branch and are ignored.
			base.parseAttribute(attrib);
			string localName = attrib.getLocalName();
			string value = attrib.getValue();
			if (StringImpl.equals(localName, "windowsServiceFile"))
			{
				// A blank value such as "  " gets the same missingAttribute error as an absent
				// attribute.
				if (value == null || StringImpl.length(StringImpl.trim(value)) == 0)
					throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { getElementName(), localName }));
				// Only the reference id is queued here; getWindowsServiceFile later looks the file
				// up through the cache.
				getFileCache().queueFileReference(value, (IDimWindowsService)this);
				parsedServiceFile = true;
			}
			else if (StringImpl.equals(localName, "serviceName"))
				serviceName = value;
			else if (StringImpl.equals(localName, "displayName"))
				displayName = value;
			else if (StringImpl.equals(localName, "serviceType"))
				serviceType = (WindowsServiceType)DimUtils.parseConstant(new XmlLinkedStringConstant[] { WindowsServiceType.OWN_PROCESS, WindowsServiceType.SHARE_PROCESS }, localName, value);
			else if (StringImpl.equals(localName, "startType"))
				startType = (WindowsServiceStartType)DimUtils.parseConstant(new XmlLinkedStringConstant[] { WindowsServiceStartType.AUTOMATIC, WindowsServiceStartType.ON_DEMAND, WindowsServiceStartType.BY_OS_LOADER, WindowsServiceStartType.SYSTEM, WindowsServiceStartType.DISABLED }, localName, value);
			else if (StringImpl.equals(localName, "errorControlType"))
				errorControlType = (WindowsServiceErrorControlType)DimUtils.parseConstant(new XmlLinkedStringConstant[] { WindowsServiceErrorControlType.LOG_ERROR_AND_RESTART, WindowsServiceErrorControlType.LOG_ERROR_DISPLAY_MESSAGE_CONTINUE, WindowsServiceErrorControlType.LOG_ERROR_AND_CONTINUE }, localName, value);
		}

		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parseChildNode(IDimXmlNode node)
		{
			base.parseChildNode(node);
			string localName = node.getLocalName();
			// A child without a local name is skipped before any of the name comparisons.
			if (localName == null)
				return;
			if (StringImpl.equals(localName, "description"))
				description = node.getInnerText();
			else if (StringImpl.equals(localName, "loadOrderGroup"))
				loadOrderGroup = node.getInnerText();
			else if (StringImpl.equals(localName, "arguments"))
				arguments = node.getInnerText();
			else if (StringImpl.equals(localName, "interactWithDesktop"))
				interactWithDesktop = DimUtils.convertStringToBoolean(node.getInnerText());
			else if (StringImpl.equals(localName, "userName"))
				userName = node.getInnerText();
			else if (StringImpl.equals(localName, "password"))
				password = node.getInnerText();
			else if (StringImpl.equals(localName, "dependencies"))
			{
				// Only "services" and "loadOrderGroups" children are read. Names are added to the
				// existing vectors, so a second dependencies element adds to the first.
				java.util.Enumeration groups = node.children();
				while (groups.hasMoreElements())
				{
					IDimXmlNode group = (IDimXmlNode)groups.nextElement();
					if (StringImpl.equals("services", group.getLocalName()))
						parseNames(group, "service", serviceDependencies);
					else if (StringImpl.equals("loadOrderGroups", group.getLocalName()))
						parseNames(group, "loadOrderGroup", loadOrderGroupDependencies);
				}
			}
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private static void parseNames(IDimXmlNode node, string elementName, java.util.Vector names)
		{
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)children.nextElement();
				if (!StringImpl.equals(elementName, child.getLocalName()))
					continue;
				java.util.Enumeration attributes = child.attributes();
				while (attributes.hasMoreElements())
				{
					IDimXmlAttribute attribute = (IDimXmlAttribute)attributes.nextElement();
					if (StringImpl.equals(attribute.getLocalName(), "name"))
					{
						string name = attribute.getValue();
						if (name == null || StringImpl.length(StringImpl.trim(name)) == 0)
							throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", new string[] { elementName, "name" }));
						if (!names.contains(name))
							names.addElement(name);
					}
				}
			}
		}

		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void validateParse(IDimXmlNode baseNode)
		{
			base.validateParse(baseNode);
			// The service file is checked before serviceName, so when both are missing the error
			// names windowsServiceFile.
			if (!parsedServiceFile)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { baseNode.getLocalName(), "windowsServiceFile" }));
			if (serviceName == null || StringImpl.length(StringImpl.trim(serviceName)) == 0)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { baseNode.getLocalName(), "serviceName" }));
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;"), JavaFlags(4)]
		public override void delete()
		{
			// The reference is dropped before the base delete runs, so the file cache no longer
			// lists this service for the file.
			removeWindowsServiceFileInternal();
			base.delete();
		}

		private IDimFile getWindowsServiceFileInternal()
		{
			IDimFile[] referencedFiles = getFileCache().getReferencedFiles((IDimWindowsService)this);
			// Only the first referenced file counts; with no references, or a null array, the
			// result is null.
			return (referencedFiles != null && referencedFiles.Length > 0) ? referencedFiles[0] : null;
		}

		private void removeWindowsServiceFileInternal()
		{
			IDimFile file = getWindowsServiceFileInternal();
			if (file != null)
				getFileCache().removeReference(file, (IDimWindowsService)this);
		}

		public virtual void setWindowsServiceFile(IDimFile file)
		{
			if (file == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
			// Dropping the old reference first means that, through this setter, the service refers
			// to one file at a time.
			removeWindowsServiceFileInternal();
			getFileCache().addReference(file, (IDimWindowsService)this);
		}

		public virtual IDimFile getWindowsServiceFile()
		{
			return getWindowsServiceFileInternal();
		}

		public virtual string getServiceName()
		{
			return serviceName;
		}

		public virtual void setServiceName(string serviceName)
		{
			// Unlike displayName or description, the service name cannot be set to null or to
			// blank text, which matches the check in validateParse.
			if (serviceName == null || StringImpl.length(StringImpl.trim(serviceName)) == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "serviceName" }));
			this.serviceName = serviceName;
		}

		public virtual string getDisplayName()
		{
			return displayName;
		}

		public virtual void setDisplayName(string displayName)
		{
			this.displayName = displayName;
		}

		public virtual WindowsServiceType getServiceType()
		{
			return serviceType;
		}

		public virtual void setServiceType(WindowsServiceType serviceType)
		{
			// checkNotNull returns its argument, so the check, the cast and the assignment happen
			// in one step.
			this.serviceType = (WindowsServiceType)checkNotNull(serviceType, "serviceType");
		}

		public virtual WindowsServiceStartType getStartType()
		{
			return startType;
		}

		public virtual void setStartType(WindowsServiceStartType startType)
		{
			this.startType = (WindowsServiceStartType)checkNotNull(startType, "startType");
		}

		public virtual WindowsServiceErrorControlType getErrorControlType()
		{
			return errorControlType;
		}

		public virtual void setErrorControlType(WindowsServiceErrorControlType errorControlType)
		{
			this.errorControlType = (WindowsServiceErrorControlType)checkNotNull(errorControlType, "errorControlType");
		}

		private static object checkNotNull(object value, string name)
		{
			if (value == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { name }));
			return value;
		}

		public virtual string getDescription()
		{
			return description;
		}

		public virtual void setDescription(string description)
		{
			this.description = description;
		}

		public virtual string getLoadOrderGroup()
		{
			return loadOrderGroup;
		}

		public virtual void setLoadOrderGroup(string loadOrderGroup)
		{
			this.loadOrderGroup = loadOrderGroup;
		}

		public virtual void addServiceDependency(string serviceName)
		{
			addName(serviceName, "serviceName", serviceDependencies);
		}

		public virtual void removeServiceDependency(string serviceName)
		{
			// removeElement removes the first equal entry; since names are never duplicated, that
			// removes the name entirely, and a name not present is ignored.
			serviceDependencies.removeElement(serviceName);
		}

		public virtual string[] getServiceDependencies()
		{
			// The caller gets a new array, so changing it does not change the stored dependencies.
			string[] names = new string[serviceDependencies.size()];
			serviceDependencies.copyInto(names);
			return names;
		}

		public virtual void addLoadOrderGroupDependency(string loadOrderGroupName)
		{
			addName(loadOrderGroupName, "loadOrderGroupName", loadOrderGroupDependencies);
		}

		public virtual void removeLoadOrderGroupDependency(string loadOrderGroupName)
		{
			loadOrderGroupDependencies.removeElement(loadOrderGroupName);
		}

		public virtual string[] getLoadOrderGroupDependencies()
		{
			string[] names = new string[loadOrderGroupDependencies.size()];
			loadOrderGroupDependencies.copyInto(names);
			return names;
		}

		private static void addName(string name, string varName, java.util.Vector names)
		{
			// Applies the same blank-name rule as parsing, but throws IllegalArgumentException
			// instead of DimParseException; a duplicate is skipped without error.
			if (name == null || StringImpl.length(StringImpl.trim(name)) == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { varName }));
			if (!names.contains(name))
				names.addElement(name);
		}

		public virtual string getArguments()
		{
			return arguments;
		}

		public virtual void setArguments(string arguments)
		{
			this.arguments = arguments;
		}

		public virtual bool isInteractWithDesktop()
		{
			return interactWithDesktop;
		}

		public virtual void setInteractWithDesktop(bool interactWithDesktop)
		{
			this.interactWithDesktop = interactWithDesktop;
		}

		public virtual string getUserName()
		{
			return userName;
		}

		public virtual void setUserName(string userName)
		{
			this.userName = userName;
		}

		public virtual string getPassword()
		{
			return password;
		}

		public virtual void setPassword(string password)
		{
			this.password = password;
		}

		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeAttributes(IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			// Reads the id of the referenced file, so a file must be referenced through parsing or
			// setWindowsServiceFile before the object is written.
			writer.writeRequiredAttributeString("windowsServiceFile", getWindowsServiceFileInternal().getRefId());
			writer.writeRequiredAttributeString("serviceName", serviceName);
			// The third argument is the default given to the writer; displayName has null as its
			// default.
			writer.writeAttributeString("displayName", displayName, null);
			writer.writeAttributeString("serviceType", serviceType.getXmlString(), DEFAULT_SERVICE_TYPE_VALUE.getXmlString());
			writer.writeAttributeString("startType", startType.getXmlString(), DEFAULT_START_TYPE_VALUE.getXmlString());
			writer.writeAttributeString("errorControlType", errorControlType.getXmlString(), DEFAULT_ERROR_CONTROL_TYPE_VALUE.getXmlString());
		}

		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeInternal(IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			writeElement(writer, "description", description);
			writeElement(writer, "loadOrderGroup", loadOrderGroup);
			// The dependencies element is written only if at least one list has names, and
			// writeNames skips the empty one: only services gives no loadOrderGroups child.
			if (!serviceDependencies.isEmpty() || !loadOrderGroupDependencies.isEmpty())
			{
				writer.writeStartElement("dependencies");
				writeNames(writer, "services", "service", serviceDependencies);
				writeNames(writer, "loadOrderGroups", "loadOrderGroup", loadOrderGroupDependencies);
				writer.writeEndElement();
			}
			writeElement(writer, "arguments", arguments);
			// Written only when true; false is the initial value, so reading an element with no
			// interactWithDesktop child still gives false.
			if (interactWithDesktop)
				writeElement(writer, "interactWithDesktop", DimUtils.convertBooleanToString(interactWithDesktop));
			writeElement(writer, "userName", userName);
			writeElement(writer, "password", password);
		}

		/// <summary>
		/// A null value writes nothing, while an empty string still writes an empty element.
		/// </summary>
		private static void writeElement(IDimXmlTextWriter writer, string elementName, string value)
		{
			if (value != null)
			{
				writer.writeStartElement(elementName);
				writer.writeString(value);
				writer.writeEndElement();
			}
		}

		private static void writeNames(IDimXmlTextWriter writer, string groupName, string elementName, java.util.Vector names)
		{
			// An empty list writes no group element at all, not an empty one.
			if (names.isEmpty())
				return;
			writer.writeStartElement(groupName);
			for (java.util.Enumeration e = names.elements(); e.hasMoreElements(); )
			{
				writer.writeStartElement(elementName);
				writer.writeRequiredAttributeString("name", (string)e.nextElement());
				writer.writeEndElement();
			}
			writer.writeEndElement();
		}

		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private void initializeFields()
		{
			// Must match the default constants used in writeAttributes, so that a freshly built
			// service and a parsed one without these attributes agree.
			serviceType = DEFAULT_SERVICE_TYPE_VALUE;
			startType = DEFAULT_START_TYPE_VALUE;
			errorControlType = DEFAULT_ERROR_CONTROL_TYPE_VALUE;
			serviceDependencies = new java.util.Vector();
			loadOrderGroupDependencies = new java.util.Vector();
			interactWithDesktop = false;
			parsedServiceFile = false;
		}
	}
}
