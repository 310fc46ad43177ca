/*
 * Drives a data dialog that shows three amount fields for the main fee prescription and offers
 * help, close and report-preview buttons. The SumaDan, SumaUct and SumaRozdiel properties read and
 * write the dialog's field values under the matching symbols. The help button fills an InfoPanel
 * with configuration notes. The report button opens a fixed report under the G_TalmelorVzor root.
 */
using VO;
using VOSystemClasses;
using VOGUIClasses;
using VOWin32APILibrary;
using XSharp;

public partial class W_MesPredpisHlavnyPoplatok2015 : DataDialog {
    protected PushButton oCCbtnNavrat;
    protected PushButton oCCbtnHelp;
    protected FixedText oDCFixedText1;
    protected FixedText oDCFixedText2;
    protected FixedText oDCFixedText3;
    protected FixedText oDCFixedText4;
    protected SingleLineEdit oDCSumaDan;
    protected SingleLineEdit oDCSumaUct;
    protected PushButton oCCbtnTalmelor;
    protected SingleLineEdit oDCSumaRozdiel;
    protected FixedText oDCFixedText5;
    /// <summary>
    /// Sub-window object held by this dialog; no code here uses it.
    /// </summary>
    protected W_MesPredpisSubPoplatok2015 oSFW_MesPredpisSubPoplatok2015;

    /// <summary>
    /// Each of the three amount properties passes straight through to FIELDGET and FIELDPUT under
    /// its own symbol, so reading or setting it goes to the dialog's field storage.
    /// </summary>
    public virtual __Usual SumaDan {
        get { return FIELDGET(ControlSymbols._sumadan); }
        set {
            FIELDPUT(ControlSymbols._sumadan, value);
        }
    }

    public virtual __Usual SumaRozdiel {
        get { return FIELDGET(ControlSymbols._sumarozdiel); }
        set {
            FIELDPUT(ControlSymbols._sumarozdiel, value);
        }
    }

    public virtual __Usual SumaUct {
        get { return FIELDGET(ControlSymbols._sumauct); }
        set {
            FIELDPUT(ControlSymbols._sumauct, value);
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    virtual public __Usual btnHelp( params __Usual[] k ) {
        string cText = "";
        cText = "Nastavenie účtovných parametrov v PARAMSAMO:\r\n\r\n";
        cText = cText + "        UCT_ID - položka druh dokladu - implicitne ID\r\n";
        cText = cText + "        UCT_OKRUH - položka okruh - implicitne DA\r\n\r\n";
        cText = cText + "Pokiaľ chcem zaslanie predpisu za pokuty a sankčný úrok, KS v CISPOPL musí obsahovať \r\n";
        cText = cText + "text 'pokuta' resp. 'penále','úrok'\r\n";
        // The panel is first filled by a late-bound "napln" message with a title and the text
        // built above, and only then shown by "show".
        var oInfo = new InfoPanel(this);
        XSharp.RT.Functions.__InternalSend(oInfo, "napln", new __Usual[] { "Zaslanie predpisu", cText });
        XSharp.RT.Functions.__InternalSend(oInfo, "show", new __Usual[0]);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    virtual public __Usual btnNavrat( params __Usual[] k ) {
        // Closes the window without writing anything back to the amount fields.
        EndWindow();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    virtual public __Usual btnTalmelor( params __Usual[] k ) {
        string cZostava = "";
        // The report path is built from the G_TalmelorVzor root, so that root must not end with a
        // backslash. The file is opened only as a preview, with its optional arguments left as
        // NIL.
        cZostava = Global.Functions.G_TalmelorVzor + @"\zakladnevzory\rpt\PrenosDoUctovnictva.rpt";
        TALMELOR.Functions.PrezeranieZostavy(cZostava, __Usual._NIL, __Usual._NIL, __Usual._NIL, false);
        return __Usual._NIL;
    }
}
