/*
 * Adds one column to a list view. The column gets the given symbol, width and caption, and is
 * right-aligned when the fifth argument is true. It returns the window itself.
 */
using VO;
using VOSystemClasses;
using VOGUIClasses;
using VOWin32APILibrary;
using XSharp;

public partial class W_MesPredpisSub : DataWindow {
    [XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "right" })]
    virtual public __Usual PridajColumn( params __Usual[] k ) {
        int count = k == null ? 0 : k.Length;
        __Usual plist = count < 1 ? __Usual._NIL : k[0];
        __Usual symname = count < 2 ? __Usual._NIL : k[1];
        __Usual dlzka = count < 3 ? __Usual._NIL : k[2];
        __Usual caption = count < 4 ? __Usual._NIL : k[3];
        __Usual right = count < 5 ? __Usual._NIL : k[4];
        ListViewColumn oLVC;

        // A NIL or omitted fifth argument counts as false, which leaves the alignment at its
        // default; only a true value sets Alignment to 1.
        if (__Usual.__InexactEquals(right, __Usual._NIL)) right = false;
        oLVC = new ListViewColumn();
        oLVC.NameSym = symname;
        oLVC.Width = dlzka;
        oLVC.Caption = caption;
        if ((bool)right) oLVC.Alignment = 1;
        XSharp.RT.Functions.__InternalSend(plist, "addColumn", new __Usual[] { oLVC });
        return this;
    }
}
