/*
 * Part of the stand-in for the maker's managed Windows Installer wrapper (see README): applying,
 * viewing and generating transforms, in managed code over libmsi's SQL, because libmsi's own
 * transform apply fails on Linux and it has no view mode and no generator. The .mst format itself is
 * in MstFile.cs. ViewTransform leaves the tables alone and fills the temporary table _TransformView
 * (Table, Column, Row, Data, Current) as Windows Installer documents it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MinoNex.Interop.Msi
{
	public partial class Database
	{
		// Set while a view transform adds to the _TransformView of an earlier one.
		bool cumulativeView;

		public void ApplyTransform(string file, TransformError errors)
		{
			List<MstTable> tables = MstFile.Read(file, TransformColumns);
			bool view = (errors & TransformError.ViewTransform) != 0;
			List<string> existing = TransformTables();
			cumulativeView = existing.Contains("_TransformView");
			if (view && !cumulativeView)
			{
				TransformExecute("CREATE TABLE `_TransformView` (`Table` CHAR(0) NOT NULL, `Column` CHAR(0) NOT NULL, `Row` CHAR(0), `Data` CHAR(0), `Current` CHAR(0) PRIMARY KEY `Table`, `Column`, `Row`) HOLD");
			}

			List<string> created = new List<string>();
			foreach (MstRow row in tables[0].Rows)
			{
				string table = (string)row.Values[0];
				if (row.Mask == 0)
				{
					if (!existing.Contains(table))
					{
						TransformCheck(errors, TransformError.DeleteMissingTable);
					}
					else if (view)
					{
						AddTransformView(table, "DROP", null, null, null);
					}
					else
					{
						TransformExecute("DROP TABLE `" + table + "`");
					}
					continue;
				}
				if (existing.Contains(table))
				{
					TransformCheck(errors, TransformError.AddExistingTable);
					continue;
				}
				created.Add(table);
				if (view)
				{
					AddTransformView(table, "CREATE", null, null, null);
					continue;
				}
				List<string> columns = new List<string>();
				List<string> keys = new List<string>();
				foreach (MstRow column in tables[1].Rows)
				{
					if (column.Mask == 0 || (string)column.Values[0] != table)
					{
						continue;
					}
					columns.Add("`" + column.Values[2] + "` " + TransformSqlType((int)column.Values[3]));
					if (((int)column.Values[3] & 0x2000) != 0)
					{
						keys.Add("`" + column.Values[2] + "`");
					}
				}
				TransformExecute("CREATE TABLE `" + table + "` (" + string.Join(", ", columns.ToArray()) + " PRIMARY KEY " + string.Join(", ", keys.ToArray()) + ")");
			}

			foreach (MstRow row in tables[1].Rows)
			{
				string table = (string)row.Values[0];
				if (row.Mask == 0 || (!view && created.Contains(table)) || (existing.Contains(table) && (int)row.Values[1] <= TransformColumns(table).Count)
					|| (view && !existing.Contains(table) && !created.Contains(table)))
				{
					continue;
				}
				if (view)
				{
					AddTransformView(table, (string)row.Values[2], null, Convert.ToString(row.Values[3]), Convert.ToString(row.Values[1]));
				}
				else
				{
					TransformExecute("ALTER TABLE `" + table + "` ADD `" + row.Values[2] + "` " + TransformSqlType((int)row.Values[3]));
				}
			}

			existing = TransformTables();
			for (int t = 2; t < tables.Count; t++)
			{
				foreach (MstRow row in tables[t].Rows)
				{
					ApplyTransformRow(tables[t], row, errors, view, existing.Contains(tables[t].Name));
				}
			}
		}

		void ApplyTransformRow(MstTable table, MstRow row, TransformError errors, bool view, bool exists)
		{
			List<MstColumn> columns = table.Columns;
			List<string> keyNames = new List<string>();
			List<object> keyValues = new List<object>();
			List<string> keyText = new List<string>();
			for (int i = 0; i < columns.Count; i++)
			{
				if (!columns[i].IsKey)
				{
					continue;
				}
				keyNames.Add("`" + columns[i].Name + "` = ?");
				keyValues.Add(row.Values[i]);
				keyText.Add(Convert.ToString(row.Values[i]));
			}
			string where = " WHERE " + string.Join(" AND ", keyNames.ToArray());
			string rowKey = string.Join("\t", keyText.ToArray());

			Record current = null;
			if (exists)
			{
				using (View select = OpenView("SELECT * FROM `" + table.Name + "`" + where))
				{
					select.Execute(TransformRecord(keyValues, new List<string>()));
					current = select.Fetch();
				}
			}

			if (row.Mask == 0)
			{
				if (current == null)
				{
					TransformCheck(errors, TransformError.DeleteMissingRow);
				}
				else if (view)
				{
					AddTransformView(table.Name, "DELETE", rowKey, null, null);
				}
				else
				{
					TransformExecute("DELETE FROM `" + table.Name + "`" + where, keyValues);
				}
				return;
			}

			bool insert = current == null && (row.Mask & 1) != 0;
			if (current == null && !insert)
			{
				TransformCheck(errors, TransformError.UpdateMissingRow);
				return;
			}
			if (current != null && (row.Mask & 1) != 0)
			{
				TransformCheck(errors, TransformError.AddExistingRow);
			}

			List<string> names = new List<string>();
			List<object> values = new List<object>();
			if (view && insert)
			{
				AddTransformView(table.Name, "INSERT", rowKey, null, null);
			}
			for (int i = 0; i < columns.Count; i++)
			{
				if (!row.Has(columns, i) || (!insert && columns[i].IsKey))
				{
					continue;
				}
				object value = row.Values[i] is byte[] ? (object)table.StreamName(row) : row.Values[i];
				if (view)
				{
					if (!columns[i].IsKey && (!insert || value != null))
					{
						AddTransformView(table.Name, columns[i].Name, rowKey, Convert.ToString(value),
							insert || columns[i].IsBinary || i >= current.FieldCount || current.IsNull(i + 1) ? null : current.GetString(i + 1));
					}
					continue;
				}
				names.Add("`" + columns[i].Name + "`");
				values.Add(row.Values[i]);
			}
			if (view)
			{
				return;
			}
			if (insert)
			{
				string[] markers = new string[names.Count];
				for (int i = 0; i < markers.Length; i++)
				{
					markers[i] = "?";
				}
				TransformExecute("INSERT INTO `" + table.Name + "` (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", markers) + ")", values);
			}
			else if (names.Count > 0)
			{
				values.AddRange(keyValues);
				TransformExecute("UPDATE `" + table.Name + "` SET " + string.Join(" = ?, ", names.ToArray()) + " = ?" + where, values);
			}
		}

		static void TransformCheck(TransformError errors, TransformError condition)
		{
			if ((errors & condition) == 0)
			{
				throw new MsiException(Error.TransformFailed, "The transform does not fit the database: " + condition);
			}
		}

		// A later transform's row replaces an earlier one's for the same cell, so the table shows their
		// cumulative effect.
		void AddTransformView(string table, string column, string row, string data, string current)
		{
			if (cumulativeView)
			{
				TransformExecute("DELETE FROM `_TransformView` WHERE `Table` = ? AND `Column` = ? AND `Row` " + (row == null ? "IS NULL" : "= ?"), new List<object> { table, column, row });
			}
			TransformExecute("INSERT INTO `_TransformView` (`Table`, `Column`, `Row`, `Data`, `Current`) VALUES (?, ?, ?, ?, ?) TEMPORARY",
				new List<object> { table, column, row, data, current });
		}

		void TransformExecute(string sql, List<object> values = null)
		{
			List<string> files = new List<string>();
			try
			{
				using (View view = OpenView(sql))
				{
					view.Execute(values == null ? null : TransformRecord(values, files));
				}
			}
			finally
			{
				foreach (string file in files)
				{
					File.Delete(file);
				}
			}
		}

		// A binary value goes in through a temporary file, added to files.
		static Record TransformRecord(List<object> values, List<string> files)
		{
			Record record = new Record(values.Count);
			for (int i = 0; i < values.Count; i++)
			{
				if (values[i] is int)
				{
					record.SetInteger(i + 1, (int)values[i]);
				}
				else if (values[i] is string)
				{
					record.SetString(i + 1, (string)values[i]);
				}
				else if (values[i] is byte[])
				{
					string temp = Path.GetTempFileName();
					files.Add(temp);
					File.WriteAllBytes(temp, (byte[])values[i]);
					record.SetStream(i + 1, temp);
				}
			}
			return record;
		}

		static string TransformSqlType(int type)
		{
			string sql;
			if ((type & 0x0F00) == 0x0900)
			{
				sql = "OBJECT";
			}
			else if ((type & 0x0800) != 0)
			{
				sql = (type & 0xFF) == 0 ? "LONGCHAR" : "CHAR(" + (type & 0xFF) + ")";
			}
			else
			{
				sql = (type & 0xFF) <= 2 ? "SHORT" : "LONG";
			}
			if ((type & 0x1000) == 0)
			{
				sql += " NOT NULL";
			}
			if ((type & 0x0200) != 0)
			{
				sql += " LOCALIZABLE";
			}
			return sql;
		}

		List<string> TransformTables()
		{
			List<string> tables = new List<string>();
			using (View view = OpenView("SELECT `Name` FROM `_Tables`"))
			{
				foreach (IRecord rec in view)
				{
					tables.Add(rec.GetString(1));
				}
			}
			return tables;
		}

		// A table's columns as the transform format types them; empty when the table is missing.
		List<MstColumn> TransformColumns(string table)
		{
			List<MstColumn> columns = new List<MstColumn>();
			if (!TransformTables().Contains(table))
			{
				return columns;
			}
			int keys = GetPrimaryKeys(table).Length;
			string[] names, types;
			using (View view = OpenView("SELECT * FROM `" + table + "`"))
			{
				names = view.GetColumnNames();
				types = view.GetColumnTypes();
			}
			for (int i = 0; i < names.Length; i++)
			{
				char kind = char.ToLowerInvariant(types[i][0]);
				int width = int.Parse(types[i].Substring(1));
				int type = kind == 'v' ? 0x0900 : kind == 'l' ? 0x0F00 | width : kind == 's' || kind == 'g' ? 0x0D00 | width : width <= 2 ? 0x0502 : 0x0104;
				if (char.IsUpper(types[i][0]))
				{
					type |= 0x1000;
				}
				if (i < keys)
				{
					type |= 0x2000;
				}
				columns.Add(new MstColumn(names[i], type));
			}
			return columns;
		}

		List<object[]> TransformRows(string table, List<MstColumn> columns)
		{
			List<object[]> rows = new List<object[]>();
			using (View view = OpenView("SELECT * FROM `" + table + "`"))
			foreach (IRecord rec in view)
			{
				object[] values = new object[columns.Count];
				for (int i = 0; i < columns.Count; i++)
				{
					if (rec.IsNull(i + 1))
					{
						continue;
					}
					if (columns[i].IsBinary)
					{
						values[i] = rec.ReadStream(i + 1);
					}
					else if (columns[i].IsString)
					{
						values[i] = rec.GetString(i + 1);
					}
					else
					{
						values[i] = rec.GetInteger(i + 1);
					}
				}
				rows.Add(values);
			}
			return rows;
		}

		static string TransformKey(List<MstColumn> columns, object[] values)
		{
			StringBuilder key = new StringBuilder();
			for (int i = 0; i < columns.Count && columns[i].IsKey; i++)
			{
				key.Append(Convert.ToString(values[i])).Append('\t');
			}
			return key.ToString();
		}

		static bool TransformSame(object a, object b)
		{
			if (a is byte[] && b is byte[])
			{
				return Convert.ToBase64String((byte[])a) == Convert.ToBase64String((byte[])b);
			}
			return Equals(a, b);
		}

		static MsiException SchemaError(int error, string table, int column)
		{
			Record record = new Record(4);
			record.SetInteger(1, error);
			record.SetString(3, table);
			record.SetInteger(4, column);
			return new MsiException(Error.TransformFailed, "Schema mismatch " + error + " in table " + table, record);
		}

		// Writes the transform that turns reference into this database.
		public void GenerateTransform(Database reference, string file)
		{
			MstTable tablesTable = new MstTable(MstFile.Tables, MstFile.TablesColumns());
			MstTable columnsTable = new MstTable(MstFile.Columns, MstFile.ColumnsColumns());
			List<MstTable> tables = new List<MstTable> { tablesTable, columnsTable };
			List<string> oldTables = reference.TransformTables();
			List<string> newTables = TransformTables();
			foreach (string table in oldTables)
			{
				if (table != "_TransformView" && !newTables.Contains(table))
				{
					tablesTable.Rows.Add(new MstRow(0, new object[] { table }));
				}
			}

			foreach (string table in newTables)
			{
				if (table == "_TransformView")
				{
					continue;
				}
				List<MstColumn> columns = TransformColumns(table);
				List<MstColumn> oldColumns = oldTables.Contains(table) ? reference.TransformColumns(table) : new List<MstColumn>();
				if (!oldTables.Contains(table))
				{
					tablesTable.Rows.Add(new MstRow(0x101, new object[] { table }));
				}
				else
				{
					int keys = columns.FindAll(c => c.IsKey).Count;
					if (oldColumns.Count > columns.Count)
					{
						throw SchemaError(2249, table, 0);
					}
					if (oldColumns.FindAll(c => c.IsKey).Count != keys)
					{
						throw SchemaError(2256, table, 0);
					}
					for (int i = 0; i < oldColumns.Count; i++)
					{
						if (oldColumns[i].Name != columns[i].Name)
						{
							throw SchemaError(2270, table, i + 1);
						}
						if (oldColumns[i].Type != columns[i].Type)
						{
							throw SchemaError(2248, table, i + 1);
						}
					}
				}
				for (int i = oldColumns.Count; i < columns.Count; i++)
				{
					columnsTable.Rows.Add(new MstRow(0x401, new object[] { table, i + 1, columns[i].Name, columns[i].Type }));
				}

				MstTable changes = new MstTable(table, columns);
				Dictionary<string, object[]> oldRows = new Dictionary<string, object[]>();
				if (oldColumns.Count > 0)
				{
					foreach (object[] values in reference.TransformRows(table, oldColumns))
					{
						oldRows[TransformKey(oldColumns, values)] = values;
					}
				}
				foreach (object[] values in TransformRows(table, columns))
				{
					string key = TransformKey(columns, values);
					object[] old;
					if (!oldRows.TryGetValue(key, out old))
					{
						changes.Rows.Add(new MstRow((columns.Count << 8) | 1, values));
						continue;
					}
					oldRows.Remove(key);
					int mask = 0;
					for (int i = 0; i < columns.Count; i++)
					{
						if (!columns[i].IsKey && !TransformSame(values[i], i < old.Length ? old[i] : null))
						{
							mask |= i > 0 && i < 16 ? 1 << i : 1 | (columns.Count << 8);
						}
					}
					if (mask != 0)
					{
						changes.Rows.Add(new MstRow((mask & 1) != 0 ? (columns.Count << 8) | 1 : mask, values));
					}
				}
				foreach (object[] values in oldRows.Values)
				{
					changes.Rows.Add(new MstRow(0, values));
				}
				tables.Add(changes);
			}

			bool changed = false;
			foreach (MstTable table in tables)
			{
				changed |= table.Rows.Count > 0;
			}
			if (!changed)
			{
				throw new MsiException(Error.NoDataChange, "The databases hold the same data");
			}
			MstFile.Write(file, tables);
		}
	}
}
