/*
 * Pairs an overpayment on the current arrears row with a sankčný úrok record and books the match
 * as two opposite payment rows. The method reads the row through Server and checks that it is an
 * unpaired overpayment. It then asks the user for the penalty number, prefilled from the penalty
 * table, and sizes the amount from that record's remainder. After a yes/no confirmation it inserts
 * both rows, stamps the arrears row, commits through Owner and refreshes the view. Any failed
 * statement rolls back and stops before the commit.
 */
using static Global.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using System;
using XSharp;
using VO;

public partial class NedoplOkno : VO.DataWindow
{
    /// <summary>
    /// The work runs inside oShellOkno.ZaPoplatnikaOkna for the active browser window; the lambda's
    /// return value becomes the method's result.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] x) => oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () =>
    {
        const int BoxYesNoQuestion = 36;
        const int AnswerYes = 6;
        string cKluc = "";
        // cPrik is the current row's _tmst value. It identifies the arrears row in the final
        // update and is passed on to the reopen call.
        string cPrik = (string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        string cIndikator = (string)G_INDKS[0];
        string cPriezvisko = AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._priezvisko));
        string cPravnaForma = (string)Send(Server, "FIELDGET", FormFieldSymbols.ClientRight);
        string cCisloPrikazu = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis1)));
        __Float fZostatokPenale;
        __Float fZostatokPreplatok = (__Float)Send(Server, "FIELDGET", FormFieldSymbols._nedopl);
        __Float fZostatokPreratany = (__Float)Send(Server, "FIELDGET", FormFieldSymbols.Payments);
        __Float fPreplatok = default;
        string cPorCislo = "";
        __Usual nPorCislo = 0;
        string cSprava;
        string cSldID;
        SQLSelect aUcet;
        TextBox oTextBox;
        object oDialog;
        // An overpayment is stored as a negative balance, so zero or a positive amount is rejected
        // with a message.
        if (fZostatokPreplatok >= (__Float)0)        // nie je preplatok
        {
            DialogUtils.Functions.OZT("Suma:" + Str(fZostatokPreplatok, 14, 2), "Suma nie je preplatok");
            return __Usual._NIL;
        }
        // Payments holds what has already been matched. For example, an overpayment of -200 with
        // Payments of -200 stops here, while Payments of -50 lets pairing continue.
        if (Abs(fZostatokPreratany) >= Abs(fZostatokPreplatok))        // pouzity uz cely alebo viac preplatok
        {
            DialogUtils.Functions.OZT("Párovanie preplatku so sankčným úrokom", "Preplatok bol už spárovaný?");
            return __Usual._NIL;
        }
        // This first query only supplies a default: the first matching row's rodcis1 prefills the
        // dialog. If no row exists, the taxpayer has no penalty and the method ends.
        cKluc = "select rodcis1,zvysok from " + (GPenale1 ? "penale1" : "penale") + " where " + G_RokPodmienka + " and rodcis=" + AllTrim(Str(G_RODCIS));
        cKluc += " and ks='" + cIndikator + "'";
        aUcet = new SQLSelect(cKluc, new __Usual(oSpojenie1));
        aUcet.Execute();
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(aUcet)))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        if ((bool)aUcet.EoF && (bool)aUcet.BoF)
        {
            DialogUtils.Functions.OZT(AllTrim(Str(G_RODCIS)), "Poplatník nemá sankčný úrok");
            return __Usual._NIL;
        }
        cPorCislo = AllTrim(Str(aUcet.FIELDGET(FormFieldSymbols._rodcis1)));
        aUcet.Close();
        // pokus o zistenie zostatku v sankcnom uroku
        oDialog = new Dialog1(new __Usual(this));
        IVarPut(oDialog, "Origin", new __Usual(new Point(70, 65)));
        IVarPut(oDialog, "Caption", "Párovanie preplatku so sankčným úrokom");
        Send(new __Usual(oDialog), "SetText", "Zadaj číslo sankčného úroku");
        Send(new __Usual(oDialog), "SetValue", cPorCislo);
        Send(new __Usual(oDialog), "show");
        // When the dialog leaves "_NAVRAT" in P_DIALOG1, the value is cleared so the next opening
        // starts empty, and nothing is written.
        if (__Usual.__InexactEquals(IVarGet(oDialog, "P_DIALOG1"), "_NAVRAT"))
        {
            IVarPut(oDialog, "P_DIALOG1", "");
            return __Usual._NIL;
        }
        nPorCislo = Val((string)IVarGet(oDialog, "P_DIALOG1"));
        // This query repeats the first one, narrowed to the number the user entered. Its zvysok
        // field gives the penalty's open remainder.
        cKluc = "select rodcis1,zvysok from " + (GPenale1 ? "penale1" : "penale") + " where " + G_RokPodmienka + " and rodcis=" + AllTrim(Str(G_RODCIS));
        cKluc = cKluc + " and rodcis1=" + AllTrim(Str(nPorCislo));
        cKluc += " and ks='" + cIndikator + "'";
        aUcet = new SQLSelect(cKluc, new __Usual(oSpojenie1));
        aUcet.Execute();
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(aUcet)))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        if ((bool)aUcet.EoF && (bool)aUcet.BoF)
        {
            DialogUtils.Functions.OZT(AllTrim(Str(nPorCislo)), "Záznam sankčného úroku so zadaným por.číslom sa nenašiel");
            return __Usual._NIL;
        }
        fZostatokPenale = (__Float)aUcet.FIELDGET(FormFieldSymbols.Remainder);
        aUcet.Close();
        // The paired amount is the smaller of the absolute overpayment and the remainder. An
        // overpayment of -150 against a remainder of 100 gives 100; -80 against 100 gives 80.
        if (__Usual.__InexactEquals(Abs(fZostatokPreplatok), fZostatokPenale))
        {
            fPreplatok = -fZostatokPreplatok;
        }
        else if ((__Float)Abs(fZostatokPreplatok) < fZostatokPenale)
        {
            fPreplatok = -fZostatokPreplatok;
        }
        else if ((__Float)Abs(fZostatokPreplatok) > fZostatokPenale)
        {
            fPreplatok = fZostatokPenale;
        }
        cSprava = "Por.číslo sankčného úroku:" + Str(nPorCislo, 3, 0) + "\n";
        cSprava += "Suma preplatku:" + Str(fPreplatok, 14, 2);
        oTextBox = new TextBox(Owner, "Chceš pokračovať v párovaní preplatku ?", cSprava);
        oTextBox.Type = BoxYesNoQuestion;
        if (!(oTextBox.Show() == AnswerYes))
        {
            return __Usual._NIL;
        }

        // From 2015 on, for these G_ROZDEL values, the indicator written to the payment rows is
        // replaced. The lookups above already used the original G_INDKS value.
        if (G_DANZNEHN && Val(G_ROK) >= 2015)
        {
            if (G_ROZDEL == 2)
                cIndikator = "02";
            else if (G_ROZDEL == 31)
                cIndikator = "31";
            else if (G_ROZDEL == 23)
                cIndikator = "23";
            else if (G_ROZDEL == 24)
                cIndikator = "24";
        }

        cSldID = (string)DialogUtils.Functions.ZistiTimeStamp();
        // Both inserted rows share the first 22 characters of one timestamp and differ only by the
        // suffix "01" and "02".
        cSldID = SubStr(cSldID, 1, 22) + "01";
        cKluc = "insert into " + G_DBUHRADY + " Values ('" + cSldID + "','";
        cKluc = cKluc + DToC(Today()) + "','" + DToC(Today()) + "',' ','" + AllTrim(Str(G_RODCIS, 6)) + "','" + cIndikator + "',";
        // The first row carries the amount negated. StrTran turns any comma produced by Str into a
        // dot for the SQL number literal.
        cKluc = cKluc + StrTran(AllTrim(Str(-fPreplatok, 14, 2)), ",", ".") + ",' ','" + SqlText(cPriezvisko) + "','Párovanie preplatku so sankčným úrokom','";
        cKluc = cKluc + SqlText(cPravnaForma) + "',' ','E    ','DA','DaP','9'," + AllTrim(Str(G_RODCIS, 6)) + ",'" + cPrik + "'," + cCisloPrikazu + ",0,0,0,'" + cIndikator + "'";
        cKluc = cKluc + ",''";
        // From 2013 on, three more zero columns are appended to the value list.
        if (Val(G_ROK) >= 2013)
        {
            cKluc = cKluc + ",0,0,0";
        }
        // DoplnInsert may extend the statement before the closing parenthesis is added.
        cKluc = DoplnInsert(cKluc) + ")";
        if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cKluc))
        {
            Send(new __Usual(oShellOkno), "Rollback");
            return "";
        }
        // Each insert is journalled under its own id. The "02" entry is journalled only after the
        // arrears update also succeeds.
        Send(new __Usual(oShellOkno), "P_Zurnal", cSldID, CCODE, G_RODCIS, "N", "M", "uhrady", 0);
        cSldID = SubStr(cSldID, 1, 22) + "02";
        cKluc = "insert into " + G_DBUHRADY + " Values ('" + cSldID + "','";
        cKluc = cKluc + DToC(Today()) + "','" + DToC(Today()) + "',' ','" + AllTrim(Str(G_RODCIS, 6)) + "','" + cIndikator + "',";
        // The second row books the positive amount, with '7' in the column where the first row has
        // '9'. It references the chosen penalty number instead of cCisloPrikazu.
        cKluc = cKluc + StrTran(AllTrim(Str(fPreplatok, 14, 2)), ",", ".") + ",' ','" + SqlText(cPriezvisko) + "','Párovanie preplatku so sankčným úrokom','";
        cKluc = cKluc + SqlText(cPravnaForma) + "',' ','E    ','DA','DaP','7'," + AllTrim(Str(G_RODCIS, 6)) + ",'" + cPrik + "'," + AllTrim(Str(nPorCislo, 5)) + ",0,0,0,'" + cIndikator + "'";
        cKluc = cKluc + ",''";
        if (Val(G_ROK) >= 2013)
        {
            cKluc = cKluc + ",0,0,0";
        }
        cKluc = DoplnInsert(cKluc) + ")";
        if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cKluc))
        {
            Send(new __Usual(oShellOkno), "Rollback");
            return "";
        }
        // Stamping datpar with today's date marks the arrears row identified by cPrik as paired.
        cKluc = "update nedopl set datpar='" + DToC(Today()) + "' where tmst='" + cPrik + "'";
        if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cKluc))
        {
            Send(new __Usual(oShellOkno), "Rollback");
            return __Usual._NIL;
        }
        Send(new __Usual(oShellOkno), "P_Zurnal", cSldID, CCODE, G_RODCIS, "N", "M", "uhrady", 0);
        // All three statements are committed together here; an earlier failure has already rolled
        // them back.
        Send(Owner, "Commit");
        // Triggers are switched off only while AktualizujNedoplatok recalculates the arrears for
        // G_RODCIS, then switched back on.
        DialogUtils.Functions.SetTrigger(false);
        Send(Owner, "AktualizujNedoplatok", G_RODCIS);                                          // skorigujeme nedoplatok na kontrolnej zostave
        DialogUtils.Functions.SetTrigger(true);
        // The helper query is reopened positioned on cPrik so the window shows the updated row.
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cPrik, __Usual._NIL, __Usual._NIL, new __Usual(this));

        return __Usual._NIL;
    });

    /// <summary>
    /// The statement is passed inside an argument array so that Dopln_InsertIntoUhrady can change
    /// it. The result is whatever the array's first element holds after the call.
    /// </summary>
    private static string DoplnInsert(string cKluc)
    {
        __Usual[] aArgs = { new __Usual((__Usual)cKluc, true) };
        DialogUtils.Functions.Dopln_InsertIntoUhrady(aArgs);
        return (string)aArgs[0];
    }

}
