/*
 * The dialog shows the rows of the sadzbaECB table in a list view and lets the user add, edit or
 * delete them with buttons. PostInit defines five columns, colors the list and fills it through
 * NaplnListView, which reads every row ordered by id and writes both rates with two decimals and a
 * dot. Edit and delete first copy the selected row's id text into the shared G_CISKOEF. Add and
 * edit open a CisSadzbaECB dialog through OpenKoefDlg. Delete runs a SQL statement through the
 * shell window, then commits or rolls back.
 */
using XSharp;
using VO;

public partial class PnlSadzbaECB : DataDialog
{
    protected PushButton oCCbtnUpravit;
    protected PushButton oCCbtnOpustit;
    protected PushButton oCCbtnVymazat;
    protected PushButton oCCbtnPridat;
    protected ListView oDCCisKoefList;

    /// <summary>
    /// Gives NIL when the array is null or has no element at index, so callers may leave out
    /// trailing arguments; PridajColumn called with four arguments gets NIL for its fifth.
    /// </summary>
    private static __Usual GetArg(__Usual[] x, int index)
    {
        if (x == null || x.Length <= index)
        {
            return __Usual._NIL;
        }
        return x[index];
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOpustit(params __Usual[] x)
    {
        this.EndWindow((__Usual)true);
        return new __Usual((object)this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnPridat(params __Usual[] x)
    {
        // SelectPocet counts rows with an empty end date, that is, an open period. While any
        // exists, adding is refused until that period gets an end date.
        if ((int)DialogUtils.Functions.SelectPocet((__Usual)"sadzbaECB", (__Usual)"len(datumdo)=0") > 0)
        {
            DialogUtils.Functions.OZT((__Usual)"Upozornenie", (__Usual)"Pre pridaním novej sadzby je nutné zadať ukončovací dátum predchádzajúceho obdobia");
            return __Usual._NIL;
        }

        this.OpenKoefDlg(this.Caption + (__Usual)"  " + (__Usual)"Pridať");
        oDCCisKoefList.SetFocus();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnUpravit(params __Usual[] x)
    {
        // With nothing selected the handler shows an error and stops; otherwise the hidden
        // RecordId cell gives the row id.
        ListViewItem oItem = (ListViewItem)__Usual.ToObject(oDCCisKoefList.GetSelectedItem());
        if (oItem == null)
        {
            DialogUtils.Functions.OZT((__Usual)"Chyba", (__Usual)"Neoznačená položka");
            return (__Usual)"FALSE";
        }

        Global.Functions.G_CISKOEF = (string)oItem.GetText((__Usual)FormFieldSymbols.RecordId);

        // The delete button's caption picks the suffix of the edit dialog's title: "Úprava" when
        // it reads "&Zmazať", "Upraviť" otherwise.
        if (__Usual.__InexactEquals(oCCbtnVymazat.Caption, "&Zmazať"))
        {
            this.OpenKoefDlg(this.Caption + (__Usual)"  " + (__Usual)"Úprava");
        }
        else
        {
            this.OpenKoefDlg(this.Caption + (__Usual)"  " + (__Usual)"Upraviť");
        }
        oDCCisKoefList.SetFocus();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnVymazat(params __Usual[] x)
    {
        string cSelect = "";

        ListViewItem oItem = (ListViewItem)__Usual.ToObject(oDCCisKoefList.GetSelectedItem());

        if (oItem == null)
        {
            DialogUtils.Functions.OZT((__Usual)"Chyba", (__Usual)"Neoznačená položka");
            return __Usual._NIL;
        }

        Global.Functions.G_CISKOEF = (string)oItem.GetText((__Usual)FormFieldSymbols.RecordId);

        // nx is one below the selected index, so deleting item 3 sends 2 in the refresh request
        // below.
        int nx = (int)(oItem.ItemIndex - (__Usual)1);

        TextBox oUbox = new TextBox(this.Owner,
            (__Usual)(XSharp.Core.Functions.AllTrim((string)oItem.GetText((__Usual)FormFieldSymbols._datumod)) + "/" + XSharp.Core.Functions.AllTrim((string)oItem.GetText((__Usual)FormFieldSymbols._datumdo))),
            (__Usual)"Skutocne chceš vymazať?");
        // 36 combines the Win32 message box flags for Yes/No buttons (4) and a question icon (32).
        // 6 is the Yes result, so any other answer cancels.
        oUbox.Type = (__Usual)36;
        if (__Usual.__InexactNotEquals(oUbox.Show(), (__Usual)6))
        {
            oDCCisKoefList.SetFocus();
            return __Usual._NIL;
        }

        long nId;
        // Only an id text that parses as a long reaches the delete statement. A null G_CISKOEF is
        // treated as empty, fails parsing and deletes nothing.
        if (!long.TryParse((Global.Functions.G_CISKOEF ?? "").Trim(), out nId))
        {
            oDCCisKoefList.SetFocus();
            return __Usual._NIL;
        }

        // The info window opened here is hidden on both the success and the failure path.
        XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), (__Usual)"Info", (__Usual)"Číselník", (__Usual)"Vymazanie");
        cSelect = "delete from  sadzbaECB where id=" + nId.ToString();

        // When StmtExec reports failure, the work is rolled back and the handler returns without
        // the refresh request.
        if (!(bool)XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), (__Usual)"StmtExec", (__Usual)cSelect))
        {
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), (__Usual)"RollBack");
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), (__Usual)"hide");
            return __Usual._NIL;
        }
        else
        {
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), (__Usual)"Commit");
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), (__Usual)"hide");
        }

        // The refresh is sent to the main window, not to this dialog, with nx as the item index.
        XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oMainWindow), (__Usual)"NaplnListView", (__Usual)nx);
        oDCCisKoefList.SetFocus();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "itemindex", "pdruh" })]
    public virtual __Usual NaplnListView(params __Usual[] x)
    {
        string cSelect = "";
        ListViewItem oItem;

        cSelect = "select * from  sadzbaECB order by id";

        // A null result returns before DeleteAll, so the list keeps its old rows.
        SQLSelect oKoef = (SQLSelect)__Usual.ToObject(DialogUtils.Functions.SQLSel((__Usual)cSelect));
        if (oKoef == null)
        {
            return __Usual._NIL;
        }

        oItem = new ListViewItem();
        oDCCisKoefList.DeleteAll();
        while (!(bool)oKoef.EoF)
        {
            oItem.SetText(oKoef.FIELDGET((__Usual)FormFieldSymbols._datumod), (__Usual)FormFieldSymbols._datumod);
            oItem.SetText(oKoef.FIELDGET((__Usual)FormFieldSymbols._datumdo), (__Usual)FormFieldSymbols._datumdo);
            // Str formats with width 6 and 2 decimals, then the text is trimmed and any comma
            // becomes a dot; for example 3.5 becomes "3.50".
            oItem.SetText((__Usual)XSharp.RT.Functions.StrTran((__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oKoef.FIELDGET((__Usual)FormFieldSymbols.Rate), (__Usual)6, (__Usual)2)), (__Usual)",", (__Usual)"."), (__Usual)FormFieldSymbols._sadzbaecb);
            oItem.SetText((__Usual)XSharp.RT.Functions.StrTran((__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oKoef.FIELDGET((__Usual)FormFieldSymbols._zvys_sadzba), (__Usual)6, (__Usual)2)), (__Usual)",", (__Usual)"."), (__Usual)FormFieldSymbols._zvys_sadzba);
            // The id is trimmed so that btnVymazat can parse it back to a long.
            oItem.SetText((__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oKoef.FIELDGET((__Usual)FormFieldSymbols.RecordId))), (__Usual)FormFieldSymbols.RecordId);
            oDCCisKoefList.AddItem(new __Usual((object)oItem));

            oKoef.Skip();
        }

        // The cursor is closed only after the loop has reached end of file.
        oKoef.Close();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pCaption" })]
    public virtual __Usual OpenKoefDlg(params __Usual[] x)
    {
        __Usual pCaption = GetArg(x, 0);

        // This dialog is passed as owner and the caption as the fourth argument; the two middle
        // arguments are NIL.
        CisSadzbaECB oDlg = new CisSadzbaECB(new __Usual((object)this), __Usual._NIL, __Usual._NIL, pCaption);
        oDlg.Show();

        oDCCisKoefList.SetFocus();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // Publishes this list view in the global oListWindow.
        Global.Functions.oListWindow = oDCCisKoefList;
        this.PridajColumn(new __Usual((object)oDCCisKoefList), (__Usual)FormFieldSymbols._datumod, (__Usual)10, (__Usual)"Dátum od");
        this.PridajColumn(new __Usual((object)oDCCisKoefList), (__Usual)FormFieldSymbols._datumdo, (__Usual)10, (__Usual)"Dátum do");
        // The fifth argument true right-aligns the two rate columns.
        this.PridajColumn(new __Usual((object)oDCCisKoefList), (__Usual)FormFieldSymbols._sadzbaecb, (__Usual)10, (__Usual)"Sadzba ECB", (__Usual)true);
        this.PridajColumn(new __Usual((object)oDCCisKoefList), (__Usual)FormFieldSymbols._zvys_sadzba, (__Usual)10, (__Usual)"Zvýšená sadzba", (__Usual)true);
        // The id column has width 0 and no caption, so it is not shown, but edit and delete read
        // the row id from it.
        this.PridajColumn(new __Usual((object)oDCCisKoefList), (__Usual)FormFieldSymbols.RecordId, (__Usual)0, (__Usual)"");

        oDCCisKoefList.TextBackgroundColor = new __Usual((object)new Color((__Usual)235, (__Usual)234, (__Usual)203));
        oDCCisKoefList.BackgroundColor = new __Usual((object)new Color((__Usual)235, (__Usual)234, (__Usual)203));
        // This class's NaplnListView does not read its arguments, so the 1 has no effect here.
        this.NaplnListView((__Usual)1);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "Right" })]
    public virtual __Usual PridajColumn(params __Usual[] x)
    {
        __Usual plist = GetArg(x, 0);
        __Usual symname = GetArg(x, 1);
        __Usual dlzka = GetArg(x, 2);
        __Usual caption = GetArg(x, 3);
        __Usual Right = GetArg(x, 4);
        ListViewColumn oCol;

        // A missing fifth argument defaults to left alignment.
        if (__Usual.__InexactEquals(Right, __Usual._NIL))
        {
            Right = (__Usual)false;
        }

        oCol = new ListViewColumn();
        oCol.NameSym = symname;
        oCol.Width = dlzka;
        oCol.Caption = caption;
        if ((bool)Right)
        {
            oCol.Alignment = (__Usual)1;
        }
        // addColumn is called late-bound, so plist may be any object that has such a method.
        XSharp.RT.Functions.Send(plist, (__Usual)"addColumn", new __Usual((object)oCol));

        return new __Usual((object)this);
    }
}
