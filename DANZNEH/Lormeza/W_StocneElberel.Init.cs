/*
 * Creates the controls of a Stocne form with fixed ids and binds the calling list's server when
 * the form is opened for editing. It then chooses the edit-form menu and caption, or the list
 * menu, before PostInit runs. _Návrat, EnableSto, OK and leaving delegate to shared functions that
 * receive the window.
 */
using XSharp;
using XSharp.Internal;

public partial class W_StocneElberel : VO.DataWindow
{
	private VO.SingleLineEdit oDCvodne, oDCuhrpok, oDCvodne2, oDCvodne1, oDCstocne, oDCstocne1, oDCstocne2, oDCstocne3, oDCObdobieOd1, oDCObdobieDo1, oDCObdobieOd2, oDCObdobieDo2, oDCmnozstvo, oDCmnozstvo_zumpa, oDCsadzba_zumpa, oDCspolu, oDCspolu_zumpa, oDCzvyspok, oDCvodsto, oDCvodsto1, oDCvodsto2, oDCvodsto3, oDCmnozstvo1, oDCPokuty, oDCkonstav, oDCkonstav3, oDCpocet, oDCpocet3, oDCpocstav, oDCkonstav2, oDCpocet2, oDCkonstav1, oDCpocet1, oDCPocMesiacov1, oDCPocMesiacov2, oDCP_DAN, oDCzvysp_dan, oDCuhrp_dan, oDCtxtPocetOsob;
	private VO.CheckBox oDCKorekcia;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_StocneElberel(params __Usual[] x) : base(x)
	{
		// The ids are the fixed numbers 901 to 940, one per control in creation order; the single
		// check box takes 904.
		oDCvodne = new VO.SingleLineEdit(this, 901);
		oDCuhrpok = new VO.SingleLineEdit(this, 902);
		oDCvodne2 = new VO.SingleLineEdit(this, 903);
		oDCKorekcia = new VO.CheckBox(this, 904);
		oDCvodne1 = new VO.SingleLineEdit(this, 905);
		oDCstocne = new VO.SingleLineEdit(this, 906);
		oDCstocne1 = new VO.SingleLineEdit(this, 907);
		oDCstocne2 = new VO.SingleLineEdit(this, 908);
		oDCstocne3 = new VO.SingleLineEdit(this, 909);
		oDCObdobieOd1 = new VO.SingleLineEdit(this, 910);
		oDCObdobieDo1 = new VO.SingleLineEdit(this, 911);
		oDCObdobieOd2 = new VO.SingleLineEdit(this, 912);
		oDCObdobieDo2 = new VO.SingleLineEdit(this, 913);
		oDCmnozstvo = new VO.SingleLineEdit(this, 914);
		oDCmnozstvo_zumpa = new VO.SingleLineEdit(this, 915);
		oDCsadzba_zumpa = new VO.SingleLineEdit(this, 916);
		oDCspolu = new VO.SingleLineEdit(this, 917);
		oDCspolu_zumpa = new VO.SingleLineEdit(this, 918);
		oDCzvyspok = new VO.SingleLineEdit(this, 919);
		oDCvodsto = new VO.SingleLineEdit(this, 920);
		oDCvodsto1 = new VO.SingleLineEdit(this, 921);
		oDCvodsto2 = new VO.SingleLineEdit(this, 922);
		oDCvodsto3 = new VO.SingleLineEdit(this, 923);
		oDCmnozstvo1 = new VO.SingleLineEdit(this, 924);
		oDCPokuty = new VO.SingleLineEdit(this, 925);
		oDCkonstav = new VO.SingleLineEdit(this, 926);
		oDCkonstav3 = new VO.SingleLineEdit(this, 927);
		oDCpocet = new VO.SingleLineEdit(this, 928);
		oDCpocet3 = new VO.SingleLineEdit(this, 929);
		oDCpocstav = new VO.SingleLineEdit(this, 930);
		oDCkonstav2 = new VO.SingleLineEdit(this, 931);
		oDCpocet2 = new VO.SingleLineEdit(this, 932);
		oDCkonstav1 = new VO.SingleLineEdit(this, 933);
		oDCpocet1 = new VO.SingleLineEdit(this, 934);
		oDCPocMesiacov1 = new VO.SingleLineEdit(this, 935);
		oDCPocMesiacov2 = new VO.SingleLineEdit(this, 936);
		oDCP_DAN = new VO.SingleLineEdit(this, 937);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 938);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 939);
		oDCtxtPocetOsob = new VO.SingleLineEdit(this, 940);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// As the windows with a PostInit do: a list has the update menu, an edit form the form menu and its caption.
		if (x.Length > 3 && !x[3].IsNil)
		{
			// A fourth argument holding the list window gives UHRMENU and the caption. With no
			// fourth argument, or a NIL one, Z_UPDATEMENU is used. This test ignores x[2], unlike
			// the Use test above.
			Menu = new UHRMENU();
			Caption = "[Stočné-oprava]";
		}
		else
		{
			Menu = new Z_UPDATEMENU();
		}
		// PostInit runs only after the menu and caption are settled.
		PostInit(x);
	}

	/// <summary>
	/// When called with no arguments, NIL is passed to F_Návrat in place of the first argument.
	/// </summary>
	public virtual __Usual _Návrat(params __Usual[] x) => Utilities.Functions.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);

	public virtual __Usual EnableSto() => Lormeza.Functions.Odomkni(this);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
