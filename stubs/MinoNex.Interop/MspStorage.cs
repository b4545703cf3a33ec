/*
 * Part of the stand-in for the maker's managed Windows Installer wrapper (see README): the
 * transforms stored in a patch (.msp) as sub-storages, read with OpenMcdf. Each one is copied to a
 * standalone transform file in a temporary folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OpenMcdf;

namespace MinoNex.Interop.Stg
{
	public class MspStorage : IDisposable
	{
		private string PatchFile;
		private string Folder;

		public MspStorage(string patchFile)
		{
			PatchFile = patchFile;
			Folder = Path.Combine(Path.GetTempPath(), "msp-" + Path.GetRandomFileName());
			Directory.CreateDirectory(Folder);
		}

		// The paths of the extracted transforms, named as their storages in the patch.
		public string[] GetTransformsFromStorage()
		{
			List<string> files = new List<string>();
			using (RootStorage patch = RootStorage.OpenRead(PatchFile))
			{
				foreach (EntryInfo entry in patch.EnumerateEntries())
				{
					if (entry.Type != EntryType.Storage)
					{
						continue;
					}
					Storage storage = patch.OpenStorage(entry.Name);
					string file = Path.Combine(Folder, entry.Name);
					using (RootStorage transform = RootStorage.Create(file, OpenMcdf.Version.V3, StorageModeFlags.Transacted))
					{
						storage.CopyTo(transform);
						transform.CLSID = storage.CLSID;
						transform.Commit();
					}
					files.Add(file);
				}
			}
			return files.ToArray();
		}

		public void Dispose()
		{
			if (Directory.Exists(Folder))
			{
				Directory.Delete(Folder, true);
			}
		}
	}
}
