using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace oSistem
{
}

namespace POMOCNE
{
	public static partial class Functions
	{
		/// <summary>The field spec of the windows' date fields: their text is a date (dd.mm.yyyy).</summary>
		public static readonly FieldSpec DatumSpec = new FieldSpec(__Usual._NIL, "D", 10);
		/// <summary>The register's "overall view" (its CheckBox2): the windows work on all payers of the register's filter; off when the register is not open.</summary>
		public static bool CelkovyPohlad() => oEvidOkno != null && (bool)IVarGet(oEvidOkno, "CheckBox2");

		/// <summary>The instalments of a payer's plan (rodcis, its row nPovRodcis where he may have more) of this year: G_SUMASPL gets their amounts, the list oList (with lShow) a row each; gives their 12 due dates, null on an error.</summary>
		public static string[] NaplnSplatky(VO.ListView oList, __Usual nRodcis, __Usual nPovRodcis, bool lShow)
		{
			var aRimske = new[] { "I.", "II.", "III.", "IV.", "V.", "VI.", "VII.", "VIII.", "IX.", "X.", "XI.", "XII." };
			var aDatumy = new string[12];
			G_SUMASPL = new __Array();
			if (lShow) oList.DeleteAll();
			// the plan's number counts only where a payer may have more plans, as for its payments (PenaleOkno.NaplnUhrView)
			var oSel = new SQLSelect("select * from splatky where rodcis=? and " + G_KSPodmienka + " and a_rok=?" + (G_ZMLUVY_VIAC_SPLATOK ? " and rodcis1=?" : ""), oSpojenie1);
			oSel.Execute(Val(AsString(nRodcis)), G_ROK, Val(AsString(nPovRodcis)));
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel)) return null;
			for (int i = 0; i < 12; i++)
			{
				__Usual nSpl = oSel.EoF ? (__Usual)0 : oSel.FIELDGET(new __Symbol("spl" + (i + 1)));
				aDatumy[i] = oSel.EoF ? "" : AllTrim(AsString(oSel.FIELDGET(new __Symbol("datspl" + (i + 1)))));
				G_SUMASPL.Add(IsNil(nSpl) ? (__Usual)0 : nSpl);
				if (lShow && !Empty(nSpl))
				{
					var oPolozka = new VO.ListViewItem();
					oPolozka.SetValue(aRimske[i], new __Symbol("A1"));
					oPolozka.SetValue(nSpl, new __Symbol("SPL"));
					oPolozka.SetValue(aDatumy[i], new __Symbol("DATSPL"));
					oList.AddItem(oPolozka);
				}
			}
			oSel.Close();
			G_PocetSpl = AllTrim(Str(System.Linq.Enumerable.Count(aDatumy, d => d.Length > 0)));
			return aDatumy;
		}

		/// <summary>Fills a window's fields from the row of oServer that have its names (the edit form of a list's row).</summary>
		public static __Usual NaplnOknoZoServera(Window oOkno, __Usual oServer)
		{
			foreach (__Usual u in oOkno.GetAllChildren())
			{
				Control oCtl = u;
				if (oCtl is Button && !(oCtl is CheckBox) || oCtl is FixedText || oCtl is GroupBox || Empty(oCtl.Name) || (int)Send(oServer, "FieldPos", new __Symbol(oCtl.Name)) == 0) continue;
				__Usual uHodnota = Send(oServer, "FIELDGET", new __Symbol(oCtl.Name));
				oCtl.Value = oCtl is CheckBox ? (__Usual)__Usual.__InexactEquals(uHodnota, ".T.") : uHodnota;
			}
			return __Usual._NIL;
		}

		/// <summary>Reserves the next number of the mail book's counter cTyp; NIL when none can be had.</summary>
		public static __Usual DaP_ACIS(params __Usual[] x)
		{
			string cTyp = AsString(x[0]).Replace("'", "''");
			if (!oShellOkno.StmtExec("update " + G_POSTA_DATABAZA + ".dbo.ACIS set cislo=cislo+1 where typ='" + cTyp + "'", false)) return __Usual._NIL;
			__Usual nCislo = UTILDZN.Functions.SelectValueNumeric(G_POSTA_DATABAZA + ".dbo.ACIS", "cislo", "typ='" + cTyp + "'");
			return (int)nCislo > 0 ? (__Usual)AllTrim(Str(nCislo)) : __Usual._NIL;
		}

		/// <summary>Gives back the number cCislo of the counter cTyp when it is the last one reserved.</summary>
		public static bool DaP_ACISUVOLNI(__Usual cTyp, __Usual cCislo)
		{
			return oShellOkno.StmtExec("update " + G_POSTA_DATABAZA + ".dbo.ACIS set cislo=cislo-1 where typ='" + AsString(cTyp).Replace("'", "''") + "' and cislo=" + AllTrim(Str(Val(AsString(cCislo)))), false);
		}

		/// <summary>The years (4 digits) named in a text, such as the years of the instalments of a note.</summary>
		public static __Usual NaplnaRokSpl(params __Usual[] x)
		{
			var aRoky = new __Array();
			foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(AsString(x[0]), @"\b(19|20)\d\d\b")) aRoky.Add(m.Value);
			return aRoky;
		}

		/// <summary>_Index: the window's rows ordered by the column the user stands on (its list's clicked column, else the focused field:
		/// SQL_BYORDER), reopened; true when done.</summary>
		[ClipperCallingConvention(new string[] { "cCaption", "oOkno" })]
		public static __Usual _POMOCNE_Index(params __Usual[] x)
		{
			string cStlpec = AsString(UTILDZN.Functions.ZistiMenoPola(x.Length > 1 ? x[1] : __Usual._NIL));
			if (Empty(cStlpec))
			{
				UTILDZN.Functions.OZT("Index", "Najprv sa postav na pole, podľa ktorého sa má triediť.");
				return false;
			}
			SQL_BYORDER = cStlpec;
			ReopenZoznam(x.Length > 1 ? x[1] : __Usual._NIL);
			SQL_BYORDER = "";
			return true;
		}

		/// <summary>_Filter: the window's rows with the current row's value of the column the user stands on (its list's clicked column, else
		/// the focused field: UnicavoFilter), reopened; the filter stays the reopened window's (its query), not the windows opened later; true when done.</summary>
		[ClipperCallingConvention(new string[] { "cCaption", "x", "lUzNieJeOzt", "oOkno" })]
		public static __Usual _POMOCNA_Filter(params __Usual[] x)
		{
			__Usual oOkno = x.Length > 3 ? x[3] : __Usual._NIL;
			string cStlpec = AsString(UTILDZN.Functions.ZistiMenoPola(oOkno));
			if (Empty(cStlpec) || !IsObject(oOkno))
			{
				if (!(x.Length > 2 && x[2].IsLogic && (bool)x[2])) UTILDZN.Functions.OZT("Filter", "Najprv sa postav na pole, podľa ktorého sa má filtrovať.");
				return false;
			}
			UnicavoFilter = UTILDZN.Functions.FilterPodmienka(__Usual.ToObject(IVarGet(oOkno, "Server")), cStlpec);
			ReopenZoznam(oOkno);
			UnicavoFilter = "";
			return true;
		}

		/// <summary>The list reopened (Index, Filter) over the payer it was opened for, whom the register may have left since; the register's
		/// payer is the current one again after it.</summary>
		private static void ReopenZoznam(__Usual oOkno) => oShellOkno.ZaPoplatnikaOkna(__Usual.ToObject(oOkno) as VO.Window, () => ReopenOkno(oOkno, G_RODCIS));

		/// <summary>One line of the pairing check (@cText, cCount, cDruh, cWhere): how many documents of the kind have that many pairing payments.</summary>
		[ClipperCallingConvention(new string[] { "cText", "cCount", "cDruh", "cWhere" })]
		public static __Usual KontrolaParovania(params __Usual[] x)
		{
			string cWhere = AsString(x[3]);
			string cSql = "select count(*) as pocet from (select d.tmst from doklady d join " + G_DBUHRADY + " u on u.idparuj=d.tmst where u.druh='" + AsString(x[2]) + "'"
				+ (Empty(cWhere) ? "" : " and d.tmst in (select tmst from doklady where " + cWhere + ")") + " group by d.tmst having " + AsString(x[1]) + ") k";
			__Usual nPocet = UTILDZN.Functions.SelectValueNumeric("(" + cSql + ") p", "pocet", __Usual._NIL);
			x[0] = AsString(x[0]) + "Druh " + AsString(x[2]) + "  " + AsString(x[1]) + " : " + AllTrim(Str(nPocet)) + "\r\n";
			return x[0];
		}

		/// <summary>The number the database gave the row of the mail register with the key cTmst ("" when it gave none).</summary>
		public static __Usual KONTROLA_NA_TRIGGER(params __Usual[] x) => UTILDZN.Functions.SelectValueString(G_POSTA_DATABAZA + ".dbo.R_ZAZNAM", "cislo", "tmst='" + AsString(x[0]).Replace("'", "''") + "'");

		/// <summary>Removes the row of the mail register with the key cTmst.</summary>
		public static __Usual ZrusInsert(params __Usual[] x) => oShellOkno.StmtExec("delete from " + G_POSTA_DATABAZA + ".dbo.R_ZAZNAM where tmst='" + AsString(x[0]).Replace("'", "''") + "'");

		/// <summary>The payments the window read (G_DATUMUHR, G_SUMAUHR: NaplnUhrView) added to those handed (@aDatum, @aSuma), their dates as dates,
		/// and those of the same day joined: one entry per date with the summed amount.</summary>
		[ClipperCallingConvention(new string[] { "aDatum", "aSuma" })]
		public static __Usual SpojUhrady(params __Usual[] x)
		{
			if (!x[0].IsArray || !x[1].IsArray || ((__Array)x[0]).Length != ((__Array)x[1]).Length) return false;
			__Array aDatum = x[0], aSuma = x[1], aD = new __Array(), aS = new __Array();
			for (int i = 0; i < G_DATUMUHR.Length; i++) { aDatum.Add(CToD(AsString(G_DATUMUHR[i]))); aSuma.Add(G_SUMAUHR[i]); }
			for (int i = 0; i < aDatum.Length; i++)
			{
				int n = (int)AScan(aD, aDatum[i]);
				if (n > 0) aS[n - 1] = aS[n - 1] + aSuma[i];
				else { aD.Add(aDatum[i]); aS.Add(aSuma[i]); }
			}
			x[0] = aD;
			x[1] = aS;
			return true;
		}

		/// <summary>For a plan of an earlier year nRok (rok, cKs, lUhradene, rodcis, dDo): the payers who paid (lUhradene) or did not pay the fee cKs
		/// after that year, up to dDo; added to the instalments' condition of the bulk interest run (Urok1Okno.InsertHromadnePenale.cs).</summary>
		public static __Usual HladajUhradenyNedoplatok(params __Usual[] x)
		{
			string cUhrady = "select rodcis from " + G_DBUHRADY + " where kspopl='" + AllTrim(AsString(x[1])).Replace("'", "''") + "' and " + G_Okruh + " and " + G_StmtUhrDan
				+ " and convert(datetime,datuhr,103)>convert(datetime,'31.12." + AllTrim(AsString(x[0])) + "',103)"
				+ (x.Length > 4 && !Empty(x[4]) ? " and convert(datetime,datuhr,103)<=convert(datetime,'" + DToC(x[4]) + "',103)" : "");
			return ((bool)x[2] ? " or rodcis in (" : " and rodcis not in (") + cUhrady + ")";
		}

		/// <summary>Nets the overpayments (negative amounts) against the following amounts (@n1, @n2, ...).</summary>
		public static __Usual OdcitajPreplatky(params __Usual[] x)
		{
			double nPreplatok = 0;
			for (int i = 0; i < x.Length; i++)
			{
				if (!x[i].IsNumeric) continue;
				double n = (double)x[i] + nPreplatok;
				nPreplatok = n < 0 ? n : 0;
				x[i] = (__Float)Math.Max(n, 0);
			}
			return nPreplatok;
		}
	}
}

namespace TALMELOR
{
	public static partial class Functions
	{
		/// <summary>The report of the bulk interest run (lIbaUhradene, nRokSpl): its rows are in urok1Talmelor (Urok1Okno.HromadnyPrepocetIbaZostava); true when there are any to print.</summary>
		public static __Usual Urok1Talmelor_zostava(params __Usual[] x) => (int)UTILDZN.Functions.SelectPocet("urok1Talmelor", "") > 0;
		public static __Usual Urok1Talmelor_zostavaDzn2013(params __Usual[] x) => Urok1Talmelor_zostava(x);

		/// <summary>Opens a document in the word processor (stand-in: the desktop's opener of the file).</summary>
		[ClipperCallingConvention(new string[] { "oWord", "cFile", "cVzor", "lTlac" })]
		public static __Usual RunWord(params __Usual[] x)
		{
			string cFile = x.Length > 1 ? AsString(x[1]) : "";
			return (long)VOWin32APILibrary.Functions.ShellExecute(null, new __Psz("open"), new __Psz(cFile), System.IntPtr.Zero, System.IntPtr.Zero, 1) > 32;
		}
	}
}
