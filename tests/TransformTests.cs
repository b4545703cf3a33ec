using System;
using System.Collections.Generic;
using System.IO;
using MinoNex.Interop.Msi;
using MinoNex.Interop.Stg;
using MinoNex.UI.Controls;
using OpenMcdf;
using Xunit;

namespace MinoNex.Tests
{
	public class TransformTests
	{
		const string PropertyHead = "Property\tValue\ns72\tl0\nProperty\tProperty\n";
		const string ExtraTable = "Id\tNum\ns72\tI2\nExtra\tId\nx\t5\n";

		// A base database and a changed one: B changed, C deleted, D added, table Extra added.
		static string[] MakePair(string folder)
		{
			return new string[] {
				MsiTestData.CreateDatabase(Path.Combine(folder, "base.msi"), PropertyHead + "A\t1\nB\t2\nC\t3\n"),
				MsiTestData.CreateDatabase(Path.Combine(folder, "new.msi"), PropertyHead + "A\t1\nB\t20\nD\t4\n", ExtraTable) };
		}

		static string Generate(string baseFile, string newFile)
		{
			string transform = Path.Combine(Path.GetDirectoryName(baseFile), "diff.mst");
			using (Database reference = Msi.OpenDatabase(baseFile, PersistMode.ReadOnly))
			using (Database changed = Msi.OpenDatabase(newFile, PersistMode.ReadOnly))
				changed.GenerateTransform(reference, transform);
			return transform;
		}

		static void AssertViewShowsChanges(Database database)
		{
			List<IRecord> rows = new List<IRecord>(MsiTransformedView.CreateViewOfDatabase(database, "Property"));
			Assert.Equal(4, rows.Count);
			Assert.IsNotType<MsiModifiedRecord>(rows[0]);
			Assert.Equal("A", rows[0].GetString(1));
			MsiModifiedRecord changed = Assert.IsType<MsiModifiedRecord>(rows[1]);
			Assert.Equal("B", changed.GetString(1));
			MsiColumnModification modification = Assert.Single(changed);
			Assert.Equal(1, modification.Column);
			Assert.Equal("20", modification.Value);
			Assert.Equal("C", Assert.IsType<MsiDeletedRecord>(rows[2]).GetString(1));
			Assert.Equal("D", Assert.IsType<MsiAddedRecord>(rows[3]).GetString(1));
			Assert.Equal("4", rows[3].GetString(2));

			IView extra = MsiTransformedView.CreateViewOfDatabase(database, "Extra");
			Assert.Equal(new string[] { "Id", "Num" }, extra.GetColumnNames());
			Assert.Equal(new string[] { "s72", "I2" }, extra.GetColumnTypes());
			IRecord added = Assert.IsType<MsiAddedRecord>(Assert.Single(extra));
			Assert.Equal("x", added.GetString(1));
			Assert.Equal(5, added.GetInteger(2));
		}

		[Fact]
		public void TransformedViewShowsGeneratedTransform()
		{
			string[] files = MakePair(MsiTestData.NewFolder());
			string transform = Generate(files[0], files[1]);
			using (Database database = Msi.OpenDatabase(files[0], PersistMode.ReadOnly))
			{
				database.ApplyTransform(transform, TransformError.ViewTransform);
				AssertViewShowsChanges(database);
				IView missing = MsiTransformedView.CreateViewOfDatabase(database, "Missing");
				Assert.Empty(missing.GetColumnNames());
				Assert.Empty(missing);
			}
		}

