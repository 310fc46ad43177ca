/*
 * Builds the payer panel. The constructor places a bBrowser and a menu whose item calls
 * Menu_VsetkyPredpisy, then passes the owner and the third argument, the connection, on to
 * PostInit. Both browser definitions go through Stlpce. Stlpce wraps the shared auDataUhr rows in
 * an array server and rebuilds the columns from nothing.
 */
using XSharp;
using XSharp.Internal;
using App = KontrUhrady.Functions;

public partial class InfoBrowserUhr
{
	protected VO.Font oFont;

	/// <summary>InfoBrowserUhr(oOwner, NIL, oConnection): the panel of a payer's prescriptions, instalments and arrears.</summary>
	[ClipperCallingConvention(new string[] { "oOwner", "xID", "uExtra" })]
	public InfoBrowserUhr(params __Usual[] x) : base(x.Length > 0 ? x[0] : __Usual._NIL, __Usual._NIL, false)
	{
		Caption = "Predpisy a splátky poplatníka";
		oDCbBrowser1 = new bTools.bBrowser.bBrowser(this, 1, new VO.Point(8, 8), new VO.Dimension(600, 380));
		var oPopup = new VO.Menu();
		oPopup.RegisterItem(App.IDM_ContextMenuUhr_Menu_ID, new __Usual(new VO.HyperLabel(new __Symbol("Menu_VsetkyPredpisy"), "Aj zaplatený predpis")));
		Menu = new VO.Menu();
		Menu.AppendItem(App.IDM_ContextMenuUhr_Menu_Aj_zaplatený_predpis_ID, oPopup, "Všetky");
		PostInit(x.Length > 0 ? x[0] : __Usual._NIL, x.Length > 2 ? x[2] : __Usual._NIL);
	}

	/// <summary>Shows auDataUhr in the browser: kind, contract, sum and four instalments.</summary>
	public virtual __Usual ZadefinujbBrowser(params __Usual[] x) => Stlpce(4);

	/// <summary>The same for rent contracts: twelve monthly instalments.</summary>
	public virtual __Usual ZadefinujbBrowserDSNajom(params __Usual[] x) => Stlpce(12);

	private __Usual Stlpce(int nSplatok)
	{
		// The font is created here before any column is added, because DoplnColumn assigns oFont
		// to each column.
		oFont = new VO.Font(__Usual._NIL, 8, "Microsoft Sans Serif");
		var oServer = new bTools.bServer.bArrayServer(auStruct, App.auDataUhr, 2);
		// After Use binds the new server, columns are removed from position 1 until none remain,
		// so a repeated query does not stack columns.
		oDCbBrowser1.Use(oServer, new __Array());
		while (oDCbBrowser1.ColumnCount > 0) oDCbBrowser1.RemoveColumn(1);
		var aStlpce = new System.Collections.Generic.List<string> { "DRUH", "PC", "SUMA", "PREDPIS" };
		// With four instalments the order is DRUH, PC, SUMA, PREDPIS, then SPL1 to SPL4.
		for (int i = 1; i <= nSplatok; i++) aStlpce.Add("SPL" + i);
		__Usual nPoradie = 0;
		foreach (string c in aStlpce)
		{
			var oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer, new __Symbol(c));
			// DRUH, PC and the SPL columns are character typed and SUMA and PREDPIS numeric. DRUH
			// is 280 wide and every other column 84.
			var aPar = new __Usual[] { nPoradie, c == "DRUH" ? "Druh" : c, c.StartsWith("SPL") || c == "PC" || c == "DRUH" ? "C" : "N", c == "DRUH" ? 280 : 84, oColumn };
			DoplnColumn(aPar);
			// DoplnColumn writes the incremented position back into aPar[0]. Reading it here makes
			// the next column open one place further: 1, 2, 3 and so on.
			nPoradie = aPar[0];
		}
		return this;
	}
}
