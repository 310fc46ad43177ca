/*
 * Picks a web service address from the database name and sets global flags for the rest of the
 * program. It also records the result of a call to that service into TelverelResult. Both public
 * functions take Clipper-style arguments as a params array, read missing ones as NIL, and copy
 * changed arguments back into that array in a finally block. Nastav_Http sets G_TelverelOstra and
 * G_TelverelBlokujAktualizaciuCezWeb for later code to read. ZapisDoTelverelResult builds its SQL
 * by hand, passes every quoted value through SqlText, and runs it through oShellOkno's StmtExec
 * and Commit.
 */
#pragma warning disable 105
using System;
using System.Runtime.CompilerServices;
using XSharp.RT;
using XSharp;
#pragma warning restore 105

#pragma warning disable 162

namespace EmailDLL
{
	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pAktivnaPraca", "pOdkial" })]
		public static __Usual Nastav_Http([CompilerGenerated] params __Usual[] q)
		{ unchecked {
			// q is null when the function is called with no arguments, so the count guards every
			// index below.
			var pocetParametrov = q != null ? q.Length : 0;
			var pAktivnaPraca = pocetParametrov >= 1 ? q[0] : __Usual._NIL;
			var pOdkial = pocetParametrov >= 2 ? q[1] : __Usual._NIL;
			try
			{
				var retval = "";
				// If pAktivnaPraca is missing, OZT is called and an empty string is returned;
				// neither flag is changed.
				if (__Usual.__InexactEquals(pAktivnaPraca, __Usual._NIL))
				{
					UTILDZN.Functions.OZT(new __Usual[] { "Chyba", "Nezadaný parameter AktivnaPraca" });
					return "";
				}
				// Sets pOdkial to an empty string so that the messages below always join it to
				// text.
				if (__Usual.__InexactEquals(pOdkial, __Usual._NIL))
				{
					pOdkial = "";
				}
				// Only the database named velrifen2011 selects the production address and sets
				// G_TelverelOstra to true; every other database gets the V2test address and false.
				if (XSharp.Core.Functions.Lower(Global.Functions.SQL_DATABAZA) == "velrifen2011")
				{
					// The update block flag is set before the overall-view check, so it stays true
					// even when that branch returns early.
					if (Global.Functions.G_ASUS && (bool)pAktivnaPraca)
					{
						Global.Functions.G_TelverelBlokujAktualizaciuCezWeb = true; //aby v produkcii neupdatovalo Esonu
						if (Global.Functions.G_CelkovyPohlad)
						{
							UTILDZN.Functions.OZT(new __Usual[] { "CELKOVÝ POHĽAD - Nastav_Http " + pOdkial + "- som na THINKPAD - Velrifen2011", "G_TelverelBlokujAktualizaciuCezWeb := true t.j. bez zmeny v TELVEREL" });
							// In the overall view with active work on this workstation, the caller
							// gets an empty string and G_TelverelOstra is left as it was.
							return "";
						}
						UTILDZN.Functions.debugwrite(new __Usual[] { __Usual._NIL, "DEBUG_GET_FORMULAR", "Nastav_Http " + pOdkial, "som na THINKPAD - ostrá Velrifen2011", "G_TelverelBlokujAktualizaciuCezWeb := true t.j. bez zmeny v TELVEREL" });
					}

					retval = "https://services.telverel.sk/ws/fenrevia/V2";
					if (Global.Functions.G_ASUS && !(bool)pAktivnaPraca)
					{
						// Returns the production address before G_TelverelOstra is set, so the flag
						// keeps whatever value it had before.
						return retval; // na dev prostredi data nevypisujeme SIMULATOR
					}
					// The login code or the INI code is compared after lowercasing. This branch
					// only writes messages and never changes retval or the flags.
					if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "welnozo") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_Z_INI), "welnozo"))
					{
						if (Global.Functions.G_CelkovyPohlad)
						{
							if ((bool)pAktivnaPraca)
								UTILDZN.Functions.OZT(new __Usual[] { "CELKOVÝ POHĽAD - Nastav_Http " + pOdkial + " Aktívna práca - Ostrá - som na počítači v Senci", (Global.Functions.SQL_DATABAZA + "/" + retval) });
						}
						else
						{
							if ((bool)pAktivnaPraca)
							{
								if (Global.Functions.G_ASUS)
								{
									UTILDZN.Functions.debugwrite(new __Usual[] { __Usual._NIL, "DEBUG_GET_FORMULAR", "Nastav_Http " + pOdkial + " som na THINKPAD - ostrá Velrifen2011", "Aktívna práca - simulácia Ostrej - som na THINKPAD", (Global.Functions.SQL_DATABAZA + "/" + retval) });
								}
							}
						}

					}

