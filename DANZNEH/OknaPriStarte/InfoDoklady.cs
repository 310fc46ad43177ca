/*
 * Shows a window listing the rows of the doklady table for one rodcis value, and opens a detail
 * window for the row the user picks. PostInit sets up the field layout in auStruct.
 * InfoDokladyListview then runs NaplnauData, which fills the global auData with one array per row.
 * Next it runs ZadefinujbBrowser, which binds auData to the browser through that layout. A
 * double-click goes through Zobraz to ZobrazDoklad, which queries the chosen row again with the
 * same ks code (kept in cKsZoznamu) and hands the result to a separate viewer. Closing the window
 * clears the global oInfoDoklady.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

partial class InfoDoklady : VO.DialogWindow
{
	/// <summary>
	/// Grid showing auData; ZadefinujbBrowser builds its columns each time the list is loaded.
	/// </summary>
	protected bTools.bBrowser.bBrowser oDCbBrowser1;
	/// <summary>
	/// Field layout for the array server: name, type, length and decimals per field, in the same
	/// order as the elements of each auData row.
	/// </summary>
	protected XSharp.__Array auStruct;
	/// <summary>
	/// The detail window that is currently open, if any; ZobrazDoklad ends it before it creates a
	/// new one.
	/// </summary>
	protected object oZobrazDoklad;
	/// <summary>
	/// ks code used by NaplnauData to filter the list; ZobrazDoklad reuses it so the detail query
	/// matches the listed row.
	/// </summary>
	protected string cKsZoznamu;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual AlterSize(params __Usual[] x)
	{
		// The outer size is set through the global oInfoDoklady rather than this, so it takes
		// effect only when that global refers to this window.
		IVarPut(Global.Functions.oInfoDoklady, "Size", new VO.Dimension(600, 300));
		this.oDCbBrowser1.Size = new VO.Dimension(580, 270);
		this.oDCbBrowser1.Origin = new VO.Point(1, 1);
		return this;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public virtual __Usual CellDoubleClick(params __Usual[] x)
	{
		// The event argument is ignored; the selected row is read from the browser in Zobraz.
		this.Zobraz();
		return this;
	}

	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Close(params __Usual[] x)
	{
		__Usual oEvent;
		if (x != null && x.Length >= 1)
			oEvent = x[0];
		else
			oEvent = __Usual._NIL;

		// Clearing the global after the base close means a later InfoDokladyListview call on this
		// object returns NIL instead of reloading.
		base.Close(oEvent);
		Global.Functions.oInfoDoklady = null;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "pRodcis" })]
	public virtual __Usual InfoDokladyListview(params __Usual[] x)
	{
		__Usual pRodcis;
		if (x != null && x.Length >= 1)
			pRodcis = x[0];
		else
			pRodcis = __Usual._NIL;

		// Both guards return NIL without touching auData or the browser; on success the method
		// returns this.
		if (Global.Functions.oInfoDoklady == null)
		{
			return __Usual._NIL;
		}
		else if (IsNil(pRodcis))
		{
			return __Usual._NIL;
		}
		else
		{
			// Order matters: the browser's array server wraps auData, so the data must be filled
			// before ZadefinujbBrowser. ZadefinujbBrowser also needs auStruct from PostInit.
			this.NaplnauData(pRodcis);
			this.ZadefinujbBrowser();
			Send(Global.Functions.oInfoDoklady, "show");
			return this;
		}
	}

	[ClipperCallingConvention(new string[] { "pRodcis" })]
	public virtual __Usual NaplnauData(params __Usual[] x)
	{
		__Usual pRodcis;
		if (x != null && x.Length >= 1)
			pRodcis = x[0];
		else
			pRodcis = __Usual._NIL;

		string cSql;
		VO.SQLSelect oSQL;
		int nVs, nVs2, nRodCis, nRodCis1, nRodCis2, nPocc;
		XSharp.__Float nSumaDo, nSumaUh, nSumaZo;
		string cAzdoklad = "";
		string cZnamka = "";
		string cKs = "";
		string cDatVyst, cDatDor, cDatPrav;
		string cDruhPre, cPopis;

		cSql = "select rodcis,rodcis1,rodcis2,datum,datdor,datprav1,sumadokl,sumauhr,sumazost,druhdokl,druhpredpisu,popis from doklady";
		// G_RokPodmienka is inserted as a ready-made SQL condition; pRodcis is formatted with Str
		// and trimmed, so 1234 becomes "1234".
		cSql += " where " + Global.Functions.G_RokPodmienka + " and rodcis=" + AllTrim(Str(pRodcis));

		// From 2013 on, with G_DANZNEHN set, the filter uses the fixed code '02' instead of the
		// first G_INDKS entry; the same year test picks the branch for "Staré Mesto" below. The
		// list's fee is kept: ZobrazDoklad opens the document of that fee.
		this.cKsZoznamu = Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN ? "02" : Global.Functions.G_INDKS[0];
		cSql += " and ks='" + this.cKsZoznamu + "'";
		// Sorting by rodcis then rodcis1 fixes the row order, and nPocc numbers the rows in that
		// order.
		cSql += " order by 1,2";

		oSQL = new VO.SQLSelect(cSql, Global.Functions.oSpojenie1);
		oSQL.Execute();
		// On a query error the method stops before auData is replaced, so the previous list stays
		// in place.
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSQL))
			return __Usual._NIL;

		Global.Functions.auData = new XSharp.__Array();

		nPocc = 0;
		while (!(bool)oSQL.EoF)
		{
			nPocc = nPocc + 1;

			// nVs and nVs2 read the same columns as nRodCis and nRodCis2; the lookups below build
			// their filters from nVs and nVs2.
			nVs = (int)oSQL.FIELDGET(FieldSymbols._rodcis);
			nVs2 = (int)oSQL.FIELDGET(FieldSymbols._rodcis2);

			nRodCis = (int)oSQL.FIELDGET(FieldSymbols._rodcis);
			nRodCis1 = (int)oSQL.FIELDGET(FieldSymbols._rodcis1);
			nRodCis2 = (int)oSQL.FIELDGET(FieldSymbols._rodcis2);
			cDatVyst = (string)oSQL.FIELDGET(FieldSymbols._datum);
			cDatDor = (string)oSQL.FIELDGET(FieldSymbols._datdor);
			cDatPrav = (string)oSQL.FIELDGET(FieldSymbols._datprav1);
			nSumaDo = (XSharp.__Float)oSQL.FIELDGET(FieldSymbols._sumadokl);
			nSumaUh = (XSharp.__Float)oSQL.FIELDGET(FieldSymbols._sumauhr);
			nSumaZo = (XSharp.__Float)oSQL.FIELDGET(FieldSymbols._sumazost);
			cDruhPre = (string)oSQL.FIELDGET(FieldSymbols._druhpredpisu);
			cPopis = AllTrim((string)oSQL.FIELDGET(FieldSymbols._popis));
			// When popis is blank, the document type text from druhdokl is used as the description
			// instead.
			if (Empty(cPopis))
			{
				cPopis = AllTrim((string)oSQL.FIELDGET(FieldSymbols._druhdokl));
			}

			// druhpredpisu selects how the extra text is built. Blank uses the description, "9",
			// "8" and "7" read another table, the "Staré Mesto" version has its own rules, and any
			// other value uses the description.
			if (Empty(cDruhPre))
			{
				cAzdoklad = cPopis;
			}
			else if (cDruhPre == "9")
			{
				// The lookups for "9", "8" and "7" filter on G_INDKS[0], not cKsZoznamu. With
				// rodcis 1234 and rodcis2 2, the filter is "ks='<first G_INDKS>' and rodcis=1234
				// and rodcis1=2".
				cAzdoklad = "Nedoplatok za rok " + AllTrim((string)UTILDZN.Functions.SelectValueString("nedopl", "rok", "ks='" + Global.Functions.G_INDKS[0] + "' and rodcis=" + AllTrim(Str(nVs)) + " and rodcis1=" + AllTrim(Str(nVs2))));
			}
			else if (cDruhPre == "8")
			{
				cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString("pokuty", "popis", "ks='" + Global.Functions.G_INDKS[0] + "' and rodcis=" + AllTrim(Str(nVs)) + " and rodcis1=" + AllTrim(Str(nVs2))));
			}
			else if (cDruhPre == "7")
			{
				// GPenale1 chooses between the penale table and the penale1 table; the pozn column
				// is read from either one.
				cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString(!Global.Functions.GPenale1 ? "penale" : "penale1", "pozn", "ks='" + Global.Functions.G_INDKS[0] + "' and rodcis=" + AllTrim(Str(nVs)) + " and rodcis1=" + AllTrim(Str(nVs2))));
			}
			else if (Global.Functions.G_VERSION == "Staré Mesto")
			{
				// Starts empty, so a G_ROZDEL value other than 31, 23 or 24, or a format other
				// than VEREJ or PES, leaves the text blank.
				cAzdoklad = "";
				if (Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
				{
					cKs = "02";
					// For 31 the text is "znamka-typ_majit" from the sub_ table named by G_DBPES,
					// matched on splatka = rodcis2. Znamka "A7" and typ_majit "F" give "A7-F".
					if (Global.Functions.G_ROZDEL == 31)
					{
						if (nVs2 == 0)
						{
							cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString("sub_" + Global.Functions.G_DBPES, "typ_majit", "rodcis=" + AllTrim(Str(nVs)) + " and splatka=0"));
							cZnamka = AllTrim((string)UTILDZN.Functions.SelectValueString("sub_" + Global.Functions.G_DBPES, "znamka", "rodcis=" + AllTrim(Str(nVs)) + " and splatka=0"));
						}
						else
						{
							cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString("sub_" + Global.Functions.G_DBPES, "typ_majit", "rodcis=" + AllTrim(Str(nVs)) + " and splatka=" + AllTrim(Str(nVs2))));
							cZnamka = AllTrim((string)UTILDZN.Functions.SelectValueString("sub_" + Global.Functions.G_DBPES, "znamka", "rodcis=" + AllTrim(Str(nVs)) + " and splatka=" + AllTrim(Str(nVs2))));
						}
						cAzdoklad = cZnamka + "-" + cAzdoklad;
					}
					else if (Global.Functions.G_ROZDEL == 23 || Global.Functions.G_ROZDEL == 24)
					{
						if (nVs2 == 0)
						{
							// 23 reads from the sub_ table named by G_DBAUTPRED and 24 from the
							// one named by G_DBAUTNEVYH; the druh column becomes the text.
							cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString("sub_" + (Global.Functions.G_ROZDEL == 23 ? Global.Functions.G_DBAUTPRED : Global.Functions.G_DBAUTNEVYH), "druh", "rodcis=" + AllTrim(Str(nVs)) + " and splatka=0"));
						}
						else
						{
							cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString("sub_" + (Global.Functions.G_ROZDEL == 23 ? Global.Functions.G_DBAUTPRED : Global.Functions.G_DBAUTNEVYH), "druh", "rodcis=" + AllTrim(Str(nVs)) + " and splatka=" + AllTrim(Str(nVs2))));
						}
					}
				}
				else
				{
					// The record in the G_FORMAT[0] table is matched on rodcis or its negative, so
					// 1234 also finds -1234. An empty ks means there is no such record.
					cKs = AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.G_FORMAT[0], "ks", "(rodcis = " + AllTrim(Str(nVs)) + " or rodcis = -" + AllTrim(Str(nVs)) + ") and rodcis1=" + AllTrim(Str(nVs2))));
					if (Empty(cKs))
					{
						// A missing record only warns and leaves the text blank; the row is still
						// added.
						UTILDZN.Functions.OZT("Upozornenie", "Pre doklad VS=" + AllTrim(Str(nVs)) + "/" + AllTrim(Str(nVs2)) + " neexistuje " + Global.Functions.G_FORMAT[0] + " s rovnakým VS");
						cAzdoklad = "";
					}
					else
					{
						if (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJ"))
						{
							cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.G_FORMAT[0], "uMiestnenie", "rodcis=" + AllTrim(Str(nVs)) + " and rodcis1=" + AllTrim(Str(nVs2))));
						}
						else if (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "PES"))
						{
							cAzdoklad = AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.G_FORMAT[0], "typ_majit", "rodcis=" + AllTrim(Str(nVs)) + " and rodcis1=" + AllTrim(Str(nVs2))));
							cZnamka = AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.G_FORMAT[0], "cip", "rodcis=" + AllTrim(Str(nVs)) + " and rodcis1=" + AllTrim(Str(nVs2))));
							// For PES the chip number comes first, as "cip-typ_majit".
							cAzdoklad = cZnamka + "-" + cAzdoklad;
						}
					}
				}
			}
			else
			{
				cAzdoklad = cPopis;
			}

			// There are 13 elements, placed by position against auStruct. cPopis lands in the
			// DRUHDOKL field, shown as "Doklad", and cAzdoklad lands in the Popis field, shown as
			// "Popis".
			AAdd(Global.Functions.auData,
				new XSharp.__Array(new __Usual[] {
				nPocc,
				nRodCis,
				nRodCis1,
				nRodCis2,
				cDatVyst,
				cDatDor,
				cDatPrav,
				nSumaDo,
				nSumaUh,
				nSumaZo,
				cDruhPre,
				cPopis,
				cAzdoklad }));

			oSQL.Skip();
		}

		// The cursor is closed only on the success path; the error return above leaves it open.
		oSQL.Close();

		return this;
	}

	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// Runs at window creation, so auStruct exists before any call to InfoDokladyListview.
		this.Origin = new VO.Point(800, 200);

		this.Caption = "Doklady";

		// Every field here must keep the position of its element in the auData rows built by
		// NaplnauData. Reordering either one shifts values into the wrong columns.
		this.auStruct = new XSharp.__Array(new __Usual[] {
			new XSharp.__Array(new __Usual[] { "POCC", "N", 5, 0 }),
			new XSharp.__Array(new __Usual[] { "VS", "N", 5, 0 }),
			new XSharp.__Array(new __Usual[] { "VS1", "N", 2, 0 }),
			new XSharp.__Array(new __Usual[] { "VS2", "N", 2, 0 }),
			new XSharp.__Array(new __Usual[] { "DATVYST", "C", 10, 0 }),
			new XSharp.__Array(new __Usual[] { "DATDOR", "C", 10, 0 }),
			new XSharp.__Array(new __Usual[] { "DATPRAV", "C", 10, 0 }),
			new XSharp.__Array(new __Usual[] { "SUMADOKL", "N", 15, 0 }),
			new XSharp.__Array(new __Usual[] { "SUMAUHR", "N", 15, 0 }),
			new XSharp.__Array(new __Usual[] { "SUMAZOST", "N", 15, 0 }),
			new XSharp.__Array(new __Usual[] { "DRUHPREDPISU", "C", 1, 0 }),
			new XSharp.__Array(new __Usual[] { "DRUHDOKL", "C", 100, 0 }),
			new XSharp.__Array(new __Usual[] { "Popis", "C", 150, 0 })
		});

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "Right" })]
	public virtual __Usual PridajColumn(params __Usual[] x)
	{
		// Missing trailing arguments become NIL; Right defaults to false, so the column stays
		// left-aligned.
		int nArgs = x != null ? x.Length : 0;
		__Usual plist = nArgs >= 1 ? x[0] : __Usual._NIL;
		__Usual symname = nArgs >= 2 ? x[1] : __Usual._NIL;
		__Usual dlzka = nArgs >= 3 ? x[2] : __Usual._NIL;
		__Usual caption = nArgs >= 4 ? x[3] : __Usual._NIL;
		__Usual Right = nArgs >= 5 ? x[4] : __Usual._NIL;
		VO.ListViewColumn oSLVColumn;

		if (IsNil(Right))
			Right = false;
		oSLVColumn = new VO.ListViewColumn();
		oSLVColumn.NameSym = symname;
		oSLVColumn.Width = dlzka;
		oSLVColumn.Caption = caption;
		if ((bool)Right)
			oSLVColumn.Alignment = 1; // right

		// The column is added by sending addColumn to plist, so plist can be any object that
		// answers that message.
		Send(plist, "addColumn", oSLVColumn);
		return this;
	}

	[ClipperCallingConvention(new string[] { "pPocc" })]
	public virtual __Usual ZadefinujbBrowser(params __Usual[] x)
	{
		bTools.bServer.bArrayServer oServer;
		bTools.bBrowser.bDataColumn oColumn;
		bTools.bBrowser.bColorCondition oCC, oCC1, oCC2;
		VO.Brush[] oBFarby = { new VO.Brush(new VO.Color(7)), new VO.Brush(new VO.Color(255, 0, 0)) };

		this.oFont = new VO.Font(__Usual._NIL, 8, "Microsoft Sans Serif");

		// The server is built on the live auData array and the auStruct layout.
		oServer = new bTools.bServer.bArrayServer(this.auStruct, Global.Functions.auData, 2);
		oDCbBrowser1.Use(oServer, new XSharp.__Array());

		// The three conditions do not overlap: remaining 0 means paid, remaining equal to the
		// total means unpaid, and anything else means partly paid. Each applies only when druhdokl
		// is not blank and the total is above 0. A total of 100 with 40 remaining matches oCC1.
		oCC = new bTools.bBrowser.bColorCondition("server:druhdokl<>' '  .and. server:sumadokl>0  .and. server:sumazost=0", oServer, new VO.Color(0), new VO.Brush(new VO.Color(2)));
		oCC1 = new bTools.bBrowser.bColorCondition("server:druhdokl<>' '  .and. server:sumadokl>0  .and. server:sumazost<>0  .and. server:sumazost<>server:sumadokl", oServer, new VO.Color(0), new VO.Brush(new VO.Color(1)));
		oCC2 = new bTools.bBrowser.bColorCondition("server:druhdokl<>' '  .and. server:sumadokl>0  .and. server:sumazost=server:sumadokl", oServer, new VO.Color(0), new VO.Brush(new VO.Color(4)));

		// The first column joins the two VS fields, so VS 1234 and VS1 2 show as "1234/2".
		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer,
			new CodeBlock2(new Mapper<__Usual, __Usual>(server => AllTrim(Str(IVarGet(__Usual.ToObject(server), "VS"))) + "/" + AllTrim(Str(IVarGet(__Usual.ToObject(server), "VS1")))),
				"{|server|AllTrim(Str(server:VS))+'/'+AllTrim(Str(server:VS1))}"),
			FieldSymbols._expression);
		oColumn.Caption = "VS";
		oColumn.ValType = "M";
		oColumn.Width = 50;
		oColumn.Background = oBFarby[0];
		// Every column gets the same three condition objects, so a row is colored the same way
		// across the whole grid.
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oColumn.Font = this.oFont;
		oDCbBrowser1.AddColumn(oColumn);
		// The second argument of OpenColumn is the column's place in the grid; the places run 1,
		// 3, 4, 5, 6, 7, 8.
		oDCbBrowser1.OpenColumn(oColumn, 1);

		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer,
			new CodeBlock2(new Mapper<__Usual, __Usual>(server => IVarGet(__Usual.ToObject(server), "VS2")),
				"{|server|server:VS2}"),
			FieldSymbols._expression);
		// The embedded CRLFs split the caption over three lines; CaptionHeight below is set to 50
		// to leave room for them.
		oColumn.Caption = "Pop\r\nla\r\ntok";
		oColumn.ValType = "M";
		oColumn.Width = 27;
		oColumn.Background = oBFarby[0];
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oColumn.Font = this.oFont;
		oDCbBrowser1.AddColumn(oColumn);
		oDCbBrowser1.OpenColumn(oColumn, 3);

		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer, FieldSymbols._druhpredpisu, FieldSymbols._field);
		oColumn.Caption = "P";
		oColumn.ValType = "M";
		oColumn.Width = 15;
		oColumn.Background = oBFarby[0];
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oColumn.Font = this.oFont;
		oDCbBrowser1.AddColumn(oColumn);
		oDCbBrowser1.OpenColumn(oColumn, 4);

		// The three dates are joined with CRLF, one per line in the cell; RowHeight 40 is set
		// below to make room for the three lines.
		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer,
			new CodeBlock2(new Mapper<__Usual, __Usual>(server => IVarGet(__Usual.ToObject(server), "DATVYST") + "\r\n" + IVarGet(__Usual.ToObject(server), "DATDOR") + "\r\n" + IVarGet(__Usual.ToObject(server), "DATPRAV")),
				"{|server|server:DATVYST+CRLF+server:DATDOR+CRLF+server:DATPRAV}"),
			FieldSymbols._expression);
		oColumn.Caption = "Dát.vyst.\r\ndát.dor.\r\ndát.spl.";
		oColumn.ValType = "M";
		oColumn.Width = 62;
		oColumn.Background = oBFarby[0];
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oColumn.Font = this.oFont;
		oDCbBrowser1.AddColumn(oColumn);
		oDCbBrowser1.OpenColumn(oColumn, 5);

		// Str with width 12 and 2 decimals right-pads each amount, so 15.5 becomes "       15.50"
		// and the three sums line up.
		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer,
			new CodeBlock2(new Mapper<__Usual, __Usual>(server => Str(IVarGet(__Usual.ToObject(server), "SUMADOKL"), 12, 2) + "\r\n" + Str(IVarGet(__Usual.ToObject(server), "SUMAUHR"), 12, 2) + "\r\n" + Str(IVarGet(__Usual.ToObject(server), "SUMAZOST"), 12, 2)),
				"{|server|Str(server:SUMADOKL,12,2)+CRLF+Str(server:SUMAUHR,12,2)+CRLF+Str(server:SUMAZOST,12,2)}"),
			FieldSymbols._expression);
		oColumn.Caption = "Suma dokl.\r\nUhradené\r\nZostatok";
		oColumn.ValType = "M";
		oColumn.Width = 62;
		oColumn.Background = oBFarby[0];
		oColumn.Font = this.oFont;
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oDCbBrowser1.AddColumn(oColumn);
		oDCbBrowser1.OpenColumn(oColumn, 6);

		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer, FieldSymbols._druhdokl, FieldSymbols._field);
		oColumn.Caption = "Doklad";
		oColumn.ValType = "M";
		oColumn.Width = 100;
		oColumn.Background = oBFarby[0];
		oColumn.Font = this.oFont;
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oDCbBrowser1.AddColumn(oColumn);
		oDCbBrowser1.OpenColumn(oColumn, 7);

		oColumn = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer, FieldSymbols._popis, FieldSymbols._field);
		oColumn.Caption = "Popis";
		oColumn.ValType = "M";
		oColumn.Width = 350;
		oColumn.Background = oBFarby[0];
		oColumn.Font = this.oFont;
		Send(oColumn.ColorCondition, "Add", oCC);
		Send(oColumn.ColorCondition, "Add", oCC1);
		Send(oColumn.ColorCondition, "Add", oCC2);
		oDCbBrowser1.AddColumn(oColumn);
		oDCbBrowser1.OpenColumn(oColumn, 8);

		oDCbBrowser1.RowHeight = 40;
		oDCbBrowser1.EnableRowResize(true);
		oDCbBrowser1.EnableSelector(true);
		oDCbBrowser1.CaptionHeight = 50;
		// Recalculate and Refresh come after every column and size setting, so the grid is drawn
		// with the final layout.
		oDCbBrowser1.Recalculate();
		oDCbBrowser1.Refresh();

		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Zobraz(params __Usual[] x)
	{
		int nSel, nRokCis, nRodCis;
		// SelectionFirstRow returns 0 when nothing is selected; otherwise the row number starts at
		// 1, so nSel - 1 indexes auData.
		nSel = (int)oDCbBrowser1.SelectionFirstRow();

		if (nSel == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny riadok nebol označený");
			return __Usual._NIL;
		}

		// Elements 1 and 2 of the row are the rodcis and rodcis1 values that NaplnauData stored
		// after the row counter. Despite their names, nRokCis holds rodcis and nRodCis holds
		// rodcis1.
		nRokCis = (int)((XSharp.__Array)Global.Functions.auData[nSel - 1])[1];
		nRodCis = (int)((XSharp.__Array)Global.Functions.auData[nSel - 1])[2];

		// A rodcis of 0 stops here with a warning instead of querying the table.
		if (Empty(nRokCis))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Zmena vyžaduje nastavenie na záznam rozpočtu");
			return __Usual._NIL;
		}

		this.ZobrazDoklad(nRokCis, nRodCis);

		return this;
	}

	[ClipperCallingConvention(new string[] { "prodcis", "prodcis1" })]
	public virtual __Usual ZobrazDoklad(params __Usual[] x)
	{
		__Usual prodcis;
		__Usual prodcis1;
		if (x != null && x.Length >= 1)
			prodcis = x[0];
		else
			prodcis = __Usual._NIL;
		if (x != null && x.Length >= 2)
			prodcis1 = x[1];
		else
			prodcis1 = __Usual._NIL;

		VO.SQLSelect oSQL;
		string cSql;
		cSql = "select * from doklady where ";
		cSql += Global.Functions.G_RokPodmienka + " and rodcis=" + AllTrim(Str(prodcis));
		// ks goes in as a bound parameter filled from cKsZoznamu at Execute, so it always matches
		// the code the list was loaded with.
		cSql += " and rodcis1=" + AllTrim(Str(prodcis1)) + " and ks=?";
		oSQL = new VO.SQLSelect(cSql, Global.Functions.oSpojenie1);
		oSQL.Execute(this.cKsZoznamu);
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSQL))
			return __Usual._NIL;

		// BoF and EoF both true means the query returned no rows.
		if ((bool)oSQL.BoF && (bool)oSQL.EoF)
		{
			UTILDZN.Functions.OZT("Upozornenie", "doklad " + AllTrim(Str(prodcis)) + "/" + AllTrim(Str(prodcis1)) + " sa nenašiel");
			return this;
		}

		// Only one detail window is kept: the old one is ended before its reference is replaced.
		if (this.oZobrazDoklad != null)
			Send(this.oZobrazDoklad, "EndDialog");

		this.oZobrazDoklad = new ZobrazDoklad_external_class(this.Owner);
		IVarPut(this.oZobrazDoklad, "Origin", new VO.Point(200, 200));

		// The viewer must read what it needs from oSQL during NaplnZobrazDoklad, because the
		// cursor is closed right after that call and before show.
		Send(this.oZobrazDoklad, "NaplnZobrazDoklad", oSQL);
		oSQL.Close();
		Send(this.oZobrazDoklad, "show");

		return this;
	}
}
