/*
 * A table that CompareTransform dropped from the comparison because its schema differs between the
 * two databases. Column is the column number the engine named, or 0 when only the table is known.
 */
namespace MsiDiff
{
	class SchemaConflict
	{
		public readonly string Table;
		public readonly int Column;

		public SchemaConflict(string table, int column)
		{
			Table=table;
			Column=column;
		}

		public override string ToString()
		{
			return Column==0 ? "Schema conflict: table "+Table : string.Format("Schema conflict: table {0}, column {1}", Table, Column);
		}
	}
}
