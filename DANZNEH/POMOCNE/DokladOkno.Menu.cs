/*
 * Menu and event handlers for a record window: summing a numeric column, starting search and
 * filter, showing help text, double-click handling and rewriting the caption into a status line.
 * EditFocusChange stores the name of the field that last got focus in pFokusMenoDBFPrem. In form
 * view, _Suma, _Hľadaj and _Filter read that name, so a field must have had focus first. In browse
 * view, _Suma uses the browser's current column instead. _Suma first asks the database for an SQL
 * SUM, falls back to walking the server's records, and then calls StavRiadok to refresh the
 * caption.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

/// <summary>
/// This DataWindow is used as a regular DataWindow to display and edit records. 
/// </summary>
public partial class DokladOkno : DataWindow
{
    /// <summary>
    /// Sums the chosen column and shows the total in a SumaDlg, or warns and returns NIL when the
    /// column is not numeric.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Suma(params __Usual[] xParams)
    {
        __Usual uSuma = 0;
        object oSqlCommand;
        object oSumaOkno;
        string cWhere = "", cCommand = "";
        int nRecNo;
        PodmSuma = "";
        // If the view is neither browse nor form, PodmSuma stays empty.
        if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
        {
            PodmSuma = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol)CurrentView == FormFieldSymbols._formview)
        {
            PodmSuma = pFokusMenoDBFPrem;
        }
        string uPodmSuma = PodmSuma;

        // Sends FIELDInfo with 2 for the column and compares the answer inexactly with "N"; any
        // other answer stops the sum before a query is built.
        if (__Usual.__InexactNotEquals(Send(Server, "FIELDInfo", 2, PodmSuma), "N"))
        {
            OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }
        else
        {
            // The PoplSuma alias is the name read back from the command after it runs, for example
            // "select PoplSuma = SUM(col) from table where ...".
            cCommand = "select PoplSuma = SUM(" + uPodmSuma + ") from ";
            cCommand += (string)IVarGet(__Usual.ToObject(Server), "NAME");

            // vyber popisu WHERE
            cWhere = (string)Send(new __Usual(Owner), "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
            // An empty WHERE from the owner leaves the sum over the whole table.
            if (Len(cWhere) > 0)
            {
                cCommand += " where " + cWhere;
            }

            // oHodinyOkno is shown before the query runs and hidden after it returns.
            Send(new __Usual(oHodinyOkno), "info", "Suma", uPodmSuma);
            oSqlCommand = new SQLSelect(cCommand, new __Usual(oSpojenie1));
            Send(new __Usual(oSqlCommand), "execute");
            Send(new __Usual(oHodinyOkno), "hide");

            // When ShowSelError_xide returns true, the SQL result is used; a NIL PoplSuma, which
            // SQL SUM gives for no matching rows, leaves uSuma at 0.
            if (ShowSelError_xide(false, false, new __Usual(oSqlCommand)))
            {
                if (!IVarGet(oSqlCommand, "PoplSuma").IsNil)
                {
                    uSuma = IVarGet(oSqlCommand, "PoplSuma");
                }
            }
            else
            {
                // Fallback: adds the column over every record from the top to EOF, then returns to
                // the saved record number.
                nRecNo = (int)IVarGet(__Usual.ToObject(Server), "RecNo");
                Send(Server, "GoTop");
                // Notifications stay suspended during the scan and are reset only after the cursor
                // is back on the saved record.
                Send(Server, "SuspendNotification");
                while (!(bool)IVarGet(__Usual.ToObject(Server), "EOF"))
                {
                    uSuma = uSuma + Send(Server, "GetData", uPodmSuma);
                    Send(Server, "skip");
                }
                Send(Server, "goto", nRecNo);
                Send(Server, "ResetNotification");
            }
            // The command is closed in both branches, and the dialog is shown even when the total
            // stayed 0.
            Send(new __Usual(oSqlCommand), "Close");
            oSqlCommand = null;
            oSumaOkno = new SumaDlg(new __Usual(this));
            Send(new __Usual(oSumaOkno), "SetText", uSuma);
            Send(new __Usual(oSumaOkno), "show");
            StavRiadok();
        }
        return new __Usual(this);
    }

    /// <summary>
    /// Starts the search. In form view it refuses when the focused field is one of the four listed
    /// names or starts with SINGLE_. The check is case-insensitive because Upper is applied. In
    /// browse view nothing is checked.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Hľadaj(params __Usual[] xParams)
    {
        bool lShlewd = (__Symbol)CurrentView == FormFieldSymbols._browseview;
        __Array hladaj = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!lShlewd && (AScanExact(hladaj, Upper(pFokusMenoDBFPrem)) > 0 || Upper(SubStr(pFokusMenoDBFPrem, 1, 7)) == "SINGLE_"))
        {
            OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
            return __Usual._NIL;
        }
        Send(Browser, "SetFocus");
        _Hladaj(new __Usual(this), Server);
        return new __Usual(this);
    }

    /// <summary>
    /// Same field check as _Hľadaj, but a bad field only shows a warning and sets lWarning, which
    /// is passed to the filter routine instead of stopping it.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Filter(params __Usual[] xParams)
    {
        bool lShlewd = (__Symbol)CurrentView == FormFieldSymbols._browseview;
        __Array filter = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        bool lWarning = false;
        if (!lShlewd && (AScanExact(filter, Upper(pFokusMenoDBFPrem)) > 0 || Upper(SubStr(pFokusMenoDBFPrem, 1, 7)) == "SINGLE_"))
        {
            OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
            lWarning = true;
        }
        Send(Browser, "SetFocus");

        // zobrazí hodnoty pre fitrovanie
        if (POMOCNE.Functions._POMOCNA_Filter(Caption, __Usual._NIL, lWarning, new __Usual(this)))
        {
            if (oVymerOkno != null)
            {
                Send(new __Usual(oVymerOkno), "EndWindow", true);
                oVymerOkno = null;
            }
        }
        InfoDokladyListview(G_RODCIS);
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds a fixed help text about writing print documents into the records and shows it in a
    /// new InfoPanel owned by oShellOkno; each call replaces oInfoPanel.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] xParams)
    {
        string cString = "";
        cString = "DOKLADY\r\n\r\n";
        cString = cString + "Tlač dokladu so zápisom do dokladov\r\n\r\n";
        cString = cString + "   Pred zápisom do dokladov program vykoná kontrolu na existujúci doklad s rovnakým VS, číslom poplatku, \r\n";
        cString = cString + "   popisom a druhom predpisu\r\n\r\n";
        cString = cString + "\tA. Doklad neexistuje - vykoná sa zápis do dokladov\r\n\r\n";
        cString = cString + "\tB. Doklad už existuje -  zobrazí sa dialógové okno umožňujúce zvoliť ďalší postup\r\n\r\n";
        cString = cString + "\t\t* prepísanie dokladu - ak údaje existujúceho a nového dokladu nie sú rovnaké\r\n\r\n";
        cString = cString + "\t\t* nový doklad - ak údaje existujúceho a nového dokladu nie sú rovnaké\r\n\r\n";
        cString = cString + "\t\t* bez zápisu do dokladov - všetky údaje existujúceho a nového dokladu sú rovnaké\r\n";
        cString = cString + "                                 t.j. zápis do dokladov nie je potrebný\r\n\r\n";
        cString = cString + "POZNÁMKA:Tlačítko Návrat spôsobí ukončenie tlače bez zobrazenia resp. tlače dokumentu aj bez zápisu do dokladov.\r\n\r\n";
        cString = cString + "POZNÁMKA:Ak chcem zapísať do dokladov rovnaký doklad viackrát (napr. výmery za predch.roky)\r\n";
        cString = cString + "         musím zmeniť popis dokladu.\r\n";

        oInfoPanel = new InfoPanel(new __Usual(oShellOkno));
        Send(new __Usual(oInfoPanel), "napln", "Úhrady", cString);
        Send(new __Usual(oInfoPanel), "Show");

        return new __Usual(this);
    }

    /// <summary>
    /// Rewrites a window caption into a status line. With no argument, or with NIL, it works on
    /// this window.
    /// </summary>
    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] xParams)
    {
        __Usual uPanel;

        if (xParams == null || xParams.Length < 1)
        {
            uPanel = __Usual._NIL;
        }
        else
        {
            uPanel = xParams[0];
        }
        if (uPanel.IsNil)
        {
            uPanel = new __Usual(this);
        }

        string cNew;
        // At gives a 1-based position or 0, so a caption without both brackets only produces a
        // warning and is left unchanged.
        uint nOpen = At("[", (string)IVarGet(__Usual.ToObject(uPanel), "Caption"));
        uint nClose = At("]", (string)IVarGet(__Usual.ToObject(uPanel), "Caption"));
        if (nOpen == 0 || nClose == 0)
        {
            Send(new __Usual(oShellOkno), "WarningMessage", "StavRiadok", IVarGet(__Usual.ToObject(uPanel), "Caption") + "-caption nemá tvar [...]");
        }
        else
        {
            // Keeps the bracketed part including both brackets, for example "Doklady [ABC]
            // Veta:5/10" gives nOpen 9 and nClose 13, length 5, "[ABC]". Anything after it is
            // dropped, so repeated calls do not pile up status text.
            cNew = SubStr(IVarGet(__Usual.ToObject(uPanel), "Caption"), nOpen, nClose - nOpen + 1);
            if (uPanel.IsNil)
            {
                // Str to width 6 and then AllTrim turns the record number into text without
                // padding.
                cNew += "  Veta:" + AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(uPanel), "Server")), "RecNo"), 6));
            }
            else
            {
                cNew += "  Veta:" + AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(uPanel), "server")), "RecNo"), 6));
            }
            cNew += "/";
            cNew += AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(uPanel), "server")), "RecCount"), 6));
            // Filter and index parts are added only when their strings are not empty.
            if (Len(UnicavoFilter) > 0)
            {
                cNew += " Filter:" + UnicavoFilter;
            }
            if (Len(SQL_BYORDER) > 0)
            {
                cNew += " Index:" + SQL_BYORDER;
            }
            IVarPut(__Usual.ToObject(uPanel), "Caption", cNew);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Calls the base handler first. The field name is stored only when focus is gained, so losing
    /// focus keeps the last name for _Suma, _Hľadaj and _Filter.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] xParams)
    {
        __Usual oEditFocusChangeEvent = (xParams != null && xParams.Length >= 1) ? xParams[0] : __Usual._NIL;
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            pFokusMenoDBFPrem = (string)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// A double click runs Rôzne_Obraz in browse view and Rôzne_Riadok in any other view.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] xParams)
    {
        if ((__Symbol)CurrentView != FormFieldSymbols._browseview)
        {
            Rôzne_Riadok();
        }
        else
        {
            Rôzne_Obraz();
        }
        return new __Usual(this);
    }
}
