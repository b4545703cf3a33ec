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
        private ConditionCache conditionCache;
        [JavaFlags(4)]
        public DimConditionSetImpl(DeveloperInstallationManifestImpl dim):this("",null,dim){
        }
        [JavaFlags(4)]
        public DimConditionSetImpl(String id,ConditionOperatorType operatorType,DeveloperInstallationManifestImpl dim):base(dim,null){
            initializeFields();
            configureObject(id,operatorType,DEFAULT_COMMENTS_VALUE);
        }
        private  void configureObject(String id,ConditionOperatorType operatorType,String comments){
            this.id=id;
            this.operatorType=operatorType;
            this.comments=comments;
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parse(IDimXmlNode node){
            String idValue=null;
            ConditionOperatorType operatorTypeImpl=null;
            String commentsVal=DEFAULT_COMMENTS_VALUE;
            Enumeration e=node.attributes();
            while (e.hasMoreElements()){
                IDimXmlAttribute attrib=(IDimXmlAttribute)e.nextElement();
                String name=attrib.getLocalName();
                if (StringImpl.equals(name,"ID")){
                    idValue=attrib.getValue();
                }
                else if (StringImpl.equals(attrib.getLocalName(),"operator")){
                    String opSetting=attrib.getValue();
                    if (StringImpl.equals(ConditionOperatorType.AND.getXmlString(),opSetting)){
                        operatorTypeImpl=ConditionOperatorType.AND;
                    }
                    else if (StringImpl.equals(ConditionOperatorType.OR.getXmlString(),opSetting)){
                        operatorTypeImpl=ConditionOperatorType.OR;
                    }
                }
            }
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
            Enumeration children=node.children();
            while (children.hasMoreElements()){
                IDimXmlNode child=(IDimXmlNode)children.nextElement();
                String elemName=child.getLocalName();
                if (elemName!=null){
                    if (StringImpl.equals(elemName,"comments")){
                        commentsVal=child.getInnerText();
                    }
                    else {
                        IDimCondition condition=DimConditionFactory.parseCondition(child,getDimImpl(),this);
                        if (condition!=null){
                            try {
                                conditionCache.store(condition);
                            }
                            catch (DuplicateKeyException dke) {
                                throw new DimParseException(dke);
                            }
                        }
                    }
                }
            }
            configureObject(idValue,operatorTypeImpl,commentsVal);
        }
        public virtual String getId(){
            return id;
        }
        public virtual ConditionOperatorType getConditionOperatorType(){
            return operatorType;
        }
        public virtual String getComments(){
            return comments;
        }
        public virtual void setComments(String comments){
            this.comments=comments;
        }
        private IDimCondition[] getConditionsInternal(){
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
            if (condition!=null){
                ((AbstractDimObject)condition).validateDeletion();
                conditionCache.remove(condition);
                ((AbstractDimObject)condition).delete();
            }
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void write(IDimXmlTextWriter writer){
            writer.writeRequiredAttributeString("ID",id);
            writer.writeAttributeString("operator",operatorType.getXmlString(),null);
            Enumeration elements=conditionCache.elements();
            while (elements.hasMoreElements()){
                IDimCondition condition=(IDimCondition)elements.nextElement();
                writer.writeStartElement(((AbstractDimCondition)condition).getElementName());
                ((AbstractDimCondition)condition).write(writer);
                writer.writeEndElement();
            }
            if (comments!=null){
                writer.writeStartElement("comments");
                writer.writeString(comments);
                writer.writeEndElement();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private  void initializeFields(){
            conditionCache=new ConditionCache(this);
        }
    }
}
