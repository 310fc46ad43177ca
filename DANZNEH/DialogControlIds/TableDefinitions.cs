/// <summary>
/// Maps a definition name to a new table definition: "Odpady_1", "Odpady_2" or "Vjazd_1" (a
/// VehicleEntryTable). The comparison is case-sensitive, and any other name, including null,
/// returns null.
/// </summary>
public class TableDefinitions
{
    public virtual ISSAMO.SQL.MSSQL.HelperSQLTable GetTableDefinition(string definitionName)
    {
        ISSAMO.SQL.MSSQL.HelperSQLTable retVal = null;
        
        if (definitionName == "Odpady_1") {
            retVal = new Odpady_1();
        } else if (definitionName == "Odpady_2") {
            retVal = new Odpady_2();
        } else if (definitionName == "Vjazd_1") {
            retVal = new VehicleEntryTable();
        }
        
		return retVal;
    }
}
