/*
 * Part of the PenaleOkno data window: one method unlocks the form's input controls for editing,
 * and the other builds a help text and shows it. EnablePenale first unlocks the DATPREP and
 * zuhrady fields and enables chkPenale. If the version check matches, it also unlocks three more
 * fields. It then returns early when its first argument is true. Otherwise it goes on to unlock
 * the numbered PEN, RateLow, DaysLate, installment, zo_sumy and datspl rows and to enable the
 * recalculation switches. HelpPreOkno puts together a multi-line text and passes it to a new
 * InfoPanel owned by oShellOkno, kept in the oInfoPanel field.
 */
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using Usual = XSharp.__Usual;
using DataWindow=VO.DataWindow;

public partial class PenaleOkno : DataWindow
{
    /// <summary>
    /// Arguments arrive as a params Usual array, and the attribute maps its first element to the
    /// name pdatprep.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pdatprep" })]
    public virtual Usual EnablePenale(params Usual[] x)
    {
        // A null or empty array gives xcount 0, so pDatPrep stays NIL and the full unlock below
        // runs.
        int xcount = x != null ? x.Length : 0;
        Usual pDatPrep = xcount >= 1 ? x[0] : Usual._NIL;
        this.oDCDATPREP.ReadOnly = false;
        this.oDCzuhrady.ReadOnly = false;
        this.oDCchkPenale.Enable();
        // The exact string comparison means only that one G_VERSION value unlocks ciskon, cisrozh
        // and DATROZH. Under any other value these three keep whatever ReadOnly state they already
        // had.
        if (__StringEquals(G_VERSION, "Staré Mesto"))
        {
            this.oDCciskon.ReadOnly = false;
            this.oDCcisrozh.ReadOnly = false;
            this.oDCDATROZH.ReadOnly = false;
        }
        // NIL is tested first so the bool cast only ever applies to a value that was actually
        // passed. For example, EnablePenale(true) stops here with only the fields above unlocked,
        // while EnablePenale() or EnablePenale(false) falls through and unlocks every row below.
        if (pDatPrep != Usual._NIL && (bool)pDatPrep)
        {
            return Usual._NIL;
        }
        // From here on, each of the twelve rows in every group is unlocked. The PEN fields use
        // mixed-case names (PEN1 to PEN4, then pen5 to pen12), so any new row must follow the name
        // as it is declared.
        this.oDCPEN1.ReadOnly = false;
        this.oDCPEN2.ReadOnly = false;
        this.oDCPEN3.ReadOnly = false;
        this.oDCPEN4.ReadOnly = false;
        this.oDCpen5.ReadOnly = false;
        this.oDCpen6.ReadOnly = false;
        this.oDCpen7.ReadOnly = false;
        this.oDCpen8.ReadOnly = false;
        this.oDCpen9.ReadOnly = false;
        this.oDCpen10.ReadOnly = false;
        this.oDCpen11.ReadOnly = false;
        this.oDCpen12.ReadOnly = false;
        this.RateLow1.ReadOnly = false;
        this.RateLow2.ReadOnly = false;
        this.RateLow3.ReadOnly = false;
        this.RateLow4.ReadOnly = false;
        this.RateLow5.ReadOnly = false;
        this.RateLow6.ReadOnly = false;
        this.RateLow7.ReadOnly = false;
        this.RateLow8.ReadOnly = false;
        this.RateLow9.ReadOnly = false;
        this.RateLow10.ReadOnly = false;
        this.RateLow11.ReadOnly = false;
        this.RateLow12.ReadOnly = false;
        this.oDCsumapen.ReadOnly = false;
        this.Balance.ReadOnly = false;
        this.DaysLate1.ReadOnly = false;
        this.DaysLate2.ReadOnly = false;
        this.DaysLate3.ReadOnly = false;
        this.DaysLate4.ReadOnly = false;
        this.DaysLate5.ReadOnly = false;
        this.DaysLate6.ReadOnly = false;
        this.DaysLate7.ReadOnly = false;
        this.DaysLate8.ReadOnly = false;
        this.DaysLate9.ReadOnly = false;
        this.DaysLate10.ReadOnly = false;
        this.DaysLate11.ReadOnly = false;
        this.DaysLate12.ReadOnly = false;
        // InstallmentLabel1 to 4 are unlocked only when G_DANZNEHN is true or the upper-cased
        // G_DATUM_SANKCNY_UROK equals "SPLATKY". Labels 5 to 12 below are unlocked in every case.
        // When both conditions are false, labels 1 to 4 keep their earlier state.
        if (G_DANZNEHN || __StringEquals(Upper(G_DATUM_SANKCNY_UROK), "SPLATKY"))
        {
            this.InstallmentLabel1.ReadOnly = false;
            this.InstallmentLabel2.ReadOnly = false;
            this.InstallmentLabel3.ReadOnly = false;
            this.InstallmentLabel4.ReadOnly = false;
        }
        this.InstallmentLabel5.ReadOnly = false;
        this.InstallmentLabel6.ReadOnly = false;
        this.InstallmentLabel7.ReadOnly = false;
        this.InstallmentLabel8.ReadOnly = false;
        this.InstallmentLabel9.ReadOnly = false;
        this.InstallmentLabel10.ReadOnly = false;
        this.InstallmentLabel11.ReadOnly = false;
        this.InstallmentLabel12.ReadOnly = false;
        this.oDCzo_sumy1.ReadOnly = false;
        this.oDCzo_sumy2.ReadOnly = false;
        this.oDCzo_sumy3.ReadOnly = false;
        this.oDCzo_sumy4.ReadOnly = false;
        this.oDCzo_sumy5.ReadOnly = false;
        this.oDCzo_sumy6.ReadOnly = false;
        this.oDCzo_sumy7.ReadOnly = false;
        this.oDCzo_sumy8.ReadOnly = false;
        this.oDCzo_sumy9.ReadOnly = false;
        this.oDCzo_sumy10.ReadOnly = false;
        this.oDCzo_sumy11.ReadOnly = false;
        this.oDCzo_sumy12.ReadOnly = false;
        this.InstallmentPaidDate1.ReadOnly = false;
        this.InstallmentPaidDate2.ReadOnly = false;
        this.InstallmentPaidDate3.ReadOnly = false;
        this.InstallmentPaidDate4.ReadOnly = false;
        this.InstallmentPaidDate5.ReadOnly = false;
        this.InstallmentPaidDate6.ReadOnly = false;
        this.InstallmentPaidDate7.ReadOnly = false;
        this.InstallmentPaidDate8.ReadOnly = false;
        this.InstallmentPaidDate9.ReadOnly = false;
        this.InstallmentPaidDate10.ReadOnly = false;
        this.InstallmentPaidDate11.ReadOnly = false;
        this.InstallmentPaidDate12.ReadOnly = false;
        this.oDCdatspl1.ReadOnly = false;
        this.oDCdatspl2.ReadOnly = false;
        this.oDCdatspl3.ReadOnly = false;
        this.oDCdatspl4.ReadOnly = false;
        this.oDCdatspl5.ReadOnly = false;
        this.oDCdatspl6.ReadOnly = false;
        this.oDCdatspl7.ReadOnly = false;
        this.oDCdatspl8.ReadOnly = false;
        this.oDCdatspl9.ReadOnly = false;
        this.oDCdatspl10.ReadOnly = false;
        this.oDCdatspl11.ReadOnly = false;
        this.oDCdatspl12.ReadOnly = false;
        this.InstallmentPaid1.ReadOnly = false;
        this.InstallmentPaid2.ReadOnly = false;
        this.InstallmentPaid3.ReadOnly = false;
        this.InstallmentPaid4.ReadOnly = false;
        this.InstallmentPaid5.ReadOnly = false;
        this.InstallmentPaid6.ReadOnly = false;
        this.InstallmentPaid7.ReadOnly = false;
        this.InstallmentPaid8.ReadOnly = false;
        this.InstallmentPaid9.ReadOnly = false;
        this.InstallmentPaid10.ReadOnly = false;
        this.InstallmentPaid11.ReadOnly = false;
        this.InstallmentPaid12.ReadOnly = false;
        // Only the first rodcis field is touched here.
        this.oDCrodcis1.ReadOnly = false;
        // The controls from here on are switched with Enable() instead of ReadOnly.
        this.RemarkBox.Enable();
        this.oDCAUTPREPOCET.Enable();
        this.oDCmanprepocet.Enable();
        this.oDCpol_sadzba.Enable();
        this.DoubleRateCheck.Enable();
        this.oDCIbaUhradene.Enable();
        this.oDCAUTPREPOCET.Enable();
        // Both exit paths return NIL, so callers get no indication of which path was taken.
        return Usual._NIL;
    }

