/*
 * Adds a template name, a base table name and a YearAffix flag to HelperSQLTable.
 */
using ISSAMO.SQL.MSSQL;

public class TableDefinition : ISSAMO.SQL.MSSQL.HelperSQLTable
{
	public string TemplateName = "";
	public string TableBaseName = "";
	public bool YearAffix;

	public TableDefinition() : base()
	{
		return;
	}
}
