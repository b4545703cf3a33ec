/*
 * One step in building the shown database. ApplyTo takes the current database, which
 * BaseDatabaseTransform requires to be null, and returns the database to pass on.
 */
using System.Collections.Generic;
using MinoNex.Interop.Msi;

namespace MsiDiff
{
	interface IDataTransform
	{
		Database ApplyTo(Database database);
		Database SaveTo(Database database, string databaseFile);
		bool InhibitCompare{get;}
		bool InhibitTransform{get;}
		bool InhibitPatch{get;}
		bool Transformed{get;}
		bool Compared{get;}
		bool Patched{get;}
		string ToString();
		string DisplayString();
		ICollection<SchemaConflict> SchemaConflicts{get;}
	}
}
