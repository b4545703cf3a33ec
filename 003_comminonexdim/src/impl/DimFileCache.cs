/*
 * Keeps the manifest's file objects indexed by refId and records which other manifest objects
 * reference each file. Every call is passed to the ReferenceableDimObjectCache base with "refId"
 * as the key name. Files enter through createFile, which registers the uuid before building a
 * DimFileImpl, and through queueFile, which indexes only files with a non-blank refId. The queue,
 * add and remove methods record links between a refId and the objects that use it. Deletion is two
 * steps: validateFileDeletion checks references and deleteFile removes the file, and both fall
 * back to the file's own methods when its refId is null.
 */
using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using com.minonex.dim;

namespace com.minonex.dim.impl
{
	[JavaFlags(32)]
	[ComVisible(false)]
	public class DimFileCache : ReferenceableDimObjectCache
	{
		/// <summary>
		/// A null file throws an IllegalArgumentException. A file whose refId is null, empty or
		/// only whitespace is accepted but not queued, so nothing can later look it up by refId.
		/// For a refId of " a1 ", trim gives "a1" of length 2, and the untrimmed " a1 " is passed
		/// on as the key.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void queueFile(IDimFile file)
		{
			if (file == null)
			{
				throw new IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[] { "file" }));
			}
			String fileRefId = file.getRefId();
			if (fileRefId != null && StringImpl.length(StringImpl.trim(fileRefId)) > 0)
			{
				this.queueReferenceableObject(fileRefId, "refId", (IDimObject)file);
			}
		}

		/// <summary>
		/// Records that refObject points at the file with this refId. Each overload below differs
		/// only in the declared type of refObject, which is cast to IDimObject for the same base
		/// call.
		/// </summary>
		public virtual void queueFileReference(String refId, InternalReferenceLink refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimFileTypeAssociationSet refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimASCIIFileUpdateSet refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimXmlFileUpdateSet refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimRegistryFreeCOMInfo refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimDeviceDriver refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimDotNetAssembly refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimWindowsService refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimSecurityUpdateSet refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimWindowsRegistryDataSet refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		public virtual void queueFileReference(String refId, IDimEnvironmentVariableSet refObject)
		{
			this.queueReference(refId, "refId", (IDimObject)refObject);
		}

		/// <summary>
		/// Answers through the base uniqueIdExists and passes errorContext through unchanged.
		/// </summary>
		public virtual bool refIdExists(String refId, String errorContext)
		{
			return this.uniqueIdExists(refId, errorContext);
		}

		/// <summary>
		/// The uuid is added to the manifest-wide uuid cache before the object is built, so an
		/// exception from addUuid, such as the declared DuplicateKeyException, leaves no
		/// DimFileImpl created. DimFileImpl.delete later removes the same uuid. The new file is not
		/// queued here; queueFile is a separate call.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimFile createFile(String uuid, AbstractDimObject parent)
		{
			this.getDimImpl().getUuidCache().addUuid(uuid, "uuid");
			return (IDimFile)(new DimFileImpl(uuid, this.getDimImpl(), parent));
		}

		/// <summary>
		/// Moves the cache entry for file from oldRefId to newRefId. DimFileImpl.setRefId calls
		/// this before it changes its own field, so the cache changes first.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void changeRefId(String newRefId, String oldRefId, IDimFile file)
		{
			this.changeUniqueId(newRefId, oldRefId, "refId", (IDimObject)file);
		}

		/// <summary>
		/// The base result is cast to IDimFile, which relies on this cache holding only objects
		/// added as files.
		/// </summary>
		public virtual IDimFile getFile(String refId)
		{
			return (IDimFile)(this.retrieveReferenceableObject(refId, "refId"));
		}

		/// <summary>
		/// Links refObject to the file under the file's current refId and passes the string labels
		/// "refObject" and "file" alongside the two objects. The remaining overloads repeat this
		/// call for each referencing type.
		/// </summary>
		public virtual void addReference(IDimFile file, InternalReferenceLink refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimFileTypeAssociationSet refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimASCIIFileUpdateSet refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimXmlFileUpdateSet refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimRegistryFreeCOMInfo refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimDeviceDriver refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimDotNetAssembly refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimWindowsService refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimSecurityUpdateSet refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimWindowsRegistryDataSet refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		public virtual void addReference(IDimFile file, IDimEnvironmentVariableSet refObject)
		{
			this.addInternalReference(file.getRefId(), "refId", (IDimObject)refObject, "refObject", (IDimObject)file, "file");
		}

		/// <summary>
		/// The file is passed here before refObject, which is the reverse of the argument order
		/// used with addInternalReference. Each overload below repeats the same call.
		/// </summary>
		public virtual void removeReference(IDimFile file, InternalReferenceLink refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimFileTypeAssociationSet refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimASCIIFileUpdateSet refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimXmlFileUpdateSet refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimRegistryFreeCOMInfo refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimDeviceDriver refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimDotNetAssembly refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimWindowsService refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimSecurityUpdateSet refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimWindowsRegistryDataSet refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		public virtual void removeReference(IDimFile file, IDimEnvironmentVariableSet refObject)
		{
			this.removeInternalReference(file.getRefId(), "refId", (IDimObject)file, "file", (IDimObject)refObject, "refObject");
		}

		/// <summary>
		/// Shorthand for the Hashtable overload with no references to ignore.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void validateFileDeletion(IDimFile file)
		{
			this.validateFileDeletion(file, (Hashtable)null);
		}

		/// <summary>
		/// A single ignored reference becomes a Hashtable key mapped to an empty string. When
		/// refToIgnore is null, no table is built and null is passed on.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void validateFileDeletion(IDimFile file, IDimObject refToIgnore)
		{
			Hashtable refsToIgnore = null;
			if (refToIgnore != null)
			{
				refsToIgnore = new Hashtable();
				refsToIgnore.put((Object)refToIgnore, (Object)"");
			}
			this.validateFileDeletion(file, refsToIgnore);
		}

		/// <summary>
		/// Only a null refId takes the direct path to DimFileImpl.validateDeletion. An empty or
		/// blank refId, which queueFile never indexed, still goes to the base check. The cast
		/// requires file to be a DimFileImpl; any other type raises an InvalidCastException.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void validateFileDeletion(IDimFile file, Hashtable refsToIgnore)
		{
			String refId = file.getRefId();
			if (refId != null)
			{
				this.validateReferenceableObjectDeletion(refId, "refId", (IDimObject)file, refsToIgnore);
			}
			else
			{
				((DimFileImpl)file).validateDeletion();
			}
		}

		/// <summary>
		/// Uses the same split as validateFileDeletion, matching the validate-then-delete order
		/// used elsewhere in this code. A null refId deletes the object directly, and that direct
		/// delete also releases its uuid.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteFile(IDimFile file)
		{
			String refId = file.getRefId();
			if (refId != null)
			{
				this.deleteReferenceableObject(refId, "refId", (IDimObject)file);
			}
			else
			{
				((DimFileImpl)file).delete();
			}
		}

		/// <summary>
		/// The array is sized from the vector before copying, so an empty cache yields a
		/// zero-length array rather than null.
		/// </summary>
		public virtual IDimFile[] getFiles()
		{
			Vector v = this.getReferenceableObjects();
			IDimFile[] returnArray = new IDimFile[v.size()];
			v.copyInto((Object[])returnArray);
			return returnArray;
		}

		/// <summary>
		/// Each overload forwards to getReferencedFilesInternal after casting refObj to IDimObject.
		/// </summary>
		public virtual IDimFile[] getReferencedFiles(InternalReferenceLink refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimFileTypeAssociationSet refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimASCIIFileUpdateSet refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimXmlFileUpdateSet refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimRegistryFreeCOMInfo refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimDeviceDriver refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimDotNetAssembly refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimWindowsService refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimSecurityUpdateSet refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimWindowsRegistryDataSet refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		public virtual IDimFile[] getReferencedFiles(IDimEnvironmentVariableSet refObj)
		{
			return this.getReferencedFilesInternal((IDimObject)refObj);
		}

		/// <summary>
		/// Converts the base's vector of files referenced by refObj into a new array. copyInto
		/// needs an array at least as long as the vector, and sizing it from v.size() ensures that.
		/// </summary>
		private IDimFile[] getReferencedFilesInternal(IDimObject refObj)
		{
			Vector v = this.getReferencedObjects(refObj);
			IDimFile[] returnArray = new IDimFile[v.size()];
			v.copyInto((Object[])returnArray);
			return returnArray;
		}

		/// <summary>
		/// Passes the owning manifest to the base. createFile later reaches the shared uuid cache
		/// through getDimImpl.
		/// </summary>
		[JavaFlags(4)]
		public DimFileCache(DeveloperInstallationManifestImpl dim) : base(dim)
		{
		}
	}
}
