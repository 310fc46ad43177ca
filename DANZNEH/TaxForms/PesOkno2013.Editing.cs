/*
 * Implements the editing actions of the dog-tax form window. PrepocetDane totals the sub_PES rows
 * linked to the current record's tmst into the dog count, notes, assessment, relief and remaining
 * tax. PreValidate sets P_MainTMST from the form, then runs that recalculation in the
 * "[Pes-oprava]" window. Adding and deleting records run SQL through Owner and end with Commit or
 * Rollback, then reposition via Znova. Each of these actions shows the hourglass window with
 * "Info" and closes it with "hide".
 */
using System;
using XSharp;
using XSharp.Internal;
using Glob = Global.Functions;
using Util = UTILDZN.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The PesOkno_2013 DataWindow subclass.
/// </summary>
public partial class PesOkno2013 : VO.DataWindow
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a SQL string literal, and turns null
    /// into an empty string; for example O'Neil becomes O''Neil.
    /// </summary>
    private static string SqlQuote(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    [ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        int npocet = 0;
        int nPor;
        int nPorcis;
        string cPozn = "";
        string cQuery;
        __Float nCelkPredpis;

        // The table name carries the year suffix from G_ROK. Ordering by porcis keeps rows of the
        // same dog next to each other, which the counting below relies on.
        cQuery = " select porcis,poznamka from sub_PES" + Glob.G_ROK + " where tmst='" + SqlQuote(P_MainTMST) + "'";
        cQuery = cQuery + " order by porcis,id";

        VO.SQLSelect oSelect = new VO.SQLSelect(cQuery, Glob.oSpojenie1);
        oSelect.Execute();

        if (!(bool)Util.ShowSelError_xide(false, false, oSelect))
        {
            Util.OZT("Chyba pri výbere z poznámky", cQuery);
        }
        else
        {
            npocet = 0;
            // Starting at -1 makes the first row count as a new dog whenever its porcis is not -1.
            nPor = -1;
            while (!(bool)oSelect.EoF)
            {
                nPorcis = (int)oSelect.FIELDGET(ColumnSymbols._porcis);
                if (!RT.Empty(oSelect.FIELDGET(ColumnSymbols._poznamka)))
                {
                    // Each non-empty note adds one line in the form "porcis-note"; porcis 3 with
                    // note "x" adds "3-x" and a line break.
                    cPozn = cPozn + Core.AllTrim(RT.Str(nPorcis)) + "-" + Core.AllTrim((string)oSelect.FIELDGET(ColumnSymbols._poznamka)) + "\r\n";
                }

                // each dog is counted once, however many notes it has
                if (nPorcis != nPor)
                {
                    npocet = npocet + 1;
                }
                nPor = nPorcis;

                oSelect.Skip();
            }
        }
        // Reached on both paths, so the select is closed whether or not the query failed.
        oSelect.Close();

        NotesEdit.Value = cPozn;

        oDCpocet.Value = npocet;

        // Assessment is the sum of predpis over every dog row with this tmst, passed through
        // EuroOdsekni before display.
        nCelkPredpis = (__Float)Util.SelectValueNumeric("sub_PES" + Glob.G_ROK, "sum(predpis) as predpis", "tmst='" + SqlQuote(P_MainTMST) + "'");

        oDCpredpis.Value = Util.EuroOdsekni(nCelkPredpis);

        if (__Usual.__InexactNotEquals(IncreaseEdit.Value, 0))
        {
            // IncreaseEdit is used as a percentage of the assessment; predpis 40 with 25 gives 10,
            // and TaxEdit then becomes 40 - 10 = 30.
            oDCulava.Value = oDCpredpis.Value / 100 * IncreaseEdit.Value;
        }
        else
        {
            oDCulava.Value = 0;
        }

        TaxEdit.Value = Util.EuroOdsekni(oDCpredpis.Value - oDCulava.Value);
        // the remaining tax (zvysp_dan) is the tax less what is paid; the total (spolu) follows it
        IncreasedTaxEdit.Value = TaxEdit.Value - SettledTaxEdit.Value;
        oDCspolu.Value = IncreasedTaxEdit.Value;

        // Callers receive the tax after the percentage deduction, not the remaining amount.
        return TaxEdit.Value;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        // Base processing runs before the window's own control set-up.
        base.PreValidate();
        if (!RT.Empty(TimestampEdit.Value))
        {
            // P_MainTMST must be set here, because the recalculation further down filters sub_PES
            // by it.
            P_MainTMST = (string)TimestampEdit.Value;
            bBrowserPesView(TimestampEdit.Value);
        }
        if (!RT.Empty(oDCrodcis1.Value))
        {
            P_Rodcis1 = (int)oDCrodcis1.Value;
        }

        // In read-only mode the buttons that add, delete, change, copy or end dog rows are hidden.
        if (Glob.G_IbaCitanie)
        {
            oCCbtnsubPridaj.Hide();
            DeleteSubButton.Hide();
            ChangeSubButton.Hide();
            oCCbtnsubKopia.Hide();
            oCCbtnSubZanik.Hide();
        }

        // A negative RODCIS switches the heading to the non-taxable label and colours.
        if (oDCRODCIS.Value < 0)
        {
            oDCFixedText23.Value = "NEDAŇOVÝ OBJEKT";
            oDCFixedText23.Background = new VO.Brush(new VO.Color(6));
            oDCFixedText23.TextColor = new VO.Color(4);
        }
        else
        {
            oDCFixedText23.Value = "Daň za psa";
            oDCFixedText23.Background = new VO.Brush(6);
            oDCFixedText23.TextColor = new VO.Color(1);
        }

        // Only the window captioned "[Pes-oprava]" recalculates on opening and marks the record as
        // changed.
        if (__Usual.__InexactEquals(Caption, "[Pes-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        string cXname = "";
        int nPocetViet;

        // Owner builds the WHERE clause from the list server's SQLString; the new number is the
        // highest rodcis1 under it plus one, for example 41 gives 42.
        __Usual cWhere = RT.Send(Owner, "ZistiWhere", RT.IVarGet(ServerZoznamu(), "SQLString"));
        VO.SQLSelect oSelect = new VO.SQLSelect("select POcetViet=Max(rodcis1) from " + Glob.G_DBPES + "  where " + cWhere, Glob.oSpojenie1);
        oSelect.Execute();

        if (!(bool)Util.ShowSelError_xide(false, false, oSelect))
        {
            return __Usual._NIL;
        }

        nPocetViet = (int)(oSelect.FIELDGET(ColumnSymbols._pocetviet) + 1);
        oSelect.Close();
        RT.Send(Glob.oHodinyOkno, "Info", "pes", "Nová veta");
        RT.Send(Owner, "ZistiIdentUdaje", RT.IVarGet(ServerZoznamu(), "ks"));
        // An empty name from InsertPesRecord means the insert failed, so the transaction is rolled
        // back.
        cXname = (string)InsertPesRecord(nPocetViet);
        if (string.IsNullOrEmpty(cXname))
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            RT.Send(Owner, "Commit");
            Znova(cXname);
            if (oAktBrowser == null) Rôzne_Oprava();	// the list opens the new row's form; the edit form shows the new row itself, which OK writes
            RT.Send(Glob.oHodinyOkno, "hide");
            return this;
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        object oServer = __Usual.ToObject(Server);
        // BOF and EOF both being true means the selection has no rows, so there is nothing to
        // open.
        if ((bool)RT.IVarGet(oServer, "BOF") && (bool)RT.IVarGet(oServer, "EOF"))
        {
            Util.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }

        object oOkno = new PesOkno2013(Owner, __Usual._NIL, __Usual._NIL, this);
        Glob.oAktualneOkno = oOkno;
        RT.IVarPut(oOkno, "Size", Glob.G_POPL_SIZE);
        RT.IVarPut(oOkno, "Origin", new VO.Point(1, 1));

        // The new window receives the same tmst, so its dog rows and tax refer to this record.
        RT.IVarPut(oOkno, "P_MainTMST", P_MainTMST);

        RT.Send(oOkno, "show");
        RT.Send(oOkno, "EnablePesOkno");
        RT.Send(oOkno, "StavRiadok", this);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        string cXname = "";
        string cTmst = "";
        string cNextTmst = "";
        bool lrc;
        int nPesovSameTmst;

        object oServer = ServerZoznamu();
        __Usual nRecNo = RT.IVarGet(oServer, "RECNO");
        cTmst = (string)RT.IVarGet(oServer, "tmst");
        int nPosledny = (int)RT.IVarGet(oServer, "RecCount");

        // Deletion is refused while any row in the sub_ table still has this tmst.
        nPesovSameTmst = (int)Util.SelectPocet("sub_" + Glob.G_DBPES, "tmst='" + SqlQuote(Core.AllTrim(cTmst)) + "'");

        if (nPesovSameTmst > 0)
        {
            Util.OZT("Vymazanie je blokované", "Počet psov:" + Core.AllTrim(RT.Str(nPesovSameTmst)));
            return __Usual._NIL;
        }

        if (!(bool)Util.OznamOtazka("Vymazanie", "Skutocne chceš vymazať ?"))
        {
            return __Usual._NIL;
        }

        RT.Send(Glob.oHodinyOkno, "Info", "Pes", "Vymazanie vety");

        // Chooses what Znova shows after the delete: "EOF" for the last record, else the next
        // record's tmst, read by skipping forward and back. If that skip reaches EOF, the value
        // stays empty.
        if (__Usual.__InexactEquals(nRecNo, nPosledny))
        {
            cNextTmst = "EOF";
        }
        else
        {
            RT.Send(oServer, "skip");
            if (!(bool)RT.IVarGet(oServer, "EOF"))
            {
                cNextTmst = (string)RT.IVarGet(oServer, "tmst");
                RT.Send(oServer, "skip", -1);
            }
        }

        cXname = "delete from " + Glob.G_DBPES + " where tmst='" + SqlQuote(cTmst) + "'";

        lrc = (bool)RT.Send(Owner, "StmtExec", cXname);
        if (!lrc)
        {
            RT.Send(Glob.oHodinyOkno, "hide");
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        // After the delete, a count of zero means no records remain, so the window returns with -1
        // instead of repositioning.
        nPosledny--;
        RT.Send(Owner, "Commit");

        if (nPosledny == 0)
        {
            RT.Send(Glob.oHodinyOkno, "hide");
            _Návrat(-1);
            return __Usual._NIL;
        }

        Znova(cNextTmst);
        RT.Send(Glob.oHodinyOkno, "hide");

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] args)
    {
        __Usual cColumn;
        // Outside the browse view the column name comes from pFokusMenoDBFPrem; inside it, from
        // the browser's current column.
        if (!((__Symbol)CurrentView == ColumnSymbols._browseview))
        {
            cColumn = Glob.pFokusMenoDBFPrem;
        }
        else
        {
            cColumn = RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        Util.InfoSQL(this, Glob.oShellOkno, __Usual._NIL, cColumn);
        return this;
    }
}
