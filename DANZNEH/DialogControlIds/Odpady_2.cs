/*
 * Describes a second variant of the yearly "Odpady" table under the template name "Odpady_2". It
 * keeps the Rodcis and Priezvisko indexes of Odpady_1 but adds columns, including Pokuty, PocetA,
 * PocetB, Druh and CBytu. It also adds five columns at the end that use the long Add overload.
 * TableDefinitions creates it for the name "Odpady_2".
 */
using XSharp;

public class Odpady_2 : TableDefinition
{
	/// <summary>
	/// All columns and indexes are added in the constructor, in the order they are listed. The
	/// params arguments are ignored.
	/// </summary>
	public Odpady_2(params __Usual[] x) : base()
	{
        this.TemplateName   = "Odpady_2";
        // Same base name as Odpady_1, so the two templates describe alternative layouts of the
        // same table.
        this.TableBaseName  = "Odpady";
        this.YearAffix      = true;

        Add("Tmst", System.Data.SqlDbType.Char, false, false, false, 0, 0, false, false, (short) 24, (byte) 0, (byte) 0, true, false, false, null, null, false, false);
		Add("Rodcis", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		// Priezv is 35 characters wide. It sits beside the 45-character Priezvisko column further
		// down, and the name index is built on Priezvisko, not Priezv.
		Add("Priezv", System.Data.SqlDbType.Char, false, (short) 35, (byte) 0, (byte) 0, false, null);
		Add("KS", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Prav", System.Data.SqlDbType.Char, false, (short) 3, (byte) 0, (byte) 0, false, null);
		Add("Rodcis1", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("A_Rok", System.Data.SqlDbType.Char, false, (short) 4, (byte) 0, (byte) 0, false, null);
		Add("Ulica", System.Data.SqlDbType.Char, false, (short) 32, (byte) 0, (byte) 0, false, null);
		Add("Pocet", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Typ_Odpad", System.Data.SqlDbType.Char, false, (short) 40, (byte) 0, (byte) 0, false, null);
		// Sadzba here passes 11 and 6 as its decimal bytes, against 11 and 4 in Odpady_1. Sadzba1
		// adds a second rate column with 8 and 3.
		Add("Sadzba", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 11, (byte) 6, false, null);
		Add("P_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("UhrP_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("ZvysP_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Pokuty", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("UhrPok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("ZvysPok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Spolu", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Priezvisko", System.Data.SqlDbType.Char, false, (short) 45, (byte) 0, (byte) 0, false, null);
		Add("Pozn", System.Data.SqlDbType.Char, false, (short) 60, (byte) 0, (byte) 0, false, null);
		Add("DatVyst", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("LozkoKap", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Mnozstvo", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("Od1", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Do1", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("PovPopl", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Ulava", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("DatStorno", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Sadzba1", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 8, (byte) 3, false, null);
		Add("PocetA", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("PocetB", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false, null);
		Add("DruhNadoby", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("Korekcia", System.Data.SqlDbType.Char, false, (short) 3, (byte) 0, (byte) 0, false, null);
		Add("Stolicky", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 5, (byte) 0, false, null);
		Add("PoplNadoba", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Poplatok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("PoplUloz", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false, null);
		Add("Druh", System.Data.SqlDbType.Char, false, (short) 2, (byte) 0, (byte) 0, false, null);
		Add("SupCis", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		Add("CBytu", System.Data.SqlDbType.Char, false, (short) 10, (byte) 0, (byte) 0, false, null);
		// The last five columns use the long overload. Each passes a parenthesized expression
		// string, "(0)" or "(1)", followed by true in the next-to-last argument. TlaclibText uses
		// the same pattern with "(getdate())" and "('')".
		Add("PoplManipul", System.Data.SqlDbType.Decimal, true, false, false, 0, 0, false, false, (short) 0, (byte) 14, (byte) 2, false, false, false, null, "(0)", true, false);
		Add("PoplOstatne", System.Data.SqlDbType.Decimal, true, false, false, 0, 0, false, false, (short) 0, (byte) 14, (byte) 2, false, false, false, null, "(0)", true, false);
		// PodielACit and PodielAMen carry "(1)" rather than "(0)", unlike the other three columns
		// in this group.
		Add("PodielACit", System.Data.SqlDbType.Int, false, false, false, 0, 0, false, false, (short) 0, (byte) 0, (byte) 0, false, false, false, null, "(1)", true, false);
		Add("PodielAMen", System.Data.SqlDbType.Int, false, false, false, 0, 0, false, false, (short) 0, (byte) 0, (byte) 0, false, false, false, null, "(1)", true, false);
		Add("UlavaPerc", System.Data.SqlDbType.Int, false, false, false, 0, 0, false, false, (short) 0, (byte) 0, (byte) 0, false, false, false, null, "(0)", true, false);

		// The index columns must match names added above. Priezvisko exists here as the
		// 45-character column.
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
