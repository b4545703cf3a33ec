/*
 * Describes one table of an opened package for a property grid and lets the grid open its rows in
 * a read-only viewer. Rows runs a query and counts the returned records; it is used here for row
 * and validation counts and by the component and feature wrappers. MsiTableInfo opens and executes
 * a SELECT over the whole table in its constructor and keeps that view until Dispose. The column
 * properties and TableViewer both read that one view.
 */
namespace MsiSleuth
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using MinoNex.Interop.Msi;
    using MinoNex.UI.Controls;

    internal class Rows
    {
        private Database database;

        public Rows(Database database)
        {
            this.database = database;
        }

        public int Count(string query)
        {
            return this.Count(query, null);
        }

        /// <summary>
        /// Counts by enumerating every fetched record, so the cost grows with row count. The using
        /// block disposes the view even if Execute throws. The one-argument overload passes a null
        /// record.
        /// </summary>
        public int Count(string query, Record record)
        {
            int count = 0;
            using (var v = this.database.OpenView(query))
            {
                v.Execute(record);
                foreach (var r in v)
                {
                    count++;
                    ((IDisposable)r).Dispose();
                }
            }
            return count;
        }
    }

    internal class MsiTableInfo : IDisposable
    {
        private Database db;
        internal View View;
        internal string Table;

        public MsiTableInfo(Database database, string table)
        {
            this.db = database;
            this.Table = table;

            // The view is executed at once, so the column lists and TableViewer can use it without
            // further setup.
            this.View = this.db.OpenExecute(string.Format("SELECT * FROM `{0}`", table));
        }

        #region IDispose Members
        public void Dispose()
        {
            this.Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != this.View)
                {
                    this.View.Dispose();
                    this.View = null;
                }
            }
        }
        #endregion

        [Browsable(true), Category("Schema")]
        public int PrimaryKeys
        {
            // Returns how many primary key columns the table has, not their names.
            get { return this.db.GetPrimaryKeys(this.Table).Length; }
        }

        [Browsable(true), Category("Schema")]
        public string[] ColumnNames
        {
            get { return this.View.GetColumnNames(); }
        }

        [Browsable(true), Category("Schema")]
        public string[] ColumnTypes
        {
            get { return this.View.GetColumnTypes(); }
        }

        [Browsable(true), Category("Schema")]
        public int ValidationEntries
        {
            // Counts _Validation rows for this table, with the table name bound as a parameter.
            get { return new Rows(this.db).Count("SELECT * FROM `_Validation` WHERE `Table`=?", Record.FromValues(this.Table)); }
        }

        [Browsable(true), Category("Data")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Editor(typeof(TableViewer), typeof(UITypeEditor))]
        public int Rows
        {
            // Opens a separate view to count, so the held View is left alone. The Editor attribute
            // makes the grid call TableViewer for this value.
            get { return new Rows(this.db).Count(string.Format("SELECT * FROM `{0}`", this.Table)); }
            set { }
        }
    }

    internal class TableViewer : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            MsiTableInfo table = context.Instance as MsiTableInfo;
            // No edit button is offered when the instance is not a table or its view was disposed.
            if (null == table || null == table.View)
            {
                return UITypeEditorEditStyle.None;
            }

            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            MsiTableInfo table = context.Instance as MsiTableInfo;

            // Show the view	
            System.Windows.Forms.Form form = new System.Windows.Forms.Form();
            form.Text = string.Format("{0} - {1}", Properties.Resources.AppName, table.Table);
            form.Size = new Size(800, 600);
            form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            MsiTableView tableView = new MsiTableView();
            tableView.ReadOnly = true;
            // The viewer gets the table's held view, so it shows rows from the query run in the
            // constructor.
            tableView.TableView = table.View;
            form.Controls.Add(tableView);
            tableView.Dock = System.Windows.Forms.DockStyle.Fill;

            form.ShowDialog();
            form.Dispose();
            // The base implementation returns value unchanged, so the row count is never altered
            // through this editor.
            return base.EditValue(context, provider, value);
        }
    }
}
