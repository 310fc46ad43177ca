/*
 * Sets up the columns of twenty-four list views on the window, one tax list and one bookkeeping
 * list for each of twelve. Every column is added through PridajColumn with the list, a column
 * symbol, a width and a caption, and only the amount column gets an extra true argument. A tax
 * list's four widths total 10 + 7 + 6 + 15 = 38. A bookkeeping list's five widths total 10 + 18 +
 * 6 + 8 + 4 = 46. No data is read or written here; only the column layout is set.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class W_MesPredpisSub2019 : DataWindow {
    /// <summary>
    /// Whatever is passed in k is ignored, and the method touches nothing but the twenty-four list
    /// controls.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PridajColumnListView(params __Usual[] k) {
        // The twelve tax-item lists, one per month, all take the same four columns with the same
        // widths and captions. If you change a width or caption here, change it in all twelve
        // blocks, or some months will look different from the others.
        PridajColumn(oDCListViewDan1, ControlSymbols.Amount, 10, "Suma", true);
        // Captions are short codes, so the widths stay narrow: 7 for the constant symbol and 6 for
        // the fee symbol, against 10 for the amount.
        PridajColumn(oDCListViewDan1, ControlSymbols.ConstantSymbol, 7, "KS");
        // The same ControlSymbols entry names a column in every list, so code that looks a column
        // up by its symbol finds it in any of the twelve.
        PridajColumn(oDCListViewDan1, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan1, ControlSymbols._popis, 15, "Popis");
        // The blocks for lists 2 to 12 repeat list 1 call for call and differ only in the list
        // control, whose suffix runs from 1 to 12.
        PridajColumn(oDCListViewDan2, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan2, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan2, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan2, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan3, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan3, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan3, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan3, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan4, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan4, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan4, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan4, ControlSymbols._popis, 15, "Popis");
        // Nothing here catches errors, so if any PridajColumn call throws, every list after that
        // call is left without its columns.
        PridajColumn(oDCListViewDan5, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan5, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan5, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan5, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan6, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan6, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan6, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan6, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan7, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan7, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan7, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan7, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan8, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan8, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan8, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan8, ControlSymbols._popis, 15, "Popis");
        // In both layouts, amount is always the first column added to a list.
        PridajColumn(oDCListViewDan9, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan9, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan9, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan9, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan10, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan10, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan10, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan10, ControlSymbols._popis, 15, "Popis");
        PridajColumn(oDCListViewDan11, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan11, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan11, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan11, ControlSymbols._popis, 15, "Popis");
        // oDCListViewDan12 is the last tax list, so every tax list has its columns before any
        // bookkeeping list gets one.
        PridajColumn(oDCListViewDan12, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewDan12, ControlSymbols.ConstantSymbol, 7, "KS");
        PridajColumn(oDCListViewDan12, ControlSymbols._kspopl, 6, "KSPOPL");
        PridajColumn(oDCListViewDan12, ControlSymbols._popis, 15, "Popis");
        // The twelve bookkeeping lists, one per month, use a different five-column layout from the
        // tax lists. Their description is wider, 18 against 15, and they add record number, date
        // and status columns.
        PridajColumn(oDCListViewUct1, ControlSymbols.Amount, 10, "Suma", true);
        // Description moves to second place here, directly after the amount, whereas in the tax
        // lists it comes fourth, after the two symbol columns.
        PridajColumn(oDCListViewUct1, ControlSymbols._popis, 18, "Popis");
        // EVC appears only in the bookkeeping layout and has the same width, 6, as KSPOPL in the
        // tax layout.
        PridajColumn(oDCListViewUct1, ControlSymbols._evc, 6, "EVC");
        // The date column is 8 wide and the status column only 4, so longer date formats or status
        // texts may need these widths raised in every month's block.
        PridajColumn(oDCListViewUct1, ControlSymbols._datum, 8, "Dátum");
        // Stav is the narrowest column in either layout, and every bookkeeping list ends with it.
        PridajColumn(oDCListViewUct1, ControlSymbols._stav, 4, "Stav");
        // From list 2 on, the bookkeeping blocks copy list 1's five calls exactly, in the same
        // order and with the same widths and captions.
        PridajColumn(oDCListViewUct2, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct2, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct2, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct2, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct2, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct3, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct3, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct3, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct3, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct3, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct4, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct4, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct4, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct4, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct4, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct5, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct5, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct5, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct5, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct5, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct6, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct6, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct6, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct6, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct6, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct7, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct7, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct7, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct7, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct7, ControlSymbols._stav, 4, "Stav");
        // Twelve bookkeeping blocks of five calls make sixty calls, against forty-eight for the
        // twelve four-column tax blocks.
        PridajColumn(oDCListViewUct8, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct8, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct8, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct8, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct8, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct9, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct9, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct9, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct9, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct9, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct10, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct10, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct10, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct10, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct10, ControlSymbols._stav, 4, "Stav");
        PridajColumn(oDCListViewUct11, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct11, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct11, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct11, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct11, ControlSymbols._stav, 4, "Stav");
        // oDCListViewUct12 is the last control touched, and after it all twenty-four lists have
        // their columns.
        PridajColumn(oDCListViewUct12, ControlSymbols.Amount, 10, "Suma", true);
        PridajColumn(oDCListViewUct12, ControlSymbols._popis, 18, "Popis");
        PridajColumn(oDCListViewUct12, ControlSymbols._evc, 6, "EVC");
        PridajColumn(oDCListViewUct12, ControlSymbols._datum, 8, "Dátum");
        PridajColumn(oDCListViewUct12, ControlSymbols._stav, 4, "Stav");
        // Nothing is computed here, so callers always get an empty usual back.
        return default(__Usual);
    }
}
