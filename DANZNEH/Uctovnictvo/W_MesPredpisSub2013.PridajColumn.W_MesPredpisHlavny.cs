/*
 * Defines two window classes for a data entry screen. W_MesPredpisSub2013 has a helper that builds
 * one list-view column from positional arguments and adds it to a given list view.
 * W_MesPredpisHlavny is a dialog with three sum properties that read and write data fields, plus
 * handlers for its buttons. Those handlers show a help panel, close the dialog, or pass a report
 * path to the shell window.
 */
using System.CodeDom;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VO;
using XSharp.Internal;
using XSharp.RT;
using XSharp;
using static XSharp.RT.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{ 
    /// <summary>
    /// Each argument is positional, and any that are missing are read as NIL. The column takes its
    /// name, width and caption from arguments 2 to 4 and is added to the first argument through a
    /// late-bound addColumn call. The method returns the window itself.
    /// </summary>
    [ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "right" })] 
    public virtual __Usual PridajColumn([CompilerGenerated] params __Usual[] args) {
        int nArgs = args == null ? 0 : args.Length;
        var ListView = nArgs > 0 ? args[0] : __Usual._NIL;
        var cName = nArgs > 1 ? args[1] : __Usual._NIL;
        var nWidth = nArgs > 2 ? args[2] : __Usual._NIL;
        var Caption = nArgs > 3 ? args[3] : __Usual._NIL;
        var lAlign = nArgs > 4 ? args[4] : __Usual._NIL;
        // A missing or NIL fifth argument is treated as false, so a call with four arguments adds
        // a column with its default alignment.
        if (__Usual.__InexactEquals(lAlign, __Usual._NIL))
            lAlign = false;
        var oCol = new VO.ListViewColumn() {NameSym = cName, Width = nWidth, Caption = Caption}; 
        if ((bool)lAlign)
        {
            oCol.Alignment = 1;
        } 
        __InternalSend(ListView, "addColumn", oCol); 
        // The normalized flag is written back only when the caller passed a fifth argument, so a
        // NIL there comes back as false.
        if (nArgs > 4)
            args[4] = lAlign;
        return this;
    }
} 
public partial class W_MesPredpisHlavny : DataDialog
{ 
    protected PushButton oCCbtnNavrat; 
    protected PushButton oCCbtnHelp; 
    protected FixedText oDCFixedText1; 
    protected FixedText oDCFixedText2; 
    protected FixedText oDCFixedText3; 
    protected FixedText oDCFixedText4; 
    protected SingleLineEdit oDCSumaDan; 
    protected SingleLineEdit oDCSumaUct; 
    protected SingleLineEdit oDCSumaRozdiel; 
    protected FixedText oDCFixedText5; 
    protected PushButton oCCbtnTalmelor; 
    protected W_MesPredpisSub oSFW_MesPredpisSub; 
    /// <summary>
    /// SumaDan, SumaRozdiel and SumaUct hold no state of their own. Each one reads and writes the
    /// field of the same name through FIELDGET and FIELDPUT.
    /// </summary>
    public virtual __Usual SumaDan
    {
            get
            {
                return FIELDGET(ControlSymbols._sumadan);
            }
set
    { __Usual k = value; FIELDPUT(ControlSymbols._sumadan, k); return; } 
    }
    public virtual __Usual SumaRozdiel
    {
            get
            {
                return FIELDGET(ControlSymbols._sumarozdiel);
            }
set
    { __Usual k = value; FIELDPUT(ControlSymbols._sumarozdiel, k); return; } 
    }
    public virtual __Usual SumaUct
    {
            get
            {
                return FIELDGET(ControlSymbols._sumauct);
            }
set
    { __Usual k = value; FIELDPUT(ControlSymbols._sumauct, k); return; } 
    } 
    [ClipperCallingConvention(new string[] { })] 
    public virtual __Usual btnHelp([CompilerGenerated] params __Usual[] args)
    {
        __Usual oHelpPanel;
        var cStr = "";
        cStr = "Nastavenie účtovných parametrov v PARAMSAMO:\r\n\r\n";
        cStr = cStr+"        UCT_ID - položka druh dokladu - implicitne ID\r\n";
        cStr = cStr+"        UCT_OKRUH - položka okruh - implicitne DA\r\n\r\n";
        cStr = cStr+"Pokiaľ chcem zaslanie predpisu za pokuty a sankčný úrok, KS v CISPOPL musí obsahovať \r\n";
        cStr = cStr+"text 'pokuta' resp. 'penále','úrok'\r\n";
        // The panel is filled with a title and the text before show is called, so it opens with
        // its content already in place.
        oHelpPanel = new InfoPanel(this);
        __InternalSend(oHelpPanel, "napln", "Zaslanie predpisu", cStr);
        __InternalSend(oHelpPanel, "show"); 
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })] 
    public virtual __Usual btnNavrat([CompilerGenerated] params __Usual[] args)
    {
        // Closes this dialog; the handler itself returns NIL.
        this.EndWindow(); 
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })] 
    public virtual __Usual btnTalmelor([CompilerGenerated] params __Usual[] args)
    {
        var cVzorovyZostavaPrenos = "";
        // G_TalmelorVzor is joined with a leading backslash, so a trailing backslash on it gives a
        // doubled separator.
        cVzorovyZostavaPrenos = G_TalmelorVzor+"\\zakladnevzory\\rpt\\PrenosDoUctovnictva.rpt";
        // The built path is passed to the shell window's PrezeranieZostavy together with three NIL
        // arguments and false.
        __InternalSend(Global.Functions.oShellOkno, "PrezeranieZostavy", cVzorovyZostavaPrenos, __Usual._NIL, __Usual._NIL, __Usual._NIL, false);
        return __Usual._NIL;
    }

} 
