/*
 * Declares the controls of a dialog window as protected fields: single-line edit boxes that hold
 * values, fixed-text labels beside them, and one multi-line edit box. A date field, P_DATDOR, is
 * kept alongside the controls as plain state.
 */
using VO;

public partial class ZobrazDoklad : VO.DialogWindow
{
    /// <summary>
    /// Each field holds a reference to a control and stays null until it is assigned.
    /// </summary>
    protected SingleLineEdit oDCsumazost;
    protected SingleLineEdit oDCsumauhr;
    protected SingleLineEdit oDCsumadokl;
    protected SingleLineEdit oDCDATPRAV;
    protected FixedText oDCSC_DATDOR1;
    protected SingleLineEdit oDCDATDOR;
    protected FixedText oDCSC_DATDOR;
    protected SingleLineEdit oDCDATUM;
    protected FixedText oDCSC_DATUM;
    protected FixedText oDCSC_RODCIS;
    protected SingleLineEdit oDCrodcis1;
    protected FixedText oDCFixedText11;
    protected SingleLineEdit oDCRODCIS;
    protected FixedText oDCtxtSumaZost;
    protected FixedText oDCtxtSumaUhr;
    protected FixedText oDCFixedText9;
    protected FixedText oDCFixedText14;
    protected SingleLineEdit oDCDruhPredpisu;
    protected FixedText oDCtxtPredpis2;
    protected SingleLineEdit oDCrodcis2;
    protected FixedText oDCSC_KS1;
    protected SingleLineEdit oDCobalka;
    protected FixedText oDCtxtObalka;
    protected SingleLineEdit oDCdatpredpis;
    protected SingleLineEdit oDCciskon;
    protected FixedText oDCtxtObalka1;
    protected SingleLineEdit oDCdatrozh;
    protected FixedText oDCtxtPredpis;
    protected SingleLineEdit oDCrozhodnutie;
    protected FixedText oDCtxtTypGinis;
    protected SingleLineEdit oDCdruhdokl;
    protected FixedText oDCFixedText15;
    /// <summary>
    /// This is the only multi-line control, so popis can show text over several lines.
    /// </summary>
    protected MultiLineEdit oDCpopis;
    protected SingleLineEdit oDCsadzba;
    protected FixedText oDCFixedText16;
    protected SingleLineEdit oDCdruhdokl1;
    /// <summary>
    /// This is a date value, not a control on the dialog.
    /// </summary>
    protected XSharp.__Date P_DATDOR;
}
