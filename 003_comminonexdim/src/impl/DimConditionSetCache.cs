/*
 * Keeps the condition sets of one manifest keyed by id and records which configuration sets refer
 * to them, using the storage and reference bookkeeping of ReferenceableDimObjectCache. Most
 * methods here check arguments or cast types, then pass the key to the base together with the
 * literal "id" as its name. A condition set enters either through queueConditionSet, which takes
 * an existing object, or through createConditionSet, which validates the id and builds the set.
 * validateConditionSetDeletion is separate from deleteConditionSet, and each may throw
 * DimException.
 */
using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false)]
	[JavaFlags(32)]
	public class DimConditionSetCache : ReferenceableDimObjectCache
	{
		[JavaFlags(4)]
		public DimConditionSetCache(DeveloperInstallationManifestImpl dim)
			: base(dim)
		{
		}

		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void queueConditionSet(com.minonex.dim.IDimConditionSet conditionSet)
		{
			// Null is rejected here, before getId is called on the argument.
			if (conditionSet == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "conditionSet" }));
			}
			string id = conditionSet.getId();
			this.queueReferenceableObject(id, "id", (com.minonex.dim.IDimObject)conditionSet);
		}

		/// <summary>
		/// Records a reference by id alone, together with the configuration set that holds it,
		/// without needing the condition set object.
		/// </summary>
		public virtual void queueConditionSetReference(string id, com.minonex.dim.IDimConfigurationSet refObject)
		{
			this.queueReference(id, "id", (com.minonex.dim.IDimObject)refObject);
		}

		public virtual bool idExists(string id, string errorContext)
		{
			return this.uniqueIdExists(id, errorContext);
		}

		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual com.minonex.dim.IDimConditionSet createConditionSet(string id, com.minonex.dim.ConditionOperatorType operatorType)
		{
			// The checks run in this order, so a blank id is reported as empty rather than as an
			// invalid expression. Nothing is built or stored unless all three checks pass.
			if (id == null || id.Trim().Length == 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
			}
			if (!DimUtils.isValidIdExpression(id))
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
			}
			if (operatorType == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operatorType" }));
			}
			// The new set is stored under the caller's id. The checks above throw only
			// IllegalArgumentException, so the declared DuplicateKeyException can only come from
			// the constructor or the store call.
			com.minonex.dim.impl.DimConditionSetImpl newConditionSet = new com.minonex.dim.impl.DimConditionSetImpl(id, operatorType, this.getDimImpl());
			this.storeReferenceableObject(id, "id", (com.minonex.dim.IDimObject)newConditionSet);
			return newConditionSet;
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void changeId(string newId, string oldId, com.minonex.dim.IDimConditionSet conditionSet)
		{
			this.changeUniqueId(newId, oldId, "id", (com.minonex.dim.IDimObject)conditionSet);
		}

		public virtual com.minonex.dim.IDimConditionSet getConditionSet(string id)
		{
			return (com.minonex.dim.IDimConditionSet)this.retrieveReferenceableObject(id, "id");
		}

		public virtual void addReference(com.minonex.dim.IDimConditionSet conditionSet, com.minonex.dim.IDimConfigurationSet refObject)
		{
			// The key comes from the condition set's current id. Each object is passed with its
			// label, "refObject" and "conditionSet", and removeReference passes the pair in the
			// opposite order.
			this.addInternalReference(conditionSet.getId(), "id", (com.minonex.dim.IDimObject)refObject, "refObject", (com.minonex.dim.IDimObject)conditionSet, "conditionSet");
		}

		public virtual void removeReference(com.minonex.dim.IDimConditionSet conditionSet, com.minonex.dim.IDimConfigurationSet refObject)
		{
			this.removeInternalReference(conditionSet.getId(), "id", (com.minonex.dim.IDimObject)conditionSet, "conditionSet", (com.minonex.dim.IDimObject)refObject, "refObject");
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void validateConditionSetDeletion(com.minonex.dim.IDimConditionSet conditionSet)
		{
			// All three overloads end in the Hashtable form; this one ignores no references.
			this.validateConditionSetDeletion(conditionSet, (java.util.Hashtable)null);
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void validateConditionSetDeletion(com.minonex.dim.IDimConditionSet conditionSet, com.minonex.dim.IDimObject refToIgnore)
		{
			// A single object to ignore becomes the only key of a new Hashtable, mapped to an
			// empty string. A null object leaves the table null, the same as the one-argument
			// form.
			java.util.Hashtable refsToIgnore = null;
			if (refToIgnore != null)
			{
				refsToIgnore = new java.util.Hashtable();
				refsToIgnore.put(refToIgnore, "");
			}
			this.validateConditionSetDeletion(conditionSet, refsToIgnore);
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void validateConditionSetDeletion(com.minonex.dim.IDimConditionSet conditionSet, java.util.Hashtable refsToIgnore)
		{
			this.validateReferenceableObjectDeletion(conditionSet.getId(), "id", (com.minonex.dim.IDimObject)conditionSet, refsToIgnore);
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteConditionSet(com.minonex.dim.IDimConditionSet conditionSet)
		{
			this.deleteReferenceableObject(conditionSet.getId(), "id", (com.minonex.dim.IDimObject)conditionSet);
		}

		public virtual com.minonex.dim.IDimConditionSet[] getConditionSets()
		{
			// The base returns a Vector, which is copied into an array of exactly its size. The
			// result therefore has no trailing nulls, and it is empty when no sets are stored.
			java.util.Vector copy = this.getReferenceableObjects();
			int size = copy.size();
			com.minonex.dim.IDimConditionSet[] sets = new com.minonex.dim.IDimConditionSet[size];
			copy.copyInto(sets);
			return sets;
		}

		public virtual com.minonex.dim.IDimConditionSet[] getReferencedConditionSets(com.minonex.dim.IDimConfigurationSet refObj)
		{
			// The public form accepts only configuration sets, while the private helper takes any
			// IDimObject.
			return this.getReferencedConditionSetsInternal(refObj);
		}

		private com.minonex.dim.IDimConditionSet[] getReferencedConditionSetsInternal(com.minonex.dim.IDimObject refObj)
		{
			// Copies the objects the base returns for refObj into a new array of matching size, in
			// the same way as getConditionSets.
			java.util.Vector copy = this.getReferencedObjects(refObj);
			int size = copy.size();
			com.minonex.dim.IDimConditionSet[] sets = new com.minonex.dim.IDimConditionSet[size];
			copy.copyInto(sets);
			return sets;
		}
	}
}
