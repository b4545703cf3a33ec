namespace com.minonex.dim.impl
{
	using System.Runtime.InteropServices;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// <p><code>ErrorManager</code> is an object that can re-throw an exception
	/// as a particular type of exception (e.g., <code>DimException</code>), or
	/// simply as a generic <code>java.lang.Throwable</code>.
	/// </summary>
	[ComVisible(false)]
	public class ErrorManager
	{
		// what state is this error manager in? is it a success or not?
		private java.lang.Throwable lastError = null;
		
		/// <summary>
		/// Returns the last error produced by this error manager, if 
		/// one exists.
		/// <para>
		/// This method should be called before all rethrown exceptions
		/// are garbaged collected, since they hold references to the
		/// last error.
		/// </para>
		/// </summary>
		/// <returns>
		/// The last error produced by an <code>ErrorManager</code>.
		/// </returns>
		public virtual IDimException getLastError()
		{
			if (lastError == null) return null;
			if (lastError is IDimException) return (IDimException)lastError;

			return new DimWrappedThrowable(lastError);
		}
		
		
		/// <summary>
		/// Sets the last error produced by this error manager.
		/// This method should be called immediately before the
		/// exception is rethrown.
		/// </summary>
		/// <param name="lastError">
		/// The last exception that the error manager
		/// rethrew.
		/// </param>
		private void setLastError(java.lang.Throwable lastError)
		{
			this.lastError = lastError;
		}
		
		
		/// <summary>
		/// Re-throws an exception as a generic <code>Throwable</code>,
		/// (this exception could actually be a runtime exception,
		/// which should be handled in the same manner).
		/// </summary>
		/// <param name="th">
		/// The exception to rethrow.
		/// </param>
		public virtual void handleAsThrowable(java.lang.Throwable th)
		{
			setLastError(th);
			if (th is java.lang.RuntimeException)
				throw((java.lang.RuntimeException)th);
			if (th is java.lang.Error)
				throw((java.lang.Error)th);
			
			th.printStackTrace();
			
			throw
				(
					new java.lang.RuntimeException
					(
						LocalizedStringResolver.resolve
						(
							"com.minonex.dim.i18n.DimResources",
							"ErrorManager.unexpectedError",
							new string[] 
							{ 
								ObjectImpl.getClass(th).getName(), 
								th.getMessage() 
							}
						)
					)
				);
		}
		
		
		/// <summary>
		/// <p>Re-throws the input exception wrapped as a
		/// <code>DimException</code>.
		/// </summary> 
		/// <exception cref="com.minonex.dim.DimException">
		/// </exception>
		public virtual void handleAsDimException(java.lang.Throwable th)
		{
			setLastError(th);
			if (th is com.minonex.dim.DimException)
				throw((com.minonex.dim.DimException)th);
			if (th is java.lang.RuntimeException)
				throw((java.lang.RuntimeException)th);
			if (th is java.lang.Error)
				throw((java.lang.Error)th);
			
			th.printStackTrace();
			
			throw
				(
					new com.minonex.dim.DimException
					(
						LocalizedStringResolver.resolve
						(
							"com.minonex.dim.i18n.DimResources",
							"ErrorManager.unexpectedError",
							new string[] 
							{ 
								ObjectImpl.getClass(th).getName(), 
								th.getMessage() 
							}
						)
					)
				);
		}
		
		
		/// <summary>
		/// <p>Re-throws the input exception wrapped as a
		/// <code>DuplicateKeyException</code>.
		/// </summary>
		/// <exception cref="com.minonex.dim.DuplicateKeyException">
		/// </exception>
		public virtual void handleAsDuplicateKeyException(java.lang.Throwable th)
		{
			setLastError(th);
			if (th is com.minonex.dim.DuplicateKeyException)
				throw((com.minonex.dim.DuplicateKeyException)th);
			if (th is java.lang.RuntimeException)
				throw((java.lang.RuntimeException)th);
			if (th is java.lang.Error)
				throw((java.lang.Error)th);
			
			th.printStackTrace();
			
			throw
				(
					new com.minonex.dim.DuplicateKeyException
					(
						LocalizedStringResolver.resolve
						(
							"com.minonex.dim.i18n.DimResources",
							"ErrorManager.unexpectedError",
							new string[] 
							{ 
								ObjectImpl.getClass(th).getName(), 
								th.getMessage() 
							}
						)
					)
				);
		}
		
		
		/// <summary>
		/// <p>Re-throws the input exception wrapped as a
		/// <code>DimParseException</code>.
		/// </summary>
		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// </exception>
		public virtual void handleAsDimParseException(java.lang.Throwable th)
		{
			setLastError(th);
			if (th is com.minonex.dim.factory.DimParseException)
				throw((com.minonex.dim.factory.DimParseException)th);
			if (th is java.lang.RuntimeException)
				throw((java.lang.RuntimeException)th);
			if (th is java.lang.Error)
				throw((java.lang.Error)th);
			
			th.printStackTrace();
			
			throw
				(
					new com.minonex.dim.factory.DimParseException
					(
						LocalizedStringResolver.resolve
						(
							"com.minonex.dim.i18n.DimResources",
							"ErrorManager.unexpectedError",
							new string[] 
							{ 
								ObjectImpl.getClass(th).getName(), 
								th.getMessage() 
							}
						)
					)
				);
		}
		
		
		/// <summary>
		/// <p>Re-throws the input exception wrapped as a
		/// <code>DimWriteException</code>.
		/// </summary> 
		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// </exception>
		public virtual void handleAsDimWriteException(java.lang.Throwable th)
		{
			setLastError(th);
			if (th is com.minonex.dim.factory.DimWriteException)
				throw((com.minonex.dim.factory.DimWriteException)th);
			if (th is java.lang.RuntimeException)
				throw((java.lang.RuntimeException)th);
			if (th is java.lang.Error)
				throw((java.lang.Error)th);
			
			th.printStackTrace();
			
			throw
				(
					new com.minonex.dim.factory.DimWriteException
					(
						LocalizedStringResolver.resolve
						(
							"com.minonex.dim.i18n.DimResources",
							"ErrorManager.unexpectedError",
							new string[] 
							{ 
								ObjectImpl.getClass(th).getName(), 
								th.getMessage() 
							}
						)
					)
				);
		}
	}
}
