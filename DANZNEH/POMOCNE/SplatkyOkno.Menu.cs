using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class SplatkyOkno : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Obraz(params XSharp.__Usual[] x)
    {
        // Switches to the form view and then shows twelve groups of four controls, numbered 2
        // through 13. Each group has an Installment, a DATSPL, an InstallmentOverpayment and an
        // SC_SPL control with the same number.
        this.ViewAs(FormFieldSymbols._formview);
        Installment2.Show();
        oDCDATSPL2.Show();
        InstallmentOverpayment2.Show();
        oDCSC_SPL2.Show();
        Installment3.Show();
        oDCDATSPL3.Show();
        InstallmentOverpayment3.Show();
        oDCSC_SPL3.Show();
        Installment4.Show();
        oDCDATSPL4.Show();
        InstallmentOverpayment4.Show();
        oDCSC_SPL4.Show();
        Installment5.Show();
        oDCdatspl5.Show();
        InstallmentOverpayment5.Show();
        oDCSC_SPL5.Show();
        Installment6.Show();
        oDCdatspl6.Show();
        InstallmentOverpayment6.Show();
        oDCSC_SPL6.Show();
        Installment7.Show();
        oDCdatspl7.Show();
        InstallmentOverpayment7.Show();
        oDCSC_SPL7.Show();
        Installment8.Show();
        oDCdatspl8.Show();
        InstallmentOverpayment8.Show();
        oDCSC_SPL8.Show();
        Installment9.Show();
        oDCdatspl9.Show();
        InstallmentOverpayment9.Show();
        oDCSC_SPL9.Show();
        Installment10.Show();
        oDCdatspl10.Show();
        InstallmentOverpayment10.Show();
        oDCSC_SPL10.Show();
        Installment11.Show();
        oDCdatspl11.Show();
        InstallmentOverpayment11.Show();
        oDCSC_SPL11.Show();
        Installment12.Show();
        oDCdatspl12.Show();
        InstallmentOverpayment12.Show();
        oDCSC_SPL12.Show();
        Installment13.Show();
        oDCdatspl13.Show();
        InstallmentOverpayment13.Show();
        oDCSC_SPL13.Show();
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Riadok(params XSharp.__Usual[] x)
    {
        // When G_DANZNEHN is set, oInfoKataster is hidden before the window changes to the browse
        // view.
        if (Global.Functions.G_DANZNEHN)
        {
            Send(Global.Functions.oInfoKataster, "hide");
        }
        this.ViewAs(FormFieldSymbols._browseview);
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Späť(params XSharp.__Usual[] x)
    {
        // At record 1 the pointer stays where it is, so stepping back from the first record
        // changes nothing; from any other record the server skips back by one.
        if (IVarGet(XSharp.__Usual.ToObject(Server), "RECNO") == 1)
        {
        }
        else
        {
            Send(Server, "Skip", -1);
        }
        // The caption is rebuilt after the move so that its "Veta:" counter shows the new record
        // number.
        this.StavRiadok();
        if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        // Focus goes back to the browser only in the browse view; in the form view it stays where
        // it was.
        if ((XSharp.__Symbol)this.CurrentView == FormFieldSymbols._browseview)
        {
            Send(Browser, "SetFocus");
        }
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Žurnál_práce(params XSharp.__Usual[] x)
    {
        // The key sent to oEvidOkno depends on the table. When the server's name equals
        // G_DBUHRADY, ignoring case, its id field is sent; for any other table its tmst field is
        // sent. The method returns NIL rather than the window.
        if (Lower((string)IVarGet(XSharp.__Usual.ToObject(Server), "name")) == Lower(Global.Functions.G_DBUHRADY))
        {
            Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(XSharp.__Usual.ToObject(Server), "id"));
        }
        else
        {
            Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(XSharp.__Usual.ToObject(Server), "tmst"));
        }
        return XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Info(params XSharp.__Usual[] x)
    {
        // The field name passed to InfoSQL is the current browser column's Name in the browse view
        // and pFokusMenoDBFPrem in any other view, as in _Suma.
        DialogUtils.Functions.InfoSQL(this, Global.Functions.oShellOkno, XSharp.__Usual._NIL, ((XSharp.__Symbol)this.CurrentView == FormFieldSymbols._browseview) ? IVarGet(XSharp.__Usual.ToObject(IVarGet(XSharp.__Usual.ToObject(Browser), "CurrentColumn")), "Name") : (XSharp.__Usual)Global.Functions.pFokusMenoDBFPrem);
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Tlač(params XSharp.__Usual[] x)
    {
        // G_TLACOPRAVA is cleared before printing. The oHodinyOkno info is shown just before
        // OpenTalmelorSQL and hidden once that call returns.
        Global.Functions.G_TLACOPRAVA = false;
        Send(Global.Functions.oHodinyOkno, "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(this.Caption, this);
        Send(Global.Functions.oHodinyOkno, "Hide");
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Rôzne_Vyplň(params XSharp.__Usual[] x)
    {
        // The window is reopened on the server's current RODCIS value only when F_Rôzne_Vyplň
        // returns true.
        if (DialogUtils.Functions.F_Rôzne_Vyplň(this))
        {
            POMOCNE.Functions.ReopenOkno(this, IVarGet(XSharp.__Usual.ToObject(Server), "RODCIS"));
        }
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Index(params XSharp.__Usual[] x)
    {
        // Returns the negation of the result of _POMOCNE_Index.
        return !POMOCNE.Functions._POMOCNE_Index(this.Caption, this);
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Pokračuj(params XSharp.__Usual[] x)
    {
        DialogUtils.Functions._Pokračuj(this);
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Suma(params XSharp.__Usual[] x)
    {
        // kim starts at zero, so the total stays 0 when the query yields a NIL PoplSuma.
        XSharp.__Usual kim = 0;
        XSharp.__Usual zor;
        object oSumaDlg;
        string pcPodm;
        string pcSele;
        // PodmSuma is cleared first, so a view that is neither browse nor form does not reuse a
        // field name from an earlier call.
        Global.Functions.PodmSuma = "";
        pcPodm = "";
        pcSele = "";
        if ((XSharp.__Symbol)this.CurrentView == FormFieldSymbols._browseview)
        {
            Global.Functions.PodmSuma = (string)IVarGet(XSharp.__Usual.ToObject(IVarGet(XSharp.__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((XSharp.__Symbol)this.CurrentView == FormFieldSymbols._formview)
        {
            Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
        }
        zor = Global.Functions.PodmSuma;
        // Only a field for which FIELDInfo(2, ...) returns "N" is summed. Any other field gets a
        // warning and the method returns NIL before any query is built.
        if (Send(Server, "FIELDInfo", 2, Global.Functions.PodmSuma) != "N")
        {
            DialogUtils.Functions.OZT("Upozornenie", "Nenumerické pole");
            return XSharp.__Usual._NIL;
        }
        // Example: with zor "A", server NAME "T" and ZistiWhere returning "B > 0", the query is
        // "select PoplSuma = SUM(A) from T where B > 0". An empty where string leaves out the
        // where part.
        pcSele = (string)("select PoplSuma = SUM(" + zor + ") from ");
        pcSele = (string)(pcSele + IVarGet(XSharp.__Usual.ToObject(Server), "NAME"));
        // The where condition is worked out by the owner's ZistiWhere from the server's SQLString.
        pcPodm = (string)Send(this.Owner, "ZistiWhere", IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"));
        if (Len(pcPodm) != 0)
        {
            pcSele = $"{pcSele} where {pcPodm}";
        }
        Send(Global.Functions.oHodinyOkno, "info", "Suma", zor);
        object oSelPol;
        oSelPol = new SQLSelect(pcSele, Global.Functions.oSpojenie1);
        Send(oSelPol, "execute");
        Send(Global.Functions.oHodinyOkno, "hide");
        // When ShowSelError_xide returns true, the query's PoplSuma becomes the total; a NIL
        // result leaves it at zero.
        if (DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSelPol)))
        {
            if (IVarGet(oSelPol, "PoplSuma") != XSharp.__Usual._NIL)
            {
                kim = IVarGet(oSelPol, "PoplSuma");
            }
        }
        else
        {
            // Otherwise the total is added up record by record from the top of the server, with
            // notification suspended during the walk. Afterwards the pointer returns to the record
            // number saved here.
            int nRec = (int)IVarGet(XSharp.__Usual.ToObject(Server), "REcNO");
            Send(Server, "gotop");
            Send(Server, "SuspendNotification");
            while (!(bool)IVarGet(XSharp.__Usual.ToObject(Server), "EOF"))
            {
                kim = kim + Send(Server, "GetData", zor);
                Send(Server, "skip");
            }
            Send(Server, "Goto", nRec);
            Send(Server, "ResetNotification");
        }
        // oSelPol is closed on both paths, whether its result was used or not.
        Send(oSelPol, "close");
        oSelPol = null;
        // SumaDlg shows the total. StavRiadok then rebuilds the caption, because the fallback loop
        // may have moved the pointer.
        oSumaDlg = new SumaDlg(this);
        Send(oSumaDlg, "SetText", kim);
        Send(oSumaDlg, "Show");
        this.StavRiadok();
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Hľadaj(params XSharp.__Usual[] x)
    {
        // In the form view, searching is refused when the focused field is one of the four names
        // listed or starts with "SINGLE_" (compared upper-case). The method warns and returns NIL
        // before the browser gets focus. In the browse view the check is skipped.
        bool pus = (XSharp.__Symbol)this.CurrentView == FormFieldSymbols._browseview;
        var pcOFieldy = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!pus && ((AScanExact(pcOFieldy, Upper(Global.Functions.pFokusMenoDBFPrem)) > 0) || (Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")))
        {
            DialogUtils.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
            return XSharp.__Usual._NIL;
        }
        Send(Browser, "SetFocus");
        DialogUtils.Functions._Hladaj(this, Server);
        return this;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual _Filter(params XSharp.__Usual[] x)
    {
        bool pus = (XSharp.__Symbol)this.CurrentView == FormFieldSymbols._browseview;
        var pcOFieldy = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        bool plCanc = false;
        // Same check as in _Hľadaj, but a refused field only sets plCanc. _POMOCNA_Filter is still
        // called and receives that flag.
        if (!pus && ((AScanExact(pcOFieldy, Upper(Global.Functions.pFokusMenoDBFPrem)) > 0) || (Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")))
        {
            DialogUtils.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
            plCanc = true;
        }
        Send(Browser, "SetFocus");
        // When _POMOCNA_Filter returns true, an open oVymerOkno is ended and its global reference
        // cleared.
        if (POMOCNE.Functions._POMOCNA_Filter(this.Caption, XSharp.__Usual._NIL, plCanc, this))
        {
            if (Global.Functions.oVymerOkno != null)
            {
                Send(Global.Functions.oVymerOkno, "EndWindow", true);
                Global.Functions.oVymerOkno = null;
            }
        }
        // InfoDokladyListview runs with G_RODCIS whatever the filter call returned.
        DialogUtils.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
        return XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual XSharp.__Usual StavRiadok(params XSharp.__Usual[] x)
    {
        // The optional first argument is the window whose caption is rebuilt; when it is missing
        // or null, this window is used.
        object Wind = (x == null || x.Length < 1) ? null : XSharp.__Usual.ToObject(x[0]);
        if (Wind == null)
        {
            Wind = this;
        }
        int 
            poz, 
            koz;
        // The caption must contain both "[" and "]". If either is missing, a warning goes to
        // oShellOkno and the caption is left unchanged.
        poz = (int)At("[", (string)IVarGet(Wind, "Caption"));
        koz = (int)At("]", (string)IVarGet(Wind, "Caption"));
        if (poz == 0 || koz == 0)
        {
            Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", IVarGet(Wind, "Caption") + "-caption nemá tvar [...]");
            return XSharp.__Usual._NIL;
        }
        // Only the bracketed part is kept, so text before "[" and old counters after "]" are
        // dropped and repeated calls do not pile up. Example: "Splatky [X]  Veta:3/10" with RecNo
        // 4 and RecCount 10 becomes "[X]  Veta:4/10".
        string Regi = SubStr(IVarGet(Wind, "Caption"), poz, koz - poz + 1);
        Regi = Regi + "  Veta:" + AllTrim(Str(IVarGet(XSharp.__Usual.ToObject(IVarGet(Wind, "server")), "RecNo"), 6));
        Regi = Regi + "/";
        Regi = Regi + AllTrim(Str(IVarGet(XSharp.__Usual.ToObject(IVarGet(Wind, "server")), "RecCount"), 6));
        // The filter and index parts are appended only when UnicavoFilter and SQL_BYORDER are not
        // empty.
        if (Len(Global.Functions.UnicavoFilter) != 0)
        {
            Regi = Regi + " Filter:" + Global.Functions.UnicavoFilter;
        }
        if (Len(Global.Functions.SQL_BYORDER) != 0)
        {
            Regi = Regi + " Index:" + Global.Functions.SQL_BYORDER;
        }
        IVarPut(Wind, "Caption", Regi);
        return XSharp.__Usual._NIL;
    }
}
