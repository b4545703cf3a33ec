/*
 * Searches a folder of generated databases for "NEEDLE" with Searcher, checks FileFinder's pattern
 * matching, and writes the matches through the text and XML savers. It also runs the Search form
 * from command-line arguments, waits for the background search by pumping messages, and checks the
 * result tree, the highlighted grid cell and the clipboard copy. A second form then shows the
 * settings the first one kept. Reflection reaches the form's private fields and its copy handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MinoNex.UI.Controls;
using MsiGrep;
using Xunit;

namespace MinoNex.Tests
{
	public class MsiGrepTests
	{
		/// <summary>
		/// Only ProductName's value holds the text, in different case, so matches show the search
		/// ignores case.
		/// </summary>
		const string PropertyTable = "Property\tValue\ns72\tl0\nProperty\tProperty\nProductName\tNeedle App\nManufacturer\tsomeone\n";
		/// <summary>
		/// Row f1 holds the text in two columns, Component_ and FileName; f2 holds it in none.
		/// </summary>
		const string FileTable = "File\tComponent_\tFileName\tSequence\ns72\ts72\tl255\ti2\nFile\tFile\nf1\tneedle\tneedle.txt\t1\nf2\tc2\tother.txt\t2\n";

		// A folder (no dot in its name) with a.msi (Property and File), b.msi in a subfolder (Property only) and c.msi that is no database.
		static string Folder()
		{
			string folder = Path.Combine(MsiTestData.NewFolder(), "dbs");
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			MsiTestData.CreateDatabase(Path.Combine(folder, "a.msi"), PropertyTable, FileTable);
			MsiTestData.CreateDatabase(Path.Combine(folder, "sub", "b.msi"), PropertyTable);
			// A .msi file that is no database; searches must skip it without any match.
			File.WriteAllText(Path.Combine(folder, "c.msi"), "not a database");
			return folder;
		}

		static List<string> Run(string folder, string table, string column, List<Search.MatchInfo> matches = null)
		{
			// Empty table and column search every table and column; AllDirectories takes in
			// sub/b.msi.
			Search.Searcher searcher = new Search.Searcher("NEEDLE", table, column, new[] { folder }, new[] { "*.msi" }, SearchOption.AllDirectories);
			List<string> found = new List<string>();
			searcher.MatchFound += (s, e) =>
			{
				// Each match is recorded as file name, table and first column, then its primary
				// key values.
				found.Add(Path.GetFileName(e.MatchInfo.File) + " " + e.MatchInfo.Table + "." + e.MatchInfo.Columns[0] + " " + string.Join(",", e.MatchInfo.PrimaryKey));
				matches?.Add(e.MatchInfo);
			};
			searcher.Search();
			// Sorted, so the expected lists do not depend on the order in which files and rows are
			// searched.
			found.Sort();
			return found;
		}

		static T Field<T>(object o, string name)
		{
			// Reads a private instance field; throws if the field does not exist.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		// Waits until the form shows the given number of file nodes and the search has ended.
		static TreeView WaitForSearch(Search form, int files)
		{
			TreeView tree = Field<TreeView>(form, "findTree");
			// Gives up after 30 seconds; DoEvents lets the form handle the updates from its
			// search.
			DateTime end = DateTime.Now.AddSeconds(30);
			// Waits until enough file nodes exist, the search button is enabled again and the
			// status shows ready.
			while (tree.Nodes.Count < files || !Field<Button>(form, "findSearch").Enabled || Field<ToolStripStatusLabel>(form, "StatusLabel").Text != MsiGrep.Properties.Resources.StatusReady)
			{
				Assert.True(DateTime.Now < end, "search did not finish");
				Application.DoEvents();
			}
			return tree;
		}

		[Fact]
		public void Searcher_FindsTextInEachDatabase_SkipsOtherFiles()
		{
			Assert.Equal(new[] { "a.msi File.Component_ f1", "a.msi File.FileName f1", "a.msi Property.Value ProductName", "b.msi Property.Value ProductName" }, Run(Folder(), "", ""));
		}

		[Fact]
		public void Searcher_OnlyInTheGivenTableAndColumn_NoMatchWhereTheTableIsMissing()
		{
			string folder = Folder();
			Assert.Equal(new[] { "a.msi File.FileName f1" }, Run(folder, "File", "FileName"));
			// A table no database has gives no matches rather than an error.
			Assert.Empty(Run(folder, "Missing", ""));
		}

		[Fact]
		public void FileFinder_ListsFilesMatchingAnyPatternOnce()
		{
			string folder = MsiTestData.NewFolder();
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			foreach (string name in new[] { "a.msi", "b.msm", "c.txt", "sub/d.msi" })
			{
				File.WriteAllText(Path.Combine(folder, name), "");
			}
			Func<IEnumerable<string>, string> names = files =>
			{
				List<string> list = new List<string>();
				foreach (string file in files)
				{
					// Strips the folder and its separator, leaving a relative name.
					list.Add(file.Substring(folder.Length + 1));
				}
				list.Sort(StringComparer.Ordinal);
				return string.Join(" ", list);
			};
			// a.msi matches two patterns but is listed once; c.txt matches none.
			Assert.Equal("a.msi b.msm", names(FileFinder.GetFiles(folder, "*.msi;*.msm;a.*".Split(';'))));
			// An empty pattern matches every file, but only in the top folder.
			Assert.Equal("a.msi b.msm c.txt", names(FileFinder.GetFiles(folder, new[] { "" })));
			Assert.Equal("a.msi sub/d.msi", names(FileFinder.GetFilesRecursive(folder, new[] { "*.msi" })));
		}

		[Fact]
		public void Savers_WriteTheMatchingRowsAsTextAndXml()
		{
			string folder = Folder();
			List<Search.MatchInfo> matches = new List<Search.MatchInfo>();
			Run(folder, "File", "FileName", matches);
			string text = Path.Combine(folder, "out.txt"), xml = Path.Combine(folder, "out.xml");
			// Both savers get the same calls: header, file, each row, then Save.
			foreach (Search.OutputSaver saver in new Search.OutputSaver[] { new Search.TextOutputSaver(text), new Search.XmlOutputSaver(xml) })
			{
				// An empty column is written as "(all)" in the text header and leaves the column
				// out of the XML.
				saver.SaveSearch("needle", "File", "");
				saver.NextFile(matches[0].File);
				using (MinoNex.Interop.Msi.View view = matches[0].GetView())
				{
					foreach (MinoNex.Interop.Msi.Record record in view)
					{
						saver.NextMatch(matches[0], view.GetColumnNames(), record);
					}
				}
				saver.Save();
			}
			string file = Path.Combine(folder, "a.msi");
			// Newlines are normalized so the text compares the same on any platform.
			Assert.Equal("Search for \"needle\" in table File, column (all)\r\n\r\nFile: " + file + "\r\n    File: File=f1 Component_=needle FileName=needle.txt Sequence=1\r\n", File.ReadAllText(text).Replace(Environment.NewLine, "\r\n"));
			// Newlines and double spaces are removed so the XML compares without its indentation.
			Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\"?><SearchResults><Search text=\"needle\" table=\"File\" /><File path=\"" + file + "\"><Match table=\"File\"><File>f1</File><Component_>needle</Component_><FileName>needle.txt</FileName><Sequence>1</Sequence></Match></File></SearchResults>", File.ReadAllText(xml).Replace(Environment.NewLine, "").Replace("  ", ""));
		}

		[Fact]
		public void Form_CommandLineSearch_GroupsRowsByFile_ShowsAndCopiesTheSelectedRow_KeepsSettings()
		{
			string folder = Folder();
			// The form starts a search at once from its arguments, limited to Property.Value and
			// recursing into sub.
			using (Search form = new Search(new[] { "MsiGrep.exe", "/i", "needle", "/table:Property", "/column:Value", "/r", folder }))
			{
				form.Show();
				TreeView tree = WaitForSearch(form, 2);
				// Sorted, since the order in which files finish is not fixed.
				tree.Sort();
				Assert.Equal(new[] { "a.msi", "b.msi" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
				Assert.Equal(new[] { "Property: ProductName" }, new[] { tree.Nodes[0].Nodes[0].Text });
				Assert.Equal(1, tree.Nodes[1].Nodes.Count);

				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				MsiTableView grid = Field<MsiTableView>(form, "TableView");
				Assert.Equal(1, grid.Rows.Count);
				// Only the matching cell is highlighted in yellow.
				Assert.Equal(Color.Yellow, grid.Rows[0].Cells["Value"].Style.BackColor);
				Assert.NotEqual(Color.Yellow, grid.Rows[0].Cells["Property"].Style.BackColor);
				// Calls the private copy handler directly; the clipboard then holds the selected
				// row's text.
				form.GetType().GetMethod("copyToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
				Assert.Contains("Needle App", Clipboard.GetText());
				form.Close();
			}

			// Reload makes the second form read the settings as saved by the first.
			MsiGrep.Properties.Settings.Default.Reload();
			using (Search form = new Search(new[] { "MsiGrep.exe" }))
			{
				Assert.True(Field<TextBox>(form, "findText").AutoCompleteCustomSource.Contains("needle"));
				Assert.True(Field<TextBox>(form, "findTable").AutoCompleteCustomSource.Contains("Property"));
				// The chosen folders are kept in the button's Tag.
				Assert.Equal(new[] { folder }, Field<Button>(form, "findFolders").Tag);
				Assert.True(Field<CheckBox>(form, "recurseFolders").Checked);
			}
		}
	}
}
