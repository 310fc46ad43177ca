/*
 * KontrPoplatnik checks that a payer identifier has a record under a constant symbol for a given
 * year, and fills the caller's output values from that record. It first assigns the class-level
 * spojenie1, DbYear and PaymentSymbolsDzn2013. It then runs a chain of lookups: the payment
 * database name from paramsam, the symbol's flag from CISPOPL, the access type from cispristup, a
 * record count from E_SKRATKA, and the payer from evidpopl. It returns -1 on failure, 998 when the
 * user agrees to record an unknown payer, and 999 on success.
 */
using System;
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;
using VO;
using static XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;
#pragma warning disable RCS1036, RCS1118, RCS1163, RCS1170


namespace KontrUhrady
{
	/// <summary>
	/// The Functions class.
	/// </summary>
	public static partial class Functions
	{
		/// <summary>
		/// Passed as TextBox.Type, and compared with the result of Show, in both unknown-payer
		/// prompts.
		/// </summary>
		private const int TextBoxYesNoQuestion = 36;
		private const int TextBoxReplyYes = 6;

		/// <summary>
		/// Gives the parameter names in the same order as the positions in args.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_vs", "p_ksuct", "rok", "pspojenie", "lPODNIKm", "lPODNIK3m", "lPODNIK4m", "lvarsymm", "lpoznamkam", "lfyzicka", "lnehm" })]
		public static __Usual KontrPoplatnik(params __Usual[] args)
		{
			// A null args counts as zero arguments, and every absent position reads as NIL.
			int nArgs = args == null ? 0 : args.Length;
			__Usual p_vs = nArgs < 1 ? __Usual._NIL : args[0];			//   var.symbol
			__Usual p_ksuct = nArgs < 2 ? __Usual._NIL : args[1];		//   ucet poplatkov
			__Usual rok = nArgs < 3 ? __Usual._NIL : args[2];			// 2011
			__Usual pspojenie = nArgs < 4 ? __Usual._NIL : args[3];
			__Usual lPODNIKm = nArgs < 5 ? __Usual._NIL : args[4];
			__Usual lPODNIK3m = nArgs < 6 ? __Usual._NIL : args[5];
			__Usual lPODNIK4m = nArgs < 7 ? __Usual._NIL : args[6];
			__Usual lvarsymm = nArgs < 8 ? __Usual._NIL : args[7];
			__Usual lpoznamkam = nArgs < 9 ? __Usual._NIL : args[8];
			__Usual lfyzicka = nArgs < 10 ? __Usual._NIL : args[9];
			__Usual lnehm = nArgs < 11 ? __Usual._NIL : args[10];

			string ctyp = "";
			string cformat = "";
			int nPocet;
			string cSQL = "";
			string cPopl = "";
			SQLSelect SQL_S1;
			string cError = "";
			string cPopl1 = "";
			string cDBPOPL = "Test2001";
			TextBox yn;
			string cPriznak = "";
			string cspojenie1m = "";

			try
			{
				// r.2013 - zmeny v priznakoch      jednym danovym predpisom a to dan z nehnutelnosti

				spojenie1 = __Usual.ToObject(pspojenie);
				DbYear = (string)rok;
				PaymentSymbolsDzn2013 = (string)Nastav_G_KSUHRADYDZN2013();

				// The key is DBPOPL plus the year; for example, rok "2014" looks up
				// kod='DBPOPL2014'. The hodnota it returns is used as the database prefix in the
				// later queries.
				cSQL = "select hodnota from .dbo.paramsam where kod='DBPOPL" + SqlText(DbYear) + "'";
				SQL_S1 = new SQLSelect(SQLO(cSQL), new __Usual(spojenie1));
				SQL_S1.Execute();
				// A non-NIL Status means the query failed, so the code shows the error and stops.
				if (!SQL_S1.Status.IsNil)
				{
					Send(SQL_S1.ErrInfo, "ShowErrorMsg");
					SQL_S1 = null;
					return -1;
				}

				// BoF and EoF both true means the result set is empty.
				if ((bool)SQL_S1.BoF && (bool)SQL_S1.EoF)
				{
					SQL_S1.Close();
					OZT1("Upozornenie", "V PARAMSAM chýba PARAMETER DBPOPL" + DbYear);
					return -1;
				}

				cDBPOPL = CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._hodnota));
				SQL_S1.Close();

