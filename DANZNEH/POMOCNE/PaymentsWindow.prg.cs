/*
 * Builds the oDCsplview grid over an in-memory bArrayServer made from auStructSplView and
 * auDataSplView, then adds one column at a time. When GFarby is set, each column colours its cells
 * by three conditions on dan and danzvysok. More columns appear when G_DANZNEHN is set, and still
 * more when G_ROK is 2013 or later. The grid layout is then applied, and if pPocc is given the
 * selection moves to the matching row; the window itself is returned.
 */
using XSharp;
using bTools.bBrowser;
using bTools.bServer;

public partial class PaymentsWindow : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pPocc" })]
	public virtual __Usual ZadefinujbBrowserSplView(params __Usual[] aArgs)
	{
		// pPocc is NIL when the caller passes no argument, and the record search at the end is
		// then skipped.
		__Usual pPocc = (aArgs == null || aArgs.Length < 1) ? __Usual._NIL : aArgs[0];

		bArrayServer ac;
		bDataColumn oCol;
		bColorCondition s1, s2, s3;
		int nRow;

		VO.Brush oBrush1 = new VO.Brush(new VO.Color(7));
		// oFont is stored in a field, and every column built below gets this same font.
		oFont = new VO.Font(__Usual._NIL, 8, "Microsoft Sans Serif");

		// Definicia servera ...
		// PAR1: Pole_struktury
		// PAR2: Pole_dat
		// PAR3: Pocet indexovych vyrazov
		ac = new bArrayServer(auStructSplView, auDataSplView, 2);
		// The grid is bound to ac before any column is built over the same server.
		oDCsplview.Use(ac, new __Array(new __Usual[0]));

		// BAD

		s1 = new bColorCondition("server:dan>0  .and. server:danzvysok=0", ac, new VO.Color(0), new VO.Brush(new VO.Color(2)));

		// OK

		s2 = new bColorCondition("server:dan>0  .and. server:danzvysok<>0  .and. server:danzvysok<>server:dan", ac, new VO.Color(0), new VO.Brush(new VO.Color(1)));

		// OPL

		s3 = new bColorCondition("server:dan>0  .and. server:danzvysok=server:dan", ac, new VO.Color(0), new VO.Brush(new VO.Color(4)));

		// For dan > 0 the three conditions above never overlap. For example, dan 100 with
		// danzvysok 0 matches s1, danzvysok 40 matches s2, and danzvysok 100 matches s3. A row
		// with dan <= 0 matches none of them.
		oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._danrodcis1, FormFieldSymbols._field);
		oCol.Caption = "Č."; oCol.ValType = "M"; oCol.Width = 20; oCol.Background = oBrush1;

		// The same three condition objects are added to every column, so all cells of one record
		// get the same colour.
		if (Global.Functions.GFarby)
		{
			// Send makes a late-bound call to Add on the ColorCondition collection.
			XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
		}

		oCol.Font = oFont;

		oDCsplview.AddColumn(oCol);
		// The second argument of OpenColumn is the column's position, counted from 1.
		oDCsplview.OpenColumn(oCol, 1);

		// Dan / splatka

		oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._dan, FormFieldSymbols._field);
		oCol.Caption = "Daň/splátka"; oCol.ValType = "N"; oCol.Width = 70; oCol.FieldSpec = new Euro(); oCol.Background = oBrush1;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
		}

		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(oCol, 2);

		// ZVYSOK

		oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._danzvysok, FormFieldSymbols._field);
		oCol.Caption = "Zvyšok"; oCol.ValType = "N"; oCol.Width = 70; oCol.FieldSpec = new Euro(); oCol.Background = oBrush1;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
		}

		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(oCol, 3);

		// POPIS

		oCol = new bDataColumn(oDCsplview, ac, new CodeBlock(new Mapper<__Usual, __Usual>(Handlers.Instance.GetDanpopisValue), "{|server|server:danpopis}"), FormFieldSymbols._expression);
		// Unlike the other columns, Popis is an expression column. Its code block reads danpopis
		// through Handlers.Instance.GetDanpopisValue instead of naming a field.
		oCol.Caption = "Popis"; oCol.ValType = "M"; oCol.Width = 240; oCol.Background = oBrush1;
		oCol.Font = oFont;

		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
		}

		oDCsplview.AddColumn(oCol);
		oDCsplview.OpenColumn(oCol, 4);

		// Byty
		if (Global.Functions.G_DANZNEHN)
		{
			// Byty, Stavby and Pozemky are added only when G_DANZNEHN is set.
			oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._byty, FormFieldSymbols._field);
			oCol.Caption = "Byty"; oCol.ValType = "N"; oCol.Width = 70; oCol.Background = oBrush1;
			oCol.Font = oFont;

			if (Global.Functions.GFarby)
			{
				XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
			}

			oDCsplview.AddColumn(oCol);
			oDCsplview.OpenColumn(oCol, 5);

			// Stavby

			oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._stavby, FormFieldSymbols._field);
			oCol.Caption = "Stavby"; oCol.ValType = "N"; oCol.Width = 70; oCol.Background = oBrush1;
			oCol.Font = oFont;

			if (Global.Functions.GFarby)
			{
				XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
			}

			oDCsplview.AddColumn(oCol);
			oDCsplview.OpenColumn(oCol, 6);

			// Pozemky

			oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._pozemky, FormFieldSymbols._field);
			oCol.Caption = "Pozemky"; oCol.ValType = "N"; oCol.Width = 70; oCol.Background = oBrush1;
			oCol.Font = oFont;

			if (Global.Functions.GFarby)
			{
				XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
			}

			oDCsplview.AddColumn(oCol);
			oDCsplview.OpenColumn(oCol, 7);

			// Val turns G_ROK into a number, so a value of "2013" or later adds Pes, Aut.pred. and
			// Aut.nevyh.
			if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
			{
				// Pes
				oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._pes, FormFieldSymbols._field);
				oCol.Caption = "Pes"; oCol.ValType = "N"; oCol.Width = 70; oCol.FieldSpec = new Euro(); oCol.Background = oBrush1;
				oCol.Font = oFont;

				if (Global.Functions.GFarby)
				{
					XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
				}

				oDCsplview.AddColumn(oCol);
				// Positions 5, 6 and 7 are passed again here; these are the same numbers already
				// given to Byty, Stavby and Pozemky.
				oDCsplview.OpenColumn(oCol, 5);

				oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._aup, FormFieldSymbols._field);
				oCol.Caption = "Aut.pred."; oCol.ValType = "N"; oCol.Width = 70; oCol.FieldSpec = new Euro(); oCol.Background = oBrush1;
				oCol.Font = oFont;
				if (Global.Functions.GFarby)
				{
					XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
				}

				oDCsplview.AddColumn(oCol);
				oDCsplview.OpenColumn(oCol, 6);

				oCol = new bDataColumn(oDCsplview, ac, FormFieldSymbols._aun, FormFieldSymbols._field);
				oCol.Caption = "Aut.nevyh."; oCol.ValType = "N"; oCol.Width = 70; oCol.FieldSpec = new Euro(); oCol.Background = oBrush1;
				oCol.Font = oFont;
				if (Global.Functions.GFarby)
				{
					XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s1); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s2); XSharp.RT.Functions.Send(oCol.ColorCondition, "Add", s3);
				}

				oDCsplview.AddColumn(oCol);
				oDCsplview.OpenColumn(oCol, 7);
			}
		}

		// The selection colours, row height and caption height are set only after all columns
		// exist. Recalculate then applies the sizes before Refresh repaints the grid.
		oDCsplview.SelectedBackground = new VO.Brush(new VO.Color(1));
		oDCsplview.SelectedForeground = new VO.Color(7);
		oDCsplview.RowHeight = 15;
		oDCsplview.EnableRowResize(true);
		oDCsplview.EnableSelector(true);
		oDCsplview.CaptionHeight = 18;
		oDCsplview.Recalculate();
		oDCsplview.Refresh();

		// Najdi konkretny zaznam

		if (!XSharp.RT.Functions.IsNil(pPocc))
		{
			// The search starts at the top so that every row is checked.
			oDCsplview.GoTop();
			// Walks rows from the top until the first column of auDataSplView at the selected row matches
			// pPocc (inexact compare); nRow is 1-based, hence nRow - 1. The loop also stops when
			// SelectionFirstRow returns 0, so a missing record ends the search instead of looping
			// forever.
			while ((nRow = (int)oDCsplview.SelectionFirstRow()) != 0 && !__Usual.__InexactEquals(pPocc, auDataSplView[nRow - 1, 0]))
			{
				// Skip moves the selection down one row, and SelectionFirstRow reports that new
				// row on the next check of the loop.
				oDCsplview.Skip();
			}
		}

		// The window itself is returned.
		return this;
	}
}
