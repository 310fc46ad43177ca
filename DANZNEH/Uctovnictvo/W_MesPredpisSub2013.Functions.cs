/*
 * Gives twenty-four list views on this window their column layouts by calling PridajColumn once
 * per column. The twelve controls oDCListViewDan1 to oDCListViewDan12 each get four columns: Suma,
 * KS, KSPOPL and Popis. The twelve controls oDCListViewUct1 to oDCListViewUct12 each get five
 * columns: Suma, Popis, EVC, Dátum and Stav. Most blocks in each family are the same, but the
 * symbol behind the EVC header differs between the first two Uct views and the other ten.
 */
using XSharp;
using VO;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
	/// <summary>
	/// Adds every column in one pass with no branching. Running it a second time on the same views
	/// repeats all the calls. It returns an empty usual value, so callers get no result to check.
	/// </summary>
	public virtual XSharp.__Usual PridajColumnListView(params XSharp.__Usual[] args)
	{
		//	D1
		PridajColumn(oDCListViewDan1, ControlSymbols.Amount, 10, "Suma", true);
		// For each view, only the Amount column passes the fifth argument as true. The other
		// columns use whatever default PridajColumn gives that parameter. Widths in a Dan block
		// add up to 10 + 7 + 6 + 15 = 38.
		PridajColumn(oDCListViewDan1, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan1, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan1, ControlSymbols.Description, 15, "Popis");
		//	D2
		PridajColumn(oDCListViewDan2, ControlSymbols.Amount, 10, "Suma", true);
		// Dan2 uses exactly the same symbols, widths, headers and argument order as Dan1.
		PridajColumn(oDCListViewDan2, ControlSymbols.ConstantSymbol, 7, "KS");
		// ControlSymbols.FeeConstantSymbol sits under the header KSPOPL with width 6, next to the
		// wider KS column of width 7.
		PridajColumn(oDCListViewDan2, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan2, ControlSymbols.Description, 15, "Popis");
		//	D3
		PridajColumn(oDCListViewDan3, ControlSymbols.Amount, 10, "Suma", true);
		// Dan3 copies the Dan1 layout. All twelve Dan blocks differ only in the control they
		// target, so a change to one block is repeated in each block to keep them alike.
		PridajColumn(oDCListViewDan3, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan3, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan3, ControlSymbols.Description, 15, "Popis");
		//	D4
		PridajColumn(oDCListViewDan4, ControlSymbols.Amount, 10, "Suma", true);
		// Dan4 uses the same four-column layout.
		PridajColumn(oDCListViewDan4, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan4, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan4, ControlSymbols.Description, 15, "Popis");
		//	D5
		PridajColumn(oDCListViewDan5, ControlSymbols.Amount, 10, "Suma", true);
		// Dan5 uses the same four-column layout.
		PridajColumn(oDCListViewDan5, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan5, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan5, ControlSymbols.Description, 15, "Popis");
		//	D6
		PridajColumn(oDCListViewDan6, ControlSymbols.Amount, 10, "Suma", true);
		// Dan6 uses the same four-column layout.
		PridajColumn(oDCListViewDan6, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan6, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan6, ControlSymbols.Description, 15, "Popis");
		//	D7
		PridajColumn(oDCListViewDan7, ControlSymbols.Amount, 10, "Suma", true);
		// Dan7 uses the same four-column layout.
		PridajColumn(oDCListViewDan7, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan7, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan7, ControlSymbols.Description, 15, "Popis");
		//	D8
		PridajColumn(oDCListViewDan8, ControlSymbols.Amount, 10, "Suma", true);
		// Dan8 uses the same four-column layout.
		PridajColumn(oDCListViewDan8, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan8, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan8, ControlSymbols.Description, 15, "Popis");
		//	D9
		PridajColumn(oDCListViewDan9, ControlSymbols.Amount, 10, "Suma", true);
		// Dan9 uses the same four-column layout.
		PridajColumn(oDCListViewDan9, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan9, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan9, ControlSymbols.Description, 15, "Popis");
		//	D10
		PridajColumn(oDCListViewDan10, ControlSymbols.Amount, 10, "Suma", true);
		// Dan10 uses the same four-column layout.
		PridajColumn(oDCListViewDan10, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan10, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan10, ControlSymbols.Description, 15, "Popis");
		//	D11
		PridajColumn(oDCListViewDan11, ControlSymbols.Amount, 10, "Suma", true);
		// Dan11 uses the same four-column layout.
		PridajColumn(oDCListViewDan11, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan11, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan11, ControlSymbols.Description, 15, "Popis");
		//	D12
		PridajColumn(oDCListViewDan12, ControlSymbols.Amount, 10, "Suma", true);
		// Dan12 is the last Dan block and matches the other eleven.
		PridajColumn(oDCListViewDan12, ControlSymbols.ConstantSymbol, 7, "KS");
		PridajColumn(oDCListViewDan12, ControlSymbols.FeeConstantSymbol, 6, "KSPOPL");
		PridajColumn(oDCListViewDan12, ControlSymbols.Description, 15, "Popis");
		//	U1
		PridajColumn(oDCListViewUct1, ControlSymbols.Amount, 10, "Suma", true);
		// In the Uct views, Description comes second with width 18, not fourth with width 15 as in
		// the Dan views. The five Uct widths add up to 10 + 18 + 6 + 8 + 4 = 46.
		PridajColumn(oDCListViewUct1, ControlSymbols.Description, 18, "Popis");
		// Uct1 binds the EVC header to ControlSymbols.RecordNumber.
		PridajColumn(oDCListViewUct1, ControlSymbols.RecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct1, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct1, ControlSymbols.Status, 4, "Stav");
		//	U2
		PridajColumn(oDCListViewUct2, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct2, ControlSymbols.Description, 18, "Popis");
		// Uct2 also uses ControlSymbols.RecordNumber, so it matches Uct1 exactly.
		PridajColumn(oDCListViewUct2, ControlSymbols.RecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct2, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct2, ControlSymbols.Status, 4, "Stav");
		//	U3
		PridajColumn(oDCListViewUct3, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct3, ControlSymbols.Description, 18, "Popis");
		// From Uct3 on, the EVC column is bound to ControlSymbols.AltRecordNumber, while the
		// header stays "EVC". The header text alone therefore does not show which symbol a given
		// Uct view uses.
		PridajColumn(oDCListViewUct3, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct3, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct3, ControlSymbols.Status, 4, "Stav");
		//	U4
		PridajColumn(oDCListViewUct4, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct4, ControlSymbols.Description, 18, "Popis");
		// Uct4 matches the Uct3 layout, including AltRecordNumber.
		PridajColumn(oDCListViewUct4, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct4, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct4, ControlSymbols.Status, 4, "Stav");
		//	U5
		PridajColumn(oDCListViewUct5, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct5, ControlSymbols.Description, 18, "Popis");
		// Uct5 matches the Uct3 layout.
		PridajColumn(oDCListViewUct5, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct5, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct5, ControlSymbols.Status, 4, "Stav");
		//	U6
		PridajColumn(oDCListViewUct6, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct6, ControlSymbols.Description, 18, "Popis");
		// Uct6 matches the Uct3 layout.
		PridajColumn(oDCListViewUct6, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct6, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct6, ControlSymbols.Status, 4, "Stav");
		//	U7
		PridajColumn(oDCListViewUct7, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct7, ControlSymbols.Description, 18, "Popis");
		// Uct7 matches the Uct3 layout.
		PridajColumn(oDCListViewUct7, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct7, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct7, ControlSymbols.Status, 4, "Stav");
		//	U8
		PridajColumn(oDCListViewUct8, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct8, ControlSymbols.Description, 18, "Popis");
		// Uct8 matches the Uct3 layout.
		PridajColumn(oDCListViewUct8, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct8, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct8, ControlSymbols.Status, 4, "Stav");
		//	U9
		PridajColumn(oDCListViewUct9, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct9, ControlSymbols.Description, 18, "Popis");
		// Uct9 matches the Uct3 layout.
		PridajColumn(oDCListViewUct9, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct9, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct9, ControlSymbols.Status, 4, "Stav");
		//	U10
		PridajColumn(oDCListViewUct10, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct10, ControlSymbols.Description, 18, "Popis");
		// Uct10 matches the Uct3 layout.
		PridajColumn(oDCListViewUct10, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct10, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct10, ControlSymbols.Status, 4, "Stav");
		//	U11
		PridajColumn(oDCListViewUct11, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct11, ControlSymbols.Description, 18, "Popis");
		// Uct11 matches the Uct3 layout.
		PridajColumn(oDCListViewUct11, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct11, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct11, ControlSymbols.Status, 4, "Stav");
		//	U12
		PridajColumn(oDCListViewUct12, ControlSymbols.Amount, 10, "Suma", true);
		PridajColumn(oDCListViewUct12, ControlSymbols.Description, 18, "Popis");
		// Uct12 is the last Uct view and also uses AltRecordNumber for EVC.
		PridajColumn(oDCListViewUct12, ControlSymbols.AltRecordNumber, 6, "EVC");
		PridajColumn(oDCListViewUct12, ControlSymbols.Date, 8, "Dátum");
		PridajColumn(oDCListViewUct12, ControlSymbols.Status, 4, "Stav");
		// Returns default(XSharp.__Usual), which is the only value this method ever returns.
		return default(XSharp.__Usual);
	}
}
