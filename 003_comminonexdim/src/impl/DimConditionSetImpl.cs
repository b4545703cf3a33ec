/*
 * Holds a condition set: an ID, an AND/OR operator, optional comments and a collection of
 * conditions kept in a private cache keyed by each condition's ID. The set is filled in one of two
 * ways. parse reads attributes and child elements from an XML node and hands each non-comment
 * child to DimConditionFactory. The create methods validate an ID and store a new condition of a
 * specific type. Deletion goes through each condition's own validateDeletion and delete, and write
 * serialises the attributes, every cached condition and the comments. Both constructors call
 * initializeFields first, so the cache exists before any parse or create call.
 */
using System;
using System.ComponentModel;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.util;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;
namespace com.minonex.dim.impl {
    [ComVisible(false)]
    [JavaFlags(32)]
    [JavaInterfaces("1;com/minonex/dim/IDimConditionSet;")]
    public class DimConditionSetImpl :AbstractDimObject, IDimConditionSet{
        [ComVisible(false)]
        [InnerAttribute]
        [JavaFlags(34)]
        private class ConditionCache :DimObjectCache{
            private DimConditionSetImpl owner;
            [JavaFlags(4)]
            public override String generateKey(String rawIdentifier){
                return rawIdentifier;
            }
            [JavaFlags(4)]
            public override String obtainRawIdentifier(Object obj){
                return ((IDimCondition)obj).getId();
            }
            [JavaFlags(4)]
            public override String getRawIdentifierName(){
                return "id";
            }
            [JavaFlags(2)]
            public ConditionCache(DimConditionSetImpl owner){
                this.owner=owner;
                ObjectImpl.getClass(owner);
            }
        }
        [JavaFlags(26)]
        private static String DEFAULT_COMMENTS_VALUE;
        private String id;
        private ConditionOperatorType operatorType;
        private String comments;
        /// <summary>
        /// Created in initializeFields. The order in which this cache enumerates its conditions is
        /// also the order in which write emits them.
        /// </summary>
        private ConditionCache conditionCache;
        [JavaFlags(4)]
        public DimConditionSetImpl(DeveloperInstallationManifestImpl dim):this("",null,dim){
        }
        [JavaFlags(4)]
        public DimConditionSetImpl(String id,ConditionOperatorType operatorType,DeveloperInstallationManifestImpl dim):base(dim,null){
            initializeFields();
            configureObject(id,operatorType,DEFAULT_COMMENTS_VALUE);
        }
        /// <summary>
        /// Assigns all three fields together without checking them; each caller validates first.
        /// </summary>
        private  void configureObject(String id,ConditionOperatorType operatorType,String comments){
            this.id=id;
            this.operatorType=operatorType;
            this.comments=comments;
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parse(IDimXmlNode node){
            // Values are gathered into locals and copied to the fields only by configureObject at
            // the end. A parse that throws therefore leaves the ID, operator and comments as they
            // were.
            String idValue=null;
            ConditionOperatorType operatorTypeImpl=null;
            String commentsVal=DEFAULT_COMMENTS_VALUE;
            Enumeration e=node.attributes();
            while (e.hasMoreElements()){
                IDimXmlAttribute attrib=(IDimXmlAttribute)e.nextElement();
                String name=attrib.getLocalName();
                // Attribute names are compared case-sensitively, and other attributes are ignored.
                // A repeated attribute overwrites the earlier value.
                if (StringImpl.equals(name,"ID")){
                    idValue=attrib.getValue();
                }
                else if (StringImpl.equals(attrib.getLocalName(),"operator")){
                    // Only the XML strings of AND and OR are recognised. Any other value leaves
                    // operatorTypeImpl null, which the check below reports as a missing operator
                    // attribute.
                    String opSetting=attrib.getValue();
                    if (StringImpl.equals(ConditionOperatorType.AND.getXmlString(),opSetting)){
                        operatorTypeImpl=ConditionOperatorType.AND;
                    }
                    else if (StringImpl.equals(ConditionOperatorType.OR.getXmlString(),opSetting)){
                        operatorTypeImpl=ConditionOperatorType.OR;
                    }
                }
            }
            // A blank ID such as "  " trims to length 0 and is reported like an absent one, with
            // the node name and "ID" as substitutions. The ID is checked before the operator, so a
            // node lacking both reports only the ID.
            if ((idValue==null)||(StringImpl.length(StringImpl.trim(idValue))==0)){
                String[] substitutions=new String[2];
                substitutions[0]=node.getLocalName();
                substitutions[1]="ID";
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.missingAttribute",substitutions));
            }
            if (!DimUtils.isValidIdExpression(idValue)){
                String[] substitutions=new String[2];
                substitutions[0]="ID";
                substitutions[1]=idValue;
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidIdExpression",substitutions));
            }
            if (operatorTypeImpl==null){
                String[] substitutions=new String[2];
                substitutions[0]=node.getLocalName();
                substitutions[1]="operator";
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.missingAttribute",substitutions));
            }
            // Children are read only after the attributes pass validation. Nodes without a local
            // name are skipped, and if several comments elements appear, the last one's inner text
            // wins.
            Enumeration children=node.children();
            while (children.hasMoreElements()){
                IDimXmlNode child=(IDimXmlNode)children.nextElement();
                String elemName=child.getLocalName();
                if (elemName!=null){
                    if (StringImpl.equals(elemName,"comments")){
                        commentsVal=child.getInnerText();
                    }
                    else {
                        // Any other element goes to the condition factory with this set as parent.
                        // A null result is ignored rather than stored.
                        IDimCondition condition=DimConditionFactory.parseCondition(child,getDimImpl(),this);
                        if (condition!=null){
                            try {
                                conditionCache.store(condition);
                            }
                            catch (DuplicateKeyException dke) {
                                // A repeated condition ID becomes a DimParseException wrapping the
                                // cache's exception.
                                throw new DimParseException(dke);
                            }
                        }
                    }
                }
            }
            configureObject(idValue,operatorTypeImpl,commentsVal);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual void setId(string id)
        {
            try
            {
                // Blank and malformed IDs raise IllegalArgumentException, but the catch below
                // passes every exception, these included, to handleAsDuplicateKeyException.
                if (id == null || com.ms.vjsharp.lang.StringImpl.trim(id).Length == 0)
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
                if (!com.minonex.dim.impl.DimUtils.isValidIdExpression(id))
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
                // The set-level cache is re-keyed from the old ID to the new one before the field
                // changes. If changeId throws, this.id keeps its old value.
                getConditionSetCache().changeId(id, this.id, this);
                this.id = id;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }

        public virtual String getId(){
            return id;
        }
        public virtual void setConditionOperatorType(ConditionOperatorType operatorType)
        {
            // Null is rejected here, whereas parse reports an unrecognised operator as a missing
            // attribute.
            if (operatorType == null)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operatorType" }));
            this.operatorType = operatorType;
        }

        public virtual ConditionOperatorType getConditionOperatorType(){
            return operatorType;
        }
        public virtual String getComments(){
            return comments;
        }
        /// <summary>
        /// Null is accepted, and write then omits the comments element entirely.
        /// </summary>
        public virtual void setComments(String comments){
            this.comments=comments;
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimTargetPathExistsCondition createTargetPathExistsCondition(String targetPath){
            // Generates an ID with DimUtils.createId and delegates, so the generated ID still
            // passes through validateConditionId, including the duplicate check.
            return createTargetPathExistsCondition(DimUtils.createId(),targetPath);
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimTargetPathExistsCondition createTargetPathExistsCondition(String id,String targetPath){
            try {
                validateConditionId(id);
                // The path is checked after the ID, so an invalid ID is reported first. A
                // whitespace-only path counts as empty.
                if ((targetPath==null)||(StringImpl.length(StringImpl.trim(targetPath))==0)){
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidParameter.empty",new String[]{"targetPath"}));
                }
                return (IDimTargetPathExistsCondition)storeCondition(new DimTargetPathExistsConditionImpl(id,targetPath,getDimImpl(),this));
            }
            catch (System.Exception e) {
                // Every failure, including IllegalArgumentException from validation, is handed to
                // handleAsDuplicateKeyException. The null return is reached only if that handler
                // returns without throwing.
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimTargetLanguageCondition createTargetLanguageCondition(IDimLanguage language){
            return createTargetLanguageCondition(DimUtils.createId(),language);
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimTargetLanguageCondition createTargetLanguageCondition(String id,IDimLanguage language){
            try {
                validateConditionId(id);
                validateNotNull(language,"language");
                return (IDimTargetLanguageCondition)storeCondition(new DimTargetLanguageConditionImpl(id,language,getDimImpl(),this));
            }
            catch (System.Exception e) {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimTargetPlatformComparisonCondition createTargetPlatformComparisonCondition(IDimPlatform platform){
            return createTargetPlatformComparisonCondition(DimUtils.createId(),platform);
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimTargetPlatformComparisonCondition createTargetPlatformComparisonCondition(String id,IDimPlatform platform){
            try {
                validateConditionId(id);
                validateNotNull(platform,"platform");
                return (IDimTargetPlatformComparisonCondition)storeCondition(new DimTargetPlatformComparisonConditionImpl(id,platform,getDimImpl(),this));
            }
            catch (System.Exception e) {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimStringComparisonCondition createStringComparisonCondition(String sourceText,String compareText){
            return createStringComparisonCondition(DimUtils.createId(),sourceText,compareText);
        }
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimStringComparisonCondition createStringComparisonCondition(String id,String sourceText,String compareText){
            try {
                validateConditionId(id);
                // Both texts must be non-null, but unlike targetPath they may be empty or
                // whitespace.
                validateNotNull(sourceText,"sourceText");
                validateNotNull(compareText,"compareText");
                return (IDimStringComparisonCondition)storeCondition(new DimStringComparisonConditionImpl(id,sourceText,compareText,getDimImpl(),this));
            }
            catch (System.Exception e) {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }
        /// <summary>
        /// Checks run in a fixed order: null or blank, then ID syntax via
        /// DimUtils.isValidIdExpression, then a clash with an ID already in this set's cache. The
        /// first two raise IllegalArgumentException and the last raises DuplicateKeyException. The
        /// duplicate check covers only this set's conditions.
        /// </summary>
        private void validateConditionId(String id){
            if ((id==null)||(StringImpl.length(StringImpl.trim(id))==0)){
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidParameter.empty",new String[]{"id"}));
            }
            if (!DimUtils.isValidIdExpression(id)){
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidIdExpression",new String[]{"id",id}));
            }
            if (conditionCache.containsKey(id)){
                throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidParameter.duplicateId",new String[]{"id",id}));
            }
        }
        /// <summary>
        /// Shared null check that names the offending parameter in the localized message.
        /// </summary>
        private static void validateNotNull(Object value,String name){
            if (value==null){
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","invalidParameter.null",new String[]{name}));
            }
        }
        /// <summary>
        /// Storing happens only after validation. The same object is returned as IDimCondition so
        /// callers can cast it to the specific condition interface.
        /// </summary>
        private IDimCondition storeCondition(AbstractDimCondition condition){
            conditionCache.store(condition);
            return (IDimCondition)condition;
        }
        /// <summary>
        /// Looks the condition up by its raw ID, since ConditionCache.generateKey returns it
        /// unchanged.
        /// </summary>
        public virtual IDimCondition getCondition(String id){
            return (IDimCondition)conditionCache.retrieve(id);
        }
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteCondition(IDimCondition condition){
            try {
                deleteConditionInternal(condition);
            }
            catch (System.Exception e) {
                // Failures from validateDeletion or from the condition's delete are passed to
                // handleAsDimException.
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteAllConditions(){
            try {
                // The conditions are first copied into an array, so each deletion removes from the
                // cache without disturbing an enumeration over it. If one deletion fails, the
                // conditions before it are already gone.
                IDimCondition[] conditions=getConditionsInternal();
                for (int i=0;i<conditions.Length;i++){
                    deleteConditionInternal(conditions[i]);
                }
            }
            catch (System.Exception e) {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        public virtual IDimCondition[] getConditions(){
            return getConditionsInternal();
        }
        private IDimCondition[] getConditionsInternal(){
            // The array is sized from size() and filled from elements(), so both must describe the
            // same contents. An empty cache yields an empty array, not null.
            int count=conditionCache.size();
            IDimCondition[] conditionsInternal=new IDimCondition[count];
            int i=0;
            for (Enumeration elem=conditionCache.elements();elem.hasMoreElements();i++){
                conditionsInternal[i]=(IDimCondition)elem.nextElement();
            }
            return conditionsInternal;
        }
        [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        private  void deleteConditionInternal(IDimCondition condition){
            // A null condition is ignored. validateDeletion runs before removal, so a condition
            // whose deletion is refused by a throw stays in the cache. The casts require
            // conditions to derive from AbstractDimObject.
            if (condition!=null){
                ((AbstractDimObject)condition).validateDeletion();
                conditionCache.remove(condition);
                ((AbstractDimObject)condition).delete();
            }
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void write(IDimXmlTextWriter writer){
            // Attributes are written first because they belong to the set's own element, which the
            // caller has already opened. The ID is written as required.
            writer.writeRequiredAttributeString("ID",id);
            writer.writeAttributeString("operator",operatorType.getXmlString(),null);
            Enumeration elements=conditionCache.elements();
            while (elements.hasMoreElements()){
                IDimCondition condition=(IDimCondition)elements.nextElement();
                // Each condition gets its own element named by getElementName, opened and closed
                // here, while the condition writes only its content.
                writer.writeStartElement(((AbstractDimCondition)condition).getElementName());
                ((AbstractDimCondition)condition).write(writer);
                writer.writeEndElement();
            }
            // Comments follow the conditions and are written only when non-null.
            if (comments!=null){
                writer.writeStartElement("comments");
                writer.writeString(comments);
                writer.writeEndElement();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private  void initializeFields(){
            // Called from the constructors before configureObject. The cache holds a reference
            // back to this set.
            conditionCache=new ConditionCache(this);
        }
    }
}
