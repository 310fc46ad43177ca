using VO = XSharp.VO;
using XSharp;

	
internal delegate TResult Projection<T1, TResult>(T1 p0);

public class DialogTelverel : VO.DialogWindow {
	protected VO.PushButton oCCbtnOK;
	protected VO.SingleLineEdit oDCRodcis;
	protected VO.SingleLineEdit oDCDatumDo;
	protected VO.ComboBox oDCcmbTypZmluvy;
	protected VO.FixedText oDCtxtOd;
	protected VO.PushButton oCCbtnNavrat;
	protected VO.CheckBox oDCchkNadoba;
	protected VO.CheckBox oDCchkSubjekt;
	protected VO.CheckBox oDCchkSubjektNehnutelnost;
	protected VO.CheckBox oDCchkPorovnaj;
	protected VO.CheckBox oDCchkBlokujIDNehnutelnost;
	protected VO.CheckBox oDCchkBlokujIDNadoba;
	protected VO.CheckBox oDCchkBlokujPredpis;
	protected VO.CheckBox oDCchkBlokujSplatky;
	protected VO.CheckBox oDCchkBlokujNedopl;
	protected VO.CheckBox oDCchkBlokujDovPredpis;
	protected VO.CheckBox oDCchkBlokujPokutu;
	protected VO.CheckBox oDCchkNehnutelnost;
	protected VO.CheckBox oDCchkRozhodnutie;

	public bool E_Porovnaj;
	public bool E_BlokujIDNehnutelnost;
	public bool E_BlokujIDNadoba;
	public string E_TypZmluvy;
	public __Date E_DATUMOD;
	public __Date E_DATUMDO;
	public bool E_NAVRAT;
	public bool E_NOVAZOSTAVA;
	public bool E_BEZDATUMU;
	public bool E_SUMARNA_ZOSTAVA;
	public bool E_IbaNenulove;
	public bool E_BlokujPredpis;
	public bool E_BlokujSplatky;
	public bool E_BlokujNedopl;
	public bool E_BlokujDovPredpis;
	public bool E_BlokujPokutu;
	public bool E_Sumar;
	public bool E_Excel;
}
