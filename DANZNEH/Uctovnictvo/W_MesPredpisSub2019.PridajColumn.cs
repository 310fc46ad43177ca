/*
 * Adds one column to a list view passed as the first argument for W_MesPredpisSub2019. Omitted
 * trailing arguments become NIL, and a missing right flag means false. The call to addColumn is
 * late-bound.
 */
using XSharp.RDD.Support;
using XSharp;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "right" })]
	public virtual __Usual PridajColumn(params __Usual[] args)
	{
		int count = args == null ? 0 : args.Length;
		__Usual oSel = count < 1 ? __Usual._NIL : args[0];
		__Usual symName = count < 2 ? __Usual._NIL : args[1];
		__Usual dlzka = count < 3 ? __Usual._NIL : args[2];
		__Usual caption = count < 4 ? __Usual._NIL : args[3];
		__Usual right = count < 5 ? __Usual._NIL : args[4];

		if (right.IsNil)
		{
			right = false;
		}

		VO.ListViewColumn oCol = new VO.ListViewColumn();
		oCol.NameSym = symName;
		oCol.Width = dlzka;
		oCol.Caption = caption;
		if (right)
		{
			oCol.Alignment = 1;
		}
		XSharp.RT.Functions.Send(oSel, "addColumn", oCol);

		// Returns the window itself rather than NIL, which lets callers chain further calls on the
		// result.
		return this;
	}
}
