/*
 * Shows a modal list of addresses and hands the chosen entry's ICO value back to the caller in
 * P_RET. PridajColumnAdresy creates four columns through PridajColumn. PridajListBoxy then walks a
 * data source and adds one row per record, storing each value under the same symbol that names its
 * column. btnVyber copies the selected row's ICO into P_RET and closes the dialog, while btnNavrat
 * clears P_RET and closes. Both buttons end the dialog with true, so the caller tells a choice
 * from a cancel only by reading P_RET. ControlSymbols supplies the shared, pre-built symbols used
 * as field names and column keys.
 */
using XSharp.RDD.Support;
using XSharp;

public partial class AdresyOkno : VO.DialogWindow
{
	/// <summary>
	/// Holds the address rows. PridajColumnAdresy and PridajListBoxy fill it, and btnVyber reads
	/// its selection.
	/// </summary>
	protected VO.ListView oDCListAdresy;
	protected VO.PushButton oCCbtnVyber;
	protected VO.PushButton oCCbtnNavrat;
	/// <summary>
	/// Result read by the caller after the dialog ends: an empty string after btnNavrat, or the
	/// trimmed ICO of the chosen row after btnVyber.
	/// </summary>
	public string P_RET;

	/// <summary>
	/// Both the cancel and select handlers pass true to EndDialog, so the dialog result alone does
	/// not show which button was used. Clearing P_RET is what marks this path as a cancel.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] args)
	{
		this.P_RET = "";
		this.EndDialog(true);
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnVyber(params __Usual[] args)
	{
		// GetSelectedItem returns a usual, which is unwrapped before the cast. With no row
		// selected this yields null, which the next check catches.
		VO.ListViewItem oItem = (VO.ListViewItem)__Usual.ToObject(oDCListAdresy.GetSelectedItem());

		if (oItem == null)
		{
			// Shows a message and returns without calling EndDialog, so the dialog stays open and
			// the user can pick a row.
			UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
			return __Usual._NIL;
		}

		// Reads the value stored under the ICO column key. PridajListBoxy stores it as a trimmed
		// string, so the string cast holds for rows added there. AllTrim guards against
		// surrounding spaces.
		this.P_RET = XSharp.Core.Functions.AllTrim((string)oItem.GetValue(ControlSymbols._ico));

		this.EndDialog(true);
		return true;
	}

	/// <summary>
	/// Clipper-style call: any trailing argument the caller omits becomes NIL. For example,
	/// PridajColumn(list, sym, 9, "IČO") leaves right as NIL, which is then turned into false.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "right" })]
	public virtual __Usual PridajColumn(params __Usual[] args)
	{
		// A null argument array is treated like an empty one, so every parameter becomes NIL.
		int count = args == null ? 0 : args.Length;
		__Usual oSel = count < 1 ? __Usual._NIL : args[0];
		__Usual symName = count < 2 ? __Usual._NIL : args[1];
		__Usual dlzka = count < 3 ? __Usual._NIL : args[2];
		__Usual caption = count < 4 ? __Usual._NIL : args[3];
		__Usual right = count < 5 ? __Usual._NIL : args[4];

		// Defaults the alignment flag when it is omitted, so the column keeps its default
		// alignment unless the caller passes a true value.
		if (right.IsNil)
		{
			right = false;
		}

		VO.ListViewColumn oCol = new VO.ListViewColumn();
		oCol.NameSym = symName;
		oCol.Width = dlzka;
		oCol.Caption = caption;
		if (right)
		{
			// This alignment is set only when right is true; otherwise the column's alignment is
			// left as constructed.
			oCol.Alignment = 1;
		}
		// Late-bound call, so any object that answers addColumn can be passed as the first
		// argument. The method itself returns NIL.
		XSharp.RT.Functions.Send(oSel, "addColumn", oCol);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PridajColumnAdresy(params __Usual[] args)
	{
		// Widths 9 and 25 are passed straight to the column's Width. The name symbols here must
		// match the keys PridajListBoxy uses in SetValue, or the row values will not line up with
		// these columns.
		this.PridajColumn(this.oDCListAdresy, ControlSymbols._ico, 9, "IČO");
		this.PridajColumn(this.oDCListAdresy, ControlSymbols._nazov, 25, "Názov");
		this.PridajColumn(this.oDCListAdresy, ControlSymbols._ulica, 25, "Ulica");
		this.PridajColumn(this.oDCListAdresy, ControlSymbols._pscmes, 25, "PSČ Mesto");
		// Text background and control background get the same RGB value, so cell text is drawn on
		// the list's own colour.
		this.oDCListAdresy.TextBackgroundColor = new VO.Color(235, 234, 203);
		this.oDCListAdresy.BackgroundColor = new VO.Color(235, 234, 203);

		return __Usual._NIL;
	}

	/// <summary>
	/// Reads from the data source's current record up to EoF without repositioning it first, so the
	/// caller sets the start position. Afterwards the source is left at EoF. A source already at
	/// EoF adds no rows, and true is still returned.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oSel" })]
	public virtual __Usual PridajListBoxy(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual oSel = count < 1 ? __Usual._NIL : args[0];

		// One item object is created before the loop and refilled with each record's values before
		// every AddItem call.
		VO.ListViewItem oItem = new VO.ListViewItem();
		while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSel), "EoF"))
		{
			// Each field is fetched late-bound through FIELDGET and trimmed before it is stored.
			oItem.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oSel, "FIELDGET", ControlSymbols._ico)), ControlSymbols._ico);
			// The NAZFIR1 field feeds the column keyed _nazov, so the data field and the column
			// names differ here.
			oItem.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oSel, "FIELDGET", ControlSymbols._nazfir1)), ControlSymbols._nazov);
			// When G_UCT_GDPR equals "ANO", the street column is filled from the UA field instead
			// of the ULICA field. The column key stays _ulica either way.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_UCT_GDPR, "ANO"))
			{
				oItem.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oSel, "FIELDGET", ControlSymbols._ua)), ControlSymbols._ulica);
			}
			else
			{
				oItem.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oSel, "FIELDGET", ControlSymbols._ulica)), ControlSymbols._ulica);
			}
			oItem.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(oSel, "FIELDGET", ControlSymbols._pscmes)), ControlSymbols._pscmes);

			this.oDCListAdresy.AddItem(oItem);

			// Advances to the next record. Without it EoF would never become true and the loop
			// would not end.
			XSharp.RT.Functions.Send(oSel, "skip");
		}

		return true;
	}
}

