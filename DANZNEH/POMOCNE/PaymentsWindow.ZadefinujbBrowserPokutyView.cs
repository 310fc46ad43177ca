/*
 * Fills the grid BrowsePenalties from the arrays auStructPokutyView and auDataPokutyView through
 * an array server, then lays out six columns in a fixed order, each with the same default brush
 * and the shared oFont. When Global.Functions.GFarby is set, every column also gets three shared
 * color conditions that compare each row's Pokuta and Pokzvysok fields. After styling and
 * refreshing the grid, an optional argument moves the current row to the first row whose first
 * data value matches it. All columns and conditions read from the one server created here.
 */
using XSharp;
/// <summary>
/// Payments window: grid of penalties.
/// </summary>
public partial class PaymentsWindow : VO.DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pPocc" })]
    public virtual XSharp.__Usual ZadefinujbBrowserPokutyView(params XSharp.__Usual[] args)
    {
        // A missing or null argument list leaves pocc as NIL, which skips the row search at the
        // end.
        XSharp.__Usual pocc = (args == null || args.Length < 1) ? XSharp.__Usual._NIL : args[0];

        VO.Brush[] brushes = new VO.Brush[2];
        brushes[0] = new VO.Brush(new XSharp.__Usual(new VO.Color(7)));
        brushes[1] = new VO.Brush(new XSharp.__Usual(new VO.Color(255, 0, 0)));

        // The font is kept in the oFont field and the same instance is given to all six columns.
        oFont = new VO.Font(XSharp.__Usual._NIL, 8, "Microsoft Sans Serif");

        bTools.bServer.bArrayServer server = new bTools.bServer.bArrayServer(auStructPokutyView, auDataPokutyView, 2);
        // The server is bound to the grid before any column is created, so each column below reads
        // from it.
        BrowsePenalties.Use(new XSharp.__Usual(server), new XSharp.__Array(new XSharp.__Usual[0]));

        // For a row, at most one of the three conditions can hold: Pokzvysok is zero, is nonzero
        // but different from Pokuta, or equals Pokuta. For example, Pokuta 50 and Pokzvysok 20
        // match only the second condition. When Pokuta is 0, none match and the column's
        // Background brush applies.
        bTools.bBrowser.bColorCondition unpaidCondition = new bTools.bBrowser.bColorCondition(
            "server:Pokuta<>0  .and. server:Pokzvysok=0",
            new XSharp.__Usual(server),
            new XSharp.__Usual(new VO.Color(0)),
            new XSharp.__Usual(new VO.Brush(new XSharp.__Usual(new VO.Color(2)))));
        bTools.bBrowser.bColorCondition partlyPaidCondition = new bTools.bBrowser.bColorCondition(
            "server:Pokuta<>0  .and. server:Pokzvysok<>0  .and. server:Pokzvysok<>server:Pokuta",
            new XSharp.__Usual(server),
            new XSharp.__Usual(new VO.Color(0)),
            new XSharp.__Usual(new VO.Brush(new XSharp.__Usual(new VO.Color(1)))));
        bTools.bBrowser.bColorCondition paidCondition = new bTools.bBrowser.bColorCondition(
            "server:Pokuta<>0  .and. server:Pokzvysok=server:Pokuta",
            new XSharp.__Usual(server),
            new XSharp.__Usual(new VO.Color(0)),
            new XSharp.__Usual(new VO.Brush(new XSharp.__Usual(new VO.Color(4)))));

        // The three condition objects are captured here, so every column shares the same
        // instances. When GFarby is false, no conditions are added and rows show only brushes[0].
        void AddColorConditions(bTools.bBrowser.bDataColumn target)
        {
            if (Global.Functions.GFarby)
            {
                XSharp.RT.Functions.Send(new XSharp.__Usual(target.ColorCondition), "Add", new XSharp.__Usual(unpaidCondition));
                XSharp.RT.Functions.Send(new XSharp.__Usual(target.ColorCondition), "Add", new XSharp.__Usual(partlyPaidCondition));
                XSharp.RT.Functions.Send(new XSharp.__Usual(target.ColorCondition), "Add", new XSharp.__Usual(paidCondition));
            }
        }

        bTools.bBrowser.bDataColumn column;

        column = new bTools.bBrowser.bDataColumn(new XSharp.__Usual(BrowsePenalties), new XSharp.__Usual(server), FormFieldSymbols._pokrodcis1, FormFieldSymbols._field);
        column.Caption = "Č.";
        column.ValType = "M";
        column.Width = 20;
        column.Background = brushes[0];
        AddColorConditions(column);
        column.Font = oFont;
        BrowsePenalties.AddColumn(column);
        // Each OpenColumn position follows the AddColumn order, 1 through 6, so moving a column
        // means renumbering the ones after it.
        BrowsePenalties.OpenColumn(new XSharp.__Usual(column), 1);

        column = new bTools.bBrowser.bDataColumn(new XSharp.__Usual(BrowsePenalties), new XSharp.__Usual(server), FormFieldSymbols._pokuta, FormFieldSymbols._field);
        column.Caption = "Pokuta";
        column.ValType = "N";
        column.Width = 70;
        // Each numeric column gets its own Euro instance as its field spec.
        column.FieldSpec = new Euro();
        column.Background = brushes[0];
        column.Font = oFont;
        AddColorConditions(column);
        BrowsePenalties.AddColumn(column);
        BrowsePenalties.OpenColumn(new XSharp.__Usual(column), 2);

        column = new bTools.bBrowser.bDataColumn(new XSharp.__Usual(BrowsePenalties), new XSharp.__Usual(server), FormFieldSymbols._pokzvysok, FormFieldSymbols._field);
        column.Caption = "Zvyšok";
        column.ValType = "N";
        column.Width = 70;
        column.FieldSpec = new Euro();
        column.Background = brushes[0];
        column.Font = oFont;
        AddColorConditions(column);
        BrowsePenalties.AddColumn(column);
        BrowsePenalties.OpenColumn(new XSharp.__Usual(column), 3);

        // The block receives the server as its row argument and reads pokpopis from it. That is
        // why this column is built with _expression rather than _field.
        CodeBlock descriptionBlock = new CodeBlock(
            new Mapper<XSharp.__Usual, XSharp.__Usual>(row => XSharp.RT.Functions.IVarGet(row, "pokpopis")),
            "{|server|server:pokpopis}");
        column = new bTools.bBrowser.bDataColumn(new XSharp.__Usual(BrowsePenalties), new XSharp.__Usual(server), new XSharp.__Usual(descriptionBlock), FormFieldSymbols._expression);
        column.Caption = "Popis";
        column.ValType = "M";
        column.Width = 300;
        column.Background = brushes[0];
        column.Font = oFont;
        AddColorConditions(column);
        BrowsePenalties.AddColumn(column);
        BrowsePenalties.OpenColumn(new XSharp.__Usual(column), 4);

        column = new bTools.bBrowser.bDataColumn(new XSharp.__Usual(BrowsePenalties), new XSharp.__Usual(server), FormFieldSymbols._ks, FormFieldSymbols._field);
        column.Caption = "KS";
        column.ValType = "M";
        column.Width = 30;
        column.Background = brushes[0];
        AddColorConditions(column);
        column.Font = oFont;
        BrowsePenalties.AddColumn(column);
        BrowsePenalties.OpenColumn(new XSharp.__Usual(column), 5);

        column = new bTools.bBrowser.bDataColumn(new XSharp.__Usual(BrowsePenalties), new XSharp.__Usual(server), FormFieldSymbols._ks1, FormFieldSymbols._field);
        column.Caption = "KS1";
        column.ValType = "M";
        column.Width = 30;
        column.Background = brushes[0];
        AddColorConditions(column);
        column.Font = oFont;
        BrowsePenalties.AddColumn(column);
        BrowsePenalties.OpenColumn(new XSharp.__Usual(column), 6);

        BrowsePenalties.SelectedBackground = new VO.Brush(new XSharp.__Usual(new VO.Color(1)));
        BrowsePenalties.SelectedForeground = new VO.Color(7);
        BrowsePenalties.RowHeight = 15;
        BrowsePenalties.EnableRowResize(true);
        BrowsePenalties.EnableSelector(true);
        BrowsePenalties.CaptionHeight = 18;
        // Recalculate runs after all columns, row height and caption height are set, and Refresh
        // then redraws the grid.
        BrowsePenalties.Recalculate();
        BrowsePenalties.Refresh();

        if (XSharp.__Usual.__InexactNotEquals(pocc, XSharp.__Usual._NIL))
        {
            // The search starts from the top, so it finds the first matching row. It stops either
            // on that match, leaving it current, or when SelectionFirstRow returns 0.
            BrowsePenalties.GoTop();
            while (true)
            {
                int row = (int)BrowsePenalties.SelectionFirstRow();
                if (row == 0)
                {
                    break;
                }
                // Values are compared with inexact equality, and the row number is 1-based, so row
                // 1 is checked against auDataPokutyView[0, 0].
                if (XSharp.__Usual.__InexactEquals(pocc, auDataPokutyView[row - 1, 0]))
                {
                    break;
                }
                BrowsePenalties.Skip();
            }
        }

        // The window itself is returned, whether or not a matching row was found.
        return new XSharp.__Usual(this);
    }
}
