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
		private static string cHladane = "", cHladanePole = "";

		/// <summary>OpenPOplatokOknoSelect(lAll, cTable, nRodcis1): the executed select of a fee table, of the payer G_RODCIS unless lAll, under UnicavoFilter and SQL_BYORDER.</summary>
		public static __Usual OpenPOplatokOknoSelect(params __Usual[] x)
		{
			bool lVsetky = Arg(x, 0).IsLogic && (bool)Arg(x, 0);
			string cWhere = lVsetky ? "" : "(rodcis=" + AllTrim(Str(G.G_RODCIS)) + " or rodcis=-" + AllTrim(Str(G.G_RODCIS)) + ")";
			if (!lVsetky && Arg(x, 2).IsNumeric && (int)Arg(x, 2) > 0) cWhere += " and rodcis1=" + AllTrim(Str(Arg(x, 2)));
			if (!Empty(G.UnicavoFilter)) cWhere += (cWhere.Length > 0 ? " and " : "") + "(" + G.UnicavoFilter + ")";
			string cTable = Empty(Arg(x, 1)) ? G.FORMATNAME : AsString(Arg(x, 1));
			var oSel = new SQLSelect("select * from " + cTable + (cWhere.Length > 0 ? " where " + cWhere : "") + " order by " + (Empty(G.SQL_BYORDER) ? "rodcis,rodcis1" : G.SQL_BYORDER), G.oSpojenie1);
			oSel.Execute();
			ShowSelError_xide(false, false, oSel);
			return new __Usual(oSel);
		}

		/// <summary>The column the user stands on: the browser's current column, else the last edit that had the focus.</summary>
		public static __Usual ZistiMenoPola(params __Usual[] x)
		{
			object oWin = __Usual.ToObject(Arg(x, 0));
			if (oWin is DataWindow w && AsString(w.CurrentView) == "BROWSEVIEW")
			{
				object oCol = __Usual.ToObject(IVarGet(w.Browser, "CurrentColumn"));
				if (oCol != null) return Upper(AsString(IVarGet(oCol, "Name")));
			}
			return Upper(AllTrim(G.pFokusMenoDBFPrem));
		}

		/// <summary>JePomocna(cCaption): "pomocná" for a helper window (its caption says so), else "".</summary>
		public static __Usual JePomocna(params __Usual[] x) => Lower(AsString(Arg(x, 0))).Contains("pomocn") ? "pomocná" : "";

		/// <summary>_Filter(cCaption, NIL, lSkip, oWin): rows with the current column's value (again: all rows); true when the window must reopen.</summary>
		public static __Usual _Filter(params __Usual[] x)
		{
			if (Arg(x, 2).IsLogic && (bool)Arg(x, 2)) return false;
			if (!Empty(G.UnicavoFilter))
			{
				G.UnicavoFilter = "";
				return true;
			}
			string cPole = AsString(ZistiMenoPola(Arg(x, 3)));
			object oServer = __Usual.ToObject(IVarGet(Arg(x, 3), "Server"));
			if (cPole.Length == 0 || oServer == null) return false;
			__Usual u = Send(oServer, "FIELDGET", new __Symbol(cPole));
			G.UnicavoFilter = cPole + (u.IsNumeric ? "=" + AllTrim(Str(u)) : "='" + AllTrim(AsString(u)).Replace("'", "''") + "'");
			return true;
		}

		/// <summary>F_Index(cCaption, oWin): the rows ordered by the current column; true when the window must reopen.</summary>
		public static __Usual F_Index(params __Usual[] x)
		{
			string cPole = AsString(ZistiMenoPola(Arg(x, 1)));
			if (cPole.Length == 0) return false;
			G.SQL_BYORDER = cPole + ",rodcis,rodcis1";
			return true;
		}

		/// <summary>_Hladaj(oWin, oServer): asks a text and goes to the next row whose current column starts with it.</summary>
		public static __Usual _Hladaj(params __Usual[] x)
		{
			cHladanePole = AsString(ZistiMenoPola(Arg(x, 0)));
			var oDlg = new VyplnOkno(Arg(x, 0));
			oDlg.SetText(cHladanePole);
			oDlg.Show();
			if (G.VyplnBUTTON == "END") return false;
			cHladane = G.PodmVypln;
			return _Pokračuj(Arg(x, 0));
		}

		/// <summary>_Pokračuj(oWin): the next row that matches the last search.</summary>
		public static __Usual _Pokračuj(params __Usual[] x)
		{
			object oServer = __Usual.ToObject(IVarGet(Arg(x, 0), "Server"));
			if (oServer == null || cHladanePole.Length == 0) return false;
			__Usual nRec = IVarGet(oServer, "RecNo");
			Send(oServer, "Skip");
			while (!(bool)IVarGet(oServer, "EoF"))
			{
				if (Upper(AllTrim(AsString(Send(oServer, "FIELDGET", new __Symbol(cHladanePole))))).StartsWith(Upper(cHladane))) return true;
				Send(oServer, "Skip");
			}
			Send(oServer, "GoTo", nRec);
			OZT("Hľadanie", "Nenájdené: " + cHladane);
			return false;
		}

		/// <summary>F_Návrat(n, oWin): closes the fee window and goes back to the payers.</summary>
		public static __Usual F_Návrat(params __Usual[] x)
		{
			G.UnicavoFilter = "";
			if (IsObject(Arg(x, 1))) Send(Arg(x, 1), "EndWindow");
			return __Usual._NIL;
		}

		/// <summary>InfoSQL(oWin, oShell, NIL, cColumn): the column's name, type and value in the current row.</summary>
		public static __Usual InfoSQL(params __Usual[] x)
		{
			object oServer = __Usual.ToObject(IVarGet(Arg(x, 0), "Server"));
			if (oServer == null) return false;
			__Usual cPole = Arg(x, 3);
			return OZT("Info " + AsString(cPole), AsString(IVarGet(oServer, "SQLString")) + "\n" + AsString(cPole) + " (" + AsString(Send(oServer, "FieldInfo", 2, cPole)) + ") = " + AsString(Send(oServer, "FIELDGET", cPole)));
		}

		/// <summary>InfoDokladyListview(nRodcis): refreshes the payer's documents panel when it is open.</summary>
		public static __Usual InfoDokladyListview(params __Usual[] x)
		{
			if (G.oInfoDoklady != null) Send(G.oInfoDoklady, "NaplnView", Arg(x, 0));
			return __Usual._NIL;
		}
	}
}
