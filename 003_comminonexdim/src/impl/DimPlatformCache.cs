using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl
{
 [ComVisible(false)]
 public class DimPlatformCache:ReferenceableDimObjectCache
 {
  public DimPlatformCache(com.minonex.dim.impl.DeveloperInstallationManifestImpl dim) : base(dim)
  {
  }
  /// <summary> Adds the Platform to the queue, which stores the Platform in the cache
  /// when actual references are added.
  ///  
  /// <p>Note that because the validation of the object is deferred
  /// until Refs are added, a Platform could be added to the queue more
  /// than once.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to add.
  /// </param>
  /// <exception cref="IllegalArgumentException">
  /// If the specified Platform is null.
  /// </exception>
  /// <exception cref="DuplicateKeyException">
  /// If the Platform object to add does not have a unique ID.
  /// </exception>
  public  virtual void  queuePlatform(com.minonex.dim.IDimPlatform platform)
  {
   if (platform == null)
   {
    System.String[] args = new System.String[1];
    args[0] = "platform";
    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", args));
   }
   
   System.String regId = platform.getId();
   
   this.queueReferenceableObject(regId, "id", (com.minonex.dim.IDimObject) platform);
  }
  
  /// <summary> Queues a reference from the given object to the Platform
  /// with the specified ID.
  /// </summary>
  /// <param name="id">
  /// The unique ID of the Platform
  /// </param>
  /// <param name="refObject">
  /// The DimObject referring to the Platform.
  /// </param>
  public  virtual void  queuePlatformReference(System.String id, com.minonex.dim.IDimConfigurationSet refObject)
  {
   this.queueReference(id, "id", (com.minonex.dim.IDimObject) refObject);
  }
  /// <summary> Queues a reference from the given object to the Platform
  /// with the specified ID.
  /// </summary>
  /// <param name="id">
  /// The unique ID of the Platform
  /// </param>
  /// <param name="refObject">
  /// The DimObject referring to the Platform.
  /// </param>
  public  virtual void  queuePlatformReference(System.String id, com.minonex.dim.IDimTargetPlatformComparisonCondition refObject)
  {
   this.queueReference(id, "id", (com.minonex.dim.IDimObject) refObject);
  }
      
  /// <summary> Determines if a Platform has been created for the given id.</summary>
  public  virtual bool  idExists(System.String id, System.String errorContext)
  {
   return this.uniqueIdExists(id, errorContext);
  }
  /// <summary> Creates a new <code>DimPlatformImpl</code> object using the
  /// specified unique identifier.
  /// 
  /// </summary>
  /// <param name="id">
  /// The unique identifier.
  /// </param>
  /// <exception cref="IllegalArgumentException">
  /// If the specified id is null, empty or not a valid ID expression,
  /// or no OS type is specified.
  /// </exception>
  public  virtual com.minonex.dim.IDimPlatform  createPlatform(System.String id, PlatformOSType
   osType)
  {
   
   if (id == null || id.Trim().Length == 0)
   {
    System.String[] args = new System.String[1];
    args[0] = "id";
    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", args));
   }
   if (!DimUtils.isValidIdExpression(id))
   {
    System.String[] args = new System.String[2];
    args[0] = "id";
    args[1] = id;
    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", args));
   }
   
   if (osType == null)
   {
    System.String[] args = new System.String[1];
    args[0] = "osType";
    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", args));
   }
   
   com.minonex.dim.impl.DimPlatformImpl ret = new com.minonex.dim.impl.DimPlatformImpl(id, osType, this.getDimImpl());
   this.storeReferenceableObject(id, "id", ret);
   return ret;
  }
  /// <summary> Change the ID of a Platform.
  /// 
  /// </summary>
  /// <param name="newId">
  /// The new ID for the Platform.
  /// </param>
  /// <param name="oldId">
  /// The current ID of the Platform in the cache.
  /// </param>
  /// <param name="platform">
  /// The Platform whose ID will be updated.
  /// </param>
  /// <exception cref="DimException">
  /// If the ID is not valid, if
  /// the specified Platform to change does not already exist, if
  /// the new ID is already used, or if an unspecified error occurs
  /// changing the key in the cache.
  /// </exception>
  public  virtual void  changeId(System.String newId, System.String oldId, com.minonex.dim.IDimPlatform platform)
  {
   
   this.changeUniqueId(newId, oldId, "id", (com.minonex.dim.IDimObject) platform);
  }
  
  /// <summary> Returns the Platform associated with the specified unique identifier.
  /// 
  /// </summary>
  /// <param name="id">
  /// The ID of the object to retrieve.
  /// </param>
  /// <returns> The Platform, or null if not found.
  /// </returns>
  public  virtual com.minonex.dim.IDimPlatform  getPlatform(System.String id)
  {
   return (com.minonex.dim.IDimPlatform) this.retrieveReferenceableObject(id, "id");
  }
  /// <summary> Adds a reference to the specified Platform.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to update.
  /// </param>
  /// <param name="refObject">
  /// The object referring to the Platform.
  /// </param>
  public  virtual void  addReference(com.minonex.dim.IDimPlatform platform, com.minonex.dim.IDimConfigurationSet refObject)
  {
   this.addInternalReference(platform.getId(), "id", (com.minonex.dim.IDimObject) refObject, "refObject", (com.minonex.dim.IDimObject) platform, "platform");
  }
  /// <summary> Adds a reference to the specified Platform.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to update.
  /// </param>
  /// <param name="refObject">
  /// The object referring to the Platform.
  /// </param>
  public  virtual void  addReference(com.minonex.dim.IDimPlatform platform, com.minonex.dim.IDimTargetPlatformComparisonCondition refObject)
  {
   this.addInternalReference(platform.getId(), "id", (com.minonex.dim.IDimObject) refObject, "refObject", (com.minonex.dim.IDimObject) platform, "platform");
  }
      
  virtual public void  removeReference(com.minonex.dim.IDimPlatform platform, com.minonex.dim.IDimConfigurationSet refObject)
  {
   this.removeInternalReference(platform.getId(), "id", (com.minonex.dim.IDimObject) platform, "platform", (com.minonex.dim.IDimObject) refObject, "refObject");
  }
 
  virtual public void  removeReference(com.minonex.dim.IDimPlatform platform, com.minonex.dim.IDimTargetPlatformComparisonCondition refObject)
  {
   this.removeInternalReference(platform.getId(), "id", (com.minonex.dim.IDimObject) platform, "platform", (com.minonex.dim.IDimObject) refObject, "refObject");
  }
      
  /// <summary> Determines if it is possible to delete the given Platform without
  /// leaving orphan references.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to validate
  /// </param>
  /// <exception cref="DimException">
  /// If the Platform has references.
  /// </exception>
  public  virtual void  validatePlatformDeletion(com.minonex.dim.IDimPlatform platform)
  {
   this.validatePlatformDeletion(platform, (java.util.Hashtable) null);
  }
 
  /// <summary> Determines if it is possible to delete the given Platform without
  /// leaving orphan references, excluding the specified reference object.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to validate
  /// </param>
  /// <param name="refToIgnore">
  /// The DimObject containing a reference
  /// to the Platform which should be ignored when validating the Platform
  /// for deletion.
  /// </param>
  /// <exception cref="DimException">
  /// If the specified Platform has references
  /// that were not ignored.
  /// </exception>
  public  virtual void  validatePlatformDeletion(com.minonex.dim.IDimPlatform platform, com.minonex.dim.IDimObject refToIgnore)
  {
   
   java.util.Hashtable refsToIgnore = null;
   if (refToIgnore != null)
   {
    refsToIgnore = new java.util.Hashtable();
    refsToIgnore.put(refToIgnore, "");
   }
   this.validatePlatformDeletion(platform, refsToIgnore);
  }
      
  /// <summary> Determines if it is possible to delete the given Platform without
  /// leaving orphan references, excluding those contained in the
  /// specified references-to-ignore table.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to validate
  /// </param>
  /// <param name="refsToIgnore">
  /// The references-to-ignore Hashtable.
  /// </param>
  /// <exception cref="DimException">
  /// If the specified Platform has references
  /// that were not ignored.
  /// </exception>
  public  virtual void  validatePlatformDeletion(com.minonex.dim.IDimPlatform platform, java.util.Hashtable refsToIgnore)
  {
   this.validateReferenceableObjectDeletion(platform.getId(), "id", (com.minonex.dim.IDimObject) platform, refsToIgnore);
  }
      
  /// <summary> Deletes the specified Platform from the cache.
  /// 
  /// </summary>
  /// <param name="platform">
  /// The Platform to delete.
  /// </param>
  /// <exception cref="DimException">
  /// If the specified Platform has references.
  /// </exception>
  public  virtual void  deletePlatform(com.minonex.dim.IDimPlatform platform)
  {
   this.deleteReferenceableObject(platform.getId(), "id", (com.minonex.dim.IDimObject) platform);
  }
      
  /// <summary> Retrieves all of the Platform objects in the cache.
  /// 
  /// </summary>
  /// <returns> A Platform array.
  /// </returns>
  public  virtual com.minonex.dim.IDimPlatform[] getPlatforms()
  {
   java.util.Vector v = this.getReferenceableObjects();
   com.minonex.dim.IDimPlatform[] ret = new com.minonex.dim.IDimPlatform[v.size()];
   for (int i = 0; i < v.size(); i++)
   {
    ret[i] = (com.minonex.dim.IDimPlatform) v.elementAt(i);
   }
   return ret;
  }
      
  /// <summary> Retrieves all of the referenced Platform objects in the cache.
  /// 
  /// </summary>
  /// <returns> A Platform array.
  /// </returns>
  public  virtual com.minonex.dim.IDimPlatform[] getReferencedPlatforms(com.minonex.dim.IDimConfigurationSet refObj)
  {
   return getReferencedPlatformsInternal(refObj);
  }
  public  virtual com.minonex.dim.IDimPlatform[] getReferencedPlatforms(com.minonex.dim.IDimTargetPlatformComparisonCondition
   refObj)
  {
   return getReferencedPlatformsInternal(refObj);
  }
  
  private com.minonex.dim.IDimPlatform[] getReferencedPlatformsInternal(com.minonex.dim.IDimObject refObj)
  {
   java.util.Vector v = this.getReferencedObjects(refObj);
   com.minonex.dim.IDimPlatform[] ret = new com.minonex.dim.IDimPlatform[v.size()];
   for (int i = 0; i < v.size(); i++)
   {
    ret[i] = (com.minonex.dim.IDimPlatform) v.elementAt(i);
   }
   return ret;
  }
 }
}
