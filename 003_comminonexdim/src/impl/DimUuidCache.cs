using System;
using com.ms.vjsharp.cor;
namespace com.minonex.dim.impl
{
	
	
	/// <summary> The DimUuidCache class handles Uid checking for the DIM-related
	/// objects. Although this class is in the com.minonex.dim.impl package,
	/// it is not designed to be accessed from outside of the entire dim package.
	/// It provides methods for the Dim-related class to verify that Uids do not
	/// conflict with one another.
	/// <p>
	/// The methods of this class take an error context string, which is expected
	/// to be context-sensitive and factual information for anyone developing with
	/// DIM directly.
	/// </summary>
	/// <version>  1.0 </version>
	[System.Runtime.InteropServices.ComVisible(false),JavaFlags(0x20)]
	public class DimUuidCache
	{
		/// <returns>    The manifest for which this cache was instantiated. </returns>
		private DeveloperInstallationManifestImpl dim;
		private java.util.Hashtable uuids;
		
		/// <summary>  Constructor. </summary>
        [JavaFlags(4)]
		public DimUuidCache(DeveloperInstallationManifestImpl dim)
		{
			initialize();
			
			this.dim = dim;
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(0x8002)]
		private void  initialize()
		{
			uuids = new java.util.Hashtable();
		}
		
		/// <summary> Returns the manifest for which this cache was instantiated.</summary>
		private DeveloperInstallationManifestImpl getDimImpl()
		{
			return dim;
		}
		
		/// <summary> Indicates whether a given Uid exists somewhere in a
		/// DeveloperInstallationManifest.
		/// 
		/// A null or empty JavaValue for the parameter will cause an exception to
		/// be thrown because it would indicate a programming error.
		/// 
		/// </summary>
		/// <param name="uuid">        Value that will be tested for existence in an IDM. </param>
		/// <param name="errorContext"> This string is expected to be context-sensitive
		/// and factual information for anyone developing with
		/// DIM directly. </param>
		/// <returns>  true if the Uid exists somewhere in the manifest. </returns>
        [JavaFlags(4)]
		public virtual bool uuidExists(System.String uuid, System.String errorContext)
		{
			if (uuid == null || uuid.Trim().Length == 0)
			{
				java.lang.IllegalArgumentException ex = new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[]{errorContext}));
				throw ex;
			}
			return uuids.containsKey(uuid);
		}
		
		/// <summary> Adds the specified Uid<CODE>String</CODE> to the manifest.
		/// 
		/// A null or empty JavaValue for the parameter will cause an exception to
		/// be thrown because it would indicate a programming error.
		/// 
		/// </summary>
		/// <param name="uuid">        Value that will be added to the manifest. </param>
		/// <param name="errorContext"> This string is expected to be context-sensitive
		/// and factual information for anyone developing with
		/// DIM directly. </param>
		/// <throws>  DuplicateKeyException if the Uid already exists in the DIM </throws>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;"),JavaFlags(4)]
		public virtual void  addUuid(System.String uuid, System.String errorContext)
		{
			if (uuid == null || uuid.Trim().Length == 0)
			{
				java.lang.IllegalArgumentException ex = new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[]{errorContext}));
				throw ex;
			}
			if (!DimUtils.isValidUuid(uuid))
			{
				java.lang.IllegalArgumentException ex = new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidUuidType", new System.String[]{errorContext, uuid}));
				throw ex;
			}
			
			if (uuids.containsKey(uuid))
			{
				DuplicateKeyException ex = new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new System.String[]{errorContext, uuid}));
				throw ex;
			}
			
			uuids.put(uuid, "");
		}
		
		/// <summary> Removes the given Uid from the manifest. Does nothing if the
		/// Uid is not in the manifest. 
		/// 
		/// </summary>
		/// <param name="uuid">        Value that will be removed from the manifest. </param>
        [JavaFlags(4)]
		public virtual void  removeUuid(System.String uuid)
		{
			if (uuid != null)
				uuids.remove(uuid);
		}
	}
}
