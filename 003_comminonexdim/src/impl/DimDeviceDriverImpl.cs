/*
 * Device-driver file set that adds a required INF file reference and two boolean flags to what
 * AbstractDimFileSet handles. The INF file is not kept in a field: it is whichever file the shared
 * file cache lists first among this object's references. That reference is queued by value during
 * parse and later added, replaced or removed through the cache. parseAttribute records that the
 * INF attribute was seen, validateParse rejects a node without it, and writeAttributes reads the
 * reference back as its refId.
 */
using System;
using System.ComponentModel;
using com.minonex.dim;
using com.minonex.dim.factory;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl {
    [ComVisible(false)]
    [JavaFlags(32)]
    [JavaInterfaces("1;com/minonex/dim/IDimDeviceDriver;")]
    public class DimDeviceDriverImpl :AbstractDimFileSet, IDimDeviceDriver{
        [JavaFlags(25)]
        public static String ELEMENT_NAME = "deviceDriver";
        private const bool DEFAULT_ALWAYS_OVERWRITE_EXISTING_VALUE=false;
        private const bool DEFAULT_REINSTALL_IF_INSTALLED_VALUE=false;
        private bool alwaysOverwriteExisting;
        private bool reinstallIfInstalled;
        /// <summary>
        /// Set only by parseAttribute and checked by validateParse, so it records whether the
        /// current parse saw the INF attribute.
        /// </summary>
        private bool infFileParsed;
        [JavaFlags(4)]
        public DimDeviceDriverImpl(DeveloperInstallationManifestImpl dim,AbstractDimObject parent):base(dim,parent){
            initializeFields();
        }
        [JavaFlags(4)]
        public DimDeviceDriverImpl(String uuid,DeveloperInstallationManifestImpl dim,AbstractDimObject parent):base(uuid,dim,parent){
            initializeFields();
        }
        [JavaFlags(4)]
        public override String getElementName(){
            return "deviceDriver";
        }
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public override void parseAttribute(IDimXmlAttribute attrib){
            // The base class handles its attributes first, and this override then looks only at
            // the three driver-specific names.
            base.parseAttribute(attrib);
            String name=attrib.getLocalName();
            if (name!=null){
                if (StringImpl.equals(name,"deviceDriverInfFile")){
                    String val=attrib.getValue();
                    // A blank INF value is rejected at once, naming deviceDriver and
                    // deviceDriverInfFile.
                    if ((val==null)||(StringImpl.length(StringImpl.trim(val))==0)){
                        String[] substitutions=new String[2];
                        substitutions[0]="deviceDriver";
                        substitutions[1]="deviceDriverInfFile";
                        throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.missingAttribute",substitutions));
                    }
                    // The file is registered with the file cache by its reference value rather
                    // than stored here. That is why getInfFile reads from the cache instead of
                    // from this attribute.
                    getFileCache().queueFileReference(val,this);
                    infFileParsed=true;
                }
                else if (StringImpl.equals(name,"alwaysOverwriteExisting")){
                    alwaysOverwriteExisting=DimUtils.convertStringToBoolean(attrib.getValue());
                }
                else if (StringImpl.equals(name,"reinstallIfInstalled")){
                    reinstallIfInstalled=DimUtils.convertStringToBoolean(attrib.getValue());
                }
            }
        }
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public override void parseChildNode(IDimXmlNode node){
            base.parseChildNode(node);
        }
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public override void validateParse(IDimXmlNode baseNode){
            base.validateParse(baseNode);
            // An absent attribute can only be caught here, after all attributes are parsed, since
            // parseAttribute sees only attributes that exist.
            if (!infFileParsed){
                String[] substitutions=new String[2];
                substitutions[0]=baseNode.getLocalName();
                substitutions[1]="deviceDriverInfFile";
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.missingAttribute",substitutions));
            }
        }
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public override void delete(){
            // The INF reference is dropped from the file cache before the base deletion runs.
            removeInfFileInternal();
            base.delete();
        }
        public virtual void setInfFile(IDimFile infFile){
            if (infFile==null){
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidParameter.null",new String[]{"infFile"}));
            }
            // The old reference is removed first so that the new file becomes the one
            // getInfFileInternal finds.
            removeInfFileInternal();
            getFileCache().addReference(infFile,this);
        }
        public virtual IDimFile getInfFile(){
            return getInfFileInternal();
        }
        private IDimFile getInfFileInternal(){
            IDimFile infFile=null;
            // Takes the first referenced file. A null or empty array yields null.
            IDimFile[] referencedFiles=getFileCache().getReferencedFiles(this);
            if (referencedFiles!=null&&referencedFiles.Length>0){
                infFile=referencedFiles[0];
            }
            return infFile;
        }
        private  void removeInfFileInternal(){
            IDimFile infFile=getInfFileInternal();
            if (infFile!=null){
                getFileCache().removeReference(infFile,this);
            }
        }
        public virtual bool isAlwaysOverwriteExisting(){
            return alwaysOverwriteExisting;
        }
        public virtual void setAlwaysOverwriteExisting(bool alwaysOverwriteExisting){
            this.alwaysOverwriteExisting=alwaysOverwriteExisting;
        }
        public virtual bool isReinstallIfInstalled(){
            return reinstallIfInstalled;
        }
        public virtual void setReinstallIfInstalled(bool reinstallIfInstalled){
            this.reinstallIfInstalled=reinstallIfInstalled;
        }
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        public override void writeAttributes(IDimXmlTextWriter writer){
            base.writeAttributes(writer);
            IDimFile infFile=getInfFileInternal();
            // Expects an INF reference to exist and writes its refId as the required
            // deviceDriverInfFile attribute.
            writer.writeRequiredAttributeString("deviceDriverInfFile",infFile.getRefId());
            // Both flags are written with false as the third argument, matching their DEFAULT_
            // constants and initial values.
            writer.writeAttributeBoolean("alwaysOverwriteExisting",alwaysOverwriteExisting,false);
            writer.writeAttributeBoolean("reinstallIfInstalled",reinstallIfInstalled,false);
        }
        [JavaFlags(4)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        public override void writeInternal(IDimXmlTextWriter writer){
            base.writeInternal(writer);
        }
        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private  void initializeFields(){
            // Resets both flags to their defaults and clears the parse marker. Called from both
            // constructors.
            alwaysOverwriteExisting=false;
            reinstallIfInstalled=false;
            infFileParsed=false;
        }
    }
}
