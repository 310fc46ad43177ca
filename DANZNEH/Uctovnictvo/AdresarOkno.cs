/*
 * Shows a list of address records in a dialog and hands back the ID of the chosen one.
 * PridajColumnAdresy defines the five list columns. PridajListBoxy then fills rows from a record
 * source passed in as oSel. Each button closes the dialog by EndDialog and leaves its outcome in
 * P_RET for the caller to read afterwards. "Vyber" stores the selected row's _id_adr value there,
 * while "Navrat" stores 0.
 */
using VO;
using VOSystemClasses;
using VOGUIClasses;
using XSharp;

public partial class AdresarOkno : DialogWindow {
    protected ListView oDCListAdresy;
    protected PushButton oCCbtnVyber;
    protected PushButton oCCbtnNavrat;
    /// <summary>
    /// Result read by the caller once the dialog ends: 0 after btnNavrat, or the picked row's
    /// _id_adr value after btnVyber.
    /// </summary>
    public int P_RET;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    virtual public __Usual btnNavrat( params __Usual[] k ) {
        P_RET = 0;
        EndDialog(true);
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    virtual public __Usual btnVyber( params __Usual[] k ) {
        ListViewItem oItem;

        //nesmie byt neoznaceny
        oItem = (ListViewItem)__Usual.ToObject(oDCListAdresy.GetSelectedItem());
        // With no row selected, a message is shown and the dialog stays open, so P_RET keeps
        // whatever value it had.
        if (oItem == null) {
            UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
            return __Usual._NIL;
        }

        // The value comes from the _id_adr column, so that column must have been added and filled;
        // PridajColumnAdresy and PridajListBoxy both handle it.
        P_RET = (int)oItem.GetValue(ControlSymbols._id_adr);
        EndDialog(true);
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "CAPTION", "Right" })]
    virtual public __Usual PridajColumn( params __Usual[] k ) {
        int count = k == null ? 0 : k.Length;
        __Usual plist = count < 1 ? __Usual._NIL : k[0];
        __Usual symname = count < 2 ? __Usual._NIL : k[1];
        __Usual dlzka = count < 3 ? __Usual._NIL : k[2];
        __Usual caption = count < 4 ? __Usual._NIL : k[3];
        __Usual right = count < 5 ? __Usual._NIL : k[4];
        ListViewColumn oLVC;

        // An omitted or NIL fifth argument counts as false. For example, PridajColumn(list, _ico,
        // 9, "IČO") passes four arguments, so right becomes false and Alignment is left at its
        // default.
        if (__Usual.__InexactEquals(right, __Usual._NIL)) right = false;
        oLVC = new ListViewColumn();
        oLVC.NameSym = symname;
        oLVC.Width = dlzka;
        oLVC.Caption = caption;
        if ((bool)right) oLVC.Alignment = 1;
        // The column is added by a late-bound "addColumn" message, so plist may be any object that
        // answers it.
        XSharp.RT.Functions.__InternalSend(plist, "addColumn", new __Usual[] { oLVC });


        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    virtual public __Usual PridajColumnAdresy( params __Usual[] k ) {

        // Each column's symbol is the key PridajListBoxy later uses in SetValue, so these symbols
        // and the ones set per row must match.
        PridajColumn(oDCListAdresy, ControlSymbols._ico, 9, "IČO");
        PridajColumn(oDCListAdresy, ControlSymbols._nazov, 25, "Názov");
        PridajColumn(oDCListAdresy, ControlSymbols._ulica, 25, "Ulica");
        PridajColumn(oDCListAdresy, ControlSymbols._pscmes, 25, "PSČ Mesto");
        PridajColumn(oDCListAdresy, ControlSymbols._id_adr, 9, "ID_ADR");

        oDCListAdresy.TextBackgroundColor = new VO.Color(235, 234, 203);
        oDCListAdresy.BackgroundColor = new VO.Color(235, 234, 203);
        
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oSel" })]
    virtual public __Usual PridajListBoxy( params __Usual[] k ) {
        __Usual oSel = (k == null || k.Length < 1) ? __Usual._NIL : k[0];
        ListViewItem oLVI;
        oLVI = new ListViewItem();

        // Reading starts at the source's current position, not at its top, and ends when its EoF
        // property turns true. Each pass reads the fields, adds the row and then sends "skip".
        while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSel), "EoF")) {
            oLVI.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.__InternalSend(oSel, "FIELDGET", new __Usual[] { ControlSymbols._ico })), ControlSymbols._ico);
            oLVI.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.__InternalSend(oSel, "FIELDGET", new __Usual[] { ControlSymbols._nazfir1 })), ControlSymbols._nazov);
            // When G_UCT_GDPR equals "ANO", the street column is filled from the _ua field instead
            // of _ulica. The column key stays _ulica in both cases.
            if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_UCT_GDPR, "ANO")) {
                oLVI.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.__InternalSend(oSel, "FIELDGET", new __Usual[] { ControlSymbols._ua })), ControlSymbols._ulica);
            } else {
                oLVI.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.__InternalSend(oSel, "FIELDGET", new __Usual[] { ControlSymbols._ulica })), ControlSymbols._ulica);
            }
            oLVI.SetValue(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.__InternalSend(oSel, "FIELDGET", new __Usual[] { ControlSymbols._pscmes })), ControlSymbols._pscmes);
            // The ID is stored without AllTrim, unlike the text columns, so it keeps the type the
            // source returns; btnVyber casts it to int.
            oLVI.SetValue(XSharp.RT.Functions.__InternalSend(oSel, "FIELDGET", new __Usual[] { ControlSymbols._id_adr }), ControlSymbols._id_adr);

            oDCListAdresy.AddItem(oLVI);
            XSharp.RT.Functions.__InternalSend(oSel, "skip", new __Usual[0]);
        }

        return true;
    }
}