				p_vs = CoreFunctions.AllTrim((string)p_vs);
				p_ksuct = CoreFunctions.AllTrim((string)p_ksuct);

				// The check runs after trimming, so an all-blank symbol is also rejected.
				if (Empty(p_ksuct))
				{
					OZT1("Nezadaný KonSYM");
					return -1;
				}


				// skontroluj konkretny KS, ci je priradeny poplatok ---> //
				cPriznak = " ";
				// An empty KSPOPL for this KS and year means the symbol is not known, and the
				// method stops.
				cPriznak = (string)SQLnajdi1("CISPOPL", "KSPOPL", "KS='" + SqlText((string)p_ksuct) + "' and ROK='" + SqlText(DbYear) + "'");
				if (Empty(cPriznak))
				{
					OZT1("Chyba pri vyhladaní KSpopl v CISPOPL pre KS=" + (string)p_ksuct);
					return -1;
				}

				cPriznak = CoreFunctions.AllTrim(cPriznak);
				// From 2013 on, a flag found anywhere inside PaymentSymbolsDzn2013 becomes "02".
				// At returns 0 when the flag is absent.
				if (Val(DbYear) >= (__Usual)2013 && CoreFunctions.At(cPriznak, PaymentSymbolsDzn2013) != 0)
				{
					cPriznak = "02";
				}

				cspojenie1m = cDBPOPL;
				if (Len(p_vs) == 0)
				{
					cError = " Nezadaný poplatník ";
					OZT1("Chyba", cError);
					return -1;
				}

				// The year is compared as an ordinal string: "2010" falls below "2011" and gets no
				// year filter. The "1=1" keeps the following "and" valid.
				cSQL = "select * from " + cspojenie1m + ".dbo.cispristup where " + (string.CompareOrdinal(DbYear, "2011") < 0 ? "1=1" : "a_rok='" + SqlText(DbYear) + "'");
				cSQL = cSQL + " and ksymbol='" + cPriznak + "'";
				SQL_S1 = new SQLSelect(SQLO(cSQL), new __Usual(spojenie1));
				SQL_S1.Execute();
				if (!SQL_S1.Status.IsNil)
				{
					ShowError(SQL_S1.ErrInfo);
					return -1;
				}

				if ((bool)SQL_S1.BoF && (bool)SQL_S1.EoF)
				{
					SQL_S1.Close();
					new ErrorBox(__Usual._NIL, "Zadaný KonSYM=" + (string)p_ksuct + " nemá priradený poplatok v CISPRISTUP").Show();
					return -1;
				}

