/*
 * Saves and recalculates waste-fee rows in the table named by G_FORMAT[0]. UpdOdpady turns the
 * form's controls into one UPDATE keyed by the row's tmst and runs it through the owner's
 * StmtExec. It journals a changed tax amount, then commits, or rolls back on failure. CelkPrepocet
 * walks the rows of a select and lets a case object recompute each tax; it either only reports
 * differences or also writes, journals and commits each changed row. Užívateľ__1 runs that
 * recalculation from a fresh window over this window's select, then reopens the fee window.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_OdpadyDratadex : DataWindow
{
    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual UpdOdpady(params __Usual[] args)
    {
        string cStmt = "";
        // The row the window shows and the fee it loaded: an edit form's own row (see Init), wherever its list stands.
        __Usual cTmst = FIELDGET(FieldSymbols._tmst);
        // Taken before the update so the journal knows whether the tax shown differs from the one
        // loaded.
        bool lDanZmena = P_PovDan != TaxAmount.Value;

        // Text values go through SqlText and are quoted. Numbers are written bare, and rodcis uses
        // Str's default formatting.
        cStmt = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(oDCRODCIS.Value));
        cStmt += ",priezvisko='" + SqlText(Core.AllTrim((string)oDCPRIEZVISKO.Value)) + "'";
        cStmt += ",ks='" + SqlText(Core.AllTrim((string)oDCKS.Value)) + "'";
        // Logical values are stored as the text .T. or .F.
        cStmt += ",prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.") + "'";
        cStmt += ",ulica='" + SqlText(Core.AllTrim((string)oDCulica.Value)) + "'";
        // Str at width 13 with 2 decimals, trimmed, then any decimal comma turned into a point, so
        // a value rendered as 12,50 reaches SQL as 12.50. The numeric fields below follow this
        // pattern with their own widths.
        cStmt += ",rodcis1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCrodcis1.Value, 13, 2)), ",", ".");
        // A date whose text starts with a character ordering before 0, such as a blank or empty
        // text, is stored as ten spaces. Each date clause leaves its quote open and the next
        // clause starts with the closing quote, so these clauses must stay in this order.
        if (string.CompareOrdinal(RT.SubStr(oDCDATVYST.CurrentText, 1, 1), "0") < 0)
        {
            cStmt += ",datvyst='" + Core.Space(10u);
        }
        else
        {
            cStmt += ",datvyst='" + SqlText(Core.AllTrim((string)oDCDATVYST.CurrentText));
        }
        if (string.CompareOrdinal(RT.SubStr(FromDate.CurrentText, 1, 1), "0") < 0)
        {
            cStmt += "',od1='" + Core.Space(10u);
        }
        else
        {
            cStmt += "',od1='" + SqlText(Core.AllTrim((string)FromDate.CurrentText));
        }

        if (string.CompareOrdinal(RT.SubStr(ToDate.CurrentText, 1, 1), "0") < 0)
        {
            cStmt += "',do1='" + Core.Space(10u);
        }
        else
        {
            cStmt += "',do1='" + SqlText(Core.AllTrim((string)ToDate.CurrentText));
        }

        cStmt += "',typ_odpad='" + SqlText(Core.AllTrim((string)oDCtyp_odpad.CurrentText));
        cStmt += "',pocet=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet.Value, 13, 2)), ",", ".");
        cStmt += ",mnozstvo=" + RT.StrTran(Core.AllTrim(RT.Str(Quantity.Value, 13, 2)), ",", ".");
        cStmt += ",stolicky=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstolicky.Value, 13, 2)), ",", ".");
        cStmt += ",sadzba=" + RT.StrTran(Core.AllTrim(RT.Str(Rate.Value, 8, 4)), ",", ".");
        cStmt += ",p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(TaxAmount.Value, 13, 2)), ",", ".");
        cStmt += ",uhrp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(SettledTax.Value, 13, 2)), ",", ".");
        cStmt += ",zvysp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(IncreasedTax.Value, 13, 2)), ",", ".");
        cStmt += ",spolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCspolu.Value, 14, 2)), ",", ".");
        cStmt += ",ulava=" + RT.StrTran(Core.AllTrim(RT.Str(oDCulava.Value, 14, 2)), ",", ".");
        cStmt += ",poplatok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpoplatok.Value, 14, 2)), ",", ".");
        cStmt += ",poplatok1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpoplatok1.Value, 14, 2)), ",", ".");
        cStmt += ",poplatok2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpoplatok2.Value, 14, 2)), ",", ".");
        // Starts with a comma, not a quote, because poplatok2 before it is numeric; the quote it
        // opens is closed by the pozn clause.
        if (string.CompareOrdinal(RT.SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
        {
            cStmt += ",datstorno='" + Core.Space(10u);
        }
        else
        {
            cStmt += ",datstorno='" + SqlText(Core.AllTrim((string)oDCdatstorno.CurrentText));
        }
        cStmt += "',pozn='" + SqlText(Core.AllTrim((string)oDCPOZN.Value)) + "'";
        cStmt += ",plomba='" + SqlText(Core.AllTrim((string)oDCplomba.Value)) + "'";
        cStmt += ",korekcia='" + (oDCkorekcia.Value == true ? ".T." : ".F.") + "'";
        cStmt += ",cfaktury='" + SqlText(Core.AllTrim((string)oDCcfaktury.Value)) + "'";
        cStmt += ",pocetnadob=" + Core.AllTrim(RT.Str(oDCPocetNadob.Value));
        cStmt += ",pocet25=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet25.Value, 8, 2)), ",", ".");
        cStmt += ",pocetnad=" + Core.AllTrim(RT.Str(oDCpocetnad.Value));
        cStmt += ",poc_nadob=" + Core.AllTrim(RT.Str(oDCpoc_nadob.Value));
        cStmt += ",odberatel='" + SqlText(Core.AllTrim((string)oDCodberatel.CurrentText)) + "'";
        cStmt += ",cmbpripojenie='" + SqlText(Core.AllTrim((string)oDCcmbPripojenie.CurrentText)) + "'";
        cStmt += ",odbmiesto='" + SqlText(Core.AllTrim((string)oDCodbmiesto.CurrentText)) + "'";
        // The row is found by its tmst, not by rodcis, which is itself updated.
        cStmt += " where tmst='" + SqlText((string)cTmst) + "'";

        // On failure the owner rolls back and false is returned, leaving BolaZmena set and nothing
        // journaled.
        if (!(bool)RT.Send(this.Owner, "StmtExec", cStmt))
        {
            RT.Send(this.Owner, "Rollback");
            return false;
        }

        // BolaZmena is cleared whether or not the tax changed; the journal entry is written only
        // when it did.
        if (BolaZmena)
        {
            // The journal gets the new tax amount and the fee the form loaded.
            if (lDanZmena)
            {
                RT.Send(this.Owner, "P_Zurnal", cTmst, Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "odpady", TaxAmount.Value, __Usual._NIL, P_PovDan);
            }
            BolaZmena = false;
        }

        // Reached only after a successful update, and after any journal entry.
        RT.Send(this.Owner, "Commit");

        return true;
    }

    private static string SqlText(string text)
    {
        // Doubles each single quote so the text stays inside its quoted literal, e.g. a'b becomes
        // a''b; null gives an empty string.
        return text == null ? "" : text.Replace("'", "''");
    }

    [ClipperCallingConvention(new string[] { "pstring", "IbaKontrola", "BezDialogu" })]
    public virtual __Usual CelkPrepocet(params __Usual[] args)
    {
        // All three arguments are optional; missing ones are NIL.
        int nArgs = args != null ? args.Length : 0;
        __Usual pstring = nArgs >= 1 ? args[0] : __Usual._NIL;
        if (pstring.IsNil) pstring = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"); // the menu item passes no select: the window's rows
        __Usual IbaKontrola = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual BezDialogu = nArgs >= 3 ? args[2] : __Usual._NIL;
        string cText = "";
        string oPop = "";
        // Report text: a header with today's date and time, then one line per listed row.
        string cError = "   " + RT.DToC(RT.Today()) + "   " + Core.Time() + "\r\n\r\n";
        cError += "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";

        __Float nPovysit = 0, nPovysita = 0;
        int nVsetky = 0, rodcis = 0, nPovysi = 0, nCount = 0;
        SQLSelect oQry;
        object oDialog;
        __Usual oOkno;
        string cQuest = "";

        // Case object for this table; each row is loaded into it with napln before it recomputes
        // the tax.
        __Usual cCase = Lormeza.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "init");
        cText = (string)Global.Functions.G_FORMAT[0] + "- celkový prepočet";

        // Without the dialog every row is handled as with the Vsetky choice. The dialog answers
        // Navrat to cancel, and any other answer becomes cQuest.
        if (!BezDialogu.IsNil && (bool)BezDialogu)
        {
            cQuest = "Vsetky";
        }
        else
        {
            oDialog = new DialogPrepocet(new __Usual(this), Global.Functions.G_FORMAT[0]);
            if (!IbaKontrola.IsNil && (bool)IbaKontrola)
            {
                RT.Send(new __Usual(oDialog), "IbaKontrola");
            }
            RT.Send(new __Usual(oDialog), "show");
            if ((string)RT.IVarGet(oDialog, "eDialogprepocet") == "Navrat")
            {
                return __Usual._NIL;
            }
            cQuest = (string)RT.IVarGet(oDialog, "eDialogprepocet");
        }

        oQry = new SQLSelect(pstring, new __Usual(Global.Functions.oSpojenie1));
        oQry.Execute();
        // A failed select ends the run before the progress window opens.
        if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, new __Usual(oQry)))
        {
            return __Usual._NIL;
        }
        nCount = 0;
        nPovysi = (int)oQry.RecCount;

        oOkno = new __Usual(new TestOznam(new __Usual(Global.Functions.oShellOkno)));
        RT.Send(oOkno, "Info", RT.Str(nCount, 6) + "/" + RT.Str(nPovysi, 6), cText);
        RT.Send(oOkno, "show");

        while (!(bool)oQry.EoF)
        {
            nCount++;
            rodcis = (int)oQry.FIELDGET(FieldSymbols._rodcis);

            Lormeza.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "napln", cCase, new __Usual(oQry));
            nPovysit = (__Float)oQry.FIELDGET(FieldSymbols._p_dan);
            nPovysita = (__Float)RT.Send(cCase, "PrepocetDane", IbaKontrola);
            // Progress refreshes every 20 rows, e.g. at 20, 40 and 60.
            if (nCount % 20 == 0)
            {
                RT.Send(oOkno, "Info", RT.Str(nCount, 6) + "/" + RT.Str(nPovysi, 6), cText);
            }
            // Old and new tax compare as text with two decimals, so 100.004 and 100.001 both read
            // 100.00 and count as equal. With Vsetky every row is handled.
            if (RT.Str(nPovysit, 15, 2) != RT.Str(nPovysita, 15, 2) || cQuest == "Vsetky")
            {
                // rodcis was read before the case object worked on the row; if the row now shows
                // another value, the mismatch is reported, counted, and the loop stops.
                if (rodcis != oQry.FIELDGET(FieldSymbols._rodcis))
                {
                    oPop = "VS databázy:" + Core.AllTrim(RT.Str(rodcis)) + "  VS okna:" + Core.AllTrim(RT.Str(oQry.FIELDGET(FieldSymbols._rodcis))) + "\n";
                    Utilities.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", oPop);
                    nVsetky++;
                    break;
                }
                // Only a full run writes: update through the case object, journal with new and old
                // tax, and commit through the shell window, one row at a time.
                if (IbaKontrola.IsNil || !(bool)IbaKontrola)
                {
                    Lormeza.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "update", cCase, new __Usual(oQry));
                    RT.Send(this.Owner, "P_Zurnal", oQry.FIELDGET(FieldSymbols._tmst), Global.Functions.CCODE, oQry.FIELDGET(FieldSymbols._rodcis), "U", "M", Global.Functions.G_FORMAT[0], nPovysita, __Usual._NIL, nPovysit);
                    RT.Send(new __Usual(Global.Functions.oShellOkno), "commit");
                }
                // Only non-privileged users get report lines and a count, so for a privileged user
                // only a rodcis mismatch leads to a report.
                if (!Global.Functions.G_PRIVILEG)
                {
                    nVsetky++;
                    cError += RT.Str(oQry.FIELDGET(FieldSymbols._rodcis), 7) + "  " + RT.Str(nPovysit, 15, 2) + "  " + RT.Str(nPovysita, 15, 2) + "  " + RT.Str(nPovysit - nPovysita, 15, 2) + "\r\n";
                }
            }
            oQry.Skip();
        }
        oQry.Close();
        RT.Send(oOkno, "EndWindow", true);
        // No counted rows gives the no-fault message; otherwise the report is shown unless the run
        // has no dialog.
        if (nVsetky == 0)
        {
            Utilities.Functions.OZT("Kontrola", "Bez závad");
        }
        else
        {
            if (BezDialogu.IsNil || !(bool)BezDialogu)
            {
                Utilities.Functions.ZobrazCezWrite(cError);
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] args)
    {
        object oDW;

        // A second window of this class, given this window as its fourth argument, carries the
        // recalculation.
        oDW = new W_OdpadyDratadex(this.Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
        RT.IVarPut(oDW, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
        RT.IVarPut(oDW, "Origin", new __Usual(new Point(1, 1)));

        // Passes this window's select, so the recalculation covers the rows shown here and goes
        // through the dialog.
        RT.Send(new __Usual(oDW), "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));

        // The fee window is then reopened for this window.
        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));

        return __Usual._NIL;
    }
}
