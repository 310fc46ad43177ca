// Stand-in for ISSAMO.SQL.MSSQL (the SQL Server table-definition helper): a table template keeps its columns and indexes.
using System.Collections.Generic;
using System.Data;

namespace ISSAMO.SQL.MSSQL
{
	public enum SQLColumnSortDirection
	{
		Ascending,
		Descending,
		ASC = Ascending,
		DESC = Descending
	}

	public partial class HelperSQLColumn
	{
		public string Name;
		public SqlDbType Type;
		public bool Identity;
		public short Length;
		public byte Precision, Scale;
		public bool Nullable;
		public string Default;
	}

	public partial class HelperSQLIndex
	{
		public string Name = "";
		public List<KeyValuePair<string, SQLColumnSortDirection>> Columns = new List<KeyValuePair<string, SQLColumnSortDirection>>();
		public List<string> IncludeColumns = new List<string>();

		public void AddIndexColumn(string cName, SQLColumnSortDirection nSort) => Columns.Add(new KeyValuePair<string, SQLColumnSortDirection>(cName, nSort));

		public void AddIncludeColumn(string cName) => IncludeColumns.Add(cName);
	}

	public partial class HelperSQLTable
	{
		public List<HelperSQLColumn> Columns = new List<HelperSQLColumn>();
		public List<HelperSQLIndex> Indexes = new List<HelperSQLIndex>();

		public void Add(string cName, SqlDbType nType, bool lDecimal, short nLength, byte nPrecision, byte nScale, bool lNullable, object oDefault = null)
		{
			Columns.Add(new HelperSQLColumn { Name = cName, Type = nType, Length = nLength, Precision = nPrecision, Scale = nScale, Nullable = lNullable, Default = oDefault as string });
		}

		public void Add(string cName, SqlDbType nType, bool lDecimal, bool lKey, bool lIdentity, int nSeed, int nStep, bool l8, bool l9, short nLength, byte nPrecision,
			byte nScale, bool l13, bool l14, bool lNullable, object o16, string cDefault, bool l18, bool l19)
		{
			Columns.Add(new HelperSQLColumn { Name = cName, Type = nType, Identity = lIdentity, Length = nLength, Precision = nPrecision, Scale = nScale, Nullable = lNullable, Default = cDefault });
		}
	}
}
