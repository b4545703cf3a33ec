/*
 * Abstract base for manifest objects that group files, empty directories and dynamic file sources
 * under a target location, with permanent and shared flags and an optional owner and group. Each
 * of the three child kinds sits in its own uuid-keyed cache, built in initAbstractDimFileSet.
 * parseChildNode fills these caches from XML, the create methods add to them at run time, and
 * writeInternal writes them back out. Files are also tied to the DIM-wide file cache from
 * getFileCache(): it queues them on parse, creates them on demand, and checks and performs their
 * deletion. Empty directories and dynamic sources validate and delete themselves. Public create
 * and delete methods pass any failure to handleAsDuplicateKeyException or handleAsDimException.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using java.util;
using com.ms.vjsharp.cor;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.i18n;

namespace com.minonex.dim.impl
{
    [ComVisibleAttribute(false)]
    public abstract class AbstractDimFileSet : AbstractDimConfigurationSet
        , IDimFileSetBase
    {
        [JavaFlags(26)]
        private static String DEFAULT_TARGET_LOCATION;

        /// <summary>
        /// Starts as "" in initAbstractDimFileSet and is set by parseAttribute through
        /// DimUtils.formatPropertyString. setTargetLocation accepts "" but rejects null, and
        /// writeAttributes always emits it as a required attribute.
        /// </summary>
        private String targetLocation;

        /// <summary>
        /// Starts false and is written by writeAttributes with writeAttributeBoolean, passing false
        /// as the last argument.
        /// </summary>
        private bool permanent;

        private const bool DEFAULT_PERMANENT_VALUE = false;

        private bool shared;

        private const bool DEFAULT_SHARED_VALUE = false;
        /// <summary>
        /// This class never assigns it, so it keeps the C# default null. As a result, owner starts
        /// null, and writeInternal writes no owner element until one is parsed or set.
        /// </summary>
        [JavaFlags(26)]
        private static String DEFAULT_OWNER_VALUE;

        /// <summary>
        /// Never assigned here, so group starts null and no group element is written until a value
        /// is parsed or set.
        /// </summary>
        [JavaFlags(26)]
        private static String DEFAULT_GROUP_VALUE;

        private String owner;

        private String group;

        /// <summary>
        /// This set's own files keyed by uuid. It is separate from the DIM-wide file cache returned
        /// by getFileCache(), which must be kept in step on create, parse and delete.
        /// </summary>
        private AbstractDimFileSet.FileCache fileCache;

        private AbstractDimFileSet.EmptyDirectoryCache emptyDirectoryCache;

        private AbstractDimFileSet.DynamicFileSourceCache dynamicFileSourceCache;

        /// <summary>
        /// The base constructor runs first; initAbstractDimFileSet then sets the defaults and
        /// creates the three caches.
        /// </summary>
        [JavaFlags(4)]
        public AbstractDimFileSet(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
            : base(dim, parent)
        {
            initAbstractDimFileSet();
        }

        [JavaFlags(4)]
        public AbstractDimFileSet(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
            : base(uuid, dim, parent)
        {
            initAbstractDimFileSet();
        }

        /// <summary>
        /// The base class handles its attributes first. Only targetLocation, permanent and shared
        /// are read here, and any other name is left alone. Each flag goes through
        /// DimUtils.convertStringToBoolean.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parseAttribute(IDimXmlAttribute attrib)
        {
            base.parseAttribute(attrib);

            String s = attrib.getLocalName();
            if (s == "targetLocation")
                targetLocation = DimUtils.formatPropertyString(attrib.getValue());
            else if (s == "permanent")
                permanent = DimUtils.convertStringToBoolean(attrib.getValue());
            else if (s == "shared")
                shared = DimUtils.convertStringToBoolean(attrib.getValue());
		}

        /// <summary>
        /// The base class reads its children first; this method then dispatches on the element's
        /// local name. A child with a null local name, or an unrecognised one, is ignored. A
        /// repeated uuid within one kind's cache surfaces as DimParseException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parseChildNode(IDimXmlNode node)
        {
            base.parseChildNode(node);

            String localName = node.getLocalName();
            if (localName != null)
            {
                if (localName == "file")
                {
                    DimFileImpl file = new DimFileImpl(getDimImpl(), this);
                    file.parse(node);
                    try
                    {
                        // The file is stored locally before it is queued in the DIM-wide cache. If
                        // the local store rejects a duplicate uuid, the file is never queued.
                        fileCache.store(file);
                        getFileCache().queueFile(file);
                    }
                    catch (DuplicateKeyException e)
                    {
                        throw new DimParseException(e);
                    }
                }
                else if (localName == "emptyDirectory")
                {
                    DimEmptyDirectoryImpl emptyDir = new DimEmptyDirectoryImpl(getDimImpl(), this);
                    emptyDir.parse(node);
                    try
                    {
                        emptyDirectoryCache.store(emptyDir);
                    }
                    catch (DuplicateKeyException e)
                    {
                        throw new DimParseException(e);
                    }
                }
                else if (localName == "dynamicFileSource")
                {
                    DimDynamicFileSourceImpl dynFileSource = new DimDynamicFileSourceImpl(getDimImpl(), this);
                    dynFileSource.parse(node);
                    try
                    {
                        dynamicFileSourceCache.store(dynFileSource);
                    }
                    catch (DuplicateKeyException e)
                    {
                        throw new DimParseException(e);
                    }
                }
                else if (localName == "owner")
                {
                    // Takes the element's inner text. If there is a second owner element, it
                    // overwrites the first.
                    setOwner(node.getInnerText());
                }
                else if (localName == "group")
                {
                    setGroup(node.getInnerText());
                }
				
            }
		}

        public virtual bool isPermanent()
        {
            return permanent;
        }
        public virtual void setPermanent(bool isPermanent)
        {
            permanent = isPermanent;
        }
        public virtual bool isShared()
        {
            return shared;
        }
        public virtual void setShared(bool isShared)
        {
            shared = isShared;
        }

        public virtual String getGroup()
        {
            return group;
        }
        public virtual void setGroup(String group) 
        {
            this.group = group;
        }

        public virtual String getOwner()
        {
            return owner;
        }
        public virtual void setOwner(String owner)
        {
            this.owner = owner;
        }
        /// <summary>
        /// Checks without changing anything. The base checks run first, then each file is vetted by
        /// the DIM-wide cache with this set passed as owner, then each empty directory and each
        /// dynamic source checks itself. The first failure propagates as DimException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [JavaFlags(4)]
        public override void validateDeletion()
        {
            base.validateDeletion();

            for (Enumeration e = fileCache.elements(); e.hasMoreElements(); )
            {
                DimFileImpl file = (DimFileImpl)e.nextElement();
                getFileCache().validateFileDeletion(file, this);
            }

            for (Enumeration e = emptyDirectoryCache.elements(); e.hasMoreElements(); )
            {
                DimEmptyDirectoryImpl emptyDir = (DimEmptyDirectoryImpl)e.nextElement();
                emptyDir.validateDeletion();
            }

            for (Enumeration e = dynamicFileSourceCache.elements(); e.hasMoreElements(); )
            {
                DimDynamicFileSourceImpl dynFileSource = (DimDynamicFileSourceImpl)e.nextElement();
                dynFileSource.validateDeletion();
            }
        }

        /// <summary>
        /// Removes every child and then the set itself. It makes no checks of its own; callers such
        /// as deleteCachedObject run validateDeletion first. Files are removed through the DIM-wide
        /// cache rather than by calling their delete.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [JavaFlags(4)]
        public override void delete()
        {
            for (Enumeration e = fileCache.elements(); e.hasMoreElements(); )
            {
                DimFileImpl file = (DimFileImpl)e.nextElement();
                getFileCache().deleteFile(file);
            }
            // Each cache is cleared only after its loop ends, so it is not changed while being
            // enumerated.
            fileCache.clear();

            for (Enumeration e = emptyDirectoryCache.elements(); e.hasMoreElements(); )
            {
                DimEmptyDirectoryImpl emptyDir = (DimEmptyDirectoryImpl)e.nextElement();
                emptyDir.delete();
            }
            emptyDirectoryCache.clear();

            for (Enumeration e = dynamicFileSourceCache.elements(); e.hasMoreElements(); )
            {
                DimDynamicFileSourceImpl dynFileSource = (DimDynamicFileSourceImpl)e.nextElement();
                dynFileSource.delete();
            }
            dynamicFileSourceCache.clear();
            

            // The base deletion runs last, after all children are gone.
            base.delete();
        }
        public virtual String getTargetLocation()
        {
            return targetLocation;
        }
        /// <summary>
        /// The file must already be in this set's cache, otherwise the notOwner error is thrown. It
        /// is then validated, removed from the DIM-wide cache and only then from the local one, so
        /// a rejected deletion leaves it present in both.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [JavaFlags(4)]
        public virtual void deleteFileInternal(IDimFile file)
        {
            if (!fileCache.contains((DimFileImpl)file))
            {
                throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
            }

            getFileCache().validateFileDeletion(file, this);
            getFileCache().deleteFile(file);
            fileCache.remove((DimFileImpl)file);
        }
        /// <summary>
        /// Null is rejected with IllegalArgumentException; an empty string is accepted and matches
        /// the initial value.
        /// </summary>
        public virtual void setTargetLocation(String targetLocation)
        {
            if (targetLocation == null)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[] { "targetLocation" }));
            this.targetLocation = targetLocation;
        }

        /// <summary>
        /// Generates a fresh uuid with DimUtils.createUuid and delegates to the two-argument
        /// overload.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimFile createFile(String sourcePath)
        {
            return createFile(DimUtils.createUuid(), sourcePath);
        }

        /// <summary>
        /// Any exception from createFileInternal is wrapped and passed to
        /// handleAsDuplicateKeyException. The null return is reached only if that handler returns
        /// instead of throwing.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimFile createFile(String uuid, String sourcePath)
        {
            try
            {
                return createFileInternal(uuid, sourcePath);
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }

        /// <summary>
        /// The DIM-wide cache builds the file object, this method gives it the source path, and
        /// only then is it stored locally.
        /// </summary>
        private IDimFile createFileInternal(String uuid, String sourcePath)
        {
            // Trim makes a whitespace-only path count as empty. For example, "  " trims to "", has
            // length 0, and is rejected.
            if (sourcePath == null || sourcePath.Trim().Length == 0)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "sourcePath" }));
            // Only this set's file cache is checked here for the uuid.
            if (fileCache.containsKey(uuid))
                throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new String[] { "uuid", uuid }));
            DimFileImpl file = (DimFileImpl)getFileCache().createFile(uuid, this);
            file.setSourcePath(sourcePath);
            fileCache.store(file);
            return file;
        }

        public virtual IDimFile getFile(String uuid)
        {
            return (IDimFile)fileCache.retrieve(uuid);
        }

        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteFile(IDimFile file)
        {
            try
            {
                deleteFileInternal(file);
            }
            catch (System.Exception e)
            {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }

        /// <summary>
        /// Returns a new array sized to the cache's current count and filled in enumeration order.
        /// Changing the array does not change the cache.
        /// </summary>
        public virtual IDimFile[] getFiles()
        {
            IDimFile[] files = new IDimFile[fileCache.size()];
            int index = 0;
            for (Enumeration e = fileCache.elements(); e.hasMoreElements(); )
                files[index++] = (IDimFile)e.nextElement();
            return files;
        }

        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimEmptyDirectory createEmptyDirectory(String name)
        {
            return createEmptyDirectory(DimUtils.createUuid(), name);
        }

        /// <summary>
        /// The name must be non-blank and the uuid new to this set's empty-directory cache. The
        /// uuid is then registered in the DIM's uuid cache before the object is built and stored.
        /// Every exception goes through handleAsDuplicateKeyException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimEmptyDirectory createEmptyDirectory(String uuid, String name)
        {
            try
            {
                if (name == null || name.Trim().Length == 0)
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "name" }));
                if (emptyDirectoryCache.containsKey(uuid))
                    throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new String[] { "uuid", uuid }));
                // A uuid already used elsewhere in the DIM can make this throw; the directory is
                // then neither built nor stored.
                getUuidCache().addUuid(uuid, "uuid");
                DimEmptyDirectoryImpl emptyDir = new DimEmptyDirectoryImpl(uuid, name, getDimImpl(), this);
                emptyDirectoryCache.store(emptyDir);
                return emptyDir;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }

        public virtual IDimEmptyDirectory getEmptyDirectory(String uuid)
        {
            return (IDimEmptyDirectory)emptyDirectoryCache.retrieve(uuid);
        }

        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteEmptyDirectory(IDimEmptyDirectory directory)
        {
            try
            {
                // Shares the ownership, validation and removal sequence with
                // deleteDynamicFileSource.
                deleteCachedObject((AbstractDimObject)directory, emptyDirectoryCache);
            }
            catch (System.Exception e)
            {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }

        // deletes an object of one of this set's caches, after checking that it is this set's
        private void deleteCachedObject(AbstractDimObject obj, DimObjectCache cache)
        {
            // A null object is ignored, with nothing thrown.
            if (obj != null)
            {
                // An object held by another set's cache is refused with the notOwner error before
                // anything is changed.
                if (!cache.contains(obj))
                    throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                // Validation comes first so a refused deletion leaves the object cached. It is
                // removed from the cache before its own delete runs.
                obj.validateDeletion();
                cache.remove(obj);
                obj.delete();
            }
        }

        /// <summary>
        /// Returns a new array of the current empty directories in the cache's enumeration order.
        /// </summary>
        public virtual IDimEmptyDirectory[] getEmptyDirectories()
        {
            IDimEmptyDirectory[] dirs = new IDimEmptyDirectory[emptyDirectoryCache.size()];
            int index = 0;
            for (Enumeration e = emptyDirectoryCache.elements(); e.hasMoreElements(); )
                dirs[index++] = (IDimEmptyDirectory)e.nextElement();
            return dirs;
        }

        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimDynamicFileSource createDynamicFileSource(String sourcePath)
        {
            return createDynamicFileSource(DimUtils.createUuid(), sourcePath);
        }

        /// <summary>
        /// Follows the same steps as createEmptyDirectory, except that it checks a non-blank
        /// sourcePath and sets it on the new source before storing.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimDynamicFileSource createDynamicFileSource(String uuid, String sourcePath)
        {
            try
            {
                if (sourcePath == null || sourcePath.Trim().Length == 0)
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "sourcePath" }));
                if (dynamicFileSourceCache.containsKey(uuid))
                    throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new String[] { "uuid", uuid }));
                getUuidCache().addUuid(uuid, "uuid");
                DimDynamicFileSourceImpl source = new DimDynamicFileSourceImpl(uuid, getDimImpl(), this);
                source.setSourcePath(sourcePath);
                dynamicFileSourceCache.store(source);
                return source;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }

        public virtual IDimDynamicFileSource getDynamicFileSource(String uuid)
        {
            return (IDimDynamicFileSource)dynamicFileSourceCache.retrieve(uuid);
        }

        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteDynamicFileSource(IDimDynamicFileSource dynFileSource)
        {
            try
            {
                deleteCachedObject((AbstractDimObject)dynFileSource, dynamicFileSourceCache);
            }
            catch (System.Exception e)
            {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }

        /// <summary>
        /// Returns a new array of the current dynamic sources in enumeration order.
        /// </summary>
        public virtual IDimDynamicFileSource[] getDynamicFileSources()
        {
            IDimDynamicFileSource[] sources = new IDimDynamicFileSource[dynamicFileSourceCache.size()];
            int index = 0;
            for (Enumeration e = dynamicFileSourceCache.elements(); e.hasMoreElements(); )
                sources[index++] = (IDimDynamicFileSource)e.nextElement();
            return sources;
        }

        /// <summary>
        /// After the base attributes, targetLocation is written as a required attribute, followed
        /// by the two flags.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeAttributes(IDimXmlTextWriter writer)
        {
            base.writeAttributes(writer);

            writer.writeRequiredAttributeString("targetLocation", targetLocation);
            writer.writeAttributeBoolean("permanent", permanent, false);
            writer.writeAttributeBoolean("shared", shared, false);
        }

        /// <summary>
        /// After the base content, it writes every file, then every empty directory, then every
        /// dynamic source, then owner and group. Each child's element is opened here before its own
        /// write fills it.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeInternal(IDimXmlTextWriter writer)
        {
            base.writeInternal(writer);

            for (Enumeration e = fileCache.elements(); e.hasMoreElements(); )
            {
                writer.writeStartElement("file");
                DimFileImpl file = (DimFileImpl)e.nextElement();
                file.write(writer);
                writer.writeEndElement();
            }

            for (Enumeration e = emptyDirectoryCache.elements(); e.hasMoreElements(); )
            {
                writer.writeStartElement("emptyDirectory");
                DimEmptyDirectoryImpl emptyDir = (DimEmptyDirectoryImpl)e.nextElement();
                emptyDir.write(writer);
                writer.writeEndElement();
            }

            for (Enumeration e = dynamicFileSourceCache.elements(); e.hasMoreElements(); )
            {
                writer.writeStartElement("dynamicFileSource");
                DimDynamicFileSourceImpl dynFileSource = (DimDynamicFileSourceImpl)e.nextElement();
                dynFileSource.write(writer);
                writer.writeEndElement();
            }

            // Owner and group are written only when non-null.
            if (owner != null)
            {
                writer.writeStartElement("owner");
                writer.writeString(owner);
                writer.writeEndElement();
            }

            if (group != null)
            {
                writer.writeStartElement("group");
                writer.writeString(group);
                writer.writeEndElement();
            }
        }

        [JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void initAbstractDimFileSet()
		{
			// Starts empty rather than null, so writeAttributes has a string to emit even if none
			// was parsed or set.
			targetLocation = "";
			permanent = DEFAULT_PERMANENT_VALUE;
			shared = DEFAULT_SHARED_VALUE;
			owner = DEFAULT_OWNER_VALUE;
			group = DEFAULT_GROUP_VALUE;
			// Each cache is given this set when it is created.
			fileCache = new AbstractDimFileSet.FileCache(this);
			emptyDirectoryCache = new AbstractDimFileSet.EmptyDirectoryCache(this);
			dynamicFileSourceCache = new AbstractDimFileSet.DynamicFileSourceCache(this);
		}

        /// <summary>
        /// The key is the file's uuid, returned unchanged by generateKey, and the identifier name
        /// is given as "uuid".
        /// </summary>
        [ComVisibleAttribute(false)]
        private class FileCache : DimObjectCache
        {
            private AbstractDimFileSet fileSet;

            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier)
            {
                return rawIdentifier;
            }

            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj)
            {
                return ((DimFileImpl)obj).getUuid();
            }

            [JavaFlags(4)]
            public override String getRawIdentifierName()
            {
                return "uuid";
            }

            [JavaFlags(2)]
            public FileCache(AbstractDimFileSet fileSet)
            {
				this.fileSet = fileSet;
				// Calling GetType on a null fileSet throws NullReferenceException, so no cache can
				// be built without a set. The returned value is discarded.
				fileSet.GetType();
            }
        }

        /// <summary>
        /// Same keying as FileCache, applied to DimEmptyDirectoryImpl uuids.
        /// </summary>
        [ComVisibleAttribute(false)]
        private class EmptyDirectoryCache : DimObjectCache
        {
            private AbstractDimFileSet fileSet;

            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier)
            {
                return rawIdentifier;
            }

            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj)
            {
                return ((DimEmptyDirectoryImpl)obj).getUuid();
            }

            [JavaFlags(4)]
            public override String getRawIdentifierName()
            {
                return "uuid";
            }

            [JavaFlags(2)]
            public EmptyDirectoryCache(AbstractDimFileSet fileSet)
            {
				this.fileSet = fileSet;
				fileSet.GetType();
            }
        }

        /// <summary>
        /// Same keying as FileCache, applied to DimDynamicFileSourceImpl uuids.
        /// </summary>
        [ComVisibleAttribute(false)]
        private class DynamicFileSourceCache : DimObjectCache
        {
            private AbstractDimFileSet fileSet;

            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier)
            {
                return rawIdentifier;
            }

            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj)
            {
                return ((DimDynamicFileSourceImpl)obj).getUuid();
            }

            [JavaFlags(4)]
            public override String getRawIdentifierName()
            {
                return "uuid";
            }

            [JavaFlags(2)]
            public DynamicFileSourceCache(AbstractDimFileSet fileSet)
            {
				this.fileSet = fileSet;
				fileSet.GetType();
            }
        }
    }
}
