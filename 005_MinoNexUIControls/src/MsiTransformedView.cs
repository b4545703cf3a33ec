/*
 * Shows an MSI table as it looks once a transform is applied, by merging the table's own rows with
 * the `_TransformView` rows for that table. CreateViewOfDatabase opens both views and picks a
 * constructor. The constructors read every transform row into a list, so the transform view can be
 * disposed straight after. When the base table exists, enumeration yields each base record as it
 * is, or wrapped as deleted or modified, and then yields one record per inserted row. When only
 * transform rows exist, the column names, types and key count are rebuilt from those rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MinoNex.Interop.Msi;

namespace MinoNex.UI.Controls
{
    public class MsiTransformedView : IView
    {
        /// <summary>
        /// Underlying table view. It is null when the table exists only through the transform.
        /// Dispose releases it.
        /// </summary>
        private IView TableView;
        /// <summary>
        /// Transform rows for this table. It is null both when no transform view was given and when
        /// that view yielded no rows, so every null check below means "no transform data".
        /// </summary>
        private List<TransformViewRow> TransformView;
        private string[] ColumnNames;
        private string[] ColumnTypes;
        /// <summary>
        /// Number of leading columns that form the primary key; GetKey reads this many fields. It
        /// stays -1 until a constructor or LoadAddedTableInfo sets it.
        /// </summary>
        private int KeyColumns = -1;

        public MsiTransformedView(IView transformView)
        {
            // Without transform rows there is nothing to rebuild the columns from.
            TransformView = LoadTransformView(transformView);
            if (TransformView != null)
            {
                LoadAddedTableInfo();
            }
            else
            {
                // Empty arrays make GetColumnNames return an empty list instead of falling through
                // to its other branches.
                ColumnNames = new string[0];
                ColumnTypes = new string[0];
            }
        }

        public MsiTransformedView(int keyColumns, IView tableView)
            : this(keyColumns, tableView, null)
        {
        }

        /// <summary>
        /// The key count must match the number of tab-separated values in the transform's Row
        /// strings, because GetKey builds the same form to find matches.
        /// </summary>
        public MsiTransformedView(int keyColumns, IView tableView, IView transformView)
        {
            TableView = tableView;
            KeyColumns = keyColumns;
            TransformView = LoadTransformView(transformView);
            // With no base table, the schema can come only from the transform's column-definition
            // rows.
            if (TableView == null)
            {
                LoadAddedTableInfo();
            }
        }

        /// <summary>
        /// Returns null for an empty table name, and also when neither the table nor a
        /// `_TransformView` can be opened. A TableUnknownTable error is taken to mean "not present"
        /// and swallowed; every other MSI error is rethrown.
        /// </summary>
        public static IView CreateViewOfDatabase(Database database, string tableName)
        {
            if (database == null)
            {
                throw new ArgumentNullException("database");
            }

            if (string.IsNullOrEmpty(tableName))
            {
                return null;
            }

            View tableView = null;
            try
            {
                tableView = database.OpenView(string.Format("SELECT * FROM {0}", tableName));
            }
            catch (MsiException err)
            {
                if (err.MsiError != MsiImportError.TableUnknownTable)
                {
                    throw;
                }
            }

            View transformView = null;
            try
            {
                // The table name is passed as the `?` parameter, so only transform rows whose
                // Table column equals it are returned.
                transformView = database.OpenView("SELECT * FROM `_TransformView` WHERE `Table`=?").Execute(tableName);
            }
            catch (MsiException err)
            {
                if (err.MsiError != MsiImportError.TableUnknownTable)
                {
                    throw;
                }
            }

            if (tableView == null && transformView == null)
            {
                return null;
            }
            else if (tableView != null)
            {
                // Disposing the transform view here is possible because LoadTransformView has
                // already copied all of its rows into a list during construction.
                using (transformView)
                {
                    // The key count comes from the database's primary keys for the table, so
                    // GetKey can rebuild Row strings from base records.
                    return new MsiTransformedView(database.GetPrimaryKeys(tableName).Length, tableView, transformView);
                }
            }
            else
            {
                using (transformView)
                {
                    return new MsiTransformedView(transformView);
                }
            }
        }

        /// <summary>
        /// Reads the whole view eagerly and turns an empty result into null, so callers need to
        /// test only for null.
        /// </summary>
        private static List<TransformViewRow> LoadTransformView(IView transformView)
        {
            if (transformView == null)
            {
                return null;
            }

            List<TransformViewRow> transformViewRows = new List<TransformViewRow>();
            foreach (IRecord rec in transformView)
            {
                transformViewRows.Add(new TransformViewRow(rec));
            }

            if (transformViewRows.Count == 0)
            {
                return null;
            }

            return transformViewRows;
        }

        /// <summary>
        /// Column-definition rows are the ones with a null Row plus non-null Data and Current. Data
        /// holds a type code and Current holds the column's 1-based position.
        /// </summary>
        private void LoadAddedTableInfo()
        {
            List<string> columnNames = new List<string>();
            List<string> columnTypes = new List<string>();
            List<int> columnIndecies = new List<int>();
            
            int keyColumns = 0;
            foreach (TransformViewRow transformViewRow in TransformView)
            {
                if (transformViewRow.Row == null && transformViewRow.Data != null && transformViewRow.Current != null)
                {
                    columnNames.Add(transformViewRow.Column);

                    // Example: Data "1282" is 0x0502, which gives width 2. The format bits 0x0400
                    // select "I", and bit 0x1000 is clear, so the type becomes "i2".
                    TransformViewDataType data = (TransformViewDataType)int.Parse(transformViewRow.Data);
                    int width = ((int)data & 0xFF);
                    string type = "?";
                    switch (data & (TransformViewDataType)0x0C00)
                    {
                        case (TransformViewDataType)0: // eFormatInt2 -- Added with size of 2
                        case (TransformViewDataType)0x0400: // eFormatInt4 -- Added with size of 4
                            type = "I";
                            break;

                        case (TransformViewDataType)0x0800: // eFormatString -- Added with variable size
                            type = "V";
                            break;

                        case (TransformViewDataType)0x0C00: // eFormatStrObject -- Added with object stream
                            type = "S";
                            break;
                    }
                    if (((int)data & 0x1000) == 0) // lower case means not nullable
                    {
                        type = type.ToLower(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    columnTypes.Add(type + width.ToString());

                    // Each defining row with the PrimaryKey flag adds one to the key count that
                    // GetKey later uses.
                    if ((data & TransformViewDataType.PrimaryKey) != 0)
                    {
                        keyColumns++;
                    }

                    // Current is 1-based, so "3" places the column at index 2 once the lists are
                    // sorted below.
                    columnIndecies.Add(int.Parse(transformViewRow.Current) - 1);
                }
            }

            // now sort all the columns into correct order
            ColumnNames = new string[columnNames.Count];
            ColumnTypes = new string[columnTypes.Count];
            // Definition rows may come in any order. Each name and type is written to the slot
            // given by its position, not by the order it was read.
            for (int i = 0; i < columnIndecies.Count; i++)
            {
                ColumnNames[columnIndecies[i]] = columnNames[i];
                ColumnTypes[columnIndecies[i]] = columnTypes[i];
            }
            KeyColumns = keyColumns;
        }

        #region IView Members

        public View Execute(params object[] Parameters)
        {
            throw new NotImplementedException();
        }

        public View Execute()
        {
            throw new NotImplementedException();
        }

        public Record Fetch()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Caches the base table's names on first use. Arrays built at construction take
        /// precedence.
        /// </summary>
        public string[] GetColumnNames()
        {
            if (ColumnNames != null)
            {
                return ColumnNames;
            }

            if (TableView != null)
            {
                ColumnNames = TableView.GetColumnNames();
                return ColumnNames;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the types built at construction, or reads them once from the base table and
        /// caches them.
        /// </summary>
        public string[] GetColumnTypes()
        {
            if (ColumnTypes == null)
            {
                ColumnTypes = TableView.GetColumnTypes();
                return ColumnTypes;
            }

            return ColumnTypes;
        }

        public void Modify(ModifyMode ModifyMode, Record Record)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IEnumerable<IRecord> Members

        public IEnumerator<IRecord> GetEnumerator()
        {
            // Column names must be loaded before modified columns are matched by name and added
            // records are sized.
            ColumnNames = GetColumnNames();
            if (TableView != null)
            {
                using (IEnumerator<IRecord> enumerator = TableView.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Record sourceRecord = (Record)enumerator.Current;

                        if (TransformView != null)
                        {
                            bool isDeleted = false;
                            // The Row values in the transform use this same tab-joined key form,
                            // so a plain string comparison finds the rows that touch this record.
                            string key = GetKey(sourceRecord);
                            List<string> columnModifications = new List<string>();
                            foreach (TransformViewRow transformViewRow in TransformView)
                            {
                                if (transformViewRow.Row == key)
                                {
                                    // A DELETE row with null Data and Current marks the whole
                                    // record as removed. Once the deleted wrapper is yielded, no
                                    // further transform rows are checked for this record.
                                    if (transformViewRow.Column == "DELETE" && transformViewRow.Data == null && transformViewRow.Current == null)
                                    {
                                        isDeleted = true;
                                        yield return new MsiDeletedRecord(sourceRecord);
                                        break;
                                    }
                                    else
                                    {
                                        // Each change is stored as "Column:Data". A null Data
                                        // joins as an empty value, giving "Column:".
                                        columnModifications.Add(string.Join(":", new string[] { transformViewRow.Column, transformViewRow.Data }));
                                    }
                                }
                            }

                            if (isDeleted)
                            {
                                continue;
                            }

                            if (columnModifications.Count > 0)
                            {
                                List<MsiColumnModification> modifications = new List<MsiColumnModification>();
                                // Going through the columns in the outer loop orders the
                                // modifications by column index, not by transform row order.
                                for (int i = 0; i < ColumnNames.Length; i++)
                                {
                                    foreach (string columnModification in columnModifications)
                                    {
                                        // The split is limited to two parts, so colons inside the
                                        // data value stay in the value.
                                        string[] nameAndValue = columnModification.Split(new char[] { ':' }, 2);
                                        if (ColumnNames[i] == nameAndValue[0])
                                        {
                                            modifications.Add(new MsiColumnModification(i, ColumnNames[i], nameAndValue[1]));
                                        }
                                    }
                                }

                                yield return new MsiModifiedRecord(sourceRecord, modifications);
                            }
                            else
                            {
                                yield return sourceRecord;
                            }
                        }
                        else
                        {
                            yield return sourceRecord;
                        }
                    }
                }
            }

            // Inserted rows are yielded after all base rows. This also works when TableView is
            // null.
            if (TransformView != null)
            {
                List<string> addedRecords = new List<string>();
                foreach (TransformViewRow transformViewRow in TransformView)
                {
                    if (transformViewRow.Column == "INSERT" && transformViewRow.Data == null && transformViewRow.Current == null)
                    {
                        addedRecords.Add(transformViewRow.Row);
                    }
                }

                foreach (string addedRecord in addedRecords)
                {
                    // The Row string of an INSERT holds the new record's key values,
                    // tab-separated, and these fill the first fields in order.
                    string[] keys = addedRecord.Split('\t');
                    Record newRecord = new MsiAddedRecord(ColumnNames.Length);
                    for (int i = 0; i < keys.Length; i++)
                    {
                        // Record fields are 1-based, so key i goes to field i + 1.
                        newRecord.SetString(i + 1, keys[i]);
                    }

                    foreach (TransformViewRow transformViewRow in TransformView)
                    {
                        if (transformViewRow.Row == addedRecord)
                        {
                            string column = transformViewRow.Column;

                            // Only columns after the key columns are searched, so key fields
                            // already set from the Row string are not overwritten by name.
                            for (int i = keys.Length; i < ColumnNames.Length; i++)
                            {
                                if (column == ColumnNames[i])
                                {
                                    newRecord.SetString(i + 1, transformViewRow.Data);
                                }
                            }
                        }
                    }

                    yield return newRecord;
                }
            }
        }

        /// <summary>
        /// Example: with KeyColumns 2 and fields "A" and "B", the key is "A\tB". With KeyColumns 0
        /// or -1 the loop does not run and the key is empty.
        /// </summary>
        private string GetKey(IRecord rec)
        {
            List<string> keys = new List<string>();
            for (int i = 0; i < KeyColumns; i++)
            {
                keys.Add(rec.GetString(i + 1));
            }

            return string.Join("\t", keys.ToArray());
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the base table view is disposed here; the transform rows are plain strings held in
        /// memory.
        /// </summary>
        private void Dispose(bool disposing)
        {
            IDisposable disposable = TableView as IDisposable;
            if (disposing && disposable != null)
            {
                disposable.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// One `_TransformView` record, copied to strings. Fields 1 to 5 are read in the order
        /// Table, Column, Row, Data, Current.
        /// </summary>
        private struct TransformViewRow
        {
            public string Table;
            public string Column;
            public string Row;
            public string Data;
            public string Current;

            /// <summary>
            /// A null field becomes null instead of a string, so the INSERT and DELETE markers and
            /// the column-definition rows can be told apart by null checks.
            /// </summary>
            public TransformViewRow(IRecord rec)
            {
                this.Table = rec.IsNull(1) ? null : rec.GetString(1);
                this.Column = rec.IsNull(2) ? null : rec.GetString(2);
                this.Row = rec.IsNull(3) ? null : rec.GetString(3);
                this.Data = rec.IsNull(4) ? null : rec.GetString(4);
                this.Current = rec.IsNull(5) ? null : rec.GetString(5);
            }
        }
    }
}
