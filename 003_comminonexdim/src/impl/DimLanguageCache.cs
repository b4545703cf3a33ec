using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// Implementation of the language cache.
	/// </summary>
	[ComVisible(false)]
	public class DimLanguageCache : ReferenceableDimObjectCache
	{
        /// <summary>
        /// Constructs a <code>DimLanguageCache</code>.
        /// </summary>
        /// <param name="dim"> dim </param>
        public DimLanguageCache(DeveloperInstallationManifestImpl dim) : base(dim)
        { }


        /// <summary>
        /// Queues a language to be processed.
        /// </summary>
        /// <param name="language"> The language to queue. </param>
        /// <exception cref="DuplicateKeyException">
        /// If an object is already stored with the same unique identifier.
        /// </exception>
        public virtual void queueLanguage(IDimLanguage language)
        {
            if(language == null)
            {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[] { "language" }));
            }
            String id = language.getId();
            queueReferenceableObject(id, "id", language);
        }
        /// <summary>
	    /// Queues a reference to be processed.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="refObject"> refObject </param>
        public virtual void queueLanguageReference(String id, IDimConfigurationSet refObject)
        {
            queueReference(id, "id", refObject);
        }
        /// <summary>
	    /// Queues a reference to be processed.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="refObject"> refObject </param>
        public virtual void queueLanguageReference(String id, IDimTargetLanguageCondition refObject)
        {
            queueReference(id, "id", refObject);
        }

        /// <summary>
	    /// Determines whether or not the unique identifier exists in the cache.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="errorContext"> errorContext </param>
        public virtual bool idExists(String id, String errorContext)
        {
            return uniqueIdExists(id, errorContext);
        }

        /// <summary>
	    /// Creates a language.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="name"> name </param>
	    /// <param name="country"> country </param>
	    /// <param name="variant"> variant </param>
        /// <returns> A language. </returns>
        public virtual IDimLanguage createLanguage(String id, String name, String country, String variant)
        {
            if(id == null || id.Trim().Length == 0)
            {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "id" }));
            }
            else if(!DimUtils.isValidIdExpression(id))
            {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new String[] { "id", id }));
            }
            else if(name == null || name.Trim().Length == 0)
            {
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "name" }));
            }
            DimLanguageImpl language = new DimLanguageImpl(id, name, country, variant, getDimImpl());
            storeReferenceableObject(id, "id", language);
            return language;
        }
        /// <summary>
		/// Changes the unique identifier of a language.
		/// </summary>
		/// <param name="newId"> newId </param>
		/// <param name="oldId"> oldId </param>
		/// <param name="language">
		/// The language modify the unique identifier for.
		/// </param>
		/// <exception cref="DimException">
		/// If a valid identifier must exist.
		/// </exception>
		public virtual void changeId(String newId, String oldId, IDimLanguage language)
		{
			changeUniqueId(newId, oldId, "id", language);
		}
        /// <summary>
	    /// Gets a language.
	    /// </summary>
	    /// <param name="id"> id </param>
        /// <returns> A language. </returns>
        public virtual IDimLanguage getLanguage(String id)
        {
            return (IDimLanguage)retrieveReferenceableObject(id, "id");
        }

        /// <summary>
        /// Adds a reference to this object given a language.
        /// </summary>
        /// <param name="language"> language </param>
        /// <param name="refObject"> refObject </param>
        /// <exception cref="InvalidRelationshipException">
        /// If the reference does not exist.
        /// </exception>
        public virtual void addReference(IDimLanguage language, IDimConfigurationSet refObject)
        {
            addInternalReference(language.getId(), "id", refObject, "refObject", language, "language");
        }
        /// <summary>
        /// Adds a reference to this object given a language.
        /// </summary>
        /// <param name="language"> language </param>
        /// <param name="refObject"> refObject </param>
        /// <exception cref="InvalidRelationshipException">
        /// If the reference does not exist.
        /// </exception>
        public virtual void addReference(IDimLanguage language, IDimTargetLanguageCondition refObject)
        {
            addInternalReference(language.getId(), "id", refObject, "refObject", language, "language");
        }
        /// <summary>
        /// Removes a reference to this object given an language.
        /// </summary>
        /// <param name="language"> language </param>
        /// <param name="refObject"> refObject </param>
        /// <exception cref="InvalidRelationshipException">
        /// If the reference does not exist.
        /// </exception>
        public virtual void removeReference(IDimLanguage language, IDimConfigurationSet refObject)
        {
            removeInternalReference(language.getId(), "id", language, "language", refObject, "refObject");
        }
        /// <summary>
        /// Removes a reference to this object given an language.
        /// </summary>
        /// <param name="language"> language </param>
        /// <param name="refObject"> refObject </param>
        /// <exception cref="InvalidRelationshipException">
        /// If the reference does not exist.
        /// </exception>
        public virtual void removeReference(IDimLanguage language, IDimTargetLanguageCondition refObject)
        {
            removeInternalReference(language.getId(), "id", language, "language", refObject, "refObject");
        }

        /// <summary>
		/// Ensures that the given language can be deleted from the system.
		/// </summary>
		/// <param name="language">
		/// The language to validate the deletion of.
		/// </param>
		/// <exception cref="DimException">
		/// If some referencing element still exists in the DIM.
		/// </exception>
		public virtual void validateLanguageDeletion(IDimLanguage language)
		{
			validateLanguageDeletion(language, (java.util.Hashtable)null);
		}
		/// <summary>
		/// Ensures that the given language can be deleted from the system
		/// disregarding references to an element which should be ignored.  This
		/// methods ignores the specified reference and calls
		/// <code>validateLanguageDeletion(IDimLanguage language, Hashtable refsToIgnore)</code>
		/// internally.
		/// </summary>
		/// <param name="language">
		/// The language to validate the deletion of.
		/// </param>
		/// <param name="refToIgnore">
		/// The language reference to ignore.
		/// </param>
		/// <exception cref="DimException">
		/// If some referencing element still exists in the DIM.
		/// </exception>
		public virtual void validateLanguageDeletion(IDimLanguage language, IDimObject refToIgnore)
		{
			java.util.Hashtable refsToIgnore = null;
			if(refToIgnore != null)
			{
				refsToIgnore = new java.util.Hashtable();
				refsToIgnore.put(refToIgnore, "");
			}
			validateLanguageDeletion(language, refsToIgnore);
		}
		/// <summary>
		/// Ensures that the given language can be deleted from the system
		/// disregarding references to an element which should be ignored.
		/// </summary>
		/// <param name="language">
		/// The language to validate the deletion of.
		/// </param>
		/// <param name="refsToIgnore">
		/// A <code>Hashtable</code> holding all references to ignore.
		/// </param>
		/// <exception cref="DimException">
		/// If some referencing element still exists in the DIM.
		/// </exception>
		public virtual void validateLanguageDeletion(IDimLanguage language, java.util.Hashtable refsToIgnore)
		{
			validateReferenceableObjectDeletion(language.getId(), "id", language, refsToIgnore);
		}

        /// <summary>
		/// Deletes a language from the system.
		/// </summary>
		/// <param name="language">
		/// The language to delete.
		/// </param>
		/// <exception cref="DimException">
		/// If some referencing element still exists in the DIM.
		/// </exception>
		public virtual void deleteLanguage(IDimLanguage language)
		{
			deleteReferenceableObject(language.getId(), "id", language);
		}

        /// <summary>
	    /// Returns all languages.
	    /// </summary>
	    /// <returns>
	    /// All existing languages.
	    /// </returns>
        public virtual IDimLanguage[] getLanguages()
        {
            java.util.Vector objects = getReferenceableObjects();
			IDimLanguage[] languages = new IDimLanguage[objects.size()];
            objects.copyInto(languages);
            return languages;
        }
        /// <summary>
		/// Returns all languages which are referenced by the given
		/// object.
		/// </summary>
		/// <param name="refObj"> refObj </param>
		/// <returns>
		/// All existing languages.
		/// </returns>
		public virtual IDimLanguage[] getReferencedLanguages(IDimConfigurationSet refObj)
		{
			return getReferencedLanguagesInternal(refObj);
		}
		/// <summary>
		/// Returns all languages which are referenced by the given
		/// object.
		/// </summary>
		/// <param name="refObj"> refObj </param>
		/// <returns>
		/// All existing languages.
		/// </returns>
		public virtual IDimLanguage[] getReferencedLanguages(IDimTargetLanguageCondition refObj)
		{
			return getReferencedLanguagesInternal(refObj);
		}
        /// <summary>
		/// Returns all languages which are referenced by the given
		/// interface.
		/// </summary>
		/// <param name="refObj"> refObj </param>
		/// <returns> 
		/// All existing languages which reference the given interface.
		/// </returns>
		private IDimLanguage[] getReferencedLanguagesInternal(IDimObject refObj)
		{
			java.util.Vector objects = getReferencedObjects(refObj);
			IDimLanguage[] languages = new IDimLanguage[objects.size()];
			objects.copyInto(languages);
			return languages;
		}
	}
}
