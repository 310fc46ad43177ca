using XSharp;
using static XSharp.RT.Functions;
using Glob = Global.Functions;

namespace FishingForms
{
	public static partial class Functions
	{
		/// <summary>Inserts an empty fishing-permit row of the year for the current payer (G_RODCIS, with the identity
		/// ZistiIdentUdaje set) and journals it; returns the new row's tmst, "" when it fails.</summary>
		public static __Usual InsRybarsky133(params __Usual[] x)
		{
			string cTmst = (string)UTILDZN.Functions.ZistiTimeStamp();
			__Usual nRodcis1 = (int)UTILDZN.Functions.SelectValueNumeric(Glob.G_FORMAT[0], "max(rodcis1)", "rodcis=" + AsString(Val(AsString(Glob.G_RODCIS)))) + 1;
			Glob.oSpojenie1.BeginTransaction();
			var oStmt = new VO.SQLStatement("insert into " + Glob.G_FORMAT[0] + " (tmst, rodcis, rodcis1, priezvisko, prav, ks, rok, datum, p_dan, uhrp_dan, zvysp_dan, spolu) values (?, ?, ?, ?, ?, ?, ?, ?, 0, 0, 0, 0)", Glob.oSpojenie1);
			bool lOk = oStmt.Execute(cTmst, Val(AsString(Glob.G_RODCIS)), nRodcis1, Glob.G_PRIEZV, Glob.G_PRAV, Glob.G_INDKS[0], Glob.G_ROK, DToC(Today()));
			oStmt.FreeStmt(1);
			if (!lOk || !(bool)Glob.oShellOkno.P_Zurnal(cTmst, Glob.CCODE, Glob.G_RODCIS, "N", "M", Glob.G_FORMAT[0], 0))
			{
				return "";
			}
			return cTmst;
		}
	}
}
