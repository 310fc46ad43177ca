/*
 * Menu handlers for the grave-fee window: the work journal, filling one column with an expression,
 * search, filter and a column sum. Rôzne_Vyplň and _Suma share one pattern: the column name comes
 * from the browse column or the focused form field, Owner's ZistiWhere turns the server's
 * SQLString into a where clause, and the resulting SQL runs over the rows of the current
 * selection. Rôzne_Vyplň commits the UPDATE and then reopens or closes the window. The fill dialog
 * and the search and filter helpers hand results back through fields such as VyplnBUTTON,
 * PodmVypln and pFokusMenoDBFPrem.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static Y2_HROBY.Functions;
#pragma warning disable RS0016
#pragma warning disable RS0016
public partial class W_Hroby : DataWindow
{
    /// <summary>
    /// 36 is 4 (Yes/No buttons) plus 32 (question icon); Show returns 6 when Yes is pressed.
    /// </summary>
    private const int ButtonYesNoQuestion = 36;
    private const int ButtonYes = 6;
    /// <summary>
    /// Compared with CurrentView to tell the browse view from the form view.
    /// </summary>
    private static readonly __Symbol BrowseViewSymbol = new __Symbol("BROWSEVIEW");
    private static readonly __Symbol FormViewSymbol = new __Symbol("FORMVIEW");

    // <summary>Rôzne / Žurnál práce</SUMMARY>

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] o)
    {
        // Rows of the G_DBUHRADY table are looked up in the journal by id, rows of other tables by
        // tmst; the names are compared in lower case.
        if (__StringEquals(Lower((string)IVarGet(__Usual.ToObject(Server), "name")), Lower(G_DBUHRADY)))
            Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "id"));
        else
            Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "tmst"));

        return __Usual._NIL;
    }

    // <summary>Rôzne / Vyplň</SUMMARY>

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vyplň(params __Usual[] o)
    {
        string cMenoPola;
        string cBlok;
        __Usual uTyp;
        TextBox oTextBox;
        bool lBrow = (__Symbol)CurrentView == BrowseViewSymbol;
        string cExpr = "";
        __Usual cSQLFilter = IVarGet(__Usual.ToObject(Server), "SQLString");
        string cTypKey = "";

        __Usual cOldCaptLTL = Caption;

        // Set to "END" before the fill dialog is shown. If it still holds "END" after Show, the
        // dialog was left without confirming and nothing is updated.
        VyplnBUTTON = "END";
        cMenoPola = (string)ZistiMenoPola(new __Usual(this));

        if (__StringEquals(Upper((string)IVarGet(__Usual.ToObject(Server), "Name")), Upper(G_DBUHRADY)))
        {
            OZT(cMenoPola, "Tabuľku " + (string)IVarGet(__Usual.ToObject(Server), "Name") + " nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }
        // Key and name columns cannot be overwritten in bulk, and P_DAN, which holds a calculated
        // fee, needs an extra confirmation.
        if (cMenoPola == "RODCIS" || cMenoPola == "PRIEZVISKO" || cMenoPola == "KS" || cMenoPola == "POCET")
        {
            OZT(cMenoPola, "Položku nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }
        if (cMenoPola == "P_DAN")
        {
            if (!(bool)OznamOtazka(cMenoPola, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
            {
                return __Usual._NIL;
            }
        }
        // The type code is compared with "C" further down to decide whether the value is quoted.
        uTyp = Send(Server, "FieldInfo", 2, cMenoPola);
        object oVyplnOkno = new FillWindow(new __Usual(oShellOkno));
        Send(new __Usual(oVyplnOkno), "SetText", cMenoPola);

        Send(new __Usual(oVyplnOkno), "Show");
        if (VyplnBUTTON == "END")
        {
            return __Usual._NIL;
        }

        // A leading "&" evaluates the rest and uses its result, and a leading "(" takes the text
        // up to the first ")". For "(abc)def", At returns 5, so 3 characters from position 2 give
        // "abc". Without a ")", everything after "(" is used.
        if (SubStr(PodmVypln, 1, 1) == "&")
        {
            cBlok = (string)Evaluate(SubStr(PodmVypln, 2));
        }
        else if (SubStr(PodmVypln, 1, 1) == "(")
        {
            cBlok = At(")", PodmVypln) > 0 ? SubStr(PodmVypln, 2, checked(At(")", PodmVypln) - 2u)) : SubStr(PodmVypln, 2);
        }
        else
        {
            cBlok = PodmVypln;
        }

        // "Euro" is a fixed keyword: instead of an expression, the column's own value is divided
        // by 30.126 and rounded according to E_Zaokruhlenie and E_PocetMiest.
        if (__StringEquals(PodmVypln, "Euro"))
        {
            oTextBox = new TextBox(new __Usual(oShellOkno), "Prepočet pola " + cMenoPola + " na Euro",
                "Zaokrúhlenie:" + IVarGet(oVyplnOkno, "E_Zaokruhlenie") + " Počet miest:" + AllTrim(Str(IVarGet(oVyplnOkno, "E_PocetMiest"))) + " - Pokračovať ?");
        }
        else
        {
            oTextBox = new TextBox(new __Usual(oShellOkno), "Vyplnenie poľa výrazom " + cBlok, "Pokračovať ?");
        }

        IVarPut(oTextBox, "Type", ButtonYesNoQuestion);
        if (__Usual.__InexactNotEquals(Send(new __Usual(oTextBox), "Show"), ButtonYes))
        {
            return __Usual._NIL;
        }

        cExpr = (string)("UPDATE " + IVarGet(__Usual.ToObject(Server), "NAME") + " set ");
        cExpr += cMenoPola;
        cExpr += "=";
        if (__StringEquals(PodmVypln, "Euro"))
        {
            // "M" rounds, "D" truncates through an int conversion and "H" adds 1 after scaling.
            // For 100 with 2 places the quotient is 3.3194…: M gives 3.32, D gives 331/100.00 =
            // 3.31 and H gives 332/100.00 = 3.32.
            if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_Zaokruhlenie"), "M"))
            {
                cExpr += "round(" + cMenoPola + "/30.126," + AllTrim(Str(IVarGet(oVyplnOkno, "E_PocetMiest"))) + ")";
            }
            else if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_Zaokruhlenie"), "D"))
            {
                if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_PocetMiest"), 2))
                    cExpr += "convert(int,(" + cMenoPola + "/30.126)*100)/100.00";
                else if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_PocetMiest"), 3))
                    cExpr += "convert(int,(" + cMenoPola + "/30.126)*1000)/1000.00";
                else if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_PocetMiest"), 4))
                    cExpr += "convert(int,(" + cMenoPola + "/30.126)*10000)/10000.00";
            }
            else if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_Zaokruhlenie"), "H"))
            {
                if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_PocetMiest"), 2))
                    cExpr += "convert(int,((" + cMenoPola + "/30.126)*100)+1)/100.00";
                else if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_PocetMiest"), 3))
                    cExpr += "convert(int,((" + cMenoPola + "/30.126)*1000)+1)/1000.00";
                else if (__Usual.__InexactEquals(IVarGet(oVyplnOkno, "E_PocetMiest"), 4))
                    cExpr += "convert(int,((" + cMenoPola + "/30.126)*10000)+1)/10000.00";
            }
        }
        else
        {
            // For character columns the text is put between quotes with any inner quotes doubled.
            // For other types cBlok goes into the SQL as written, so it can refer to other
            // columns.
            if (__Usual.__InexactEquals(uTyp, "C"))
            {
                cExpr += "'";
            }

            if (__Usual.__InexactEquals(uTyp, "C"))
            {
                cExpr += (cBlok ?? "").Replace("'", "''");
            }
            else
            {
                cExpr += cBlok;
            }

            if (__Usual.__InexactEquals(uTyp, "C"))
            {
                cExpr += "'";
            }
        }
        cExpr += " ";

        // When ZistiWhere returns an empty string, no where clause is added and the UPDATE covers
        // the whole table.
        cTypKey = (string)Send(Owner, "ZistiWhere", cSQLFilter);
        if (Len(cTypKey) != 0)
        {
            cExpr += "where " + cTypKey;
        }

        oInfoOkno.info("Vyplň:" + cMenoPola, "[" + cBlok + "]");

        bool lOk = (bool)Send(Owner, "StmtExec", cExpr, false);
        oInfoOkno.Hide();

        // A failed statement is shown to the user together with its SQL text, and the transaction
        // is rolled back.
        if (!lOk)
        {
            Send(Owner, "WarningMessage", "Chybný výraz", cExpr);
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            Send(Owner, "Commit");
            oInfoOkno.Hide();

            // The caption is checked as it was before the dialogs. When JePomocna returns
            // something, the owner reopens the window on the current RODCIS. Otherwise this window
            // closes, and the list is reopened in the same view unless the shell already holds an
            // object named after G_FORMAT[0].
            if (!Empty(JePomocna(cOldCaptLTL)))
            {
                Send(Owner, "ReopenOkno", new __Usual(this), IVarGet(__Usual.ToObject(Server), "RODCIS"));
                return __Usual._NIL;
            }
            else
            {
                EndWindow(true);
            }

            if ((bool)Send(new __Usual(oShellOkno), "JeObjekt", Lower((string)G_FORMAT[0])))
            {
                return __Usual._NIL;
            }

            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, lBrow, F_OpenPoplatokOkno);
        }

        return __Usual._NIL;
    }

    // <summary>_Hľadaj</SUMMARY>

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Hľadaj(params __Usual[] o)
    {
        bool lBrow = (__Symbol)CurrentView == BrowseViewSymbol;
        string[] aPolozky = { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" };

        // In the form view, focus on one of the listed search controls or on a SINGLE_ control
        // gives no field to search by, so the search is refused.
        if (!lBrow &&
            (Array.IndexOf(aPolozky, Upper(pFokusMenoDBFPrem)) >= 0 || __StringEquals(Upper(SubStr(pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
            return __Usual._NIL;
        }
        Send(Browser, "SetFocus");
        UTILDZN.Functions._Hladaj(new __Usual(this), Server);

        return new __Usual(this);
    }

    // <summary>_Filter</SUMMARY>

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Filter(params __Usual[] o)
    {
        bool lBrow = (__Symbol)CurrentView == BrowseViewSymbol;
        string[] aPolozky = { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" };

        bool lNastavFilter = false;

        // Unlike the search, the filter does not stop here; it passes lNastavFilter as true to the
        // filter helper.
        if (!lBrow &&
            (Array.IndexOf(aPolozky, Upper(pFokusMenoDBFPrem)) >= 0 || __StringEquals(Upper(SubStr(pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
            lNastavFilter = true;
        }

        Send(Browser, "SetFocus");
        // After a successful filter, any open oVymerOkno is closed and cleared, and the list
        // reopens in the current view. InfoDokladyListview runs whether or not the filter changed.
        if ((bool)UTILDZN.Functions._Filter(Caption, __Usual._NIL, lNastavFilter, new __Usual(this)))
        {
            if (oVymerOkno != null)
            {
                Send(new __Usual(oVymerOkno), "EndWindow", true);
                oVymerOkno = null;
            }
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, lBrow, F_OpenPoplatokOkno);
        }

        InfoDokladyListview(G_RODCIS);

        return __Usual._NIL;
    }

    // <summary>_Suma</SUMMARY>

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Suma(params __Usual[] o)
    {
        __Usual aSuma = 0;

        object oSQL;
        object oSumaOkno;

        string cBlok = "";
        string cFilter = "";
        string cTypKey;
        int nRec;

        PodmSuma = "";

        // In any other view PodmSuma stays empty, and the numeric check below decides.
        if ((__Symbol)CurrentView == BrowseViewSymbol)
        {
            PodmSuma = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol)CurrentView == FormViewSymbol)
        {
            PodmSuma = pFokusMenoDBFPrem;
        }

        cBlok = PodmSuma;

        if (__Usual.__InexactNotEquals(Send(Server, "FieldInfo", 2, PodmSuma), "N"))
        {
            OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }

        // The PoplSuma alias lets the result be read as a field of the select. The where clause is
        // built the same way as in Rôzne_Vyplň, so the sum covers the same rows.
        cFilter = "select PoplSuma = SUM(" + cBlok + ") from ";
        cFilter = (string)(cFilter + IVarGet(__Usual.ToObject(Server), "NAME"));

        cTypKey = (string)Send(Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
        if (Len(cTypKey) != 0)
        {
            cFilter += " where " + cTypKey;
        }

        Send(new __Usual(oHodinyOkno), "info", "Suma", cBlok);

        oSQL = new SQLSelect(cFilter, new __Usual(oSpojenie1));
        Send(new __Usual(oSQL), "execute");

        Send(new __Usual(oHodinyOkno), "hide");

        if ((bool)ShowSelError_xide(false, false, new __Usual(oSQL)))
        {
            // Only a non-NIL result replaces the initial 0, so a selection with no rows shows 0.
            if (__Usual.__InexactNotEquals(IVarGet(oSQL, "PoplSuma"), __Usual._NIL))
            {
                aSuma = IVarGet(oSQL, "PoplSuma");
            }
        }
        else
        {
            // When the query fails, the sum is built by walking the server from the top.
            // Notification is suspended during the walk, and the server then returns to the saved
            // record number.
            nRec = (int)IVarGet(__Usual.ToObject(Server), "RecNo");

            Send(Server, "GoTop");
            Send(Server, "SuspendNotification");

            while (!(bool)IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                aSuma += Send(Server, "GetData", cBlok);
                Send(Server, "Skip");
            }

            Send(Server, "GoTo", nRec);
            Send(Server, "ResetNotification");
        }

        // The select is closed on both paths, including after a failed query.
        Send(new __Usual(oSQL), "close");
        oSQL = null;

        oSumaOkno = new SumaDlg(new __Usual(this));
        Send(new __Usual(oSumaOkno), "SetText", aSuma);

        Send(new __Usual(oSumaOkno), "show");

        StavRiadok();

        return new __Usual(this);
    }
}

#pragma warning restore RS0016
