/*
 * Fills the oDCnedoplview browser with columns over an in-memory array server built from
 * auStructNedoplView and auDataNedoplView. It then optionally moves the selection to the row whose
 * first element equals the passed key. Every column shares one font and one background brush, and,
 * when Global.Functions.GFarby is set, the same three color conditions that compare the server's
 * Nedopl and nedzvysok fields. Columns 1–8 are always added, 9–11 only when G_DANZNEHN is true,
 * and 12–14 only when Val(G_ROK) is also at least 2013. Both arrays must be filled before the
 * call, because the server and the final search read them.
 */
using XSharp;
using VO;

public partial class PaymentsWindow : DataWindow
{
	///<remarks>
	///ulo’ PROCEDURE GFarby   z programu GLOBAL   vyu§Ìv farby r·dkov v browsoch podæa podmienok. #farebn robot
	///</remarks>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pPocc" })]
	public virtual __Usual ZadefinujbBrowserNedoplView(params __Usual[] args)
	{
		// The optional first argument is the key to select. With no arguments it stays NIL, and
		// the search at the end of the method is skipped.
		__Usual _partab = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		bTools.bServer.bArrayServer _cisn;
		bTools.bBrowser.bDataColumn _sl;
		bTools.bBrowser.bColorCondition _farby;
		bTools.bBrowser.bColorCondition _farby1;
		bTools.bBrowser.bColorCondition _farby2;
		int _polozka3;
		// Element 0 of this array is the background brush given to every column below.
		var _aFarby = new object[] { new Brush(new Color(7)), new Brush(new Color(255, 0, 0)) };

		// oFont is a window field that is replaced on each call and then assigned to every column,
		// so all columns use the same font object.
		oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");
		_cisn = new bTools.bServer.bArrayServer(auStructNedoplView, auDataNedoplView, 2);
		oDCnedoplview.Use(_cisn, new __Array(new __Usual[0]));

		// The three conditions only cover rows with nonzero Nedopl, and they cannot overlap. For
		// Nedopl 50: nedzvysok 0 matches _farby, 20 matches _farby1 and 50 matches _farby2. A row
		// with Nedopl 0 matches none of them and keeps the column background.
		_farby = new bTools.bBrowser.bColorCondition("server:Nedopl<>0  .and. server:nedzvysok=0", _cisn, new Color(0),
			new Brush(new Color(2)));
		_farby1 = new bTools.bBrowser.bColorCondition("server:Nedopl<>0  .and. server:nedzvysok<>0  .and. server:nedzvysok<>server:Nedopl", _cisn, new Color(0),
			new Brush(new Color(1)));
		_farby2 = new bTools.bBrowser.bColorCondition("server:Nedopl<>0  .and. server:nedzvysok=server:Nedopl", _cisn, new Color(0),
			new Brush(new Color(4)));

		// Each column follows the same steps: create it over the shared server, set caption, type,
		// width, background and font, optionally add the conditions, then AddColumn and OpenColumn
		// at the next position. The same three condition objects are added to every column, so a
		// matching row is colored the same in each column.
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._nedrodcis1, FormFieldSymbols._field);
		_sl.Caption = "Č."; _sl.ValType = "M";
		_sl.Width = 20; _sl.Background = (Brush)_aFarby[0];
		// The conditions are attached only when the global GFarby flag is true. Otherwise the
		// column shows only its fixed background.
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		_sl.Font = oFont;

