/*
 * Drives the MsiDiff form headless through a subclass that records reported errors and reads its
 * lists, grid and menu. The databases are built from tab-separated table text, and transforms come
 * from GenerateTransform on two of them. Patches are written as compound files with OpenMcdf, each
 * storage holding a copy of the transform and a summary information stream assembled byte by byte.
 * The tests cover opening, comparing with schema conflicts, applying transforms and patches,
 * saving, and exporting tables with their streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MinoNex.Interop.Msi;
using MinoNex.UI.Controls;
using OpenMcdf;
using Xunit;
using R = MsiDiff.Properties.Resources;

// libmsi is not safe to use from two threads at once, so no two test classes run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MinoNex.Tests
{
	public class MsiDiffTests
	{
		// The form, with what it reports kept instead of shown in a message box.
		class Diff : MsiDiff.MsiDiff
		{
			public List<string> Errors = new List<string>();

			/// <summary>
			/// Keeps the unformatted format string, so the asserts compare against resource strings
			/// without arguments.
			/// </summary>
			internal override void ReportError(string format, params object[] args)
			{
				Errors.Add(format);
			}

			public T Find<T>(string name) where T : class
			{
				// Searches all nested controls; gives null when no control has the name or it is
				// of another type.
				return Controls.Find(name, true).FirstOrDefault() as T;
			}

			public bool Enabled(string command)
			{
				// Looks the command up by name in the drop-down of the first top-level menu.
				return ((ToolStripMenuItem)MainMenuStrip.Items[0]).DropDownItems[command].Enabled;
			}

			public List<string> Items(string list)
			{
				return Find<ListBox>(list).Items.Cast<object>().Select(i => i.ToString()).ToList();
			}

			// Selects the table; gives each shown row as its values, then the tooltip of each cell that has one.
			public List<string> Rows(string table)
			{
				Find<ListBox>("TableList").SelectedItem = table;
				List<string> rows = new List<string>();
				foreach (DataGridViewRow row in Find<DataGridView>("TableGrid").Rows)
				{
					List<DataGridViewCell> cells = row.Cells.Cast<DataGridViewCell>().ToList();
					// Reading FormattedValue raises the grid's cell formatting for every cell
					// before any ToolTipText is read below.
					cells.ForEach(c => c.FormattedValue.ToString());
					// Cell values come first, then each non-empty tooltip in brackets, for example
					// "pear 5 [tip\n5\n(2)]" for a cell updated from 2 to 5.
					rows.Add(string.Join(" ", cells.Select(c => c.Value).Concat(cells.Where(c => c.ToolTipText != "").Select(c => "[" + c.ToolTipText + "]"))));
				}
				return rows;
			}
		}

		const string ProductCode = "{11111111-1111-1111-1111-111111111111}";
		const string UpgradeCode = "{22222222-2222-2222-2222-222222222222}";
		/// <summary>
		/// The product code, version 1.0.0, upgrade code and language 1033 are what the patch
		/// test's summary information must match.
		/// </summary>
		const string Property = "Property\tValue\ns72\tl0\nProperty\tProperty\nProductCode\t" + ProductCode + "\nProductVersion\t1.0.0\nUpgradeCode\t" + UpgradeCode + "\nProductLanguage\t1033\n";
		/// <summary>
		/// Column names, types, then table name and key column; each caller appends its own rows.
		/// </summary>
		const string Fruit = "Name\tCount\ns72\tI2\nFruit\tName\n";

		/// <summary>
		/// From a.msi to b.msi, pear changes 2 to 5, plum is removed, fig and the Extra table are
		/// added, and Shape's key k becomes 1; changedShape replaces the type of Shape's key column
		/// in b.msi.
		/// </summary>
		static string[] Databases(string folder, string changedShape = "s72")
		{
			return new string[] {
				MsiTestData.CreateDatabase(Path.Combine(folder, "a.msi"), Property, Fruit + "apple\t1\npear\t2\nplum\t3\n", "Key\tText\ns72\tS72\nShape\tKey\nk\tround\n"),
				MsiTestData.CreateDatabase(Path.Combine(folder, "b.msi"), Property, Fruit + "apple\t1\npear\t5\nfig\t4\n", "Key\tText\n" + changedShape + "\tS72\nShape\tKey\n1\tround\n",
					"Id\tNum\ns72\tI2\nExtra\tId\nx\t5\n") };
		}

		// The transform that the compare job generates from the two databases, named after the second.
		static string Transform(string[] files)
		{
			// The transform is written beside the second database with the .mst extension.
			string transform = Path.ChangeExtension(files[1], ".mst");
			using (Database reference = Msi.OpenDatabase(files[0], PersistMode.ReadOnly))
			using (Database changed = Msi.OpenDatabase(files[1], PersistMode.ReadOnly))
				changed.GenerateTransform(reference, transform);
			return transform;
		}

		// A transform from a database with a Directory table to one that adds a column to it.
		static string ColumnTransform(string folder)
		{
			// d.msi differs from c.msi only by the extra nullable Note column and its value on the
			// one row.
			string directory = "Directory\tDirectory_Parent\tDefaultDir";
			return Transform(new string[] {
				MsiTestData.CreateDatabase(Path.Combine(folder, "c.msi"), Property, directory + "\ns72\tS72\tl255\nDirectory\tDirectory\nTARGETDIR\t\tSourceDir\n"),
				MsiTestData.CreateDatabase(Path.Combine(folder, "d.msi"), Property, directory + "\tNote\ns72\tS72\tl255\tS20\nDirectory\tDirectory\nTARGETDIR\t\tSourceDir\tx\n") });
		}

		/// <summary>
		/// One added row; both of its cells carry the added tooltip.
		/// </summary>
		static readonly string[] AddedExtra = { "x 5 [" + R.RowAddedTip + "] [" + R.RowAddedTip + "]" };

		/// <summary>
		/// apple is unchanged and has no tooltip; on pear only the Count cell carries the new value
		/// and, in brackets, the old one; the deleted plum and the added fig are tipped on both
		/// cells.
		/// </summary>
		static readonly string[] ChangedFruit = {
			"apple 1", "pear 5 [" + R.RowUpdatedTip + "\n5\n(2)]", "plum 3 [" + R.RowDeletedTip + "] [" + R.RowDeletedTip + "]", "fig 4 [" + R.RowAddedTip + "] [" + R.RowAddedTip + "]" };

		[Fact]
		public void OpenShowsTablesAndRows()
		{
			string[] files = Databases(MsiTestData.NewFolder());
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				Assert.Equal(new[] { "Fruit", "Property", "Shape" }, diff.Items("TableList"));
				Assert.Equal(new[] { "apple 1", "pear 2", "plum 3" }, diff.Rows("Fruit"));
				// The first status bar item shows the row count of the table just selected.
				Assert.Equal(string.Format(R.RowsCount, 3), diff.Find<StatusStrip>("statusStrip1").Items[0].Text);
				Assert.Equal(new[] { string.Format(R.DatabaseFile, files[0]) }, diff.Items("StepList"));

				// Opening a missing file reports one error, clears the table list and leaves
				// compare disabled.
				diff.OpenBase(Path.Combine(Path.GetDirectoryName(files[0]), "none.msi"));
				Assert.Equal(new[] { R.OpenError }, diff.Errors);
				Assert.Empty(diff.Items("TableList"));
				Assert.False(diff.Enabled("compareItem"));
			}
		}

		[Fact]
		public void CompareMarksRowsListsConflictsAndRefusesSaving()
		{
			string[] files = Databases(MsiTestData.NewFolder(), "i2");
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				// Comparing the opened database with itself is refused with its own error.
				diff.Compare(files[0]);
				Assert.Equal(new[] { R.SelfCompareError }, diff.Errors);

				diff.Compare(files[1]);
				// Errors accumulate on the form; Skip(1) requires nothing beyond the self-compare
				// error.
				Assert.Empty(diff.Errors.Skip(1));
				// With changedShape as i2, Shape's key column differs in type, which is listed as
				// a conflict on column 1.
				Assert.Equal(new[] { string.Format(R.DatabaseFile, files[0]), string.Format(R.ComparedToFile, files[1]), "Schema conflict: table Shape, column 1" }, diff.Items("StepList"));
				Assert.Equal(new[] { "Extra", "Fruit", "Property", "Shape" }, diff.Items("TableList"));
				// Shape shows only the row from the compared database, marked added.
				Assert.Equal(new[] { "1 round [" + R.RowAddedTip + "] [" + R.RowAddedTip + "]" }, diff.Rows("Shape"));
				Assert.Equal(ChangedFruit, diff.Rows("Fruit"));
				Assert.Equal(AddedExtra, diff.Rows("Extra"));
				// After a compare every one of these commands is disabled, saving included.
				foreach (string command in new[] { "compareItem", "transformItem", "patchItem", "saveItem" })
					Assert.False(diff.Enabled(command));

				// The other schema conflicts: a renamed column (2270), other keys (2256), fewer columns (2249).
				string folder = Path.GetDirectoryName(files[0]);
				diff.OpenBase(MsiTestData.CreateDatabase(Path.Combine(folder, "g.msi"), Property,
					"A\tB\ns72\ti2\nNamed\tA\n", "A\tB\ns72\ti2\nKeyed\tA\n", "A\tB\tC\ns72\ti2\ti2\nNarrow\tA\n"));
				diff.Compare(MsiTestData.CreateDatabase(Path.Combine(folder, "h.msi"), Property,
					"A\tX\ns72\ti2\nNamed\tA\n", "A\tB\ns72\ti2\nKeyed\tA\tB\n", "A\tB\ns72\ti2\nNarrow\tA\n"));
				Assert.Equal(new[] { "Schema conflict: table Keyed", "Schema conflict: table Named, column 2", "Schema conflict: table Narrow" },
					diff.Items("StepList").Skip(2).OrderBy(c => c));
				// Still only the self-compare error from earlier: schema conflicts appear as
				// steps, not as errors.
				Assert.Single(diff.Errors);
			}
		}

		[Fact]
		public void TransformShowsItsChanges()
		{
			string[] files = Databases(MsiTestData.NewFolder());
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				diff.ApplyTransform(Transform(files));
				Assert.Equal(ChangedFruit, diff.Rows("Fruit"));
				// The changed key counts as a deleted row plus an added one rather than as an
				// update.
				Assert.Equal(new[] { "k round [" + R.RowDeletedTip + "] [" + R.RowDeletedTip + "]", "1 round [" + R.RowAddedTip + "] [" + R.RowAddedTip + "]" }, diff.Rows("Shape"));
				Assert.Equal(AddedExtra, diff.Rows("Extra"));
				Assert.False(diff.Enabled("compareItem"));
				// Unlike a compare, a transform leaves saving enabled while compare is disabled.
				Assert.True(diff.Enabled("saveItem"));
				Assert.Empty(diff.Errors);
			}
			// A table that neither the database nor the transform holds gives an empty view.
			using (Database database = new MsiDiff.TransformTransform(Transform(files)).ApplyTo(new MsiDiff.BaseDatabaseTransform(files[0]).ApplyTo(null)))
			{
				MinoNex.Interop.Msi.IView missing = MsiTransformedView.CreateViewOfDatabase(database, "Missing");
				Assert.Empty(missing.GetColumnNames());
				Assert.Empty(missing);
			}
		}

		[Fact]
		public void SaveWritesBaseWithTransforms()
		{
			string[] files = Databases(MsiTestData.NewFolder());
			string saved = Path.Combine(Path.GetDirectoryName(files[0]), "saved.msi");
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				diff.ApplyTransform(Transform(files));
				// Saving writes the base with the applied transform into a new file, which is then
				// opened as the new base.
				diff.SaveAs(saved);
				diff.OpenBase(saved);
				// Sorted, because the saved table's row order is not what is checked.
				Assert.Equal(new[] { "apple 1", "fig 4", "pear 5" }, diff.Rows("Fruit").OrderBy(r => r));
				Assert.Equal(new[] { "x 5" }, diff.Rows("Extra"));
				// Saving over the database that is currently open is refused as locked.
				diff.SaveAs(saved);
				Assert.Equal(new[] { R.DatabaseLockedError }, diff.Errors);
			}
		}

		[Fact]
		public void ExportWritesSelectedTableWithItsStreams()
		{
			string[] files = Databases(MsiTestData.NewFolder());
			string folder = Path.GetDirectoryName(files[0]);
			string idt = Path.Combine(folder, "Fruit.idt");
			// The stream contents, compared byte for byte after the export.
			byte[] icon = { 0, 1, 2, 255 };
			File.WriteAllBytes(Path.Combine(folder, "icon"), icon);
			// Opened in transact mode so that the new Binary table and its row persist through
			// Commit.
			using (Database database = Msi.OpenDatabase(files[0], PersistMode.Transact))
			{
				database.OpenExecute("CREATE TABLE `Binary` (`Name` CHAR(72) NOT NULL, `Data` OBJECT NOT NULL PRIMARY KEY `Name`)");
				// The Data field starts empty and is filled by SetStream from the file written
				// above.
				var record = MinoNex.Interop.Msi.Record.FromValues("Icon", null);
				record.SetStream(2, Path.Combine(folder, "icon"));
				database.OpenView("INSERT INTO `Binary` (`Name`, `Data`) VALUES (?, ?)").Execute(record).Dispose();
				database.Commit();
			}
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				// Selecting a table is what chooses the table that ExportTable writes.
				diff.Rows("Fruit");
				diff.ExportTable(idt);
				diff.Rows("Binary");
				diff.ExportTable(Path.Combine(folder, "Binary.idt"));
			}
			// Line endings are normalized so the exported text compares line by line with the text
			// the table was built from.
			Assert.Equal((Fruit + "apple\t1\npear\t2\nplum\t3\n").Split('\n'), File.ReadAllText(idt).Replace("\r\n", "\n").Split('\n'));
			// A table without stream columns gets no stream folder.
			Assert.False(Directory.Exists(Path.Combine(folder, "Fruit")));
			// The .idt names each stream, and the stream lies under that name in the table's folder beside it.
			Assert.EndsWith("Icon\tBinary.Icon\n", File.ReadAllText(Path.Combine(folder, "Binary.idt")).Replace("\r\n", "\n"));
			Assert.Equal(icon, File.ReadAllBytes(Path.Combine(folder, "Binary", "Binary.Icon")));
		}

		[Fact]
		public void ExportAndSaveAsReportWhatTheyCannotWrite()
		{
			string[] files = Databases(MsiTestData.NewFolder());
			string folder = Path.GetDirectoryName(files[0]);
			string idt = Path.Combine(folder, "Extra.idt");
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				diff.ApplyTransform(Transform(files));
				// The second transform stacks on the first.
				diff.ApplyTransform(ColumnTransform(folder));
				// Extra stands only in the viewed transform; the base has no Directory table for the added column.
				diff.Rows("Extra");
				diff.ExportTable(idt);
				diff.SaveAs(Path.Combine(folder, "saved.msi"));
				// Both the export and the save are refused with the same locked error.
				Assert.Equal(new[] { R.DatabaseLockedError, R.DatabaseLockedError }, diff.Errors);
			}
			// The refused export leaves no file behind.
			Assert.False(File.Exists(idt));
		}

		[Fact]
		public void TransformViewLeavesOutColumnsOfMissingTablesAndMarksRowsWithNullKeys()
		{
			string folder = MsiTestData.NewFolder();
			string[] files = Databases(folder);
			// The Company key column is nullable, and the row leaves it empty; each database
			// appends its own value for that row.
			string metadata = "Company\tProperty\tValue\nS72\ts72\tl0\nMsiPatchMetadata\tCompany\tProperty\n\tDisplayName\t";
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				diff.ApplyTransform(ColumnTransform(folder));
				// The column transform's Directory table is not in the base, so it is not listed.
				Assert.Equal(new[] { "Fruit", "Property", "Shape" }, diff.Items("TableList"));

				diff.OpenBase(MsiTestData.CreateDatabase(Path.Combine(folder, "e.msi"), Property, metadata + "First\n"));
				diff.Compare(MsiTestData.CreateDatabase(Path.Combine(folder, "f.msi"), Property, metadata + "Second\n"));
				// The empty Company key shows as an empty value, hence the leading space, and the
				// row is still matched and shown as updated.
				Assert.Equal(new[] { " DisplayName Second [" + R.RowUpdatedTip + "\nSecond\n(First)]" }, diff.Rows("MsiPatchMetadata"));
				Assert.Empty(diff.Errors);
			}
		}

		[Fact]
		public void PatchAppliesTheTransformThatFits()
		{
			string[] files = Databases(MsiTestData.NewFolder());
			string transform = Transform(files);
			// Validation 0x0923: language, product, upgrade code; major, minor and upgrade versions equal to the base's.
			string fits = Patch(transform, "fits.msp", ProductCode + "1.0.0;" + ProductCode + "1.0.1;" + UpgradeCode, 0x0923);
			string other = Patch(transform, "other.msp", ProductCode + "2.0.0;" + ProductCode + "2.0.1;" + UpgradeCode, 0x0923);
			using (Diff diff = new Diff())
			{
				diff.OpenBase(files[0]);
				diff.ApplyPatch(other);
				// When no transform fits, the base rows stay as they were.
				Assert.Equal(new[] { R.NoValidTransforms }, diff.Errors);
				Assert.Equal(new[] { "apple 1", "pear 2", "plum 3" }, diff.Rows("Fruit"));

				diff.OpenBase(files[0]);
				diff.ApplyPatch(fits);
				// The one error is still the one from the other patch; the fitting patch adds
				// none.
				Assert.Single(diff.Errors);
				Assert.Equal(ChangedFruit, diff.Rows("Fruit"));
				// After a patch, saving is disabled.
				Assert.False(diff.Enabled("saveItem"));
			}
		}

		// A patch holding the transform twice: as RTM with the given summary information, and as #RTM, which is left out.
		static string Patch(string transform, string name, string revision, int validation)
		{
			string patch = Path.Combine(Path.GetDirectoryName(transform), name);
			// Created in transacted mode; nothing reaches the file until Commit.
			using (RootStorage msp = RootStorage.Create(patch, OpenMcdf.Version.V3, StorageModeFlags.Transacted))
			using (RootStorage mst = RootStorage.OpenRead(transform))
			{
				foreach (string storageName in new[] { "RTM", "#RTM" })
				{
					Storage storage = msp.CreateStorage(storageName);
					// Each storage gets every stream of the transform and its class id, then a
					// summary information stream replacing the copied one.
					mst.CopyTo(storage);
					storage.CLSID = mst.CLSID;
					using (CfbStream stream = storage.CreateStream("\u0005SummaryInformation"))
					{
						// Validation flags go into the upper 16 bits of the character count:
						// 0x0923 becomes 0x09230000.
						byte[] summary = Summary(";1033", revision, validation << 16);
						stream.Write(summary, 0, summary.Length);
					}
				}
				msp.Commit();
			}
			return patch;
		}

		// A summary information property set with the template (7), revision number (9) and character count (16).
		static byte[] Summary(string template, string revision, int characterCount)
		{
			MemoryStream values = new MemoryStream();
			BinaryWriter value = new BinaryWriter(values);
			List<int[]> index = new List<int[]>();
			// Offsets are relative to the section start: 8 bytes of size and count, then 24 bytes
			// for the three id and offset pairs.
			foreach (object[] property in new[] { new object[] { 7, template }, new object[] { 9, revision }, new object[] { 16, characterCount } })
			{
				// Worked through for fits: ";1033\0" takes 4+4+6+2 bytes, so the revision starts
				// at 48; its 127 bytes with null plus 1 of padding end at 184, where the integer
				// starts.
				index.Add(new[] { (int)property[0], 8 + 24 + (int)values.Length });
				string text = property[1] as string;
				if (text == null)
				{
					// Type 3 is a 4-byte signed integer value.
					value.Write(3);
					value.Write((int)property[1]);
					continue;
				}
				byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
				// Type 30 is a byte string: its length includes the null, and it is padded to a
				// multiple of 4.
				value.Write(30);
				value.Write(bytes.Length);
				value.Write(bytes);
				value.Write(new byte[(4 - bytes.Length % 4) % 4]);
			}
			MemoryStream result = new MemoryStream();
			BinaryWriter w = new BinaryWriter(result);
			// Stream header: byte order mark, format version 0, a system value, an empty class id
			// and one section.
			w.Write((ushort)0xFFFE);
			w.Write((ushort)0);
			w.Write(0x00020006);
			w.Write(new byte[16]);
			w.Write(1);
			w.Write(new Guid("F29F85E0-4FF9-1068-AB91-08002B27B3D9").ToByteArray());
			// The section begins at byte 48, right after this 48-byte header and its single format
			// id and offset pair.
			w.Write(48);
			// Section size; for fits that is 32 + 160 = 192.
			w.Write(8 + 24 + (int)values.Length);
			w.Write(index.Count);
			index.ForEach(i => { w.Write(i[0]); w.Write(i[1]); });
			w.Write(values.ToArray());
			return result.ToArray();
		}
	}
}
