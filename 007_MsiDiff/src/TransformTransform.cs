/*
 * Applies a transform file to an open database. ApplyTo and SaveTo pass the same error-suppression
 * flags, so existing or missing rows and tables and a code page change do not stop the transform.
 * ApplyTo adds ViewTransform, and SaveTo leaves it out so the changes are written into the
 * database being saved. It inhibits only comparison, marks the result as transformed and reports
 * no schema conflicts.
 */
using System.Collections.Generic;
using MinoNex.Interop.Msi;

namespace MsiDiff
{
	class TransformTransform : IDataTransform
	{
		string TransformFile;

		public TransformTransform(string transformFile)
		{
			TransformFile=transformFile;
		}

#region IDataTransform Members

		public Database ApplyTo(Database database)
		{
			// The database must already be open. The same object is returned after the transform.
			database.ApplyTransform(TransformFile, TransformError.AddExistingRow|TransformError.DeleteMissingRow|TransformError.AddExistingTable|TransformError.DeleteMissingTable|TransformError.UpdateMissingRow|TransformError.ChangeCodePage|TransformError.ViewTransform);
			return database;
		}

		public Database SaveTo(Database database, string databaseFile)
		{
			// Saving to a database we want to allow changes
			database.ApplyTransform(TransformFile, TransformError.AddExistingRow|TransformError.DeleteMissingRow|TransformError.AddExistingTable|TransformError.DeleteMissingTable|TransformError.UpdateMissingRow|TransformError.ChangeCodePage);
			return database;
		}

		public bool InhibitCompare
		{
			get { return true; }
		}

		public bool InhibitTransform
		{
			get { return false; }
		}

		public bool InhibitPatch
		{
			get { return false; }
		}

		public override string ToString()
		{
			return TransformFile;
		}

		public bool Transformed
		{
			get { return true; }
		}

		public bool Patched
		{
			get { return false; }
		}

		public bool Compared
		{
			get { return false; }
		}

		#endregion

		public string DisplayString()
		{
			return string.Format(Properties.Resources.TransformedByFile, TransformFile);
		}

		public ICollection<SchemaConflict> SchemaConflicts
		{
			get { return null; }
		}
	}
}
