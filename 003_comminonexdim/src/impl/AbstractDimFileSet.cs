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

        private String targetLocation;

        private bool permanent;

        private const bool DEFAULT_PERMANENT_VALUE = false;

        private bool shared;

        private const bool DEFAULT_SHARED_VALUE = false;
        [JavaFlags(26)]
        private static String DEFAULT_OWNER_VALUE;

        [JavaFlags(26)]
        private static String DEFAULT_GROUP_VALUE;

        private String owner;

        private String group;

        private AbstractDimFileSet.FileCache fileCache;

        private AbstractDimFileSet.EmptyDirectoryCache emptyDirectoryCache;

        private AbstractDimFileSet.DynamicFileSourceCache dynamicFileSourceCache;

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

        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [JavaFlags(4)]
        public override void delete()
        {
            for (Enumeration e = fileCache.elements(); e.hasMoreElements(); )
            {
                DimFileImpl file = (DimFileImpl)e.nextElement();
                getFileCache().deleteFile(file);
            }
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
            

            base.delete();
        }
        public virtual String getTargetLocation()
        {
            return targetLocation;
        }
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
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeAttributes(IDimXmlTextWriter writer)
        {
            base.writeAttributes(writer);

            writer.writeRequiredAttributeString("targetLocation", targetLocation);
            writer.writeAttributeBoolean("permanent", permanent, false);
            writer.writeAttributeBoolean("shared", shared, false);
        }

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
			targetLocation = "";
			permanent = DEFAULT_PERMANENT_VALUE;
			shared = DEFAULT_SHARED_VALUE;
			owner = DEFAULT_OWNER_VALUE;
			group = DEFAULT_GROUP_VALUE;
			fileCache = new AbstractDimFileSet.FileCache(this);
			emptyDirectoryCache = new AbstractDimFileSet.EmptyDirectoryCache(this);
			dynamicFileSourceCache = new AbstractDimFileSet.DynamicFileSourceCache(this);
		}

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
				fileSet.GetType();
            }
        }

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
