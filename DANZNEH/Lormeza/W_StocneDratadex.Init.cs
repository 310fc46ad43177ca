/*
 * Creates the controls of a Stocne form and binds the calling list's server when the form is
 * opened for editing. It then sets the menu, and for an edit form the caption, before calling
 * PostInit. Whether a fourth constructor argument is present decides between the edit-form menu
 * and the list menu. _Návrat, EnableSto, OK and leaving hand the window to shared functions.
 */
using XSharp;
using XSharp.Internal;

public partial class W_StocneDratadex : VO.DataWindow
{
	private VO.CheckBox oDCKorekcia, oDCsctk;
	private VO.SingleLineEdit oDCvodne, oDCvodne1, oDCvodne2, oDCvodne3, oDCstocne, oDCstocne1, oDCstocne2, oDCstocne3, oDCvodsto, oDCvodsto1, oDCvodsto2, oDCvodsto3, oDCPlatVodne1, oDCkonstav, oDCkonstav3, oDCpocet, oDCpocet3, oDCpocstav, oDCPlatVodne2, oDCkonstav2, oDCpocet2, oDCPlatVodne3, oDCkonstav1, oDCpocet1, oDCPlatVodne4, oDCPlatStocne1, oDCPlatStocne2, oDCPlatStocne3, oDCPlatStocne4, oDCP_DAN, oDCzvysp_dan, oDCuhrp_dan, oDCzvyspok, oDCPokuty, oDCuhrpok, oDCspolu;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_StocneDratadex(params __Usual[] x) : base(x)
	{
		// Most ids come from Z23_pelnevik.FormControlIds. oDCvodne3 and the PlatVodne and
		// PlatStocne edits take the fixed numbers 901 to 909, in creation order.
		oDCKorekcia = new VO.CheckBox(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_KOREKCIA);
		oDCvodne = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODNE);
		oDCvodne1 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODNE1);
		oDCvodne2 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODNE2);
		oDCvodne3 = new VO.SingleLineEdit(this, 901);
		oDCstocne = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_STOCNE);
		oDCstocne1 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_STOCNE1);
		oDCstocne2 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_STOCNE2);
		oDCstocne3 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_STOCNE3);
		oDCvodsto = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODSTO);
		oDCvodsto1 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODSTO1);
		oDCvodsto2 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODSTO2);
		oDCvodsto3 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_VODSTO3);
		oDCPlatVodne1 = new VO.SingleLineEdit(this, 902);
		oDCkonstav = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_KONSTAV);
		oDCkonstav3 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_KONSTAV3);
		oDCpocet = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_POCET);
		oDCpocet3 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_POCET3);
		oDCpocstav = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_POCSTAV);
		oDCPlatVodne2 = new VO.SingleLineEdit(this, 903);
		oDCkonstav2 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_KONSTAV2);
		oDCpocet2 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_POCET2);
		oDCPlatVodne3 = new VO.SingleLineEdit(this, 904);
		oDCkonstav1 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_KONSTAV1);
		oDCpocet1 = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_POCET1);
		oDCPlatVodne4 = new VO.SingleLineEdit(this, 905);
		oDCPlatStocne1 = new VO.SingleLineEdit(this, 906);
		oDCPlatStocne2 = new VO.SingleLineEdit(this, 907);
		oDCPlatStocne3 = new VO.SingleLineEdit(this, 908);
		oDCPlatStocne4 = new VO.SingleLineEdit(this, 909);
		oDCsctk = new VO.CheckBox(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_SCTK);
		oDCP_DAN = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_P_DAN);
		oDCzvysp_dan = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_ZVYSP_DAN);
		oDCuhrp_dan = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_UHRP_DAN);
		oDCzvyspok = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_ZVYSPOK);
		oDCPokuty = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_POKUTY);
		oDCuhrpok = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_UHRPOK);
		oDCspolu = new VO.SingleLineEdit(this, Z23_pelnevik.FormControlIds.W_STOCNEDRATADEX_SPOLU);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// As the windows with a PostInit do: a list has the update menu, an edit form the form menu and its caption.
		if (x.Length > 3 && !x[3].IsNil)
		{
			// Worked cases: a fourth argument holding the list window gives UHRMENU and the
			// caption. Three arguments, or a NIL fourth argument, give Z_UPDATEMENU and leave the
			// caption unchanged. The x.Length test keeps x[3] from being read past the end of the
			// array. Unlike the Use test above, this test ignores x[2], so a form given both its
			// own server and a uExtra gets the edit menu but keeps its own server.
			Menu = new UHRMENU();
			Caption = "[Stočné-oprava]";
		}
		else
		{
			Menu = new Z_UPDATEMENU();
		}
		// PostInit is called last, after the controls, the server and the menu are in place.
		PostInit(x);
	}

	/// <summary>
	/// Passes the first argument, or NIL when there is none, to F_Návrat together with the window.
	/// </summary>
	public virtual __Usual _Návrat(params __Usual[] x) => Utilities.Functions.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);

	public virtual __Usual EnableSto() => Lormeza.Functions.Odomkni(this);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
