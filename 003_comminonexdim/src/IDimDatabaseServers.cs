/*
 * A configurable entity owning SQL script sets keyed by uuid, reached through the manifest's
 * getDatabaseServers. Both createSQLScriptSet overloads declare DuplicateKeyException, including
 * the one with no uuid argument. Deletion declares DimException.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurableEntity;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDatabaseServers : IDimConfigurableEntity
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimSQLScriptSet createSQLScriptSet();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimSQLScriptSet createSQLScriptSet(string uuid);
		
		IDimSQLScriptSet getSQLScriptSet(string uuid);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteSQLScriptSet(IDimSQLScriptSet scriptSet);
		
		IDimSQLScriptSet[] getSQLScriptSets();
	}
}
