/*
 * Data dialog that shows three amount fields (SumaDan, SumaUct, SumaRozdiel) and offers help,
 * close and report buttons. btnHelp builds a multi-line Slovak text and displays it in an
 * InfoPanel owned by this window. btnTalmelor builds a report path from G_TalmelorVzor and asks
 * the shell window oShellOkno to open it through a late-bound call. The three properties read and
 * write their values by symbol through FIELDGET and FIELDPUT.
 */
#pragma warning disable 1591
#pragma warning disable 162

using XSharp;
using XSharp.Internal;

public partial class W_MesPredpisHlavny2013 : VO.DataDialog
{
    protected VO.PushButton oCCbtnNavrat;
    protected VO.PushButton HelpButton;
    protected VO.FixedText oDCFixedText1;
    protected VO.FixedText oDCFixedText2;
    protected VO.FixedText oDCFixedText3;
    protected VO.FixedText oDCFixedText4;
    protected VO.SingleLineEdit oDCSumaDan;
    protected VO.SingleLineEdit oDCSumaUct;
    protected VO.PushButton oCCbtnTalmelor;
    protected VO.SingleLineEdit oDCSumaRozdiel;
    protected VO.FixedText oDCFixedText5;
    protected W_MesPredpisSub2013 oSFW_MesPredpisSub2013;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnHelp(params __Usual[] args)
    {
        string cText = "";

        // Each "\r\n" ends a line, and a doubled pair leaves a blank line between the heading, the
        // parameter lines and the closing note.
        cText = "Nastavenie účtovných parametrov v PARAMSAMO:\r\n\r\n";
        cText += "        UCT_ID - položka druh dokladu - implicitne ID\r\n";
        cText += "        UCT_OKRUH - položka okruh - implicitne DA\r\n\r\n";
        cText += "Pokiaľ chcem zaslanie predpisu za pokuty a sankčný úrok, KS v CISPOPL musí obsahovať \r\n";
        cText += "text 'pokuta' resp. 'penále','úrok'\r\n";

        __Usual oPanel = new __Usual(new InfoPanel(new __Usual[] { this }));
        // The calls are late-bound by method name. "napln" fills the panel with its title and text
        // before "show" displays it.
        XSharp.RT.Functions.__InternalSend(oPanel, "napln", new __Usual[] { "Zaslanie predpisu", cText });
        XSharp.RT.Functions.__InternalSend(oPanel, "show", new __Usual[0]);

        return default(__Usual);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNavrat(params __Usual[] args)
    {
        // EndWindow closes the dialog. Like the other handlers, this one returns a default __Usual
        // value.
        this.EndWindow();

        return default(__Usual);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnTalmelor(params __Usual[] args)
    {
        string cZostava = "";

        // G_TalmelorVzor must not end in a backslash, since one is always added before the report
        // path.
        cZostava = Global.Functions.G_TalmelorVzor + "\\zakladnevzory\\rpt\\PrenosDoUctovnictva.rpt";

        __Usual oShell = new __Usual(Global.Functions.oShellOkno);
        // The report path goes first, followed by three NIL arguments and false.
        XSharp.RT.Functions.__InternalSend(oShell, "PrezeranieZostavy",
            new __Usual[] { cZostava, __Usual._NIL, __Usual._NIL, __Usual._NIL, false });

        return default(__Usual);
    }

    public virtual __Usual SumaDan
    {
        // The getter and setter use the same symbol, so this property always reads and writes the
        // same bound value.
        get { return this.FIELDGET(new __Usual[] { (__Usual)ControlSymbols._sumadan }); }
        set { this.FIELDPUT(new __Usual[] { (__Usual)ControlSymbols._sumadan, value }); }
    }

    public virtual __Usual SumaRozdiel
    {
        get { return this.FIELDGET(new __Usual[] { (__Usual)ControlSymbols._sumarozdiel }); }
        set { this.FIELDPUT(new __Usual[] { (__Usual)ControlSymbols._sumarozdiel, value }); }
    }

    public virtual __Usual SumaUct
    {
        get { return this.FIELDGET(new __Usual[] { (__Usual)ControlSymbols._sumauct }); }
        set { this.FIELDPUT(new __Usual[] { (__Usual)ControlSymbols._sumauct, value }); }
    }
}
