using System;
using System.Runtime.InteropServices;

using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// Implementation of <code>IDimInstallerClassArguments</code>.
	/// </summary>
	[ComVisible(false)]
	public partial class DimInstallerClassArgumentsImpl : AbstractDimObject, IDimInstallerClassArguments
	{
        [ComVisible(false)]
        private class InstallerClassArgumentCache : DimObjectCache
        {
            private DimInstallerClassArgumentsImpl owner;

            public InstallerClassArgumentCache(DimInstallerClassArgumentsImpl owner)
            {
                this.owner = owner;
            }

            public override String generateKey(String rawIdentifier)
	        {
                return rawIdentifier;
	        }
        
	        public override String obtainRawIdentifier(Object obj) 
	        {
                return ((IDimInstallerClassArgument)obj).getName(); 
	        }
        
	        public override String getRawIdentifierName()
	        { 
                return "name"; 
	        }
        }

        #region  caches 

        private InstallerClassArgumentCache installArguments;
        private InstallerClassArgumentCache commitArguments;
        private InstallerClassArgumentCache uninstallArguments;
        private InstallerClassArgumentCache rollbackArguments;    

        #endregion  
        /// <summary>
	    /// Constructs a <code>DimInstallerClassArgumentsImpl</code> object.
	    /// </summary>
	    /// <param name="dim"> dim </param>
        /// <param name="parent"> parent </param>
        public DimInstallerClassArgumentsImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
        {
            installArguments = new InstallerClassArgumentCache(this);
            commitArguments = new InstallerClassArgumentCache(this);
            uninstallArguments = new InstallerClassArgumentCache(this);
            rollbackArguments = new InstallerClassArgumentCache(this);
        }

        /// <summary>
		/// Parses an <code>IDimXmlNode</code>.
		/// </summary>
		/// <param name="node"> node </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		public override void parse(IDimXmlNode node) 
		{
			java.util.Enumeration children = node.children();
			while(children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)children.nextElement();
				String localName = child.getLocalName();
				if(localName != null)
				{
					if(localName.Equals("install"))
					{
						parseInstallArguments(child);
					}
					else if(localName.Equals("commit"))
					{
						parseCommitArguments(child);
					}
					else if(localName.Equals("uninstall"))
					{
						parseUninstallArguments(child);
					}
					else if(localName.Equals("rollback"))
					{
						parseRollbackArguments(child);
					}
				}
			}
		}

		/// <summary>
		/// Parses the "install" element.
		/// </summary>
		/// <param name="node"> node </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		private void parseInstallArguments(IDimXmlNode node) 
		{
			parseInstallerClassArguments(node, installArguments);
		}

		/// <summary>
		/// Parses the "commit" element.
		/// </summary>
		/// <param name="node"> node </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		private void parseCommitArguments(IDimXmlNode node) 
		{
            parseInstallerClassArguments(node, commitArguments);
		}

		/// <summary>
		/// Parses the "uninstall" element.
		/// </summary>
		/// <param name="node"> node </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		private void parseUninstallArguments(IDimXmlNode node) 
		{
            parseInstallerClassArguments(node, uninstallArguments);
		}

		/// <summary>
		/// Parses the "rollback" element.
		/// </summary>
		/// <param name="node"> node </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		private void parseRollbackArguments(IDimXmlNode node) 
		{
            parseInstallerClassArguments(node, rollbackArguments);
		}
        
        /// <summary>
		/// Parses the arguments of a given node.
		/// </summary>
		/// <param name="node"> node </param>
        /// <param name="argumentCache"> cache of arguments </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		private void parseInstallerClassArguments(IDimXmlNode node, InstallerClassArgumentCache argumentCache) 
		{
			java.util.Enumeration children = node.children();
			while(children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)children.nextElement();
				String localName = child.getLocalName();
				if(localName != null && localName.Equals("argument")) 
				{
					DimInstallerClassArgumentImpl argument = new DimInstallerClassArgumentImpl(this.getDimImpl(), this);
					argument.parse(child);
                    try
                    {
                        argumentCache.store(argument);
                    }
                    catch (DuplicateKeyException ex)
                    {
                        throw new DimParseException(ex);
                    }
				}
			}
		}

		private IDimInstallerClassArgument createInstallerClassArgumentInternal(String name, String value, InstallerClassArgumentCache argumentCache)
		{
			return createInstallerClassArgumentInternal(name, value, null, argumentCache);
		}

		private IDimInstallerClassArgument createInstallerClassArgumentInternal(String name, String value, String description, InstallerClassArgumentCache argumentCache)
		{
			try
			{
				if(name == null || name.Trim().Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "name" }));
				if(!DimUtils.isValidIdExpression(name))
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new String[] { "name", name }));
				DimInstallerClassArgumentImpl argument = new DimInstallerClassArgumentImpl(name, getDimImpl(), this);
				argument.setValue(value);
				argument.setDescription(description);
				argumentCache.store(argument);
				return argument;
			}
			catch(System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}

		private IDimInstallerClassArgument getInstallerClassArgumentInternal(String name, InstallerClassArgumentCache argumentCache)
		{
			return (IDimInstallerClassArgument)argumentCache.retrieve(name);
		}

		private void deleteInstallerClassArgument(IDimInstallerClassArgument argument, InstallerClassArgumentCache argumentCache)
		{
			try
			{
				if(argument != null && !argumentCache.contains(argument))
					throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
				deleteInstallerClassArgumentInternal(argument, argumentCache);
			}
			catch(System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}

		public virtual void deleteInstallArgument(IDimInstallerClassArgument argument)
		{
			deleteInstallerClassArgument(argument, installArguments);
		}

		public virtual void deleteCommitArgument(IDimInstallerClassArgument argument)
		{
			deleteInstallerClassArgument(argument, commitArguments);
		}

		public virtual void deleteUninstallArgument(IDimInstallerClassArgument argument)
		{
			deleteInstallerClassArgument(argument, uninstallArguments);
		}

		public virtual void deleteRollbackArgument(IDimInstallerClassArgument argument)
		{
			deleteInstallerClassArgument(argument, rollbackArguments);
		}

		public virtual void deleteAllArguments()
		{
			InstallerClassArgumentCache[] caches = new InstallerClassArgumentCache[] { installArguments, commitArguments, uninstallArguments, rollbackArguments };
			for(int i = 0; i < caches.Length; i++)
			{
				IDimInstallerClassArgument[] arguments = getInstallerClassArgumentsInternal(caches[i]);
				for(int j = 0; j < arguments.Length; j++)
					deleteInstallerClassArgument(arguments[j], caches[i]);
			}
		}

		public virtual IDimInstallerClassArgument[] getInstallArguments()
		{
			return getInstallerClassArgumentsInternal(installArguments);
		}

		public virtual IDimInstallerClassArgument[] getCommitArguments()
		{
			return getInstallerClassArgumentsInternal(commitArguments);
		}

		public virtual IDimInstallerClassArgument[] getUninstallArguments()
		{
			return getInstallerClassArgumentsInternal(uninstallArguments);
		}

		public virtual IDimInstallerClassArgument[] getRollbackArguments()
		{
			return getInstallerClassArgumentsInternal(rollbackArguments);
		}

        /// <summary>
		/// Deletes the argument.
		/// </summary>
		/// <param name="argument">
		/// The argument which should be deleted.
		/// </param>
		/// <exception cref="DimException">
		/// If the element is still referenced by other objects.
		/// </exception>
		private void deleteInstallerClassArgumentInternal(IDimInstallerClassArgument argument, InstallerClassArgumentCache argumentCache)
		{
			if(argument != null)
            {
				((DimInstallerClassArgumentImpl)argument).validateDeletion();
                argumentCache.remove(argument);
				((DimInstallerClassArgumentImpl)argument).delete();
			}
		}
        
        private IDimInstallerClassArgument[] getInstallerClassArgumentsInternal(InstallerClassArgumentCache argumentCache)
        {
			int size = argumentCache.size();
			IDimInstallerClassArgument[] args = new IDimInstallerClassArgument[size];
			int index = 0;
			java.util.Enumeration elements = argumentCache.elements();
			while(elements.hasMoreElements())
            {
				args[index] = (IDimInstallerClassArgument)elements.nextElement();
			    index++; 
			}
            return args;
        }
        
        
        #region IDimInstallerClassArguments implementation
 
		/// <summary>
		/// Creates an install argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <returns> 
		/// An install argument.
		/// </returns>
        /// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createInstallArgument(String name, String value)
		{
            return createInstallerClassArgumentInternal(name, value, installArguments);
		}
 
		/// <summary>
		/// Creates an install argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <param name="description"> description of the argument </param>
		/// <returns>
		/// An install argument.
		/// </returns>
        /// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createInstallArgument(String name, String value, String description)
		{
            return createInstallerClassArgumentInternal(name, value, description, installArguments);
		}

		/// <summary>
		/// Returns an install argument with a given name.
		/// </summary>
		/// <param name="name"> name </param>
		/// <returns>
		/// An install argument or null if no such argument exists.
		/// </returns>
		public virtual IDimInstallerClassArgument getInstallArgument(String name)
		{
            return getInstallerClassArgumentInternal(name, installArguments);
		}

		/// <summary>
		/// Creates a commit argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <returns>
		/// An commit argument.
		/// </returns>
		/// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createCommitArgument(String name, String value)
		{
            return createInstallerClassArgumentInternal(name, value, commitArguments);
		}
 
		/// <summary>
		/// Creates an commit argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <param name="description"> description of the argument </param>
		/// <returns>
		/// An commit argument.
		/// </returns>
		/// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createCommitArgument(String name, String value, String description)
		{
            return createInstallerClassArgumentInternal(name, value, description, commitArguments);
		}

		/// <summary>
		/// Returns an commit argument with a given name.
		/// </summary>
		/// <param name="name"> name </param>
		/// <returns>
		/// An commit argument or null if no such argument exists.
		/// </returns>
		public virtual IDimInstallerClassArgument getCommitArgument(String name)
		{
            return getInstallerClassArgumentInternal(name, commitArguments);
		}

		/// <summary>
		/// Creates an uninstall argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <returns>
		/// An uninstall argument.
		/// </returns> 
		/// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createUninstallArgument(String name, String value)
		{
            return createInstallerClassArgumentInternal(name, value, uninstallArguments);
		}
 
		/// <summary>
		/// Creates an uninstall argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <param name="description"> description of the argument </param>
		/// <returns>
		/// An uninstall argument.
		/// </returns>
		/// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createUninstallArgument(String name, String value, String description)
		{
            return createInstallerClassArgumentInternal(name, value, description, uninstallArguments);
		}

		/// <summary>
		/// Returns an uninstall argument with a given name.
		/// </summary>
		/// <param name="name"> name </param>
		/// <returns>
		/// An uninstall argument or null if no such argument exists.
		/// </returns>
		public virtual IDimInstallerClassArgument getUninstallArgument(String name)
		{
            return getInstallerClassArgumentInternal(name, uninstallArguments);
		}
 
		/// <summary>
		/// Creates an rollback argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <returns>
		/// An rollback argument.
		/// </returns>
		/// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createRollbackArgument(String name, String value)
		{
            return createInstallerClassArgumentInternal(name, value, rollbackArguments);
		}
 
		/// <summary>
		/// Creates an rollback argument.
		/// </summary>
		/// <param name="name"> name of the argument </param>
		/// <param name="value"> value of the argument </param>
		/// <param name="description"> description of the argument </param>
		/// <returns>
		/// An rollback argument.
		/// </returns>
		/// <exception cref="DuplicateKeyException">
		/// If the name is not a unique identifier.
        /// </exception>
		public virtual IDimInstallerClassArgument createRollbackArgument(String name, String value, String description)
		{
            return createInstallerClassArgumentInternal(name, value, description, rollbackArguments);
		}

		/// <summary>
		/// Returns an rollback argument with a given name.
		/// </summary>
		/// <param name="name"> name </param>
		/// <returns>
		/// An rollback argument or null if no such argument exists.
		/// </returns>
		public virtual IDimInstallerClassArgument getRollbackArgument(String name)
		{
            return getInstallerClassArgumentInternal(name, rollbackArguments);
		}

		#endregion

		/// <summary>
		/// Determines if this object should be written to XML.
		/// </summary>
		/// <returns>
		/// True if this object must be written to XML, false if it should not.
		/// False could mean that this object has yet to change.
		/// </returns>
		public override bool shouldWrite() 
		{
			//
			// We should write this object if at least one argument is present.
			//
			return !installArguments.isEmpty() || !commitArguments.isEmpty() || !uninstallArguments.isEmpty() || !rollbackArguments.isEmpty();
		}

		/// <summary>
		/// Writes this object as XML.
		/// </summary>
		/// <param name="writer"> writer </param>
		/// <exception cref="DimWriteException">
		/// If an error occurs while attempting to write this object as XML.
        /// </exception>
		public override void write(IDimXmlTextWriter writer) 
		{
			writeInstallerArguments(writer, "install", installArguments);
			writeInstallerArguments(writer, "commit", commitArguments);
			writeInstallerArguments(writer, "uninstall", uninstallArguments);
			writeInstallerArguments(writer, "rollback", rollbackArguments);
		}

		/// <summary>
		/// Writes the arguments given an element name.
		/// </summary>
		/// <param name="writer"> writer </param>
		/// <param name="elementName">
		/// The element name used to write the arguments.
		/// </param>
		/// <param name="argumentCache">
		/// The cache of arguments that will be written.
		/// </param>
		/// <exception cref="DimWriteException">
		/// If an error occurs while writing the element.
        /// </exception>
		private void writeInstallerArguments(IDimXmlTextWriter writer, String elementName, InstallerClassArgumentCache argumentCache) 
		{
			if(!argumentCache.isEmpty())
			{
				writer.writeStartElement(elementName);
				java.util.Enumeration elements = argumentCache.elements();
				while(elements.hasMoreElements())
				{
					writer.writeStartElement("argument");
					((DimInstallerClassArgumentImpl)elements.nextElement()).write(writer);
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
		}
	}
}
