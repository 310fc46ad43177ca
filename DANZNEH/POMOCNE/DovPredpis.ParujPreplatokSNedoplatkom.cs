/*
 * Pairs a payer's overpayment on the current DovPredpis record with one of the payer's arrears
 * rows in nedopl, and gives the same window its record navigation and view commands. The pairing
 * reads the current record's fields and checks the amounts. It then lets the user pick an arrears
 * number in a dialog and writes two opposite-signed rows into the payments table, journalling each
 * one. Finally it commits on the owner and refreshes the window. The navigation commands move the
 * server cursor, then update the status line and, when an edit form is open, its fields.
 */
using System;
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class DovPredpis : VO.DataWindow
{
    /// <summary>
    /// Box type 36 combines the Windows yes/no buttons (4) with the question icon (32), and reply 6
    /// is the Yes button; both are compared against the confirmation box below.
    /// </summary>
    private const int YesNoQuestionBox = 36;
    private const int BoxReplyYes = 6;

    /// <summary>
    /// Wraps an object in a __Usual so it can be passed to the late-bound RT.Send and IVarPut calls
    /// and to functions that take __Usual arguments.
    /// </summary>
    private static __Usual AsUsual(object value)
    {
        return new __Usual(value);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__9(params __Usual[] args) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, ParujPreplatokSNedoplatkom);	// the list's payer's rows, whom the register may have left since the list opened
    private __Usual ParujPreplatokSNedoplatkom()
    {
        // VS and KS both start from the first entry of G_INDKS. VS stays as the filter on nedopl's
        // ks column, while KS may be replaced below and is written into the payments rows.
        string VS = (string)Global.Functions.G_INDKS[0];
        string KS = (string)Global.Functions.G_INDKS[0];

        if (Global.Functions.G_DANZNEHN) // ak uctujeme dzn
        {
            // G_ROZDEL values 2, 31, 23 and 24 map to the two-digit KS of the same number; any
            // other value keeps the G_INDKS value.
            if (Global.Functions.G_ROZDEL == 2) // Mestské úrady
            {
                KS = "02";
            }
            else if (Global.Functions.G_ROZDEL == 31) // ŽSK
            {
                KS = "31";
            }
            else if (Global.Functions.G_ROZDEL == 23) // PSK 20150619
            {
                KS = "23";
            }
            else if (Global.Functions.G_ROZDEL == 24) // PSK 20150619
            {
                KS = "24";
            }
        }

        // Reads CISPOPL's KS column for this KS and year G_ROK. The trimmed result is used as cKS
        // in the inserted rows, while KS itself goes into their last quoted column.
        string cKS = Core.AllTrim((string)DialogUtils.Functions.SelectValueString(
            Global.Functions.SQL_UCTZDROJ + ".dbo.CISPOPL",
            "KS",
            "KSPOPL='" + SqlText(KS) + "' and ROK='" + SqlText(Global.Functions.G_ROK) + "'"));

        double preplatok = (double)RT.Send(Server, "FIELDGET", FormFieldSymbols._dovpredpis);
        double nUhrady = (double)RT.Send(Server, "FIELDGET", FormFieldSymbols.Payments);
        string cUDAL2 = Core.AllTrim((string)RT.Send(Server, "FIELDGET", FormFieldSymbols._priezvisko));
        string CTEXTPRAV = (string)RT.Send(Server, "FIELDGET", FormFieldSymbols.ClientRight);
        string CUHR = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", FormFieldSymbols._rodcis1)));
        string casZiadSTMP = (string)RT.Send(Server, "FIELDGET", FormFieldSymbols._tmst);

        // Only a negative amount counts as an overpayment, so zero or a positive sum stops here.
        if (preplatok >= 0)
        {
            DialogUtils.Functions.OZT("Suma:" + RT.Str(preplatok, 14, 2), "Suma nie je preplatok");
            return __Usual._NIL;
        }

        // If payments already cover the overpayment in absolute value, e.g. payments -50 against
        // -50, the pairing is treated as already done.
        if (Math.Abs(nUhrady) >= Math.Abs(preplatok))
        {
            DialogUtils.Functions.OZT("Párovanie preplatku s nedoplatkom", "Preplatok bol už spárovaný?");
            return __Usual._NIL;
        }

        // This first query only supplies the dialog's default: the rodcis1 of the first arrears
        // row for this payer and ks. An empty result (EoF and BoF both true) ends the pairing.
        string cScript = "select rodcis1,zvysok from nedopl where " + Global.Functions.G_RokPodmienkaNedopl + " and rodcis=" + Core.AllTrim(RT.Str(Global.Functions.G_RODCIS));
        cScript += " and ks='" + SqlText(VS) + "'";
        VO.SQLSelect oSQLVypoct = new VO.SQLSelect(cScript, AsUsual(Global.Functions.oSpojenie1));
        oSQLVypoct.Execute();
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, AsUsual(oSQLVypoct)))
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        if ((bool)oSQLVypoct.EoF && (bool)oSQLVypoct.BoF)
        {
            DialogUtils.Functions.OZT(Core.AllTrim(RT.Str(Global.Functions.G_RODCIS)), "Poplatník nemá ńedoplatok");
            return __Usual._NIL;
        }

        string cRodcis1 = Core.AllTrim(RT.Str(oSQLVypoct.FIELDGET(FormFieldSymbols._rodcis1)));
        oSQLVypoct.Close();

        object oDialog = new Dialog1(AsUsual(this));
        RT.IVarPut(oDialog, "Origin", AsUsual(new VO.Point(70, 65)));
        RT.IVarPut(oDialog, "Caption", "Párovanie preplatku s nedoplatkom");
        RT.Send(AsUsual(oDialog), "SetText", "Zadaj číslo nedoplatku");
        RT.Send(AsUsual(oDialog), "SetValue", cRodcis1);
        RT.Send(AsUsual(oDialog), "show");

        // A P_DIALOG1 value of _NAVRAT cancels; the field is reset to an empty string before
        // returning.
        if ((string)RT.IVarGet(oDialog, "P_DIALOG1") == "_NAVRAT")
        {
            RT.IVarPut(oDialog, "P_DIALOG1", "");
            return __Usual._NIL;
        }

        // The entered text goes through Val, and the second query then looks up the arrears row
        // with that number for the same payer and ks.
        __Usual by1 = RT.Val((string)RT.IVarGet(oDialog, "P_DIALOG1"));

        cScript = "select rodcis1,zvysok from nedopl where " + Global.Functions.G_RokPodmienkaNedopl;
        cScript += " and rodcis=" + Core.AllTrim(RT.Str(Global.Functions.G_RODCIS));
        cScript += " and rodcis1=" + Core.AllTrim(RT.Str(by1));
        cScript += " and ks='" + SqlText(VS) + "'";

        oSQLVypoct = new VO.SQLSelect(cScript, AsUsual(Global.Functions.oSpojenie1));
        oSQLVypoct.Execute();
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, AsUsual(oSQLVypoct)))
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        if ((bool)oSQLVypoct.EoF && (bool)oSQLVypoct.BoF)
        {
            DialogUtils.Functions.OZT(Core.AllTrim(RT.Str(by1)), "Nedoplatok so zadaným por.číslom sa nenašiel");
            return __Usual._NIL;
        }

        double mzvysok = (double)oSQLVypoct.FIELDGET(FormFieldSymbols.Remainder);
        oSQLVypoct.Close();

        // cvs is the amount actually paired: the smaller of the overpayment's absolute value and
        // the arrears remainder. For example, preplatok -30 with zvysok 50 gives 30, and preplatok
        // -80 with zvysok 50 gives 50.
        double cvs = 0;
        if (Math.Abs(preplatok) == mzvysok)
        {
            cvs = -preplatok;
        }
        else if (Math.Abs(preplatok) < mzvysok)
        {
            cvs = -preplatok;
        }
        else if (Math.Abs(preplatok) > mzvysok)
        {
            cvs = mzvysok;
        }

        string cchecktext = "Por.číslo nedoplatku:" + RT.Str(by1, 3, 0) + "\n";
        cchecktext += "Suma nedoplatku:" + RT.Str(cvs, 14, 2);

        VO.TextBox oBoxMsg = new VO.TextBox(Owner, "Chceš pokračovať v párovaní preplatku ?", cchecktext);
        oBoxMsg.Type = YesNoQuestionBox;
        if ((int)oBoxMsg.Show() != BoxReplyYes)
        {
            return __Usual._NIL;
        }

        // 1. novy zaznam
        string cTs = (string)DialogUtils.Functions.ZistiTimeStamp();
        // Both inserted rows share the first 22 characters of one timestamp and differ only by the
        // suffix 01 or 02. The same values are passed to P_Zurnal for each row.
        cTs = (string)RT.SubStr(cTs, 1, 22) + "01";
        cScript = "insert into " + Global.Functions.G_DBUHRADY + " Values ('" + cTs + "','";
        cScript += RT.DToC(RT.Today()) + "','" + RT.DToC(RT.Today()) + "',' ','";
        cScript += Core.AllTrim(RT.Str(Global.Functions.G_RODCIS, 6)) + "','";
        // The amount is formatted with two decimals and trimmed, and any comma is replaced by a
        // dot so the SQL literal has a dot separator. For cvs 30 this first row gets -30.00.
        cScript += SqlText(cKS) + "'," + (string)RT.StrTran(Core.AllTrim(RT.Str(-cvs, 14, 2)), ",", ".") + ",' ','";
        cScript += SqlText(cUDAL2) + "','Párovanie preplatku s nedoplatkom','";
        cScript += SqlText(CTEXTPRAV) + "',' ','E    ','DA','DaP','3',";
        // This row carries code 3 and, in its numeric column, the current record's rodcis1 (CUHR);
        // the second row carries code 9 and the chosen arrears number instead.
        cScript += Core.AllTrim(RT.Str(Global.Functions.G_RODCIS, 6)) + ",'" + SqlText(casZiadSTMP) + "'," + CUHR + ",0,0,0,'" + SqlText(KS) + "'";
        cScript += ",''";
        // From year 2013 on the statement gets three more numeric values, all zero.
        if ((double)RT.Val(Global.Functions.G_ROK) >= 2013)
        {
            cScript += ",0,0,0";
        }
        // Dopln_InsertIntoUhrady receives the statement in a one-element array. The text is read
        // back from element 0, and only then is the closing parenthesis appended.
        __Usual[] aScript = { new __Usual((__Usual)cScript, true) };
        DialogUtils.Functions.Dopln_InsertIntoUhrady(aScript);
        cScript = (string)aScript[0];
        cScript += ")";

        // A failed insert rolls back through the shell window and returns an empty string rather
        // than NIL.
        bool lOk = (bool)RT.Send(AsUsual(Global.Functions.oShellOkno), "StmtExec", cScript);
        if (!lOk)
        {
            RT.Send(AsUsual(Global.Functions.oShellOkno), "Rollback");
            return "";
        }

        RT.Send(AsUsual(Global.Functions.oShellOkno), "P_Zurnal", cTs, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "uhrady", 0);

        // 2. uprava zaznamu
        cTs = (string)RT.SubStr(cTs, 1, 22) + "02";
        cScript = "insert into " + Global.Functions.G_DBUHRADY + " Values ('" + cTs + "','";
        cScript += RT.DToC(RT.Today()) + "','" + RT.DToC(RT.Today()) + "',' ','";
        cScript += Core.AllTrim(RT.Str(Global.Functions.G_RODCIS, 6)) + "','";
        // Mirrors the first row with the opposite sign (+cvs), so the two rows sum to zero, e.g.
        // -30.00 and 30.00.
        cScript += SqlText(cKS) + "'," + (string)RT.StrTran(Core.AllTrim(RT.Str(cvs, 14, 2)), ",", ".") + ",' ','";
        cScript += SqlText(cUDAL2) + "','Párovanie preplatku s nedoplatkom','";
        cScript += SqlText(CTEXTPRAV) + "',' ','E    ','DA','DaP','9',";
        cScript += Core.AllTrim(RT.Str(Global.Functions.G_RODCIS, 6)) + ",'" + SqlText(casZiadSTMP) + "'," + Core.AllTrim(RT.Str(by1, 5)) + ",0,0,0,'" + SqlText(KS) + "'";
        cScript += ",''";
        if ((double)RT.Val(Global.Functions.G_ROK) >= 2013)
        {
            cScript += ",0,0,0";
        }
        aScript = new __Usual[] { new __Usual((__Usual)cScript, true) };
        DialogUtils.Functions.Dopln_InsertIntoUhrady(aScript);
        cScript = (string)aScript[0];
        cScript += ")";

        lOk = (bool)RT.Send(AsUsual(Global.Functions.oShellOkno), "StmtExec", cScript);
        if (!lOk)
        {
            RT.Send(AsUsual(Global.Functions.oShellOkno), "Rollback");
            return "";
        }

        RT.Send(AsUsual(Global.Functions.oShellOkno), "P_Zurnal", cTs, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "uhrady", 0);

        // Reached only after both inserts and both journal calls, so the commit covers the whole
        // pair.
        RT.Send(Owner, "Commit");

        // Triggers are off while the owner's AktualizujDovPredpis runs for this payer and are
        // switched back on afterwards.
        DialogUtils.Functions.SetTrigger(false);
        RT.Send(Owner, "AktualizujDovPredpis", Global.Functions.G_RODCIS);
        DialogUtils.Functions.SetTrigger(true);

        // Reopens the window's query, passing the record timestamp that was read before the
        // inserts.
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, casZiadSTMP, __Usual._NIL, __Usual._NIL, AsUsual(this));

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] args)
    {
        // When recno equals RECCOUNT the cursor is on the last record and nothing moves; otherwise
        // it skips one record forward.
        if (RT.IVarGet(__Usual.ToObject(Server), "recno") == RT.IVarGet(__Usual.ToObject(Server), "RECCOUNT"))
        {
        }
        else
        {
            RT.Send(Server, "Skip");
            StavRiadok();
            if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
            // Focus goes back to the browser only while the browse view is current.
            if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
            {
                RT.Send(Browser, "SetFocus");
            }
        }
        return AsUsual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] args)
    {
        // Jumps to the first record, then updates the status line and the edit form the same way
        // as the forward step.
        RT.Send(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        return AsUsual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] args)
    {
        // Jumps to the last record, with the same status line and edit form update.
        RT.Send(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        return AsUsual(this);
    }

    [ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] args)
    {
        // pPocet is optional; with no arguments NIL is passed on to F_Návrat along with this
        // window.
        __Usual pPocet = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        DialogUtils.Functions.F_Návrat(pPocet, AsUsual(this));
        return AsUsual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Obraz(params __Usual[] args)
    {
        // Switches the window to its form view.
        ViewAs(FormFieldSymbols._formview);
        return AsUsual(this);
    }
}