				ctyp = CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._pristup));
				cformat = CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._format));
				SQL_S1.Close();

				// r.2013 - zmeny v priznakoch,  pri kode BYT,POZ,STA sa to zmeni na kod DZN format=Daň z nehnuteľností
				if (Val(DbYear) >= (__Usual)2013)
				{
					// From 2013 on, six access codes merge into DZN; before 2013, only three do.
					if (ctyp == "BYT" || ctyp == "POZ" || ctyp == "STA" || ctyp == "PES" || ctyp == "AUP" || ctyp == "AUN")
					{
						ctyp = "DZN";
						cformat = "Daň z nehnuteľností";
					}
				}
				else
				{
					if (ctyp == "BYT" || ctyp == "POZ" || ctyp == "STA")
					{
						ctyp = "DZN";
						cformat = "Daň z nehnuteľností";
					}
				}

				cPopl = "rodcis='" + SqlText((string)p_vs) + "'";
				cPopl = cPopl + " and ks='" + cPriznak + "'";

				// Years up to "2011" count rows in E_SKRATKA, while later years use a suffixed
				// table, for example E_SKRATKA2015.
				nPocet = (int)SelectPocet1(
					cspojenie1m + ".dbo.E_SKRATKA" +
					(string.CompareOrdinal(DbYear, "2011") <= 0 ? "" : DbYear),
					cPopl);

				cSQL = "select rodcis,priezvisko,meno,titul,ulica,psc,nazov,pozn,prav from " + cspojenie1m + ".dbo.evidpopl where rodcis='" + SqlText((string)p_vs) + "'";

				SQL_S1 = new SQLSelect(SQLO(cSQL), new __Usual(spojenie1));
				SQL_S1.Execute();
				if (!SQL_S1.Status.IsNil)
				{
					ShowError(SQL_S1.ErrInfo);
					return -1;
				}

				// If the payer has no evidpopl row, the user is asked. Yes returns 998 without
				// filling the outputs; no clears lvarsymm and returns -1.
				if ((bool)SQL_S1.BoF && (bool)SQL_S1.EoF)
				{
					SQL_S1.Close();
					cPopl1 = " Poplatník " + (string)p_vs + " nemá záznam v evidencii poplatníkov. ";
					yn = new TextBox(__Usual._NIL, cPopl1, "Chceš zapísať ako neznámy ?");
					yn.Type = TextBoxYesNoQuestion;
					if ((int)yn.Show() == TextBoxReplyYes)
					{
						return 998;
					}
					lvarsymm = "";
					return -1;
				}

				// The payer exists but has no E_SKRATKA rows for this flag. The message names
				// either property tax or cformat.
				if (nPocet == 0)
				{
					SQL_S1.Close();
					cPopl1 = "Poplatník " + (string)p_vs + " nemá záznam ";
					if (ctyp == "DZN")
					{
						cPopl1 = cPopl1 + " v dani z nehnuteľností.";
					}
					else
					{
						cPopl1 = cPopl1 + " v poplatku " + cformat + ".";
					}
					yn = new TextBox(__Usual._NIL, "Chceš zapísať ako neznámy ?", cPopl1);
					yn.Type = TextBoxYesNoQuestion;
					if ((int)yn.Show() == TextBoxReplyYes)
					{
						return 998;
					}
					lvarsymm = "";
					return -1;
				}

				// lfyzicka is true unless prav inexactly equals ".T.". When it is false, only the
				// surname field forms the name; otherwise surname, first name and title are
				// joined. Either way the name is cut to 30 characters.
				lfyzicka = !__Usual.__InexactEquals(SQL_S1.FIELDGET(ColumnSymbols._prav), ".T.");
				if (!(bool)lfyzicka)
				{
					lPODNIKm = CoreFunctions.Left(CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._priezvisko)), 30);
				}
				else
				{
					lPODNIKm = CoreFunctions.Left(
						CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._priezvisko)) + " " +
						CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._meno)) + " " +
						CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._titul)), 30);
				}

				lPODNIK3m = CoreFunctions.Left(CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._ulica)), 30);

				lPODNIK4m = CoreFunctions.AllTrim(Str(SQL_S1.FIELDGET(ColumnSymbols._psc))) + " " + CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._nazov));

				// The note is filled only for this customer, and only when the first three
				// characters of the symbol occur inside the string "141,142,143".
				if (CurrentCustomer == "Nové Mesto" && CoreFunctions.Instr(CoreFunctions.Left((string)p_ksuct, 3), "141,142,143"))
				{
					lpoznamkam = CoreFunctions.Left(CoreFunctions.AllTrim((string)SQL_S1.FIELDGET(ColumnSymbols._pozn)), 100);
				}
				else
				{
					lpoznamkam = " ";
				}

				lvarsymm = Str(SQL_S1.FIELDGET(ColumnSymbols._rodcis));
				// The value is right-aligned to 10 characters; for example, "12345" becomes five
				// spaces followed by "12345".
				lvarsymm = CoreFunctions.Space((uint)(10 - (int)Len(CoreFunctions.AllTrim((string)lvarsymm)))) + CoreFunctions.AllTrim((string)lvarsymm);
				SQL_S1.Close();


				return 999;
			}
			finally
			{
				// The finally block runs on every return, so each output is copied back even after
				// an early -1. Positions 2, 3 and 10 (rok, pspojenie, lnehm) are not written back.
				if (nArgs >= 1)
				{
					args[0] = p_vs;
				}
				if (nArgs >= 2)
				{
					args[1] = p_ksuct;
				}
				if (nArgs >= 5)
				{
					args[4] = lPODNIKm;
				}
				if (nArgs >= 6)
				{
					args[5] = lPODNIK3m;
				}
				if (nArgs >= 7)
				{
					args[6] = lPODNIK4m;
				}
				if (nArgs >= 8)
				{
					args[7] = lvarsymm;
				}
				if (nArgs >= 9)
				{
					args[8] = lpoznamkam;
				}
				if (nArgs >= 10)
				{
					args[9] = lfyzicka;
				}
			}
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal; a null value
		/// becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}