internal static partial class ControlSymbols
{
	/// <summary>
	/// Symbols built once when the type is initialised and shared by all code that uses this
	/// partial class, so symbol lookups are not repeated per call. Each value is the upper-case
	/// text of its name.
	/// </summary>
	internal static readonly __Symbol _fixedtext1 = new __Symbol("FIXEDTEXT1");
	internal static readonly __Symbol _fixedtext2 = new __Symbol("FIXEDTEXT2");
	internal static readonly __Symbol _fixedtext3 = new __Symbol("FIXEDTEXT3");
	internal static readonly __Symbol _fixedtext4 = new __Symbol("FIXEDTEXT4");
	internal static readonly __Symbol _sumadan = new __Symbol("SUMADAN");
	internal static readonly __Symbol _sumauct = new __Symbol("SUMAUCT");
	internal static readonly __Symbol _btntlac = new __Symbol("BTNTLAC");
	internal static readonly __Symbol _sumarozdiel = new __Symbol("SUMAROZDIEL");
	internal static readonly __Symbol _fixedtext5 = new __Symbol("FIXEDTEXT5");
	internal static readonly __Symbol _w_mespredpishlavny2013 = new __Symbol("W_MESPREDPISHLAVNY2013");
	internal static readonly __Symbol _apr_rozdiel = new __Symbol("APR_ROZDIEL");
	internal static readonly __Symbol _aug_rozdiel = new __Symbol("AUG_ROZDIEL");
	internal static readonly __Symbol Amount = new __Symbol("SUMA");
	internal static readonly __Symbol ConstantSymbol = new __Symbol("KS");
	internal static readonly __Symbol _kspopl = new __Symbol("KSPOPL");
	internal static readonly __Symbol _p_udal = new __Symbol("P_UDAL");
	internal static readonly __Symbol _p_umd = new __Symbol("P_UMD");
	internal static readonly __Symbol _pol = new __Symbol("POL");
	internal static readonly __Symbol _zdroj = new __Symbol("ZDROJ");
	internal static readonly __Symbol _prog = new __Symbol("PROG");
	internal static readonly __Symbol _hsro = new __Symbol("HSRO");
	internal static readonly __Symbol _ana = new __Symbol("ANA");
	internal static readonly __Symbol _dec_rozdiel = new __Symbol("DEC_ROZDIEL");
	internal static readonly __Symbol _u_aktrok = new __Symbol("U_AKTROK");
	internal static readonly __Symbol _u_aktmes = new __Symbol("U_AKTMES");
	internal static readonly __Symbol _zdrojp = new __Symbol("ZDROJP");
	internal static readonly __Symbol _feb_rozdiel = new __Symbol("FEB_ROZDIEL");
	internal static readonly __Symbol _listviewuct1 = new __Symbol("LISTVIEWUCT1");
	internal static readonly __Symbol _btnjanuar = new __Symbol("BTNJANUAR");
	internal static readonly __Symbol _listviewdan1 = new __Symbol("LISTVIEWDAN1");
	internal static readonly __Symbol _listviewuct6 = new __Symbol("LISTVIEWUCT6");
	internal static readonly __Symbol _btnkvartal2 = new __Symbol("BTNKVARTAL2");
	internal static readonly __Symbol _btnjun = new __Symbol("BTNJUN");
	internal static readonly __Symbol _listviewdan6 = new __Symbol("LISTVIEWDAN6");
	internal static readonly __Symbol _listviewuct5 = new __Symbol("LISTVIEWUCT5");
	internal static readonly __Symbol _btnmaj = new __Symbol("BTNMAJ");
	internal static readonly __Symbol _listviewdan5 = new __Symbol("LISTVIEWDAN5");
	internal static readonly __Symbol _listviewuct4 = new __Symbol("LISTVIEWUCT4");
	internal static readonly __Symbol _btnapril = new __Symbol("BTNAPRIL");
	internal static readonly __Symbol _listviewdan4 = new __Symbol("LISTVIEWDAN4");
	internal static readonly __Symbol _listviewuct3 = new __Symbol("LISTVIEWUCT3");
	internal static readonly __Symbol _btnkvartal1 = new __Symbol("BTNKVARTAL1");
	internal static readonly __Symbol _btnmarec = new __Symbol("BTNMAREC");
	internal static readonly __Symbol _listviewdan3 = new __Symbol("LISTVIEWDAN3");
	internal static readonly __Symbol _listviewuct2 = new __Symbol("LISTVIEWUCT2");
	internal static readonly __Symbol _btnfebruar = new __Symbol("BTNFEBRUAR");
	internal static readonly __Symbol _listviewdan2 = new __Symbol("LISTVIEWDAN2");
	internal static readonly __Symbol _listviewdan7 = new __Symbol("LISTVIEWDAN7");
	internal static readonly __Symbol _listviewdan9 = new __Symbol("LISTVIEWDAN9");
	internal static readonly __Symbol _listviewdan11 = new __Symbol("LISTVIEWDAN11");
	internal static readonly __Symbol _listviewdan8 = new __Symbol("LISTVIEWDAN8");
	internal static readonly __Symbol _listviewdan10 = new __Symbol("LISTVIEWDAN10");
	internal static readonly __Symbol _listviewdan12 = new __Symbol("LISTVIEWDAN12");
	internal static readonly __Symbol _btnjul = new __Symbol("BTNJUL");
	internal static readonly __Symbol _btnaug = new __Symbol("BTNAUG");
	internal static readonly __Symbol _btnsep = new __Symbol("BTNSEP");
	internal static readonly __Symbol _btnokt = new __Symbol("BTNOKT");
	internal static readonly __Symbol _btnnov = new __Symbol("BTNNOV");
	internal static readonly __Symbol _btndec = new __Symbol("BTNDEC");
	internal static readonly __Symbol _listviewuct7 = new __Symbol("LISTVIEWUCT7");
	internal static readonly __Symbol _listviewuct8 = new __Symbol("LISTVIEWUCT8");
	internal static readonly __Symbol _listviewuct9 = new __Symbol("LISTVIEWUCT9");
	internal static readonly __Symbol _listviewuct10 = new __Symbol("LISTVIEWUCT10");
	internal static readonly __Symbol _listviewuct11 = new __Symbol("LISTVIEWUCT11");
	internal static readonly __Symbol _listviewuct12 = new __Symbol("LISTVIEWUCT12");
	internal static readonly __Symbol _btnkvartal3 = new __Symbol("BTNKVARTAL3");
	internal static readonly __Symbol _btnkvartal4 = new __Symbol("BTNKVARTAL4");
	internal static readonly __Symbol _jan_rozdiel = new __Symbol("JAN_ROZDIEL");
	internal static readonly __Symbol _mar_rozdiel = new __Symbol("MAR_ROZDIEL");
	internal static readonly __Symbol _maj_rozdiel = new __Symbol("MAJ_ROZDIEL");
	internal static readonly __Symbol _jun_rozdiel = new __Symbol("JUN_ROZDIEL");
	internal static readonly __Symbol _jul_rozdiel = new __Symbol("JUL_ROZDIEL");
	internal static readonly __Symbol _sep_rozdiel = new __Symbol("SEP_ROZDIEL");
	internal static readonly __Symbol _okt_rozdiel = new __Symbol("OKT_ROZDIEL");
	internal static readonly __Symbol _nov_rozdiel = new __Symbol("NOV_ROZDIEL");
	internal static readonly __Symbol _w_mespredpissub2013 = new __Symbol("W_MESPREDPISSUB2013");
	internal static readonly __Symbol _popisdc = new __Symbol("POPISDC");
	internal static readonly __Symbol _evcdc = new __Symbol("EVCDC");
	internal static readonly __Symbol _datum = new __Symbol("DATUM");
	internal static readonly __Symbol _stavdc = new __Symbol("STAVDC");
	internal static readonly __Symbol _evc = new __Symbol("EVC");
	internal static readonly __Symbol _avc = new __Symbol("AVC");
	internal static readonly __Symbol _w_mespredpishlavny = new __Symbol("W_MESPREDPISHLAVNY");
	internal static readonly __Symbol _w_mespredpissub = new __Symbol("W_MESPREDPISSUB");
	internal static readonly __Symbol _doklad = new __Symbol("DOKLAD");
	internal static readonly __Symbol _hodn = new __Symbol("HODN");
	internal static readonly __Symbol _umd = new __Symbol("UMD");
	internal static readonly __Symbol _valutadc = new __Symbol("VALUTADC");
	internal static readonly __Symbol _udal = new __Symbol("UDAL");
	internal static readonly __Symbol _menadc = new __Symbol("MENADC");
	internal static readonly __Symbol _menodc = new __Symbol("MENODC");
	internal static readonly __Symbol _icodc = new __Symbol("ICODC");
	internal static readonly __Symbol _varsymdc = new __Symbol("VARSYMDC");
	internal static readonly __Symbol _akciadc = new __Symbol("AKCIADC");
	internal static readonly __Symbol _konsymdc = new __Symbol("KONSYMDC");
	internal static readonly __Symbol _hsmd = new __Symbol("HSMD");
	internal static readonly __Symbol _hsdal = new __Symbol("HSDAL");
	internal static readonly __Symbol _sumaspl = new __Symbol("SUMASPL");
	internal static readonly __Symbol _sumadokl = new __Symbol("SUMADOKL");
	internal static readonly __Symbol _sumbyty = new __Symbol("SUMBYTY");
	internal static readonly __Symbol _sumstavby = new __Symbol("SUMSTAVBY");
	internal static readonly __Symbol _sumpozemky = new __Symbol("SUMPOZEMKY");
	internal static readonly __Symbol _sumpes = new __Symbol("SUMPES");
	internal static readonly __Symbol _sumautpred = new __Symbol("SUMAUTPRED");
	internal static readonly __Symbol _sumautnevyh = new __Symbol("SUMAUTNEVYH");
	internal static readonly __Symbol _sumadzn = new __Symbol("SUMADZN");
	internal static readonly __Symbol _sumapoplatku = new __Symbol("SUMAPOPLATKU");
	internal static readonly __Symbol _sumauhr = new __Symbol("SUMAUHR");
	internal static readonly __Symbol _id_adr = new __Symbol("ID_ADR");
	internal static readonly __Symbol _listadresy = new __Symbol("LISTADRESY");
	internal static readonly __Symbol _btnvyber = new __Symbol("BTNVYBER");
	internal static readonly __Symbol _adresarokno = new __Symbol("ADRESAROKNO");
	/// <summary>
	/// Used both as the FIELDGET field name in PridajListBoxy and as the column key read back in
	/// btnVyber.
	/// </summary>
	internal static readonly __Symbol _ico = new __Symbol("ICO");
	internal static readonly __Symbol _pscmes = new __Symbol("PSCMES");
	internal static readonly __Symbol _nazfir1 = new __Symbol("NAZFIR1");
	internal static readonly __Symbol _ua = new __Symbol("UA");
	internal static readonly __Symbol _pc = new __Symbol("PC");
	internal static readonly __Symbol _dic = new __Symbol("DIC");
	internal static readonly __Symbol _fax = new __Symbol("FAX");
	internal static readonly __Symbol _ucet = new __Symbol("UCET");
	internal static readonly __Symbol _fofirma = new __Symbol("FOFIRMA");
	internal static readonly __Symbol _w_mespredpishlavnypoplatok2015 = new __Symbol("W_MESPREDPISHLAVNYPOPLATOK2015");
	internal static readonly __Symbol _w_mespredpissubpoplatok2015 = new __Symbol("W_MESPREDPISSUBPOPLATOK2015");
	internal static readonly __Symbol _dialogpredpismeslist = new __Symbol("DIALOGPREDPISMESLIST");
	internal static readonly __Symbol _w_mespredpishlavny2019 = new __Symbol("W_MESPREDPISHLAVNY2019");
	internal static readonly __Symbol _w_mespredpissub2019 = new __Symbol("W_MESPREDPISSUB2019");
	internal static readonly __Symbol _adresyokno = new __Symbol("ADRESYOKNO");
}
