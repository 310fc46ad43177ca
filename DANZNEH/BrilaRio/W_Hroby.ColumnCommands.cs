/*
 * Adds the column commands of a data window: fill a field through an SQL UPDATE, search, filter,
 * sum a numeric field and sort. In form view, each command except the sum refuses to run when the
 * focused field, held in App.pFokusMenoDBFPrem, is one of a fixed list of names or starts with
 * "SINGLE_". Settings are passed through App globals: the fill dialog leaves its result in
 * VyplnBUTTON and PodmVypln, and the sum uses PodmSuma. After a successful fill, filter or sort,
 * the window is reopened through Lab.F_OpenPoplatokOkno with the view it was in.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using App = Global.Functions;
using Lab = BrilaRio.Functions;

public partial class W_Hroby : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vyplň(params __Usual[] t)
    {
        const int TYP_ANO_NIE = 36;
        const int TLACIDLO_ANO = 6;
        string nPol;
        __Usual uTyp;
        string cCastSQL = "";
        bool plVypln;
        string cWHERE;
        string cVyrazSQL;
        VyplnOkno oWarWin;
        VO.TextBox oOtazka;
        // The view, server SQL and caption are read first, because the window may be ended before
        // they are used to reopen it.
        __Usual lZoraď = (__Symbol)CurrentView == ControlSymbols._browseview;
        __Usual cServerSQL = RT.IVarGet(__Usual.ToObject(Server), "SQLString");
        __Usual uCaption = Caption;

        // Set before the dialog is shown; if the dialog leaves it as "END", the command stops
        // without changing anything.
        App.VyplnBUTTON = "END";
        nPol = (string)Util.ZistiMenoPola(this);

        // The whole table named in App.G_DBUHRADY is refused, compared case-insensitively with the
        // server's name.
        if (RT.__StringEquals(Core.Upper((string)RT.IVarGet(__Usual.ToObject(Server), "Name")), Core.Upper(App.G_DBUHRADY)))
        {
            Util.OZT(nPol, "Tabuľku " + RT.IVarGet(__Usual.ToObject(Server), "Name") + " nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }

        // These fields are never filled, and P_DAN is filled only after the user confirms.
        if (nPol == "RODCIS" || nPol == "PRIEZVISKO" || nPol == "KS" || nPol == "POCET")
        {
            Util.OZT(nPol, "Položku nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }

        if (nPol == "P_DAN")
        {
            if (!(bool)Util.OznamOtazka(nPol, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
            {
                return __Usual._NIL;
            }
        }

        // The field's type letter, compared later with "C" to decide whether the value is quoted.
        uTyp = RT.Send(Server, "FIELDInfo", 2, nPol);

        oWarWin = new VyplnOkno(App.oShellOkno);
        oWarWin.SetText(nPol);
        oWarWin.Show();

        if (App.VyplnBUTTON == "END")
        {
            return __Usual._NIL;
        }

        // PodmVypln has three forms. "&expr" is evaluated and its result used. "(...)" takes the
        // text up to the first ")": "(A+B) x" finds ")" at 5 and takes SubStr(2, 3) = "A+B", and
        // without a ")" everything after "(" is taken. Anything else is used as it stands.
        if (RT.SubStr(App.PodmVypln, 1, 1) == "&")
        {
            cCastSQL = (string)RT.Evaluate(RT.SubStr(App.PodmVypln, 2));
        }
        else if (RT.SubStr(App.PodmVypln, 1, 1) == "(")
        {
            uint nZatvorka = Core.At(")", App.PodmVypln);
            cCastSQL = nZatvorka > 0 ? RT.SubStr(App.PodmVypln, 2, (int)nZatvorka - 2) : RT.SubStr(App.PodmVypln, 2);
        }
        else
        {
            cCastSQL = App.PodmVypln;
        }

        if (RT.__StringEquals(App.PodmVypln, "Euro"))
        {
            oOtazka = new VO.TextBox(App.oShellOkno, "Prepočet pola " + nPol + " na Euro",
                "Zaokrúhlenie:" + RT.IVarGet(oWarWin, "E_Zaokruhlenie") + " Počet miest:" + Core.AllTrim(RT.Str(RT.IVarGet(oWarWin, "E_PocetMiest"))) + " - Pokračovať ?");
        }
        else
        {
            oOtazka = new VO.TextBox(App.oShellOkno, "Vyplnenie poľa výrazom " + cCastSQL, "Pokračovať ?");
        }

        oOtazka.Type = TYP_ANO_NIE;

        // Only the answer equal to TLACIDLO_ANO lets the update run.
        if (oOtazka.Show() != TLACIDLO_ANO)
        {
            return __Usual._NIL;
        }

        cVyrazSQL = (string)("UPDATE " + RT.IVarGet(__Usual.ToObject(Server), "NAME") + " set ");
        cVyrazSQL = cVyrazSQL + nPol;
        cVyrazSQL = cVyrazSQL + "=";

        // For "Euro" the value comes from the dialog's rounding letter and digit count, not from
        // cCastSQL. M rounds, D truncates through convert(int, …) and H rounds up, with D and H
        // written out for 2, 3 and 4 digits. A field value of 100 with 3 digits gives 3.319 under
        // D and 3.320 under H.
        if (RT.__StringEquals(App.PodmVypln, "Euro"))
        {
            if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_Zaokruhlenie"), "M"))
            {
                cVyrazSQL = cVyrazSQL + "round(" + nPol + "/30.126," + Core.AllTrim(RT.Str(RT.IVarGet(oWarWin, "E_PocetMiest"))) + ")";
            }
            else if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_Zaokruhlenie"), "D"))
            {
                if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_PocetMiest"), 2))
                {
                    cVyrazSQL = cVyrazSQL + "convert(int,(" + nPol + "/30.126)*100)/100.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_PocetMiest"), 3))
                {
                    cVyrazSQL = cVyrazSQL + "convert(int,(" + nPol + "/30.126)*1000)/1000.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_PocetMiest"), 4))
                {
                    cVyrazSQL = cVyrazSQL + "convert(int,(" + nPol + "/30.126)*10000)/10000.00";
                }
            }
            else if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_Zaokruhlenie"), "H"))
            {
                if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_PocetMiest"), 2))
                {
                    cVyrazSQL = cVyrazSQL + "ceiling((" + nPol + "/30.126)*100)/100.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_PocetMiest"), 3))
                {
                    cVyrazSQL = cVyrazSQL + "ceiling((" + nPol + "/30.126)*1000)/1000.00";
                }
                else if (__Usual.__InexactEquals(RT.IVarGet(oWarWin, "E_PocetMiest"), 4))
                {
                    cVyrazSQL = cVyrazSQL + "ceiling((" + nPol + "/30.126)*10000)/10000.00";
                }
            }
        }
        else
        {
            // Character fields are quoted, with embedded apostrophes doubled, so O'Neil becomes
            // 'O''Neil'. Other types take the expression unquoted.
            if (__Usual.__InexactEquals(uTyp, "C"))
            {
                cVyrazSQL = cVyrazSQL + "'";
                cVyrazSQL = cVyrazSQL + (cCastSQL ?? "").Replace("'", "''");
            }
            else
            {
                cVyrazSQL = cVyrazSQL + cCastSQL;
            }
            if (__Usual.__InexactEquals(uTyp, "C"))
            {
                cVyrazSQL = cVyrazSQL + "'";
            }
        }
        cVyrazSQL = cVyrazSQL + " ";
        // The update is limited by the condition Owner's ZistiWhere derives from the server's SQL;
        // an empty condition adds no WHERE, so every row of the table is updated.
        cWHERE = (string)RT.Send(Owner, "ZistiWhere", cServerSQL);
        if (RT.Len(cWHERE) != 0)
        {
            cVyrazSQL = cVyrazSQL + "where " + cWHERE;
        }

        App.oInfoOkno.info("Vyplň:" + nPol, "[" + cCastSQL + "]");
        // The statement runs inside Owner's transaction. On failure, the statement is shown and
        // rolled back and the window stays open; on success it is committed.
        plVypln = (bool)RT.Send(Owner, "StmtExec", cVyrazSQL, false);
        App.oInfoOkno.Hide();

        if (!plVypln)
        {
            WarningMessage("Chybný výraz", cVyrazSQL);
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            RT.Send(Owner, "Commit");
            App.oInfoOkno.Hide();
        }

        // A caption that JePomocna marks non-empty reopens the window through Owner for the
        // current RODCIS. Otherwise the window ends, and the list is reopened unless the shell
        // already has the object named by G_FORMAT[0] in lower case.
        if (!RT.Empty(Util.JePomocna(uCaption)))
        {
            RT.Send(Owner, "ReopenOkno", this, RT.IVarGet(__Usual.ToObject(Server), "RODCIS"));
            return __Usual._NIL;
        }

        EndWindow(true);

        if (!(bool)RT.Send(App.oShellOkno, "JeObjekt", Core.Lower((string)App.G_FORMAT[0])))
        {
            Lab.F_OpenPoplatokOkno(__Usual._NIL, __Usual._NIL, true, __Usual._NIL, lZoraď);
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Hľadaj(params __Usual[] t)
    {
        bool lDBHpomoc = (__Symbol)CurrentView == ControlSymbols._browseview;
        __Array cZoznamOstatneIDwEdit = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!lDBHpomoc)
        {
            // The name check is case-insensitive and applies only in form view; browse view always
            // has a current column to search by.
            if (RT.AScanExact(cZoznamOstatneIDwEdit, Core.Upper(App.pFokusMenoDBFPrem)) > 0 || Core.Upper(RT.SubStr(App.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")
            {
                Util.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
                return __Usual._NIL;
            }
        }

        RT.Send(Browser, "SetFocus");
        Util._Hladaj(this, Server);

        // Returns the window after searching, but NIL when refused.
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Filter(params __Usual[] t)
    {
        bool lDBHpomoc;
        bool lVynechat = false;
        lDBHpomoc = (__Symbol)CurrentView == ControlSymbols._browseview;
        __Array cZoznamOstatneIDwEdit = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!lDBHpomoc)
        {
            // Unlike search and sort, a refused field does not stop the command; lVynechat is
            // passed on to Util._Filter instead.
            if (RT.AScanExact(cZoznamOstatneIDwEdit, Core.Upper(App.pFokusMenoDBFPrem)) > 0 || Core.Upper(RT.SubStr(App.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")
            {
                Util.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
                lVynechat = true;
            }
        }
        RT.Send(Browser, "SetFocus");

        if ((bool)Util._Filter(Caption, __Usual._NIL, lVynechat, this))
        {
            // When the filter applies, an open oVymerOkno is ended and cleared before the list is
            // reopened.
            if (App.oVymerOkno != null)
            {
                RT.Send(App.oVymerOkno, "EndWindow", true);
                App.oVymerOkno = null;
            }
            Lab.F_OpenPoplatokOkno(__Usual._NIL, __Usual._NIL, true, __Usual._NIL, lDBHpomoc);
        }

        // Runs whether or not the filter applied.
        Util.InfoDokladyListview(App.G_RODCIS);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Suma(params __Usual[] t)
    {
        __Usual min = 0;
        VO.SQLSelect sqlsum;
        string cPom;
        string cPom2;
        SumaDlg suma;
        int _recn;
        string cSQL = "";
        App.PodmSuma = "";

        // The field comes from the current browse column or the focused form field; any other view
        // leaves PodmSuma empty, and the numeric check then refuses.
        if ((__Symbol)CurrentView == ControlSymbols._browseview)
        {
            App.PodmSuma = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol)CurrentView == ControlSymbols._formview)
        {
            App.PodmSuma = App.pFokusMenoDBFPrem;
        }

        if (__Usual.__InexactNotEquals(RT.Send(Server, "FIELDInfo", 2, App.PodmSuma), "N"))
        {
            Util.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }
        cPom = App.PodmSuma;

        // The alias PoplSuma lets the result be read back as an ivar of the select.
        cSQL = "select PoplSuma = SUM(" + cPom + ") from ";
        cSQL += (string)RT.IVarGet(__Usual.ToObject(Server), "NAME");
        cPom2 = (string)RT.Send(Owner, "ZistiWhere", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
        if (RT.Len(cPom2) != 0)
        {
            cSQL = cSQL + " where " + cPom2;
        }

        RT.Send(App.oHodinyOkno, "info", "Suma", cPom);
        sqlsum = new VO.SQLSelect(cSQL, App.oSpojenie1);
        sqlsum.Execute();
        RT.Send(App.oHodinyOkno, "hide");

        if ((bool)Util.ShowSelError_xide(false, false, sqlsum))
        {
            // When the query succeeds, a NIL sum, as SUM gives for no matching rows, leaves the
            // result at 0.
            if (__Usual.__InexactNotEquals(RT.IVarGet(sqlsum, "PoplSuma"), __Usual._NIL))
            {
                min = RT.IVarGet(sqlsum, "PoplSuma");
            }
        }
        else
        {
            // When the query fails, the records are summed by walking the server from the top,
            // with notifications suspended. The saved record number is restored afterwards, so the
            // browser stays on its row.
            _recn = (int)RT.IVarGet(__Usual.ToObject(Server), "REcNO");
            RT.Send(Server, "gotop");
            RT.Send(Server, "SuspendNotification");
            while (!(bool)RT.IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                min += RT.Send(Server, "GetData", cPom);
                RT.Send(Server, "skip");
            }
            RT.Send(Server, "goto", _recn);
            RT.Send(Server, "ResetNotification");
        }
        sqlsum.Close();
        sqlsum = null;
        suma = new SumaDlg(this);
        suma.SetText(min);
        suma.Show();
        StavRiadok();
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Index(params __Usual[] t)
    {
        bool lDBHpomoc;

        lDBHpomoc = (__Symbol)CurrentView == ControlSymbols._browseview;

        __Array cZoznamOstatneIDwEdit = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });

        if (!lDBHpomoc)
        {
            if (RT.AScanExact(cZoznamOstatneIDwEdit, Core.Upper(App.pFokusMenoDBFPrem)) > 0 || Core.Upper(RT.SubStr(App.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")
            {
                Util.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
                // Unlike the other commands, sorting returns false when refused and true
                // otherwise, even when F_Index reports no change.
                return false;
            }
        }
        RT.Send(Browser, "SetFocus");

        if ((bool)Util.F_Index(Caption, this))
        {
            Lab.F_OpenPoplatokOkno(__Usual._NIL, __Usual._NIL, true, __Usual._NIL, lDBHpomoc);
        }

        return true;
    }
}
