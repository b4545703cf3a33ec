/*
 * Shows an Msi.IView in a DataGridView: assigning TableView rebuilds the columns from the view's
 * column names and fills rows by enumerating its records. Each record goes to RowLoaded handlers
 * through one shared MsiRecordStyleEventArgs, which can drop the row or style its cells. For an
 * MsiModifiedRecord, cells show the pending values and keep the originals in their Tag, and cell
 * formatting turns each pair into a tooltip. The remaining classes wrap records or carry column
 * changes.
 */
namespace MinoNex.UI.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;
	using MinoNex.Interop;
	using Msi = MinoNex.Interop.Msi;

	[DesignerCategory("code")]
	public class MsiTableView : DataGridView
	{
		const int MaxToolTip = 255; // not 0x100 because ellipsis is 3 chars

		private Msi.IView myTableView = null;
		// Mono's grid shows a tooltip only for a cell's ErrorText, so the cells' tooltips are shown from here.
		private ToolTip cellToolTip = new ToolTip();

		public event EventHandler<MsiRecordStyleEventArgs> RowLoaded;

		protected void OnRowLoaded(MsiRecordStyleEventArgs e)
		{
			if (RowLoaded != null)
				RowLoaded(this, e);
		}

		public MsiTableView()
		{
			this.CellFormatting += new DataGridViewCellFormattingEventHandler(TableGrid_CellFormatting);
			ShowCellToolTips = false;
			CellMouseEnter += delegate(object sender, DataGridViewCellEventArgs e)
			{
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText.Length > 0)
					cellToolTip.Show(Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText, this, PointToClient(MousePosition + new System.Drawing.Size(0, 20)));
			};
			CellMouseLeave += delegate { cellToolTip.Hide(this); };
		}

		public Msi.IView TableView
		{
			get { return myTableView; }
			set
			{
				// Reassigning the same view does nothing; call RefreshTable to reload its rows.
				if (myTableView != value)
				{
					myTableView = value;
					LoadTable();
				}
			}
		}

		protected void LoadTable()
		{
			Rows.Clear();
			Columns.Clear();

			if (TableView != null)
			{
				foreach (var name in TableView.GetColumnNames())
				{
					Columns.Add(name, name);
					Columns[name].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}

				RefreshTable();
			}
		}

		/// <summary>
		/// Requires TableView to be set, because its column types are read before any check;
		/// existing rows are discarded first.
		/// </summary>
		public void RefreshTable()
		{
			Rows.Clear();

			string[] columnTypes = TableView.GetColumnTypes();
			// One args object is reused for every record, so handlers must not keep it; IncludeRow
			// and the styles are reset before each raise.
			MsiRecordStyleEventArgs args = new MsiRecordStyleEventArgs();
			args.CellStyles = new DataGridViewCellStyle[columnTypes.Length];

			foreach (Msi.IRecord rec in TableView)
			{
				args.IncludeRow = true;
				args.Record = rec;
				for (int i = 0; i < args.CellStyles.Length; i++)
					args.CellStyles[i] = null;

				OnRowLoaded(args);
				if (args.IncludeRow)
				{
					DataGridViewRow row = new DataGridViewRow();
					row.CreateCells(this);
					// Grid column i reads record field i + 1, because record fields here are
					// numbered from one.
					for (int i = 0; i < columnTypes.Length && i < row.Cells.Count; i++)
					{
						switch (columnTypes[i][0])
						{
							case 'I':
							case 'J':
								int val = rec.GetInteger(i + 1);
								row.Cells[i].Value = val == Int32.MinValue ? null : (object)val;
								break;
							case 'i':
							case 'j':
								row.Cells[i].Value = rec.GetInteger(i + 1);
								break;
							case 'O':
							case 'V':
							case 'o':
							case 'v':
								row.Cells[i].Value = "<binary data>";
								break;
							case 'L':
							case 'S':
							default:
								row.Cells[i].Value = rec.GetString(i + 1);
								break;
						}

						if (args.CellStyles[i] != null)
							row.Cells[i].Style = args.CellStyles[i];
					}

					if (args.Record is MsiModifiedRecord)
					{
						foreach (var item in (MsiModifiedRecord)args.Record)
						{
							DataGridViewCell cell = row.Cells[item.Column];

							// Tag keeps the value read from the record and Value becomes the
							// pending one; a non-null Tag is what later produces the tooltip.
							cell.Tag = cell.Value;

							// Here item.Column is a zero-based grid index, not a record field
							// number; a pending integer that fails to parse or equals
							// Int32.MinValue shows as empty.
							switch (columnTypes[item.Column][0])
							{
								case 'i':
								case 'I':
								case 'j':
								case 'J':
									int val;
									if (Int32.TryParse(item.Value, out val))
										cell.Value = val == Int32.MinValue ? null : (object)val;
									else
										cell.Value = null;
									break;
								default:
									cell.Value = item.Value;
									break;
							}
						}
					}

					Rows.Add(row);
				}
			}
		}

		void TableGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];

			// The tooltip shows the pending value, then the original in parentheses on a second
			// line.
			if (cell.Tag != null)
				cell.ToolTipText = String.Format("{0}\n({1})",
					LimitLength(cell.Value, MaxToolTip), LimitLength(cell.Tag, MaxToolTip));
		}

		/// <summary>
		/// Returns an empty string for null; longer text is cut to length minus three characters
		/// plus three dots, so 300 characters with length 255 become 252 characters plus dots, 255
		/// in all.
		/// </summary>
		string LimitLength(object value, int length)
		{
			if (value == null)
				return string.Empty;
			string s = value.ToString();
			if (s.Length > length && length > 3)
				s = s.Substring(0, length - 3) + "...";
			return s;
		}
	}

	public class MsiRecordStyleEventArgs : EventArgs
	{
		private Msi.IRecord _record;
		private bool _includeRow = false;
		public DataGridViewCellStyle[] CellStyles;

		public Msi.IRecord Record
		{
			get { return _record; }
			set { _record = value; }
		}

		public bool IncludeRow
		{
			get { return _includeRow; }
			set { _includeRow = value; }
		}
	}

	/// <summary>
	/// Forwards every IRecord member to the wrapped record; Dispose disposes the wrapped record
	/// when it is IDisposable.
	/// </summary>
	public class MsiRecordWrapper
		: Msi.IRecord, IDisposable
	{
		private Msi.IRecord Record;

		public MsiRecordWrapper(Msi.IRecord record)
		{
			Record = record;
		}

		public void ClearData()
		{
			Record.ClearData();
		}

		public int DataSize(int Field)
		{
			return Record.DataSize(Field);
		}

		public int FieldCount
		{
			get { return Record.FieldCount; }
		}

		public int GetInteger(int Field)
		{
			return Record.GetInteger(Field);
		}

		public string GetString(int Field)
		{
			return Record.GetString(Field);
		}

		public bool IsNull(int Field)
		{
			return Record.IsNull(Field);
		}

		public byte[] ReadStream(int Field, int BufferSize)
		{
			return Record.ReadStream(Field, BufferSize);
		}

		public byte[] ReadStream(int Field)
		{
			return Record.ReadStream(Field);
		}

		public void SetInteger(int Field, int Value)
		{
			Record.SetInteger(Field, Value);
		}

		public void SetStream(int Field, string FilePath)
		{
			Record.SetStream(Field, FilePath);
		}

		public void SetString(int Field, string Value)
		{
			Record.SetString(Field, Value);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			IDisposable thisRecord = Record as IDisposable;
			if (thisRecord != null)
			{
				thisRecord.Dispose();
				thisRecord = null;
			}
		}
	}

	/// <summary>
	/// A new Msi.Record with the given field count and nothing added.
	/// </summary>
	public class MsiAddedRecord : Msi.Record
	{
		public MsiAddedRecord(int length)
			: base(length)
		{ }
	}

	/// <summary>
	/// Adds nothing to the wrapper beyond its type.
	/// </summary>
	public class MsiDeletedRecord : MsiRecordWrapper
	{
		public MsiDeletedRecord(Msi.IRecord record) : base(record) { }
	}

	public class MsiColumnModification
	{
		private int _column;
		private string _name;
		private string _value;
		public int Column { get { return _column; } }
		public string Name { get { return _name; } }
		public string Value { get { return _value; } }

		public MsiColumnModification(int column, string name, string value)
		{
			_column = column;
			_name = name;
			_value = value;
		}
	}

	/// <summary>
	/// Enumerates its column modifications in the order given; RefreshTable applies them over the
	/// values read from the wrapped record.
	/// </summary>
	public class MsiModifiedRecord : MsiRecordWrapper, IEnumerable<MsiColumnModification>
	{
		private List<MsiColumnModification> Modifications = new List<MsiColumnModification>();

		public MsiModifiedRecord(Msi.Record record, params MsiColumnModification[] modifications)
			: base(record)
		{
			Modifications.AddRange(modifications);
		}

		public MsiModifiedRecord(Msi.Record record, IEnumerable<MsiColumnModification> modifications)
			: base(record)
		{
			Modifications.AddRange(modifications);
		}

		#region IEnumerable<MsiColumnModification> Members
		public IEnumerator<MsiColumnModification> GetEnumerator()
		{
			return Modifications.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
