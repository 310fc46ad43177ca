using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace Uctovnictvo
{
	/// <summary>Sums of the year's tax documents per month, the new keys and document numbers of the accounting rows, the key pads.</summary>
	public static partial class Functions
	{
		private static __Usual Par(__Usual[] k, int i) => k != null && k.Length > i ? k[i] : __Usual._NIL;

		/// <summary>The first row of a SELECT with ? parameters on oSpojenie1, each column NIL-free (0); null on error.</summary>
		private static __Usual[] Sumy(string cSql, params __Usual[] aPar)
		{
			var oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
			oSel.Execute(aPar);
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
			{
				return null;
			}
			var a = new __Usual[oSel.FCount];
			for (int i = 0; i < a.Length; i++)
			{
				__Usual u = oSel.EoF ? __Usual._NIL : oSel.FieldGet(i + 1);
				a[i] = IsNil(u) ? (__Usual)(__Float)0 : (__Usual)(__Float)(double)u;
			}
			oSel.Close();
			return a;
		}

		private const string DOKLADY_MES = " from doklady where a_rok=? and month(datdokl)=?";

		/// <summary>ZistiSumyDokladovMes(nMes, cKspopl, cDruh, cCast): the month's documents of the fee code and kind (6 tax, 7 penalty/interest, 8 fine); cCast BYTY/STAVBY/POZEMKY sums that part, PRAV/FYZ only legal/natural persons.</summary>
		public static __Usual ZistiSumyDokladovMes(params __Usual[] k)
		{
			string cCast = Upper(AllTrim(AsString(Par(k, 3))));
			string cStlpec = cCast == "BYTY" || cCast == "STAVBY" || cCast == "POZEMKY" ? cCast.ToLower() : "suma";
			string cSql = "select sum(" + cStlpec + ")" + DOKLADY_MES + " and kspopl=? and druh=?";
			if (cCast == "PRAV" || cCast == "FYZ")
			{
				cSql += cCast == "PRAV" ? " and prav='.T.'" : " and prav<>'.T.'";
			}
			__Usual[] a = Sumy(cSql, Global.Functions.G_ROK, (int)Par(k, 0), AllTrim(AsString(Par(k, 1))), AllTrim(AsString(Par(k, 2))));
			return a == null ? (__Usual)(__Float)0 : a[0];
		}

		/// <summary>ZistiSumyDokladovMesDzn2014(aArgs): aArgs[0] the month; fills aArgs[1..7] with the tax documents' total, flats, buildings, land, dogs, vending and non-gaming machines.</summary>
		public static __Usual ZistiSumyDokladovMesDzn2014(params __Usual[] k)
		{
			__Usual[] a = Sumy("select sum(suma), sum(byty), sum(stavby), sum(pozemky), sum(pes), sum(aup), sum(aun)" + DOKLADY_MES + " and druh='6'", Global.Functions.G_ROK, (int)k[0]);
			for (int i = 1; a != null && i < k.Length && i <= a.Length; i++)
			{
				k[i] = a[i - 1];
			}
			return a != null;
		}

		public static __Usual ZistiSumyDokladovMesDzn(params __Usual[] k) => ZistiSumyDokladovMesDzn2014(k);

		/// <summary>ZistiSumyDokladovMes3478(aArgs): aArgs[0] the month, aArgs[1] the kind "7"/"8"; aArgs[2] gets the month's total of that kind.</summary>
		public static __Usual ZistiSumyDokladovMes3478(params __Usual[] k)
		{
			__Usual[] a = Sumy("select sum(suma)" + DOKLADY_MES + " and druh=?", Global.Functions.G_ROK, (int)k[0], AllTrim(AsString(k[1])));
			if (a != null)
			{
				k[2] = a[0];
			}
			return a != null;
		}

		public static __Usual ZistiSumyDokladovMes3478_2019(params __Usual[] k) => ZistiSumyDokladovMes3478(k);

		/// <summary>ZistiSumySplatokMes(cKs, cMesiac): the instalments of the fee due in that month of the year.</summary>
		public static __Float ZistiSumySplatokMes(__Usual pKS, __Usual pMesiac)
		{
			__Usual[] a = Sumy("select sum(suma) from splatky where " + Global.Functions.G_RokPodmienka + " and ks=? and month(datspl)=?", AllTrim(AsString(pKS)), (int)Val(AsString(pMesiac)));
			return a == null ? 0 : (__Float)a[0];
		}

		private static long nPosledneId;

		/// <summary>A new key of an accounting row: the time to the millisecond, unique within the program.</summary>
		public static __Usual Pridel_ID(params __Usual[] k)
		{
			long n = Math.Max(long.Parse(DateTime.Now.ToString("yyMMddHHmmssfff")), nPosledneId + 1);
			nPosledneId = n;
			return n.ToString();
		}

		/// <summary>newACIS_OBSAD(cDD, NIL, cRok): the next free document number of the document type in the year's headers.</summary>
		public static __Usual newACIS_OBSAD(params __Usual[] k)
		{
			string cRok = AllTrim(AsString(Par(k, 2)));
			__Usual[] a = Sumy("select max(cast(trim(evc) as numeric)) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_HL" + cRok + " where trim(dd)=?", AllTrim(AsString(Par(k, 0))));
			return a == null ? "" : AllTrim(Str((int)a[0] + 1, 10, 0));
		}

		private static string DL(__Usual x, int n) => PadR(AllTrim(AsString(x)), n);
		public static string DL4(__Usual x) => DL(x, 4);
		public static string DL5(__Usual x) => DL(x, 5);
		public static string DL6(__Usual x) => DL(x, 6);
		public static string DL7(__Usual x) => DL(x, 7);

		/// <summary>The SQL messages go into the protocol file instead of a question.</summary>
		public static bool G_SQLOZNAMYPROT;

		/// <summary>DO_SQLOZNAMY(cUser, cText): the SQL message into the protocol file sqloznamy.txt in G_TEMP_TXT.</summary>
		public static __Usual DO_SQLOZNAMY(params __Usual[] k)
		{
			string cSubor = System.IO.Path.Combine(Global.Functions.G_TEMP_TXT, "sqloznamy.txt");
			System.IO.File.AppendAllText(cSubor, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + AsString(Par(k, 0)) + " " + AsString(Par(k, 1)) + Environment.NewLine);
			return true;
		}
	
		/// <summary>SQLzmen(cTab, cStlpec, uHodnota, cTyp, cPodmienka): sets one column of the rows under the condition in the open
		/// transaction, to the value ("S") or to the SQL expression ("N"); the caller commits.</summary>
		public static __Usual SQLzmen(params __Usual[] k)
		{
			bool lText = AsString(Par(k, 3)) == "S";
			Global.Functions.oSpojenie1.BeginTransaction();
			var oStmt = new SQLStatement("update " + AsString(Par(k, 0)) + " set " + AsString(Par(k, 1)) + "=" + (lText ? "?" : AsString(Par(k, 2))) + " where " + AsString(Par(k, 4)), Global.Functions.oSpojenie1);
			bool lOk = lText ? oStmt.Execute(Par(k, 2)) : oStmt.Execute();
			if (!lOk)
			{
				oStmt.ErrInfo?.ShowErrorMsg();
			}
			oStmt.FreeStmt(1);
			return lOk;
		}

		/// <summary>DO_PROT(cOkruh, cUser, cText, cRok): a line of the accounting protocol (protokol.txt in G_TEMP_TXT).</summary>
		public static __Usual DO_PROT(params __Usual[] k)
		{
			System.IO.File.AppendAllText(System.IO.Path.Combine(Global.Functions.G_TEMP_TXT, "protokol.txt"), DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + AsString(Par(k, 3)) + " "
				+ AsString(Par(k, 0)) + " " + AsString(Par(k, 1)) + " " + AsString(Par(k, 2)) + Environment.NewLine);
			return true;
		}

		/// <summary>NacitajCispopl(cPodmienka, aKs, aKspopl, aPopis, aUdal, aUmd, aHsdal, aPol, aZdroj, aProg, aHsro, aAna): creates the transfer
		/// table PrenosDoUctovnictva anew and fills the arrays from the year's fee code list (cispopl) under the condition.</summary>
		public static bool NacitajCispopl(string cPodmienka, params __Array[] a)
		{
			Global.Functions.oShellOkno.StmtExec("drop table dbo.PrenosDoUctovnictva", false);
			if (!Global.Functions.oShellOkno.StmtExec("create table dbo.PrenosDoUctovnictva (id int identity,mesiac char(10),suma numeric(10,2),ks char(10),kspopl char(10),popis char(40),sumauct numeric(10,2),evc char(10),datumuct char(10),popisuct char(60))"))
			{
				Global.Functions.oShellOkno.Rollback();
				return false;
			}
			Global.Functions.oShellOkno.Commit();
			var oSel = new SQLSelect("select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.cispopl where rok=? " + cPodmienka + " order by kspopl", Global.Functions.oSpojenie1);
			oSel.Execute(Global.Functions.G_ROK);
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
			{
				return false;
			}
			string[] aStlpce = { "ks", "kspopl", "popis", "p_udal", "p_umd", "", "pol", "zdroj", "prog", "hsro", "ana" };
			while (!oSel.EoF)
			{
				for (int i = 0; i < a.Length; i++)
				{
					__Usual u = aStlpce[i] == "" ? (__Usual)" " : oSel.FIELDGET(new __Symbol(aStlpce[i]));
					a[i].Add(IsNil(u) ? "" : AllTrim(AsString(u)));
				}
				oSel.Skip();
			}
			oSel.Close();
			return true;
		}

		/// <summary>JedinaPolozka(oOkno, cPoleKS, aZoznamy...): with nothing selected the quarter has one kind of prescription: the window's KS
		/// (its field cPoleKS) and text (P_POPIS) are those of its item.</summary>
		public static void JedinaPolozka(object oOkno, string cPoleKS, params __Array[] aZoznamy)
		{
			foreach (__Array a in aZoznamy)
			{
				if (Len(a) > 0)
				{
					IVarPut(oOkno, cPoleKS, AsString(Send(a[0], "GetValue", ControlSymbols.ConstantSymbol)));
					IVarPut(oOkno, "P_POPIS", AsString(Send(a[0], "GetValue", ControlSymbols._popis)));
					return;
				}
			}
		}

		// the splits (G_ROZDEL) of the first four kinds of a transfer window's ConstantSymbols, as its month sums UCT_SUMAm_xx are named
		private static readonly int[] aRozdel = { 2, 23, 24, 31 };

		/// <summary>ZauctovaneMesiace(oOkno, nPrvy, cKS): what the window's three months from nPrvy already posted for the fee cKS (its month
		/// sums UCT_SUMAm_xx).</summary>
		public static __Float ZauctovaneMesiace(object oOkno, int nPrvy, string cKS)
		{
			int i = (int)AScan((__Array)IVarGet(oOkno, "ConstantSymbols"), cKS);
			__Float n = 0;
			for (int m = nPrvy; i >= 1 && i <= 4 && m < nPrvy + 3; m++)
			{
				n += (__Float)IVarGet(oOkno, "UCT_SUMA" + m + "_" + aRozdel[i - 1].ToString("00"));
			}
			return n;
		}

		/// <summary>ZauctovanyKvartalMesiaca(oOkno, nMesiac, cKS): the mirror of ZauctovaneMesiace: when the quarter of month nMesiac posted the
		/// fee cKS (listed under the quarter's last month, ZauctovanyKvartal), the month's posting is refused as a posted month's is: told, true.</summary>
		public static bool ZauctovanyKvartalMesiaca(object oOkno, __Usual nMesiac, __Usual cKS)
		{
			int n = ((int)nMesiac + 2) / 3;
			string cKvartal = new[] { " I.kvartál", " II.kvartál", " III.kvartál", " IV.kvartál" }[n - 1];
			__Float nSuma = 0;
			foreach (ListViewItem o in ((ListView)IVarGet(oOkno, "oDCListViewUct" + 3 * n)).GetAllItems())
			{
				string c = AsString(o.GetValue(ControlSymbols.Description));
				nSuma += At(cKvartal, c) != 0 && At("Predpis " + AllTrim(cKS), c) != 0 ? (__Float)o.GetValue(ControlSymbols.Amount) : 0;
			}
			if (nSuma != 0)
			{
				UTILDZN.Functions.OZT("Upozornenie", "Predpis " + AllTrim(cKS) + " za" + cKvartal + " je zaúčtovaný sumou " + AllTrim(Str(nSuma)) + ", zaúčtovanie je blokované.");
			}
			return nSuma != 0;
		}

		/// <summary>ZauctovanyKvartal(oOkno, cPopis, nSuma, oItem, cEvc, cDatum, ref nSucet): a quarter's posting (ExportPredpisuMes 13-16,
		/// "(Predpis ks za II.kvartál rok)") of a kind the window shows (G_ROZDEL, as its month rows) is listed and booked under the quarter's
		/// last month and counted in UCT_SUMA_KVn (a fine in UCT_POKUTA_KVn), as the base window's NaplnListViewUct counts it, and in nSucet;
		/// false when the text names no quarter.</summary>
		public static bool ZauctovanyKvartal(object oOkno, string cPopis, __Float nSuma, object oItem, string cEvc, string cDatum, ref __Float nSucet)
		{
			int n = Array.FindIndex(new[] { " I.kvartál", " II.kvartál", " III.kvartál", " IV.kvartál" }, c => At(c, cPopis) != 0) + 1;
			if (n == 0)
			{
				return false;
			}
			var aKS = (__Array)IVarGet(oOkno, "ConstantSymbols");
			int nDruhov = Math.Min(4, (int)Len(aKS)), i = 1;
			while (i <= nDruhov && (At("Predpis " + AsString(aKS[i - 1]), cPopis) == 0 || i == 1 && Global.Functions.G_Bratislava))
			{
				i++;
			}
			bool lPokuta = At("pokuta", Lower(cPopis)) != 0;
			if (lPokuta || At("penále", Lower(cPopis)) != 0 || i <= nDruhov && (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == aRozdel[i - 1]))
			{
				Send(IVarGet(oOkno, "oDCListViewUct" + 3 * n), "AddItem", new __Usual(oItem));
				UpdateWord(3 * n, nSuma, cEvc, cDatum, cPopis);
				string cPole = (lPokuta ? "UCT_POKUTA_KV" : "UCT_SUMA_KV") + n;
				IVarPut(oOkno, cPole, (__Float)IVarGet(oOkno, cPole) + nSuma);
				nSucet += nSuma;
			}
			return true;
		}
	}
}
