/*
 * Describes the TlaclibText table for the SQL helper: an Id column, a creation timestamp, seven
 * VarChar key columns, a Text column, and one composite index. YearAffix is never set, so it keeps
 * its default false.
 */
using XSharp;

public class TlaclibText : TableDefinition
{
	/// <summary>
	/// Every column uses the long Add overload, which the Odpady templates use only for Tmst and a
	/// few added columns.
	/// </summary>
	public TlaclibText(params __Usual[] x) : base()
	{
        this.TemplateName   = "TlaclibText";
        this.TableBaseName  = "TlaclibText";

        // Id is the only column that passes true with 1 and 1 in the fifth to seventh arguments.
        Add("Id", System.Data.SqlDbType.Int, false, false, true, 1, 1, false, false, (short) 0, (byte) 0, (byte) 0, false, false, false, null, null, false, false);
		// "(getdate())" is the SQL Server function for the current date and time. It is passed
		// with true in the next-to-last argument, like the Odpady_2 columns with "(0)".
		Add("Vytvorene", System.Data.SqlDbType.DateTime, false, false, false, 0, 0, false, false, (short) 0, (byte) 0, (byte) 0, false, false, false, null, "(getdate())", true, false);
		// Sekcia through DruhDokladu are VarChar columns of 10 to 50 characters. All of them, and
		// only them, pass true as the third argument from the end.
		Add("Sekcia", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 25, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		Add("Znacka", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 25, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		Add("KS", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 10, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		Add("Rozdel", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 10, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		Add("Kod", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 50, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		Add("OsobaPrav", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 10, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		Add("DruhDokladu", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 50, (byte) 0, (byte) 0, false, false, true, null, null, false, false);
		// Text is the widest column at 4000 characters. It carries "('')" and is not part of the
		// index.
		Add("Text", System.Data.SqlDbType.VarChar, false, false, false, 0, 0, false, false, (short) 4000, (byte) 0, (byte) 0, false, false, false, null, "('')", true, false);

		// The index is ordered by Sekcia, then Znacka. The five include columns are stored in the
		// index leaf, as SQL Server does for INCLUDE columns, so a lookup by Sekcia and Znacka can
		// read them without the table. Text is left out.
		var indexSekcia_Znacka = new ISSAMO.SQL.MSSQL.HelperSQLIndex();
		indexSekcia_Znacka.Name = "Sekcia_Znacka";
		indexSekcia_Znacka.AddIndexColumn("Sekcia", ISSAMO.SQL.MSSQL.SQLColumnSortDirection.Ascending);
		indexSekcia_Znacka.AddIndexColumn("Znacka", ISSAMO.SQL.MSSQL.SQLColumnSortDirection.Ascending);
		indexSekcia_Znacka.AddIncludeColumn("KS");
		indexSekcia_Znacka.AddIncludeColumn("Rozdel");
		indexSekcia_Znacka.AddIncludeColumn("Kod");
		indexSekcia_Znacka.AddIncludeColumn("OsobaPrav");
		indexSekcia_Znacka.AddIncludeColumn("DruhDokladu");
		Indexes.Add(indexSekcia_Znacka);
    }
}
