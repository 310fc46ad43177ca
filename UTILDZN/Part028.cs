using XSharp;
using VO;
using G = Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace UTILDZN
{
	// The fee windows' current column, helper-window test, filter and reopening (RozvojOkno, part 028).
	// The same members are on branches p033 (ZistiMenoPola, JePomocna, _Filter) and p023 (SP4_ReOpenDzNOkno), copied unchanged: keep one copy when they meet.
	public partial class Functions
	{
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

		/// <summary>Runs the object window's select again and returns to the record nRecNo.</summary>
		public static __Usual SP4_ReOpenDzNOkno(__Usual nRecNo, __Usual cTmst, __Usual oOkno) => SP4_ReOpenPoplatokOkno(nRecNo, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual.ToObject(oOkno));
	}
}
