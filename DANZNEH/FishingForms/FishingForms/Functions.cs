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
			var oStmt = new VO.SQLStatement("insert into " + Glob.G_FORMAT[0] + " (tmst, rodcis, rodcis1, priezvisko, prav, ks, rok, datum, p_dan, uhrp_dan, zvysp_dan, spolu, combopopis) values (?, ?, ?, ?, ?, ?, ?, ?, 0, 0, 0, 0, '')", Glob.oSpojenie1);
			bool lOk = oStmt.Execute(cTmst, Val(AsString(Glob.G_RODCIS)), nRodcis1, Glob.G_PRIEZV, Glob.G_PRAV, Glob.G_INDKS[0], Glob.G_ROK, DToC(Today()));
			oStmt.FreeStmt(1);
			if (!lOk || !(bool)Glob.oShellOkno.P_Zurnal(cTmst, Glob.CCODE, Glob.G_RODCIS, "N", "M", Glob.G_FORMAT[0], 0))
			{
				return "";
			}
			return cTmst;
		}

		/// <summary>Rôzne/Nová veta of the windows over their own year's table (W_Verej, W_JasleDS): a blank row of the window's
		/// payer, committed; the window reads its rows again and shows the new one as a form.</summary>
		internal static __Usual NovaVeta(VO.DataWindow oOkno)
		{
			__Usual cTmst = Glob.oShellOkno.ZaPoplatnikaOkna(oOkno, () =>	// the new row is the list's payer's, whom the register may have left since the list opened
			{
				Glob.oShellOkno.ZistiIdentUdaje(Glob.G_INDKS[0]);
				return Z04_Pribevex.Functions.InsRiadok((int)UTILDZN.Functions.SelectValueNumeric(Glob.G_FORMAT[0], "max(rodcis1)", "rodcis=" + AsString(Val(AsString(Glob.G_RODCIS)))) + 1);
			});
			if (Empty(cTmst))
			{
				return Glob.oShellOkno.Rollback();
			}
			Glob.oShellOkno.Commit();
			UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oOkno);
			return oOkno.ViewForm();
		}

		/// <summary>The date edits of those windows (oDCdatum...) read what is typed as a date.</summary>
		internal static void Datumy(VO.DataWindow oOkno)
		{
			foreach (var f in oOkno.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				if (f.Name.StartsWith("oDCdatum", System.StringComparison.OrdinalIgnoreCase)) ((VO.SingleLineEdit)f.GetValue(oOkno)).FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
			}
		}

		/// <summary>OK of those windows: the form's row (its fields were written to the row when left) into the table; a
		/// changed fee journaled, as UpdRybarsky journals it.</summary>
		internal static __Usual Uloz(VO.DataWindow oOkno)
		{
			__Usual cTmst = IVarGet(oOkno.Server, "tmst");
			var oStara = new VO.SQLSelect("select p_dan from " + Glob.G_FORMAT[0] + " where tmst=?", Glob.oSpojenie1);
			oStara.Execute(cTmst);
			__Usual nStaraDan = oStara.FIELDGET(1), nDan = IVarGet(oOkno.Server, "p_dan");
			oStara.Close();
			Glob.oSpojenie1.BeginTransaction();
			if (!(bool)oOkno.Commit() || !__Usual.__InexactEquals(nStaraDan, nDan) && !(bool)Glob.oShellOkno.P_Zurnal(cTmst, Glob.CCODE, IVarGet(oOkno.Server, "rodcis"), "U", "M", Glob.G_FORMAT[0], nDan))
			{
				Glob.oShellOkno.Rollback();
				return UTILDZN.Functions.OZT("Chyba zápisu", AsString(IVarGet(oOkno.Server, "Name")));
			}
			Glob.oShellOkno.Commit();
			return oOkno.ViewTable();
		}
	}
}

/// <summary>The menu of the windows over their own year's table (W_Verej, W_JasleDS): new row, form or list, save, leave.</summary>
public class VEREJMENU : PonukaOkna
{
	public VEREJMENU()
	{
		Popup("Rôzne", "Rôzne_Nová_veta", "Rôzne_Obraz", "Rôzne_Riadok");
		Popup("Okno", "OK", "Opustiť");
	}
}
