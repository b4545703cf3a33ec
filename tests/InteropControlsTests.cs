/*
 * Builds a database holding one small table, binds a view of it to an MsiTableView and checks the
 * header texts, the RowLoaded event that can exclude rows, the cell values and the row count after
 * a refresh. The handler records every row it sees, so the count of loaded rows and the count of
 * shown rows can be checked apart.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MinoNex.Interop.Msi;
using MinoNex.UI.Controls;
using Xunit;

namespace MinoNex.Tests
{
	public class InteropControlsTests
	{
		/// <summary>
		/// Column names, then column types, then table name with key column, then three rows;
		/// "none" has an empty Count and skip is the row the handler excludes.
		/// </summary>
		const string Things =
			"Name\tCount\tData\n" +
			"s72\tI2\tV0\n" +
			"Things\tName\n" +
			"one\t1\t\n" +
			"none\t\t\n" +
			"skip\t3\t\n";

		[Fact]
		public void MsiTableView_ShowsTheTableRowsWithoutThoseRowLoadedExcludes()
		{
			string path = MsiTestData.CreateDatabase(Path.Combine(MsiTestData.NewFolder(), "t.msi"), Things);
			MsiTableView grid = new MsiTableView();
			List<string> loaded = new List<string>();
			grid.RowLoaded += (sender, e) =>
			{
				loaded.Add(e.Record.GetString(1));
				// Rows the handler marks as not included are still reported to it, so loaded holds
				// all three rows while the grid shows two.
				e.IncludeRow = e.Record.GetString(1) != "skip";
			};
			using (Database database = Msi.OpenDatabase(path, PersistMode.ReadOnly))
			{
				// The view is assigned while the database is open; the asserts after the using
				// block read rows the grid already holds.
				grid.TableView = database.OpenView("SELECT * FROM `Things`");
			}

			Assert.Equal(new[] { "Name", "Count", "Data" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
			Assert.Equal(new[] { "one", "none", "skip" }, loaded);
			// IsNewRow filters out the grid's blank entry row.
			object[][] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
				.Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
			Assert.Equal(2, rows.Length);
			Assert.Equal(new object[] { "one", 1, "<binary data>" }, rows[0]);
			// An empty integer cell shows as null, and the binary column shows a fixed placeholder
			// text whatever it holds.
			Assert.Equal(new object[] { "none", null, "<binary data>" }, rows[1]);

			// RefreshTable runs the view again.
			grid.RefreshTable();
			Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
		}
	}
}
