using XSharp;
using static Global.Functions;

/// <summary>The shell's "Poplatky" items of the waste, sewage and contract windows of the municipality builds.</summary>
public partial class ShellOkno_external_class
{
	/// <summary>Opens the fee window cTrieda over the current payer's rows of the table cFormat of the year, with the rates cSkratka.</summary>
	public virtual __Usual OtvorPoplatok(string cTrieda, string cFormat, string cSkratka)
	{
		G_FORMAT_BEZ_ROK = new[] { cFormat };
		G_FORMAT = new[] { cFormat + (G_ROK == "2011" ? "" : G_ROK) };
		FORMATNAME = G_FORMAT[0];
		UnicavoFilter = "";	// a list's Filter is that list's, as the shell's other fee openings (OtvorFormat) clear it
		// the fee's constant symbol from the accounting code list of the year: the code of the fee shown (the register's checks), new rows get it
		NastavKS(G_KSYMBOL = KsPoplatku(cFormat));
		if (cSkratka != null && !(bool)NaplnKoef(cSkratka))
		{
			return false;
		}
		Lormeza.Functions.cTriedaOkna = cTrieda;
		__Usual oOkno = Lormeza.Functions.F_OpenPoplatokOkno(POMOCNE.Functions.CelkovyPohlad(), G_FORMAT[0], true, __Usual._NIL, true);
		// the list's caption names the fee, as the edit forms' "[Odpady-oprava]" do
		if (__Usual.ToObject(oOkno) is VO.Window oZoznam) oZoznam.Caption = cFormat == "stocne" ? "[Stočné]" : "[" + UTILDZN.Functions.PrveVelke(cFormat) + "]";
		return oOkno;
	}

	public virtual __Usual W_OdpadyBeltabex() => OtvorPoplatok("W_OdpadyBeltabex", "odpady", "SMK");
	public virtual __Usual W_OdpadyDorvelix() => OtvorPoplatok("W_OdpadyDorvelix", "odpady", "SMK");
	public virtual __Usual W_OdpadyDraroTor() => OtvorPoplatok("W_OdpadyDraroTor", "odpady", "SMK");
	public virtual __Usual W_OdpadyDratadex() => OtvorPoplatok("W_OdpadyDratadex", "odpady", "SMK");
	public virtual __Usual W_OdpadyDravelin() => OtvorPoplatok("W_OdpadyDravelin", "odpady", "SMK");
	public virtual __Usual W_OdpadyElberel() => OtvorPoplatok("W_OdpadyElberel", "odpady", "SMK");
	public virtual __Usual W_OdpadyEvlaDor() => OtvorPoplatok("W_OdpadyEvlaDor", "odpady", "SMK");
	public virtual __Usual W_OdpadyPrinomex() => OtvorPoplatok("W_OdpadyPrinomex", "odpady", "SMK");
	public virtual __Usual W_OdpadyWeldator() => OtvorPoplatok("W_OdpadyWeldator", "odpady", "SMK");
	public virtual __Usual W_StocneBeltabex() => OtvorPoplatok("W_StocneBeltabex", "stocne", "SME");
	public virtual __Usual W_StocneDratadex() => OtvorPoplatok("W_StocneDratadex", "stocne", "SME");
	public virtual __Usual W_StocneDravelin() => OtvorPoplatok("W_StocneDravelin", "stocne", "SME");
	public virtual __Usual W_StocneElberel() => OtvorPoplatok("W_StocneElberel", "stocne", "SME");
	public virtual __Usual W_StocneEvlaDor() => OtvorPoplatok("W_StocneEvlaDor", "stocne", "SME");
	public virtual __Usual W_ZmluvyTorrolin() => OtvorPoplatok("W_ZmluvyTorrolin", "zmluvy", "ZML");
	public virtual __Usual ContractWindow() => OtvorPoplatok("ContractWindow", "zmluvy", null);
}
