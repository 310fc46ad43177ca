using System;
using XSharp;
using VO;
using G = Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace UTILDZN
{
	// The fee windows' selection of rows (payer or all, filter, order) and their search, filter, sort and return.
	public partial class Functions
	{
		/// <summary>NaplnCisVerej(): the code list of the public-space kinds (KOEF "VER" of the year) into G_CISELNIK.</summary>
		public static __Usual NaplnCisVerej(params __Usual[] x) => G.oShellOkno.NaplnCiselnik("koef where " + G.G_RokPodmienka + " and skratka='VER' order by druh");

		/// <summary>OpenPOplatokOknoSelect(lAll, cTable, nRodcis1): the executed select of a fee table (cTable, else G_FORMAT[0]), of
		/// the payer G_RODCIS (either sign) and row nRodcis1 unless lAll, under UnicavoFilter, ordered by SQL_BYORDER, which it
		/// clears (else by PAR_INDEX: surname or payer); NIL when the select fails.</summary>
		public static __Usual OpenPOplatokOknoSelect(params __Usual[] x)
		{
			bool lVsetky = Arg(x, 0).IsLogic && (bool)Arg(x, 0);
			string cRodcis = AllTrim(Str(Val(AsString(G.G_RODCIS))));
			string cWhere = lVsetky ? "" : "(rodcis=" + cRodcis + " or rodcis=-" + cRodcis + ")";
			if (!lVsetky && !Empty(Arg(x, 2))) cWhere += " and rodcis1=" + AllTrim(Str(Val(AsString(Arg(x, 2)))));
			if (!Empty(G.UnicavoFilter)) cWhere += (cWhere.Length > 0 ? " and " : "") + "(" + G.UnicavoFilter + ")";
			string cTable = Empty(Arg(x, 1)) ? G.G_FORMAT[0] : AsString(Arg(x, 1));
			string cOrder = !Empty(G.SQL_BYORDER) ? G.SQL_BYORDER : G.PAR_INDEX == "priezv" ? "priezvisko,rodcis1" : "rodcis,rodcis1";
			G.SQL_BYORDER = "";	// an Index orders the list it reopens (its select keeps the order when read again), not the lists opened later
			var oSel = new SQLSelect("select * from " + cTable + (cWhere.Length > 0 ? " where " + cWhere : "") + " order by " + cOrder, G.oSpojenie1);
			if (!Empty(G.UnicavoFilter)) aFiltre.Add(oSel, G.UnicavoFilter);	// the list the Filter was set in, opened again under it
			oSel.Execute();
			return (bool)ShowSelError_xide(false, false, oSel) ? new __Usual(oSel) : __Usual._NIL;
		}

		/// <summary>NovaVetaZoznamu(oZoznam, fVloz): Rôzne > Nová veta of the fee list oZoznam: fVloz(nRodcis1) inserts the row (its tmst, "" when it
		/// fails: rolled back) of the payer the list was opened for (G_RODCIS and his data while it runs, the register's payer the current one
		/// again after), nRodcis1 his next row (the highest of his rows of either sign, those a Filter hides too, plus one; nPrvy when he has
		/// none); the list drops its Filter (as Filter again does) so that, read again, it shows the new row and stands on it. The new row's
		/// tmst, "" when none was made.</summary>
		public static string NovaVetaZoznamu(DataWindow oZoznam, Func<int, __Usual> fVloz, int nPrvy = 1)
		{
			Window oList = ZoznamOkna(oZoznam);	// from an edit form: its list's payer (PoplatnikOkna follows its uExtra) and server
			__Usual nPoplatnik = G.oShellOkno.PoplatnikOkna(oList);
			string cRodcis = AllTrim(Str(Val(AsString(nPoplatnik))));
			string cWhere = "(rodcis=" + cRodcis + " or rodcis=-" + cRodcis + ")";
			var oSel = new SQLSelect("select PocetViet=Max(rodcis1) from " + G.G_FORMAT[0] + " where " + cWhere, G.oSpojenie1);
			oSel.Execute();
			if (!(bool)ShowSelError_xide(false, false, oSel)) return "";
			__Usual nMax = oSel.FIELDGET(new __Symbol("pocetviet"));
			int nRodcis1 = IsNil(nMax) ? nPrvy : (int)nMax + 1;
			oSel.Close();
			object oServer = __Usual.ToObject(IVarGet(oList, "Server"));
			string cTmst = AsString(G.oShellOkno.ZaPoplatnikaOkna(oList, () =>
			{
				G.oShellOkno.ZistiIdentUdaje(IVarGet(oServer, "ks"));
				return fVloz(nRodcis1);
			}));
			if (Len(cTmst) == 0)
			{
				G.oShellOkno.Rollback();
				return "";
			}
			G.oShellOkno.Commit();
			string cSql = AsString(IVarGet(oServer, "SQLString")), cWhereZoznamu = G.oShellOkno.ZistiWhere(cSql);
			if (cWhereZoznamu.Length > 0 && cWhereZoznamu != cWhere)
			{
				// the payer's rows (all payers' in the overall view) without the Filter's condition
				G.UnicavoFilter = "";
				aFiltre.Remove(oServer);
				IVarPut(oServer, "SQLString", cSql.Replace(" where " + cWhereZoznamu, cWhereZoznamu.StartsWith(cWhere) ? " where " + cWhere : ""));
			}
			SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oList);
			return cTmst;
		}

		/// <summary>The list of a fee window: its oAktBrowser, by name (014's forms, the graves', JPD and fishing forms declare one of their own; a
		/// list's is itself), else the list an edit form was opened from (uExtra, as Opustiť reads it), else the window itself.</summary>
		private static Window ZoznamOkna(object oOkno) =>
			(IsAccess(new __Usual(oOkno), "oAktBrowser") ? __Usual.ToObject(IVarGet(new __Usual(oOkno), "oAktBrowser")) : null) as Window
			?? (oOkno is Window w ? __Usual.ToObject(w.uExtra) as Window : null) ?? oOkno as Window;

		/// <summary>The column the user stands on: the browser's current column, else the field focused last in that window (not one another
		/// window focused since), else the last edit that had the focus.</summary>
		public static __Usual ZistiMenoPola(params __Usual[] x)
		{
			object oWin = __Usual.ToObject(Arg(x, 0));
			if (oWin is DataWindow w && AsString(w.CurrentView) == "BROWSEVIEW")
			{
				object oCol = __Usual.ToObject(IVarGet(w.Browser, "CurrentColumn"));
				if (oCol != null) return Upper(AsString(IVarGet(oCol, "Name")));
			}
			if (oWin is Window o && o.__Fokus != null) return Upper(o.__Fokus.Name);
			return Upper(AllTrim(G.pFokusMenoDBFPrem));
		}

		/// <summary>The arguments of a fee window's CelkPrepocet (pstring, IbaKontrola, BezDialogu) as its Užívateľ 1/2 pass them: the menu item
		/// passes none, so the select is the window's own (its rows).</summary>
		public static __Usual[] SelectOkna(object oOkno, __Usual[] x) => x != null && x.Length > 0 ? x : new[] { IVarGet(__Usual.ToObject(IVarGet(oOkno, "Server")), "SQLString") };

		/// <summary>JePomocna(cCaption): "pomocná" for a helper window (its caption says so), else "".</summary>
		public static __Usual JePomocna(params __Usual[] x) => Lower(AsString(Arg(x, 0))).Contains("pomocn") ? "pomocná" : "";

		/// <summary>The Filter (UnicavoFilter) of each list's select that was read under one.</summary>
		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, string> aFiltre = new System.Runtime.CompilerServices.ConditionalWeakTable<object, string>();

		/// <summary>The Filter of oWin's list (none when it was read without one), not one set in another list: its reopen (Index, Filter again,
		/// Vyplň) reads its own rows.</summary>
		public static void FilterZoznamu(__Usual oWin) =>
			G.UnicavoFilter = __Usual.ToObject(IVarGet(ZoznamOkna(__Usual.ToObject(oWin)), "Server")) is object oSel && aFiltre.TryGetValue(oSel, out string cFilter) ? cFilter : "";

		/// <summary>_Filter(cCaption, NIL, lSkip, oWin): rows with the current column's value (an empty one: rows where it is empty; again: all rows); true when the window must reopen.</summary>
		public static __Usual _Filter(params __Usual[] x)
		{
			if (Arg(x, 2).IsLogic && (bool)Arg(x, 2)) return false;
			FilterZoznamu(Arg(x, 3));
			if (!Empty(G.UnicavoFilter))
			{
				G.UnicavoFilter = "";
				return true;
			}
			string cPole = AsString(ZistiMenoPola(Arg(x, 3)));
			object oServer = __Usual.ToObject(IVarGet(Arg(x, 3), "Server"));
			if (cPole.Length == 0 || oServer == null) return false;
			G.UnicavoFilter = FilterPodmienka(oServer, cPole);
			return true;
		}

		/// <summary>The condition of a Filter on the column cPole of oServer's current row: a text (C) column blanks aside, an empty cell
		/// matching NULL, '' and blanks alike; else "is null" for an empty cell, the number or the quoted value.</summary>
		public static string FilterPodmienka(object oServer, string cPole)
		{
			__Usual u = Send(oServer, "FIELDGET", new __Symbol(cPole));
			if (AsString(Send(oServer, "FIELDINFO", 2, new __Symbol(cPole))) == "C")
				return "isnull(ltrim(rtrim(" + cPole + ")),'')='" + (IsNil(u) ? "" : AllTrim(AsString(u)).Replace("'", "''")) + "'";
			return cPole + (IsNil(u) ? " is null" : u.IsNumeric ? "=" + AllTrim(Str(u)) : "='" + AllTrim(AsString(u)).Replace("'", "''") + "'");
		}

		/// <summary>F_Index(cCaption, oWin): the rows ordered by the column the user stands on; true when the window must reopen.</summary>
		public static __Usual F_Index(params __Usual[] x)
		{
			string cPole = AsString(ZistiMenoPola(Arg(x, 1)));
			if (cPole.Length == 0)
			{
				OZT(Arg(x, 0), "Nastav kurzor na položku, podľa ktorej chceš triediť!");
				return false;
			}
			FilterZoznamu(Arg(x, 1));
			G.SQL_BYORDER = Lower(cPole) + ",rodcis,rodcis1";
			return true;
		}
	}
}
