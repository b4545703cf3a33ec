/*
 * Shows how a base database differs from another database file. ApplyTo generates a transform
 * between the comparison database and the given database into a temporary file, then applies that
 * transform to the given database for viewing. When generation fails with a schema mismatch, the
 * table is recorded in Conflicts and dropped from the given database, and generation is tried
 * again. The retries end when generation succeeds, finds no differences or hits an unknown error.
 * Conflicts is cleared at the start of each ApplyTo and exposed read-only. Saving is refused, and
 * comparison, transform and patch steps are all inhibited after this one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using MinoNex.Interop.Msi;
using System.Windows.Forms;
using System.Collections;

namespace MsiDiff
{
	class CompareTransform : IDataTransform
	{
		string CompareFile;
		MsiDiff Diff;
		/// <summary>
		/// Filled only by ApplyTo. Each retry of the loop adds at most one entry, and the list is
		/// reset on every call.
		/// </summary>
		List<SchemaConflict> Conflicts=new List<SchemaConflict>();

		public CompareTransform(MsiDiff diff,string compareFile)
		{
			Diff=diff;
			CompareFile=compareFile;
		}

		#region IDataTransform Members

		public Database ApplyTo(Database database)
		{
			Conflicts.Clear();
			Database compareDatabase=Msi.OpenDatabase(CompareFile,PersistMode.ReadOnly);
			// GetTempFileName creates an empty file that GenerateTransform writes over. The
			// finally block deletes it on every exit path, including returns from inside the loop.
			string temp=Path.GetTempFileName();
			try
			{
				// Each pass breaks on success, returns, or drops exactly one table from database
				// and tries again with a smaller schema.
				while (true)
				{
					try
					{
						// Generate the transform, suppressing any schema mismatch errors.
						compareDatabase.GenerateTransform(database,temp);
						break;
					}
					catch (MinoNex.Interop.Msi.MsiException e)
					{
						switch (e.MsiError)
						{

							case MinoNex.Interop.Msi.Error.NoDataChange:
								MessageBox.Show(Properties.Resources.MsiNoDifferences, Properties.Resources.AppName);
								return database;

							case MinoNex.Interop.Msi.Error.TransformFailed:
								int errorType = e.MsiErrorRecord.GetInteger(1);
								switch (errorType)
								{
									// If the primary keys of the databases don't match
									// the transform cannot be generated. Because the comparison
									// cannot work correctly (we would just lose additions).
									//
									// Schema mismatch errors:
									case 2248:
									case 1624:
									case 2270:
										string table = e.MsiErrorRecord.GetString(3);
										int column = e.MsiErrorRecord.GetInteger(4);
										Conflicts.Add(new SchemaConflict(table,column));
										// We have to drop this table since it will cause trouble later
										using (MinoNex.Interop.Msi.View dropView = database.OpenView(string.Format("DROP TABLE `{0}`", table)))
											dropView.Execute();
										continue;

									// Data type and table name mismatch errors:
									case 2249:
									case 2256:
										// Record the table this happened in, so user can be informed.
										table = e.MsiErrorRecord.GetString(3);
										// These errors are recorded with column 0, because only
										// the table name is read from the error record.
										Conflicts.Add(new SchemaConflict(table, 0));
										using (MinoNex.Interop.Msi.View dropView = database.OpenView(string.Format("DROP TABLE `{0}`", table)))
											dropView.Execute();
										continue;

									default:
										Diff.ReportError(Properties.Resources.MsiGenericSchemaError,CompareFile, errorType.ToString());
										return database;
								}

							default:
								throw;
						}
					}
				}

				database.ApplyTransform(temp, TransformError.ViewTransform);

				return database; 
			}
			catch (MsiException e)
			{
				Diff.ReportError(Properties.Resources.CompareError, CompareFile, e.ToString());
				return database;
			}
			finally
			{
				File.Delete(temp);
				if (compareDatabase!=null)
					compareDatabase.Dispose();
			}

		}

		public Database SaveTo(Database database,string databaseFile)
		{
			throw new InvalidOperationException("Cannot save a comparison database");
		}

		public bool InhibitCompare
		{
			get { return true; }
		}

		public bool InhibitTransform
		{
			get { return true; }
		}

		public bool InhibitPatch
		{
			get { return true; }
		}

		public bool Patched
		{
			get { return false; }
		}

		public bool Transformed
		{
			get { return false; }
		}

		public bool Compared
		{
			get { return true; }
		}

		#endregion

		public override string ToString()
		{
			return CompareFile;
		}

		public string DisplayString()
		{
			return string.Format(Properties.Resources.ComparedToFile, CompareFile);
		}

		public ICollection<SchemaConflict> SchemaConflicts
		{
			get { return Conflicts.AsReadOnly(); }
		}
	}
}
