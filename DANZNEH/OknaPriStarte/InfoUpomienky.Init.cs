/*
 * Lays out a modeless window with a grid over the reminder data and three buttons beneath it.
 * ZadefinujbBrowser wraps G.auData in an array server. It binds the grid to that server, adds two
 * colour rules keyed on the reminder marks, then builds the ten columns.
 */
using VO;
using XSharp;
using XSharp.Internal;
using G = Global.Functions;

public partial class InfoUpomienky
{
    /// <summary>
    /// Created in ZadefinujbBrowser.
    /// </summary>
    protected Font oFont;

    /// <summary>InfoUpomienky(oOwner, uExtra): the overdue instalments for the 1st and 2nd reminder (modeless).</summary>
    [ClipperCallingConvention(new string[] { "oOwner", "uExtra" })]
    public InfoUpomienky(params __Usual[] args) : base(GetArg(args, 0))
    {
        IsModal = false;
        Dimension oPlocha = CanvasArea;	// the grid fills its window above the row of buttons
        // The grid is 34 pixels shorter than the canvas. For example, a 400-high canvas gives a
        // 366-high grid, with the buttons on a band at 372–394.
        oDCbBrowser1 = new bTools.bBrowser.bBrowser(this, 0, new Point(0, 0), new Dimension(oPlocha.Width, oPlocha.Height - 34));
        // The buttons are 150 wide and spaced 158 apart, so they start at x = 8, 166 and 324.
        oCCbtnTalmelor = new PushButton(this, __Usual._NIL, new Point(8, oPlocha.Height - 28), new Dimension(150, 22), "Tlač upomienok");
        // Only this button gets a name, "btnPohlad", in place of an ID.
        viewButton = new PushButton(this, "btnPohlad", new Point(166, oPlocha.Height - 28), new Dimension(150, 22), "Náhľad");
        oCCbtnNavrat = new PushButton(this, __Usual._NIL, new Point(324, oPlocha.Height - 28), new Dimension(150, 22), "Návrat");
        PostInit(GetArg(args, 0), GetArg(args, 1));
    }

    /// <summary>The grid over auData: payer, instalment, amounts, and the A/N marks for the 1st and 2nd reminder.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ZadefinujbBrowser(params __Usual[] args)
    {
        oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");
        var oServer = new bTools.bServer.bArrayServer(auStruct, G.auData, 2);
        oDCbBrowser1.Use(oServer, new __Array());
        // A row whose chkbox1 or chkbox2 holds 'A' is drawn in black on its own background brush,
        // one colour for each mark.
        var oCC1 = new bTools.bBrowser.bColorCondition("server:chkbox1='A'", oServer, new Color(0), new Brush(new Color(255, 255, 160)));
        var oCC2 = new bTools.bBrowser.bColorCondition("server:chkbox2='A'", oServer, new Color(0), new Brush(new Color(255, 200, 160)));
        int nPoradie = 0;
        // Each entry gives the field, the header, the type code and the width in pixels. Columns
        // are numbered from 0 in this order, and every column receives both colour rules.
        foreach (var a in new[] { new[] { "VS", "VS", "N", "70" }, new[] { "VS1", "Pop.", "N", "40" }, new[] { "PRIEZV", "Priezvisko / názov", "C", "200" },
            new[] { "datspl", "Dát.spl.", "C", "70" }, new[] { "SPL", "Splátka", "N", "70" }, new[] { "SPLZVYS", "Zostatok", "N", "70" }, new[] { "Popis", "Popis", "C", "70" },
            new[] { "chkbox1", "1.upom.", "C", "50" }, new[] { "chkbox2", "2.upom.", "C", "50" }, new[] { "datdokl", "Dát.1.upom.", "C", "70" } })
        {
            DoplnColumn(nPoradie++, a[1], a[2], int.Parse(a[3]), new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer, new __Symbol(a[0]), new __Symbol("FIELD")), oCC1, oCC2);
        }
        oDCbBrowser1.Refresh();
        // Returns this window.
        return new __Usual(this);
    }
}
