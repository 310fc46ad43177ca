/*
 * Lets the user pick one entry, showing its name, electronic mailbox and status, from a ListView.
 * PridajListBoxyZoznamOkno builds three columns through PridajColumn, adds one row per element of
 * a nested array and preselects item 1. The select button copies the chosen row's status and
 * mailbox into E_STATUS and E_eDesk and ends the dialog. The return button clears E_eDesk and ends
 * it, so callers check E_eDesk afterwards.
 */
using XSharp;

public partial class ZoznameDesk : VO.DialogWindow
{
	protected VO.ListView oDCZoznamViev;
	protected VO.PushButton oCCbtnNavrat;
	protected VO.PushButton oCCbtnVyber;
	public string E_eDesk;
	public string E_STATUS;

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] args)
	{
		E_eDesk = "";
		EndDialog(true);
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnVyber(params __Usual[] args)
	{
		// A null item means no row is selected. The message is shown and the dialog stays open.
		VO.ListViewItem oItemVyber = (VO.ListViewItem)__Usual.ToObject(oDCZoznamViev.GetSelectedItem());
		if (oItemVyber == null)
		{
			UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
			return __Usual._NIL;
		}
		// The values are read back with the same symbols used to fill the rows, and trimmed, which
		// also strips any padding added for display.
		E_STATUS = XSharp.Core.Functions.AllTrim((string)oItemVyber.GetValue(SymbolNames.Status));
		E_eDesk = XSharp.Core.Functions.AllTrim((string)oItemVyber.GetValue(SymbolNames.EDesk));

		EndDialog(true);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "Right" })]
	public virtual __Usual PridajColumn(params __Usual[] args)
	{
		__Usual plist = Arg(args, 0);
		__Usual symname = Arg(args, 1);
		__Usual dlzka = Arg(args, 2);
		__Usual caption = Arg(args, 3);
		__Usual right = Arg(args, 4);
		// A missing fifth argument falls back to false. All three columns built here pass four
		// arguments, so they keep the default alignment.
		if (right.IsNil)
		{
			right = false;
		}

		VO.ListViewColumn aColumn = new VO.ListViewColumn();
		aColumn.NameSym = symname;
		aColumn.Width = dlzka;
		aColumn.Caption = caption;
		if ((bool)right)
		{
			aColumn.Alignment = 1;
		}
		// Late-bound call, so plist can be any object that answers addColumn.
		XSharp.RT.Functions.Send(plist, "addColumn", new __Usual(aColumn));

		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "auData" })]
	public virtual __Usual PridajListBoxyZoznamOkno(params __Usual[] args)
	{
		__Usual auData = Arg(args, 0);
		uint x;
		// One item object is created before the loop and passed to AddItem for every row.
		__Usual oItem = new __Usual(new VO.ListViewItem());

		PridajColumn(new __Usual(oDCZoznamViev), SymbolNames.Nazov, 50, "Názov");
		PridajColumn(new __Usual(oDCZoznamViev), SymbolNames.EDesk, 20, "Elektronická schránka");
		PridajColumn(new __Usual(oDCZoznamViev), SymbolNames.Status, 7, "Status");
		oDCZoznamViev.TextBackgroundColor = new __Usual(new VO.Color(235, 234, 203));
		oDCZoznamViev.BackgroundColor = new __Usual(new VO.Color(235, 234, 203));

		// Each element of auData must be an array holding at least the name, mailbox and status at
		// indices 0, 1 and 2. For example {{"Office","box1","A"}} yields a single row.
		for (x = 1; x <= XSharp.RT.Functions.Len(auData); x++)
		{
			XSharp.IIndexer row = (XSharp.IIndexer)((XSharp.IIndexer)auData)[(int)x - 1];
			XSharp.RT.Functions.Send(oItem, "setValue", UTILDZN.Functions.leftJustify(XSharp.Core.Functions.AllTrim((string)row[0]), 85), SymbolNames.Nazov);
			XSharp.RT.Functions.Send(oItem, "setValue", UTILDZN.Functions.leftJustify(XSharp.Core.Functions.AllTrim((string)row[1]), 30), SymbolNames.EDesk);
			XSharp.RT.Functions.Send(oItem, "setValue", XSharp.Core.Functions.AllTrim((string)row[2]), SymbolNames.Status);
			oDCZoznamViev.AddItem(oItem);
		}
		// Preselects item 1 and gives the list focus, so the select button can act without a click
		// on a row.
		oDCZoznamViev.SelectItem(1);
		oDCZoznamViev.SetFocus();

		return true;
	}

	/// <summary>
	/// Returns NIL for an index past the end of args or when args is null.
	/// </summary>
	private static __Usual Arg(__Usual[] args, int index)
	{
		return args != null && index < args.Length ? args[index] : __Usual._NIL;
	}
}
