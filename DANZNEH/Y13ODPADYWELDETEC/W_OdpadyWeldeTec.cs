/*
 * Recalculates a tax amount for each row of an SQL select and compares it with the stored amount.
 * Unless only checking, it writes changed rows back with a journal entry and a commit.
 * CelkPrepocet takes its mode from a dialog or from its third argument. It then walks the select
 * under a progress window, refills one helper object per row and lists differing rows in a text
 * report shown at the end.
 */
using XSharp;

public partial class W_OdpadyWeldeTec : VO.DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pstring", "IbaKontrola", "BezDialogu" })]
    public virtual __Usual CelkPrepocet(params __Usual[] args)
    {
        // Missing trailing arguments become NIL, and a null array counts as zero arguments.
        int nArgs = args == null ? 0 : args.Length;
        __Usual pstring = nArgs >= 1 ? args[0] : __Usual._NIL;
        if (pstring.IsNil) pstring = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"); // the menu item passes no select: the window's rows
        __Usual ibaKontrola = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual bezDialogu = nArgs >= 3 ? args[2] : __Usual._NIL;

        string cHead = "";
        string cSprava;
        string cChyba;
        string cDialog = "";
        int nPoh, nCyklusov, nRodCit;
        int nPocet = 0;
        __Float nPDanOldNew, nPDanDzNew;
        VO.SQLSelect oSel;
        object oOznam, oObrazy, oDialPrepocet;

        cSprava = cHead + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n";
        cSprava += "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
        nPDanOldNew = (__Float)0;
        nPDanDzNew = (__Float)0;

        // The helper is created once with "init" and reused for every row; "napln" refills it from
        // the current row before each recalculation.
        oObrazy = (object)Y13_ODPADY_WELDETEC.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "init");
        cHead = (string)(Global.Functions.G_FORMAT[0] + (__Usual)"- celkový prepočet");

        // A true third argument skips the dialog and forces the all-rows mode; the same flag later
        // suppresses the final report.
        if (!XSharp.RT.Functions.IsNil(bezDialogu) && (bool)bezDialogu)
        {
            cDialog = "Vsetky";
        }
        else
        {
            oDialPrepocet = new DialogPrepocet(this, Global.Functions.G_FORMAT[0]);
            if (!XSharp.RT.Functions.IsNil(ibaKontrola) && (bool)ibaKontrola)
            {
                XSharp.RT.Functions.__InternalSend(oDialPrepocet, "IbaKontrola");
            }
            XSharp.RT.Functions.__InternalSend(oDialPrepocet, "show");
            // Choosing "Navrat" ends the method before any select runs.
            if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oDialPrepocet, "eDialogprepocet"), "Navrat"))
            {
                return __Usual._NIL;
            }
            cDialog = (string)XSharp.RT.Functions.IVarGet(oDialPrepocet, "eDialogprepocet");
        }

        oSel = new VO.SQLSelect(pstring, Global.Functions.oSpojenie1);
        oSel.Execute();
        // On a select error nothing is processed and no progress window opens.
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
        {
            return __Usual._NIL;
        }

        nPoh = 0;
        nCyklusov = (int)oSel.RecCount;
        oOznam = new TestOznam(Global.Functions.oShellOkno);
        XSharp.RT.Functions.__InternalSend(oOznam, "Info", XSharp.RT.Functions.Str(nPoh, 6) + "/" + XSharp.RT.Functions.Str(nCyklusov, 6), cHead);
        XSharp.RT.Functions.__InternalSend(oOznam, "show");

        while (!(bool)oSel.EoF)
        {
            nPoh++;

            nRodCit = (int)oSel.FIELDGET(FieldSymbols._rodcis);

            Y13_ODPADY_WELDETEC.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "napln", oObrazy, oSel);
            nPDanOldNew = (__Float)oSel.FIELDGET(FieldSymbols._p_dan);
            nPDanDzNew = (__Float)XSharp.RT.Functions.__InternalSend(oObrazy, "PrepocetDane", ibaKontrola);

            // Progress refreshes only every 20th row; with 45 rows the window last shows 40/45
            // before it closes.
            if (nPoh % 20 == 0)
            {
                XSharp.RT.Functions.__InternalSend(oOznam, "Info", XSharp.RT.Functions.Str(nPoh, 6) + "/" + XSharp.RT.Functions.Str(nCyklusov, 6), cHead);
            }
            // Amounts are compared as Str strings with two decimals, so 12.344 and 12.343 both
            // give 12.34 and count as equal; "Vsetky" takes every row regardless.
            if (XSharp.RT.Functions.Str(nPDanOldNew, 15, 2) != XSharp.RT.Functions.Str(nPDanDzNew, 15, 2) || XSharp.RT.Functions.__StringEquals(cDialog, "Vsetky"))
            {
                // The VS read before the fill and recalculation must still match the current row;
                // on a mismatch one error is counted and the loop stops, leaving later rows
                // unprocessed.
                if (__Usual.__InexactNotEquals(nRodCit, oSel.FIELDGET(FieldSymbols._rodcis)))
                {
                    cChyba = "VS databázy:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCit)) + "  VS okna:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSel.FIELDGET(FieldSymbols._rodcis))) + "\n";
                    UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cChyba);
                    nPocet++;
                    break;
                }

                // In check-only mode nothing is written; otherwise the row is updated, the change
                // is journaled with new and old amounts, and each row is committed on its own.
                if (!(!XSharp.RT.Functions.IsNil(ibaKontrola) && (bool)ibaKontrola))
                {
                    Y13_ODPADY_WELDETEC.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "update", oObrazy, oSel);
                    XSharp.RT.Functions.__InternalSend(this.Owner, "P_Zurnal", oSel.FIELDGET(FieldSymbols._tmst), Global.Functions.CCODE, oSel.FIELDGET(FieldSymbols._rodcis), "U", "M", Global.Functions.G_FORMAT[0], nPDanDzNew, __Usual._NIL, nPDanOldNew);
                    XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "commit");
                }

                // With G_PRIVILEG set, rows are neither counted nor listed, so the run ends in the
                // no-fault message unless the VS check stopped it.
                if (!Global.Functions.G_PRIVILEG)
                {
                    nPocet++;
                    // The last column is old minus new: 100.00 stored and 95.50 recalculated gives
                    // 4.50.
                    cSprava += XSharp.RT.Functions.Str(oSel.FIELDGET(FieldSymbols._rodcis), 7) + "  " +
                        XSharp.RT.Functions.Str(nPDanOldNew, 15, 2) + "  " +
                        XSharp.RT.Functions.Str(nPDanDzNew, 15, 2) + "  " +
                        XSharp.RT.Functions.Str(nPDanOldNew - nPDanDzNew, 15, 2);
                    cSprava += "\r\n";
                }
            }
            oSel.Skip();
        }
        oSel.Close();
        XSharp.RT.Functions.__InternalSend(oOznam, "EndWindow", true);
        // nPocet counts listed rows plus any VS mismatch; zero shows the no-fault message even
        // when the dialog was skipped.
        if (nPocet == 0)
        {
            UTILDZN.Functions.OZT("Kontrola", "Bez závad");
        }
        else
        {
            if (!(!XSharp.RT.Functions.IsNil(bezDialogu) && (bool)bezDialogu))
            {
                UTILDZN.Functions.ZobrazCezWrite(cSprava);
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] args)
    {
        // no form view to switch to: the window declares no fields (Rôzne > Obraz stands grey)
        if ((__Symbol)CurrentView != FieldSymbols._browseview)
        {
            Rôzne_Riadok();
        }
        return this;
    }
}
