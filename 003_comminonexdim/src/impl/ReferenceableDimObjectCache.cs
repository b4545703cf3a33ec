/*
 * Keeps a registry of referenceable objects keyed by unique id and records which objects refer to
 * which, in both directions. objects maps each id to a DimObjectWrapper holding the object and the
 * objects that refer to it, and references maps each referencing object to a DimReferenceWrapper
 * holding what it refers to. A reference may be queued before its target exists: the referrer
 * waits in tempRefs until queueReferenceableObject registers that id and replays the waiting
 * links. Calling validateQueuedReferences after all queuing turns any id still unresolved into a
 * validation error, and deletion is refused while an object still has referrers.
 */
namespace com.minonex.dim.impl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using com.ms.vjsharp.lang;
	
	
	using com.minonex.dim.factory;
	using com.minonex.dim.i18n;
	using java.util;
	
	[ComVisible(false)]
	public abstract class ReferenceableDimObjectCache
	{
		/// <summary>
		/// Set by the constructor and only handed back by getDimImpl.
		/// </summary>
		private DeveloperInstallationManifestImpl dim;

		/// <summary>
		/// Unique id string to DimObjectWrapper; values are never null, so get(...) != null and
		/// containsKey give the same answer.
		/// </summary>
		private Hashtable objects;

		/// <summary>
		/// Referencing IDimObject to DimReferenceWrapper; removeReferenceAssociation drops an entry
		/// once its set of targets is empty.
		/// </summary>
		private Hashtable references;

		/// <summary>
		/// Unique id to TemporaryReferenceWrapper for ids that have been referenced but not yet
		/// queued; queueReferenceableObject removes the entry when the id arrives.
		/// </summary>
		private Hashtable tempRefs;

		/// <summary>
		/// One registered object plus the set of objects referring to it, kept as Hashtable keys
		/// with "" values because java.util.Hashtable does not accept null values.
		/// </summary>
		private class DimObjectWrapper
		{
			private IDimObject @object;

			private Hashtable references;
			private ReferenceableDimObjectCache owner;

			public DimObjectWrapper(ReferenceableDimObjectCache owner, IDimObject @object)
			{
				this.owner = owner;
				initializeMembers();
				this.@object = @object;
			}

			public virtual IDimObject getObject()
			{
				return @object;
			}

			/// <summary>
			/// Null and duplicate referrers are ignored, so a referrer appears once however often
			/// it is added.
			/// </summary>
			public virtual void addReference(IDimObject refObj)
			{
				if (refObj != null && !references.containsKey(refObj))
				{
					references.put(refObj, "");
				}
			}

			public virtual void removeReference(IDimObject refObj)
			{
				if (refObj != null)
				{
					references.remove(refObj);
				}
			}

			private Enumeration getReferences()
			{
				return references.keys();
			}

			/// <summary>
			/// Returns true when there are no referrers, or when every referrer is a key of
			/// refsToIgnore. Example: referrers {A, B} with refsToIgnore {A}: A passes, B fails,
			/// result false. With refsToIgnore null, any referrer makes it false. The loop stops at
			/// the first referrer not ignored.
			/// </summary>
			public virtual bool validateCanDelete(Hashtable refsToIgnore)
			{
				bool retVal = references.isEmpty();
				if (!retVal && refsToIgnore != null)
				{
					retVal = true;
					Enumeration e = getReferences();
					while (retVal && e.hasMoreElements())
					{
						retVal = refsToIgnore.containsKey(e.nextElement());
					}
				}
				return retVal;
			}

			/// <summary>
			/// Stricter than validateCanDelete: any referrer at all blocks deletion.
			/// </summary>
			public virtual bool canDelete()
			{
				return references.isEmpty();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			private void initializeMembers()
			{
				references = new Hashtable();
			}

			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// The reverse direction of DimObjectWrapper: one referencing object and the set of objects
		/// it refers to, read back through getReferencedObjects.
		/// </summary>
		private class DimReferenceWrapper
		{
			private IDimObject obj;

			private Hashtable refObjects;
			private ReferenceableDimObjectCache owner;

			public DimReferenceWrapper(ReferenceableDimObjectCache owner, IDimObject obj)
			{
				this.owner = owner;
				initializeMembers();
				this.obj = obj;
			}

			private IDimObject getObject()
			{
				return obj;
			}

			public virtual void addReferencedObject(IDimObject obj)
			{
				if (obj != null && !refObjects.containsKey(obj))
				{
					refObjects.put(obj, "");
				}
			}

			public virtual void removeReferencedObject(IDimObject obj)
			{
				if (obj != null)
				{
					refObjects.remove(obj);
				}
			}

			public virtual Enumeration getReferencedObjects()
			{
				return refObjects.keys();
			}

			/// <summary>
			/// An empty set tells removeReferenceAssociation to drop this wrapper from the map.
			/// </summary>
			public virtual bool canDelete()
			{
				return refObjects.isEmpty();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			private void initializeMembers()
			{
				refObjects = new Hashtable();
			}

			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Referrers waiting for an id that is not registered yet; the id is kept so
		/// validateQueuedReferences can name it in its error.
		/// </summary>
		private class TemporaryReferenceWrapper
		{
			private System.String uniqueId;

			private Hashtable references;
			private ReferenceableDimObjectCache owner;

			public TemporaryReferenceWrapper(ReferenceableDimObjectCache owner, System.String uniqueId)
			{
				this.owner = owner;
				initializeMembers();
				this.uniqueId = uniqueId;
			}

			public virtual System.String getUniqueId()
			{
				return uniqueId;
			}

			public virtual void addReference(IDimObject refObj)
			{
				if (refObj != null && !references.containsKey(refObj))
				{
					references.put(refObj, "");
				}
			}

			public virtual Enumeration getReferences()
			{
				return references.keys();
			}

			[EditorBrowsable(EditorBrowsableState.Never)]
			private void initializeMembers()
			{
				references = new Hashtable();
			}

			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		/// <summary>
		/// Creates the three maps; the constructor calls this before any other member can use them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void initializeMembers()
		{
			objects = new Hashtable();
			references = new Hashtable();
			tempRefs = new Hashtable();
		}

		public ReferenceableDimObjectCache(DeveloperInstallationManifestImpl dim)
		{
			initializeMembers();
			this.dim = dim;
		}

		public virtual DeveloperInstallationManifestImpl getDimImpl()
		{
			return dim;
		}

		/// <summary>
		/// Registers the object and resolves references that arrived before it. Example: an earlier
		/// queueReference("x", ..., A) left A in tempRefs["x"]; queueing O under "x" then removes
		/// that entry, adds A to O's referrers and O to A's targets, exactly as if A had been
		/// queued afterwards.
		/// </summary>
		public virtual void queueReferenceableObject(System.String uniqueId, System.String uniqueIdName, IDimObject @object)
		{
			if (objects.get(uniqueId) != null)
			{
				throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new System.String[] {uniqueIdName, uniqueId}));
			}
			ReferenceableDimObjectCache.DimObjectWrapper wrapper = new ReferenceableDimObjectCache.DimObjectWrapper(this, @object);
			objects.put(uniqueId, wrapper);
			// Removing the pending entry is what keeps validateQueuedReferences from reporting
			// this id later.
			ReferenceableDimObjectCache.TemporaryReferenceWrapper tempRef = (ReferenceableDimObjectCache.TemporaryReferenceWrapper)tempRefs.get(uniqueId);
			if (tempRef != null)
			{
				tempRefs.remove(uniqueId);
				Enumeration e = tempRef.getReferences();
				while (e.hasMoreElements())
				{
					IDimObject refObj = (IDimObject)e.nextElement();
					wrapper.addReference(refObj);
					this.associateReference(refObj, @object);
				}
			}
		}

		/// <summary>
		/// A null id or one that is blank after trimming (such as "  ") is rejected, as is a null
		/// referrer. If the target is already registered the link is made in both directions at
		/// once; otherwise the referrer waits in tempRefs, with the waiting wrapper created on the
		/// first reference to that id.
		/// </summary>
		public virtual void queueReference(System.String uniqueId, System.String uniqueIdName, IDimObject referencingObject)
		{
			if (uniqueId == null || StringImpl.length(StringImpl.trim(uniqueId)) == 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[] {uniqueIdName}));
			}
			if (referencingObject == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[] {"refObject"}));
			}
			ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(uniqueId);
			if (wrapper != null)
			{
				wrapper.addReference(referencingObject);
				this.associateReference(referencingObject, wrapper.getObject());
			}
			else
			{
				ReferenceableDimObjectCache.TemporaryReferenceWrapper tempRef = (ReferenceableDimObjectCache.TemporaryReferenceWrapper)tempRefs.get(uniqueId);
				if (tempRef == null)
				{
					tempRef = new ReferenceableDimObjectCache.TemporaryReferenceWrapper(this, uniqueId);
					tempRefs.put(uniqueId, tempRef);
				}
				tempRef.addReference(referencingObject);
			}
		}

		/// <summary>
		/// Creates the referencing object's wrapper on first use; repeated links to the same target
		/// are ignored by addReferencedObject.
		/// </summary>
		private void associateReference(IDimObject referencingObj, IDimObject referencedObj)
		{
			ReferenceableDimObjectCache.DimReferenceWrapper wrapper = (ReferenceableDimObjectCache.DimReferenceWrapper)references.get(referencingObj);
			if (wrapper == null)
			{
				wrapper = new ReferenceableDimObjectCache.DimReferenceWrapper(this, referencingObj);
				references.put(referencingObj, wrapper);
			}
			wrapper.addReferencedObject(referencedObj);
		}

		/// <summary>
		/// Removes one link from the referrer's side and drops the whole wrapper once it has no
		/// targets left, after which getReferencedObjects returns an empty Vector for it. An
		/// unknown referrer is a no-op.
		/// </summary>
		private void removeReferenceAssociation(IDimObject referencingObject, IDimObject referencedObject)
		{
			ReferenceableDimObjectCache.DimReferenceWrapper wrapper = (ReferenceableDimObjectCache.DimReferenceWrapper)references.get(referencingObject);
			if (wrapper != null)
			{
				wrapper.removeReferencedObject(referencedObject);
				if (wrapper.canDelete())
				{
					references.remove(referencingObject);
				}
			}
		}

		/// <summary>
		/// Each unresolved id yields one localized message, and all are thrown together in a single
		/// DimValidationException so the caller sees every broken id at once. Messages follow
		/// Hashtable enumeration order, not the order references were queued.
		/// </summary>
		public virtual void validateQueuedReferences()
		{
			if (!tempRefs.isEmpty())
			{
				Vector brokenRefs = new Vector();
				Enumeration e = tempRefs.elements();
				while (e.hasMoreElements())
				{
					ReferenceableDimObjectCache.TemporaryReferenceWrapper tempRef = (ReferenceableDimObjectCache.TemporaryReferenceWrapper)e.nextElement();
					System.String uniqueId = tempRef.getUniqueId();
					brokenRefs.addElement(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.brokenReference", new System.String[] {uniqueId}));
				}
				int brokenRefCount = brokenRefs.size();
				System.String[] s = new System.String[brokenRefCount];
				brokenRefs.copyInto(s);
				throw new DimValidationException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.validationFailure"), s);
			}
		}

		/// <summary>
		/// Blank or null ids throw instead of returning false; errorContext only names the
		/// parameter in that error.
		/// </summary>
		public virtual bool uniqueIdExists(System.String uniqueId, System.String errorContext)
		{
			if (uniqueId == null || StringImpl.length(StringImpl.trim(uniqueId)) == 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[] {errorContext}));
			}
			return objects.containsKey(uniqueId);
		}

		/// <summary>
		/// Registers without looking at tempRefs, unlike queueReferenceableObject, so references
		/// already waiting on this id stay pending.
		/// </summary>
		public virtual void storeReferenceableObject(System.String uniqueId, System.String uniqueIdName, IDimObject obj)
		{
			if (objects.containsKey(uniqueId))
			{
				throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new System.String[] {uniqueIdName, uniqueId}));
			}
			ReferenceableDimObjectCache.DimObjectWrapper wrapper = new ReferenceableDimObjectCache.DimObjectWrapper(this, obj);
			objects.put(uniqueId, wrapper);
		}

		/// <summary>
		/// An unknown id returns null, while a null or blank id throws.
		/// </summary>
		public virtual IDimObject retrieveReferenceableObject(System.String uniqueId, System.String uniqueIdName)
		{
			if (uniqueId == null || StringImpl.length(StringImpl.trim(uniqueId)) == 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[] {uniqueIdName}));
			}
			IDimObject obj = null;
			ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(uniqueId);
			if (wrapper != null)
			{
				obj = wrapper.getObject();
			}
			return obj;
		}

		/// <summary>
		/// A null id means unregistered. null to null does nothing, null to id stores, id to null
		/// deletes (and fails if referrers remain), and a change between two different ids re-keys
		/// the entry. A blank or invalid new id throws before any case runs; a null new id skips
		/// both checks.
		/// </summary>
		public virtual void changeUniqueId(System.String newUniqueId, System.String oldUniqueId, System.String uniqueIdName, IDimObject referenceableObject)
		{
			if (newUniqueId != null && StringImpl.length(StringImpl.trim(newUniqueId)) == 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.emptyString", new System.String[] {uniqueIdName}));
			}
			if (newUniqueId != null && !DimUtils.isValidIdExpression(newUniqueId))
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new System.String[] {uniqueIdName, newUniqueId}));
			}
			if (oldUniqueId == null)
			{
				if (newUniqueId != null)
				{
					this.storeReferenceableObject(newUniqueId, uniqueIdName, referenceableObject);
				}
			}
			else if (newUniqueId == null)
			{
				this.deleteReferenceableObject(oldUniqueId, uniqueIdName, referenceableObject);
			}
			else if (!StringImpl.equals(oldUniqueId, newUniqueId))
			{
				// The same wrapper is moved to the new key, so the referrer set travels with the
				// object. Both checks run before the remove, so a failure leaves objects
				// unchanged.
				ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(oldUniqueId);
				if (wrapper == null)
				{
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.identifierNotInCache", new System.String[] {oldUniqueId}));
				}
				if (objects.containsKey(newUniqueId))
				{
					throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new System.String[] {uniqueIdName, newUniqueId}));
				}
				objects.remove(oldUniqueId);
				objects.put(newUniqueId, wrapper);
			}
		}

		/// <summary>
		/// The id must already be registered. referencingObject joins the referrers of the wrapper
		/// under uniqueId, and referenceableObject is recorded as its target; the two are not
		/// compared with the wrapper's own object.
		/// </summary>
		public virtual void addInternalReference(System.String uniqueId, System.String uniqueIdName, IDimObject referencingObject, System.String referencingObjectName, IDimObject referenceableObject, System.String referenceableObjectName)
		{
			if (referenceableObject == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[] {referenceableObjectName}));
			}
			if (referencingObject == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[] {referencingObjectName}));
			}
			ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(uniqueId);
			if (wrapper == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.identifierNotInCache", new System.String[] {uniqueId}));
			}
			wrapper.addReference(referencingObject);
			this.associateReference(referencingObject, referenceableObject);
		}

		/// <summary>
		/// The referenceable object comes before the referencing object here, the reverse of
		/// addInternalReference. A null referencing object makes the call a no-op once
		/// referenceableObject has passed its null check.
		/// </summary>
		public virtual void removeInternalReference(System.String uniqueId, System.String uniqueIdName, IDimObject referenceableObject, System.String referenceableObjectName, IDimObject referencingObject, System.String referencingObjectName)
		{
			if (referenceableObject == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[] {referenceableObjectName}));
			}
			if (referencingObject != null)
			{
				ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(uniqueId);
				if (wrapper == null)
				{
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.identifierNotInCache", new System.String[] {uniqueId}));
				}
				wrapper.removeReference(referencingObject);
				this.removeReferenceAssociation(referencingObject, referenceableObject);
			}
		}

		/// <summary>
		/// Checks whether deletion could succeed without changing anything. A null obj or an
		/// unregistered id passes silently; otherwise referrers not in refsToIgnore raise
		/// OpenReferenceException before obj's own validateDeletion runs. obj must be an
		/// AbstractDimObject or the cast throws InvalidCastException.
		/// </summary>
		public virtual void validateReferenceableObjectDeletion(System.String uniqueId, System.String uniqueIdName, IDimObject obj, Hashtable refsToIgnore)
		{
			if (obj != null)
			{
				ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(uniqueId);
				if (wrapper != null)
				{
					if (!wrapper.validateCanDelete(refsToIgnore))
					{
						throw new OpenReferenceException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.openReferences"));
					}
					((AbstractDimObject)obj).validateDeletion();
				}
			}
		}

		/// <summary>
		/// Unlike the validation above, no referrer can be ignored here. The id is removed from
		/// objects before obj.delete() is called; a null obj or an unregistered id does nothing.
		/// </summary>
		public virtual void deleteReferenceableObject(System.String uniqueId, System.String uniqueIdName, IDimObject obj)
		{
			if (obj != null)
			{
				ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)objects.get(uniqueId);
				if (wrapper != null)
				{
					if (!wrapper.canDelete())
					{
						throw new OpenReferenceException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.openReferences"));
					}
					objects.remove(uniqueId);
					((AbstractDimObject)obj).delete();
				}
			}
		}

		/// <summary>
		/// Builds a new Vector on each call, in Hashtable enumeration order.
		/// </summary>
		public virtual Vector getReferenceableObjects()
		{
			Vector objs = new Vector();
			Enumeration e = objects.elements();
			while (e.hasMoreElements())
			{
				ReferenceableDimObjectCache.DimObjectWrapper wrapper = (ReferenceableDimObjectCache.DimObjectWrapper)e.nextElement();
				objs.addElement(wrapper.getObject());
			}
			return objs;
		}

		/// <summary>
		/// Returns a copy, so changing the Vector does not change the cache; an object with no
		/// recorded targets gives an empty Vector.
		/// </summary>
		public virtual Vector getReferencedObjects(IDimObject referencingObj)
		{
			Vector objs = new Vector();
			ReferenceableDimObjectCache.DimReferenceWrapper wrapper = (ReferenceableDimObjectCache.DimReferenceWrapper)references.get(referencingObj);
			if (wrapper != null)
			{
				Enumeration e = wrapper.getReferencedObjects();
				while (e.hasMoreElements())
				{
					objs.addElement(e.nextElement());
				}
			}
			return objs;
		}

		/// <summary>
		/// Looks only at registered objects; pending references in tempRefs do not count.
		/// </summary>
		public virtual bool isEmpty()
		{
			return objects.isEmpty();
		}

		/// <summary>
		/// Object.MemberwiseClone copies fields shallowly, so the copy shares the same Hashtable
		/// instances as this cache.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
