/*
 * Implements the column commands of a data window whose server is queried by SQL: filling a
 * column, searching, filtering, summing, sorting and continuing a search. Fill and sum use the
 * owner window's ZistiWhere, so they act on the rows of the current server query. Fill also relies
 * on the owner's StmtExec, Commit and Rollback. Search and sort refuse certain helper fields in
 * form view, while filter only warns about them. After a filter or sort takes effect, the window
 * is reopened through OtvorZnovu in the view it had before.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Glob = Global.Functions;
using Util = UtilDzn.Functions;

public partial class RozvojOkno : VO.DataWindow
{
    /// <summary>
    /// Sets the focused field to one value in every selected row with a single SQL UPDATE. The
    /// view, the query and the caption are read before any dialog opens, so the closing reopen
    /// matches the window as it was.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual Rôzne_Vyplň(params __Usual[] args)
    {
        const int YesNoQuestion = 36;
        const int IdYes = 6;
        string cPart = "";
        string cTemp = "";
        string znz = "";
        bool lBrowse = (__Symbol)CurrentView == ColumnSymbols._browseview;
        __Usual ak = RT.IVarGet(__Usual.ToObject(Server), "SQLString");
        __Usual pom_caption = this.Caption;

        // Preset to END so that, unless the fill dialog changes it, the check after the dialog
        // ends the command without touching data.
        Glob.VyplnBUTTON = "END";
        string cMenoItemu = (string)Util.ZistiMenoPola(new __Usual(this));

        if (RT.__StringEquals(Core.Upper((string)RT.IVarGet(__Usual.ToObject(Server), "Name")), Core.Upper(Glob.G_DBUHRADY)))
        {
            Util.OZT(cMenoItemu, "Tabuľku " + (string)RT.IVarGet(__Usual.ToObject(Server), "Name") + " nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }

        if (cMenoItemu == "RODCIS" || cMenoItemu == "PRIEZVISKO" ||
            cMenoItemu == "KS" || cMenoItemu == "POCET")
        {
            Util.OZT(cMenoItemu, "Položku nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }

        // P_DAN can still be filled, but only after a yes to this question; answering no ends the
        // command.
        if (cMenoItemu == "P_DAN")
        {
            if (!(bool)Util.OznamOtazka(cMenoItemu, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
            {
                return __Usual._NIL;
            }
        }

        // Argument 2 yields the field type, which decides below whether the value is quoted; _Suma
        // compares the same call's result with N.
        __Usual typ = RT.__InternalSend(Server, "FIELDInfo", new __Usual[] { 2, cMenoItemu });

        VyplnOkno oVypln = new VyplnOkno(new __Usual(Glob.oShellOkno));
        __Usual o = new __Usual(oVypln);
        RT.__InternalSend(o, "SetText", new __Usual[] { cMenoItemu });
        RT.__InternalSend(o, "show", new __Usual[0]);
        if (Glob.VyplnBUTTON == "END")
        {
            return __Usual._NIL;
        }

        // PodmVypln comes in three forms. A leading & evaluates the rest and uses the result, a
        // leading ( keeps the text up to the first ), and anything else is used as typed. For
        // (abc)def, At finds ) at 5, so SubStr takes 5 - 2 = 3 characters from position 2, giving
        // abc.
        if (RT.SubStr(Glob.PodmVypln, 1, 1) == "&")
        {
            cPart = (string)RT.Evaluate(RT.SubStr(Glob.PodmVypln, 2));
        }
        else if (RT.SubStr(Glob.PodmVypln, 1, 1) == "(")
        {
            cPart = RT.SubStr(Glob.PodmVypln, 2, Core.At(")", Glob.PodmVypln) - 2u);
        }
        else
        {
            cPart = Glob.PodmVypln;
        }

        __Usual oMulti;
        // The literal Euro selects conversion instead of a fill, and the question then shows the
        // rounding mode and number of places chosen in the dialog.
        if (RT.__StringEquals(Glob.PodmVypln, "Euro"))
        {
            oMulti = new __Usual(new VO.TextBox(new __Usual(Glob.oShellOkno), "Prepočet pola " + cMenoItemu + " na Euro",
                "Zaokrúhlenie:" + RT.IVarGet(oVypln, "E_Zaokruhlenie") + " Počet miest:" + Core.AllTrim(RT.Str(RT.IVarGet(oVypln, "E_PocetMiest"))) + " - Pokračovať ?"));
        }
        else
        {
            oMulti = new __Usual(new VO.TextBox(new __Usual(Glob.oShellOkno), "Vyplnenie poľa výrazom " + cPart, "Pokračovať ?"));
        }
        RT.IVarPut(__Usual.ToObject(oMulti), "Type", YesNoQuestion);

        if (RT.__InternalSend(oMulti, "show", new __Usual[0]) != IdYes)
        {
            return __Usual._NIL;
        }

        cTemp = "UPDATE " + (string)RT.IVarGet(__Usual.ToObject(Server), "NAME") + " set ";
        cTemp = cTemp + cMenoItemu;
        cTemp = cTemp + "=";
        // Every mode divides the field by 30.126. M uses SQL round to the chosen places, D
        // truncates by scaling, casting to int and scaling back, and H rounds up with ceiling. For
        // 100 with 2 places, 100 / 30.126 is 3.31939, so M and H give 3.32 and D gives 3.31.
        if (RT.__StringEquals(Glob.PodmVypln, "Euro"))
        {
            if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_Zaokruhlenie"), "M"))
            {
                cTemp = cTemp + "round(" + cMenoItemu + "/30.126," + Core.AllTrim(RT.Str(RT.IVarGet(oVypln, "E_PocetMiest"))) + ")";
            }
            else if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_Zaokruhlenie"), "D"))
            {
                if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_PocetMiest"), 2))
                {
                    cTemp = cTemp + "convert(int,(" + cMenoItemu + "/30.126)*100)/100.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_PocetMiest"), 3))
                {
                    cTemp = cTemp + "convert(int,(" + cMenoItemu + "/30.126)*1000)/1000.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_PocetMiest"), 4))
                {
                    cTemp = cTemp + "convert(int,(" + cMenoItemu + "/30.126)*10000)/10000.00";
                }
            }
            else if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_Zaokruhlenie"), "H"))
            {
                if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_PocetMiest"), 2))
                {
                    cTemp = cTemp + "ceiling((" + cMenoItemu + "/30.126)*100)/100.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_PocetMiest"), 3))
                {
                    cTemp = cTemp + "ceiling((" + cMenoItemu + "/30.126)*1000)/1000.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oVypln, "E_PocetMiest"), 4))
                {
                    cTemp = cTemp + "ceiling((" + cMenoItemu + "/30.126)*10000)/10000.00";
                }
            }
        }
        else
        {
            // Character fields get the value inside single quotes with each quote doubled, so
            // O'Neil becomes 'O''Neil'. Other types get cPart inserted unchanged, so it must
            // already be a valid SQL expression.
            bool lZnak = __Usual.__InexactEquals(typ, "C");
            if (lZnak)
            {
                cTemp = cTemp + "'";
            }
            cTemp = cTemp + (lZnak ? (cPart ?? "").Replace("'", "''") : cPart);
            if (lZnak)
            {
                cTemp = cTemp + "'";
            }
        }

        cTemp = cTemp + " ";
        // The where clause is built by the owner from the query captured at the start. When it is
        // empty, no where is added and the update reaches every row of the table.
        znz = (string)RT.__InternalSend(this.Owner, "ZistiWhere", new __Usual[] { ak });
        if (RT.Len(znz) != 0)
        {
            cTemp = cTemp + "where " + znz;
        }

        Glob.oInfoOkno.info("Vyplň:" + cMenoItemu, "[" + cPart + "]");

        // On failure the full statement is shown and the transaction is rolled back; only a
        // successful run is committed.
        bool lOk = (bool)RT.__InternalSend(this.Owner, "StmtExec", new __Usual[] { cTemp, false });
        Glob.oInfoOkno.Hide();
        if (!lOk)
        {
            this.WarningMessage("Chybný výraz", cTemp);
            RT.__InternalSend(this.Owner, "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }

        RT.__InternalSend(this.Owner, "Commit", new __Usual[0]);
        Glob.oInfoOkno.Hide();

        // If JePomocna finds a mark in the saved caption, the owner reopens the window on the
        // current RODCIS. Otherwise the window closes and is opened again in its old view, unless
        // the shell already holds the object named by G_FORMAT[0] in lower case.
        if (!RT.Empty(Util.JePomocna(pom_caption)))
        {
            RT.__InternalSend(this.Owner, "ReopenOkno", new __Usual[] { new __Usual(this), RT.IVarGet(__Usual.ToObject(Server), "RODCIS") });
        }
        else
        {
            this.EndWindow(true);
            if (!(bool)RT.__InternalSend(new __Usual(Glob.oShellOkno), "JeObjekt", new __Usual[] { Core.Lower((string)Glob.G_FORMAT[0]) }))
            {
                Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser ?? this, lBrowse, X3_Rozvoj.Functions.F1_OpenPoplatokOkno_rozvoj);
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// In form view the focus must not rest on one of the four helper fields or on a field whose
    /// name starts with SINGLE_ in any case; browse view skips this check. The browser gets focus
    /// before Util._Hladaj runs.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual _Hľadaj(params __Usual[] args)
    {
        bool lBrowse = (__Symbol)CurrentView == ColumnSymbols._browseview;
        __Array aMenaDbf = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });

        if (!lBrowse && (RT.AScanExact(aMenaDbf, Core.Upper(Glob.pFokusMenoDBFPrem)) > 0u ||
            RT.__StringEquals(Core.Upper(RT.SubStr(Glob.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            Util.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
            return __Usual._NIL;
        }

        RT.__InternalSend(Browser, "SetFocus", new __Usual[0]);
        Util._Hladaj(new __Usual(this), Server);

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual _Filter(params __Usual[] args)
    {
        bool lBrowse = (__Symbol)CurrentView == ColumnSymbols._browseview;
        __Array aMenaDbf = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        bool lFiltr = false;

        if (!lBrowse && (RT.AScanExact(aMenaDbf, Core.Upper(Glob.pFokusMenoDBFPrem)) > 0u ||
            RT.__StringEquals(Core.Upper(RT.SubStr(Glob.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            Util.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
            lFiltr = true;
        }

        RT.__InternalSend(Browser, "SetFocus", new __Usual[0]);

        // When the filter takes effect, an open oVymerOkno is closed and its global cleared before
        // the reopen. The document list for G_RODCIS is refreshed whether or not a filter was
        // applied.
        if ((bool)Util._Filter(this.Caption, __Usual._NIL, lFiltr, new __Usual(this)))
        {
            if (Glob.oVymerOkno != null)
            {
                RT.__InternalSend(new __Usual(Glob.oVymerOkno), "EndWindow", new __Usual[] { true });
                Glob.oVymerOkno = null;
            }
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser ?? this, lBrowse, X3_Rozvoj.Functions.F1_OpenPoplatokOkno_rozvoj);
        }

        Util.InfoDokladyListview(Glob.G_RODCIS);
        return __Usual._NIL;
    }

    /// <summary>
    /// Totals one numeric field over the current query's rows and shows the total in SumaDlg.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual _Suma(params __Usual[] args)
    {
        __Usual retval = 0;
        string cWhere = "";
        string cSqlExp = "";
        int nRecno;

        Glob.PodmSuma = "";

        // The field is the browser's current column in browse view or the focused field in form
        // view. In any other view PodmSuma stays empty and the numeric check stops the command.
        if ((__Symbol)CurrentView == ColumnSymbols._browseview)
        {
            Glob.PodmSuma = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else
        {
            if ((__Symbol)CurrentView == ColumnSymbols._formview)
            {
                Glob.PodmSuma = Glob.pFokusMenoDBFPrem;
            }
        }

        __Usual cMenoItemu = Glob.PodmSuma;

        if (RT.__InternalSend(Server, "FIELDInfo", new __Usual[] { 2, Glob.PodmSuma }) != "N")
        {
            Util.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }

        cSqlExp = (string)("select PoplSuma = SUM(" + cMenoItemu + ") from ");
        cSqlExp = cSqlExp + (string)RT.IVarGet(__Usual.ToObject(Server), "NAME");
        cWhere = (string)RT.__InternalSend(this.Owner, "ZistiWhere", new __Usual[] { RT.IVarGet(__Usual.ToObject(Server), "SQLString") });
        if (RT.Len(cWhere) != 0)
        {
            cSqlExp = cSqlExp + " where " + cWhere;
        }

        RT.__InternalSend(new __Usual(Glob.oHodinyOkno), "info", new __Usual[] { "Suma", cMenoItemu });

        VO.SQLSelect sqlSuma = new VO.SQLSelect(cSqlExp, new __Usual(Glob.oSpojenie1));
        RT.__InternalSend(new __Usual(sqlSuma), "execute", new __Usual[0]);

        RT.__InternalSend(new __Usual(Glob.oHodinyOkno), "hide", new __Usual[0]);

        // When ShowSelError_xide returns true, the SQL total is used, and a NIL result, as SUM
        // gives over no rows, leaves the total at 0. Otherwise the server is walked from the top
        // with notifications suspended, adding GetData for each row. The saved record number is
        // then restored before notifications resume.
        if ((bool)Util.ShowSelError_xide(false, false, new __Usual(sqlSuma)))
        {
            if (RT.IVarGet(sqlSuma, "PoplSuma") != __Usual._NIL)
            {
                retval = RT.IVarGet(sqlSuma, "PoplSuma");
            }
        }
        else
        {
            nRecno = (int)RT.IVarGet(__Usual.ToObject(Server), "REcNO");
            RT.__InternalSend(Server, "gotop", new __Usual[0]);
            RT.__InternalSend(Server, "SuspendNotification", new __Usual[0]);
            while (!(bool)RT.IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                retval = retval + RT.__InternalSend(Server, "GetData", new __Usual[] { cMenoItemu });
                RT.__InternalSend(Server, "skip", new __Usual[0]);
            }

            RT.__InternalSend(Server, "goto", new __Usual[] { nRecno });
            RT.__InternalSend(Server, "ResetNotification", new __Usual[0]);
        }

        RT.__InternalSend(new __Usual(sqlSuma), "close", new __Usual[0]);
        sqlSuma = null;

        __Usual oSumaDlg = new __Usual(new SumaDlg(new __Usual(this)));
        RT.__InternalSend(oSumaDlg, "SetText", new __Usual[] { retval });

        RT.__InternalSend(oSumaDlg, "show", new __Usual[0]);
        StavRiadok();

        return new __Usual(this);
    }

    /// <summary>
    /// Sorts by the focused field under the same guard as _Hľadaj. It returns false when the guard
    /// stops it and true otherwise, and reopens the window only when F_Index reports a change.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual _Index(params __Usual[] args)
    {
        bool lBrowse = (__Symbol)CurrentView == ColumnSymbols._browseview;
        __Array aMenaDbf = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });

        if (!lBrowse && (RT.AScanExact(aMenaDbf, Core.Upper(Glob.pFokusMenoDBFPrem)) > 0u ||
            RT.__StringEquals(Core.Upper(RT.SubStr(Glob.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
        {
            Util.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
            return false;
        }

        RT.__InternalSend(Browser, "SetFocus", new __Usual[0]);
        if ((bool)Util.F_Index(this.Caption, new __Usual(this)))
        {
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser ?? this, lBrowse, X3_Rozvoj.Functions.F1_OpenPoplatokOkno_rozvoj);
        }

        return true;
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual _Pokračuj(params __Usual[] args)
    {
        Util._Pokračuj(new __Usual(this));
        return new __Usual(this);
    }
}
