/*
 * A configuration set that owns environment variables keyed by name and can be linked to one file.
 * Parsing runs through base-class hooks. parseAttribute reads permanent and associatedFile; for
 * the file it queues a reference with the file cache and keeps only the refId. parseChildNode
 * builds a variable for each environmentVariable child and stores it in variableCache. The file
 * object is resolved lazily by getAssociatedFileInternal, which searches the file cache's
 * references to this set for that refId. Writing mirrors parsing through writeAttributes and
 * writeInternal.
 */
namespace com.minonex.dim.impl
{
	
	using System;
	using com.minonex.dim.factory;
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DimEnvironmentVariableSetImpl:AbstractDimConfigurationSet, IDimEnvironmentVariableSet
	{
		public static System.String ELEMENT_NAME = "environmentVariableSet";
		
		/// <summary> Constructs uninitalized DimEnvironmentVariableSetImpl
		/// instance, associating this object with an already created parent DIM, and its parent.
		/// 
		/// </summary>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// </param>
		/// <param name="parent">AbstractDimObj that acts as parent of this object.
		/// </param>
		public DimEnvironmentVariableSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base("", dim, parent)
		{
			// Both constructors need InitBlock, because variableCache is created only there and
			// every variable method uses it.
			InitBlock();
		}
		
		/// <summary> Constructs initalized DimEnvironmentVariableSetImpl instance.
		/// 
		/// </summary>
		/// <param name="uuid">a unique id for this set.
		/// 
		/// </param>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// </param>
		/// <param name="parent">AbstractDimObj that acts as parent of this object.
		/// 
		/// </param>
		public DimEnvironmentVariableSetImpl(System.String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(uuid, dim, parent)
		{
			InitBlock();
		}
		
		public override System.String getElementName()
		{
			return ELEMENT_NAME;
		}
		
		/// <param name="attrib">an attribute of the DOM node attached to this object.
		/// 
		/// </param>
		public override void  parseAttribute(IDimXmlAttribute attrib)
		{
			
			// The base class handles its own attributes first; this override adds permanent and
			// associatedFile and ignores every other name.
			base.parseAttribute(attrib);
			
			System.String attribName = attrib.getLocalName();
			if (attribName.Equals("permanent"))
			{
				setPermanent(DimUtils.convertStringToBoolean(attrib.getValue()));
			}
			else if (attribName.Equals("associatedFile"))
			{
				System.String fileRef = attrib.getValue();
				// An associatedFile that is empty or only whitespace fails with
				// parseError.emptyAttribute, naming this element and the attribute.
				if ((fileRef == null) || (fileRef.Trim().Length == 0))
				{
					System.String[] args = new System.String[2];
					args[0] = getElementName();
					args[1] = "associatedFile";
					throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", args));
				}
				
				// make a note that we need to connect this to the file with this refId
				// if there is one, later on
				getFileCache().queueFileReference(fileRef, this);
				// Only the id is stored; associatedFile stays null until getAssociatedFileInternal
				// matches this id against the file cache's references.
				associatedFileRefId = fileRef;
			}
		}
		
		public override void  parseChildNode(IDimXmlNode node)
		{
			// The base class sees every child first; this override then handles only
			// environmentVariable elements.
			base.parseChildNode(node);
			
			System.String nodeName = node.getLocalName();
			if ((nodeName != null) && (nodeName.Equals("environmentVariable")))
			{
				DimEnvironmentVariableImpl envVariable = new DimEnvironmentVariableImpl(getDimImpl(), this);
				// parse throws on a missing name or value before anything is stored, so a broken
				// variable never enters the cache.
				envVariable.parse(node);
				try
				{
					// Two environmentVariable children with the same name, for example two named
					// PATH, make the store fail, and the parse aborts as a DimParseException.
					variableCache.store(envVariable);
				}
				catch (DuplicateKeyException e)
				{
					throw new DimParseException(e);
				}
			}
		}
		
		public override void  delete()
		{
			base.delete();
			
			// After the base deletion the set unregisters itself from its associated file, if one
			// can be resolved.
			removeAssociatedFileInternal();
		}
		
		/// <summary> Is this environment variable set permanently
		/// </summary>
		public virtual bool isPermanent()
		{
			return this.permanent;
		}
		
		/// <summary> Set the permanence of this environment variable
		/// </summary>
		public virtual void  setPermanent(bool isPermanent)
		{
			this.permanent = isPermanent;
		}
		
		public virtual void setAssociatedFile(IDimFile file)
		{
			if (file == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
			// The previous link is dropped first, so the file cache does not keep the old file
			// pointing at this set.
			removeAssociatedFileInternal();
			getFileCache().addReference(file, (IDimEnvironmentVariableSet)this);
			// Setting both the refId and the object means later lookups return the file at once
			// without searching the cache.
			associatedFileRefId = file.getRefId();
			associatedFile = file;
		}

		public virtual IDimFile getAssociatedFile()
		{
			return getAssociatedFileInternal();
		}

		public virtual void removeAssociatedFile()
		{
			removeAssociatedFileInternal();
		}

		private IDimFile getAssociatedFileInternal()
		{
			if (associatedFile == null)
			{
				// If nothing matches, null is returned and associatedFile stays null, so the
				// search runs again on the next call.
				IDimFile[] references = getFileCache().getReferencedFiles(this);
				if (references != null)
				{
					// The loop stops at the first file whose refId equals the stored id.
					for (int i = 0; associatedFile == null && i < references.Length; i++)
					{
						IDimFile currFile = references[i];
						System.String currRefId = currFile.getRefId();
						if ((currRefId != null) && (currRefId.Equals(associatedFileRefId)))
						{
							associatedFile = currFile;
						}
					}
				}
			}
			return associatedFile;
		}
		
		private void  removeAssociatedFileInternal()
		{
			// Resolving first means a reference known only by its parsed refId is unlinked as
			// well.
			IDimFile file = getAssociatedFileInternal();
			if (file != null)
			{
				getFileCache().removeReference(file, this);
			}
			associatedFile = null;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimEnvironmentVariable createEnvironmentVariable(string name, string value)
		{
			try
			{
				// Validation sits inside the try, so a blank name or null value is also routed
				// through handleAsDuplicateKeyException; null is returned only if that handler
				// returns normally.
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				if (value == null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "value" }));
				DimEnvironmentVariableImpl obj = new DimEnvironmentVariableImpl(name, value, getDimImpl(), this);
				// The cache keys variables by getName, so storing a second variable with an
				// existing name fails here.
				variableCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimEnvironmentVariable createEnvironmentVariable(string name, string value, EnvironmentVariableType type, EnvironmentVariableOperationType operation)
		{
			try
			{
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				if (value == null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "value" }));
				if (type == null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "type" }));
				if (operation == null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operation" }));
				DimEnvironmentVariableImpl obj = new DimEnvironmentVariableImpl(name, value, getDimImpl(), this);
				// Type and operation are set before the store; both were checked for null above,
				// so these setters do not throw.
				obj.setType(type);
				obj.setOperation(operation);
				variableCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		public virtual IDimEnvironmentVariable getEnvironmentVariable(string name)
		{
			// Lookup uses the name exactly as given, because generateKey returns it unchanged.
			return (IDimEnvironmentVariable)variableCache.retrieve(name);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteEnvironmentVariable(IDimEnvironmentVariable variable)
		{
			try
			{
				// A null variable is silently ignored.
				if (variable != null)
				{
					// A variable owned by another set is rejected with notOwner. validateDeletion
					// runs before remove, so if it refuses, the cache is left unchanged; delete
					// runs only after removal.
					if (!variableCache.contains(variable))
						throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
					((AbstractDimObject)variable).validateDeletion();
					variableCache.remove(variable);
					((AbstractDimObject)variable).delete();
				}
			}
			catch (System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual IDimEnvironmentVariable[] getEnvironmentVariables()
		{
			// The array is sized to the cache count and filled in the cache's enumeration order.
			IDimEnvironmentVariable[] result = new IDimEnvironmentVariable[variableCache.size()];
			int index = 0;
			for (java.util.Enumeration en = variableCache.elements(); en.hasMoreElements(); )
				result[index++] = (IDimEnvironmentVariable)en.nextElement();
			return result;
		}
		
		/// <param name="writer">parent writer to be used for serializing object.
		/// 
		/// </param>
		public override void  writeAttributes(IDimXmlTextWriter writer)
		{
			
			base.writeAttributes(writer);
			
			writer.writeAttributeBoolean("permanent", this.permanent, false);
			// The file is resolved here so that a reference parsed only as a refId is still
			// written; if no matching file is found, the attribute is left out.
			IDimFile file = getAssociatedFileInternal();
			if (file != null)
			{
				writer.writeRequiredAttributeString("associatedFile", file.getRefId());
			}
		}
		
		/// <param name="writer">parent writer to be used for serializing object.
		/// 
		/// </param>
		public override void  writeInternal(IDimXmlTextWriter writer)
		{
			// write the main element first
			base.writeInternal(writer);
			
			java.util.Enumeration environmentVariables = variableCache.elements();
			while (environmentVariables.hasMoreElements())
			{
				IDimEnvironmentVariable envVariable = (IDimEnvironmentVariable) environmentVariables.nextElement();
				writer.writeStartElement("environmentVariable");
				((DimEnvironmentVariableImpl) envVariable).write(writer);
				writer.writeEndElement();
			}
		}
		
		private void  InitBlock()
		{
			this.permanent = DEFAULT_PERMANENT_VALUE;
			this.associatedFile = null;
			// A fresh cache per set means the same variable name can exist in different sets
			// without a clash.
			this.variableCache = new EnvironmentVariableCache(this);
		}
		
		/// <summary> Implementation of the object cache for environment variables. Use the name as the unique
		/// identifier for an environment variable.
		/// 
		/// </summary>
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		private class EnvironmentVariableCache:DimObjectCache
		{
			/// <summary>
			/// The key is the variable name exactly as given.
			/// </summary>
			public override System.String generateKey(System.String rawIdentifier)
			{
				return rawIdentifier;
			}
			public override System.String obtainRawIdentifier(System.Object obj)
			{
				// Each cached object is keyed by its current name.
				return ((IDimEnvironmentVariable) obj).getName();
			}
			public override System.String getRawIdentifierName()
			{
				return "name";
			}
			public EnvironmentVariableCache(DimEnvironmentVariableSetImpl enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private DimEnvironmentVariableSetImpl enclosingInstance;
		}
		private const bool DEFAULT_PERMANENT_VALUE = false;
		
		private bool permanent;
		/// <summary>
		/// Holds the id read during parsing or set by setAssociatedFile; it is what
		/// getAssociatedFileInternal matches against.
		/// </summary>
		private System.String associatedFileRefId;
		/// <summary>
		/// The resolved file, or null until a lookup succeeds or setAssociatedFile assigns it.
		/// </summary>
		private IDimFile associatedFile;
		private EnvironmentVariableCache variableCache;
	}
}
