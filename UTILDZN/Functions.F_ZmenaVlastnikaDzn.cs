using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

namespace UTILDZN
{
	public partial class Functions
	{
		/// <summary>Moves the current row of the object table cTable (of the payer nRodcis), with its dogs or machines, to another payer asked for; journals it and reopens the window.
		/// From an edit form the row of its list moves: the form closes without writing and the list shows the payer's remaining rows.</summary>
		public static __Usual F_ZmenaVlastnikaDzn(__Usual cTable, __Usual nRodcis, __Usual oOkno, __Usual oServer)
		{
			var oForm = __Usual.ToObject(oOkno) as DataWindow;
			object oZoznam = oForm == null ? null : oForm.oAktBrowser ?? __Usual.ToObject(oForm.uExtra) as Window;
			if (oZoznam != null) oServer = IVarGet(oZoznam, "Server");
			var oDlg = new Dialog1(new __Usual(G.oShellOkno));
			oDlg.Caption = "Zmena vlastníka";
			oDlg.SetText("Zadaj VS nového vlastníka (teraz " + AllTrim(AsString(nRodcis)) + ")");
			oDlg.Show();
			int nNovy = (int)Val(AsString(oDlg.P_DIALOG1));
			if (nNovy == 0) return false;
			var oSel = new SQLSelect("select priezvisko, prav from evidpopl where rodcis=?", G.oSpojenie1);
			oSel.Execute(nNovy);
			if (!(bool)ShowSelError_xide(false, false, oSel)) return false;
			if (oSel.EoF)
			{
				OZT("Zmena vlastníka", "VS " + nNovy + " neexistuje v evidencii");
				return false;
			}
			string cPriezvisko = AllTrim(AsString(oSel.FIELDGET(new __Symbol("priezvisko")))), cPrav = AllTrim(AsString(oSel.FIELDGET(new __Symbol("prav"))));
			oSel.Close();
			string cTmst = AllTrim(AsString(Send(oServer, "FIELDGET", new __Symbol("tmst"))));
			G.oSpojenie1.BeginTransaction();
			// the row takes the new payer's next number: the key (rodcis, rodcis1) refuses his number in use
			var oStmt = new SQLStatement("update " + AsString(cTable) + " set rodcis=?, priezvisko=?, prav=?, rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + AsString(cTable) + " where rodcis=?) where tmst=?", G.oSpojenie1);
			oStmt.Execute(nNovy, cPriezvisko, cPrav, nNovy, cTmst);
			bool lOk = IsNil(oStmt.Status);
			oStmt.FreeStmt(1);
			// the record's dogs or machines (the rows of its tmst in sub_<table>) go with it
			if (lOk && System.Array.IndexOf(new[] { G.G_DBPES, G.G_DBAUTPRED, G.G_DBAUTNEVYH }, AsString(cTable)) >= 0)
			{
				oStmt = new SQLStatement("update sub_" + AsString(cTable) + " set rodcis=?, priezvisko=?, rodcis1=(select rodcis1 from " + AsString(cTable) + " where tmst=?) where tmst=?", G.oSpojenie1);
				oStmt.Execute(nNovy, cPriezvisko, cTmst, cTmst);
				lOk = IsNil(oStmt.Status);
				oStmt.FreeStmt(1);
			}
			if (!lOk || !(bool)Send(G.oShellOkno, "P_Zurnal", cTmst, __Usual._NIL, nNovy, "U", "Z", cTable, __Usual._NIL))
			{
				Send(G.oShellOkno, "Rollback");
				return false;
			}
			Send(G.oShellOkno, "Commit");
			if (oZoznam != null) oForm.EndWindow(true);
			SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam ?? __Usual.ToObject(oOkno));
			return true;
		}

	}
}
