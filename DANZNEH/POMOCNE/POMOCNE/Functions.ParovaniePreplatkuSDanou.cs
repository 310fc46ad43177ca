/*
 * Pairs an overpayment on one record with a chosen tax or fee, or with an instalment. The user
 * enters the amount, which is checked against the overpayment, and then the item's number. The
 * item is looked up in splatky or in the table named by G_FORMAT[0], depending on G_DANZNEHN, and
 * shown for confirmation. Then the pdruh row with the given timestamp is updated and committed,
 * and the shell window refreshes its derived data. A cancel or a failed check returns NIL without
 * writing.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

namespace POMOCNE
{
	public static partial class Functions
	{
		/// <summary>
		/// Clipper calling convention: callers may pass fewer than six arguments, and missing ones
		/// read as NIL; the third argument is written back to the caller in the finally block.
		/// The pairing is of the payer the list oZoznam (the command's) was opened for, whom the
		/// register may have left since; the register's payer is the current one again after it.
		/// </summary>
		[ClipperCallingConvention(new String[] { "pdruh", "lpredpis", "lpreplatok", "prodcis2", "TimeStamp", "oZoznam" })]
		public static __Usual ParovaniePreplatkuSDanou(params __Usual[] x) => oShellOkno.ZaPoplatnikaOkna(x != null && x.Length > 5 ? __Usual.ToObject(x[5]) as Window : null, () =>
		{
			int argCount = x == null ? 0 : x.Length;
			var pdruh = argCount < 1 ? __Usual._NIL : x[0];
			var lpredpis = argCount < 2 ? __Usual._NIL : x[1];
			var lpreplatok = argCount < 3 ? __Usual._NIL : x[2];
			var prodcis2 = argCount < 4 ? __Usual._NIL : x[3];
			var TimeStamp = argCount < 5 ? __Usual._NIL : x[4];
			try
			{
				__Usual nPORC = 0;
				__Usual cprikaz = "";
				__Usual cZprav = "";
				__Usual nP_DAN = 0;

				Dialog1 oDotaz = new Dialog1();
				oDotaz.Origin = new Point(70, 65);
				oDotaz.Caption = "Párovanie preplatku s daňou/poplatkom";
				oDotaz.SetText("Zadaj sumu preplatku do dane/poplatku");
				// The amount dialog is prefilled with the whole overpayment, lpredpis.
				oDotaz.SetValue(AllTrim(Str(lpredpis)));
				oDotaz.Show();

				if (__Usual.__InexactEquals(oDotaz.P_DIALOG1, "_NAVRAT"))
				{
					oDotaz.P_DIALOG1 = "";
					return __Usual._NIL;
				}
				else
				{
					// A decimal comma becomes a dot before Val, so "-12,50" parses as -12.5.
					lpreplatok = Val(StrTran((__Usual)oDotaz.P_DIALOG1, ",", "."));

					// Unless G_VERSION and G_FORMAT_BEZ_ROK[0] match the one pair checked here, a
					// positive amount is rejected, so the amount must be negative.
					if (!(__StringEquals(G_VERSION, "Staré Mesto") && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH")))
					{
						if (lpreplatok > 0)
						{
							OZT(lpreplatok, "Zadaná suma musí byť záporná");
							return __Usual._NIL;
						}
					}

					// Magnitudes are compared so the sign does not matter: with lpredpis -50,
					// entering -60 fails because 60 > 50.
					if (Abs(lpreplatok) > Abs(lpredpis))
					{
						OZT(lpreplatok, "Zadaná suma je väčšia ako preplatok");
						return __Usual._NIL;
					}

					// A zero amount is refused here because removing a pairing has its own menu
					// item.
					if (Abs(lpreplatok) == 0)
					{
						OZT("Nulová suma nepovolená", "K zrušenie párovania preplatku použi voľbu Zruš párovanie preplatku");
						return __Usual._NIL;
					}

					oDotaz = new Dialog1();
					oDotaz.Origin = new Point(70, 65);
					oDotaz.Caption = "Párovanie preplatku s poplatkom";
					oDotaz.SetText("Zadaj číslo poplatku");
					// The item number is prefilled with prodcis2 only in G_DANZNEHN mode from year
					// 2013 on; otherwise it defaults to "0".
					if (G_DANZNEHN && Val(G_ROK) >= 2013)
					{
						oDotaz.SetValue(prodcis2);
					}
					else
					{
						oDotaz.SetValue("0");
					}
					oDotaz.Show();

					if (__Usual.__InexactEquals(oDotaz.P_DIALOG1, "_NAVRAT"))
					{
						oDotaz.P_DIALOG1 = "";
						return __Usual._NIL;
					}

					nPORC = Val((string)oDotaz.P_DIALOG1);

					if (G_DANZNEHN)
					{
						cprikaz = "select pov_rodcis,suma from splatky where rodcis=" + AllTrim(Str(G_RODCIS)) + " and " + G_RokPodmienka + " and " + G_KSPodmienka;
						cprikaz = cprikaz + " and pov_rodcis=" + AllTrim(Str(nPORC));
						SQLSelect oSel = new SQLSelect(cprikaz, oSpojenie1);
						oSel.Execute();

						// A query error rolls back the shell window's transaction and aborts.
						if (!(bool)ShowSelError_xide(false, false, oSel))
						{
							((dynamic)oShellOkno).Rollback();
							return __Usual._NIL;
						}

						// EoF and BoF both true means no row matched the entered number.
						if ((bool)oSel.EoF && (bool)oSel.BoF)
						{
							OZT(AllTrim(Str(nPORC)), "Splátka so zadaným por.číslom sa nenašla");
							return __Usual._NIL;
						}

						nP_DAN = oSel.FIELDGET(FormFieldSymbols._suma);
						oSel.Close();
					}
					else
					{
						cprikaz = "select rodcis1,p_dan from " + G_FORMAT[0] + " where rodcis=" + AllTrim(Str(G_RODCIS));
						cprikaz = cprikaz + " and rodcis1=" + AllTrim(Str(nPORC));
						SQLSelect oSel = new SQLSelect(cprikaz, oSpojenie1);
						oSel.Execute();

						if (!(bool)ShowSelError_xide(false, false, oSel))
						{
							((dynamic)oShellOkno).Rollback();
							return __Usual._NIL;
						}

						if ((bool)oSel.EoF && (bool)oSel.BoF)
						{
							OZT(AllTrim(Str(nPORC)), "Poplatok so zadaným por.číslom sa nenašiel");
							return __Usual._NIL;
						}
						nP_DAN = oSel.FIELDGET(FormFieldSymbols._p_dan);
						oSel.Close();
					}
					cZprav = "Por.číslo poplatku:" + Str(nPORC, 3, 0) + "\n";
					cZprav = cZprav + "Suma poplatku/splátky:" + Str(nP_DAN, 14, 2);

					if (!(bool)OznamOtazka("Chceš pokračovať v párovaní preplatku ?", cZprav))
					{
						return __Usual._NIL;
					}
					// The amount is written with two decimals and any comma replaced by a dot so
					// the SQL gets a numeric literal. Its pairing target rodcis2 is set to the
					// entered number, and pdruh is used as the table name.
					cprikaz = "update " + pdruh + " set preplatok=" + StrTran(AllTrim(Str(lpreplatok, 15, 2)), ",", ".") + ",rodcis2=" + AllTrim(Str(nPORC));
					if (__Usual.__InexactEquals(pdruh, "nedopl"))
					{
						// Only the nedopl table records a pairing date, set to today.
						cprikaz = cprikaz + ",datpar='" + DToC(Today()) + "'";
					}
					// The row is identified by its tmst value, with single quotes doubled so the
					// string literal stays intact.
					cprikaz = cprikaz + " where tmst='" + StrTran(TimeStamp, "'", "''") + "'";

					// A failed update rolls back. Otherwise the change is committed before any
					// refresh call runs.
					if (!(bool)((dynamic)oShellOkno).StmtExec(cprikaz))
					{
						((dynamic)oShellOkno).Rollback();
						return __Usual._NIL;
					}
					((dynamic)oShellOkno).Commit();

					// The refresh matches the table that was updated. Instalments are always
					// refreshed, and the fee is also refreshed outside G_DANZNEHN mode.
					if (__Usual.__InexactEquals(pdruh, "nedopl"))
					{
						((dynamic)oShellOkno).AktualizujNedoplatok(G_RODCIS);
					}
					else
					{
						((dynamic)oShellOkno).AktualizujDovpredpis(G_RODCIS);
					}
					if (G_DANZNEHN)
					{
						((dynamic)oShellOkno).AktualizujSplatky(AllTrim(Str(G_RODCIS)));
					}
					else
					{
						((dynamic)oShellOkno).AktualizujSplatky(AllTrim(Str(G_RODCIS)));
						((dynamic)oShellOkno).AktualizujPoplatok(G_RODCIS);
					}
				}
			}
			finally
			{
				// This runs on every return path. The caller receives the parsed amount, or its
				// own value if the user cancelled before parsing.
				if (argCount >= 3)
				{
					x[2] = lpreplatok;
				}
			}
			return __Usual._NIL;
		});
	}
}
