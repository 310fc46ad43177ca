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
	public virtual __Usual OpenSub_PesOkno(__Usual nId, __Usual cCinnost)
	{
		var oOkno = new Sub_PesOkno(Owner, __Usual._NIL, __Usual._NIL, this);
		Send(oOkno, "Otvor", nId, cCinnost);
		return oOkno;
	}
}
