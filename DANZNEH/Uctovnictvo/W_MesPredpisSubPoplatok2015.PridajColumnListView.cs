/*
 * Sets up the columns of twenty-four list views on a data window by calling PridajColumn once per
 * column, each time passing the target list view, a ControlSymbols member, a number and a caption
 * string. The twelve list views oDCListViewDan1 to oDCListViewDan12 each get the same four-column
 * layout, and the twelve list views oDCListViewUct1 to oDCListViewUct12 each get the same
 * five-column layout, for 108 calls in all. Nothing branches, so every call runs on every
 * invocation, in a fixed order: all Dan groups first, then all Uct groups. The method is virtual
 * on a partial class derived from VO.DataWindow, so a subclass can replace the whole layout by
 * overriding it.
 */
using XSharp;

public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow
{
    /// <summary>
    /// The params array k is never read, so any arguments passed are ignored. The result is always
    /// default(__Usual), which means callers get nothing useful back and can rely only on what the
    /// PridajColumn calls do to the list views.
    /// </summary>
    public virtual __Usual PridajColumnListView(params __Usual[] k)
    {
        // Each Dan group passes the same four symbol, number and caption triples in the same
        // order: Amount 10 "Suma", ConstantSymbol 7 "KS", _kspopl 6 "KSPOPL", _popis 15 "Popis".
        // Only the Amount call passes a fifth argument, true. The other three calls rely on
        // whatever PridajColumn does when that argument is left out. The numbers in one group add
        // up to 10 + 7 + 6 + 15 = 38.
        this.PridajColumn(oDCListViewDan1, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan1, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan1, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan1, ControlSymbols._popis,          15, "Popis");

        // This group matches the one above except for the target list view. A change to the Dan
        // layout has to be repeated in all twelve groups, Dan1 through Dan12, or the list views
        // will disagree.
        this.PridajColumn(oDCListViewDan2, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan2, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan2, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan2, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan3, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan3, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan3, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan3, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan4, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan4, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan4, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan4, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan5, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan5, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan5, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan5, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan6, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan6, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan6, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan6, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan7, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan7, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan7, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan7, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan8, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan8, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan8, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan8, ControlSymbols._popis,          15, "Popis");

        this.PridajColumn(oDCListViewDan9, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewDan9, ControlSymbols.ConstantSymbol,   7, "KS");
        this.PridajColumn(oDCListViewDan9, ControlSymbols._kspopl,          6, "KSPOPL");
        this.PridajColumn(oDCListViewDan9, ControlSymbols._popis,          15, "Popis");

        // Dan10, Dan11 and Dan12 differ from the earlier groups only in alignment padding. Their
        // arguments are the same as for Dan1 to Dan9.
        this.PridajColumn(oDCListViewDan10, ControlSymbols.Amount,         10, "Suma", true);
        this.PridajColumn(oDCListViewDan10, ControlSymbols.ConstantSymbol,  7, "KS");
        this.PridajColumn(oDCListViewDan10, ControlSymbols._kspopl,         6, "KSPOPL");
        this.PridajColumn(oDCListViewDan10, ControlSymbols._popis,         15, "Popis");

        this.PridajColumn(oDCListViewDan11, ControlSymbols.Amount,         10, "Suma", true);
        this.PridajColumn(oDCListViewDan11, ControlSymbols.ConstantSymbol,  7, "KS");
        this.PridajColumn(oDCListViewDan11, ControlSymbols._kspopl,         6, "KSPOPL");
        this.PridajColumn(oDCListViewDan11, ControlSymbols._popis,         15, "Popis");

        this.PridajColumn(oDCListViewDan12, ControlSymbols.Amount,         10, "Suma", true);
        this.PridajColumn(oDCListViewDan12, ControlSymbols.ConstantSymbol,  7, "KS");
        this.PridajColumn(oDCListViewDan12, ControlSymbols._kspopl,         6, "KSPOPL");
        this.PridajColumn(oDCListViewDan12, ControlSymbols._popis,         15, "Popis");

        // The Uct groups use a different five-column layout: Amount 10 "Suma" with true, _popis 18
        // "Popis", _evc 6 "EVC", _datum 8 "Dátum" and _stav 4 "Stav", which add up to 46. Here
        // _popis gets 18 instead of the 15 it gets in the Dan groups, and it moves from last place
        // to second. Amount stays first and is the only call with true in both layouts.
        this.PridajColumn(oDCListViewUct1, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct1, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct1, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct1, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct1, ControlSymbols._stav,            4, "Stav");

        this.PridajColumn(oDCListViewUct2, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct2, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct2, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct2, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct2, ControlSymbols._stav,            4, "Stav");

        // From this month on, the third column also takes its value from ControlSymbols._evc under
        // the caption "EVC", the same as in the first two months.
        this.PridajColumn(oDCListViewUct3, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct3, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct3, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct3, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct3, ControlSymbols._stav,            4, "Stav");

        // Uct4 to Uct12 repeat the same five triples. As with the Dan groups, editing one Uct
        // layout means editing all twelve to keep the list views consistent.
        this.PridajColumn(oDCListViewUct4, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct4, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct4, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct4, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct4, ControlSymbols._stav,            4, "Stav");

        this.PridajColumn(oDCListViewUct5, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct5, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct5, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct5, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct5, ControlSymbols._stav,            4, "Stav");

        // In every Uct group _evc sits third with the number 6, the same number _kspopl gets in
        // third place in the Dan layout.
        this.PridajColumn(oDCListViewUct6, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct6, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct6, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct6, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct6, ControlSymbols._stav,            4, "Stav");

        this.PridajColumn(oDCListViewUct7, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct7, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct7, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct7, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct7, ControlSymbols._stav,            4, "Stav");

        this.PridajColumn(oDCListViewUct8, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct8, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct8, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct8, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct8, ControlSymbols._stav,            4, "Stav");

        this.PridajColumn(oDCListViewUct9, ControlSymbols.Amount,          10, "Suma", true);
        this.PridajColumn(oDCListViewUct9, ControlSymbols._popis,          18, "Popis");
        this.PridajColumn(oDCListViewUct9, ControlSymbols._evc,             6, "EVC");
        this.PridajColumn(oDCListViewUct9, ControlSymbols._datum,           8, "Dátum");
        this.PridajColumn(oDCListViewUct9, ControlSymbols._stav,            4, "Stav");

        this.PridajColumn(oDCListViewUct10, ControlSymbols.Amount,         10, "Suma", true);
        this.PridajColumn(oDCListViewUct10, ControlSymbols._popis,         18, "Popis");
        this.PridajColumn(oDCListViewUct10, ControlSymbols._evc,            6, "EVC");
        this.PridajColumn(oDCListViewUct10, ControlSymbols._datum,          8, "Dátum");
        this.PridajColumn(oDCListViewUct10, ControlSymbols._stav,           4, "Stav");

        this.PridajColumn(oDCListViewUct11, ControlSymbols.Amount,         10, "Suma", true);
        this.PridajColumn(oDCListViewUct11, ControlSymbols._popis,         18, "Popis");
        this.PridajColumn(oDCListViewUct11, ControlSymbols._evc,            6, "EVC");
        this.PridajColumn(oDCListViewUct11, ControlSymbols._datum,          8, "Dátum");
        this.PridajColumn(oDCListViewUct11, ControlSymbols._stav,           4, "Stav");

        // The last group, for oDCListViewUct12, brings the total to 12 × 4 + 12 × 5 = 108
        // PridajColumn calls.
        this.PridajColumn(oDCListViewUct12, ControlSymbols.Amount,         10, "Suma", true);
        this.PridajColumn(oDCListViewUct12, ControlSymbols._popis,         18, "Popis");
        this.PridajColumn(oDCListViewUct12, ControlSymbols._evc,            6, "EVC");
        this.PridajColumn(oDCListViewUct12, ControlSymbols._datum,          8, "Dátum");
        this.PridajColumn(oDCListViewUct12, ControlSymbols._stav,           4, "Stav");
        // This is the only exit point. No exception handling surrounds the calls, so if any
        // PridajColumn call throws, the exception leaves the method and the list views after it
        // are not set up.
        return default(__Usual);
    }
}
