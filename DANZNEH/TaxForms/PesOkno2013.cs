/*
 * Builds the dog list grid of this data window. The rows come from Global.Functions.auData,
 * wrapped in a bArrayServer with the layout auStruct and bound to oDCbBrowserPes. Most columns are
 * code blocks that join several server fields with CRLF into multi-line "M" cells. Three colour
 * conditions are attached to single columns. The last four columns are left out when a version and
 * code-list check blocks them. An optional first argument then moves the selection to the first
 * row whose first element matches it.
 */
#pragma warning disable 1591

using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class PesOkno2013 : VO.DataWindow
{
	/// <summary>
	/// Always returns this window, whether or not a search value is passed; only x[0] is ever read.
	/// </summary>
	public virtual __Usual ZadefinujbBrowser(params __Usual[] x)
	{
		const string CRLF = "\r\n";
		// A null params array is treated like no arguments, so inPresPes becomes NIL and the row
		// search at the end is skipped.
		int inPar = x == null ? 0 : x.Length;
		__Usual inPresPes = inPar < 1 ? __Usual._NIL : x[0];

		bTools.bServer.bArrayServer oBrowser;
		bTools.bBrowser.bDataColumn oCol;
		bTools.bBrowser.bColorCondition oRowColor1, oRowColor2, oRowColor3;
		int tmpPos;
		// Starts at 0 so the first row read by the search loop can never equal it; later it holds
		// the previous row to detect when Skip stops moving.
		int lastPos = 0;

		// Only aFarby[0] is assigned below, as the background of every column.
		Brush[] aFarby = {
			new Brush(new __Usual(new Color(7))),
			new Brush(new __Usual(new Color(255, 0, 0)))
		};

		// Kept on the instance and assigned to each column after it is created.
		this.oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");

		oBrowser = new bTools.bServer.bArrayServer(auStruct, Global.Functions.auData, 2);

		// The server is bound to the browser before any column is built, because every bDataColumn
		// takes both the browser and this server.
		oDCbBrowserPes.Use(new __Usual(oBrowser), new __Array());

		// The condition "1=1" is always true, so wherever oRowColor2 or oRowColor3 is added, it
		// colours every row of that column.
		oRowColor2 = new bTools.bBrowser.bColorCondition("1=1", new __Usual(oBrowser), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(6)))));

		// Applies only to rows whose datumodhl is not empty; it is added to the eighth column
		// alone.
		oRowColor1 = new bTools.bBrowser.bColorCondition("!Empty(server:datumodhl)", new __Usual(oBrowser), new __Usual(new Color(7)), new __Usual(new Brush(new __Usual(new Color(0)))));

		oRowColor3 = new bTools.bBrowser.bColorCondition("1=1", new __Usual(oBrowser), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(2)))));

		// The lambda computes the cell, and the string beside it is the same expression in macro
		// form; a porcis of 0 shows as an empty cell.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				__Usual.__InexactEquals(GetServerValue(server, "porcis"), 0) ? (__Usual)"" : GetServerValue(server, "porcis")),
				"{|server|iif(server:porcis=0,\"\",server:porcis)}")),
			ColumnSymbols._expression);
		oCol.Caption = "P.č.";
		oCol.ValType = "C";
		oCol.Width = 25;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		// AddColumn registers the column, and the number passed to OpenColumn is its display
		// position, counting 1 to 13 in build order.
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 1);

		// A plain field column reads znamka directly by symbol, with no code block.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser), ColumnSymbols._znamka, ColumnSymbols._field);
		oCol.Caption = "Známka";
		oCol.ValType = "C";
		oCol.Width = 50;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 2);

		// druh and pohlavie are trimmed, Kastracia is not; for example "X  ", " F", "N" give the
		// three lines "X", "F", "N", matching the three caption lines.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				Core.AllTrim((string)GetServerValue(server, "druh")) + CRLF + Core.AllTrim((string)GetServerValue(server, "pohlavie")) + CRLF + GetServerValue(server, "Kastracia")),
				"{|server|AllTrim(server:druh)+crlf+AllTrim(server:pohlavie)+crlf+server:Kastracia}")),
			ColumnSymbols._expression);
		oCol.Caption = "Plemeno" + CRLF + "Pohlavie" + CRLF + "Kastr./Steriliz.";
		oCol.ValType = "M";
		oCol.Width = 100;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 3);

		// The third line appears only when vek has length above 0; vek " 3" gives "Vek psa:3",
		// while an empty vek leaves that line blank.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				Core.AllTrim((string)GetServerValue(server, "farba")) + CRLF + Core.AllTrim((string)GetServerValue(server, "meno_psa")) + CRLF
				+ (RT.Len(GetServerValue(server, "vek")) > 0 ? "Vek psa:" + Core.AllTrim((string)GetServerValue(server, "vek")) : "")),
				"{|server|AllTrim(server:farba)+crlf+AllTrim(server:meno_psa)+crlf+iif(Len(server:vek)>0,\"Vek psa:\"+AllTrim(server:vek),\"\")}")),
			ColumnSymbols._expression);
		oCol.Caption = "Farba" + CRLF + "Meno psa" + CRLF + "Vek psa";
		oCol.ValType = "M";
		oCol.Width = 80;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 4);

		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				GetServerValue(server, "cip") + CRLF + GetServerValue(server, "zvlastne_znam")),
				"{|server|server:cip+crlf+server:zvlastne_znam}")),
			ColumnSymbols._expression);
		oCol.Caption = "Čip" + CRLF + "Zvláštne znam." + CRLF + "Skúšky";
		oCol.ValType = "M";
		oCol.Width = 100;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 5);

		// Both dates are joined to CRLF untrimmed, giving two lines that match the two-line
		// caption.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				GetServerValue(server, "dat_narpsa") + CRLF + GetServerValue(server, "drzanie_od")),
				"{|server|server:dat_narpsa+crlf+server:drzanie_od}")),
			ColumnSymbols._expression);
		oCol.Caption = "Dátum nar." + CRLF + "Držanie od";
		oCol.ValType = "M";
		oCol.Width = 70;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 6);

		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				Core.AllTrim((string)GetServerValue(server, "poznamka")) + CRLF + GetServerValue(server, "utulok_od") + CRLF + GetServerValue(server, "Skusky")),
				"{|server|AllTrim(server:poznamka)+crlf+server:utulok_od+crlf+server:Skusky}")),
			ColumnSymbols._expression);
		oCol.Caption = "Poznámka" + CRLF + "Útulok od" + CRLF + "Skúšky";
		oCol.ValType = "M";
		oCol.Width = 100;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 7);

		// The third line is "-" when aktualny compares equal to "A" under XBase inexact string
		// equality, and empty otherwise.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				GetServerValue(server, "datohlas") + CRLF + GetServerValue(server, "datumodhl") + CRLF
				+ (__Usual.__InexactEquals(GetServerValue(server, "aktualny"), "A") ? "-" : "")),
				"{|server|server:datohlas+crlf+server:datumodhl+crlf+iif(server:aktualny=\"A\",\"-\",\"\")}")),
			ColumnSymbols._expression);
		oCol.Caption = "Dátum ohlásenia." + CRLF + "Dátum odhlásenia";
		oCol.ValType = "M";
		oCol.Width = 70;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;
		// ColorCondition is reached through a late-bound Send of "Add", so the condition is
		// checked at run time, not at compile time.
		RT.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oRowColor1));

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 8);

		// The first line joins the trimmed chovpr and orientcislo with one space; typ_majit,
		// trimmed, forms the second line.
		oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
			new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
				Core.AllTrim((string)GetServerValue(server, "chovpr")) + " " + Core.AllTrim((string)GetServerValue(server, "orientcislo")) + CRLF
				+ Core.AllTrim((string)GetServerValue(server, "typ_majit"))),
				"{|server|AllTrim(server:chovpr)+\" \"+AllTrim(server:orientcislo)+crlf+AllTrim(server:typ_majit)}")),
			ColumnSymbols._expression);
		oCol.Caption = "Umiestnenie" + CRLF + "Účel";
		oCol.ValType = "M";
		oCol.Width = 130;
		oCol.Background = aFarby[0];
		oCol.Font = this.oFont;
		oCol.Background = aFarby[0];
		RT.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oRowColor2));

		oDCbBrowserPes.AddColumn(oCol);
		oDCbBrowserPes.OpenColumn(new __Usual(oCol), 9);

		// True only when G_VERSION equals that string and G_KODY_ROZNE, lowercased, contains
		// "blokuj prepočet"; At returns 0 when the text is absent.
		bool blokujPrepocet = RT.__StringEquals(Global.Functions.G_VERSION, "Obsanor")
			&& Core.At("blokuj prepočet", Core.Lower(Global.Functions.G_KODY_ROZNE)) != 0;

		// When blocked, columns 10 to 13 are never created, so the grid ends at column 9.
		if (!blokujPrepocet)
		{
			oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
				new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
					GetServerValue(server, "datumod") + CRLF + GetServerValue(server, "datumdo")),
					"{|server|server:datumod+crlf+server:datumdo}")),
				ColumnSymbols._expression);
			oCol.Caption = "Dátum vzniku" + CRLF + "Dátum zániku";
			oCol.ValType = "M";
			oCol.Width = 75;
			oCol.Background = aFarby[0];
			RT.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oRowColor3));
			oCol.Font = this.oFont;

			oDCbBrowserPes.AddColumn(oCol);
			oDCbBrowserPes.OpenColumn(new __Usual(oCol), 10);

			// dodvymer is compared with the text ".T."; a splatka of 0 or less leaves the second
			// line empty.
			oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
				new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
					(__Usual.__InexactEquals(GetServerValue(server, "dodvymer"), ".T.") ? "A" : "") + CRLF
					+ (GetServerValue(server, "splatka") > 0 ? Core.AllTrim(RT.Str(GetServerValue(server, "splatka"))) : "")),
					"{|server|iif(server:dodvymer=\".T.\",\"A\",\"\")+crlf+iif(server:splatka>0,AllTrim(Str(server:splatka)),\"\")}")),
				ColumnSymbols._expression);
			oCol.Caption = "DP" + CRLF + "Splátka";
			oCol.ValType = "M";
			oCol.Width = 45;
			oCol.Background = aFarby[0];
			oCol.Font = this.oFont;

			oDCbBrowserPes.AddColumn(oCol);
			oDCbBrowserPes.OpenColumn(new __Usual(oCol), 11);

			// Example: sadzba 12.5, ulavaperc 50 and ulava 0 give "12.50", "50%" and an empty
			// third line; Str with width 5 and 2 decimals pads short values on the left.
			oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser),
				new __Usual(new CodeBlock(new Resolver<__Usual, __Usual>(server =>
					RT.Str(GetServerValue(server, "sadzba"), 5, 2) + CRLF
					+ (__Usual.__InexactEquals(GetServerValue(server, "ulavaperc"), 0) ? "" : Core.AllTrim(RT.Str(GetServerValue(server, "ulavaperc"))) + "%") + CRLF
					+ (__Usual.__InexactEquals(GetServerValue(server, "ulava"), 0) ? "" : RT.Str(GetServerValue(server, "ulava"), 8, 2))),
					"{|server|Str(server:sadzba,5,2)+crlf+iif(server:ulavaperc=0,\"\",AllTrim(Str(server:ulavaperc))+\"%\")+crlf+iif(server:ulava=0,\"\",Str(server:ulava,8,2))}")),
				ColumnSymbols._expression);
			oCol.Caption = "Sadzba" + CRLF + "Úľava %" + CRLF + "Úľava Eur";
			oCol.ValType = "M";
			oCol.Width = 50;
			oCol.Background = aFarby[0];
			oCol.Font = this.oFont;
			oCol.Alignment = 1;

			oDCbBrowserPes.AddColumn(oCol);
			oDCbBrowserPes.OpenColumn(new __Usual(oCol), 12);

			// A numeric field column, given a new Euro instance as its FieldSpec, unlike the
			// code-block columns.
			oCol = new bTools.bBrowser.bDataColumn(new __Usual(oDCbBrowserPes), new __Usual(oBrowser), ColumnSymbols._predpis, ColumnSymbols._field);
			oCol.Caption = "Predpis";
			oCol.ValType = "N";
			oCol.Width = 45;
			oCol.FieldSpec = new Euro();
			oCol.Background = aFarby[0];
			oCol.Font = this.oFont;
			RT.Send(new __Usual(oCol.ColorCondition), "Add", new __Usual(oRowColor3));

			oDCbBrowserPes.AddColumn(oCol);
			oDCbBrowserPes.OpenColumn(new __Usual(oCol), 13);
		}

		oDCbBrowserPes.RowHeight = 40;

		oDCbBrowserPes.EnableRowResize(true);
		oDCbBrowserPes.EnableSelector(true);
		oDCbBrowserPes.CaptionHeight = 45;

		// Runs after every column has been opened and sized, and before the search loop moves the
		// selection.
		oDCbBrowserPes.Recalculate();
		oDCbBrowserPes.Refresh();

		if (__Usual.__InexactNotEquals(inPresPes, __Usual._NIL))
		{
			// The search starts from the first row and walks the rows one at a time with Skip.
			oDCbBrowserPes.GoTop();
			while (true)
			{
				// A result of 0 ends the search; after the last row, Skip leaves the position
				// unchanged, so tmpPos equals lastPos and the loop also stops.
				tmpPos = (int)oDCbBrowserPes.SelectionFirstRow();
				if (tmpPos == 0 || tmpPos == lastPos)
				{
					break;
				}
				// tmpPos is used as a 1-based row number into auData, and element [0] of that row
				// is the key compared; for example, a match in the third row stops with the
				// selection there.
				if (__Usual.__InexactEquals(inPresPes, ((__Array)Global.Functions.auData[tmpPos - 1])[0]))
				{
					break;
				}
				// If no row matches, the loop ends at the last row and leaves the selection there.
				lastPos = tmpPos;
				oDCbBrowserPes.Skip();
			}
		}
		return new __Usual(this);
	}

	/// <summary>
	/// Reads a named instance variable from the server object late-bound through IVarGet; every
	/// code block above reads its fields this way.
	/// </summary>
	private static __Usual GetServerValue(__Usual server, string name)
	{
		return RT.IVarGet(__Usual.ToObject(server), name);
	}
}
