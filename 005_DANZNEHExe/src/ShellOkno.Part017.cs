using XSharp;
using static Global.Functions;

public partial class ShellOkno
{
	/// <summary>Bulk payments (W_UHRADY) of the fee shown (G_INDKS), all payment areas.</summary>
	public virtual __Usual PaymentsDialog()
	{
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
		oOkno.NastavTyp(cTabulka);
		oOkno.AktualizujText(cNazov);
		oOkno.PripravBrowser();
		oOkno.NaplnCiselnikZoznam();
		oOkno.Show();
		return oOkno;
	}

	public virtual __Usual Číselník_VZN() => Ciselnik("CISVZN", "VZN");

	public virtual __Usual Číselník_bankových_účtov() => Ciselnik("CISBANUCET", "Bankové účty");
}