					// This line is reached when G_ASUS is false, or when G_ASUS is true and
					// pAktivnaPraca is true outside the overall view.
					Global.Functions.G_TelverelOstra = true; // to je tá "OSTRÁ" TELVEREL WEBSERVICE
				}
				else
				{
					retval = "https://services.telverel.sk/ws/fenrevia/V2test";
					if (Global.Functions.G_ASUS)
					{
						if (!Global.Functions.G_CelkovyPohlad)
						{
							UTILDZN.Functions.OZT(new __Usual[] { "THINKPAD - Test", (Global.Functions.SQL_DATABAZA + "/" + retval + " - zmena testovacej TELVEREL v Senci") });
						}
					}
					Global.Functions.G_TelverelOstra = false; // to je tá testovacia WEBSERVICE
				}

				return retval;
			}
			finally
			{
				// Runs after every return, including the early ones. A NIL second argument reaches
				// the caller as an empty string.
				if (pocetParametrov >= 2) q[1] = pOdkial;
			}
		} }

		[XSharp.Internal.ClipperCallingConvention(new string[] { "pClass", "pRodcis", "pTmst", "pResult" })]
		public static __Usual ZapisDoTelverelResult([CompilerGenerated] params __Usual[] q)
		{ unchecked {  int idNehnutelnost = 0, idNadoba = 0, rodcis1 = 0;
			var pocetParametrov = q != null ? q.Length : 0;
			var pClass = pocetParametrov >= 1 ? q[0] : __Usual._NIL;
			var pRodcis = pocetParametrov >= 2 ? q[1] : __Usual._NIL;
			var pTmst = pocetParametrov >= 3 ? q[2] : __Usual._NIL;
			var pResult = pocetParametrov >= 4 ? q[3] : __Usual._NIL;
			try
			{
				string sql = "";
				string cip = "";
				// The OdpadyZmeny row for the year in G_ROK is marked only when G_THINK is set or
				// the login code is welnozo.
				if (Global.Functions.G_THINK || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "welnozo"))
				{
					if (pClass == "nehnutelnost" || __Usual.__InexactEquals(pClass, "nadoba"))
					{
						if (UTILDZN.Functions.SelectPocet(new __Usual[] { "OdpadyZmeny" + Global.Functions.G_ROK, "tmst='" + SqlText(pTmst) + "'" }) != 0)
						{
							// The column named by pClass itself gets 'F' when pResult is non-empty
							// and 'T' when it is empty.
							sql = "update OdpadyZmeny" + Global.Functions.G_ROK + " set " + (string)pClass + "='" + (!XSharp.RT.Functions.Empty(pResult) ? "F" : "T" ) + "'";
							sql += " where tmst='" + SqlText(pTmst) + "'";

							// The result of this statement is not checked. It is only committed if
							// the TelverelResult statement below succeeds.
							XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", sql, false);
						}
					}
				}

				if (!XSharp.RT.Functions.Empty(pResult))
				{
					pResult = XSharp.RT.Functions.StrTran(pResult, Environment.NewLine, "");
					pResult = XSharp.Core.Functions.AllTrim(pResult);

					// At is 1-based and "Výsledná správa:" is 16 characters long, so the start is
					// moved past the label. With the label at 1 and "Verzia knižnice:" at 40,
					// SubStr(pResult, 17, 23) keeps characters 17 to 39. If either label is
					// missing, the whole text is kept.
					int zaciatok = (int)XSharp.Core.Functions.At("Výsledná správa:", pResult);
					if (zaciatok > 0)
						zaciatok += 16;
					int koniec = (int)XSharp.Core.Functions.At("Verzia knižnice:", pResult);
					if (zaciatok > 0 && koniec > 0)
					{
						pResult = XSharp.RT.Functions.SubStr(pResult, zaciatok, koniec - zaciatok);
					}
					// Applied whether or not both labels were found.
					pResult = XSharp.Core.Functions.Left(pResult, 200); // nech sa nam zbytocne nezoplni SQL
				}

				if (__Usual.__InexactEquals(pClass, "subjekt"))
				{
					// For subjekt, pTmst is replaced by the tmst from evidpopl for that rodcis.
					// The TelverelResult key uses this value, and the finally block hands it back
					// to the caller.
					pTmst = UTILDZN.Functions.SelectValueString(new __Usual[] { "evidpopl", "tmst", "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pRodcis)) });
					rodcis1 = 0;
					idNehnutelnost = 0;
					idNadoba = 0;
					cip = "";
				}
				else if (__Usual.__InexactEquals(pClass, "nehnutelnost"))
				{
					// nehnutelnost and nadoba run the same four lookups by tmst in the Odpady
					// table for the year in G_ROK.
					rodcis1 = (int)(UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "rodcis1", "tmst='" + SqlText(pTmst) + "'" }));
					idNehnutelnost = (int)(UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "id_ulica", "tmst='" + SqlText(pTmst) + "'" }));
					idNadoba = (int)(UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "lozkokap", "tmst='" + SqlText(pTmst) + "'" }));
					cip = (string)UTILDZN.Functions.SelectValueString(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "cip", "tmst='" + SqlText(pTmst) + "'" });
				}
				else if (__Usual.__InexactEquals(pClass, "nadoba"))
				{
					rodcis1 = (int)(UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "rodcis1", "tmst='" + SqlText(pTmst) + "'" }));
					idNehnutelnost = (int)(UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "id_ulica", "tmst='" + SqlText(pTmst) + "'" }));
					idNadoba = (int)(UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "lozkokap", "tmst='" + SqlText(pTmst) + "'" }));
					cip = (string)UTILDZN.Functions.SelectValueString(new __Usual[] { "Odpady" + Global.Functions.G_ROK, "cip", "tmst='" + SqlText(pTmst) + "'" });
				}
				else if (__Usual.__InexactEquals(pClass, "rozhodnutie"))
				{
					rodcis1 = 0;
					idNehnutelnost = 0;
					idNadoba = 0;
					cip = "";
				}
				else
				{
					// An unknown class is only reported. A row is still written with zero ids and
					// an empty cip.
					UTILDZN.Functions.OZT(new __Usual[] { "ZapisDoTelverelResult", "Neexistujúci pClass " + pClass });
				}

				// TelverelResult holds one row per class and tmst pair, so an existing row is
				// overwritten and otherwise a new one is inserted.
				var pocet = UTILDZN.Functions.SelectPocet(new __Usual[] { "TelverelResult", "class='" + SqlText(pClass) + "' and tmst='" + SqlText(pTmst) + "'" });
				// The update also rewrites Class, with the same value it is filtered on.
				if (pocet > 0)
				{
					sql = "update TelverelResult set Class='" + SqlText(pClass) + "'";
					sql += ",rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pRodcis));
					sql += ",rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rodcis1));
					sql += ",IDnehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(idNehnutelnost));
					sql += ",IDnadoba=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(idNadoba));
					sql += ",cip='" + SqlText(XSharp.Core.Functions.AllTrim(cip)) + "'";
					// The date and time are taken when the statement is built, so every write
					// overwrites them.
					sql += ",datum='" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "'" + ",Cas='" + XSharp.Core.Functions.Time() + "'";
					sql += ",result='" + SqlText(pResult) + "'";
					sql += " where class='" + SqlText(pClass) + "' and tmst='" + SqlText(pTmst) + "'";
				}
				else
				{
					// The insert gives values by position with no column list, so their order has
					// to match the column order of TelverelResult.
					sql = "insert into TelverelResult values('" + SqlText(pClass) + "'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pRodcis)) + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rodcis1)) + ",'" + SqlText(pTmst) + "'";
					sql += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(idNehnutelnost)) + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(idNadoba)) + ",'" + SqlText(XSharp.Core.Functions.AllTrim(cip)) + "'";
					sql += ",'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "'" + ",'" + SqlText(pResult) + "')";
				}

				// On failure, false is returned and Commit is never sent.
				if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", sql, false))
				{
					return false;
				}
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
				return true;
			}
			finally
			{
				// Hands the looked-up tmst and the trimmed result back to the caller.
				if (pocetParametrov >= 3) q[2] = pTmst;
				if (pocetParametrov >= 4) q[3] = pResult;
			}
		} }

		/// <summary>
		/// Doubles each apostrophe in a string so it can sit inside SQL quotes, for example O'Neil
		/// becomes O''Neil. Values that are not strings are returned unchanged.
		/// </summary>
		private static __Usual SqlText(__Usual value) => XSharp.RT.Functions.IsString(value) ? (__Usual)((string)value).Replace("'", "''") : value;

		public static void ReservedSlotOne()
		{
		}

		public static void ReservedSlotTwo()
		{
		}

		/// <summary>
		/// Adds one entry at a time to two arrays that the caller sets in StructName and StructTyp.
		/// AppendName adds the element at index 0 of aField to StructName, and AppendType adds the
		/// element at index 1 to StructTyp.
		/// </summary>
		private sealed class StructAppender
		{
			public __Usual StructName;
			public __Usual StructTyp;
			internal __Usual AppendName(__Usual aField)   => XSharp.RT.Functions.AAdd((__Array)StructName, ((IIndexer)aField)[0]);
			internal __Usual AppendType(__Usual aField)   => XSharp.RT.Functions.AAdd((__Array)StructTyp, ((IIndexer)aField)[1]);
		}
	}
}

/// <summary>
/// A generic delegate that maps one input of type T to a result of type TResult.
/// </summary>
internal delegate TResult Transformer<T, TResult>(T input);
