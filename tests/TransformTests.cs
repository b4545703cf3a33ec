using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MinoNex.Interop.Msi;
using MinoNex.UI.Controls;
using MsiDiff;
using Xunit;

namespace MinoNex.Tests
{
	public class TransformTests
	{
		const string PropertyHead = "Property\tValue\ns72\tl0\nProperty\tProperty\n";

		// Records what the steps report instead of showing it.
		class Diff : MsiDiff.MsiDiff
		{
			public List<string> Errors = new List<string>();

			internal override void ReportError(string format, params object[] args)
			{
				Errors.Add(string.Format(format, args));
			}
		}

		// A base database and a changed one: B changed, C deleted, D added, table Extra added.
		static string[] MakePair(string folder)
		{
			return new string[] {
				MsiTestData.CreateDatabase(Path.Combine(folder, "base.msi"), PropertyHead + "A\t1\nB\t2\nC\t3\n"),
				MsiTestData.CreateDatabase(Path.Combine(folder, "new.msi"), PropertyHead + "A\t1\nB\t20\nD\t4\n", "Id\tNum\ns72\tI2\nExtra\tId\nx\t5\n") };
		}

		static string Generate(string baseFile, string newFile)
		{
			string transform = Path.Combine(Path.GetDirectoryName(baseFile), "diff.mst");
			using (Database reference = Msi.OpenDatabase(baseFile, PersistMode.ReadOnly))
			using (Database changed = Msi.OpenDatabase(newFile, PersistMode.ReadOnly))
			{
				changed.GenerateTransform(reference, transform);
			}
			return transform;
		}

		[Fact]
		public void TransformedViewShowsRowsAndTableTheTransformChanges()
		{
			string[] files = MakePair(MsiTestData.NewFolder());
			using (Database database = new TransformTransform(Generate(files[0], files[1])).ApplyTo(new BaseDatabaseTransform(files[0]).ApplyTo(null)))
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
				IRecord added = Assert.IsType<MsiAddedRecord>(Assert.Single((System.Collections.IEnumerable)extra));
				Assert.Equal(new string[] { "Id", "Num" }, extra.GetColumnNames());
				Assert.Equal(new string[] { "s72", "I2" }, extra.GetColumnTypes());
				Assert.Equal("x", added.GetString(1));
				Assert.Equal(5, added.GetInteger(2));

				IView missing = MsiTransformedView.CreateViewOfDatabase(database, "Missing");
				Assert.Empty(missing.GetColumnNames());
				Assert.Empty(missing);
			}
		}

		[Fact]
		public void CompareRecordsEachSchemaConflict()
		{
			string folder = MsiTestData.NewFolder();
			string same = "Id\tV\ns72\ts72\nSame\tId\n";
			string baseFile = MsiTestData.CreateDatabase(Path.Combine(folder, "a.msi"), same + "1\tx\n",
				"A\tB\ns72\ti2\nNamed\tA\n", "A\tB\ns72\ti2\nKeyed\tA\n", "A\tB\tC\ns72\ti2\ti2\nNarrow\tA\n");
			string otherFile = MsiTestData.CreateDatabase(Path.Combine(folder, "b.msi"), same + "1\tx\n",
				"A\tX\ns72\ti2\nNamed\tA\n", "A\tB\ns72\ti2\nKeyed\tA\tB\n", "A\tB\ns72\ti2\nNarrow\tA\n");
			Assert.Equal(Error.NoDataChange, Assert.Throws<MsiException>(() => Generate(baseFile, baseFile)).MsiError);

			using (Diff diff = new Diff())
			{
				CompareTransform compare = new CompareTransform(diff, otherFile);
				Database database = compare.ApplyTo(new BaseDatabaseTransform(baseFile).ApplyTo(null));
				Assert.Equal(new string[] { "Schema conflict: table Keyed", "Schema conflict: table Named, column 2", "Schema conflict: table Narrow" },
					compare.SchemaConflicts.Select(c => c.ToString()).OrderBy(c => c).ToArray());
				Assert.Empty(diff.Errors);
				Assert.Equal(new string[] { "A", "B" }, MsiTransformedView.CreateViewOfDatabase(database, "Narrow").GetColumnNames());
				database.Dispose();
			}
		}

		[Fact]
		public void SavedTransformAddsTableAndRows()
		{
			string folder = MsiTestData.NewFolder();
			string[] files = MakePair(folder);
			string saved = Path.Combine(folder, "saved.msi");
			using (Database database = new TransformTransform(Generate(files[0], files[1])).SaveTo(new BaseDatabaseTransform(files[0]).SaveTo(null, saved), saved))
			{
				database.Commit();
			}
			using (Database database = Msi.OpenDatabase(saved, PersistMode.ReadOnly))
			{
				List<string> rows = new List<string>();
				foreach (IRecord rec in database.OpenView("SELECT `Property`, `Value` FROM `Property` ORDER BY `Property`"))
				{
					rows.Add(rec.GetString(1) + "=" + rec.GetString(2));
				}
				Assert.Equal(new string[] { "A=1", "B=20", "D=4" }, rows.ToArray());
				IRecord extra = database.OpenView("SELECT `Id`, `Num` FROM `Extra`").Execute().Fetch();
				Assert.Equal("x", extra.GetString(1));
				Assert.Equal(5, extra.GetInteger(2));
			}
		}
	}
}
