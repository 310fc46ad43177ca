using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;

public partial class DovPredpis : VO.DataWindow
{
	private const int BUTTONYESNO = 4;
	private const int ICONQUESTIONMARK = 32;

	public virtual __Usual Užívateľ__7(params __Usual[] x) => G.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, ParujPreplatokSUrokom);	// the list's payer's rows, whom the register may have left since the list opened
	private __Usual ParujPreplatokSUrokom()
	{
		__Float cm = default(__Float);
		object oDlg1;
		VO.TextBox oTextBox;
		string cSqlUhrady, cReturn;
		string cDialog;
		VO.SQLSelect oSel;
		string cKs;
		string cPriezvisko;
		string cPrav;

		cKs = (string)G.G_INDKS[0];
		string cIndKS = (string)G.G_INDKS[0];
		if (G.G_DANZNEHN)
		{
			if (G.G_ROZDEL == 2)
			{
				cIndKS = "02";
			}
			else if (G.G_ROZDEL == 31)
			{
				cIndKS = "31";
			}
			else if (G.G_ROZDEL == 23)
			{
				cIndKS = "23";
			}
			else if (G.G_ROZDEL == 24)
			{
				cIndKS = "24";
			}
		}
		string cPopis = Core.AllTrim((string)DialogUtils.Functions.SelectValueString(G.SQL_UCTZDROJ + ".dbo.CISPOPL", "KS", "KSPOPL='" + cIndKS + "' and ROK='" + G.G_ROK + "'"));
		__Float rSprava = (__Float)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._dovpredpis });
		__Float uhrady = (__Float)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols.Payments });

		cPriezvisko = Core.AllTrim((string)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._priezvisko }));
		cPrav = (string)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols.ClientRight });
		string cRODCIS1 = Core.AllTrim(RT.Str(RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._rodcis1 })));
		string cTmst = (string)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._tmst });

		if (rSprava >= 0)
		{
			DialogUtils.Functions.OZT("Suma:" + RT.Str(rSprava, 14, 2), "Suma nie je preplatok");
			return __Usual._NIL;
		}
		if (RT.Abs(uhrady) >= RT.Abs(rSprava))
		{
			DialogUtils.Functions.OZT("Párovanie preplatku s pokutou", "Preplatok bol už spárovaný?");
			return __Usual._NIL;
		}

		cSqlUhrady = "select rodcis1,zvysok from " + (!G.GPenale1 ? "penale" : "penale1") + " where " + G.G_RokPodmienka + " and rodcis=" + Core.AllTrim(RT.Str(G.G_RODCIS));
		cSqlUhrady = cSqlUhrady + " and ks='" + cKs + "'";
		oSel = new VO.SQLSelect(cSqlUhrady, G.oSpojenie1);
		oSel.Execute();
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oSel))
		{
			RT.__InternalSend(Owner, "Rollback", new __Usual[0]);
			return __Usual._NIL;
		}
		if ((bool)oSel.EoF && (bool)oSel.BoF)
		{
			DialogUtils.Functions.OZT(Core.AllTrim(RT.Str(G.G_RODCIS)), "Poplatník nemá sankčný úrok");
			return __Usual._NIL;
		}
		string ckon = Core.AllTrim(RT.Str(oSel.FIELDGET(FormFieldSymbols._rodcis1)));
		oSel.Close();

		oDlg1 = new Dialog1(this);
		RT.IVarPut(oDlg1, "Origin", new VO.Point(70, 65));
		RT.IVarPut(oDlg1, "Caption", "Párovanie preplatku so sankčným úrokom");
		RT.__InternalSend(oDlg1, "SetText", new __Usual[] { "Zadaj číslo sankčného úroku" });
		RT.__InternalSend(oDlg1, "SetValue", new __Usual[] { ckon });
		RT.__InternalSend(oDlg1, "show", new __Usual[0]);
		if (__Usual.__InexactEquals(RT.IVarGet(oDlg1, "P_DIALOG1"), "_NAVRAT"))
		{
			RT.IVarPut(oDlg1, "P_DIALOG1", "");
			return __Usual._NIL;
		}

		__Usual kon = RT.Val((string)RT.IVarGet(oDlg1, "P_DIALOG1"));
		cSqlUhrady = "select rodcis1,zvysok from " + (!G.GPenale1 ? "penale" : "penale1") + " where " + G.G_RokPodmienka + " and rodcis=" + Core.AllTrim(RT.Str(G.G_RODCIS));
		cSqlUhrady = cSqlUhrady + " and rodcis1=" + Core.AllTrim(RT.Str(kon));
		cSqlUhrady = cSqlUhrady + " and ks='" + cKs + "'";
		oSel = new VO.SQLSelect(cSqlUhrady, G.oSpojenie1);
		oSel.Execute();
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oSel))
		{
			RT.__InternalSend(Owner, "Rollback", new __Usual[0]);
			return __Usual._NIL;
		}
		if ((bool)oSel.EoF && (bool)oSel.BoF)
		{
			DialogUtils.Functions.OZT(Core.AllTrim(RT.Str(kon)), "Záznam sankčného úroku so zadaným por.číslom sa nenašiel");
			return __Usual._NIL;
		}

		__Float zvysok = (__Float)oSel.FIELDGET(FormFieldSymbols.Remainder);
		oSel.Close();

		if (__Usual.__InexactEquals(RT.Abs(rSprava), zvysok))
		{
			cm = -rSprava;
		}
		else if ((__Float)RT.Abs(rSprava) < zvysok)
		{
			cm = -rSprava;
		}
		else if ((__Float)RT.Abs(rSprava) > zvysok)
		{
			cm = zvysok;
		}

		cDialog = "Por.číslo sankčného úroku:" + RT.Str(kon, 3, 0) + "\n";
		cDialog += "Suma preplatku:" + RT.Str(cm, 14, 2);
		oTextBox = new VO.TextBox(Owner, "Chceš pokračovať v párovaní preplatku ?", cDialog);
		oTextBox.Type = BUTTONYESNO + ICONQUESTIONMARK;

		if (!(oTextBox.Show() == (__Usual)6))
		{
			return __Usual._NIL;
		}
		cReturn = (string)DialogUtils.Functions.ZistiTimeStamp();
		cReturn = (string)RT.SubStr(cReturn, 1, 22) + "01";
		cSqlUhrady = "insert into " + G.G_DBUHRADY + " Values ('" + cReturn + "','";
		cSqlUhrady = cSqlUhrady + RT.DToC(RT.Today()) + "','" + RT.DToC(RT.Today());
		cSqlUhrady = cSqlUhrady + "',' ','" + Core.AllTrim(RT.Str(G.G_RODCIS, 6)) + "','" + SqlText(cPopis) + "'," + RT.StrTran(Core.AllTrim(RT.Str(-cm, 14, 2)), ",", ".");
		cSqlUhrady = cSqlUhrady + ",' ','" + SqlText(cPriezvisko) + "','Párovanie preplatku so sankčným úrokom','" + SqlText(cPrav) + "',' ','E    " + "','DA','DaP','3',"
			+ Core.AllTrim(RT.Str(G.G_RODCIS, 6)) + ",'" + cTmst + "'"
			+ "," + cRODCIS1 + ",0,0,0,'" + cIndKS + "'";
		cSqlUhrady = cSqlUhrady + ",''";
		if (RT.Val(G.G_ROK) >= 2013)
		{
			cSqlUhrady = cSqlUhrady + ",0,0,0";
		}
		__Usual[] aInsert = new __Usual[] { new __Usual((__Usual)cSqlUhrady, true) };
		DialogUtils.Functions.Dopln_InsertIntoUhrady(aInsert);
		cSqlUhrady = (string)aInsert[0];
		cSqlUhrady = cSqlUhrady + ")";
		if (!(bool)RT.__InternalSend(G.oShellOkno, "StmtExec", new __Usual[] { cSqlUhrady }))
		{
			RT.__InternalSend(G.oShellOkno, "Rollback", new __Usual[0]);
			return "";
		}
		else
		{
			RT.__InternalSend(G.oShellOkno, "P_Zurnal", new __Usual[] { cReturn, G.CCODE, G.G_RODCIS, "N", "M", "uhrady", 0 });

			//Na tú istú čiastku sa spravui aj záznam s opačh znzamienkom
			cReturn = (string)RT.SubStr(cReturn, 1, 22) + "02";
			cSqlUhrady = "insert into " + G.G_DBUHRADY + " Values ('" + cReturn + "','";
			cSqlUhrady = cSqlUhrady + RT.DToC(RT.Today()) + "','" + RT.DToC(RT.Today());
			cSqlUhrady = cSqlUhrady + "',' ','" + Core.AllTrim(RT.Str(G.G_RODCIS, 6)) + "','" + SqlText(cPopis) + "'," + RT.StrTran(Core.AllTrim(RT.Str(cm, 14, 2)), ",", ".");
			cSqlUhrady = cSqlUhrady + ",' ','" + SqlText(cPriezvisko) + "','Párovanie preplatku so sankčným úrokom','" + SqlText(cPrav) + "',' ','E    " + "','DA','DaP','7',"
				+ Core.AllTrim(RT.Str(G.G_RODCIS, 6)) + ",'" + cTmst + "'," + Core.AllTrim(RT.Str(kon, 5)) + ",0,0,0,'" + cIndKS + "'";
			cSqlUhrady = cSqlUhrady + ",''";
			if (RT.Val(G.G_ROK) >= 2013)
			{
				cSqlUhrady = cSqlUhrady + ",0,0,0";
			}
			aInsert = new __Usual[] { new __Usual((__Usual)cSqlUhrady, true) };
			DialogUtils.Functions.Dopln_InsertIntoUhrady(aInsert);
			cSqlUhrady = (string)aInsert[0];
			cSqlUhrady = cSqlUhrady + ")";
			if (!(bool)RT.__InternalSend(G.oShellOkno, "StmtExec", new __Usual[] { cSqlUhrady }))
			{
				RT.__InternalSend(G.oShellOkno, "Rollback", new __Usual[0]);
				return "";
			}
			else
			{
				RT.__InternalSend(G.oShellOkno, "P_Zurnal", new __Usual[] { cReturn, G.CCODE, G.G_RODCIS, "N", "M", "uhrady", 0 });
			}
		}
		RT.__InternalSend(Owner, "Commit", new __Usual[0]);
		DialogUtils.Functions.SetTrigger(false);
		RT.__InternalSend(Owner, "AktualizujDovPredpis", new __Usual[] { G.G_RODCIS });
		DialogUtils.Functions.SetTrigger(true);
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	}

	private static string SqlText(string value)
	{
		return value == null ? value : value.Replace("'", "''");
	}
}
