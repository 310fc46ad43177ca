/*
 * Describes one database table: the constructor registers every column through the inherited Add,
 * in a fixed order, with an SqlDbType and a row of further positional settings. It then builds
 * three indexes with HelperSQLIndex and appends them to the inherited Indexes collection. All of
 * this runs at construction, so a new instance already holds the full column list and its indexes
 * and needs no further calls. The indexes name their columns only by string, so they depend on the
 * column names registered earlier in the same constructor.
 */
using System;
using System.Data;
using XSharp;
using XSharp.Internal;
using ISSAMO.SQL.MSSQL;

/// <summary>
/// Uses TableDefinition for TemplateName, TableBaseName, Add and Indexes; this class only fills
/// them in.
/// </summary>
public class Splatky : TableDefinition
{
    /// <summary>
    /// The X# ClipperCallingConvention attribute with an empty name list lets the constructor be
    /// called in the untyped Clipper style, with any number of __Usual values gathered into args.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public Splatky(params __Usual[] args)
    {
        // Both names get the same string before any column is added; changing one without the
        // other makes the template name and the table base name differ.
        TemplateName = "Splatky";
        TableBaseName = "Splatky";
        // Each Add call passes the column name, its SqlDbType and seventeen more positional values
        // in one shared layout. Char columns put false in the third position, a nonzero value in
        // the tenth (24 here) and zeros in the eleventh and twelfth. Decimal columns put true in
        // the third, zero in the tenth and a pair such as 14 and 2 in the eleventh and twelfth. A
        // new column should copy the layout of an existing row of the same type.
        Add("Tmst", SqlDbType.Char, false, false, false, 0, 0, false, false, 24, 0, 0, false, false, false, null, null, false, false);
        // Rodcis and Pov_Rodcis are the only Int columns; like Char columns they pass false in the
        // third position, but they pass zero in the tenth, eleventh and twelfth.
        Add("Rodcis", SqlDbType.Int, false, false, false, 0, 0, false, false, 0, 0, 0, false, false, false, null, null, false, false);
        Add("Priezv", SqlDbType.Char, false, false, false, 0, 0, false, false, 20, 0, 0, false, false, false, null, null, false, false);
        Add("KS", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("Prav", SqlDbType.Char, false, false, false, 0, 0, false, false, 3, 0, 0, false, false, false, null, null, false, false);
        Add("Priezvisko", SqlDbType.Char, false, false, false, 0, 0, false, false, 100, 0, 0, false, false, false, null, null, false, false);
        // Every Decimal column from Suma down to Ulava passes 14 and 2 in the eleventh and twelfth
        // positions.
        Add("Suma", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvysok", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        // Pocet is registered as Char with 2 in the tenth position, not as Int or Decimal, so its
        // values go through the definition as character data.
        Add("Pocet", SqlDbType.Char, false, false, false, 0, 0, false, false, 2, 0, 0, false, false, false, null, null, false, false);
        // Spl1 to Spl13, SplZvys1 to SplZvys13 and DatSpl1 to DatSpl13 form three parallel runs of
        // thirteen numbered columns: the first two Decimal with 14 and 2, the third Char with 10.
        // Adding a fourteenth entry to one run and not the others breaks that shared numbering.
        Add("Spl1", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl2", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl3", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl4", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl5", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl6", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl7", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl8", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl9", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl10", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl11", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl12", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Spl13", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys1", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys2", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys3", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys4", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys5", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys6", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys7", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys8", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys9", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys10", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys11", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys12", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("SplZvys13", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("DatSpl1", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl2", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl3", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl4", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl5", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl6", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl7", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl8", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl9", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl10", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl11", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl12", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("DatSpl13", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        // A_Rok is Char with 4 in the tenth position rather than a number type.
        Add("A_Rok", SqlDbType.Char, false, false, false, 0, 0, false, false, 4, 0, 0, false, false, false, null, null, false, false);
        Add("Preplatok", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Uhrady", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("PovSpl", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        Add("Ulava", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 14, 2, false, false, false, null, null, false, false);
        // DatStorno uses the same Char layout with 10 as the DatSpl columns, and
        // SplatkaBezPrepoctu uses the same 3 as Prav.
        Add("DatStorno", SqlDbType.Char, false, false, false, 0, 0, false, false, 10, 0, 0, false, false, false, null, null, false, false);
        Add("SplatkaBezPrepoctu", SqlDbType.Char, false, false, false, 0, 0, false, false, 3, 0, 0, false, false, false, null, null, false, false);
        Add("Pov_Rodcis", SqlDbType.Int, false, false, false, 0, 0, false, false, 0, 0, 0, false, false, false, null, null, false, false);
        Add("ID_MCasti", SqlDbType.Char, false, false, false, 0, 0, false, false, 4, 0, 0, false, false, false, null, null, false, false);
        // The eight Suma-prefixed columns from here on pass 16 and 3 instead of 14 and 2, except
        // Suma3 with 15 and 3, so copying a row from the earlier Decimal group into this one
        // changes those two values.
        Add("SumaByty", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("SumaStavby", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("SumaPozemky", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("SumaBSP", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("Suma3", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 15, 3, false, false, false, null, null, false, false);
        Add("Suma_AUP", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("Suma_AUZ", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("Suma_Pes", SqlDbType.Decimal, true, false, false, 0, 0, false, false, 0, 16, 3, false, false, false, null, null, false, false);
        Add("CISKON", SqlDbType.Char, false, false, false, 0, 0, false, false, 25, 0, 0, false, false, false, null, null, false, false);
        // One f_index variable serves all three indexes. Each new HelperSQLIndex replaces the
        // reference only after the previous one has gone to Indexes.Add, so moving a new line
        // above an Add would drop that index from the collection.
        HelperSQLIndex f_index;
        f_index = new HelperSQLIndex();
        // Spl1 here is an index name, separate from the Decimal column also called Spl1; this
        // index covers Rodcis then KS.
        f_index.Name = "Spl1";
        // Index columns are named by string and must match names given to Add above. Renaming
        // Rodcis or KS in the column list without changing these strings leaves the index naming a
        // column the table no longer has.
        f_index.AddIndexColumn("Rodcis", SQLColumnSortDirection.Ascending);
        f_index.AddIndexColumn("KS", SQLColumnSortDirection.Ascending);
        Indexes.Add(f_index);
        // Spl2 starts with the same Rodcis column as Spl1 and puts Suma between Rodcis and KS, so
        // the call order here, not name order, sets the sequence given to the index.
        f_index = new HelperSQLIndex();
        f_index.Name = "Spl2";
        f_index.AddIndexColumn("Rodcis", SQLColumnSortDirection.Ascending);
        f_index.AddIndexColumn("Suma", SQLColumnSortDirection.Ascending);
        f_index.AddIndexColumn("KS", SQLColumnSortDirection.Ascending);
        Indexes.Add(f_index);
        // Spl3 covers only Prav, the Char column registered with 3 in the tenth position.
        f_index = new HelperSQLIndex();
        f_index.Name = "Spl3";
        f_index.AddIndexColumn("Prav", SQLColumnSortDirection.Ascending);
        // Across the constructor Indexes.Add runs three times, appending entries in the order
        // Spl1, Spl2, Spl3.
        Indexes.Add(f_index);
    }
}
