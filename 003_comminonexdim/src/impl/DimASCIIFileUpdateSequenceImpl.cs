/*
 * Holds an ordered list of ASCII file update actions (search, add, delete, replace) and keeps it
 * in sync with XML. parse walks the child elements in document order, turns each into an action
 * through parseASCIIFileUpdateAction, and appends it to the list. The create methods append new
 * actions the same way. deleteAction, moveBefore and moveLast edit the order and membership. write
 * replays the list in order, wrapping each action in an element named by its getElementName.
 */
namespace com.minonex.dim.impl
{
  using System;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using com.ms.vjsharp.lang;
  using com.ms.vjsharp.cor;
  using com.ms.vjsharp;
  using com.minonex.dim;
  using com.minonex.dim.factory;
  using com.minonex.dim.util;
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  [JavaInterfaces("1;com/minonex/dim/IDimASCIIFileUpdateSequence;")]
  [JavaFlags(32)]
  public class DimASCIIFileUpdateSequenceImpl 
    : AbstractDimObject, 
      IDimASCIIFileUpdateSequence
  {
    /// <summary>
    /// Actions in execution and output order; each action is created with this sequence as its
    /// parent.
    /// </summary>
    private java.util.Vector actionList;
    
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    private static AbstractDimASCIIFileUpdateAction parseASCIIFileUpdateAction(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
    {
      // Chooses the implementation from the exact element name: "searchText", "addText",
      // "deleteText" or "replaceText". Any other name, including null, throws
      // parseError.unknownElementNode.
      AbstractDimASCIIFileUpdateAction result = null;
      string localName = node.getLocalName();
      if (StringImpl.equals(localName, "searchText"))
      {
        result = new DimASCIISearchTextActionImpl(dim, parent);
      }
      else
      {
        if (StringImpl.equals(localName, "addText"))
        {
          result = new DimASCIIAddTextActionImpl(dim, parent);
        }
        else
        {
          if (StringImpl.equals(localName, "deleteText"))
          {
            result = new DimASCIIDeleteTextActionImpl(dim, parent);
          }
          else
          {
            if (StringImpl.equals(localName, "replaceText"))
            {
              result = new DimASCIIReplaceTextActionImpl(dim, parent);
            }
          }
        }
      }
      if (result == null)
      {
        throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.unknownElementNode", new string[] { localName }));
      }
      ((AbstractExtensibleDimObject) result).parse(node);
      return result;
    }
    
    [JavaFlags(4)]
    public DimASCIIFileUpdateSequenceImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
      : base(dim, parent)
    {
      this.initializeFields();
    }
    
    [JavaFlags(4)]
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
    public override void parse(com.minonex.dim.factory.IDimXmlNode node)
    {
      java.util.Enumeration children = node.children();
      while (children.hasMoreElements())
      {
        com.minonex.dim.factory.IDimXmlNode child = (com.minonex.dim.factory.IDimXmlNode) children.nextElement();
        string localName = child.getLocalName();
        // Children without a local name are skipped. Any named child must be one of the four
        // action elements, or the whole parse fails.
        if (localName != null)
        {
          AbstractDimASCIIFileUpdateAction action = DimASCIIFileUpdateSequenceImpl.parseASCIIFileUpdateAction(child, this.getDimImpl(), this);
          if (action != null)
            this.actionList.addElement(action);
        }
      }
    }
    
    public virtual IDimASCIISearchTextAction createSearchTextAction()
    {
      DimASCIISearchTextActionImpl action = new DimASCIISearchTextActionImpl(this.getDimImpl(), this);
      this.actionList.addElement(action);
      return action;
    }
    public virtual IDimASCIIAddTextAction createAddTextAction()
    {
      DimASCIIAddTextActionImpl action = new DimASCIIAddTextActionImpl(this.getDimImpl(), this);
      this.actionList.addElement(action);
      return action;
    }
    public virtual IDimASCIIDeleteTextAction createDeleteTextAction(string textItem)
    {
      // The text is checked before the action is created, so a rejected call adds nothing to the
      // list.
      this.validateTextItem(textItem, "textItem");
      DimASCIIDeleteTextActionImpl action = new DimASCIIDeleteTextActionImpl(textItem, this.getDimImpl(), this);
      this.actionList.addElement(action);
      return action;
    }
    public virtual IDimASCIIReplaceTextAction createReplaceTextAction(string oldTextItem)
    {
      this.validateTextItem(oldTextItem, "oldTextItem");
      DimASCIIReplaceTextActionImpl action = new DimASCIIReplaceTextActionImpl(oldTextItem, this.getDimImpl(), this);
      this.actionList.addElement(action);
      return action;
    }
    private void validateTextItem(string textItem, string varName)
    {
      // Null, empty and whitespace-only text are all refused; varName puts the caller's parameter
      // name into the message.
      if (textItem == null || StringImpl.length(StringImpl.trim(textItem)) == 0)
      {
        string[] replacements = new System.String[1];
        replacements[0] = varName;
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", replacements));
      }
    }
    [JavaThrownExceptions("1;com/minonex/dim/DimException;")]
    public virtual void deleteAction(IDimASCIIFileUpdateAction action)
    {
      try
      {
        // A null action is ignored without error.
        if (action != null)
        {
          // Contains is checked first, so an action owned by another sequence is refused and this
          // list is left untouched.
          if (!this.actionList.contains(action))
            throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
          ((AbstractDimObject) action).validateDeletion();
          this.actionList.removeElement(action);
          ((AbstractDimObject) action).delete();
        }
      }
      catch (System.Exception e)
      {
        // Any exception from the steps above is passed to handleAsDimException.
        this.handleAsDimException(java.lang.Throwable.wrap(e));
      }
    }
    public virtual IDimASCIIFileUpdateAction[] getActions()
    {
      // Returns a snapshot array in list order; reordering the array does not change the sequence.
      IDimASCIIFileUpdateAction[] actions = new IDimASCIIFileUpdateAction[this.actionList.size()];
      this.actionList.copyInto(actions);
      return actions;
    }
    public virtual void moveBefore(IDimASCIIFileUpdateAction actionToMove, IDimASCIIFileUpdateAction beforeAction)
    {
      int beforeActionIndex;
      if (actionToMove == null)
      {
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "actionToMove" }));
      }
      if (beforeAction == null)
      {
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "beforeAction" }));
      }
      if (!this.actionList.contains(actionToMove))
      {
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "DimASCIIFileUpdateSequenceImpl.moveFailure.actionNotInList", new string[] { "actionToMove" }));
      }
      if (!this.actionList.contains(beforeAction))
      {
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "DimASCIIFileUpdateSequenceImpl.moveFailure.actionNotInList", new string[] { "beforeAction" }));
      }
      // Moving an action before itself does nothing.
      if ((System.Object) actionToMove != (System.Object) beforeAction)
      {
        this.actionList.removeElement(actionToMove);
        // The index is looked up after removal because removal can shift beforeAction. For
        // example, in [A, B, C, D], moving A before C removes A to give [B, C, D]; C is then at 1,
        // so the result is [B, A, C, D].
        beforeActionIndex = this.actionList.indexOf(beforeAction);
        this.actionList.insertElementAt(actionToMove, beforeActionIndex);
      }
    }
    
    public virtual void moveLast(IDimASCIIFileUpdateAction actionToMove)
    {
      if (actionToMove == null)
      {
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "actionToMove" }));
      }
      if (!this.actionList.contains(actionToMove))
      {
        throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "DimASCIIFileUpdateSequenceImpl.moveFailure.actionNotInList", new string[] { "actionToMove" }));
      }
      // An action that is already last stays in place; otherwise it is removed and appended.
      if (this.actionList.lastElement() != (System.Object) actionToMove)
      {
        this.actionList.removeElement(actionToMove);
        this.actionList.addElement(actionToMove);
      }
    }
    
    [JavaFlags(4)]
    public override bool shouldWrite()
    {
      // An empty sequence reports that it should not be written.
      return !this.actionList.isEmpty();
    }
    
    [JavaFlags(4)]
    [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
    public override void write(IDimXmlTextWriter writer)
    {
      AbstractDimASCIIFileUpdateAction element = null;
      // The loop update closes the element after each action, so each start element is paired with
      // one end element.
      for (java.util.Enumeration e = this.actionList.elements(); e.hasMoreElements(); writer.writeEndElement())
      {
        element = (AbstractDimASCIIFileUpdateAction) e.nextElement();
        writer.writeStartElement(((AbstractExtensibleDimObject) element).getElementName());
        ((AbstractExtensibleDimObject) element).write(writer);
      }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [JavaFlags(32770)]
    private void initializeFields()
    {
      this.actionList = new java.util.Vector();
    }
  }
}