		[Fact]
		public void GenerateTransformReportsNoChangeAndSchemaConflicts()
		{
			string folder = MsiTestData.NewFolder();
			string a = MsiTestData.CreateDatabase(Path.Combine(folder, "a.msi"), PropertyHead + "A\t1\n");
			string b = MsiTestData.CreateDatabase(Path.Combine(folder, "b.msi"), PropertyHead + "A\t1\n");
			string c = MsiTestData.CreateDatabase(Path.Combine(folder, "c.msi"), "Property\tValue\ns72\tI2\nProperty\tProperty\nA\t1\n");
			string d = MsiTestData.CreateDatabase(Path.Combine(folder, "d.msi"), "Property\tOther\ns72\tl0\nProperty\tProperty\nA\t1\n");
			string e = MsiTestData.CreateDatabase(Path.Combine(folder, "e.msi"), "Property\tValue\ns72\ts72\nProperty\tProperty\tValue\nA\t1\n");
			Assert.Equal(Error.NoDataChange, Assert.Throws<MsiException>(() => Generate(a, b)).MsiError);
			foreach (object[] expected in new object[][] { new object[] { c, 2248, 2 }, new object[] { d, 2270, 2 }, new object[] { e, 2256, 0 } })
			{
				MsiException error = Assert.Throws<MsiException>(() => Generate(a, (string)expected[0]));
				Assert.Equal(Error.TransformFailed, error.MsiError);
				Assert.Equal((int)expected[1], error.MsiErrorRecord.GetInteger(1));
				Assert.Equal("Property", error.MsiErrorRecord.GetString(3));
				if ((int)expected[2] != 0)
					Assert.Equal((int)expected[2], error.MsiErrorRecord.GetInteger(4));
			}
		}

		[Fact]
		public void TransformAppliedAndCommittedReadsBack()
		{
			string folder = MsiTestData.NewFolder();
			string[] files = MakePair(folder);
			string transform = Generate(files[0], files[1]);
			string saved = Path.Combine(folder, "saved.msi");
			File.Copy(files[0], saved);
			using (Database database = Msi.OpenDatabase(saved, PersistMode.Transact))
			{
				database.ApplyTransform(transform, TransformError.AddExistingRow | TransformError.DeleteMissingRow | TransformError.AddExistingTable | TransformError.DeleteMissingTable | TransformError.UpdateMissingRow | TransformError.ChangeCodePage);
				database.Commit();
			}
			using (Database database = Msi.OpenDatabase(saved, PersistMode.ReadOnly))
			{
				List<string> rows = new List<string>();
				foreach (IRecord rec in database.OpenView("SELECT `Property`, `Value` FROM `Property` ORDER BY `Property`"))
					rows.Add(rec.GetString(1) + "=" + rec.GetString(2));
				Assert.Equal(new string[] { "A=1", "B=20", "D=4" }, rows.ToArray());
				IRecord extra = database.OpenView("SELECT `Id`, `Num` FROM `Extra`").Execute().Fetch();
				Assert.Equal("x", extra.GetString(1));
				Assert.Equal(5, extra.GetInteger(2));
			}
			// applying the same transform again finds the rows it adds already there
			using (Database database = Msi.OpenDatabase(saved, PersistMode.ReadOnly))
				Assert.Equal(Error.TransformFailed, Assert.Throws<MsiException>(() => database.ApplyTransform(transform, 0)).MsiError);
		}

		[Fact]
		public void PatchStorageHandsBackItsTransform()
		{
			string folder = MsiTestData.NewFolder();
			string[] files = MakePair(folder);
			string transform = Generate(files[0], files[1]);
			string patch = Path.Combine(folder, "fix.msp");
			using (RootStorage msp = RootStorage.Create(patch, OpenMcdf.Version.V3, StorageModeFlags.Transacted))
			using (RootStorage mst = RootStorage.OpenRead(transform))
			{
				foreach (string name in new string[] { "RTM.1", "#RTM.1" })
				{
					Storage storage = msp.CreateStorage(name);
					mst.CopyTo(storage);
					storage.CLSID = mst.CLSID;
				}
				msp.CLSID = new Guid("000C1086-0000-0000-C000-000000000046");
				msp.Commit();
			}

			string[] transforms;
			using (MspStorage storage = new MspStorage(patch))
			{
				transforms = storage.GetTransformsFromStorage();
				Assert.Equal(new string[] { "RTM.1", "#RTM.1" }, Array.ConvertAll(transforms, Path.GetFileName));
				using (Database database = Msi.OpenDatabase(files[0], PersistMode.ReadOnly))
				{
					database.ApplyTransform(transforms[0], TransformError.ViewTransform);
					AssertViewShowsChanges(database);
				}
			}
			Assert.False(File.Exists(transforms[0]));
		}
	}
}
