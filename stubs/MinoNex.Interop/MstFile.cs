/*
 * Part of the stand-in for the maker's managed Windows Installer wrapper (see README): the Windows
 * Installer transform file (.mst) read and written in managed code with OpenMcdf, because libmsi
 * cannot. A transform is a compound file (CLSID 000C1082) holding a string pool (_StringPool,
 * _StringData), one stream per changed table and one stream per binary value ("Table.Key1.Key2").
 * Each row of a table stream starts with a 16-bit mask: low bit set = the first (mask >> 8) columns
 * follow (an insert, or a full update); 0 = a delete, only the keys follow; otherwise the keys plus
 * each column i whose bit (1 << i) is set follow (an update). _Tables and _Columns rows carry the
 * schema changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OpenMcdf;

namespace MinoNex.Interop.Msi
{
	internal class MstColumn
	{
		public string Name;
		public int Type;	// as in _Columns.Type: width in the low byte, 0x0100 valid, 0x0800 string, 0x1000 nullable, 0x2000 key

		public MstColumn(string name, int type)
		{
			Name = name;
			Type = type;
		}

		public bool IsKey { get { return (Type & 0x2000) != 0; } }
		public bool IsBinary { get { return (Type & ~0x1000 & 0xFFFF) == 0x0900; } }
		public bool IsString { get { return (Type & 0x0800) != 0 && !IsBinary; } }
	}

	// Values hold null, int, string or byte[], one per column of the table; Mask is as in the file.
	internal class MstRow
	{
		public int Mask;
		public object[] Values;

		public MstRow(int mask, object[] values)
		{
			Mask = mask;
			Values = values;
		}

		public bool Has(List<MstColumn> columns, int i)
		{
			if ((Mask & 1) != 0)
			{
				return i < (Mask >> 8);
			}
			return columns[i].IsKey || (i < 16 && (Mask & (1 << i)) != 0);
		}
	}

	internal class MstTable
	{
		public string Name;
		public List<MstColumn> Columns;
		public List<MstRow> Rows = new List<MstRow>();

		public MstTable(string name, List<MstColumn> columns)
		{
			Name = name;
			Columns = columns;
		}

		public string StreamName(MstRow row)
		{
			StringBuilder name = new StringBuilder(Name);
			for (int i = 0; i < Columns.Count; i++)
			{
				if (Columns[i].IsKey)
				{
					name.Append('.').Append(Convert.ToString(row.Values[i]));
				}
			}
			return name.ToString();
		}
	}

	internal static class MstFile
	{
		public static readonly Guid TransformClsid = new Guid("000C1082-0000-0000-C000-000000000046");
		public const string Tables = "_Tables";
		public const string Columns = "_Columns";

		public static List<MstColumn> TablesColumns()
		{
			return new List<MstColumn> { new MstColumn("Name", 0x2D40) };
		}

		public static List<MstColumn> ColumnsColumns()
		{
			return new List<MstColumn> { new MstColumn("Table", 0x2D40), new MstColumn("Number", 0x2502),
				new MstColumn("Name", 0x0D40), new MstColumn("Type", 0x0502) };
		}

		// Stream names: 0x4840 starts a table's name; two characters of [0-9A-Za-z._] pack into one
		// character from 0x3800, a lone one maps from 0x4800.
		static int ToMime(char c)
		{
			if (c >= '0' && c <= '9') return c - '0';
			if (c >= 'A' && c <= 'Z') return c - 'A' + 10;
			if (c >= 'a' && c <= 'z') return c - 'a' + 36;
			if (c == '.') return 62;
			if (c == '_') return 63;
			return -1;
		}

		static char FromMime(int m)
		{
			return "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz._"[m];
		}

		public static string EncodeName(string name, bool table)
		{
			StringBuilder result = new StringBuilder();
			if (table)
			{
				result.Append((char)0x4840);
			}
			for (int i = 0; i < name.Length; i++)
			{
				int m = ToMime(name[i]);
				if (m < 0)
				{
					result.Append(name[i]);
					continue;
				}
				int next = i + 1 < name.Length ? ToMime(name[i + 1]) : -1;
				if (next >= 0)
				{
					result.Append((char)(0x3800 + m + (next << 6)));
					i++;
				}
				else
				{
					result.Append((char)(0x4800 + m));
				}
			}
			return result.ToString();
		}

		public static string DecodeName(string name)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in name)
			{
				if (c >= 0x3800 && c < 0x4800)
				{
					result.Append(FromMime((c - 0x3800) & 0x3F)).Append(FromMime(((c - 0x3800) >> 6) & 0x3F));
				}
				else if (c >= 0x4800 && c < 0x4840)
				{
					result.Append(FromMime(c - 0x4800));
				}
				else
				{
					result.Append(c);
				}
			}
			return result.ToString();
		}

		static Encoding TextEncoding(int codepage)
		{
			try
			{
				return codepage == 0 ? Encoding.UTF8 : Encoding.GetEncoding(codepage);
			}
			catch (Exception)
			{
				return Encoding.UTF8;
			}
		}

		static byte[] ReadAll(Storage storage, string name)
		{
			CfbStream stream;
			if (!storage.TryOpenStream(name, out stream))
			{
				return null;
			}
			using (stream)
			using (MemoryStream copy = new MemoryStream())
			{
				stream.CopyTo(copy);
				return copy.ToArray();
			}
		}

		static int ReadInt(byte[] data, int offset, int size)
		{
			int value = 0;
			for (int i = 0; i < size; i++)
			{
				value |= data[offset + i] << (8 * i);
			}
			return value;
		}

		static int ColumnSize(MstColumn column, int stringSize)
		{
			if (column.IsBinary)
			{
				return 2;
			}
			if (column.IsString)
			{
				return stringSize;
			}
			return (column.Type & 0xFF) <= 2 ? 2 : 4;
		}

		// Reads a transform. columnsOf gives a table's columns in the database the transform is read
		// against (empty when it has none); the transform's own _Columns rows are laid over them.
		public static List<MstTable> Read(string path, Func<string, List<MstColumn>> columnsOf)
		{
			using (RootStorage root = RootStorage.OpenRead(path))
			{
				byte[] pool = ReadAll(root, EncodeName("_StringPool", true)) ?? new byte[0];
				byte[] data = ReadAll(root, EncodeName("_StringData", true)) ?? new byte[0];
				int stringSize = pool.Length > 4 && (pool[3] & 0x80) != 0 ? 3 : 2;
				Encoding encoding = TextEncoding(pool.Length >= 4 ? ReadInt(pool, 0, 4) & 0x7FFFFFFF : 0);
				List<string> strings = new List<string> { null };
				for (int i = 4, offset = 0; i + 4 <= pool.Length; i += 4)
				{
					int length = ReadInt(pool, i, 2);
					int refs = ReadInt(pool, i + 2, 2);
					if (length == 0 && refs != 0 && i + 8 <= pool.Length)
					{
						i += 4;
						length = (refs << 16) | ReadInt(pool, i, 2);
					}
					strings.Add(length == 0 ? null : encoding.GetString(data, offset, length));
					offset += length;
				}

				List<string> names = new List<string>();
				foreach (EntryInfo entry in root.EnumerateEntries())
				{
					if (entry.Type == EntryType.Stream && entry.Name.Length > 0 && entry.Name[0] == (char)0x4840)
					{
						string name = DecodeName(entry.Name.Substring(1));
						if (name != "_StringPool" && name != "_StringData" && name != Tables && name != Columns)
						{
							names.Add(name);
						}
					}
				}

				List<MstTable> tables = new List<MstTable>();
				MstTable tablesTable = ReadTable(root, Tables, TablesColumns(), strings, stringSize);
				MstTable columnsTable = ReadTable(root, Columns, ColumnsColumns(), strings, stringSize);
				tables.Add(tablesTable);
				tables.Add(columnsTable);
				string last = null;
				int number = 0;
				foreach (MstRow row in columnsTable.Rows)
				{
					// a transform may leave the Number of a new table's columns null: they count up
					if (row.Mask == 0)
					{
						continue;
					}
					if ((string)row.Values[0] != last)
					{
						number = 0;
					}
					last = (string)row.Values[0];
					number = (int)(row.Values[1] = row.Values[1] ?? number + 1);
				}
				foreach (string name in names)
				{
					List<MstColumn> columns = new List<MstColumn>(columnsOf(name));
					foreach (MstRow row in columnsTable.Rows)
					{
						if (row.Mask == 0 || (string)row.Values[0] != name)
						{
							continue;
						}
						int n = (int)row.Values[1];
						MstColumn column = new MstColumn((string)row.Values[2], row.Values[3] == null ? 0 : (int)row.Values[3]);
						while (columns.Count < n)
						{
							columns.Add(null);
						}
						columns[n - 1] = column;
					}
					tables.Add(ReadTable(root, name, columns, strings, stringSize));
				}
				return tables;
			}
		}

		static MstTable ReadTable(RootStorage root, string name, List<MstColumn> columns, List<string> strings, int stringSize)
		{
			MstTable table = new MstTable(name, columns);
			byte[] raw = ReadAll(root, EncodeName(name, true));
			if (raw == null || columns.Contains(null))
			{
				return table;
			}
			for (int n = 0; n + 2 <= raw.Length;)
			{
				MstRow row = new MstRow(ReadInt(raw, n, 2), new object[columns.Count]);
				n += 2;
				for (int i = 0; i < columns.Count; i++)
				{
					if (!row.Has(columns, i))
					{
						continue;
					}
					int size = ColumnSize(columns[i], stringSize);
					if (n + size > raw.Length)
					{
						throw new InvalidDataException("Transform table " + name + " is cut short");
					}
					int value = ReadInt(raw, n, size);
					n += size;
					if (columns[i].IsBinary)
					{
						row.Values[i] = ReadAll(root, EncodeName(table.StreamName(row), false));
					}
					else if (columns[i].IsString)
					{
						row.Values[i] = value < strings.Count ? strings[value] : null;
					}
					else if (value != 0)
					{
						row.Values[i] = size == 2 ? value - 0x8000 : value ^ int.MinValue;
					}
				}
				table.Rows.Add(row);
			}
			return table;
		}

		// Writes a transform: each table with rows gets its stream, binary values their own streams.
		public static void Write(string path, IEnumerable<MstTable> tables)
		{
			Dictionary<string, int> ids = new Dictionary<string, int>();
			List<string> strings = new List<string>();
			List<int> refs = new List<int>();
			foreach (MstTable table in tables)
			{
				foreach (MstRow row in table.Rows)
				{
					for (int i = 0; i < table.Columns.Count; i++)
					{
						string s = row.Values[i] as string;
						if (!table.Columns[i].IsString || !row.Has(table.Columns, i) || string.IsNullOrEmpty(s))
						{
							continue;
						}
						int id;
						if (!ids.TryGetValue(s, out id))
						{
							ids[s] = id = strings.Count + 1;
							strings.Add(s);
							refs.Add(0);
						}
						refs[id - 1]++;
					}
				}
			}
			int stringSize = strings.Count >= 0xFFFF ? 3 : 2;

			using (RootStorage root = RootStorage.Create(path, OpenMcdf.Version.V3, StorageModeFlags.Transacted))
			{
				MemoryStream pool = new MemoryStream();
				MemoryStream data = new MemoryStream();
				WriteInt(pool, stringSize == 3 ? unchecked((int)0x80000000) : 0, 4);
				for (int i = 0; i < strings.Count; i++)
				{
					byte[] bytes = Encoding.UTF8.GetBytes(strings[i]);
					if (bytes.Length > 0xFFFF)
					{
						WriteInt(pool, (bytes.Length >> 16) << 16, 4);
					}
					WriteInt(pool, bytes.Length & 0xFFFF, 2);
					WriteInt(pool, Math.Min(refs[i], 0xFFFF), 2);
					data.Write(bytes, 0, bytes.Length);
				}
				WriteStream(root, EncodeName("_StringPool", true), pool.ToArray());
				WriteStream(root, EncodeName("_StringData", true), data.ToArray());

				foreach (MstTable table in tables)
				{
					if (table.Rows.Count == 0)
					{
						continue;
					}
					MemoryStream raw = new MemoryStream();
					foreach (MstRow row in table.Rows)
					{
						WriteInt(raw, row.Mask, 2);
						for (int i = 0; i < table.Columns.Count; i++)
						{
							if (!row.Has(table.Columns, i))
							{
								continue;
							}
							MstColumn column = table.Columns[i];
							object value = row.Values[i];
							int size = ColumnSize(column, stringSize);
							if (column.IsBinary)
							{
								if (value != null)
								{
									WriteStream(root, EncodeName(table.StreamName(row), false), (byte[])value);
								}
								WriteInt(raw, value == null ? 0 : 1, size);
							}
							else if (column.IsString)
							{
								WriteInt(raw, string.IsNullOrEmpty((string)value) ? 0 : ids[(string)value], size);
							}
							else if (value == null)
							{
								WriteInt(raw, 0, size);
							}
							else
							{
								WriteInt(raw, size == 2 ? (int)value + 0x8000 : (int)value ^ int.MinValue, size);
							}
						}
					}
					WriteStream(root, EncodeName(table.Name, true), raw.ToArray());
				}
				root.CLSID = TransformClsid;
				root.Commit();
			}
		}

		static void WriteInt(MemoryStream stream, int value, int size)
		{
			for (int i = 0; i < size; i++)
			{
				stream.WriteByte((byte)(value >> (8 * i)));
			}
		}

		static void WriteStream(Storage storage, string name, byte[] bytes)
		{
			using (CfbStream stream = storage.CreateStream(name))
			{
				stream.Write(bytes, 0, bytes.Length);
			}
		}
	}
}
