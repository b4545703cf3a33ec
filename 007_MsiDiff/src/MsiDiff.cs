/*
 * The main form. It holds the chain of steps: the base database first, then transforms and patches,
 * or one comparison. Each new step rebuilds the shown database by applying every step in order; a
 * step that fails is reported and dropped. The steps decide which commands stay enabled. The table
 * list shows the shown database's tables, and the grid shows the selected one with the rows that
 * the steps add, delete or change marked in colour and explained in tooltips.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MinoNex.Interop.Msi;
using MinoNex.UI.Controls;

namespace MsiDiff
{
	public partial class MsiDiff : Form
	{
		/// <summary>
		/// Steps are applied in list order, so Steps[0] must stay the base database step: Compare
		/// reads its ToString as the base file path, and every later step expects the database
		/// built by the steps before it.
		/// </summary>
		List<IDataTransform> Steps=new List<IDataTransform>();
		/// <summary>
		/// The result of applying all of Steps. The form owns it and disposes it at each Rebuild.
		/// It is null before anything is opened, and also after a rebuild in which the first step
		/// failed.
		/// </summary>
		Database ShownDatabase;
		/// <summary>
		/// TableGrid_CellFormatting tells these three styles apart by reference, so rows must be
		/// given these same instances, not copies.
		/// </summary>
		DataGridViewCellStyle AddedStyle=new DataGridViewCellStyle();
		DataGridViewCellStyle DeletedStyle=new DataGridViewCellStyle();
		DataGridViewCellStyle UpdatedStyle=new DataGridViewCellStyle();

		public MsiDiff()
		{
			InitializeComponent();
			Text=Properties.Resources.AppName;
			AddedStyle.BackColor=Color.PaleGreen;
			DeletedStyle.BackColor=Color.LightPink;
			UpdatedStyle.BackColor=Color.Khaki;
			// ShownDatabase is still null here, so every command that needs an open database
			// starts disabled.
			UpdateCommands();
		}

		internal virtual void ReportError(string format, params object[] args)
		{
			MessageBox.Show(this, string.Format(format, args), Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		internal void OpenBase(string file)
		{
			// Opening a base discards every earlier step, so the new file becomes Steps[0] and
			// nothing from the old chain is reapplied to it.
			Steps.Clear();
			AddStep(new BaseDatabaseTransform(file), Properties.Resources.OpenError);
		}

		internal void Compare(string file)
		{
			// Paths are made absolute and compared ignoring case, so "C:\a\X.msi" and "c:\A\x.msi"
			// count as the same file. Steps is not empty here, because the compare command and
			// this path are reached only while a database is open.
			if (string.Equals(Path.GetFullPath(file), Path.GetFullPath(Steps[0].ToString()), StringComparison.OrdinalIgnoreCase))
				ReportError(Properties.Resources.SelfCompareError, file);
			else
				AddStep(new CompareTransform(this, file), Properties.Resources.CompareError);
		}

		internal void ApplyTransform(string file)
		{
			AddStep(new TransformTransform(file), Properties.Resources.ApplyTransformError);
		}

		internal void ApplyPatch(string file)
		{
			AddStep(new PatchTransform(this, file), Properties.Resources.ApplyTransformError);
		}

		void AddStep(IDataTransform step, string errorFormat)
		{
			// The step is appended first so that Rebuild includes it. On any failure it is removed
			// and the chain is rebuilt without it. The message gets the step as {0} and the error
			// text as {1}, with the locked-database wording used for any IOException. An exception
			// from the second Rebuild is not caught here.
			Steps.Add(step);
			try
			{
				Rebuild();
			}
			catch (Exception e)
			{
				Steps.Remove(step);
				ReportError(e is IOException ? Properties.Resources.DatabaseLockedError : errorFormat, step, e.Message);
				Rebuild();
			}
		}

		void Rebuild()
		{
			// Clearing the list leaves no selection, so ShowTable detaches and disposes the grid's
			// view of the old database before that database is disposed below.
			TableList.Items.Clear();
			ShowTable();
			if (ShownDatabase!=null)
				ShownDatabase.Dispose();
			ShownDatabase=null;
			StepList.Items.Clear();
			try
			{
				// The first step receives null and each later step receives the database returned
				// by the one before. If a step throws, ShownDatabase keeps the last successful
				// result and AddStep's rebuild disposes it.
				foreach (IDataTransform step in Steps)
					ShownDatabase=step.ApplyTo(ShownDatabase);
			}
			finally
			{
				// These run even when a step throws, so the step list and command states always
				// match Steps. Tables are listed only when every step succeeded.
				ShowSteps();
				UpdateCommands();
			}
			if (ShownDatabase!=null)
				ListTables();
		}

		void ShowSteps()
		{
			foreach (IDataTransform step in Steps)
			{
				StepList.Items.Add(step.DisplayString());
				if (step.SchemaConflicts!=null)
					foreach (SchemaConflict conflict in step.SchemaConflicts)
						StepList.Items.Add(conflict);
			}
		}

		void ListTables()
		{
			foreach (IRecord table in ShownDatabase.OpenView("SELECT `Name` FROM `_Tables`"))
				TableList.Items.Add(table.GetString(1));
			try
			{
				// Tables that appear only in the transform view are added once each. A database
				// without that view raises TableUnknownTable, which is ignored; any other MSI
				// error propagates.
				foreach (IRecord table in ShownDatabase.OpenView("SELECT `Table` FROM `_TransformView`"))
					if (!TableList.Items.Contains(table.GetString(1)))
						TableList.Items.Add(table.GetString(1));
			}
			catch (MsiException e)
			{
				if (e.MsiError!=MsiImportError.TableUnknownTable)
					throw;
			}
			// Removes the view's own name in case it was listed as a table.
			TableList.Items.Remove("_TransformView");
		}

		void UpdateCommands()
		{
			bool open=ShownDatabase!=null;
			compareItem.Enabled=open && !Steps.Exists(s => s.InhibitCompare);
			transformItem.Enabled=open && !Steps.Exists(s => s.InhibitTransform);
			patchItem.Enabled=open && !Steps.Exists(s => s.InhibitPatch);
			// Saving is blocked once any step is a comparison or a patch. Exporting needs a table
			// to be selected.
			saveItem.Enabled=open && !Steps.Exists(s => s.Compared || s.Patched);
			exportItem.Enabled=open && TableList.SelectedItem!=null;
		}

		internal void SaveAs(string file)
		{
			Database database=null;
			try
			{
				// Each step writes into the database handed on by the previous step, starting from
				// null, at the target path. Commit runs once, after all steps. Only I/O and MSI
				// errors are reported; others propagate after the finally disposes the database.
				foreach (IDataTransform step in Steps)
					database=step.SaveTo(database, file);
				database.Commit();
			}
			catch (Exception e) when (e is IOException || e is MsiException)
			{
				ReportError(Properties.Resources.DatabaseLockedError, file, e.Message);
			}
			finally
			{
				if (database!=null)
					database.Dispose();
			}
		}

		internal void ExportTable(string file)
		{
			try
			{
				// Export takes the folder and the file name separately, so the chosen path is
				// split after being made absolute.
				ShownDatabase.Export((string)TableList.SelectedItem, Path.GetDirectoryName(Path.GetFullPath(file)), Path.GetFileName(file));
			}
			catch (Exception e) when (e is IOException || e is MsiException)
			{
				ReportError(Properties.Resources.DatabaseLockedError, file, e.Message);
			}
		}

		void TableList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowTable();
		}

		void ShowTable()
		{
			IDisposable old=TableGrid.TableView as IDisposable;
			// The new view is attached before the old one is disposed, so the grid never holds a
			// disposed view. The row count is read after the grid has loaded it.
			TableGrid.TableView=TableList.SelectedItem==null ? null : MsiTransformedView.CreateViewOfDatabase(ShownDatabase, (string)TableList.SelectedItem);
			if (old!=null)
				old.Dispose();
			StatusLabel.Text=TableList.SelectedItem==null ? "" : string.Format(Properties.Resources.RowsCount, TableGrid.Rows.Count);
			UpdateCommands();
		}

		void TableGrid_RowLoaded(object sender, MsiRecordStyleEventArgs e)
		{
			// Added rows are coloured green and deleted rows pink; every other row starts
			// unstyled. For a modified row, only the cells whose column indices appear in its
			// changes become Khaki, for example column 2 alone.
			DataGridViewCellStyle style=e.Record is MsiAddedRecord ? AddedStyle : e.Record is MsiDeletedRecord ? DeletedStyle : null;
			for (int i=0; i<e.CellStyles.Length; i++)
				e.CellStyles[i]=style;
			if (e.Record is MsiModifiedRecord)
				foreach (MsiColumnModification change in (MsiModifiedRecord)e.Record)
					e.CellStyles[change.Column]=UpdatedStyle;
		}

		// Runs after MsiTableView's own handler, which gives a changed cell its new and original values.
		void TableGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewCell cell=TableGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
			// Cells without a style belong to unchanged rows and get no tooltip.
			if (!cell.HasStyle)
				return;
			if (cell.Style==AddedStyle)
				cell.ToolTipText=Properties.Resources.RowAddedTip;
			else if (cell.Style==DeletedStyle)
				cell.ToolTipText=Properties.Resources.RowDeletedTip;
			else if (cell.Style==UpdatedStyle)
				cell.ToolTipText=Properties.Resources.RowUpdatedTip+"\n"+cell.ToolTipText;
		}

		string AskOpen(string filter, string defaultExt)
		{
			openDialog.Filter=filter;
			openDialog.DefaultExt=defaultExt;
			// The name is cleared so an earlier choice is not offered again. Cancel returns null,
			// which every caller treats as doing nothing.
			openDialog.FileName="";
			return openDialog.ShowDialog(this)==DialogResult.OK ? openDialog.FileName : null;
		}

		string AskSave(string filter, string defaultExt, string title)
		{
			saveDialog.Filter=filter;
			saveDialog.DefaultExt=defaultExt;
			saveDialog.Title=title;
			saveDialog.FileName="";
			return saveDialog.ShowDialog(this)==DialogResult.OK ? saveDialog.FileName : null;
		}

		void openItem_Click(object sender, EventArgs e)
		{
			string file=AskOpen(Properties.Resources.OpenBasePackageFilter, Properties.Resources.MSIExtension);
			if (file!=null)
				OpenBase(file);
		}

		void compareItem_Click(object sender, EventArgs e)
		{
			string file=AskOpen(Properties.Resources.OpenComparePackageFilter, Properties.Resources.MSIExtension);
			if (file!=null)
				Compare(file);
		}

		void transformItem_Click(object sender, EventArgs e)
		{
			string file=AskOpen(Properties.Resources.MSITransformsFilter, Properties.Resources.MSTExtension);
			if (file!=null)
				ApplyTransform(file);
		}

		void patchItem_Click(object sender, EventArgs e)
		{
			string file=AskOpen(Properties.Resources.MSPPackageFilter, null);
			if (file!=null)
				ApplyPatch(file);
		}

		void saveItem_Click(object sender, EventArgs e)
		{
			string file=AskSave(Properties.Resources.MSIDatabaseFilter, Properties.Resources.MSIExtension, null);
			if (file!=null)
				SaveAs(file);
		}

		void exportItem_Click(object sender, EventArgs e)
		{
			string file=AskSave(Properties.Resources.IDTFileFilter, Properties.Resources.IDTExtension, string.Format(Properties.Resources.ExportTableCaption, TableList.SelectedItem));
			if (file!=null)
				ExportTable(file);
		}

		void exitItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		void aboutItem_Click(object sender, EventArgs e)
		{
			new AboutDialog(GetType().Assembly).ShowDialog(this, Properties.Resources.AboutApp);
		}

		void MsiDiff_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect=e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		// A dropped .msi opens as the base, a .mst or .msp is applied when its command is enabled.
		void MsiDiff_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first of several dropped files is used. An .msi always replaces the whole
			// chain, even if other commands are disabled.
			string file=((string[])e.Data.GetData(DataFormats.FileDrop))[0];
			string extension=Path.GetExtension(file);
			if (string.Equals(extension, Properties.Resources.DotMSIExtension, StringComparison.OrdinalIgnoreCase))
				OpenBase(file);
			else if (string.Equals(extension, Properties.Resources.DotMSTExtension, StringComparison.OrdinalIgnoreCase) && transformItem.Enabled)
				ApplyTransform(file);
			else if (string.Equals(extension, Properties.Resources.DotMSPExtension, StringComparison.OrdinalIgnoreCase) && patchItem.Enabled)
				ApplyPatch(file);
		}
	}
}
