/*
 * Opens shell windows for tax payments: the bulk payment dialog after setting the shared payment
 * globals, a code-list window for a named table, and the payment browser for the current payer.
 */
using XSharp;
using static Global.Functions;

public partial class ShellOkno
{
	/// <summary>Bulk payments (W_UHRADY) of the fee shown (G_INDKS), all payment areas.</summary>
	public virtual __Usual PaymentsDialog()
	{
		// The four globals are set before the dialog is created, and they keep these values after
		// it closes.
		G_KSYMBOL = G_INDKS[0];
		G_KSUHRADYDZN2013 = (string)KontrUhrady.Functions.Nastav_G_KSUHRADYDZN2013();
		G_KSPodmienkaIbaKSUhrady = "kspopl";
		G_Okruh = "okruh='DA'";
		var oOkno = new global::PaymentsDialog(this);
		oOkno.Show();
		return oOkno;
	}

	private __Usual Ciselnik(string cTabulka, string cNazov)
	{
		var oOkno = new W_CiselnikOkno(this);
		// The table is set first, then the caption, the browser and the list, and the window is
		// shown only after the list is filled.
		oOkno.NastavTyp(cTabulka);
		oOkno.AktualizujText(cNazov);
		oOkno.PripravBrowser();
		oOkno.NaplnCiselnikZoznam();
		oOkno.Show();
		return oOkno;
	}

	/// <summary>The prescriptions and instalments of the current payer (G_RODCIS, asked for when none) for the fee shown (G_INDKS).</summary>
	public virtual __Usual InfoBrowserUhr()
	{
		if (XSharp.RT.Functions.Empty(G_RODCIS))
		{
			new Dialog(this).Show();
			if (XSharp.RT.Functions.Empty(G_RODCIS)) return __Usual._NIL;
		}
		// ks and rok are bound as parameters. When no CISPOPL row matches, an empty kspopl is
		// passed on.
		var oSel = new VO.SQLSelect("select kspopl from " + SQL_UCTZDROJ + ".dbo.CISPOPL where ks=? and rok=?", oSpojenie1);
		oSel.Execute(G_INDKS[0], G_ROK);
		string cKsPopl = oSel.EoF ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oSel.FieldGet(1)));
		oSel.Close();
		return KontrUhrady.Functions.InfoBrowserUhrInit(oSpojenie1, G_ROK, XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(G_RODCIS)), SQL_DATABAZA, G_PRIEZV, cKsPopl, G_INDKS[0], this);
	}

	public virtual __Usual Číselník_VZN() => Ciselnik("CISVZN", "VZN");

	public virtual __Usual Číselník_bankových_účtov() => Ciselnik("CISBANUCET", "Bankové účty");
}
