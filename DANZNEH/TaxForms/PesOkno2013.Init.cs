using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class PesOkno2013 : DataWindow
{
	protected Font oFont;

	/// <summary>PesOkno2013(oOwner, iCtlID, oServer, uExtra): uExtra is the list whose record an edit form shows.</summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PesOkno2013(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this);
		// the buttons of the list of dogs run the methods of their names in the window editor
		foreach (var (oTlacidlo, cMeno) in new[] { (DeleteSubButton, "btnsubVymaz"), (ChangeSubButton, "btnSubZmena") })
		{
			oTlacidlo.HyperLabel = new HyperLabel(new __Symbol(cMeno));
			oTlacidlo.Caption = cMeno;
		}
		Menu = new UHRMENU();
		Caption = "[Pes]";
		auStruct = new __Array(new __Usual[] { "id", "tmst", "porcis", "rodcis", "rodcis1", "priezvisko", "znamka", "chovpr", "druh", "typ_majit",
			"meno_psa", "farba", "dat_narpsa", "cip", "drzanie_od", "pohlavie", "zvlastne_znam", "datumod", "datumdo", "sadzba", "predpis",
			"dodvymer", "splatka", "skusky", "predpis1", "datumodhl", "orientcislo", "vek", "poznamka", "datohlas", "kastracia", "utulok_od",
			"ulavaperc", "ulava", "aktualny" });
		if (x.Length > 3 && __Usual.ToObject(x[3]) is DataWindow oZoznam)
		{
			oAktBrowser = oZoznam;
			((DataWindow)this).oAktBrowser = oZoznam;
		}
		NaplnCmbDovUhryz();
	}

	/// <summary>The edit form: shows the list's record with its dogs and recalculates the tax.</summary>
	public virtual __Usual EnablePesOkno(params __Usual[] x)
	{
		Caption = "[Pes-oprava]";
		ViewAs(ColumnSymbols._formview);
		NaplnPesOkno();
		PreValidate();
		return this;
	}

	/// <summary>The list's server: the edit form, made without one, works on its list's rows.</summary>
	private object ServerZoznamu() => __Usual.ToObject(oAktBrowser == null ? Server : IVarGet(oAktBrowser, "server"));

	/// <summary>The list read again on the row cTmst (its current row when empty); the edit form then shows that row, which OK writes.</summary>
	private __Usual Znova(__Usual cTmst)
	{
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser ?? this);
		return oAktBrowser == null ? this : EnablePesOkno();
	}

	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		ViewAs(ColumnSymbols._browseview);
		return StavRiadok();
	}

	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(ColumnSymbols._formview);
		return StavRiadok();
	}

	public virtual __Usual _Návrat(params __Usual[] x) => UTILDZN.Functions.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);

	/// <summary>Opens the dog nId of the record's list of dogs (cCinnost "Zmena"/"Pridaj"/...).</summary>
	public virtual __Usual OpenSub_PesOkno(__Usual nId, __Usual cCinnost) => new PolozkaOkno("sub_PES" + Global.Functions.G_ROK, P_MainTMST, nId, AsString(cCinnost),
		IVarGet(oAktBrowser, "server"), new[] { "znamka", "meno_psa", "druh", "pohlavie", "farba", "dat_narpsa", "cip", "datumod", "datumdo", "sadzba", "predpis", "ulavaperc", "poznamka" },
		() => { bBrowserPesView(P_MainTMST); PreValidate(); });

	/// <summary>The dog chosen in the list of dogs opened for cCinnost.</summary>
	private __Usual OpenVybratyPes(string cCinnost)
	{
		int n = (int)oDCbBrowserPes.SelectionFirstRow();
		if (n < 1 || n > Global.Functions.auData.Length) return UTILDZN.Functions.OZT("Upozornenie", "Žiadny riadok nebol označený");
		return OpenSub_PesOkno(((IIndexer)Global.Functions.auData[n - 1])[0], cCinnost);
	}

	public virtual __Usual btnsubPridaj(params __Usual[] x) => OpenSub_PesOkno(0, "Pridaj");
	public virtual __Usual btnSubZmena(params __Usual[] x) => OpenVybratyPes("Zmena");
	public virtual __Usual btnsubVymaz(params __Usual[] x) => OpenVybratyPes("Vymazanie");
	public virtual __Usual btnsubKopia(params __Usual[] x) => OpenVybratyPes("Kopia");
	public virtual __Usual btnSubZanik(params __Usual[] x) => OpenVybratyPes("Zánik");

	/// <summary>The list of bite reasons (Ciselnik "DOVOD") that the reason combo offers.</summary>
	public virtual __Usual btnEditDovod(params __Usual[] x)
	{
		TaxForms.Functions.Ciselnik = "DOVOD";
		var oOkno = new TaxForms.W_DovodUhryz2013(Owner);
		oOkno.Show();
		return oOkno;
	}
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
