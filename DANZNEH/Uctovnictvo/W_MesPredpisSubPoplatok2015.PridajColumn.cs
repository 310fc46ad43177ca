/*
 * Sets up the window after creation by adding list columns, creating the transfer to accounting
 * and setting the difference, in that order, then supplies a helper that builds one list column
 * from positional arguments and attaches it to a given list view.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow {
    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })] 
    public virtual __Usual xxxPostInit(params __Usual[] k) {
        // Arguments the caller leaves out become NIL, so fewer than the declared parameters may be
        // passed.
        Int32 _pcount__ = (k == null ? 0 : k.Length);
        var oParent = _pcount__ >= 1 ? k[0] : __Usual._NIL;
        var uExtra = _pcount__ >= 2 ? k[1] : __Usual._NIL;
        PridajColumnListView();
        CreatePrenosDoUctovnictva();
        NastavRozdiel();
        return default(__Usual);
    }
    [ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "right" })] 
    public virtual __Usual PridajColumn(params __Usual[] k) {
        Int32 _pcount__ = (k == null ? 0 : k.Length);
        var oPList = _pcount__ >= 1 ? k[0] : __Usual._NIL;
        var symName = _pcount__ >= 2 ? k[1] : __Usual._NIL;
        var nDlzka = _pcount__ >= 3 ? k[2] : __Usual._NIL;
        var caption = _pcount__ >= 4 ? k[3] : __Usual._NIL;
        var right = _pcount__ >= 5 ? k[4] : __Usual._NIL;
        ListViewColumn lvc;
        // An omitted alignment flag is treated as false, so the column keeps its default
        // alignment.
        if (__Usual.__InexactEquals(right, __Usual._NIL)) {
            right = false;
        }
        lvc = new ListViewColumn();
        lvc.NameSym = symName;
        lvc.Width = nDlzka;
        lvc.Caption = caption;
        if ((bool)right) {
            lvc.Alignment = 1;
        }
        // addColumn is resolved at runtime on whatever object oPList holds.
        XSharp.RT.Functions.Send(oPList, "addColumn", new __Usual((object)lvc));
        return new __Usual((object)this);
    }

}
