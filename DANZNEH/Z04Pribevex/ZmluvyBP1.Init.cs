using System;
using System.Linq;
using System.Reflection;
using XSharp;
using XSharp.Internal;
using VO;

// The controls of the rental contract form (its designer piece stands, renamed, as ContractWindow): the constructor creates each
// with its id of ContractPaymentOneControls (ZMLUVYBP1_<NAME>) where that class has one, else by its name.
public partial class ZmluvyBP1
{
	protected SingleLineEdit oDCRODCIS, oDCRODCIS1, oDCPRIEZVISKO, oDCKs, oDCEVC, oDCPLATNOD, oDCPLATNDO, oDCAKTOD, oDCAKTDO,
		oDCp_dan, oDCnajom1, oDCsluzby1, oDCmesiac1, oDCnajom2, oDCsluzby2, oDCmesiac2, oDCnajom3, oDCsluzby3, oDCmesiac3, oDCnajom4,
		oDCsluzby4, oDCmesiac4, oDCnajom5, oDCsluzby5, oDCmesiac5, oDCnajom6, oDCsluzby6, oDCmesiac6, oDCnajom7, oDCsluzby7,
		oDCmesiac7, oDCnajom8, oDCsluzby8, oDCmesiac8, oDCnajom9, oDCsluzby9, oDCmesiac9, oDCnajom10, oDCsluzby10, oDCmesiac10,
		oDCnajom11, oDCsluzby11, oDCmesiac11, oDCnajom12, oDCsluzby12, oDCmesiac12, oDCuhrp_dan, oDCzvysp_dan, oDCpokuty, oDCuhrpok,
		oDCzvyspok, oDCspolu, oDCpozn, oDCulava, oDCulava_perc, oDCVS, oDCmeno_naj, oDCdatnar_n, oDCpozn_naj, oDCmeno_naj1,
		oDCdatnar_n1, oDCpozn_naj1, oDCmeno_naj2, oDCdatnar_n2, oDCpozn_naj2, oDCmeno_naj3, oDCdatnar_n3, oDCpozn_naj3, oDCmeno_naj4,
		oDCdatnar_n4, oDCpozn_naj4, oDCmeno_byt, oDCdatnar_b, oDCvztah_byt, oDCpozn_byt, oDCmeno_byt1, oDCdatnar_b1, oDCvztah_byt1,
		oDCpozn_byt1, oDCmeno_byt2, oDCdatnar_b2, oDCvztah_byt2, oDCpozn_byt2, oDCmeno_byt3, oDCdatnar_b3, oDCvztah_byt3, oDCpozn_byt3,
		oDCmeno_byt4, oDCdatnar_b4, oDCvztah_byt4, oDCpozn_byt4, oDCep_dan, oDCeuhrp_dan, oDCespolu;
	protected CheckBox oDCprav, oDCKorekcia;
	protected ComboBox oDCpov_ucel, oDCpredmet;
	protected object oAktBrowser;
	protected bool BolaZmena;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public ZmluvyBP1(params __Usual[] x) : base(x)
	{
		foreach (var f in typeof(ZmluvyBP1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(f => typeof(Control).IsAssignableFrom(f.FieldType)))
		{
			string cName = f.Name.Substring(3);
			var oId = typeof(Z04_Pribevex.ContractPaymentOneControls).GetField("ZMLUVYBP1_" + cName.ToUpperInvariant(), BindingFlags.Static | BindingFlags.NonPublic);
			__Usual xId = oId != null ? (__Usual)(int)oId.GetValue(null) : (__Usual)cName;
			f.SetValue(this, Activator.CreateInstance(f.FieldType, new object[] { new __Usual[] { new __Usual(this), xId } }));
		}
		if (!XSharp.RT.Functions.IsNil(Window.Arg(x, 3))) DialogControlIds.Functions.NaplnG_Zmluvy();	// the purposes and subjects of contracts
		oDCpov_ucel.FillUsing(Global.Functions.G_ZMLUVY);
		oDCpredmet.FillUsing(Global.Functions.G_CIS_ROZNE);
		PostInit(x);
	}

	/// <summary>Without uExtra the list of the rental contracts (ZMLUVYNAJB of the year), with uExtra (that list) the form of its current row.</summary>
	public override __Usual PostInit(params __Usual[] x)
	{
		__Usual uExtra = Window.Arg(x, 3);
		if (uExtra.IsNil)
		{
			Caption = "[Zmluvy]";
			Menu = new Z_UPDATEMENU();
			oAktBrowser = this;	// the list is the browser its own Opustiť works on
			if (Window.Arg(x, 2).IsNil) Use(Global.Functions.OtvorPoplatok("ZMLUVYNAJB", "NAJB"));
			return ViewTable();
		}
		// the form is filled from the list's row, not bound to its server (as the other fee forms): UpdZmluvy journals a rent
		// that differs from the row's
		oAktBrowser = __Usual.ToObject(uExtra);
		ViewForm();
		Menu = new UHRMENU();
		Caption = "[Zmluvy-oprava]";
		return NaplnZmluvy1();
	}

	/// <summary>A field of the form left after a change marks the contract changed (OK journals a changed rent, Opustiť asks), as in
	/// the other fee forms; no file gives a rule for the rent, so p_dan and spolu stay as typed.</summary>
	public override __Usual PreValidate(params __Usual[] x)
	{
		base.PreValidate();
		if (__Usual.__InexactEquals(Caption, "[Zmluvy-oprava]")) BolaZmena = true;
		return __Usual._NIL;
	}

	/// <summary>The form of the list's current row.</summary>
	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		var oOprava = new ZmluvyBP1(Owner, __Usual._NIL, __Usual._NIL, this);
		oOprava.Show();
		return oOprava;
	}

	/// <summary>A blank contract of the list's payer (his next rodcis1), journaled; its form opens (the edit form shows it, which its OK writes).</summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		XSharp.RT.Functions.Send(Owner, "ZistiIdentUdaje", Global.Functions.G_INDKS[0]);	// the contracts' code, also for a first contract
		if (UTILDZN.Functions.NovaVetaZoznamu(this, n => Z04_Pribevex.Functions.InsZmluvy(n)).Length == 0) return __Usual._NIL;
		return oAktBrowser == this ? Rôzne_Oprava() : NaplnZmluvy1();
	}
}
