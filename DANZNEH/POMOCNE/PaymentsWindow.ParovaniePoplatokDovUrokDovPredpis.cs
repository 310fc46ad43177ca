/*
 * Pairs the payment on the current record with one of three charge kinds: an installment, a
 * charged interest item or an additionally assessed charge. Each handler runs the same checks in
 * the same order and returns NIL with a message at the first one that fails: browse view,
 * read-only mode without pairing permission, the unknown-identifier value, an empty list, and no
 * selected row. The installment handler builds and runs its own SQL update, then commits or rolls
 * back through Owner. The other two read the selected grid row through Cell and hand its values to
 * Paruj with a kind code. After pairing, each asks Owner to refresh its dependent lists and
 * rebuilds the list boxes.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class PaymentsWindow : VO.DataWindow
{

    /// <summary>
    /// Pairs with an installment. It only checks that a row is selected. The update itself is keyed
    /// on fields of the current Server record, not on the selected row's values.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__6(params __Usual[] x)
    {
        //parovanie splatkovej platby 
        __Usual cIdent = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", RT.String2Symbol("RODCIS"))));
        // ak nie je poplatnik, netreba pokracovat
        if ((__Symbol)CurrentView == RT.String2Symbol("BROWSEVIEW"))
        {
            DialogUtils.Functions.OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
            return __Usual._NIL;
        }
        if (Global.Functions.G_IbaCitanie && !Global.Functions.GParovaniePreIbaCitanie)
        {
            DialogUtils.Functions.OZT("Oznam", "Iba čítanie");
            return __Usual._NIL;
        }
        if (cIdent == Global.Functions.G_NEZNAMY_9)
        {
            DialogUtils.Functions.OZT("Oznam", Global.Functions.G_NEZNAMY_9);
            return __Usual._NIL;
        }
        if (RT.Len(auDataSplView) == 0)
        {
            DialogUtils.Functions.OZT(cIdent, "Poplatník nemá poplatok");
            return __Usual._NIL;
        }

        // A result of 0 means nothing is selected. Any other value is a 1-based row index.
        int nRec = (int)oDCsplview.SelectionFirstRow();
        if (nRec == 0)
        {
            DialogUtils.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
            return __Usual._NIL;
        }

        // Marks the payment with druh 5. Stav keeps only the first character of its current value,
        // followed by two spaces, U and a space. For example, a stav starting with A becomes "A  U
        // ".
        string cQuery = "update " + Global.Functions.G_DBUHRADY + " set druh='5'";
        cQuery += ",stav='" + SqlText(RT.SubStr(RT.IVarGet(Server, "stav"), 1, 1)) + "  U '";
        // Decides which rows are updated. With GUhradyCezIdent set, every payment sharing the
        // idident is matched. Otherwise the match is by id, narrowed by idbadc only when that
        // field is non-empty.
        if (Global.Functions.GUhradyCezIdent)
        {
            cQuery += " where idident='" + SqlText(RT.IVarGet(Server, "idident")) + "'";
        }
        else
        {
            cQuery += " where id='" + SqlText(RT.IVarGet(Server, "id")) + "'";
            if (!RT.Empty(RT.IVarGet(Server, "IDBADC")))
            {
                cQuery += " and idbadc='" + SqlText(RT.IVarGet(Server, "IDBADC")) + "'";
            }
        }

        // If the statement fails, the transaction is rolled back and the method returns before any
        // reload or refresh.
        bool nSucces = RT.Send(Owner, "StmtExec", cQuery);
        if (!nSucces)
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        RT.Send(Owner, "Commit");

        // Reopens the window's data at the same RECNO so the changed row is visible, then
        // refreshes the Owner views.
        POMOCNE.Functions.SP4_ReOpenPomSQL(RT.IVarGet(Server, "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        RT.Send(Owner, "AktualizujSplatky", cIdent);
        RT.Send(Owner, "AktualizujNedoplatok", RT.Val((string)cIdent));
        RT.Send(Owner, "AktualizujDoklady", RT.Val((string)cIdent));

        // The fee view exists to be refreshed only when G_DANZNEHN is false. The same condition
        // appears in all three handlers.
        if (!Global.Functions.G_DANZNEHN)
        {
            RT.Send(Owner, "AktualizujPoplatok", RT.Val((string)cIdent));
        }
        PridajListBoxy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Pairs with a charged interest item. The selected row of auDataUrokView is read through
    /// 1-based columns 1 to 6: id, year, description, number, budget accounts and liquidation date.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] x)
    {
        //parovanie urokovej platby 
        __Usual nID;
        __Usual nRok;
        string cPopis;
        int nCislinfop;
        string nRozpocetoveUcty;
        string nDatLikv;
        __Usual cIdent = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", RT.String2Symbol("RODCIS"))));
        // ak nie je poplatnik, netreba pokracovat
        if ((__Symbol)CurrentView == RT.String2Symbol("BROWSEVIEW"))
        {
            DialogUtils.Functions.OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
            return __Usual._NIL;
        }
        if (Global.Functions.G_IbaCitanie && !Global.Functions.GParovaniePreIbaCitanie)
        {
            DialogUtils.Functions.OZT("Oznam", "Iba čítanie");
            return __Usual._NIL;
        }
        if (cIdent == Global.Functions.G_NEZNAMY_9)
        {
            DialogUtils.Functions.OZT("Oznam", Global.Functions.G_NEZNAMY_9);
            return __Usual._NIL;
        }
        if (RT.Len(auDataUrokView) == 0)
        {
            DialogUtils.Functions.OZT(cIdent, "Poplatník nemá dovyrubený úrok");
            return __Usual._NIL;
        }

        int nRec = (int)oDCurokview.SelectionFirstRow();
        if (nRec == 0)
        {
            DialogUtils.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
            return __Usual._NIL;
        }

        nID = Cell(auDataUrokView, nRec, 1);
        nRok = Cell(auDataUrokView, nRec, 2);
        cPopis = (string)Cell(auDataUrokView, nRec, 3);
        // Only rows whose description is exactly "Úrok" are accepted. Any other row in this list
        // stops the pairing with a message.
        if (cPopis != "Úrok")
        {
            DialogUtils.Functions.OZT(cIdent, "Položka nie je úrok");
            return __Usual._NIL;
        }
        nCislinfop = (int)Cell(auDataUrokView, nRec, 4);
        nRozpocetoveUcty = Core.AllTrim((string)Cell(auDataUrokView, nRec, 5));
        // The date column is converted with Str and trimmed before being passed on as text.
        nDatLikv = Core.AllTrim(RT.Str(Cell(auDataUrokView, nRec, 6)));

        // Kind code 4 is passed, with ten NIL placeholders filling arguments 6 to 15. The accounts
        // and date go in positions 16 and 17.
        Paruj(nID, nRok, "4", cPopis, nCislinfop,
            __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL,
            __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL,
            nRozpocetoveUcty, nDatLikv);
        RT.Send(Owner, "AktualizujUrok", RT.Val((string)cIdent));

        RT.Send(Owner, "AktualizujSplatky", cIdent);
        RT.Send(Owner, "AktualizujNedoplatok", RT.Val((string)cIdent));
        if (!Global.Functions.G_DANZNEHN)
        {
            RT.Send(Owner, "AktualizujPoplatok", RT.Val((string)cIdent));
        }
        RT.Send(Owner, "AktualizujDoklady", RT.Val((string)cIdent));
        PridajListBoxy();
        return __Usual._NIL;
    }


    /// <summary>
    /// Pairs with an additionally assessed charge from auDataDovpredpisView. Columns 1 to 5 give
    /// id, year, description, secondary description and number. Columns 8 to 13 hold amounts.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__8(params __Usual[] x)
    {
        //parovanie platby dovyrubeneho predpisu 
        __Usual nID;
        __Usual nRok;
        string cPopis;
        string cPopisByt;
        int nCislinfop;
        __Float nPrirast, nZnizhr, nSanhr, nSank, nPocsp, nPocsk;
        __Usual cIdent = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", RT.String2Symbol("RODCIS"))));
        // ak nie je poplatnik, netreba pokracovat
        if ((__Symbol)CurrentView == RT.String2Symbol("BROWSEVIEW"))
        {
            DialogUtils.Functions.OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
            return __Usual._NIL;
        }
        if (Global.Functions.G_IbaCitanie && !Global.Functions.GParovaniePreIbaCitanie)
        {
            DialogUtils.Functions.OZT("Oznam", "Iba čítanie");
            return __Usual._NIL;
        }
        if (cIdent == Global.Functions.G_NEZNAMY_9)
        {
            DialogUtils.Functions.OZT("Oznam", Global.Functions.G_NEZNAMY_9);
            return __Usual._NIL;
        }
        if (RT.Len(auDataDovpredpisView) == 0)
        {
            DialogUtils.Functions.OZT(cIdent, "Poplatník nemá dovyrubený predpis");
            return __Usual._NIL;
        }

        int nRec = (int)oDCdovpredpisview.SelectionFirstRow();
        if (nRec == 0)
        {
            DialogUtils.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
            return __Usual._NIL;
        }

        nID = Cell(auDataDovpredpisView, nRec, 1);
        nRok = Cell(auDataDovpredpisView, nRec, 2);
        cPopis = (string)Cell(auDataDovpredpisView, nRec, 3);
        cPopisByt = (string)Cell(auDataDovpredpisView, nRec, 4);
        nCislinfop = (int)Cell(auDataDovpredpisView, nRec, 5);

        // The six amounts are read from the row only when G_DANZNEHN is set; otherwise each is
        // passed as 0. Columns 6 and 7 are never read here.
        if (Global.Functions.G_DANZNEHN)
        {
            nPrirast = (__Float)Cell(auDataDovpredpisView, nRec, 8);
            nZnizhr = (__Float)Cell(auDataDovpredpisView, nRec, 9);
            nSanhr = (__Float)Cell(auDataDovpredpisView, nRec, 10);
            nSank = (__Float)Cell(auDataDovpredpisView, nRec, 11);
            nPocsp = (__Float)Cell(auDataDovpredpisView, nRec, 12);
            nPocsk = (__Float)Cell(auDataDovpredpisView, nRec, 13);
        }
        else
        {
            nPrirast = (__Float)0;
            nZnizhr = (__Float)0;
            nSanhr = (__Float)0;
            nSank = (__Float)0;
            nPocsp = (__Float)0;
            nPocsk = (__Float)0;
        }

        // For this one G_VERSION value, the text sent to Paruj is replaced by a fixed prefix
        // followed by the column 3 text. For example, a column 3 of "X" gives "Dovyrubený predpis
        // za rok X".
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Velrifen"))
        {
            cPopisByt = "Dovyrubený predpis za rok " + cPopis;
        }
        // Kind code 3 is passed, with four NIL placeholders in positions 6 to 9 and the six
        // amounts in positions 10 to 15.
        Paruj(nID, nRok, "3", cPopisByt, nCislinfop,
            __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL,
            nPrirast, nZnizhr, nSanhr, nSank, nPocsp, nPocsk);
        RT.Send(Owner, "AktualizujSplatky", cIdent);
        RT.Send(Owner, "Aktualizujdovpredpis", RT.Val((string)cIdent));
        RT.Send(Owner, "AktualizujNedoplatok", RT.Val((string)cIdent));
        if (!Global.Functions.G_DANZNEHN)
        {
            RT.Send(Owner, "AktualizujPoplatok", RT.Val((string)cIdent));
        }
        RT.Send(Owner, "AktualizujDoklady", RT.Val((string)cIdent));
        PridajListBoxy();
        return __Usual._NIL;
    }

    /// <summary>
    /// Converts 1-based row and column numbers to the array's 0-based indexing. For example, row 1
    /// and column 3 read rows[0][2].
    /// </summary>
    private static __Usual Cell(__Array rows, int row, int column)
    {
        return ((IIndexer)rows[row - 1])[column - 1];
    }

    /// <summary>
    /// Converts the value to a string and doubles each apostrophe so it can sit inside a quoted SQL
    /// literal. For example, a'b becomes a''b.
    /// </summary>
    private static string SqlText(__Usual value)
    {
        return RT.AsString(value).Replace("'", "''");
    }

}
