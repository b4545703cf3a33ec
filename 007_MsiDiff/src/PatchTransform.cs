/*
 * Applies the one transform inside a patch file that fits the current database. ApplyTo lists the
 * transform names stored in the patch and leaves out those whose file name starts with "#". It
 * passes the rest, with the database's ProductCode, ProductVersion, UpgradeCode and
 * ProductLanguage properties, to PatchApplicability. The chosen transform is applied for viewing
 * with the same error suppression as a plain transform. If none fits, an error is reported and the
 * database is returned unchanged. Saving is not supported, and only comparison is inhibited.
 */
using System;
using System.Collections.Generic;
using MinoNex.Interop.Msi;
using System.Windows.Forms;
using MinoNex.Interop.Stg;
using System.IO;

namespace MsiDiff
{
	class PatchTransform: IDataTransform
	{
		private string PatchFile;
		private MsiDiff Diff;

		public PatchTransform(MsiDiff diff, string patchFile)
		{
			PatchFile = patchFile;
			Diff = diff;
		}

		#region IDataTransform Members

		public override string ToString()
		{
			return PatchFile;
		}

		#endregion

		#region IDataTransform Members

		public string DisplayString()
		{
			return string.Format(Properties.Resources.PatchedBy, PatchFile);
		}

		#endregion

		#region IDataTransform Members

		public Database ApplyTo(Database database)
		{
			//
			// Get the list of transforms
			//
			using (MspStorage mspFile = new MspStorage(PatchFile))
			{
				string[] allTransformsInPatch = mspFile.GetTransformsFromStorage();

				List<string> patchTransforms = new List<string>();

				foreach (string allTransformsInPatchString in allTransformsInPatch)
				{
					// Path.GetFileName tests only the last segment of the name, so a "#" in an
					// earlier segment does not exclude it.
					if (!Path.GetFileName(allTransformsInPatchString).StartsWith("#"))
					{
						patchTransforms.Add(allTransformsInPatchString);
					}
				}

				string transformFile = 
					PatchApplicability.GetApplicablePatchTransform(patchTransforms.ToArray(),
						database.GetProperty("ProductCode"),
						database.GetProperty("ProductVersion"),
						database.GetProperty("UpgradeCode"),
						database.GetProperty("ProductLanguage"));

				if (transformFile == null)
				{
					Diff.ReportError(Properties.Resources.NoValidTransforms, this.PatchFile);
					return database;
				}

				// The patch storage is still open here, because the using block closes only after
				// the transform has been applied.
				database.ApplyTransform(transformFile, TransformError.AddExistingRow | TransformError.DeleteMissingRow | TransformError.AddExistingTable | TransformError.DeleteMissingTable | TransformError.UpdateMissingRow | TransformError.ChangeCodePage | TransformError.ViewTransform);

				return database;
			}
		}

		public Database SaveTo(Database database, string databaseFile)
		{
			throw new Exception("The method or operation is not implemented.");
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
			get { return true; }
		}

		#endregion

		#region IDataTransform Members


		public ICollection<SchemaConflict> SchemaConflicts
		{
			get { return null; }
		}

		#endregion
	}

}
