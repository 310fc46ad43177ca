/*
 * Defines a dialog window that holds references to its input controls (text edits, a combo box,
 * check boxes and push buttons) and public fields that other code can read for the chosen dates,
 * contract type and option flags. The class has no methods of its own, so it does not copy control
 * values into these fields by itself.
 */
using VO;
using XSharp;
using Microsoft.Win32;

/// <summary>
/// The DialogTelverel class.
/// </summary>
public class DialogTelverel : DialogWindow
{
    protected PushButton OkButton;
    protected SingleLineEdit oDCRodcis;
	protected SingleLineEdit oDCDatumDo;
	protected ComboBox ContractTypeComboBox;
	protected FixedText DateFromText;
	protected PushButton oCCbtnNavrat;
	protected CheckBox oDCchkNadoba;
    protected CheckBox SubjectCheckBox;
    protected CheckBox oDCchkSubjektNehnutelnost;
	protected CheckBox oDCchkPorovnaj;
    protected CheckBox oDCchkBlokujIDNehnutelnost;
    protected CheckBox oDCchkBlokujIDNadoba;
    protected CheckBox oDCchkBlokujPredpis;
	protected CheckBox oDCchkBlokujSplatky;
	protected CheckBox oDCchkBlokujNedopl;
	protected CheckBox oDCchkBlokujDovPredpis;
	protected CheckBox oDCchkBlokujPokutu;
	protected CheckBox oDCchkNehnutelnost;
	protected CheckBox oDCchkRozhodnutie;

	// Globálne premenné aby ich protivrecko videlo
	public bool E_Porovnaj;
    public bool E_BlokujIDNehnutelnost;
    public bool E_BlokujIDNadoba;
    /// <summary>
    /// This string field has no initializer, so it stays null until something assigns it, and
    /// readers should allow for null.
    /// </summary>
    public string ContractType;
	public __Date E_DATUMOD;
	public __Date E_DATUMDO;
	/// <summary>
	/// Like every bool field here, this one reads false until something assigns it.
	/// </summary>
	public bool E_NAVRAT;
	public bool E_NOVAZOSTAVA;
	public bool WithoutDateFlag;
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
