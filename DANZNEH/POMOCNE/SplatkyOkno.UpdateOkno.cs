/*
 * Writes the installment record shown on the form back to the splatky table and moves the form
 * through the server's records. UpdateOkno builds one UPDATE text from the form's controls and
 * sends it through the owner's StmtExec. On success it journals a changed sum through P_Zurnal; on
 * failure it asks the owner to Rollback. The navigation handlers move the server cursor, refresh
 * the status row and refill the form when oAktBrowser is set. Small static helpers turn control
 * values into the text pieces the statement needs.
 */
using System;
using System.Text;
using XSharp;
using XSharp.Internal;

public partial class SplatkyOkno : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual UpdateOkno(params __Usual[] x)
    {
        string cText = "";
        bool lOk;
        // The stored sum is read before the write so it can be passed to the journal as the old
        // value.
        __Usual uStaraSuma = AktServerField("suma");
        // lUpdate is true when the form's sum differs from the stored one; only then is the change
        // journaled.
        bool lUpdate = !(uStaraSuma == oDCSUMA.Value);

        // rodcis goes in unquoted, so SqlNumber keeps only digits, dot and minus; "12/34 5"
        // becomes "12345".
        cText = "update splatky set rodcis=" + SqlNumber(XSharp.Core.Functions.AllTrim((string)oDCRODCIS.CurrentText));
        cText += ",priezvisko='" + SqlText(XSharp.Core.Functions.AllTrim((string)Surname.CurrentText));
        cText += "',ks='" + SqlText(XSharp.Core.Functions.AllTrim((string)SymbolCode.CurrentText));
        // Logical columns are written as the quoted text .T. or .F.
        cText += "',prav='" + ((bool)IsActive.Value ? ".T." : ".F.");
        // Amounts are written without quotes. Text and date values open a quote that the next
        // segment's leading quote closes.
        cText += "',suma=" + SqlAmount(oDCSUMA);
        cText += ",splzvysok=" + SqlAmount(OverpaymentTotal);
        cText += ",pocet='" + SqlText(XSharp.Core.Functions.AllTrim((string)oDCPOCET.CurrentText));
        cText += "',ciskon='" + SqlText(XSharp.Core.Functions.AllTrim((string)oDCciskon.CurrentText));

        cText += "',spl1=" + SqlAmount(Installment1);
        cText += ",splzvys1=" + SqlAmount(InstallmentOverpayment1);
        cText += ",spl2=" + SqlAmount(Installment2);
        cText += ",splzvys2=" + SqlAmount(InstallmentOverpayment2);
        cText += ",spl3=" + SqlAmount(Installment3);
        cText += ",splzvys3=" + SqlAmount(InstallmentOverpayment3);
        cText += ",spl4=" + SqlAmount(Installment4);
        cText += ",splzvys4=" + SqlAmount(InstallmentOverpayment4);
        cText += ",spl5=" + SqlAmount(Installment5);
        cText += ",splzvys5=" + SqlAmount(InstallmentOverpayment5);
        cText += ",spl6=" + SqlAmount(Installment6);
        cText += ",splzvys6=" + SqlAmount(InstallmentOverpayment6);
        cText += ",spl7=" + SqlAmount(Installment7);
        cText += ",splzvys7=" + SqlAmount(InstallmentOverpayment7);
        cText += ",spl8=" + SqlAmount(Installment8);
        cText += ",splzvys8=" + SqlAmount(InstallmentOverpayment8);
        cText += ",spl9=" + SqlAmount(Installment9);
        cText += ",splzvys9=" + SqlAmount(InstallmentOverpayment9);
        cText += ",spl10=" + SqlAmount(Installment10);
        cText += ",splzvys10=" + SqlAmount(InstallmentOverpayment10);
        cText += ",spl11=" + SqlAmount(Installment11);
        cText += ",splzvys11=" + SqlAmount(InstallmentOverpayment11);
        cText += ",spl12=" + SqlAmount(Installment12);
        cText += ",splzvys12=" + SqlAmount(InstallmentOverpayment12);
        cText += ",spl13=" + SqlAmount(Installment13);
        cText += ",splzvys13=" + SqlAmount(InstallmentOverpayment13);

        // A date whose text fails the SqlDate check is written as ten spaces inside the quotes.
        cText += ",datspl1='" + SqlDate(oDCDATSPL1);
        cText += "',datspl2='" + SqlDate(oDCDATSPL2);
        cText += "',datspl3='" + SqlDate(oDCDATSPL3);
        cText += "',datspl4='" + SqlDate(oDCDATSPL4);
        cText += "',datspl5='" + SqlDate(oDCdatspl5);
        cText += "',datspl6='" + SqlDate(oDCdatspl6);
        cText += "',datspl7='" + SqlDate(oDCdatspl7);
        cText += "',datspl8='" + SqlDate(oDCdatspl8);
        cText += "',datspl9='" + SqlDate(oDCdatspl9);
        cText += "',datspl10='" + SqlDate(oDCdatspl10);
        cText += "',datspl11='" + SqlDate(oDCdatspl11);
        cText += "',datspl12='" + SqlDate(oDCdatspl12);
        cText += "',datspl13='" + SqlDate(oDCdatspl13);

        cText += "',preplatok=" + SqlAmount(oDCpreplatok);
        cText += ",uhrady=" + SqlAmount(oDCuhrady);
        cText += ",povspl=" + SqlAmount(oDCpovspl);
        cText += ",ulava=" + SqlAmount(oDCulava);
        cText += ",datstorno='" + SqlDate(oDCdatstorno);
        // a_rok is inserted as it stands, without quote doubling.
        cText += "',a_rok='" + Global.Functions.A_ROK + "'";
        cText += ",SplatkaBezPrepoctu='" + ((bool)oDCSplatkaBezPrepoctu.Value ? ".T." : ".F.") + "'";
        if (Global.Functions.G_ZMLUVY_VIAC_SPLATOK)
        {
            // pov_rodcis is set only when the multi-installment setting is on; otherwise the
            // column keeps its stored value.
            cText += ",pov_rodcis=" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Str(oDCPOV_RODCIS.Value));
        }
        // The row is picked by the tmst of the browser server's current record, so oAktBrowser
        // must be on the edited row.
        cText += " where tmst='" + (string)AktServerField("tmst") + "'";

        lOk = (bool)XSharp.RT.Functions.__InternalSend(this.Owner, "StmtExec", new __Usual[] { (__Usual)cText });
        if (lOk)
        {
            // The journal entry and clearing BolaZmena happen only after a successful write, so a
            // failed save leaves the change flag set.
            if (BolaZmena)
            {
                if (lUpdate)
                {
                    // Passes the record's tmst, CCODE, rodcis, the markers "U" and "M", the table
                    // name, the new sum, NIL and the old sum read at the start.
                    XSharp.RT.Functions.__InternalSend(this.Owner, "P_Zurnal", new __Usual[] {
                        AktServerField("tmst"), (__Usual)Global.Functions.CCODE, oDCRODCIS.Value,
                        (__Usual)"U", (__Usual)"M", (__Usual)"splatky", oDCSUMA.Value,
                        __Usual._NIL, uStaraSuma });
                }
                BolaZmena = false;
            }
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(this.Owner, "Rollback", new __Usual[0]);
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
    {
        // On the last record (recno equals RECCOUNT) it returns without skipping, so the cursor
        // never moves past the end.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "recno"),
                                    XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECCOUNT")))
        {
            return new __Usual((object)this);
        }
        XSharp.RT.Functions.__InternalSend(Server, "Skip", new __Usual[0]);
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        // Focus goes back to the browser only when the window is in browse view.
        if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
        {
            XSharp.RT.Functions.__InternalSend(Browser, "SetFocus", new __Usual[0]);
        }
        return new __Usual((object)this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
    {
        XSharp.RT.Functions.__InternalSend(Server, "GoTop", new __Usual[0]);
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        return new __Usual((object)this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
    {
        XSharp.RT.Functions.__InternalSend(Server, "GoBottom", new __Usual[0]);
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        return new __Usual((object)this);
    }

    [ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] x)
    {
        // pPocet is optional and becomes NIL when no argument is passed.
        __Usual pPocet = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        DialogUtils.Functions.F_Návrat(pPocet, new __Usual((object)this));
        return new __Usual((object)this);
    }

    private __Usual AktServerField(string name)
    {
        // Reads from the server behind oAktBrowser, not from this window's Server.
        return XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), name);
    }

    private static string SqlAmount(VO.Control control)
    {
        // Str formats with width 15 and 2 decimals; after AllTrim 1234.5 gives "1234.50". Any
        // comma is turned into a dot.
        return (string)XSharp.RT.Functions.StrTran(
            (__Usual)XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Str(control.Value, (__Usual)15, (__Usual)2)),
            (__Usual)",", (__Usual)".");
    }

    private static string SqlDate(VO.TextControl control)
    {
        string text = (string)control.CurrentText;
        // Only the first character is checked: when it sorts before "0", the date counts as empty.
        if (XSharp.RT.Functions.__StringCompare((string)XSharp.RT.Functions.SubStr((__Usual)text, (__Usual)1, (__Usual)1), "0") < 0)
        {
            return XSharp.Core.Functions.Space(10u);
        }
        return SqlText(XSharp.Core.Functions.AllTrim(text));
    }

    private static string SqlText(string text)
    {
        // Null is returned unchanged. Each single quote is doubled, so O'Neil becomes O''Neil.
        return text == null ? text : text.Replace("'", "''");
    }

    private static string SqlNumber(string text)
    {
        if (text == null)
        {
            return text;
        }
        // Every character other than a digit, dot or minus is dropped; an input with none of these
        // yields an empty string.
        StringBuilder sb = new StringBuilder(text.Length);
        foreach (char ch in text)
        {
            if ((ch >= '0' && ch <= '9') || ch == '.' || ch == '-')
            {
                sb.Append(ch);
            }
        }
        return sb.ToString();
    }
}
