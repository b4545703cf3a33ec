namespace com.minonex.dim.impl
{
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// <p><code>ObjectCache</code> serves as a cache for DIM objects that
	/// are uniquely identified.
	/// </summary> 
	[ComVisible(false)]
	[com.ms.vjsharp.cor.JavaFlags(1056)]
	abstract public class ObjectCache
	{
		/// <summary>
		/// <p>This is the cached list of objects. 
		/// </summary>
		private java.util.Hashtable cachedObjects;
		
		/// <summary>
		/// <p>Generates the cache-specific ID for the associated object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		abstract public string generateKey(string rawIdentifier);
		
		
		/// <summary>
		/// <p>Returns the unique identifier for this object.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		abstract public string obtainRawIdentifier(object obj);


		private string generateKey(object obj)
		{
			return generateKey(obtainRawIdentifier(obj));
		}
		
		
		/// <summary>
		/// <p>Retrieves the name of the raw identifier.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1028)]
		abstract public string getRawIdentifierName();
		
		
		/// <summary>
		/// <p>Stores an object into the cache associated with
		/// the input key value.
		/// </summary>
		/// <exception cref="com.minonex.dim.DuplicateKeyException">
		/// </exception>
		public virtual void store(object obj)
		{
			string key = this.generateKey(obj);
			if (cachedObjects.containsKey(key))
				throw(new com.minonex.dim.DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new string[]{getRawIdentifierName(), obtainRawIdentifier(obj)})));
			
			else
				storeInternal(key, obj);
		}


		/// <summary>
		/// <p>Stores an object into the cache associated with
		/// the input key value.
		/// </summary>
		/// <param name="uniqueId">
		/// The key for the object.
		/// </param>
		/// <param name="obj">
		/// The value that corresponds to the key value.
		/// </param>
		/// <exception cref="com.minonex.dim.DuplicateKeyException">
		/// </exception>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public virtual void storeInternal(string uniqueId, object obj)
		{
			cachedObjects.put(uniqueId, obj);
		}
		
		
		/// <summary>
		/// <p>Removes the object from the cache based on its
		/// unique identifier, specified within the input
		/// <code>Object</code> itself.
		/// </summary>
		/// <param name="obj">
		/// The object to remove.
		/// </param>
		public virtual void remove(object obj)
		{
			this.removeInternal(this.generateKey(obj));
		}
		
		
		/// <summary>
		/// <p>Removes the object from the cache, based on the
		/// unique identifier provided in the input.
		/// </summary>
		/// <param name="uniqueId">
		/// The key for the object to remove.
		/// </param>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		virtual public void removeInternal(string uniqueId)
		{
			cachedObjects.remove(uniqueId);
		}


		/// <summary>
		/// <p>Retrieves the contents of the cache for a particular
		/// unique identifier.
		/// </summary>
		public virtual object retrieve(string rawIdentifier)
		{
			return cachedObjects.get(generateKey(rawIdentifier));
		}
		
		
		/// <summary>
		/// <p>Determines whether the cache contains a value for
		/// the given key (based on raw identifier).
		/// </summary>
		public virtual bool containsKey(string rawIdentifier)
		{
			bool retVal = false;
			
			if (rawIdentifier != null)
				retVal = (cachedObjects.get(generateKey(rawIdentifier)) != null);
			
			return retVal;
		}
		
		
		/// <summary>
		/// <p>Determines whether the cache contains the specified
		/// object.
		/// </summary>
		public virtual bool contains(object obj)
		{
			bool retVal = false;
			
			if (obj != null)
				retVal = (cachedObjects.get(this.generateKey(obj)) != null);
			
			return retVal;
		}
		
		
		/// <summary>
		/// <p>Policy providing a boolean validation of whether
		/// the cache contains any values.
		/// </summary>
		public virtual bool isEmpty()
		{
			return cachedObjects.isEmpty();
		}
		
		
		/// <summary>
		/// <p>Policy providing a list of all objects stored in the cache.
		/// </summary>
		public virtual java.util.Enumeration elements()
		{
			return cachedObjects.elements();
		}
		
		
		/// <summary>
		/// <p>Policy providing a list of all keys stored in the cache.
		/// </summary>
		public virtual java.util.Enumeration keys()
		{
			return cachedObjects.keys();
		}
		
		
		/// <summary>
		/// <p>Policy providing the size of the cache.
		/// </summary>
		public virtual int size()
		{
			return cachedObjects.size();
		}
		
		
		/// <summary>
		/// <p>Policy providing a means for clearing out the 
		/// entire cache.
		/// </summary>
		public virtual void clear()
		{
			cachedObjects.clear();
		}
		
		
		/// <summary>
		/// <p>Constructs a new <code>ObjectCache</code>.
		/// </summary>
		public ObjectCache()
		{
			this.initializeInstanceFields();
		}
		
		
		/// <summary>
		/// <p> Initializes <code>cachedObjects</code>.  
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		private void initializeInstanceFields()
		{
			cachedObjects = new java.util.Hashtable();
		}
	}
}
