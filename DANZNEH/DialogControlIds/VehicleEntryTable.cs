/*
 * Describes a table definition: the constructor sets the table's template name, base name and
 * year-affix flag, registers each column with its SqlDbType and size values, and then attaches two
 * single-column ascending indexes. All the work happens in the constructor, so a new
 * VehicleEntryTable is fully populated as soon as it exists. Its state lives only in what the Add
 * calls register and in the Indexes collection, both reached through the TableDefinition base.
 */
using XSharp;
using System;

/// <summary>
/// Subclass of TableDefinition whose only member is the constructor below.
/// </summary>
public class VehicleEntryTable : TableDefinition {
	public VehicleEntryTable(params XSharp.__Usual[] x) {
		// The template name and the base name are set as separate strings, so changing one leaves
		// the other as it is.
		this.TemplateName = "Vjazd_1";
		this.TableBaseName = "Vjazd";
		this.YearAffix = true;
		// Tmst is the only column added through the nineteen-argument overload. It passes 24 as
		// its short size value and true as the thirteenth argument, which none of the shorter
		// calls below set.
		this.Add("Tmst", System.Data.SqlDbType.@Char, false, false, false, 0, 0, false, false, (short) 24, (byte) 0, (byte) 0, true, false, false, null, null, false, false);
		// The remaining columns use the seven-argument overload: name, SqlDbType, a flag, a short,
		// two bytes and a final flag. Int columns such as Rodcis and Rodcis1 pass zero for all
		// three size values.
		this.Add("Rodcis", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false);
		this.Add("Rodcis1", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false);
		this.Add("Priezvisko", System.Data.SqlDbType.@Char, false, (short) 100, (byte) 0, (byte) 0, false);
		this.Add("KS", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("Prav", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ComboPopis", System.Data.SqlDbType.@Char, false, (short) 100, (byte) 0, (byte) 0, false);
		this.Add("Datum", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		// Decimal columns set the third argument to true, leave the short at zero and pass two
		// byte values. Poplatok takes 14 and 2, the same pair repeated for Ulava through Spolu,
		// while UlavaPerc uses 4 and 1.
		this.Add("Poplatok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("UlavaPerc", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 4, (byte) 1, false);
		this.Add("Ulava", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("P_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("UhrP_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("ZvysP_Dan", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("Pokuty", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("UhrPok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("ZvysPok", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("Spolu", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		// Character columns pass their size value in the short and zero in both bytes; Pozn at 400
		// and EvidCislo at 500 are the widest.
		this.Add("Pozn", System.Data.SqlDbType.@Char, false, (short) 400, (byte) 0, (byte) 0, false);
		this.Add("Sadzba", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 8, (byte) 3, false);
		this.Add("Pocet", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 5, (byte) 0, false);
		this.Add("DatumOd", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("DatumDo", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("PocetDni", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false);
		this.Add("PocetVozidiel", System.Data.SqlDbType.Int, false, (short) 0, (byte) 0, (byte) 0, false);
		this.Add("CZaznamu", System.Data.SqlDbType.@Char, false, (short) 25, (byte) 0, (byte) 0, false);
		this.Add("EvidCislo", System.Data.SqlDbType.@Char, false, (short) 500, (byte) 0, (byte) 0, false);
		this.Add("Ulica", System.Data.SqlDbType.@Char, false, (short) 100, (byte) 0, (byte) 0, false);
		this.Add("ChkPausal", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		// Karta uses 13 and 2 rather than the 14 and 2 of the other columns with a second byte of
		// 2.
		this.Add("Karta", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 13, (byte) 2, false);
		this.Add("ChkPracDni", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkZapisDni", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkSpis", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkPondelok", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkUtorok", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkStreda", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkStvrtok", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkPiatok", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ChkSobota", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		// Popis_WS is the only VarChar column; every other text column is declared as Char.
		this.Add("Popis_WS", System.Data.SqlDbType.VarChar, false, (short) 100, (byte) 0, (byte) 0, false);
		this.Add("Typ_WS", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("ID_UPVS", System.Data.SqlDbType.@Char, false, (short) 20, (byte) 0, (byte) 0, false);
		this.Add("DatumPodania", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("CasPodania", System.Data.SqlDbType.@Char, false, (short) 20, (byte) 0, (byte) 0, false);
		this.Add("FormaVystupu", System.Data.SqlDbType.@Char, false, (short) 25, (byte) 0, (byte) 0, false);
		this.Add("DatumPrevzatia", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("DatumNotifikacie", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("Parkovanie", System.Data.SqlDbType.@Char, false, (short) 50, (byte) 0, (byte) 0, false);
		this.Add("PoplatokPredZanikom", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 14, (byte) 2, false);
		this.Add("DatumDoPredZanikom", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("ChkZanik", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		this.Add("DatumOznameniaZaniku", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("DatumOznameniaVzniku", System.Data.SqlDbType.@Char, false, (short) 10, (byte) 0, (byte) 0, false);
		this.Add("ChkNedela", System.Data.SqlDbType.@Char, false, (short) 3, (byte) 0, (byte) 0, false);
		// RokOznamenia and CisloZaznamuOznamenia pass zero as the second byte, as Pocet does,
		// unlike the other Decimal columns.
		this.Add("RokOznamenia", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 4, (byte) 0, false);
		this.Add("CisloZaznamuOznamenia", System.Data.SqlDbType.Decimal, true, (short) 0, (byte) 12, (byte) 0, false);
		// Each index is built the same way: a new HelperSQLIndex is named after its single column,
		// given that column in ascending order and appended to Indexes. The column names passed to
		// AddIndexColumn match columns added above; Rodcis and Priezvisko both do.
		ISSAMO.SQL.MSSQL.HelperSQLIndex helperSQLIndex = new ISSAMO.SQL.MSSQL.HelperSQLIndex();
		helperSQLIndex.Name = "Rodcis";
		helperSQLIndex.AddIndexColumn("Rodcis", ISSAMO.SQL.MSSQL.SQLColumnSortDirection.@ASC);
		this.Indexes.Add(helperSQLIndex);
		// Priezvisko gets its own index with the same one-column ascending layout as Rodcis.
		ISSAMO.SQL.MSSQL.HelperSQLIndex helperSQLIndex2 = new ISSAMO.SQL.MSSQL.HelperSQLIndex();
		helperSQLIndex2.Name = "Priezvisko";
		helperSQLIndex2.AddIndexColumn("Priezvisko", ISSAMO.SQL.MSSQL.SQLColumnSortDirection.@ASC);
		this.Indexes.Add(helperSQLIndex2);
	}
}
