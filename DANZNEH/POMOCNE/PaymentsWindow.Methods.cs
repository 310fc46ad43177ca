/*
 * Builds the eight-column browser for the installment view over in-memory rows, then optionally
 * moves the cursor to one row. The rows in auDataSplView, described by auStructSplView, are
 * wrapped in a bArrayServer, and oDCsplview reads from it. Each column is created, configured,
 * added and then opened at its position. When Global.Functions.GFarby is set, the same three color
 * conditions are attached to every column, so a row's color is the same across the grid. The
 * method returns the window itself.
 */
using VO;
using XSharp;
using bTools.bBrowser;
using bTools.bServer;

public partial class PaymentsWindow : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pPocc" })]
	public virtual __Usual ZadefinujbBrowserDSSplView(params __Usual[] args)
	{
		// pPocc is the optional first argument and falls back to NIL when no arguments are passed;
		// NIL skips the positioning loop at the end.
		__Usual pPocc = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
		bArrayServer oBrw;
		bDataColumn oCol;
		bColorCondition oCCpcsp, oCCsplacano, oCCnesplacano;
		int nRow;

		// One background brush and the font assigned here are shared by every column below rather
		// than created per column.
		Brush oBackground = new Brush(new Color(7));
		this.oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");

		oBrw = new bArrayServer(auStructSplView, auDataSplView, 2);
		// The browser is bound to the array server before any column exists, because every
		// bDataColumn below takes oBrw as its data source.
		this.oDCsplview.Use(new __Usual(oBrw), new __Array(new __Usual[0]));

		// The three conditions test dan and danzvysok on the current server row and only apply
		// when dan is greater than zero. For example, dan=100 with danzvysok=0 matches oCCpcsp,
		// danzvysok=40 matches oCCsplacano, and danzvysok=100 matches oCCnesplacano. Rows with dan
		// of zero or below match none of them.
		oCCpcsp = new bColorCondition("server:dan>0  .and. server:danzvysok=0", new __Usual(oBrw), new __Usual(new Color(0)), new __Usual(new Brush(new Color(2))));
		oCCsplacano = new bColorCondition("server:dan>0  .and. server:danzvysok<>0  .and. server:danzvysok<>server:dan", new __Usual(oBrw), new __Usual(new Color(0)), new __Usual(new Brush(new Color(1))));
		oCCnesplacano = new bColorCondition("server:dan>0  .and. server:danzvysok=server:dan", new __Usual(oBrw), new __Usual(new Color(0)), new __Usual(new Brush(new Color(4))));

		// PCSP
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw), FormFieldSymbols._danrodcis1, FormFieldSymbols._field);
		oCol.Caption = "Č.";
		oCol.ValType = "M";
		oCol.Width = 20;
		oCol.Background = oBackground;
		if (Global.Functions.GFarby)
		{
			// The same condition objects are added to each column in the same order, so changing
			// one condition changes the coloring of all eight columns.
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oCol.Font = oFont;
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 1);

		// Dan/Splatka 
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw), FormFieldSymbols._dan, FormFieldSymbols._field);
		oCol.Caption = "Daň/splátka";
		oCol.ValType = "N";
		oCol.Width = 70;
		// The Euro field spec is given only to the numeric columns, here and for Zvyšok, Stavby
		// and Pozemky; the ValType "M" columns have none.
		oCol.FieldSpec = new Euro();
		oCol.Background = oBackground;
		oCol.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 2);

		// Zvysok 
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw), FormFieldSymbols._danzvysok, FormFieldSymbols._field);
		oCol.Caption = "Zvyšok";
		oCol.ValType = "N";
		oCol.Width = 70;
		oCol.FieldSpec = new Euro();
		oCol.Background = oBackground;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 3);

		// Popis 
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw),
			new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(server => XSharp.RT.Functions.IVarGet(server, "danpopis")), "{|server|server:danpopis}")),
			FormFieldSymbols._expression);
		// This column is not bound to a field symbol. It is bound to a code block that reads
		// danpopis by late-bound IVarGet on the server, and the _expression symbol marks it so.
		oCol.Caption = "Popis";
		oCol.ValType = "M";
		oCol.Width = 240;
		oCol.Background = oBackground;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 4);

		// Byty
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw), FormFieldSymbols._byty, FormFieldSymbols._field);
		oCol.Caption = "Byty";
		oCol.ValType = "M";
		oCol.Width = 20;
		oCol.Background = oBackground;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oCol.Font = oFont;
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 5);

		// Stavby
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw), FormFieldSymbols._stavby, FormFieldSymbols._field);
		oCol.Caption = "Stavby";
		oCol.ValType = "N";
		oCol.Width = 70;
		oCol.FieldSpec = new Euro();
		oCol.Background = oBackground;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 6);

		// Pozemky
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw), FormFieldSymbols._pozemky, FormFieldSymbols._field);
		oCol.Caption = "Pozemky";
		oCol.ValType = "N";
		oCol.Width = 70;
		oCol.FieldSpec = new Euro();
		oCol.Background = oBackground;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 7);

		// Pes
		oCol = new bDataColumn(new __Usual(oDCsplview), new __Usual(oBrw),
			new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(server => XSharp.RT.Functions.IVarGet(server, "pes")), "{|server|server:pes}")),
			FormFieldSymbols._expression);
		// Like Popis, Pes is read through a late-bound code block, so a missing pes member is only
		// noticed when the row is drawn.
		oCol.Caption = "Pes";
		oCol.ValType = "M";
		oCol.Width = 240;
		oCol.Background = oBackground;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCpcsp));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCsplacano));
			XSharp.RT.Functions.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oCCnesplacano));
		}
		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(new __Usual(oCol), 8);

		// Selector a Selektovane farby
		oDCsplview.SelectedBackground = new Brush(new Color(1));
		oDCsplview.SelectedForeground = new Color(7);
		// Vyska riadku
		oDCsplview.RowHeight = 15;
		oDCsplview.EnableRowResize(true);

		oDCsplview.EnableSelector(true);
		oDCsplview.CaptionHeight = 18;
		// Recalculate and Refresh run after all columns, heights and selector settings are in
		// place, so the layout is computed from the final configuration.
		oDCsplview.Recalculate();
		oDCsplview.Refresh();

		if (!pPocc.IsNil)
		{
			// The search starts at the top and steps one row at a time with Skip.
			oDCsplview.GoTop();
			while (true)
			{
				// A first selected row of 0 ends the search with no match.
				nRow = (int)oDCsplview.SelectionFirstRow();
				if (nRow == 0)
				{
					break;
				}
				else if (__Usual.__InexactEquals(pPocc, auDataSplView[nRow - 1][0]))
				{
					break;
				}
				else
				{
					oDCsplview.Skip();
				}
			}
		}

		// The window is returned wrapped in a __Usual.
		return new __Usual(this);
	}
}
