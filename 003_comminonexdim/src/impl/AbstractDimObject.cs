using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
    /// <summary>
    /// The base abstract implementation class for all <code>IDimObject</code> implementations.
    ///
    /// @see IDimObject
    /// </summary>
    [ComVisibleAttribute(false)]
    public abstract class AbstractDimObject : IDimObject
    {
        private DeveloperInstallationManifestImpl dim;
        private AbstractDimObject parent;
        private DimObjectCache parentCache;

        /// <exclude/>
        /// <summary>
        /// Construct a new abstract Dim object.
        /// </summary>
        /// <param name="dim">The Dim to which this object belongs.</param>
        /// <param name="parent">The parent of this object.</param>
		[JavaFlags(4)]
		public AbstractDimObject(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
        {
            initAbstractDimObject();
            this.dim = dim;
            this.parent = parent;
        }
		
        /// <summary>
        /// Obtain a reference to the <code>IDeveloperInstallationManifest</code> containing
        /// this object.
        /// 
        /// @return A reference to the <code>IDeveloperInstallationManifest</code> containing
        /// this object.
        /// </summary>
        public virtual IDeveloperInstallationManifest getDim()
        {
            return dim;
        }
		
        /// <exclude/>
        [JavaFlags(4)]
        public virtual DeveloperInstallationManifestImpl getDimImpl()
        {
            return dim;
        }
		
        /// <summary>
        /// Get a reference to this object's parent <code>IDimObject</code>.
        /// 
        /// @return A reference to this object's parent <code>IDimObject</code>.
        /// </summary>
        public virtual IDimObject getParent()
        {
            return parent;
        }
		
        /// <exclude/>
        [JavaFlags(4)]
        public virtual AbstractDimObject getParentImpl()
        {
            return parent;
        }
		
        /// <exclude/>
        [JavaFlags(4)]
        public virtual void setParentCache(DimObjectCache parentCache)
        {
            this.parentCache = parentCache;
        }
		
        /// <exclude/>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        [JavaFlags(4)]
        public virtual void changeUniqueIdentifier(String newRawIdentifier, String oldRawIdentifier, String rawIdName)
        {
            // check if we are already in a cache
            if (parentCache != null)
                parentCache.changeUniqueIdentifier(newRawIdentifier, oldRawIdentifier, rawIdName, this);
        }

        /// <exclude/>
        /// <summary>
        /// Registers a new uuid for this object in place of its old one, in the DIM's uuid cache
        /// and in the cache that holds this object.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        [JavaFlags(4)]
        public virtual void changeUuid(String newUuid, String oldUuid)
        {
            if (newUuid != null && newUuid.Equals(oldUuid))
                return;
            getUuidCache().addUuid(newUuid, "uuid");
            try
            {
                changeUniqueIdentifier(newUuid, oldUuid, "uuid");
            }
            catch (DuplicateKeyException)
            {
                getUuidCache().removeUuid(newUuid);
                throw;
            }
            getUuidCache().removeUuid(oldUuid);
        }

        /// <exclude/>
        /// <summary>
        /// Registers the uuid read by a parse in the DIM's uuid cache.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public virtual void registerParsedUuid(String uuid, IDimXmlNode node)
        {
            if (uuid == null || StringImpl.trim(uuid).Length == 0)
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[] { node.getLocalName(), "uuid" }));
            try
            {
                getUuidCache().addUuid(uuid, "uuid");
            }
            catch (IllegalArgumentException e)
            {
                throw new DimParseException(e);
            }
            catch (DuplicateKeyException e)
            {
                throw new DimParseException(e);
            }
        }

        /// <exclude/>
        [JavaFlags(4)]
        public virtual DimUuidCache getUuidCache()
        {
            return dim.getUuidCache();
        }		

        /// <exclude/>
        [JavaFlags(4)]
        public virtual DimFileCache getFileCache()
        {
            return dim.getFileCache();
        }

        /// <exclude/>
        [JavaFlags(4)]
        public virtual DimConditionSetCache getConditionSetCache()
        {
            return dim.getConditionSetCache();
        }

        /// <exclude/>
        [JavaFlags(4)]
        public virtual DimLanguageCache getLanguageCache()
        {
            return dim.getLanguageCache();
        }

        /// <exclude/>
        [JavaFlags(4)]
        public virtual DimPlatformCache getPlatformCache()
        {
            return dim.getPlatformCache();
        }

        /// <summary>
        /// Generate a relative path using this DIM's manifest root variable and the path provided in the
        /// path parameter.
        /// </summary>
        /// <param name="path">The path we want to reference from this DIM using a $DIMROOT$based relative path.
        /// This path must be a fully-qualified (absolute) path.</param>
        /// <param name="allowVariableCreation">If true, allows the creation of a static path or setup variable
        /// using information from the input path and adds the path to the resulting relative path. If set
        /// to false, a static path or setup variable is not created; when this method is called to resolve
        /// a red path, we attempt to perform a precise match, meaning the non-variable portion of input path
        /// must resolve to a defined static path. The variable name and value are not used in any way
        /// during the hashing of DIM objects; they are only used to determine the value of a 
        /// relative path when its strings are concatenated after variable replacement.</param>
        /// <param name="suggestedBaseName">The base name that will be used to uniquely identify any path
        /// variables created as a result of this relative path generation. The base name will be appended
        /// with numerical suffixes until it is determined to be unique. If suggestedBaseName is null, then
        /// the base name PATH will be used by the DIM as a default value.</param>
        /// <returns>A $DIMROOT$based relative path translated from the input path (which is assumed to be fully qualified).
        /// If this method is unable to use a path variable in order to resolve the path, the original path
        /// is returned unchanged.</returns>
        public virtual String generateRelativePath(String path, bool allowVariableCreation, String suggestedBaseName)
        {
            return dim.generateRelativePath(path, allowVariableCreation, suggestedBaseName);
        }
        /// <summary>
        /// Generate a relative path using this DIM's manifest root variable and the path provided in the
        /// path parameter.
        /// </summary>
        /// <param name="path">The path we want to reference from this DIM using a $DIMROOT$ based relative path.
        /// This path must be a fully-qualified (absolute) path.</param>
        /// <param name="allowVariableCreation">If true, allows the creation of a static path or setup variable
        /// using information from the input path and adds the path to the resulting relative path. If set
        /// to false, a static path or setup variable is not created; when this method is called to resolve
        /// a red path, we attempt to perform a precise match, meaning the non-variable portion of input path
        /// must resolve to a defined static path. The variable name and value are not used in any way
        /// during the hashing of DIM objects; they are only used to determine the value of a 
        /// relative path when its strings are concatenated after variable replacement.</param>
        /// <param name="suggestedBaseName">The base name that will be used to uniquely identify any path
        /// variables created as a result of this relative path generation. The base name will be appended
        /// with numerical suffixes until it is determined to be unique. If suggestedBaseName is null, then
        /// the base name PATH will be used by the DIM as a default value.</param>
        /// <param name="enforceCaseSensitivity">If true, any path variables created as a result of this relative path generation
        /// will continue to enforce case sensitivity even if their parent variable sets it to be case insensitive</param>
        /// <returns>A $DIMROOT$ based relative path translated from the input path (which is assumed to be fully qualified).
        /// If this method is unable to use a path variable in order to resolve the path, the original path
        /// is returned unchanged.</returns>
        public virtual String generateRelativePath(String path, bool allowVariableCreation, String suggestedBaseName,
                                                   bool enforceCaseSensitivity)
        {
            return dim.generateRelativePath(path, allowVariableCreation, suggestedBaseName, enforceCaseSensitivity);
        }
        /// <summary>
        /// Resolve a (red) relative path into a path (blue) that is suitable for use on the current file system.
        /// </summary>
        /// <param name="relativePath">The red path.</param>
        /// <returns>A resolved path that is suitable for use in the current file system.</returns>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual String resolveRelativePath(String relativePath)
        {
            return dim.resolveRelativePath(relativePath);
        }
        /// <summary>
        /// Resolve a (red) relative path into a path (blue) that is suitable for use on the current file system.
        /// </summary>
        /// <param name="relativePath">The red path.</param>
        /// <param name="variableNames">An array of variables to consider as static path or setup variables for this resolution
        /// operation.</param>
        /// <param name="variableValues">The corresponding values for the variable names considered when resolving this red path.
        /// Any variableNames without an entry in the variableValues array will be resolved in the normal manner.</param>
        /// <returns>A resolved path that is suitable for use in the current file system.</returns>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual String resolveRelativePath(String relativePath, String[] variableNames, String[] variableValues)
        {
            return dim.resolveRelativePath(relativePath, variableNames, variableValues);
        }
        /// <summary>
        /// Retrieves the last set error for this particular manifest object and all of its
        /// children. Errors are additivie meaning that when setting an error on a parent,
        /// any errors set on children will remain intact. When a child sets an error, this
        /// information is copied to the parent with the caveat being that any error the
        /// parent may have already had is overwritten by by the child error.
        /// </summary>
        /// <returns>The last error or null if none</returns>
        public virtual IDimException getLastError()
        {
            return dim.getLastError();
        }
        /// <exclude/>
        [JavaFlags(4)]
        public virtual void handleAsThrowable(Throwable th)
        {
            dim.handleAsThrowable(th);
        }
        /// <exclude/>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [JavaFlags(4)]
        public virtual void handleAsDimException(Throwable th)
        {
            dim.handleAsDimException(th);
        }
        /// <exclude/>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        [JavaFlags(4)]
        public virtual void handleAsDuplicateKeyException(Throwable th)
        {
            dim.handleAsDuplicateKeyException(th);
        }
        /// <exclude/>
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public abstract void parse(IDimXmlNode node);
		
        /// <exclude/>
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void validateDeletion()
        {
            // do nothing by default
        }
        /// <exclude/>
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void delete()
        {
            // do nothing by default
        }
        /// <exclude/>
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        public abstract void write(IDimXmlTextWriter writer);

        /// <exclude/>
        [JavaFlags(4)]
        public virtual bool shouldWrite()
        {
            return true;
        }
    
        /// <exclude/>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(32772)]
        public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32769)]
        public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}

        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void initAbstractDimObject()
        {
            parentCache = null;
        }
    }
}
