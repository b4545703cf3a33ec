/*
 * Opens the first database in a sequence of steps. ApplyTo accepts only a null database, so it can
 * only start the sequence. It opens the file read-only and, when the engine answers OpenFailed,
 * opens it again in patch-file mode. SaveTo copies the file to the target path and opens the copy
 * for transacted writes, so later steps can change it. It inhibits nothing, sets no flags and
 * reports no schema conflicts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MinoNex.Interop.Msi;

namespace MsiDiff
{
	class BaseDatabaseTransform : IDataTransform
	{
		string DatabaseFile;

		public BaseDatabaseTransform(string databaseFile)
		{
			DatabaseFile=databaseFile;
		}

		#region IDataTransform Members

		public Database ApplyTo(Database database)
		{
			if (database!=null)
				throw new InvalidOperationException("A database is already open");
			try
			{
				return Msi.OpenDatabase(DatabaseFile,PersistMode.ReadOnly);
			}
			catch (MsiException e)
			{
				if (e.MsiError==Error.OpenFailed)
					return Msi.OpenDatabase(DatabaseFile,PersistMode.PatchFile);
				else
					throw;
			}
		}

		public Database SaveTo(Database database,string databaseFile)
		{
			if (database!=null)
				throw new InvalidOperationException("A database is already open");
			// File.Copy does not overwrite, so it throws if databaseFile already exists.
			File.Copy(DatabaseFile, databaseFile);
			return Msi.OpenDatabase(databaseFile,PersistMode.Transact);
		}

		public bool InhibitCompare
		{
			get { return false; }
		}

		public bool InhibitTransform
		{
			get { return false; }
		}

		public bool InhibitPatch
		{
			get { return false; }
		}

		public bool Transformed
		{
			get { return false; }
		}

		public bool Compared
		{
			get { return false; }
		}

		public bool Patched
		{
			get { return false; }
		}

		#endregion

		public override string ToString()
		{
			return DatabaseFile;
		}

		public string DisplayString()
		{
			return string.Format(Properties.Resources.DatabaseFile, DatabaseFile);
		}

		public ICollection<SchemaConflict> SchemaConflicts
		{
			get
			{
				return null;
			}
        }
    }
}
