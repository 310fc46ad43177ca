/*
 * Describes one yearly variant of the "Odpady" table for the SQL helper: a template name, the
 * shared base table name, 36 columns and two indexes. TableDefinitions creates it for the name
 * "Odpady_1". Odpady_2 describes the same base table with a different column list.
 */
using XSharp;

public class Odpady_1 : TableDefinition
{
	/// <summary>
	/// All work happens in the constructor. Columns are added in the order they are listed here,
	/// then the indexes. The params arguments are ignored.
	/// </summary>
	public Odpady_1(params __Usual[] x) : base()
	{
        this.TemplateName   = "Odpady_1";
        this.TableBaseName  = "Odpady";
        // Set here and in Odpady_2 but not in TlaclibText, which keeps the default false. The code
        // that reads this flag is not part of these files.
        this.YearAffix      = true;

        // Tmst goes through the long overload of Add with a length of 24. Every other column here
        // uses the short overload.
        Add("Tmst", System.Data.SqlDbType.Char, false, false, false, 0, 0, false, false, (short) 24, (byte) 0, (byte) 0, true, false, false, null, null, false, false);
		// In the short overload the arguments follow the column type. Char columns give a length
		// as the short, for example 45 for Priezvisko. Decimal columns pass true as the third
		// argument and give a pair of bytes, for example 11 and 4 for Sadzba. Int columns pass
		// zeros.
		Add("Rodcis", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Priezvisko", System.Data.SqlDbType.Char, false, (short) 45, (byte) 0, (byte) 0, false, null);
		Add("KS", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Prav", System.Data.SqlDbType.Char, false, (short) 3, (byte) 0, (byte) 0, false, null);
		Add("Rodcis1", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("A_Rok", System.Data.SqlDbType.Char, false, (short) 4, (byte) 0, (byte) 0, false, null);
		Add("Ulica", System.Data.SqlDbType.Char, false, (short) 32, (byte) 0, (byte) 0, false, null);
		Add("CFaktury", System.Data.SqlDbType.Char, false, (short) 20, (byte) 0, (byte) 0, false, null);
		Add("Typ_Odpad", System.Data.SqlDbType.Char, false, (short) 40, (byte) 0, (byte) 0, false, null);
		Add("Pocet", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		// Odpady_2 gives Sadzba 6 as its second byte, against 4 here, so the two variants do not
		// match on this column.
		Add("Sadzba", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 11, (byte) 4, false, null);
		Add("DatVyst", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Mnozstvo", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Od1", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Do1", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Ulava", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("DatStorno", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Korekcia", System.Data.SqlDbType.Char, false, (short) 3, (byte) 0, (byte) 0, false, null);
		Add("Stolicky", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 5, (byte) 0, false, null);
		Add("P_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("UhrP_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("ZvysP_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Pozn", System.Data.SqlDbType.Char, false, (short) 60, (byte) 0, (byte) 0, false, null);
		Add("Poplatok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Spolu", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("PocetNadob", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Poc_Nadob", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Odberatel", System.Data.SqlDbType.Char, false, (short) 20, (byte) 0, (byte) 0, false, null);
		Add("Pocet25", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 8, (byte) 2, false, null);
		Add("PocetNad", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Poplatok1", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 12, (byte) 2, false, null);
		Add("Poplatok2", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 12, (byte) 2, false, null);
		Add("CMBPripojenie", System.Data.SqlDbType.Char, false, (short) 20, (byte) 0, (byte) 0, false, null);
		Add("OdbMiesto", System.Data.SqlDbType.Char, false, (short) 100, (byte) 0, (byte) 0, false, null);
		Add("Plomba", System.Data.SqlDbType.Char, false, (short) 100, (byte) 0, (byte) 0, false, null);

		// Two single-column ascending indexes, Rodcis and Priezvisko, each named after its column.
		// Odpady_2 declares the same pair.
		var indexRodcis = new ISSAMO.SQL.MSSQL.HelperSQLIndex();
		indexRodcis.Name = "Rodcis";
		indexRodcis.AddIndexColumn("Rodcis", ISSAMO.SQL.MSSQL.SQLColumnSortDirection.Ascending);
		Indexes.Add(indexRodcis);
		
		var indexPriezvisko = new ISSAMO.SQL.MSSQL.HelperSQLIndex();
		indexPriezvisko.Name = "Priezvisko";
		indexPriezvisko.AddIndexColumn("Priezvisko", ISSAMO.SQL.MSSQL.SQLColumnSortDirection.Ascending);
		Indexes.Add(indexPriezvisko);
    }
}
