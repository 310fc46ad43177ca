/*
 * Builds the tax register's row browser and whole-table recalculation. ZistibBrowserID turns the
 * selected browser row into a record id through the shared auData array. CelkPrepocet_Pes loads
 * each row of a query into a second PesOkno2013 instance, recalculates its tax, and optionally
 * saves the new value. NastavColumn sets the browser's column layout. ReOpenPesRiadok requeries
 * the table from global settings and then calls StavRiadok, so the caption shows the new record
 * count.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
#pragma warning disable 628, 219, 414


public partial class PesOkno2013 : DataWindow
{
	/// <summary>
	/// Returns the id from column 0 of the auData row for the selected browser row, or a status
	/// when there is none. Selection is 1-based, so selecting row 3 reads auData[2][0]. With no
	/// selection it returns 0 when the first argument is "Pridaj", so an add can go ahead without a
	/// row. Otherwise it warns and returns -1, which is also returned, with a different warning,
	/// when the stored id is empty.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pCinnost" })]
	public virtual __Usual ZistibBrowserID(params __Usual[] _p)
	{
		{
			int pcINNOST = _p != null ? _p.Length : 0;
			__Usual _pcinnost = pcINNOST >= 1 ? _p[1 - 1] : __Usual._NIL;


			int mst = (int)(oDCbBrowserPes.SelectionFirstRow());
			if ((mst == 0))
			{
				// The NIL test comes first, so a missing argument is never compared with "Pridaj".
				if ((((__Usual.__InexactNotEquals(_pcinnost, __Usual._NIL)) && __Usual.__InexactEquals(_pcinnost, "Pridaj"))))
				{
					return 0;
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Žiadny riadok nebol označený");
					return -1;
				}
			}
			else
			{
				int mst1 = (int)(((IIndexer)Global.Functions.auData[mst - 1])[0]);
				// An id of 0 counts as empty here, so a stored zero is reported as an error.
				if (XSharp.RT.Functions.Empty(mst1))
				{
					UTILDZN.Functions.OZT("CellDoubleClick -  Upozornenie", "Chyba naplnenie Id");
					return -1;
				}
				else
				{
					return (Int32)(mst1);
				}
			}
		}
	}
	/// <summary>
	/// Recalculates tax for every row returned by the SQL text in the first argument and lists the
	/// rows whose stored tax differs from the recomputed tax. When the second argument is true it
	/// only checks and writes nothing. The user can cancel in DialogPrepocet before any query runs.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pstring", "IbaKontrola" })]
	public virtual __Usual CelkPrepocet_Pes(params __Usual[] _p)
	{
		{

			int pcINNOST = _p != null ? _p.Length : 0;
			__Usual _pstring = pcINNOST < 1 ? __Usual._NIL : _p[1 - 1];
			__Usual _ibakontrola = pcINNOST < 2 ? __Usual._NIL : _p[2 - 1];


			string cprt = "";
			string cmsg = "";
			string cerrors = "";
			int nerrors = 0;
			// Report header: date, time and column titles. Rows are appended in the loop below.
			cerrors = cprt + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n";
			cerrors += "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
			__Float pdan = 0;
			__Float pstran3 = 0;
			// The shell is told to load "PES" coefficients before any row is recalculated.
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "NaplnKoef", "PES");
			// A separate window instance serves as scratch space for loading and recalculating
			// each row, so this window's own data is left alone.
			PesOkno2013 oPesOkno = new PesOkno2013(this);
			cmsg = Global.Functions.G_DBPES + "- celkový prepočet";
			DialogPrepocet ODialogPrepocet = new DialogPrepocet(this, Global.Functions.G_DBPES);
			if (__Usual.__InexactNotEquals(_ibakontrola, __Usual._NIL) && (bool)_ibakontrola)
			{
				XSharp.RT.Functions.Send(ODialogPrepocet, "IbaKontrola");
			}
			XSharp.RT.Functions.Send(ODialogPrepocet, "show");
			// "Navrat" in the dialog means cancel: the method returns before querying.
			if ((__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(ODialogPrepocet, "eDialogprepocet"), "Navrat")))
			{
				{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
			}
			SQLSelect sqlTemp = new SQLSelect(_pstring, Global.Functions.oSpojenie1);
			sqlTemp.Execute();
			// A failed query has already been shown by ShowSelError_xide, so the method just
			// returns.
			if ((bool)(!UTILDZN.Functions.ShowSelError_xide(false, false, sqlTemp)))
			{
				{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
			}
			int pk = 0;
			int pn = (Int32)sqlTemp.RecCount;
			TestOznam oinfo = new TestOznam(Global.Functions.oShellOkno);
			XSharp.RT.Functions.Send(oinfo, "Info", new __Usual[]
			{
				( XSharp.RT.Functions.Str(pk, 6) + "/" + XSharp.RT.Functions.Str(pn, 6)),(__Usual)( cmsg)
			});
			XSharp.RT.Functions.Send(oinfo, "show");
			while ((bool)(!sqlTemp.EoF))
			{
				{
					pk = pk + 1;
					// The row id is captured before naplnPesokno and checked again after
					// recalculation, to catch the cursor moving underneath.
					int prodcis = (int)(sqlTemp.FIELDGET(ColumnSymbols._rodcis));
					XSharp.RT.Functions.Send(oPesOkno, "naplnPesokno", new __Usual[]
					{
						(__Usual)sqlTemp
					});
					pdan = (__Float)sqlTemp.FIELDGET(ColumnSymbols._p_dan);
					pstran3 = (__Float)XSharp.RT.Functions.Send(oPesOkno, "PrepocetDane", new __Usual[]
					{
						( _ibakontrola)
					});
					// Progress is redrawn every 20 rows. With 45 rows it shows 0/45, 20/45 and
					// 40/45, and the window then closes without a final count.
					if ((pk % 20) == 0)
					{
						XSharp.RT.Functions.Send(oinfo, "Info", new __Usual[]
						{
							( XSharp.RT.Functions.Str(pk, 6) + "/" + XSharp.RT.Functions.Str(pn, 6)),(__Usual)( cmsg)
						});
					}
					// Both taxes are compared as 2-decimal text, so 10.001 and 10.004 both give
					// "10.00" and count as equal. The "Vsetky" choice in the dialog forces every
					// row through this branch.
					if (((XSharp.RT.Functions.Str(pdan, 15, 2)) != (XSharp.RT.Functions.Str(pstran3, 15, 2))) || ((__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(ODialogPrepocet, "eDialogprepocet"), "Vsetky"))))
					{
						// If the id no longer matches, the whole run stops at this row, and one
						// error is counted so the "no faults" message is not shown.
						if (__Usual.__InexactNotEquals(prodcis, sqlTemp.FIELDGET(ColumnSymbols._rodcis)))
						{
							string cprtxt = "VS databázy:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(prodcis)) + "  " + "VS okna:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sqlTemp.FIELDGET(ColumnSymbols._rodcis))) + "\n";
							UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cprtxt);
							nerrors = nerrors + 1;
							break;
						}
						// In write mode each changed row is saved and committed on its own, so
						// rows finished before a stop stay saved.
						if (!(__Usual.__InexactNotEquals(_ibakontrola, __Usual._NIL) && (bool)_ibakontrola))
						{
							XSharp.RT.Functions.Send(oPesOkno, "UpdatePesRecord", new __Usual[]
							{
								(__Usual)sqlTemp
							});
							XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "commit");
						}
						// Report lines and the error count grow only without G_PRIVILEG. With the
						// privilege set, the run ends with "Bez závad" even when rows were
						// updated.
						if (!Global.Functions.G_PRIVILEG)
						{
							nerrors = nerrors + 1;
							cerrors += XSharp.RT.Functions.Str(sqlTemp.FIELDGET(ColumnSymbols._rodcis), 7) + "  ";
							cerrors += XSharp.RT.Functions.Str(pdan, 15, 2) + "  ";
							cerrors += XSharp.RT.Functions.Str(pstran3, 15, 2) + "  ";
							cerrors += XSharp.RT.Functions.Str(pdan - pstran3, 15, 2) + "\r\n";
						}
					}
					sqlTemp.Skip();
				}
			}



			// Runs after both normal loop end and a break, so the cursor and the progress window
			// are always closed.
			sqlTemp.Close();
			XSharp.RT.Functions.Send(oinfo, "EndWindow", new __Usual[]
			{
				(__Usual)(true)
			});
			if ((nerrors == 0))
			{
				UTILDZN.Functions.OZT("Kontrola", "Bez závad");
				{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
			}
			// The collected report is shown only when at least one error was counted.
			UTILDZN.Functions.ZobrazCezWrite(cerrors);
			{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
		}
	}
	/// <summary>
	/// Sets the browser's column layout. It removes three columns, then adds columns one by one, so
	/// the add order gives the display order. The rate, oDBulava and oDBpredpis columns are added
	/// only when "blokuj prepočet" does not appear, case-insensitively, in G_KODY_ROZNE.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NastavColumn(params __Usual[] _p)
	{
		XSharp.RT.Functions.Send(Browser, "RemoveColumn", new __Usual[]
		{
			oDBulava
		});
		XSharp.RT.Functions.Send(Browser, "RemoveColumn", new __Usual[]
		{
			TaxColumn
		});

		XSharp.RT.Functions.Send(Browser, "RemoveColumn", new __Usual[]
		{
			DisabilityFlagColumn
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBporcis
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			DeliveryCheckColumn
		});
	
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBsplatka
		});
	
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			BrandColumn
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBcip
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			KindColumn
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBfarba
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			TypeColumn
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBchovpr
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			HoldingFromColumn
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBdatumod
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBdatumdo
		});
		if ((!((XSharp.Core.Functions.At("blokuj prepočet", XSharp.Core.Functions.Lower(Global.Functions.G_KODY_ROZNE))) != 0)))
		{
	
			XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
			{
				RateColumn
			});
			XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
			{
				oDBulava
			});
		
			XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
			{
				oDBpredpis
			});

		};
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBdatohlas
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			oDBdatumodhl
		});
		XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
		{
			CurrentColumn
		});
		// The record Id column is added only when G_IXTATRO equals "XXXX".
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_IXTATRO, "XXXX"))
		{
			XSharp.RT.Functions.Send(Browser, "addColumn", new __Usual[]
			{
				oDBID_UPVS
			});
		}
		return this;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ReOpenPesRiadok(params __Usual[] _p)
	{
		{

			string cselect = "";
			// FORMATNAME is a global set to a per-year table name, which other code reading it
			// will see.
			Global.Functions.FORMATNAME = "sub_PES" + Global.Functions.G_ROK;
			cselect = "select * from " + Global.Functions.FORMATNAME + "";
			// In the combined view the query takes every id listed in EvidStmt; otherwise it takes
			// only the id in this window's RODCIS field.
			if (POMOCNE.Functions.CelkovyPohlad())
			{
				cselect = cselect + " where rodcis IN (" + Global.Functions.EvidStmt + ")";
			}
			else
			{
				cselect = cselect + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCRODCIS.Value));
			}
			// A non-blank SQL_BYORDER takes precedence. Otherwise PAR_INDEX chooses surname or id
			// order, and any other value leaves the rows unordered.
			if ((XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(Global.Functions.SQL_BYORDER)) != 0))
			{
				cselect = cselect + " order by " + Global.Functions.SQL_BYORDER;
			}
			else
			{
				if ((Global.Functions.PAR_INDEX == "priezv"))
				{
					// tmst is sorted first as a dd/mm/yyyy date (style 103) and then by the 12
					// characters from position 13, which break ties within a day.
					cselect = cselect + " order by priezvisko,convert(datetime,tmst,103),substring(tmst,13,12)";
				}
				else
				{
					if ((Global.Functions.PAR_INDEX == "rodcis"))
					{
						cselect = cselect + " order by rodcis";
					}
				}
			}
			SQLSelect sqlTemp = new SQLSelect(cselect, Global.Functions.oSpojenie1);
			sqlTemp.Execute();
			// On query failure the window keeps its current server and its caption is not
			// refreshed.
			if ((bool)(!UTILDZN.Functions.ShowSelError_xide(false, false, sqlTemp)))
			{
				{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
			}
			// The new cursor must be attached before StavRiadok, which reads RecNo and RecCount
			// from the window's server.
			this.Use(sqlTemp);
			StavRiadok();
			{ __Usual RetVal___ = this; return RetVal___; }
		}
	}
	/// <summary>
	/// Rewrites the Caption of the given window (or of this one) so it keeps only its bracketed
	/// part and adds the position, filter and order. A caption "X [2013] old" at record 5 of 120
	/// becomes "[2013]  Veta:5/120".
	/// </summary>
	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] _p)
	{
		{

			int pcINNOST = _p != null ? _p.Length : 0;
			__Usual _ppointer = pcINNOST < 1 ? __Usual._NIL : _p[1 - 1];


			__Usual pointer;
			pointer = (_ppointer == __Usual._NIL ? (__Usual)this : _ppointer);
			__Usual cptr;
			__Usual poz1 = XSharp.Core.Functions.At("[", (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "Caption"));
			__Usual poz2 = XSharp.Core.Functions.At("]", (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "Caption"));
			// Without both brackets the caption is left unchanged and a warning is shown.
			if ((poz1 == 0 || poz2 == 0))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "WarningMessage", new __Usual[]
				{
					"StavRiadok",
					XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "Caption") + "-caption nemá tvar [...]"
				});
				{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
			}
			// The substring length poz2 - poz1 + 1 keeps both brackets.
			cptr = XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "Caption"), poz1, poz2 - poz1 + 1);
			if ((__Usual.__InexactEquals(pointer, __Usual._NIL)))
			{
				cptr += "  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "Server")), "RecNo"), 6));
			}
			else
			{
				cptr += "  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "server")), "RecNo"), 6));
			}
			cptr += "/";
			cptr = cptr + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(pointer), "server")), "RecCount"), 6));

			// The filter and the order are appended only when their globals are non-empty.
			if ((XSharp.RT.Functions.Len(Global.Functions.UnicavoFilter) != 0))
			{
				cptr = cptr + (" Filter:" + Global.Functions.UnicavoFilter);
			}
			if ((XSharp.RT.Functions.Len(Global.Functions.SQL_BYORDER) != 0))
			{
				cptr = cptr + (" Index:" + Global.Functions.SQL_BYORDER);
			}

			XSharp.RT.Functions.IVarPut(__Usual.ToObject(pointer), "Caption", cptr);
			{ __Usual RetVal___ = __Usual._NIL; return RetVal___; }
		}
	}
}
