/*
 * Builds the payments grid: an array server wraps auStructUhrView and auDataUhrView, and six
 * columns are created on it in display order. Each column gets the shared background brush and the
 * font, and, when Global.Functions.GFarby is set, two color conditions keyed on whether druh is
 * blank. The browser's selection colors and sizes are then set, and it is recalculated and
 * refreshed. Only after that, if a position was passed, the cursor moves down from the top until
 * the first element of the selected data row equals that value.
 */
using XSharp;
using VO;
using bTools.bBrowser;
using bTools.bServer;
using static XSharp.RT.Functions;

public partial class PaymentsWindow : DataWindow
{
	/// <summary>
	/// Only the first argument is read; a null or empty argument list gives NIL, which skips the
	/// positioning step.
	/// </summary>
	public virtual __Usual ZadefinujbBrowserUhrView(params __Usual[] pPocc)
	{
		__Usual position = (pPocc == null || pPocc.Length < 1) ? __Usual._NIL : pPocc[0];
		bArrayServer server;
		bDataColumn column;
		bColorCondition filledCondition, emptyCondition;
		int selectedRow;
		// This one brush instance is assigned to every column, so all six share the same
		// background object.
		Brush background = new Brush(new __Usual(new Color(7)));

		oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");
		server = new bArrayServer(auStructUhrView, auDataUhrView, 2);
		// The server is attached to the browser before any column is created on it.
		BrowsePayments.Use(new __Usual(server), new __Array());
		// The two conditions test druh against a single space, so each row matches exactly one of
		// them; they share a foreground color and differ only in the brush. The same two instances
		// are added to every column.
		filledCondition = new bColorCondition("server:druh<>' '", new __Usual(server), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(2)))));
		emptyCondition = new bColorCondition("server:druh=' '", new __Usual(server), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(4)))));

		column = new bDataColumn(new __Usual(BrowsePayments), new __Usual(server), FormFieldSymbols._rodcis1, FormFieldSymbols._field);
		column.Caption = "Č.";
		column.ValType = "M";
		column.Width = 20;
		column.Background = background;
		if (Global.Functions.GFarby)
		{
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(filledCondition));
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(emptyCondition));
		}
		column.Font = oFont;
		BrowsePayments.AddColumn(column);
		// The second argument is the display position; the columns are opened at 1 through 6 in
		// the order they are created.
		BrowsePayments.OpenColumn(new __Usual(column), 1);

		column = new bDataColumn(new __Usual(BrowsePayments), new __Usual(server), FormFieldSymbols._uhrada, FormFieldSymbols._field);
		column.Caption = "Úhrada";
		column.ValType = "N";
		column.Width = 70;
		// The Euro field spec formats the numeric payment amount.
		column.FieldSpec = new Euro();
		column.Background = background;
		column.Font = oFont;
		if (Global.Functions.GFarby)
		{
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(filledCondition));
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(emptyCondition));
		}
		BrowsePayments.AddColumn(column);
		BrowsePayments.OpenColumn(new __Usual(column), 2);

		// The code block carries both a delegate and its source text, and the two should be kept
		// in agreement. The delegate reads druh and druhpopis from the row and joins them with a
		// space, so druh "A" and druhpopis "Cash" display as "A Cash".
		CodeBlock druhWithDescription = new CodeBlock(
			new Mapper<__Usual, __Usual>(row => IVarGet(__Usual.ToObject(row), "druh") + " " + IVarGet(__Usual.ToObject(row), "druhpopis")),
			"{|server|server:druh+' '+server:druhpopis}");
		// The column is marked as an expression because its value comes from the code block rather
		// than from a single field.
		column = new bDataColumn(new __Usual(BrowsePayments), new __Usual(server), new __Usual(druhWithDescription), FormFieldSymbols._expression);
		column.Caption = "Druh";
		column.ValType = "M";
		column.Width = 70;
		column.Background = background;
		column.Font = oFont;
		if (Global.Functions.GFarby)
		{
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(filledCondition));
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(emptyCondition));
		}
		BrowsePayments.AddColumn(column);
		BrowsePayments.OpenColumn(new __Usual(column), 3);

		column = new bDataColumn(new __Usual(BrowsePayments), new __Usual(server), FormFieldSymbols._datuhr, FormFieldSymbols._field);
		column.Caption = "Dát.uhr.";
		column.ValType = "M";
		column.Width = 62;
		column.Background = background;
		if (Global.Functions.GFarby)
		{
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(filledCondition));
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(emptyCondition));
		}
		column.Font = oFont;
		BrowsePayments.AddColumn(column);
		BrowsePayments.OpenColumn(new __Usual(column), 4);

		column = new bDataColumn(new __Usual(BrowsePayments), new __Usual(server), FormFieldSymbols._datprev, FormFieldSymbols._field);
		column.Caption = "Dát.prev.";
		column.ValType = "M";
		column.Width = 62;
		column.Background = background;
		if (Global.Functions.GFarby)
		{
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(filledCondition));
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(emptyCondition));
		}
		column.Font = oFont;
		BrowsePayments.AddColumn(column);
		BrowsePayments.OpenColumn(new __Usual(column), 5);

		column = new bDataColumn(new __Usual(BrowsePayments), new __Usual(server), FormFieldSymbols._popis, FormFieldSymbols._field);
		column.Caption = "Popis";
		column.ValType = "M";
		column.Width = 380;
		column.Background = background;
		column.Font = oFont;
		if (Global.Functions.GFarby)
		{
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(filledCondition));
			Send(new __Usual(column.ColorCondition), "Add", new __Usual(emptyCondition));
		}
		BrowsePayments.AddColumn(column);
		BrowsePayments.OpenColumn(new __Usual(column), 6);

		BrowsePayments.SelectedBackground = new Brush(new __Usual(new Color(1)));
		BrowsePayments.SelectedForeground = new Color(7);
		BrowsePayments.RowHeight = 15;
		BrowsePayments.EnableRowResize(true);
		BrowsePayments.EnableSelector(true);
		BrowsePayments.CaptionHeight = 18;
		// Recalculate and Refresh run after all columns and sizes are set, and before the
		// positioning loop reads the selection.
		BrowsePayments.Recalculate();
		BrowsePayments.Refresh();
		if (__Usual.__InexactNotEquals(position, __Usual._NIL))
		{
			BrowsePayments.GoTop();
			while (true)
			{
				// A selected row of 0 ends the search, so the loop also stops when no row is
				// selected. The row number is one-based, hence the minus one when indexing auDataUhrView.
				selectedRow = (int)BrowsePayments.SelectionFirstRow();
				// The match is on element 0 of the data row, so a position of 5 stops on the row
				// whose first element is 5.
				if (selectedRow == 0 || __Usual.__InexactEquals(position, ((__Array)auDataUhrView[selectedRow - 1])[0]))
				{
					break;
				}
				BrowsePayments.Skip();
			}
		}

		// The method returns the window itself, wrapped as a usual.
		return new __Usual(this);
	}
}
