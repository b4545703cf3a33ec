/*
 * Extends ObjectCache for manifest objects. store links each stored object back to this cache, and
 * changeUniqueIdentifier re-keys a stored object when its identifier changes. The re-key runs
 * every argument and cache check first, then removes the old key and stores the new one.
 */
using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl
{
 [ComVisible(false)]
 public abstract class DimObjectCache:com.minonex.dim.impl.ObjectCache
 {
  public DimObjectCache()
  {
  }
  /// <summary> Stores the given DimObject in the cache.  This will also
  /// call <code>setParentCache</code> on the inserted DimObject.
  /// </summary>
  /// <param name="obj">
  /// The DimObject to store.
  /// </param>
  /// <exception cref="DuplicateKeyException">
  /// If an entry already exists for the specified key.
  /// </exception>
  public  override void  store(System.Object obj)
  {
   // setParentCache runs only after base.store returns, so an object the base cache rejects, for
   // instance on a duplicate key, is not linked to this cache.
   base.store(obj);
   ((com.minonex.dim.impl.AbstractDimObject) obj).setParentCache(this);
  }
  public  virtual void  changeUniqueIdentifier(System.String newRawIdentifier, System.String oldRawIdentifier, System.String rawIdName, System.Object
   obj)
  {
   if (obj == null)
   {
    System.String[] args = new System.String[1];
    args[0] = "obj";
    throw new java.lang.Error(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", args));
   }
   // Checks run in order: null object, then blank old identifier, then blank new identifier. The
   // first two raise java.lang.Error and the third raises IllegalArgumentException.
   if (oldRawIdentifier == null || oldRawIdentifier.Trim().Length == 0)
   {
    System.String[] args = new System.String[1];
    args[0] = rawIdName;
    throw new java.lang.Error(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", args));
   }
   
   if (newRawIdentifier == null || newRawIdentifier.Trim().Length == 0)
   {
    System.String[] args = new System.String[1];
    args[0] = rawIdName;
    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", args));
   }
   
   System.String newKey = this.generateKey(newRawIdentifier);
   System.String oldKey = this.generateKey(oldRawIdentifier);
   // Compares generated keys, not raw strings; when both identifiers yield the same key, nothing
   // is looked up or moved.
   if (!oldKey.Equals(newKey))
   {
    // The lookup uses the raw old identifier, while the removal below uses the generated old key.
    System.Object cachedObj = this.retrieve(oldRawIdentifier);
    if (cachedObj == null)
    {
     System.String[] args = new System.String[1];
     args[0] = oldRawIdentifier;
     throw new java.lang.Error(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.identifierNotInCache", args));
    }
    // This is a reference comparison, so the entry under the old identifier must be this very
    // object, not merely an equal one.
    if (cachedObj != obj)
    {
     System.String[] args = new System.String[1];
     args[0] = oldRawIdentifier;
     throw new java.lang.Error(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.incorrectIdentifier", args));
    }
    if (this.containsKey(newKey))
    {
     System.String[] args = new System.String[2];
     args[0] = this.getRawIdentifierName();
     args[1] = newRawIdentifier;
     throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", args));
    }
    // The old key is removed before the new one is stored. Every failure above happens before
    // either call, so a rejected change leaves the cache as it was.
    this.removeInternal(oldKey);
    this.storeInternal(newKey, obj);
   }
  }
 }
}
