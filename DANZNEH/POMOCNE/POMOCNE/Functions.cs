/*
 * Builds one SQL select over the table named by meno, runs it, and opens that table's list window
 * on the result. The select covers either every payer in the EvidStmt subquery (when CelkovyPohlad
 * is true) or only the payer p_rodcis. Before the query, the shell window refreshes the table
 * through an Aktualizuj* call. The query text draws on shared globals such as G_ROK, G_ROZDEL,
 * SQL_BYORDER and UnicavoFilter, and UnicavoFilter is cleared on several failure paths. Menu items
 * are then switched by global flags, and an empty result can lead to inserting a first row, with
 * the shell's transaction committed or rolled back. The private helpers wrap late-bound sends,
 * menu switches and quote escaping.
 */
using System;
using XSharp;
using static Global.Functions;

namespace POMOCNE
{
	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis", "meno", "OpenOkno", "GoToRecno", "TimeStamp", "ViewBrowse" })]
		public static __Usual OpenPomSQL(params __Usual[] args)
		{
			// Missing trailing arguments come back as NIL through Arg, so callers may pass fewer
			// than six, and the NIL checks below give the defaults.
			__Usual p_rodcis = Arg(args, 0);
			__Usual meno = Arg(args, 1);
			__Usual OpenOkno = Arg(args, 2);
			__Usual GoToRecno = Arg(args, 3);
			__Usual TimeStamp = Arg(args, 4);
			__Usual ViewBrowse = Arg(args, 5);

			string cStmt;
			string cFltDane;
			bool lZadajPokutu;
			object ci;
			object cj = null;
			VO.TextBox oOtazka;

			cStmt = "";
			cFltDane = "";
			lZadajPokutu = false;
			DialogUtils.Functions.InfoDokladyHide();
			// The payer goes into the shared G_RODCIS before any branch runs, even in the
			// all-payer view, which does not filter on it.
			G_RODCIS = (int)p_rodcis;
			if (XSharp.RT.Functions.IsNil(ViewBrowse))
			{
				ViewBrowse = true;
			}
			if (XSharp.RT.Functions.IsNil(TimeStamp))
			{
				TimeStamp = "";
			}
			// The marker value "ZadajPokutu" becomes lZadajPokutu and is cleared, so it is never
			// searched as a key. The flag later lets an empty result skip the insert offer and
			// open the empty list.
			if (__Usual.__InexactEquals(TimeStamp, "ZadajPokutu"))
			{
				lZadajPokutu = true;
				TimeStamp = "";
			}
			if (XSharp.RT.Functions.IsNil(OpenOkno))
			{
				OpenOkno = true;
			}

			// In the all-payer branch the query keeps only the year's rows for every payer in
			// EvidStmt. The single-payer branch also keeps rows whose a_rok is '_INS'.
			if ((bool)POMOCNE.Functions.CelkovyPohlad())
			{
				if (IsTable(meno, "nedopl"))
				{
					// Each table first gets its shell-side refresh, sent here without a payer. The
					// single-payer branch passes p_rodcis instead.
					LateSend(oShellOkno, "AktualizujNedoplatok");
					// The type filter is built only when Val(G_ROK) is at least 2013, G_DANZNEHN
					// is set and G_ROZDEL is positive. A G_ROZDEL other than the four listed
					// values leaves cFltDane empty, so no filter is added.
					if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
					{
						if (G_ROZDEL == 2)  //dzn
						{
							cFltDane = "typ='Daň z nehnuteľností'";
						}
						else if (G_ROZDEL == 31) //odp
						{
							cFltDane = "typ='Pes'";
						}
						else if (G_ROZDEL == 23) //Automaty predajné
						{
							cFltDane = "typ='Automaty predajné'";
						}
						else if (G_ROZDEL == 24) //Automaty nevýherné
						{
							cFltDane = "typ='Automaty nevýherné'";
						}
					}
				}
				else if (IsTable(meno, "dovpredpis"))
				{
					LateSend(oShellOkno, "AktualizujDovpredpis");
					if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
					{
						// dovpredpis and pokuty filter on id_mcasti, while penale1 and urok1
						// filter on ks1. For example, G_ROZDEL 31 gives " id_mcasti=31"; AllTrim
						// removes the padding Str adds.
						cFltDane = " id_mcasti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
					}
				}
				else if (IsTable(meno, "pokuty"))
				{
					LateSend(oShellOkno, "AktualizujPokutu");
					if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
					{
						cFltDane = " id_mcasti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
					}
				}
				else if (IsTable(meno, "penale1"))
				{
					// penale1 is tested before penale, and urok1 before urok, so each longer name
					// reaches its own branch under the inexact comparison that IsTable uses.
					LateSend(oShellOkno, "AktualizujPenale");
					if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
					{
						cFltDane = " ks1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
					}
				}
				else if (IsTable(meno, "penale"))
				{
					// penale, splatky, urok and doklady get a refresh but no type filter.
					LateSend(oShellOkno, "AktualizujPenale");
				}
				else if (IsTable(meno, "splatky"))
				{
					LateSend(oShellOkno, "AktualizujSplatky");
				}
				else if (IsTable(meno, "urok1"))
				{
					LateSend(oShellOkno, "AktualizujUrok1");
					if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
					{
						cFltDane = " ks1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
					}
				}
				else if (IsTable(meno, "urok"))
				{
					LateSend(oShellOkno, "AktualizujUrok");
				}
				else if (IsTable(meno, "doklady"))
				{
					LateSend(oShellOkno, "AktualizujDoklady");
				}

				// uhrady is read from the table named in G_DBUHRADY, not from meno. It has no
				// a_rok condition and gets no refresh call.
				if (IsTable(meno, "uhrady"))
				{
					cStmt = "select * from " + G_DBUHRADY;
					if (GEuro)
					{
						// With GEuro, an extra esuma column is computed as suma times GEuroKurzS
						// rounded to zero decimals, and it is placed before all other columns.
						cStmt = "select round(suma*" + GEuroKurzS + ",0) as esuma,* from " + G_DBUHRADY;
					}
					// uhrady calls KSPodmienkaPoc with true; the other tables call it without the
					// argument.
					cStmt = (string)(cStmt + " where (" + DialogUtils.Functions.KSPodmienkaPoc(true) + ")");
					cStmt = (string)(cStmt + (" and " + G_Okruh));
					cStmt += " and rodcis IN (" + EvidStmt + ")";
				}
				else
				{
					// For the other tables meno itself is the table name, unless StmtSelectEuro
					// supplies the select when GEuro is set.
					cStmt = (string)("select * from " + meno);
					if (GEuro)
					{
						cStmt = (string)DialogUtils.Functions.StmtSelectEuro(meno);
					}
					// SqlText doubles each single quote in the year, and a null year becomes an
					// empty literal.
					cStmt += " where a_rok='" + SqlText(G_ROK) + "'";
					cStmt = (string)(cStmt + (" and (" + DialogUtils.Functions.KSPodmienkaPoc() + ")"));
					cStmt += " and rodcis IN (" + EvidStmt + ")";
				}

				// A non-blank UnicavoFilter is appended as raw SQL. It is cleared below when the
				// query fails or when the filtered result is empty.
				if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(UnicavoFilter)) != 0)
				{
					cStmt += " and " + UnicavoFilter;
				}
				if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0 && !XSharp.RT.Functions.Empty(cFltDane))
				{
					cStmt += " and " + cFltDane;
				}

				// A non-blank SQL_BYORDER always comes first, followed by tie-breaking keys.
				// Without it, PAR_INDEX picks the order, and any other PAR_INDEX value leaves the
				// all-payer query unordered.
				if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(SQL_BYORDER)) != 0)
				{
					cStmt += " order by " + SQL_BYORDER;
					if (IsTable(meno, "uhrady"))
					{
						// At returns 0 when "datuhr" is absent from the lowered SQL_BYORDER, so
						// datuhr is added only then. For example, "datuhr desc" is not followed by
						// a second datuhr key.
						if (XSharp.Core.Functions.At("datuhr", XSharp.Core.Functions.Lower(SQL_BYORDER)) == 0)
						{
							cStmt += ",convert(datetime,datuhr,103)";
						}
						// The last keys are Id as a datetime, then the 12 characters of Id
						// starting at position 13. The other tables use tmst the same way.
						cStmt += ",convert(datetime,Id,103),substring(Id,13,12)";
					}
					else
					{
						cStmt += ",convert(datetime,tmst,103),substring(tmst,13,12)";
					}
				}
				else if (PAR_INDEX == "priezv")
				{
					// For uhrady both PAR_INDEX choices give the same date-based order, because no
					// name or payer column is put first.
					if (IsTable(meno, "uhrady"))
					{
						cStmt += " order by convert(datetime,datuhr,103),convert(datetime,Id,103),substring(Id,13,12)";
					}
					else
					{
						cStmt += " order by priezvisko,convert(datetime,tmst,103),substring(tmst,13,12)";
					}
				}
				else if (PAR_INDEX == "rodcis")
				{
					if (IsTable(meno, "uhrady"))
					{
						cStmt += " order by convert(datetime,datuhr,103),convert(datetime,Id,103),substring(Id,13,12)";
					}
					else
					{
						cStmt += " order by rodcis,convert(datetime,tmst,103),substring(tmst,13,12)";
					}
				}
			}
			else
			{
				// In the single-payer uhrady query, rows match rodcis equal to p_rodcis within
				// G_Okruh. Without SQL_BYORDER the rows are ordered by datuhr.
				if (IsTable(meno, "uhrady"))
				{
					cStmt = "select * from " + G_DBUHRADY;
					if (GEuro)
					{
						cStmt = "select round(suma*" + GEuroKurzS + ",0) as esuma,* from " + G_DBUHRADY;
					}
					cStmt = (string)(cStmt + (" where " + G_Okruh + " and rodcis="));
					cStmt += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis));
					cStmt = (string)(cStmt + " and (" + DialogUtils.Functions.KSPodmienkaPoc(true) + ")");
					if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(UnicavoFilter)) != 0)
					{
						cStmt += " and " + UnicavoFilter;
					}

					if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(SQL_BYORDER)) != 0)
					{
						cStmt += " order by " + SQL_BYORDER;
						if (XSharp.Core.Functions.At("datuhr", XSharp.Core.Functions.Lower(SQL_BYORDER)) == 0)
						{
							cStmt += ",convert(datetime,datuhr,103)";
						}
						cStmt += " ,convert(datetime,Id,103),substring(Id,13,12)";
					}
					else
					{
						cStmt += " order by convert(datetime,datuhr,103)";
						cStmt += " ,convert(datetime,Id,103),substring(Id,13,12)";
					}
				}
				else
				{
					// Here the refresh receives the payer, and some type filters are wider than in
					// the all-payer view. For example, G_ROZDEL 2 or 31 both select the same pair
					// of types.
					if (IsTable(meno, "nedopl"))
					{
						LateSend(oShellOkno, "AktualizujNedoplatok", p_rodcis);
						if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
						{
							if (G_ROZDEL == 2)  //dzn
							{
								cFltDane = "(typ='Daň z nehnuteľností' or typ='Pes')";
							}
							else if (G_ROZDEL == 31) //odp
							{
								cFltDane = "(typ='Daň z nehnuteľností' or typ='Pes')";
							}
							else if (G_ROZDEL == 23) //automaty predajné
							{
								cFltDane = "typ='Automaty predajné'";
							}
							else if (G_ROZDEL == 24) //automaty nevýherné
							{
								cFltDane = "typ='Automaty nevýherné'";
							}
						}
					}
					else if (IsTable(meno, "dovpredpis"))
					{
						LateSend(oShellOkno, "AktualizujDovpredpis", p_rodcis);
						if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
						{
							// With G_VERSION "Velrifen", a G_ROZDEL other than 2 or 31 selects all
							// four parts; for example, 23 gives " id_mcasti in (2,31,23,24)".
							// Otherwise, 23 gives " id_mcasti=23".
							if (G_VERSION == "Velrifen")
							{
								if (G_ROZDEL == 2 || G_ROZDEL == 31)
								{
									cFltDane = " id_mcasti in (2,31)";
								}
								else
								{
									cFltDane = " id_mcasti in (2,31,23,24)";
								}
							}
							else
							{
								if (G_ROZDEL == 2 || G_ROZDEL == 31)
								{
									cFltDane = " id_mcasti in (2,31)";
								}
								else
								{
									cFltDane = " id_mcasti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
								}
							}
						}
					}
					else if (IsTable(meno, "pokuty"))
					{
						LateSend(oShellOkno, "AktualizujPokutu", p_rodcis);
						if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
						{
							if (G_VERSION == "Velrifen")
							{
								if (G_ROZDEL == 2 || G_ROZDEL == 31)
								{
									cFltDane = " id_mcasti in (2,31)";
								}
								else
								{
									cFltDane = " id_mcasti in (2,31,23,24)";
								}
							}
							else
							{
								if (G_ROZDEL == 2 || G_ROZDEL == 31)
								{
									cFltDane = " id_mcasti in (2,31)";
								}
								else
								{
									cFltDane = " id_mcasti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
								}
							}
						}
					}
					else if (IsTable(meno, "penale1"))
					{
						LateSend(oShellOkno, "AktualizujPenale", p_rodcis);
						if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
						{
							if (G_ROZDEL == 2 || G_ROZDEL == 31)
							{
								cFltDane = " ks1 in (2,31)";
							}
							else
							{
								cFltDane = " ks1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
							}
						}
					}
					else if (IsTable(meno, "penale"))
					{
						LateSend(oShellOkno, "AktualizujPenale", p_rodcis);
					}
					else if (IsTable(meno, "splatky"))
					{
						// splatky receives p_rodcis as trimmed text, while the other refreshes
						// receive it unchanged.
						LateSend(oShellOkno, "AktualizujSplatky", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis)));
					}
					else if (IsTable(meno, "urok1"))
					{
						LateSend(oShellOkno, "AktualizujUrok1", p_rodcis);
						if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
						{
							if (G_ROZDEL == 2 || G_ROZDEL == 31)
							{
								cFltDane = " ks1 in (2,31)";
							}
							else
							{
								cFltDane = " ks1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_ROZDEL));
							}
						}
					}
					else if (IsTable(meno, "urok"))
					{
						LateSend(oShellOkno, "AktualizujUrok", p_rodcis);
					}
					else if (IsTable(meno, "doklady"))
					{
						LateSend(oShellOkno, "AktualizujDoklady", p_rodcis);
					}

					cStmt = (string)("select * from " + meno);
					if (GEuro)
					{
						cStmt = (string)DialogUtils.Functions.StmtSelectEuro(meno);
					}
					// Rows whose a_rok is '_INS' are kept alongside the year's rows in this view.
					cStmt += " where (a_rok='" + SqlText(G_ROK) + "' or a_rok='_INS') and rodcis=";
					cStmt += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis));
					cStmt = (string)(cStmt + " and (" + DialogUtils.Functions.KSPodmienkaPoc() + ")");
					if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(UnicavoFilter)) != 0)
					{
						cStmt += " and " + UnicavoFilter;
					}
					if (XSharp.RT.Functions.Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0 && !XSharp.RT.Functions.Empty(cFltDane))
					{
						cStmt += " and " + cFltDane;
					}
					if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(SQL_BYORDER)) != 0)
					{
						cStmt += " order by " + SQL_BYORDER;
						cStmt += ",convert(datetime,tmst,103),substring(tmst,13,12)";
					}
					else
					{
						// Without SQL_BYORDER, rows are ordered by tmst and then by the 12
						// characters of tmst starting at position 13.
						cStmt += " ORDER BY convert(datetime,tmst,103),substring(tmst,13,12)";
					}
				}
			}

			// The wait window shows meno while SQLSel runs, and each exit path below hides it
			// again.
			LateSend(oHodinyOkno, "Info", meno, "");
			ci = __Usual.ToObject(DialogUtils.Functions.SQLSel(cStmt));
			// A null select means the query failed. The filter is dropped and the shell's
			// transaction is rolled back.
			if (ci == null)
			{
				UnicavoFilter = "";
				LateSend(oHodinyOkno, "hide");
				LateSend(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			// In the all-payer view, an empty unfiltered result reports and stops without any
			// insert offer. The single-payer view goes on to that offer.
			if (XSharp.RT.Functions.IVarGet(ci, "RecCount") == 0 && (bool)POMOCNE.Functions.CelkovyPohlad() && XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(UnicavoFilter)) == 0)
			{
				DialogUtils.Functions.OZT(meno, "Súbor je prázdny");
				LateSend(oHodinyOkno, "hide");
				return __Usual._NIL;
			}

			// In either view, an empty filtered result reports the filter and clears it, so the
			// next call runs unfiltered. No rollback is sent here.
			if (XSharp.RT.Functions.IVarGet(ci, "RecCount") == 0 && XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(UnicavoFilter)) != 0)
			{
				DialogUtils.Functions.OZT(meno + " : Nulový počet viet filtra", "Filter : " + UnicavoFilter);
				UnicavoFilter = "";
				LateSend(oHodinyOkno, "hide");
				return __Usual._NIL;
			}

			// Each table gets its own window class, sized to G_POPL_SIZE. penale1 and urok1 share
			// Urok1Okno and are told apart by its last argument.
			if ((bool)OpenOkno)
			{
				if (IsTable(meno, "doklady"))
				{
					cj = new DokladOkno(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "nedopl"))
				{
					cj = new NedoplOkno(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "nv_nedopl"))
				{
					cj = new NedoplOkno_nv(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "dovpredpis"))
				{
					cj = new DovPredpis(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "splatky"))
				{
					cj = new SplatkyOkno(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "uhrady"))
				{
					cj = new PaymentsWindow(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "pokuty"))
				{
					cj = new PokutaOkno(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "penale1"))
				{
					cj = new Urok1Okno(oShellOkno, __Usual._NIL, __Usual._NIL, "penale1");
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "penale"))
				{
					cj = new PenaleOkno(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "urok1"))
				{
					cj = new Urok1Okno(oShellOkno, __Usual._NIL, __Usual._NIL, "urok1");
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				else if (IsTable(meno, "urok"))
				{
					cj = new UrokOkno(oShellOkno);
					XSharp.RT.Functions.IVarPut(cj, "Size", G_POPL_SIZE);
				}
				// The window is placed at (1,1), with its system menu and minimize box switched
				// off.
				XSharp.RT.Functions.IVarPut(cj, "Origin", new VO.Point(1, 1));

				LateSend(cj, "EnableSystemMenu", false);
				LateSend(cj, "EnableMinBox", false);
				// ViewBrowse defaults to true, so the list opens as a browse unless the caller
				// passes false to get the form view.
				if ((bool)ViewBrowse)
				{
					LateSend(cj, "ViewAs", FormFieldSymbols._browseview);
				}
				else
				{
					LateSend(cj, "ViewAs", FormFieldSymbols._formview);
				}

				if (IsTable(meno, "nedopl"))
				{
					if ((bool)POMOCNE.Functions.CelkovyPohlad())
					{
						DisableMenuItem(cj, 13444);  // gchBlokujNedopl - zablokuj lubovolny nedoplatok
						DisableMenuItem(cj, 13445);
						DisableMenuItem(cj, 13446);  // gchTlacnedopl
						DisableMenuItem(cj, 13447);  // gchNedopl
					}
				}

				// The all-payer view blocks inserting, and also blocks editing except in doklady
				// and penale.
				if ((bool)POMOCNE.Functions.CelkovyPohlad())
				{
					DisableMenuItem(cj, 13419);  // gchInserNew
					if (!IsTable(meno, "doklady") && !IsTable(meno, "penale"))
					{
						DisableMenuItem(cj, 13420);  // gchUpdate
					}
				}
			}

			if (G_BLOKUJ_NEDOPLATKY && G_DANZNEHN && meno == "nedopl")
			{
				DisableMenuItem(cj, 13419);  // gchInserNew
				DisableMenuItem(cj, 13420);  // gchUpdate
				DisableMenuItem(cj, 13428);  // gchDisableStorn
				DisableMenuItem(cj, 13427);  // gchEnableStorn
			}

			// Read-only mode, an open oVymerOkno, or uhrady under G_BLOKUJ_ALL_UHRADY each disable
			// editing, inserting and both storno items.
			if (G_IbaCitanie || oVymerOkno != null || (IsTable(meno, "uhrady") && G_BLOKUJ_ALL_UHRADY))
			{
				DisableMenuItem(cj, 13420);  // gchUpdate
				DisableMenuItem(cj, 13419);  // gchInserNew
				DisableMenuItem(cj, 13427);
				DisableMenuItem(cj, 13428);

				if (IsTable(meno, "nedopl"))
				{
					DisableMenuItem(cj, 13444);  // gchBlokujNedopl - zablokuj lubovolny nedoplatok
					DisableMenuItem(cj, 13445);
				}
			}

			// This block runs after the disabling blocks, so for nedopl its enables override them.
			// The unblocking code in G_KODY_ROZNE re-enables editing only outside read-only mode,
			// and the storno code also requires a non-empty SQL_HESLO.
			if (G_ZRUS_BLOKUJ_NEDOPLATKY && G_DANZNEHN && meno == "nedopl")
			{
				if (XSharp.Core.Functions.At("zruš blokovanie nedoplatku", G_KODY_ROZNE) > 0 && !G_IbaCitanie)
				{
					EnableMenuItem(cj, 13419);  // gchInserNew
					EnableMenuItem(cj, 13420);  // gchUpdate
					EnableMenuItem(cj, 13427);
					EnableMenuItem(cj, 13444);  // gchBlokujNedopl - zablokuj lubovolny nedoplatok
					EnableMenuItem(cj, 13445);
				}
				if (XSharp.Core.Functions.At("odblokuj storno nedoplatku", G_KODY_ROZNE) > 0 && !XSharp.RT.Functions.Empty(SQL_HESLO))
				{
					EnableMenuItem(cj, 13427);
				}
			}

			if (G_Trigger)
			{
				DisableMenuItem(cj, 13454);
			}
			// For an empty result, this block offers to insert the payer's first row. A call made
			// with "ZadajPokutu" skips it and opens the empty list directly.
			if (XSharp.RT.Functions.IVarGet(ci, "RecCount") == 0 && !lZadajPokutu)  // teraz moze byt aj prazdny v pripade "zadaj pokutu"
			{
				// nic som nenasiel
				LateSend(ci, "close");

				// lBlokovane repeats the blocking conditions above and adds FORMATNAME
				// "LISTVYMER". When it is set, only nedopl with G_ZRUS_BLOKUJ_NEDOPLATKY outside
				// read-only mode still gets the offer; every other case shows a notice, rolls back
				// and ends.
				bool lBlokovane = G_IbaCitanie
					|| FORMATNAME == "LISTVYMER"
					|| oVymerOkno != null
					|| (IsTable(meno, "uhrady") && G_BLOKUJ_ALL_UHRADY)
					|| (meno == "nedopl" && G_BLOKUJ_NEDOPLATKY && G_DANZNEHN);

				if (lBlokovane)
				{
					if (G_ZRUS_BLOKUJ_NEDOPLATKY && G_DANZNEHN && meno == "nedopl" && !G_IbaCitanie)
					{
						oOtazka = new VO.TextBox(oShellOkno, meno, "Poplatník nemá záznam v zadanej databáze  , chceš nový  ?");
						oOtazka.Type = 36;
					}
					else
					{
						DialogUtils.Functions.OZT(meno, "Poplatník nemá záznam v zadanej databáze");
						LateSend(ci, "close");
						LateSend(oShellOkno, "Rollback");
						LateSend(oHodinyOkno, "hide");
						LateSend(cj, "EndWindow", true);
						return __Usual._NIL;
					}
				}
				else
				{
					oOtazka = new VO.TextBox(oShellOkno, meno, "Poplatník nemá záznam v zadanej databáze  , chceš nový  ?");
					oOtazka.Type = 36;
				}

				// Any answer other than the one Show returns as 6 closes the cursor, rolls back,
				// ends the window and returns NIL.
				if (oOtazka.Show() != 6)
				{
					LateSend(ci, "close");
					LateSend(oShellOkno, "Rollback");
					LateSend(oHodinyOkno, "hide");
					LateSend(cj, "EndWindow", true);
					return __Usual._NIL;
				}

				LateSend(ci, "close");

				// zistujem udaje suvisiace s poplatnikom pretoze
				// ked je otvoreny dialog dovpredpis tak oEvidOkno sa
				// zablokuje volanim insert v dialogu modalne
				LateSend(oShellOkno, "ZistiIdentUdaje");

				// Tables that have a code list fill it first, then the table's insert routine
				// returns the new row's key into TimeStamp. doklady inserts through
				// InsertIntoDoklady and passes the key to the window as P_InsertTimestamp.
				if (IsTable(meno, "doklady"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cisdoklady");
					TimeStamp = DialogUtils.Functions.InsertIntoDoklady();
					XSharp.RT.Functions.IVarPut(cj, "P_InsertTimestamp", TimeStamp);
				}
				else if (IsTable(meno, "nedopl"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cisnedopl");
					TimeStamp = LateSend(cj, "InsNedoplOkno");
				}
				else if (IsTable(meno, "nv_nedopl"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cisnedopl");
					TimeStamp = LateSend(cj, "InsNedoplOkno_nv");
				}
				else if (IsTable(meno, "dovpredpis"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cisdovpredpis");
					TimeStamp = LateSend(cj, "InsDovpredpis");
				}
				else if (IsTable(meno, "splatky"))
				{
					TimeStamp = LateSend(cj, "InsSplatkyOkno");
				}
				else if (IsTable(meno, "uhrady"))
				{
					TimeStamp = LateSend(cj, "InsUhradyOkno");
				}
				else if (IsTable(meno, "pokuty"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cispokuta");
					TimeStamp = LateSend(cj, "InsPokutaOkno");
				}
				else if (IsTable(meno, "penale1"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cispenale");
					TimeStamp = LateSend(cj, "InsUrok1Okno");
				}
				else if (IsTable(meno, "penale"))
				{
					LateSend(oShellOkno, "NaplnCiselnik", "cispenale");
					TimeStamp = LateSend(cj, "InsPenaleOkno");
				}
				else if (IsTable(meno, "urok1"))
				{
					TimeStamp = LateSend(cj, "InsUrok1Okno");
				}
				else if (IsTable(meno, "urok"))
				{
					TimeStamp = LateSend(cj, "InsUrokOkno");
				}

				// An empty key means no row was inserted, so the transaction is rolled back and
				// the window ended. Only a non-empty key reaches the Commit.
				if (XSharp.RT.Functions.Len(TimeStamp) == 0)
				{
					LateSend(oHodinyOkno, "hide");
					LateSend(oShellOkno, "Rollback");
					LateSend(cj, "EndWindow", true);
					return __Usual._NIL;
				}

				LateSend(oShellOkno, "Commit");

				// The same cStmt is run again on oSpojenie1 so that the new row appears, and
				// ShowSelError_xide decides whether that select succeeded.
				ci = new VO.SQLSelect(cStmt, oSpojenie1);
				LateSend(ci, "execute");

				if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(ci)))
				{
					UnicavoFilter = "";
					LateSend(oHodinyOkno, "hide");
					LateSend(oShellOkno, "Rollback");
					LateSend(cj, "EndWindow", true);
					return __Usual._NIL;
				}
			}

			// GoToRecno positions the cursor first. A non-empty TimeStamp then restarts from the
			// top, so the key search takes precedence.
			if (!XSharp.RT.Functions.IsNil(GoToRecno))
			{
				LateSend(ci, "GoTo", GoToRecno);
			}

			if (XSharp.RT.Functions.Len(TimeStamp) != 0)
			{
				LateSend(ci, "GoTop");
				// "EOF" jumps to the last row. Otherwise rows are scanned until id (for uhrady) or
				// tmst equals TimeStamp, and with no match the scan stops at EOF.
				if (__Usual.__InexactEquals(TimeStamp, "EOF"))
				{
					LateSend(ci, "GoBottom");
				}
				else
				{
					while (!(bool)XSharp.RT.Functions.IVarGet(ci, "EOF"))
					{
						if (IsTable(meno, "uhrady"))
						{
							if (XSharp.RT.Functions.IVarGet(ci, "id") == TimeStamp)
							{
								break;
							}
						}
						else if (XSharp.RT.Functions.IVarGet(ci, "tmst") == TimeStamp)
						{
							break;
						}
						LateSend(ci, "skip");
					}
				}
			}

			// The shell's system menu is switched off before the list takes over the cursor and is
			// shown. The window is returned to the caller.
			LateSend(oShellOkno, "EnableSystemMenu", false);
			LateSend(oHodinyOkno, "hide");
			LateSend(cj, "Use", new __Usual(ci));         // DialogOkno na pouzitie
			XSharp.RT.Functions.IVarPut(cj, "oAktBrowser", cj);   // the list is the browser its own commands (Opustiť, steps) work on
			LateSend(cj, "show");            // Zobrazi DlgOkno

			DialogUtils.Functions.SP4_StavRiadok(new __Usual(cj));
			return new __Usual(cj);
		}

		/// <summary>The insert of a part 014 list's Nová veta (fVloz): the new row is the payer's the list was opened for, whom the register may have
		/// left since (his data read for the fee code cKs); the register's payer is the current one again after it.</summary>
		public static __Usual VlozVetuPoplatnikaZoznamu(VO.Window oZoznam, __Usual cKs, Func<__Usual> fVloz) => oShellOkno.ZaPoplatnikaOkna(oZoznam, () =>
		{
			oShellOkno.ZistiIdentUdaje(cKs);
			// fVloz returns the new row's key, which is both recorded below and returned through
			// ZaPoplatnikaOkna.
			__Usual cKluc = fVloz();
			oNovaVeta = Tuple.Create((object)oZoznam, XSharp.RT.Functions.AsString(cKluc));	// its reopen (SP4_ReOpenPomSQL) is a Nová veta's
			return cKluc;
		});

		/// <summary>
		/// Returns NIL for a null array or a position past its end; the defaults in OpenPomSQL rely
		/// on this.
		/// </summary>
		private static __Usual Arg(__Usual[] args, int index)
		{
			if (args != null && args.Length > index)
			{
				return args[index];
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Uses the runtime's inexact string equality, whereas the menu checks further down compare
		/// meno with "nedopl" using plain ==.
		/// </summary>
		private static bool IsTable(__Usual meno, string name)
		{
			return __Usual.__InexactEquals(meno, name);
		}

		/// <summary>
		/// Wraps the target in a usual and sends the method by name, so the method is looked up
		/// only at run time.
		/// </summary>
		private static __Usual LateSend(object target, string method, params __Usual[] args)
		{
			__Usual receiver = new __Usual(target);
			return XSharp.RT.Functions.__InternalSend(receiver, method, args);
		}

		/// <summary>
		/// Both menu helpers fetch the window's Menu on each call and send DisableItem or
		/// EnableItem with the item id.
		/// </summary>
		private static void DisableMenuItem(object window, int itemId)
		{
			XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(window, "Menu"), "DisableItem", new __Usual[] { itemId });
		}

		private static void EnableMenuItem(object window, int itemId)
		{
			XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(window, "Menu"), "EnableItem", new __Usual[] { itemId });
		}

		/// <summary>
		/// Escapes text for a SQL string literal by doubling each single quote; null becomes an
		/// empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}
