/*
 * Saves the edited record of the penale table shown in this window back to the database by
 * assembling one SQL UPDATE from the current control values and running it through the shell
 * window's StmtExec. UpdateOkno takes a row object (passed in or read from the active browser's
 * server), decides up front whether a journal entry will be due, formats each field as a SQL
 * literal and keys the update by the row's tmst. If execution fails it asks the owner window to
 * roll back; if it succeeds and the BolaZmena flag is set, it may write a P_Zurnal entry and then
 * clears the flag. NumericLiteral is the helper that decides whether the rodcis-style columns are
 * written bare or quoted.
 */
using Global;
using oSistem;
using System;
using System.Globalization;
using VO;
using XSharp;

public partial class PenaleOkno : VO.DataWindow
{
    #region Methods
    /// <summary>
    /// Declares Clipper-style parameter names for the params array, so callers may pass the row
    /// object, the recalculation flag and a tmst positionally and leave out trailing ones; the
    /// finally block copies the first two back into the array after defaults are applied.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "ppointer", "prepocet", "ptmst" })]
    public virtual __Usual UpdateOkno(params __Usual[] x)
    {
        // A null array counts as zero arguments, and every argument not supplied becomes NIL so
        // the defaults below can replace it.
        int args = x == null ? 0 : x.Length;
        __Usual ppointer = args < 1 ? __Usual._NIL : x[0];
        __Usual pprepocet = args < 2 ? __Usual._NIL : x[1];
        __Usual ptmst = args < 3 ? __Usual._NIL : x[2];
        try
        {
            string cVetaSql = "";
            bool lInsert;
            // The trimmed text is what goes into the rodcis column, while the journal call further
            // down passes the control's raw Value instead.
            __Usual cRodCis = XSharp.Core.Functions.AllTrim(oDCRODCIS.CurrentText);
            // Without a flag the call is treated as a normal single-record save, not a
            // recalculation.
            if (XSharp.RT.Functions.IsNil(pprepocet))
            { pprepocet = false; }
            // With no row object given, the active browser's server is used, and every later read
            // of sumapen and tmst outside recalculation mode goes through it.
            if (XSharp.RT.Functions.IsNil(ppointer))
            { ppointer = XSharp.RT.Functions.IVarGet(oAktBrowser, "server"); }

            // lInsert decides whether a journal entry can be written after the update. In
            // recalculation mode it is always true; otherwise it is true only when the stored
            // sumapen differs from the control, e.g. stored 120.00 against shown 150.00 gives
            // true, while 120.00 against 120.00 gives false and no entry.
            if (pprepocet)
            { lInsert = true; }
            else { lInsert = (XSharp.RT.Functions.IVarGet((__Usual.ToObject(ppointer)), "sumapen") != oDCsumapen.Value); }

            // The three rodcis columns go through NumericLiteral, so text that parses as a plain
            // decimal number is written bare and anything else is written as a quoted string.
            cVetaSql = ("update penale set rodcis=" + NumericLiteral((string)cRodCis));
            cVetaSql = cVetaSql + ",rodcis1=" + NumericLiteral(XSharp.Core.Functions.AllTrim(oDCrodcis1.CurrentText));
            cVetaSql = cVetaSql + ",pov_rodcis=" + NumericLiteral(XSharp.Core.Functions.AllTrim(oDCpov_rodcis.CurrentText));
            // This line opens a quoted value that is only closed by the leading quote of the ks
            // line; each text, date and logical column follows this pattern, so moving or deleting
            // a line must keep the quote pairs balanced.
            cVetaSql = cVetaSql + ",priezvisko='" + XSharp.Core.Functions.AllTrim(Surname.CurrentText).Replace("'", "''");
            cVetaSql = cVetaSql + "',ks='" + XSharp.Core.Functions.AllTrim(ConstantSymbol2.CurrentText).Replace("'", "''");
            // Logical flags are stored as the quoted text '.T.' or '.F.', not as a SQL boolean.
            cVetaSql = cVetaSql + "',prav='" + (IsValid.Value ? ".T." : ".F.");
            // Amounts are formatted by Str with width 13 and 2 decimals, then AllTrim drops the
            // left padding and any comma coming from the runtime decimal separator is turned into
            // a dot. For 1234.5 the padded text becomes 1234.50, and a comma form 1234,50 also
            // ends as 1234.50, a bare number SQL accepts. The leading quote of this line closes
            // the prav value.
            cVetaSql = cVetaSql + "',pen1=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCPEN1.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen2=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCPEN2.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen3=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCPEN3.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen4=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCPEN4.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen5=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen5.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen6=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen6.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen7=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen7.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen8=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen8.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen9=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen9.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen10=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen10.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen11=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen11.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",pen12=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpen12.Value, 13, 2))).Replace(",", ".");
            // The lower and higher rate columns for the twelve periods use the same amount
            // formatting as the pen columns.
            cVetaSql = cVetaSql + ",dsadzba1=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow1.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba2=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow2.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba3=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow3.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba4=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow4.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba5=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow5.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba6=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow6.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba7=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow7.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba8=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow8.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba9=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow9.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba10=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow10.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba11=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow11.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",dsadzba12=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateLow12.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba1=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh1.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba2=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh2.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba3=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh3.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba4=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh4.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba5=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh5.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba6=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh6.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba7=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh7.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba8=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh8.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba9=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh9.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba10=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh10.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba11=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh11.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",vsadzba12=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)RateHigh12.Value, 13, 2))).Replace(",", ".");
            // Totals and the remaining balance use the same 13-wide, two-decimal formatting as the
            // per-period amounts.
            cVetaSql = cVetaSql + ",sumapen=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCsumapen.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",povpenale=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCpovpenale.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",ulava=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCulava.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhrady=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCuhrady.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zvysok=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)Balance.Value, 13, 2))).Replace(",", ".");
            // Day counts use Str with no width or decimals and get no comma replacement; AllTrim
            // only removes the padding Str adds.
            cVetaSql = cVetaSql + ",dni1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate1.Value));
            cVetaSql = cVetaSql + ",dni2=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate2.Value));
            cVetaSql = cVetaSql + ",dni3=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate3.Value));
            cVetaSql = cVetaSql + ",dni4=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate4.Value));
            cVetaSql = cVetaSql + ",dni5=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate5.Value));
            cVetaSql = cVetaSql + ",dni6=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate6.Value));
            cVetaSql = cVetaSql + ",dni7=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate7.Value));
            cVetaSql = cVetaSql + ",dni8=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate8.Value));
            cVetaSql = cVetaSql + ",dni9=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate9.Value));
            cVetaSql = cVetaSql + ",dni10=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate10.Value));
            cVetaSql = cVetaSql + ",dni11=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate11.Value));
            cVetaSql = cVetaSql + ",dni12=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(DaysLate12.Value));
            // Installment labels are cast to string, trimmed and have single quotes doubled, e.g.
            // O'Neil becomes O''Neil, so the text cannot end the SQL string early. The leading
            // quote closes the value opened by the dni12 line? No: dni12 is bare, so this line
            // opens the first quoted label itself.
            cVetaSql = cVetaSql + ",i_spl1='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel1.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl2='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel2.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl3='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel3.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl4='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel4.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl5='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel5.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl6='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel6.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl7='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel7.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl8='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel8.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl9='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel9.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl10='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel10.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl11='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel11.Value).Replace("'", "''");
            cVetaSql = cVetaSql + "',i_spl12='" + XSharp.Core.Functions.AllTrim((string)InstallmentLabel12.Value).Replace("'", "''");
            // The leading quote closes the i_spl12 value; from here the zo_sumy and uhr columns
            // are bare numbers again.
            cVetaSql = cVetaSql + "',zo_sumy1=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy1.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy2=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy2.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy3=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy3.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy4=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy4.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy5=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy5.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy6=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy6.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy7=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy7.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy8=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy8.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy9=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy9.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy10=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy10.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy11=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy11.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",zo_sumy12=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)oDCzo_sumy12.Value, 13, 2))).Replace(",", ".");
            // Paid amounts per installment, formatted like every other amount column.
            cVetaSql = cVetaSql + ",uhr1=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid1.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr2=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid2.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr3=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid3.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr4=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid4.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr5=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid5.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr6=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid6.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr7=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid7.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr8=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid8.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr9=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid9.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr10=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid10.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr11=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid11.Value, 13, 2))).Replace(",", ".");
            cVetaSql = cVetaSql + ",uhr12=" + (XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)InstallmentPaid12.Value, 13, 2))).Replace(",", ".");
            // A date is kept only when its first character compares at or above "0" under the
            // runtime's string comparison; otherwise ten spaces are written. For example, text
            // starting with a digit such as 15.03 is written trimmed, while text starting with a
            // blank is replaced by ten spaces.
            cVetaSql = cVetaSql + ",datuhr1='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate1.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate1.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr2='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate2.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate2.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr3='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate3.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate3.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr4='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate4.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate4.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr5='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate5.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate5.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr6='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate6.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate6.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr7='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate7.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate7.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr8='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate8.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate8.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr9='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate9.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate9.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr10='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate10.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate10.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr11='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate11.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate11.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datuhr12='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(InstallmentPaidDate12.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(InstallmentPaidDate12.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            // The datspl dates follow the same first-character rule as the datuhr dates above.
            cVetaSql = cVetaSql + "',datspl1='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl1.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl1.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl2='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl2.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl2.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl3='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl3.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl3.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl4='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl4.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl4.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl5='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl5.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl5.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl6='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl6.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl6.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl7='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl7.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl7.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl8='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl8.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl8.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl9='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl9.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl9.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl10='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl10.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl10.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl11='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl11.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl11.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            cVetaSql = cVetaSql + "',datspl12='" + (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatspl12.CurrentText, 1, 1), "0") >= 0 ? XSharp.Core.Functions.AllTrim(oDCdatspl12.CurrentText).Replace("'", "''") : XSharp.Core.Functions.Space(10));
            // The condition is inverted compared with the lines above but gives the same result:
            // text starting below "0" becomes ten spaces, anything else is written trimmed.
            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
            { cVetaSql = cVetaSql + "',datstorno='" + XSharp.Core.Functions.Space(10); }
            else
            { cVetaSql = cVetaSql + "',datstorno='" + XSharp.Core.Functions.AllTrim(oDCdatstorno.CurrentText).Replace("'", "''"); }
            // Same first-character rule for datprep.
            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCDATPREP.CurrentText, 1, 1), "0") < 0)
            { cVetaSql = cVetaSql + "',datprep='" + XSharp.Core.Functions.Space(10); }
            else { cVetaSql = cVetaSql + "',datprep='" + XSharp.Core.Functions.AllTrim(oDCDATPREP.CurrentText).Replace("'", "''"); }
            // Same first-character rule for zuhrady, which is written as quoted text like the
            // dates.
            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCzuhrady.CurrentText, 1, 1), "0") < 0)
            { cVetaSql = cVetaSql + "',zuhrady='" + XSharp.Core.Functions.Space(10); }
            else { cVetaSql = cVetaSql + "',zuhrady='" + XSharp.Core.Functions.AllTrim(oDCzuhrady.CurrentText).Replace("'", "''"); }
            // Free remark text, trimmed and with single quotes doubled.
            cVetaSql = cVetaSql + "',pozn='" + XSharp.Core.Functions.AllTrim(RemarkBox.CurrentText).Replace("'", "''");
            // Remaining option check boxes, each stored as '.T.' or '.F.' like prav.
            cVetaSql = cVetaSql + "',autprepocet='" + (oDCAUTPREPOCET.Value ? ".T." : ".F.");
            cVetaSql = cVetaSql + "',manprepocet='" + (oDCmanprepocet.Value ? ".T." : ".F.");
            cVetaSql = cVetaSql + "',chkPenale='" + (oDCchkPenale.Value ? ".T." : ".F.");
            cVetaSql = cVetaSql + "',pol_sadzba='" + (oDCpol_sadzba.Value ? ".T." : ".F.");
            cVetaSql = cVetaSql + "',dvoj_sadzba='" + (DoubleRateCheck.Value ? ".T." : ".F.");
            cVetaSql = cVetaSql + "',IbaUhradene='" + (oDCIbaUhradene.Value ? ".T." : ".F.");

            // This fragment closes the IbaUhradene value and writes hromadny as 'HP' in
            // recalculation mode or as a single space otherwise; after it every quote is balanced
            // and each later fragment carries both of its own quotes.
            if (pprepocet)
            { cVetaSql = cVetaSql + "',hromadny='HP'"; }
            else
            { cVetaSql = cVetaSql + "',hromadny=' '"; }
            // The a_rok column takes the global A_ROK value as it is, without trimming or quote
            // doubling.
            cVetaSql = cVetaSql + ",a_rok='" + Global.Functions.A_ROK + "'";

            // Three extra columns are written only when the global G_VERSION equals "Staré Mesto";
            // for any other value these columns are left untouched by the update.
            if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Staré Mesto"))
            {
                cVetaSql = cVetaSql + ",ciskon='" + XSharp.Core.Functions.AllTrim((string)oDCciskon.Value).Replace("'", "''") + "'";
                cVetaSql = cVetaSql + ",cisrozh='" + XSharp.Core.Functions.AllTrim((string)oDCcisrozh.Value).Replace("'", "''") + "'";
                // DToC formats the date using the runtime's current date format, and unlike the
                // other date columns there is no first-character check here.
                cVetaSql = cVetaSql + ",datrozh='" + XSharp.RT.Functions.DToC((__Date)oDCDATROZH.Value) + "'";
            }

            // The row is chosen by tmst: the ptmst argument in recalculation mode, otherwise the
            // tmst of the row object, so a recalculation caller must pass ptmst for the update to
            // hit a row.
            if (pprepocet)
            { cVetaSql = cVetaSql + " where tmst='" + ptmst + "'"; }
            else
            { cVetaSql = cVetaSql + " where tmst='" + XSharp.RT.Functions.IVarGet((__Usual.ToObject(ppointer)), "tmst") + "'"; }

            // StmtExec reports success as a logical. On failure the owner window is asked to roll
            // back and the method returns at once, leaving BolaZmena set and writing no journal
            // entry.
            if (!((bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cVetaSql)))
            {
                XSharp.RT.Functions.Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }
            // A journal entry is considered only after a successful update and only when the
            // window has flagged a change.
            if (BolaZmena)
            {
                if (lInsert)
                {

                    if (pprepocet)
                    {
                        // In recalculation mode the entry is keyed by ptmst and marked "P"; it
                        // passes the new sumapen from the control followed by the sumapen read
                        // from the row object.
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", ptmst, Global.Functions.CCODE, oDCRODCIS.Value, "U", "P", "penale", oDCsumapen.Value, __Usual._NIL, XSharp.RT.Functions.IVarGet((__Usual.ToObject(ppointer)), "sumapen"));
                    }
                    else
                    {
                        // In a normal save the entry is keyed by the row's tmst and marked "M";
                        // the old sumapen passed last is the same value compared when lInsert was
                        // set.
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", XSharp.RT.Functions.IVarGet((__Usual.ToObject(ppointer)), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "penale", oDCsumapen.Value, __Usual._NIL, XSharp.RT.Functions.IVarGet((__Usual.ToObject(ppointer)), "sumapen"));
                    }

                }
                // The flag is cleared whether or not an entry was written, so a repeated save
                // without further edits writes no journal entry.
                BolaZmena = false;
            }
            // NIL is returned on both the success and the failure path, so the outcome is visible
            // only through the rollback call and the state of BolaZmena.
            return __Usual._NIL;
        }
        finally
        {
            // Runs even when an exception escapes, writing the defaulted row object and flag back
            // into the caller's array; for example, a caller that passed NIL as the first argument
            // gets the browser's server back in x[0]. ptmst is never changed and so is not copied
            // back.
            if (args >= 1)
            {
                x[0] = ppointer;
                if (args >= 2)
                {
                    x[1] = pprepocet;
                }
            }
        }
    }

    /// <summary>
    /// Turns identity-number text into a SQL literal: text that parses as a decimal is returned
    /// unchanged and unquoted, anything else is returned as a quoted string with its single quotes
    /// doubled. A null argument is handled as empty text.
    /// </summary>
    private static string NumericLiteral(string cText)
    {
        string cValue = cText ?? "";
        decimal nValue;
        // Only an optional leading sign and a dot decimal point are allowed, parsed with invariant
        // culture. For example 123 and -4.5 are returned bare, while 1,000, 1e5 or text with
        // surrounding blanks fail to parse, which is why callers trim first.
        if (decimal.TryParse(cValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out nValue))
        { return cValue; }
        // Fallback for text that is not a plain number: 12/34 becomes '12/34', and an embedded
        // quote is doubled so the value stays one string literal.
        return "'" + cValue.Replace("'", "''") + "'";
    }
    #endregion
}
