public class DataWindow_external_class : VO.DataWindow {
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual HelpPreOkno(params XSharp.__Usual[] _p) {
		string k = (string)(Global.Functions.G_FORMAT[0] + "\r\n" + "\r\n");
		Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
		XSharp.RT.Functions.Send(Global.Functions.oInfoPanel, "napln", "Help", k);
		XSharp.RT.Functions.Send(Global.Functions.oInfoPanel, "show");
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "oSource", "nResourceID", "nDialogStyle" })]
	public DataWindow_external_class(params XSharp.__Usual[] _p) : base(_p) { }
}

public partial class ShellOkno_external_class : ShellOkno {
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual W_Alkohol(params XSharp.__Usual[] _p) {
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual W_Ubyt(params XSharp.__Usual[] _p) {
		return Z04_Pribevex.Functions.UBYTKAP();	// the payer's rows of the accommodation fee (UBYTKAP<rok>) in W_Ubyt
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual W_Verej(params XSharp.__Usual[] _p) {
		this.NaplnKoef("VER", XSharp.__Usual._NIL, true);
		UTILDZN.Functions.NaplnCisVerej();
		return new global::W_Verej(this);
	}

	/// <summary>036's version of the public-space window (W_Verej under its field names) opens with the same rates.</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual W_VerejJalmetia(params XSharp.__Usual[] _p) {
		this.NaplnKoef("VER", XSharp.__Usual._NIL, true);
		UTILDZN.Functions.NaplnCisVerej();
		return new global::W_VerejJalmetia(this);
	}

	private static string SqlText(string value) {
		return value == null ? value : value.Replace("'", "''");
	}

	private static string SqlText(XSharp.__Usual value) {
		return SqlText((string)value);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "ptmst", "pRC", "ppriezv", "pmeno", "ptitul", "pulica", "ppsc", "pmesto", "pstatt" })]
	public virtual XSharp.__Usual InsEvidPopl(params XSharp.__Usual[] _p) {
		int count = _p == null ? 0 : _p.Length;
		XSharp.__Usual ptmst   = count < 1 ? XSharp.__Usual._NIL : _p[0];
		XSharp.__Usual prc     = count < 2 ? XSharp.__Usual._NIL : _p[1];
		XSharp.__Usual ppriezv = count < 3 ? XSharp.__Usual._NIL : _p[2];
		XSharp.__Usual pmeno   = count < 4 ? XSharp.__Usual._NIL : _p[3];
		XSharp.__Usual ptitul  = count < 5 ? XSharp.__Usual._NIL : _p[4];
		XSharp.__Usual pulica  = count < 6 ? XSharp.__Usual._NIL : _p[5];
		XSharp.__Usual ppsc    = count < 7 ? XSharp.__Usual._NIL : _p[6];
		XSharp.__Usual pmesto  = count < 8 ? XSharp.__Usual._NIL : _p[7];
		XSharp.__Usual pstatt  = count < 9 ? XSharp.__Usual._NIL : _p[8];
		string cPom;
		VO.SQLSelect oSelect;
		int iRc;

		cPom = "select SelectInt=Max(rodcis+1) from evidpopl where rodcis+1 < " + Global.Functions.G_NEZNAMY_0;
		cPom += " and rodcis+1 not IN (select rodcis from evidpopl)";
		oSelect = new VO.SQLSelect(cPom, Global.Functions.oSpojenie1);
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSelect)) {
			return 0;
		}
		if (XSharp.RT.Functions.IsNil(oSelect.FIELDGET(new XSharp.__Symbol("SELECTINT")))) {
			UTILDZN.Functions.OZT("Chyba pri hľadaní maxrodcis v Evidpopl", cPom);
			return 0;
		}
		iRc = (int)oSelect.FIELDGET(new XSharp.__Symbol("SELECTINT"));
		oSelect.Close();
		oSelect.Close();

		cPom = "insert into evidpopl values(";
		cPom += "'" + SqlText(ptmst) + "'";
		cPom += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(iRc));	//rodcis
		cPom += ",'','" + SqlText(pmeno) + "','" + SqlText(ptitul) + "'";
		cPom += ",'" + SqlText(pulica) + "',0,'" + SqlText(ppsc) + "','" + SqlText(pmesto) + "','" + SqlText(pstatt) + "'";
		//udaje z vin
		cPom += ",'',''";
		// podpis, znacka,lic_cislo
		cPom += ",'','','','',''";
		//Pobyt, Kod
		cPom += ",'',''";
		// Adr  Pod, Adr_post
		cPom += ",'','',''";
		//rod_cislo,Def,
		if (XSharp.Core.Functions.At("rcico", Global.Functions.G_DAP_GDPR) != 0) {
			cPom += ",'',[" + Global.Functions.GCryptZdroj + "].[dbo].[Crypt]('" + SqlText(prc) + "',31),'.F.'";
		} else {
			cPom += ",'','" + SqlText(prc) + "','.F.'";
		}
		cPom += ",0,0,0,0,0,0,0,0,";
		cPom += "0,0,0,0,0,0,0,0,0,'2010','" + SqlText(ppriezv) + "',0,0,0,0,0,1,0,0,0";  // Druh_pop_vin
		cPom += ",0";														// LEN_ZIV
		cPom += ",'','',0,'','',''"; // Zd_hodn, Zd_hod_m, Zd_hodn_v,Chr_urad, Chr_umist ,Chr_polo
		cPom += ",0,0,'',0"; // Vek,Neposluch
		cPom += ",''"; 		// KCPST
		cPom += ",'',''";    // KC_VJ	KC_REAL
		cPom += ",''";		// Adr_s
		cPom += ",'',''";    // mob_tel	Email
		cPom += ",'','',''";    // fakturacna_adresa
		cPom += ")";

		if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cPom)) {
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return 0;
		}
		XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
		return iRc;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual InsPriestupky(params XSharp.__Usual[] _p) {
		string cPom, cTimestamp;
		VO.SQLSelect oSel;
		bool ok;

		cTimestamp = (string)UTILDZN.Functions.ZistiTimeStamp();

		cPom = (string)("select POcetViet=Max(rodcis1) from " + Global.Functions.G_FORMAT[0] + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)));
		oSel = new VO.SQLSelect(cPom, Global.Functions.oSpojenie1);
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel)) {
			return "";
		}
		int nPocetViet;
		if (XSharp.RT.Functions.IsNil(oSel.FIELDGET(new XSharp.__Symbol("POCETVIET")))) {
			nPocetViet = 0;
		} else {
			nPocetViet = (int)(oSel.FIELDGET(new XSharp.__Symbol("POCETVIET")) + 1);
		}
		oSel.Close();


		cPom = (string)("Select max(davka) as davka from " + Global.Functions.G_FORMAT[0] + "");
		oSel = new VO.SQLSelect(cPom, Global.Functions.oSpojenie1);
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel)) {
			return "";
		}
		int nDavka;
		if (XSharp.RT.Functions.IsNil(oSel.FIELDGET(new XSharp.__Symbol("DAVKA")))) {
			nDavka = 1;
		} else {
			nDavka = (int)(oSel.FIELDGET(new XSharp.__Symbol("DAVKA")) + 1);
		}
		oSel.Close();




		cPom = (string)("insert into " + Global.Functions.G_FORMAT[0] + " Values (");
		cPom += "'" + cTimestamp + "'";
		cPom += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + "";
		cPom += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPocetViet, 5)) + "";
		cPom += ",'" + SqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "'";
		cPom += ",'" + SqlText(Global.Functions.G_KSYMBOL) + "'";
		cPom += ",'.F.'";
		cPom += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nDavka)) + "";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",0";
		cPom += ",''";
		cPom += ",0";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",''";
		cPom += ",0";
		cPom += ",0";
		cPom += ",0";
		cPom += ",0";
		cPom += ",''";
		cPom += ",''";
		cPom += ",'" + SqlText(Global.Functions.SQL_KOD_LOGIN) + "'";
		cPom += ",'" + SqlText(Global.Functions.G_KODY_KOMENTAR_INI) + "'";
		cPom += ",0";
		cPom += ",''";
		cPom += ",''";
		cPom += ")";


		ok = (bool)this.StmtExec(cPom);

		if (!ok) {
			return "";
		}


		this.P_Zurnal(cTimestamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "Priestupky", 0);

		return cTimestamp;
	}
}
