/*
 * Fills the payment window's secondary list, the auDataSplView array, with rows for one payer
 * identified by lrodcis, and handles inserting and editing a payment row. Each fill method runs a
 * parameterized SQLSelect on oSpojenie1 and checks it with ShowSelError_xide. It treats a result
 * where both BoF and EoF are true as empty, appends rows with AAdd, and calls
 * ZadefinujbBrowserSplView to rebuild the browser over the array. None of the fill methods empty
 * auDataSplView, so rows build up across calls unless the array is cleared elsewhere.
 * Rôzne_Nová_veta inserts a payment and then commits or rolls back on Owner. On success it hands
 * off to Rôzne_Oprava, which checks the server's current row before opening an edit copy of this
 * window.
 */
#pragma warning disable 105
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using XSharp.VO;
#pragma warning restore 105

using TALMELOR;
using bTools.bBrowser;
using VOWin32APILibrary;
using bTools.bServer;
using System.Runtime.CompilerServices;


public partial class PaymentsWindow : VO.DataWindow {

    /// <summary>
    /// Collects rows from two yearly contract tables. Each table name is a prefix from
    /// tablePrefixes with G_ROK appended, so with G_ROK holding "2015" the first table is
    /// ZMLUVYNAJB2015. Each appended row holds p_dan, spolu, the table name and rodcis1, in that
    /// order.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "lrodcis" })]
    public virtual XSharp.__Usual PridajListBoxyDS4346([CompilerGenerated] params XSharp.__Usual[] x) {
        // When no argument is passed, lrodcis stays NIL and is still passed to Execute as the
        // query parameter.
        int argCount;
        if (x == null) {
            argCount = 0;
        } else {
            argCount = x.Length;
        }
        XSharp.__Usual lrodcis;
        if (argCount < 1) {
            lrodcis = XSharp.__Usual._NIL;
        } else {
            lrodcis = x[0];
        }
        VO.SQLSelect select;
        string query = "";
        string tableName = "";
        XSharp.__Usual[] tablePrefixes = { (XSharp.__Usual)"ZMLUVYNAJB", (XSharp.__Usual)"ZMLUVYGO" };
        int contractNo, tableIndex;
        XSharp.__Float taxAmount, totalAmount;
        XSharp.__Array tables = new XSharp.__Array(tablePrefixes);
        bool anyRows = false, anyEmpty = false;
        XSharp.__Usual result;
        // The loop counts 1 to 2, but the __Array indexer used here is zero-based, so the index is
        // reduced by one.
        for (tableIndex = 1; tableIndex <= 2; tableIndex++) {
            tableName = (string)(tables[tableIndex - 1] + (XSharp.__Usual)Global.Functions.G_ROK);
            query = "select * from " + tableName + " where rodcis=?";
            query = string.Concat(query, " order by rodcis1 ");
            XSharp.__Usual[] selectArgs = { (XSharp.__Usual)query, (XSharp.__Usual)Global.Functions.oSpojenie1 };
            select = new VO.SQLSelect(selectArgs);
            select.Execute(lrodcis);
            XSharp.__Usual[] errorArgs = { (XSharp.__Usual)false, (XSharp.__Usual)false, (XSharp.__Usual)select };
            // If this check returns false, the table is skipped and neither anyEmpty nor anyRows
            // is set for it.
            if (DialogUtils.Functions.ShowSelError_xide(errorArgs)) {
                bool isEmpty;
                if ((bool)select.BoF) {
                    isEmpty = (bool)select.EoF;
                } else {
                    isEmpty = false;
                }
                if (isEmpty) {
                    anyEmpty = true;
                    continue;
                }
                anyRows = true;
                // Rows are read in rodcis1 order because of the order by clause, and each row is
                // appended before Skip moves the cursor on.
                while (!(bool)select.EoF) {
                    taxAmount = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._p_dan);
                    totalAmount = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._spolu);
                    contractNo = (int)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._rodcis1);
                    XSharp.__Array viewData = auDataSplView;
                    XSharp.__Usual[] row = { (XSharp.__Usual)taxAmount, (XSharp.__Usual)totalAmount, (XSharp.__Usual)tableName, (XSharp.__Usual)contractNo };
                    XSharp.RT.Functions.AAdd(viewData, (XSharp.__Usual)new XSharp.__Array(row));
                    select.Skip();
                }
                select.Close();
            }
        }
        // The list and BtnTax are hidden only when at least one table was empty and none had rows.
        // If both queries fail the error check, both flags stay false and the list is shown with
        // no new rows.
        if (anyEmpty && !anyRows) {
            oDCsplview.Hide();
            BtnTax.Hide();
            result = this;
            return result;
        }
        oDCsplview.Show();
        // BtnTax is shown only when CelkovyPohlad returns false; otherwise its visibility is left
        // unchanged.
        if (!(bool)(POMOCNE.Functions.CelkovyPohlad())) {
            BtnTax.Show();
        }
        ZadefinujbBrowserSplView();
        result = this;
        return result;
    }

    /// <summary>
    /// Reads the single table named by G_FORMAT[0] and turns each record into three rows, one for
    /// each pair najom1/mesiac1 through najom3/mesiac3, with codes 11, 12 and 13. Two matching
    /// records therefore produce six rows.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "lrodcis" })]
    public virtual XSharp.__Usual PridajListBoxyNajom([CompilerGenerated] params XSharp.__Usual[] x) {
        int argCount;
        if (x == null) {
            argCount = 0;
        } else {
            argCount = x.Length;
        }
        XSharp.__Usual lrodcis;
        if (argCount < 1) {
            lrodcis = XSharp.__Usual._NIL;
        } else {
            lrodcis = x[0];
        }
        VO.SQLSelect select;
        string query = "";
        string label = "";
        query = (string)((XSharp.__Usual)"select * from " + Global.Functions.G_FORMAT[0] + (XSharp.__Usual)" where rodcis=?");
        query = string.Concat(query, " order by rodcis1 ");
        XSharp.__Usual[] selectArgs = { (XSharp.__Usual)query, (XSharp.__Usual)Global.Functions.oSpojenie1 };
        select = new VO.SQLSelect(selectArgs);
        select.Execute(lrodcis);
        XSharp.__Usual[] errorArgs = { (XSharp.__Usual)false, (XSharp.__Usual)false, (XSharp.__Usual)select };
        int code, item;
        XSharp.__Float amount, months;
        XSharp.__Usual result;
        // A failed error check skips reading entirely but still falls through to show the list and
        // BtnTax.
        if (DialogUtils.Functions.ShowSelError_xide(errorArgs)) {
            bool isEmpty;
            if ((bool)select.BoF) {
                isEmpty = (bool)select.EoF;
            } else {
                isEmpty = false;
            }
            // An empty result hides the list and the button and returns at once, without calling
            // ZadefinujbBrowserSplView.
            if (isEmpty) {
                oDCsplview.Hide();
                BtnTax.Hide();
                result = this;
                return result;
            }
            while (!(bool)select.EoF) {
                for (item = 1; item <= 3; item++) {
                    label = "";
                    // Str pads the number with leading spaces, so AllTrim is needed to build names
                    // such as najom2 and mesiac2.
                    amount = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)("najom" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(item))));
                    months = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)("mesiac" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(item))));
                    // The checked block throws OverflowException on overflow, which cannot happen
                    // here because the code only ever ranges from 11 to 13.
                    code = checked(10 + item);
                    if (item == 1) {
                        label = "Nájom";
                    } else if (item == 2) {
                        label = "GO";
                    } else if (item == 3) {
                        label = "Vodné/stočné";
                    }
                    XSharp.__Array viewData = auDataSplView;
                    XSharp.__Usual[] row = { (XSharp.__Usual)amount, (XSharp.__Usual)months, (XSharp.__Usual)label, (XSharp.__Usual)code };
                    XSharp.RT.Functions.AAdd(viewData, (XSharp.__Usual)new XSharp.__Array(row));
                }
                select.Skip();
            }
            select.Close();
        }
        oDCsplview.Show();
        if (!(bool)(POMOCNE.Functions.CelkovyPohlad())) {
            BtnTax.Show();
        }
        ZadefinujbBrowserSplView();
        result = this;
        return result;
    }

    /// <summary>
    /// Reads splatky records for the payer and emits one row per installment, numbered 1 up to the
    /// record's pocet value. An installment is included when its spl&lt;n&gt; value is neither NIL
    /// nor 0, or always when splatkabezprepoctu equals ".T.".
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "lrodcis" })]
    public virtual XSharp.__Usual PridajListBoxySplatky2013([CompilerGenerated] params XSharp.__Usual[] x) {
        int argCount;
        if (x == null) {
            argCount = 0;
        } else {
            argCount = x.Length;
        }
        XSharp.__Usual lrodcis;
        if (argCount < 1) {
            lrodcis = XSharp.__Usual._NIL;
        } else {
            lrodcis = x[0];
        }
        string query = "";
        string label = "";
        string installmentNo = "";
        string constantSymbol = "";
        // G_RokPodmienka and G_KSPodmienka are spliced in as raw SQL text; only rodcis is a bound
        // parameter.
        query = (string)((XSharp.__Usual)("select * from splatky where " + Global.Functions.G_RokPodmienka + " and rodcis=?") + (XSharp.__Usual)" and " + (XSharp.__Usual)Global.Functions.G_KSPodmienka);
        XSharp.__Usual[] selectArgs = { (XSharp.__Usual)query, (XSharp.__Usual)Global.Functions.oSpojenie1 };
        VO.SQLSelect select = new VO.SQLSelect(selectArgs);
        select.Execute(lrodcis);
        XSharp.__Usual[] errorArgs = { (XSharp.__Usual)false, (XSharp.__Usual)false, (XSharp.__Usual)select };
        int installmentCount, installment, taxKind;
        XSharp.__Float sumFlats, sumBuildings, sumLand;
        bool withoutRecalculation;
        XSharp.__Usual result;
        if (DialogUtils.Functions.ShowSelError_xide(errorArgs)) {
            bool isEmpty;
            if ((bool)select.BoF) {
                isEmpty = (bool)select.EoF;
            } else {
                isEmpty = false;
            }
            // An empty result closes the select and returns without showing or hiding the list and
            // without rebuilding the browser, so the list keeps whatever state it had. This method
            // never touches BtnTax.
            if (isEmpty) {
                select.Close();
                result = this;
                return result;
            }
            while (!(bool)select.EoF) {
                // pocet is read as text and converted with Val. A non-numeric value gives 0, and
                // in that case the inner loop adds nothing for the record.
                installmentCount = (int)XSharp.RT.Functions.Val((string)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._pocet));
                int flag;
                if (!XSharp.__Usual.__InexactEquals(select.FIELDGET((XSharp.__Usual)FormFieldSymbols._splatkabezprepoctu), ".T.")) {
                    flag = 0;
                } else {
                    flag = 1;
                }
                withoutRecalculation = flag != 0;
                for (installment = 1; installment <= installmentCount; installment++) {
                    installmentNo = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(installment));
                    // These sums, the kind and the constant symbol do not depend on the
                    // installment, so every pass of the inner loop reads the same values.
                    sumFlats = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._sumabyty);
                    sumBuildings = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._sumastavby);
                    sumLand = (XSharp.__Float)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._sumapozemky);
                    taxKind = (int)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._pov_rodcis);
                    constantSymbol = XSharp.Core.Functions.AllTrim((string)select.FIELDGET((XSharp.__Usual)FormFieldSymbols._ks));
                    label = "";
                    // A label is set only when the trimmed constant symbol is "02". Kinds 1 to 4
                    // map to named labels and any kind above 4 to "Dodatočné priznanie"; every
                    // other case leaves the label empty.
                    if (XSharp.RT.Functions.__StringEquals(constantSymbol, "02") && taxKind == 1) {
                        label = "Daň z nehnuteľností";
                    } else if (XSharp.RT.Functions.__StringEquals(constantSymbol, "02") && taxKind == 2) {
                        label = "Pes";
                    } else if (XSharp.RT.Functions.__StringEquals(constantSymbol, "02") && taxKind == 3) {
                        label = "Automaty predajné";
                    } else if (XSharp.RT.Functions.__StringEquals(constantSymbol, "02") && taxKind == 4) {
                        label = "Automaty nevýherné";
                    } else if (XSharp.RT.Functions.__StringEquals(constantSymbol, "02") && taxKind > 4) {
                        label = "Dodatočné priznanie";
                    }
                    bool hasInstallment;
                    // NIL is tested first, and only then is the value compared with 0. For
                    // example, with pocet 4, spl3 equal to 0 and the flag off, rows are added for
                    // installments 1, 2 and 4.
                    if (XSharp.__Usual.__InexactNotEquals(select.FIELDGET((XSharp.__Usual)("spl" + installmentNo)), XSharp.__Usual._NIL)) {
                        hasInstallment = XSharp.__Usual.__InexactNotEquals(select.FIELDGET((XSharp.__Usual)("spl" + installmentNo)), (XSharp.__Usual)0);
                    } else {
                        hasInstallment = false;
                    }
                    if (hasInstallment || withoutRecalculation) {
                        // When Val(G_ROK) is 2013 or more, the row has ten columns, adding
                        // suma_pes, suma_aup and suma_auz. Earlier years get seven columns, whose
                        // sums are read straight from the fields. The browser built by
                        // ZadefinujbBrowserSplView receives whichever row shape was used.
                        bool fromYear2013 = XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= (XSharp.__Usual)2013;
                        if (fromYear2013) {
                            XSharp.__Array viewData = auDataSplView;
                            XSharp.__Usual[] row = { select.FIELDGET((XSharp.__Usual)("spl" + installmentNo)), select.FIELDGET((XSharp.__Usual)("splzvys" + installmentNo)), (XSharp.__Usual)label, select.FIELDGET((XSharp.__Usual)FormFieldSymbols._pov_rodcis), (XSharp.__Usual)sumFlats, (XSharp.__Usual)sumBuildings, (XSharp.__Usual)sumLand, select.FIELDGET((XSharp.__Usual)FormFieldSymbols._suma_pes), select.FIELDGET((XSharp.__Usual)FormFieldSymbols._suma_aup), select.FIELDGET((XSharp.__Usual)FormFieldSymbols._suma_auz) };
                            XSharp.RT.Functions.AAdd(viewData, (XSharp.__Usual)new XSharp.__Array(row));
                        } else {
                            XSharp.__Array viewData = auDataSplView;
                            XSharp.__Usual[] row = { select.FIELDGET((XSharp.__Usual)("spl" + installmentNo)), select.FIELDGET((XSharp.__Usual)("splzvys" + installmentNo)), (XSharp.__Usual)label, select.FIELDGET((XSharp.__Usual)FormFieldSymbols._pov_rodcis), select.FIELDGET((XSharp.__Usual)FormFieldSymbols._sumabyty), select.FIELDGET((XSharp.__Usual)FormFieldSymbols._sumastavby), select.FIELDGET((XSharp.__Usual)FormFieldSymbols._sumapozemky) };
                            XSharp.RT.Functions.AAdd(viewData, (XSharp.__Usual)new XSharp.__Array(row));
                        }
                    }
                }
                select.Skip();
            }
            select.Close();
            // The list is shown only on a successful, non-empty read, and BtnTax is left
            // untouched, unlike in the other two fill methods.
            oDCsplview.Show();
            ZadefinujbBrowserSplView();
            result = this;
        } else {
            result = this;
        }
        return result;
    }

    /// <summary>
    /// Sends Info with "Úhrady" and "Nová veta" to the late-bound clock window, then inserts a
    /// payer row via VlozVetuPoplatnikaZoznamu, with InsUhradyOkno as the dialog callback. The
    /// returned string is the key of the inserted row.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] {  })]
    public virtual XSharp.__Usual Rôzne_Nová_veta([CompilerGenerated] params XSharp.__Usual[] x) {
        string insertedKey = "";
        XSharp.__Usual clockWindow = (XSharp.__Usual)Global.Functions.oHodinyOkno;
        string infoMethod = "Info";
        XSharp.__Usual[] infoArgs = { (XSharp.__Usual)"Úhrady", (XSharp.__Usual)"Nová veta" };
        XSharp.RT.Functions.__InternalSend(clockWindow, infoMethod, infoArgs);
        // The identification data of the list's payer are loaded for the constant symbol of the current payment
        // before the insert dialog opens.
        insertedKey = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "kspopl"), () => InsUhradyOkno());
        // An empty key is the only path that leads to a rollback; any non-empty key is committed.
        bool isEmpty = XSharp.RT.Functions.Len((XSharp.__Usual)insertedKey) == 0u;
        XSharp.__Usual result;
        if (isEmpty) {
            // The clock window is hidden on both paths. On success it is hidden only after the
            // edit window has opened.
            XSharp.RT.Functions.__InternalSend((XSharp.__Usual)Global.Functions.oHodinyOkno, "hide", new XSharp.__Usual[0]);
            XSharp.RT.Functions.__InternalSend(Owner, "Rollback", new XSharp.__Usual[0]);
            result = XSharp.__Usual._NIL;
        } else {
            // Commit runs before SP4_ReOpenPomSQL, which receives the inserted key in its second
            // slot and this window in its fifth.
            XSharp.RT.Functions.__InternalSend(Owner, "Commit", new XSharp.__Usual[0]);
            XSharp.__Usual[] reopenArgs = { XSharp.__Usual._NIL, (XSharp.__Usual)insertedKey, XSharp.__Usual._NIL, XSharp.__Usual._NIL, (XSharp.__Usual)this };
            POMOCNE.Functions.SP4_ReOpenPomSQL(reopenArgs);
            PridajListBoxy();
            // Runs after the reopen with the inserted key, so the edit window opens on the freshly
            // reopened selection. That row passes the "DaP" check through the dd='DaP' that
            // InsUhradyOkno wrote; SetFormUhrady only fills this window's labels.
            Rôzne_Oprava();
            PaymentsWindow window = this;
            XSharp.__Usual[] formArgs = { (XSharp.__Usual)"DaP", (XSharp.__Usual)" ", InputDruh.Value };
            window.SetFormUhrady(formArgs);
            XSharp.RT.Functions.__InternalSend((XSharp.__Usual)Global.Functions.oHodinyOkno, "hide", new XSharp.__Usual[0]);
            result = this;
        }
        return result;
    }

    /// <summary>
    /// Refuses to edit when the selection is empty, when the current row's dd field is not "DaP",
    /// or when its popis is "Párovanie preplatku". Each refusal shows a message through OZT and
    /// returns NIL. Otherwise it opens a new PaymentsWindow as the edit window.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] {  })]
    public virtual XSharp.__Usual Rôzne_Oprava([CompilerGenerated] params XSharp.__Usual[] x) {
        PaymentsWindow editWindow;
        bool isEmpty;
        // An empty selection is detected only when BOF and EOF are both true on Server.
        if ((bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "BOF")) {
            isEmpty = (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "EOF");
        } else {
            isEmpty = false;
        }
        XSharp.__Usual result;
        if (isEmpty) {
            XSharp.__Usual[] messageArgs = { (XSharp.__Usual)"Oznam", (XSharp.__Usual)"Prázdny výber" };
            DialogUtils.Functions.OZT(messageArgs);
            result = XSharp.__Usual._NIL;
        } else {
            bool notFromThisProgram = XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "dd"), "DaP");
            XSharp.__Usual[] blockedArgs;
            if (notFromThisProgram) {
                blockedArgs = new XSharp.__Usual[2] { (XSharp.__Usual)"OZNAM", (XSharp.__Usual)"Oprava je blokovaná - úhrada nebola zapísaná programom DANE a POPLATKY" };
                DialogUtils.Functions.OZT(blockedArgs);
                result = XSharp.__Usual._NIL;
            } else if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "popis"), "Párovanie preplatku")) {
                XSharp.__Usual[] pairingArgs = { (XSharp.__Usual)"OZNAM", (XSharp.__Usual)"Oprava je blokovaná - fiktívna úhrada pre párovanie preplatku" };
                DialogUtils.Functions.OZT(pairingArgs);
                result = XSharp.__Usual._NIL;
            } else {
                // The new window gets Owner as its owner and this window in the fourth constructor
                // slot.
                XSharp.__Usual[] windowArgs = { Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, (XSharp.__Usual)this };
                editWindow = new PaymentsWindow(windowArgs);
                // The timestamp moves to the edit window and is cleared here, so a second edit
                // opened from this window gets an empty P_InsertTimestamp.
                editWindow.P_InsertTimestamp = P_InsertTimestamp;
                P_InsertTimestamp = "";
                // The size comes from G_POPL_SIZE and the origin is set to (1,1). EnableUhrady
                // runs before Show, and StavRiadok runs after Show, receiving this window.
                editWindow.Size = (XSharp.__Usual)Global.Functions.G_POPL_SIZE;
                XSharp.__Usual[] pointArgs;
                pointArgs = new XSharp.__Usual[2] { (XSharp.__Usual)1, (XSharp.__Usual)1 };
                editWindow.Origin = new VO.Point(pointArgs);
                editWindow.EnableUhrady();
                editWindow.Show();
                XSharp.__Usual[] statusArgs;
                statusArgs = new XSharp.__Usual[1] { (XSharp.__Usual)this };
                editWindow.StavRiadok(statusArgs);
                result = this;
            }
        }
        return result;
    }
}