    /// <summary>
    /// No parameter names are declared, and any arguments passed in are ignored.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual Usual HelpPreOkno(params Usual[] x)
    {
        // pomoc collects the whole help text by plain string concatenation. Each piece ends with
        // CRLF so the panel shows it line by line.
        string pomoc = "";

        // The first block lays out, in source-like form, how the recalculation is chosen: manual,
        // automatic with three branches keyed on G_DANZNEHN and G_DATUM_SANKCNY_UROK, and zeroing.
        // It is text only and calls nothing.
        pomoc = "SANKČNÝ ÚROK  Prevalidate\r\n\r\n";
        pomoc = pomoc + "       CASE oDCmanprepocet:value\r\n";
        pomoc = pomoc + "\t         self:ManPrepocet()\r\n";
        pomoc = pomoc + "       CASE oDCAutPrepocet:value\r\n";
        pomoc = pomoc + "            self:NulujPenale()\r\n";
        pomoc = pomoc + "    \t      do case\r\n";
        pomoc = pomoc + "    \t         case G_DANZNEHN\r\n";
        pomoc = pomoc + "    \t         \t  self:AutPrepocetDzN()\r\n";
        pomoc = pomoc + "               case !G_DANZNEHN  .and. Upper(G_DATUM_SANKCNY_UROK)=SPLATKY\r\n";
        pomoc = pomoc + "                     self:AutPrepocetSplatky()\r\n";
        pomoc = pomoc + "               otherwise\r\n";
        pomoc = pomoc + "                     self:AutPrepocetPopl() - napr. PES dátum je zadaný v G_DATUM_SANKCNY_UROK\r\n";
        pomoc = pomoc + "            endcase\r\n";
        pomoc = pomoc + "       CASE oDCnulujpenale:value\r\n";
        pomoc = pomoc + "  \t          self:NulujPenale()\r\n";
        // The second block covers the rate row in KOEF, the ECB rate lookup by date, and the
        // rounding codes. The first character of pDruh (D, H or M) picks the rounding family, and
        // the second character (0 to 3) picks the number of decimals. For example, M2 is listed as
        // Round(pValue,2).
        pomoc = pomoc + "\r\n\r\nZaokrSamo\r\n\r\n";
        pomoc = pomoc + " Zmena sadzby pre úrok z omeškania - sadzba sa nachádza v KOEF - pre úrok berie iba jednu sadzbu pZakl\r\n\r\n";
        pomoc = pomoc + "    skratka druh  popis                  pZakl         pPodn         pObyv         pPerc\r\n";
        pomoc = pomoc + "     URO     di   diskontná sadzba       1.2300        4.2500        4.2500        4.2500\r\n\r\n";
        pomoc = pomoc + " Nastavenie sadzieb ECB - to isté ako v Penále\r\n\r\n";
        pomoc = pomoc + " ZistiSadzbuECB(lOd) - zistenie sadzby ECB na základe dátumu vzniku úroku\r\n";
        pomoc = pomoc + "Zaokrúhlenie\r\n";
        pomoc = pomoc + "   case SubStr(pDruh,1,1)=D\r\n";
        pomoc = pomoc + "   \t    do case\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=0  \t    \t   lvalue := Integer(pValue)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=1 \t    \t   lvalue := EuroOdsekni1(pValue)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=2  \t    \t   lvalue := EuroOdsekni(pValue)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=3  \t    \t   lvalue := EuroOdsekni3(pValue)\r\n";
        pomoc = pomoc + "   case SubStr(pDruh,1,1)=H\r\n";
        pomoc = pomoc + "   \t    do case\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=0  \t    \t   lvalue := IntHore(pValue)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=1  \t    \t   lvalue := EuroOdsekniHore1(pValue)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=2  \t    \t   lvalue := EuroOdsekniHore(pValue)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=3  \t    \t   lvalue := EuroOdsekniHore3(pValue)\r\n";
        pomoc = pomoc + "   case SubStr(pDruh,1,1)=M\r\n";
        pomoc = pomoc + "   \t    do case\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=0    \t    \t   lvalue := Round(pValue,0)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=1    \t    \t   lvalue := Round(pValue,1)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=2    \t    \t   lvalue := Round(pValue,2)\r\n";
        pomoc = pomoc + "   \t    case SubStr(pDruh,2,1)=3    \t    \t   lvalue := Round(pValue,3)\r\n";

        // A new InfoPanel replaces whatever oInfoPanel held before. The late-bound Send calls fill
        // it through "napln" with the title and text first, then "show" displays it, so the panel
        // is never shown empty.
        oInfoPanel = new InfoPanel(oShellOkno);
        Send(oInfoPanel, "napln", "Sankčný úrok", pomoc);
        Send(oInfoPanel, "show");
        // Unlike EnablePenale, this method returns the window itself rather than NIL.
        return this;
    }
}