		oDCnedoplview.AddColumn(_sl);
		// OpenColumn positions run 1 to 14 in the order the columns are built. Inserting a column
		// means renumbering every later position.
		oDCnedoplview.OpenColumn(_sl, 1);
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._nedrodcis2, FormFieldSymbols._field);
		_sl.Caption = "Popl."; _sl.ValType = "M";
		_sl.Width = 30; _sl.Background = (Brush)_aFarby[0];
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		_sl.Font = oFont;

		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 2);

		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._nedopl, FormFieldSymbols._field);
		_sl.Caption = "Nedoplatok"; _sl.ValType = "N";
		// Money columns use ValType "N" with a Euro FieldSpec. The code columns above use "M" and
		// no FieldSpec.
		_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}

		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 3);
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._nedzvysok, FormFieldSymbols._field);
		_sl.Caption = "Zvyšok"; _sl.ValType = "N";
		_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 4);
		// This column reads no server field directly. It is passed a CodeBlock wrapping
		// Handlers.Instance.GetNedpopis, with the macro text as its string form, and _expression
		// instead of _field as the last argument.
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn,
			new CodeBlock(new Mapper<__Usual, __Usual>(Handlers.Instance.GetNedpopis), "{|server|server:nedpopis}"),
			FormFieldSymbols._expression);
		_sl.Caption = "Popis"; _sl.ValType = "M";
		_sl.Width = 160; _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 5);
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn,
			new CodeBlock(new Mapper<__Usual, __Usual>(Handlers.Instance.GetNedtyp), "{|server|server:nedtyp}"),
			FormFieldSymbols._expression);
		_sl.Caption = "Typ"; _sl.ValType = "M";
		_sl.Width = 140; _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 6);
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._rok, FormFieldSymbols._field);
		_sl.Caption = "Rok"; _sl.ValType = "M";
		_sl.Width = 30; _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 7);
		_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._ks, FormFieldSymbols._field);
		_sl.Caption = "KS"; _sl.ValType = "M";
		_sl.Width = 20; _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
		if (Global.Functions.GFarby)
		{
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
			XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
		}
		oDCnedoplview.AddColumn(_sl);
		oDCnedoplview.OpenColumn(_sl, 8);
		// The three columns in this block exist only when G_DANZNEHN is set, so they take
		// positions 9–11.
		if (Global.Functions.G_DANZNEHN)
		{
			_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._byty, FormFieldSymbols._field);
			_sl.Caption = "Byty"; _sl.ValType = "N";
			_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
			if (Global.Functions.GFarby)
			{
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
			}
			oDCnedoplview.AddColumn(_sl);
			oDCnedoplview.OpenColumn(_sl, 9);
			_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._stavby, FormFieldSymbols._field);
			_sl.Caption = "Stavby"; _sl.ValType = "N";
			_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
			if (Global.Functions.GFarby)
			{
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
			}
			oDCnedoplview.AddColumn(_sl);
			oDCnedoplview.OpenColumn(_sl, 10);
			_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._pozemky, FormFieldSymbols._field);
			_sl.Caption = "Pozemky"; _sl.ValType = "N";
			_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
			if (Global.Functions.GFarby)
			{
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
				XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
			}
			oDCnedoplview.AddColumn(_sl);
			oDCnedoplview.OpenColumn(_sl, 11);
			// Val turns the G_ROK string into a number. For example, "2012" skips the next three
			// columns, while "2013" adds Pes, Aut.pred. and Aut.nevyh as positions 12–14.
			if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
			{
				_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._pes, FormFieldSymbols._field);
				_sl.Caption = "Pes"; _sl.ValType = "N";
				_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
				if (Global.Functions.GFarby)
				{
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
				}
				oDCnedoplview.AddColumn(_sl);
				oDCnedoplview.OpenColumn(_sl, 12);
				_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._aup, FormFieldSymbols._field);
				_sl.Caption = "Aut.pred."; _sl.ValType = "N";
				_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
				if (Global.Functions.GFarby)
				{
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
				}
				oDCnedoplview.AddColumn(_sl);
				oDCnedoplview.OpenColumn(_sl, 13);
				_sl = new bTools.bBrowser.bDataColumn(oDCnedoplview, _cisn, FormFieldSymbols._aun, FormFieldSymbols._field);
				_sl.Caption = "Aut.nevyh"; _sl.ValType = "N";
				_sl.Width = 70; _sl.FieldSpec = new Euro(); _sl.Background = (Brush)_aFarby[0]; _sl.Font = oFont;
				if (Global.Functions.GFarby)
				{
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby);
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby1);
					XSharp.RT.Functions.Send(_sl.ColorCondition, "Add", _farby2);
				}
				oDCnedoplview.AddColumn(_sl);
				oDCnedoplview.OpenColumn(_sl, 14);
			}
		}

		// Selection colors, row and caption heights and the resize and selector options are set
		// after all columns exist.
		oDCnedoplview.SelectedBackground = new Brush(new Color(1));
		oDCnedoplview.SelectedForeground = new Color(7);
		oDCnedoplview.RowHeight = 15;
		oDCnedoplview.EnableRowResize(true);
		oDCnedoplview.EnableSelector(true);
		oDCnedoplview.CaptionHeight = 18;

		// Recalculate runs before Refresh, so the redraw uses the column layout built above before
		// the selection is moved.
		oDCnedoplview.Recalculate();
		oDCnedoplview.Refresh();

		// The search runs only when a key was passed.
		if (__Usual.__InexactNotEquals(_partab, __Usual._NIL))
		{
			// This is a linear scan from the top. The loop ends only when a row matches the key or
			// SelectionFirstRow returns 0.
			oDCnedoplview.GoTop();
			while (true)
			{
				_polozka3 = (int)oDCnedoplview.SelectionFirstRow();
				if (_polozka3 == 0)
				{
					break;
				}
				// Browser row numbers start at 1 and the array index at 0, so row 3 is compared
				// against auDataNedoplView[2][0]. Inexact equality follows the XSharp = rules for
				// the two values.
				if (__Usual.__InexactEquals(_partab, ((IIndexer)auDataNedoplView[_polozka3 - 1])[0]))
				{
					break;
				}
				oDCnedoplview.Skip();
			}
		}
		// The window itself is returned as the method's __Usual result.
		return this;
	}
}
