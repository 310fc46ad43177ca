/*
 * Builds the penalty-interest browse on the payments window. It wraps the penalty structure and
 * data arrays in an array server and attaches that server to the browser. Seven columns are then
 * added through one helper, which gives each the same font, background and, when enabled,
 * row-colour conditions. Finally the grid is styled and, if a value was passed, the selection
 * moves to the row whose first data element matches it. oFont is set before any column is added
 * because the helper assigns it to every column.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using bTools.bBrowser;
using bTools.bServer;

public partial class PaymentsWindow : DataWindow
{
    [ClipperCallingConvention(new string[] { "pPocc" })]
    public virtual __Usual ZadefinujbBrowserPenaleView(params __Usual[] args)
    {
        // When no argument is supplied, pPocc is NIL and the positioning search further down is
        // skipped.
        __Usual pPocc = (args == null || args.Length < 1) ? __Usual._NIL : args[0];

        Brush columnBackground = new Brush(new __Usual(new Color(7)));

        oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");

        // Vytvorenie servera
        bArrayServer server = new bArrayServer(auStructPenaleView, auDataPenaleView, 2);

        // Vycisti browse
        oDCpenaleview.Use(new __Usual(server), new __Array(Array.Empty<__Usual>()));

        // The three conditions compare Penale with Penzvysok: a nonzero penalty with zero
        // remainder, a remainder that differs from the penalty, and a remainder equal to the
        // penalty. Each condition gets its own brush.
        bColorCondition[] conditions = new bColorCondition[]
        {
            new bColorCondition("server:Penale<>0  .and. server:Penzvysok=0", new __Usual(server),
                new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(2))))),
            new bColorCondition("server:Penale<>0  .and. server:Penzvysok<>0  .and. server:Penzvysok<>server:Penale", new __Usual(server),
                new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(1))))),
            new bColorCondition("server:Penale<>0  .and. server:Penzvysok=server:Penale", new __Usual(server),
                new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(4)))))
        };

        // Pridane stlpce
        AddPenaleColumn(server, FormFieldSymbols._penrodcis1, FormFieldSymbols._field, "Č.", "M", 20u, null, columnBackground, conditions, 1);
        // Only the two amount columns get a Euro field spec. The other columns pass null, so the
        // helper leaves FieldSpec unset.
        AddPenaleColumn(server, FormFieldSymbols._penale, FormFieldSymbols._field, "Sankčný úrok", "N", 70u, new Euro(), columnBackground, conditions, 2);
        AddPenaleColumn(server, FormFieldSymbols._penzvysok, FormFieldSymbols._field, "Zvyšok", "N", 70u, new Euro(), columnBackground, conditions, 3);

        // The description column reads penpopis through a code block rather than a field symbol.
        // For that reason it is added with the expression type.
        CodeBlock penpopisBlock = new CodeBlock(
            new Mapper<__Usual, __Usual>(row => XSharp.RT.Functions.IVarGet(row, "penpopis")),
            "{|server|server:penpopis}");
        AddPenaleColumn(server, new __Usual(penpopisBlock), FormFieldSymbols._expression, "Popis", "M", 300u, null, columnBackground, conditions, 4);

        AddPenaleColumn(server, FormFieldSymbols._ks, FormFieldSymbols._field, "KS", "M", 30u, null, columnBackground, conditions, 5);
        AddPenaleColumn(server, FormFieldSymbols._ks1, FormFieldSymbols._field, "KS1", "M", 30u, null, columnBackground, conditions, 6);
        AddPenaleColumn(server, FormFieldSymbols._datprep, FormFieldSymbols._field, "Dát.prepočtu", "M", 70u, null, columnBackground, conditions, 7);

        oDCpenaleview.SelectedBackground = new Brush(new __Usual(new Color(1)));
        oDCpenaleview.SelectedForeground = new Color(7);
        oDCpenaleview.RowHeight = 15;
        oDCpenaleview.EnableRowResize(true);
        oDCpenaleview.EnableSelector(true);
        oDCpenaleview.CaptionHeight = 18;

        // browse sa prispusobi
        oDCpenaleview.Recalculate();

        // nastavi browse do stavu zobrazovania
        oDCpenaleview.Refresh();

        // Starting from the top, the loop compares pPocc with column 0 of the data row at the
        // selected row. The row number is 1-based, so row 3 checks auDataPenaleView[2,0]. The loop
        // exits only on a match or when SelectionFirstRow returns 0.
        if (__Usual.__InexactNotEquals(pPocc, __Usual._NIL))
        {
            oDCpenaleview.GoTop();
            while (true)
            {
                int nRow = (int)oDCpenaleview.SelectionFirstRow();
                if (nRow == 0)
                {
                    break;
                }
                if (__Usual.__InexactEquals(pPocc, auDataPenaleView[nRow - 1, 0]))
                {
                    break;
                }
                oDCpenaleview.Skip();
            }
        }

        return new __Usual(this);
    }

    /// <summary>
    /// Creates one data column bound to the server, applies the shared look and inserts it at the
    /// given position.
    /// </summary>
    private void AddPenaleColumn(bArrayServer server, __Usual field, __Usual fieldType, string caption, string valType,
        uint width, FieldSpec fieldSpec, Brush background, bColorCondition[] conditions, int position)
    {
        bDataColumn column = new bDataColumn(new __Usual(oDCpenaleview), new __Usual(server), field, fieldType);
        bBrowserColumn browserColumn = column;
        browserColumn.Caption = caption;
        column.ValType = valType;
        browserColumn.Width = width;
        if (fieldSpec != null)
        {
            column.FieldSpec = fieldSpec;
        }
        browserColumn.Background = background;
        // Colour conditions are attached only when GFarby is set. Otherwise the column shows only
        // its plain background.
        if (Global.Functions.GFarby)
        {
            foreach (bColorCondition condition in conditions)
            {
                XSharp.RT.Functions.Send(new __Usual(column.ColorCondition), "Add", new __Usual(condition));
            }
        }
        browserColumn.Font = oFont;
        // The column is registered with the browser and then opened at its position, which sets
        // the final display order.
        oDCpenaleview.AddColumn(column);
        oDCpenaleview.OpenColumn(new __Usual(column), position);
    }
}
