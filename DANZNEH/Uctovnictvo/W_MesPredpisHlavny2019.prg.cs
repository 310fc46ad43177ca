/*
 * A dialog whose three amount properties read and write named fields through the dialog's
 * FIELDGET/FIELDPUT, and whose three buttons show a help panel, close the window, or open a
 * report. Help and report actions call their targets by late-bound method name, so names are
 * checked only at run time.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class W_MesPredpisHlavny2019 : VO.DataDialog
{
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
    protected W_MesPredpisSub2019 oSFW_MesPredpisSub2019;

    /// <summary>
    /// There is no backing field in this class: each get and set passes the field symbol to
    /// FIELDGET or FIELDPUT. SumaRozdiel and SumaUct below work the same way with their own
    /// symbols.
    /// </summary>
    public virtual __Usual SumaDan
    {
        get { return this.FIELDGET(new __Usual[] { ControlSymbols._sumadan }); }
        set { this.FIELDPUT(new __Usual[] { ControlSymbols._sumadan, value }); }
    }

    public virtual __Usual SumaRozdiel
    {
        get { return this.FIELDGET(new __Usual[] { ControlSymbols._sumarozdiel }); }
        set { this.FIELDPUT(new __Usual[] { ControlSymbols._sumarozdiel, value }); }
    }

    public virtual __Usual SumaUct
    {
        get { return this.FIELDGET(new __Usual[] { ControlSymbols._sumauct }); }
        set { this.FIELDPUT(new __Usual[] { ControlSymbols._sumauct, value }); }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnHelp(params __Usual[] args)
    {
        string cText;
        // Lines are joined with CR LF pairs, and a double pair leaves a blank line between
        // sections of the panel text.
        cText = "Nastavenie účtovných parametrov v PARAMSAMO:" + "\r\n" + "\r\n";
        cText += "        UCT_ID - položka druh dokladu - implicitne ID" + "\r\n";
        cText += "        UCT_OKRUH - položka okruh - implicitne DA" + "\r\n" + "\r\n";
        cText += "Pokiaľ chcem zaslanie predpisu za pokuty a sankčný úrok, KS v CISPOPL musí obsahovať " + "\r\n";
        cText += "text 'pokuta' resp. 'penále','úrok'" + "\r\n";
        // The panel gets this dialog as its single constructor argument. "napln" passes a title
        // and the text, and is sent before "show" so the panel already holds them when it appears.
        object oPanel = new InfoPanel(new __Usual[] { new __Usual((object)this) });
        XSharp.RT.Functions.__InternalSend(new __Usual(oPanel), "napln", new __Usual[] { "Zaslanie predpisu", cText });
        XSharp.RT.Functions.__InternalSend(new __Usual(oPanel), "show", new __Usual[0]);
        return default(__Usual);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNavrat(params __Usual[] args)
    {
        // Closing goes through EndWindow with no arguments, so nothing is written back here.
        this.EndWindow(new __Usual[0]);
        return default(__Usual);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnTalmelor(params __Usual[] args)
    {
        string cZostava;
        // The path is built by plain concatenation, so G_TalmelorVzor is expected to carry no trailing
        // backslash.
        cZostava = Global.Functions.G_TalmelorVzor + "\\zakladnevzory\\rpt\\PrenosDoUctovnictva.rpt";
        // The report path goes to oShellOkno's PrezeranieZostavy as the first argument, the next
        // three arguments are NIL, and the fifth is false.
        XSharp.RT.Functions.__InternalSend(
            new __Usual((object)Global.Functions.oShellOkno),
            "PrezeranieZostavy",
            new __Usual[] { cZostava, __Usual._NIL, __Usual._NIL, __Usual._NIL, false });
        return default(__Usual);
    }
}
