/*
 * Builds the contract edit window and carries the contract-level commands. The constructor creates
 * every control on a fixed numeric ID. If it is opened without a server but with another
 * DataWindow as uExtra, it first takes that window's server, then runs PostInit and keeps the
 * loaded fee in P_PovDan. The menu and button methods hand the window to Lormeza, UTILDZN and
 * Utilities functions. PrepocetDane computes the fee from six area-and-rate rows and either
 * returns it or also writes it into the fee and balance fields.
 */
using XSharp;
using XSharp.Internal;

public partial class ContractWindow : VO.DataWindow
{
	/// <summary>
	/// Fields numbered 1 to 6 form six rows, each with start, end, area, rate and row sum.
	/// PrepocetDane reads the Vymera and sadzba fields of each row and writes its sum field.
	/// </summary>
	private VO.SingleLineEdit oDCp_dan, oDCRODCIS, oDCRODCIS1, oDCPRIEZVISKO, oDCKs, oDCEVC, oDCPREDMET, oDCDruh, oDCVymera, oDCsadzba, oDCuhrp_dan, oDCzvysp_dan, oDCpokuty, oDCuhrpok, oDCzvyspok, oDCspolu, oDCPLATNOD, oDCPLATNDO, oDCpozn, oDCZPnazov, oDCZPico, oDCZPulica, oDCZPmesto, oDCparccislo, oDCplatzml, oDCcelk_cena, oDCperc1, oDCperc2, oDCPOV_EVC, oDCpov_dat, oDCPOV_UCEL, oDCZPico1, oDCZPmesto1, oDCZPnazov1, oDCZPulica1, oDCprev_prav, oDCCis_druh, oDCPopis_druh, oDCOddelenie, oDCDat_podpis, oDCod1, oDCdo1, oDCVymera1, oDCsadzba1, oDCsum1, oDCod2, oDCdo2, oDCVymera2, oDCsadzba2, oDCsum2, oDCod3, oDCdo3, oDCVymera3, oDCsadzba3, oDCsum3, oDCod4, oDCdo4, oDCVymera4, oDCsadzba4, oDCsum4, oDCod5, oDCdo5, oDCVymera5, oDCsadzba5, oDCsum5, oDCod6, oDCdo6, oDCVymera6, oDCsadzba6, oDCsum6;
	private VO.CheckBox oDCprav, oDCKorekcia, oDCDodatok;
	/// <summary>
	/// Assigned once, after PostInit. It keeps p_dan as first loaded, not as later edited.
	/// </summary>
	private __Usual P_PovDan;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public ContractWindow(params __Usual[] x) : base(x)
	{
		// IDs run without gaps from 901 to 973, one per control. Each of the six period rows takes
		// five consecutive IDs, so row 1 uses 944 to 948 and row 6 uses 969 to 973.
		oDCp_dan = new VO.SingleLineEdit(this, 901);
		oDCRODCIS = new VO.SingleLineEdit(this, 902);
		oDCRODCIS1 = new VO.SingleLineEdit(this, 903);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, 904);
		oDCKs = new VO.SingleLineEdit(this, 905);
		oDCprav = new VO.CheckBox(this, 906);
		oDCEVC = new VO.SingleLineEdit(this, 907);
		oDCPREDMET = new VO.SingleLineEdit(this, 908);
		oDCDruh = new VO.SingleLineEdit(this, 909);
		oDCVymera = new VO.SingleLineEdit(this, 910);
		oDCsadzba = new VO.SingleLineEdit(this, 911);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 912);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 913);
		oDCpokuty = new VO.SingleLineEdit(this, 914);
		oDCuhrpok = new VO.SingleLineEdit(this, 915);
		oDCzvyspok = new VO.SingleLineEdit(this, 916);
		oDCspolu = new VO.SingleLineEdit(this, 917);
		oDCPLATNOD = new VO.SingleLineEdit(this, 918);
		oDCPLATNDO = new VO.SingleLineEdit(this, 919);
		oDCpozn = new VO.SingleLineEdit(this, 920);
		oDCZPnazov = new VO.SingleLineEdit(this, 921);
		oDCZPico = new VO.SingleLineEdit(this, 922);
		oDCZPulica = new VO.SingleLineEdit(this, 923);
		oDCZPmesto = new VO.SingleLineEdit(this, 924);
		oDCparccislo = new VO.SingleLineEdit(this, 925);
		oDCplatzml = new VO.SingleLineEdit(this, 926);
		oDCcelk_cena = new VO.SingleLineEdit(this, 927);
		oDCperc1 = new VO.SingleLineEdit(this, 928);
		oDCperc2 = new VO.SingleLineEdit(this, 929);
		oDCPOV_EVC = new VO.SingleLineEdit(this, 930);
		oDCpov_dat = new VO.SingleLineEdit(this, 931);
		oDCPOV_UCEL = new VO.SingleLineEdit(this, 932);
		oDCZPico1 = new VO.SingleLineEdit(this, 933);
		oDCZPmesto1 = new VO.SingleLineEdit(this, 934);
		oDCZPnazov1 = new VO.SingleLineEdit(this, 935);
		oDCZPulica1 = new VO.SingleLineEdit(this, 936);
		oDCprev_prav = new VO.SingleLineEdit(this, 937);
		oDCKorekcia = new VO.CheckBox(this, 938);
		oDCCis_druh = new VO.SingleLineEdit(this, 939);
		oDCPopis_druh = new VO.SingleLineEdit(this, 940);
		oDCOddelenie = new VO.SingleLineEdit(this, 941);
		oDCDat_podpis = new VO.SingleLineEdit(this, 942);
		oDCDodatok = new VO.CheckBox(this, 943);
		oDCod1 = new VO.SingleLineEdit(this, 944);
		oDCdo1 = new VO.SingleLineEdit(this, 945);
		oDCVymera1 = new VO.SingleLineEdit(this, 946);
		oDCsadzba1 = new VO.SingleLineEdit(this, 947);
		oDCsum1 = new VO.SingleLineEdit(this, 948);
		oDCod2 = new VO.SingleLineEdit(this, 949);
		oDCdo2 = new VO.SingleLineEdit(this, 950);
		oDCVymera2 = new VO.SingleLineEdit(this, 951);
		oDCsadzba2 = new VO.SingleLineEdit(this, 952);
		oDCsum2 = new VO.SingleLineEdit(this, 953);
		oDCod3 = new VO.SingleLineEdit(this, 954);
		oDCdo3 = new VO.SingleLineEdit(this, 955);
		oDCVymera3 = new VO.SingleLineEdit(this, 956);
		oDCsadzba3 = new VO.SingleLineEdit(this, 957);
		oDCsum3 = new VO.SingleLineEdit(this, 958);
		oDCod4 = new VO.SingleLineEdit(this, 959);
		oDCdo4 = new VO.SingleLineEdit(this, 960);
		oDCVymera4 = new VO.SingleLineEdit(this, 961);
		oDCsadzba4 = new VO.SingleLineEdit(this, 962);
		oDCsum4 = new VO.SingleLineEdit(this, 963);
		oDCod5 = new VO.SingleLineEdit(this, 964);
		oDCdo5 = new VO.SingleLineEdit(this, 965);
		oDCVymera5 = new VO.SingleLineEdit(this, 966);
		oDCsadzba5 = new VO.SingleLineEdit(this, 967);
		oDCsum5 = new VO.SingleLineEdit(this, 968);
		oDCod6 = new VO.SingleLineEdit(this, 969);
		oDCdo6 = new VO.SingleLineEdit(this, 970);
		oDCVymera6 = new VO.SingleLineEdit(this, 971);
		oDCsadzba6 = new VO.SingleLineEdit(this, 972);
		oDCsum6 = new VO.SingleLineEdit(this, 973);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// PostInit comes after the optional Use, so PostInitPoplatku already sees the list's
		// server.
		PostInit(x);
		P_PovDan = oDCp_dan.Value;	// the fee the form loaded: its bound record takes the edits as the fields are left
	}

	public virtual __Usual PoplZmenaVlastnika(__Usual nRodcis) => Lormeza.Functions.PoplZmenaVlastnika(this, nRodcis);

	// Opened from the shell over the contracts of the year (zmluvy + G_ROK) as the other fee windows: the list's menu
	// reaches the new contract, the edit form, the bulk recalculation (Užívateľ 1, 2) and the owner change (Užívateľ 7);
	// the form saves through SaveContract.
	public override __Usual PostInit(params __Usual[] x) => Lormeza.Functions.PostInitPoplatku(this, x, "[Zmluvy-oprava]");
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	public virtual __Usual Užívateľ__1(params __Usual[] x) => OpenTotalRecalculation(x);
	public virtual __Usual Užívateľ__2(params __Usual[] x) => OpenTotalRecalculationFlagged(x);
	public virtual __Usual Užívateľ__7(params __Usual[] x) => ChangeOwner(x);
	public override __Usual PreValidate(params __Usual[] x) => Lormeza.Functions.PreValidateOpravy(this, true);
	/// <summary>
	/// When SaveContract yields false, OK returns false and F_Návrat is never called, so the window
	/// stays open with its edits.
	/// </summary>
	public override __Usual OK(params __Usual[] x) => (bool)SaveContract() ? Utilities.Functions.F_Návrat(0, this) : false;
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
	/// <summary>
	/// Each call builds a fresh W_OdpadyElberel on this window's Owner and passes it the selection
	/// SelectOkna derives from this window and x.
	/// </summary>
	public virtual __Usual CelkPrepocet(params __Usual[] x) => new Lormeza.W_OdpadyElberel(Owner).CelkPrepocet(UTILDZN.Functions.SelectOkna(this, x));

	/// <summary>The rent of the contract: area x rate of each of the six periods, their total less what is paid (no file holds the rule).</summary>
	public virtual __Usual PrepocetDane(params __Usual[] x)
	{
		var aObdobia = new[] { (oDCVymera1, oDCsadzba1, oDCsum1), (oDCVymera2, oDCsadzba2, oDCsum2), (oDCVymera3, oDCsadzba3, oDCsum3), (oDCVymera4, oDCsadzba4, oDCsum4), (oDCVymera5, oDCsadzba5, oDCsum5), (oDCVymera6, oDCsadzba6, oDCsum6) };
		__Usual nDan = 0;
		// Sums the EuroOdsekni result of area times rate over all six rows. Empty rows still take
		// part.
		foreach (var o in aObdobia) nDan += UTILDZN.Functions.EuroOdsekni(o.Item1.Value * o.Item2.Value);
		// Any non-NIL first argument turns this into a pure query: the total is returned and no
		// control is written.
		if (x.Length > 0 && !x[0].IsNil) return nDan;
		// Worked case: if the six rounded products are 50, 24 and four zeros, nDan is 74. With
		// uhrp_dan 30, zvysp_dan becomes 44, and with zvyspok 5, spolu becomes 49.
		foreach (var o in aObdobia) o.Item3.Value = UTILDZN.Functions.EuroOdsekni(o.Item1.Value * o.Item2.Value);
		oDCp_dan.Value = nDan;
		oDCzvysp_dan.Value = nDan - oDCuhrp_dan.Value;
		// Reads zvysp_dan back after the line above, so spolu always uses the freshly computed
		// balance.
		oDCspolu.Value = oDCzvysp_dan.Value + oDCzvyspok.Value;
		return nDan;
	}
}
