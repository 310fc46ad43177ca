/*
 * Holds one waste-fee record in a data window: controls and data columns bound to the record,
 * properties that pass each field through to the record, and a routine that posts the record's
 * charge as an invoice to accounting. ZapisFaktury builds an invoice number from the record and
 * checks that it does not already exist. After the user confirms, it composes the invoice text and
 * hands it to Zapis_fakturu. It then writes the returned number back to the database row matched
 * on tmst, through the shell window's StmtExec, and ends with Commit or Rollback. SqlText escapes
 * values spliced into those UPDATE statements.
 */
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;
using UtilFunctions = UTILDZN.Functions;
using GlobalFunctions = Global.Functions;
using AppFunctions = BrilaRio.Functions;

public partial class W_Odpady : VO.DataWindow
{
    /// <summary>
    /// Passed to SetDateCountry around the Zapis_fakturu call: the first value is set just before
    /// it and the second right after it, whatever setting was active beforehand.
    /// </summary>
    private const uint DateCountryBritish = 3u;
    private const uint DateCountryGerman = 5u;

    protected VO.DataColumn oDBRODCIS;
    protected VO.DataColumn oDBPRIEZVISKO;
    protected VO.DataColumn oDBDATVYST;
    protected VO.DataColumn oDBpocet;
    protected VO.DataColumn oDBlozkokap;
    protected VO.DataColumn oDBmnozstvo;
    protected VO.DataColumn oDBsadzba;
    protected VO.DataColumn oDBP_DAN;
    protected VO.DataColumn oDBcfaktury;
    protected VO.DataColumn oDBuhrp_dan;
    protected VO.DataColumn oDBspolu;
    protected VO.DataColumn oDBeP_DAN;
    protected VO.DataColumn oDBeuhrp_dan;
    protected VO.DataColumn oDBespolu;
    protected VO.ComboBox oDCtyp_odpad;
    protected VO.FixedText oDCSC_KS;
    protected VO.FixedText oDCSC_RODCIS;
    protected VO.FixedText oDCSC_NAZOV;
    protected VO.FixedText oDCtxtnadob;
    protected VO.FixedText oDCSC_OD1;
    protected VO.FixedText oDCSC_SALDO;
    protected VO.FixedText oDCSC_POZN;
    protected VO.SingleLineEdit oDCRODCIS;
    protected VO.SingleLineEdit oDCrodcis1;
    protected VO.SingleLineEdit oDCpocet;
    protected VO.SingleLineEdit oDCstolicky;
    protected VO.SingleLineEdit oDCmnozstvo;
    protected VO.SingleLineEdit oDCdruhnadoby;
    protected VO.SingleLineEdit oDClozkokap;
    protected VO.SingleLineEdit oDCDATVYST;
    protected VO.SingleLineEdit oDCod1;
    protected VO.SingleLineEdit oDCdo1;
    protected VO.SingleLineEdit oDCPOZN;
    protected VO.SingleLineEdit oDCulava;
    protected VO.SingleLineEdit oDCdatstorno;
    protected VO.SingleLineEdit oDCpovpopl;
    protected VO.SingleLineEdit oDCpoplatok;
    protected VO.PushButton oCCbtnstorno;
    protected VO.SingleLineEdit oDCpoplnadoba;
    protected VO.SingleLineEdit oDCP_DAN;
    protected VO.SingleLineEdit oDCuhrp_dan;
    protected VO.SingleLineEdit oDCzvysp_dan;
    protected VO.SingleLineEdit oDCpokuty;
    protected VO.SingleLineEdit oDCuhrpok;
    protected VO.SingleLineEdit oDCzvyspok;
    protected VO.SingleLineEdit oDCspolu;
    protected VO.CheckBox oDCkorekcia;
    protected VO.SingleLineEdit oDCsadzba;
    protected VO.SingleLineEdit oDCsadzba1;
    protected VO.SingleLineEdit oDCpocetb;
    protected VO.SingleLineEdit oDCPRIEZVISKO;
    protected VO.SingleLineEdit oDCKS;
    protected VO.CheckBox oDCPrav;
    protected VO.SingleLineEdit oDCulica;
    protected VO.GroupBox oDCGroupBox1;
    protected VO.SingleLineEdit oDCpoceta;
    protected VO.FixedText oDCFixedText10;
    protected VO.FixedText oDCFixedText13;
    protected VO.GroupBox oDCGroupBox3;
    protected VO.FixedText oDCSC_RODCIS1;
    protected VO.FixedText oDCtxtpocet;
    protected VO.SingleLineEdit oDCpopluloz;
    protected VO.GroupBox oDCObdobie;
    protected VO.FixedText oDCFixedText18;
    protected VO.FixedText oDCFixedText19;
    protected VO.FixedText oDCFixedText20;
    protected VO.GroupBox oDCGroupBox4;
    protected VO.FixedText oDCFixedText21;
    protected VO.FixedText oDCFixedText22;
    protected VO.FixedText oDCFixedText23;
    protected VO.FixedText oDCFixedText24;
    protected VO.FixedText oDCFixedText25;
    protected VO.FixedText oDCFixedText28;
    protected VO.FixedText oDCtxtvyvozov;
    protected VO.PushButton oCCbtnKoef;
    protected VO.FixedText oDCtxtObjem;
    protected VO.FixedText oDCFixedText26;
    protected VO.SingleLineEdit oDCcfaktury;
    protected VO.FixedText oDCSC_IC_DPH1;
    protected VO.PushButton oCCZapisfaktury;
    protected VO.PushButton oCCbtnVytvorSplatku;
    protected VO.SingleLineEdit oDCdruh;
    protected VO.PushButton oCCNaplnUhrady;
    protected object oAktBrowser;
    protected bool BolaZmena;

    /// <summary>
    /// Ignores its arguments, delegates to AppFunctions.NaplnUhrady and returns the window itself
    /// wrapped in a usual.
    /// </summary>
    public virtual XSharp.__Usual NaplnUhrady(params XSharp.__Usual[] args)
    {
        AppFunctions.NaplnUhrady();
        return new XSharp.__Usual(this);
    }

    public virtual XSharp.__Usual ZapisFaktury(params XSharp.__Usual[] args)
    {
        string c_faktura, c_zapisana, c_vs, c_mail, cText, cStolicky, cMnozstvo, cCena;
        XSharp.__Date d_dat;
        bool l_BolaT = false;
        XSharp.__Float f_poplatok;

        // At returns 0 when the substring is absent; the value is lower-cased first, so the match
        // ignores case. Any type whose text lacks "vývozov" stops here with a message and no
        // invoice.
        if (CoreFunctions.At("vývozov", CoreFunctions.Lower((string)oDCtyp_odpad.Value)) == 0)
        {
            UtilFunctions.OZT(oDCtyp_odpad.Value, "Vytvorenie faktúru je možné iba pre množstvový zber");
            return XSharp.__Usual._NIL;
        }
        // Passed to Zapis_fakturu as its last argument; it is the RODCIS control value converted
        // with Str and trimmed.
        c_vs = CoreFunctions.AllTrim(RtFunctions.Str(oDCRODCIS.Value));
        d_dat = RtFunctions.Today();
        // The number is "6", then G_KSYMBOL, then rodcis1 right-justified to width 2 with "0"
        // fill, then RODCIS right-justified to width 5; e.g. rodcis1 = 3 and RODCIS = 42 would
        // contribute "03" and "00042".
        c_faktura = (string)((XSharp.__Usual)("6" + GlobalFunctions.G_KSYMBOL)
            + UtilFunctions.rightJustify(CoreFunctions.AllTrim(RtFunctions.Str(oDCrodcis1.Value)), 2, "0")
            + UtilFunctions.rightJustify(CoreFunctions.AllTrim(RtFunctions.Str(oDCRODCIS.Value)), 5, "0"));
        // When HladajFakt reports the number, only a message is shown; nothing is written and the
        // record is left as is.
        if ((bool)AppFunctions.HladajFakt(c_faktura)) // existuje uz Fakt
        {
            UtilFunctions.OZT(c_faktura, "Faktúra už existuje");
        }
        else
        {
            // Declining clears the invoice-number control, so no earlier number stays on screen.
            if (!(bool)UtilFunctions.OznamOtazka("Zápis faktúry do účtovníctva", "Chceš naozaj ?"))
            {
                oDCcfaktury.Value = "";
            }
            else
            {
                // The P_DAN control value is both the amount posted and the total printed twice in
                // the text below.
                f_poplatok = (XSharp.__Float)oDCP_DAN.Value;
                // DToC here runs before the date setting is switched at the Zapis_fakturu call, so
                // the period uses whatever date format is active on entry.
                cText = "Fakturujeme vám za obdobie " + RtFunctions.DToC((XSharp.__Date)oDCod1.Value) + " - " + RtFunctions.DToC((XSharp.__Date)oDCdo1.Value) + "\r\n";
                cStolicky = CoreFunctions.AllTrim(RtFunctions.Str(oDCstolicky.Value));
                cMnozstvo = CoreFunctions.AllTrim(RtFunctions.Str(oDCmnozstvo.Value));
                // Width 10 with three decimals, so the rate keeps fractional precision that the
                // two-decimal totals drop.
                cCena = RtFunctions.Str(oDCsadzba.Value, 10, 3);
                cText += "počet vývozov:" + cStolicky + " x objem nádoby:" + cMnozstvo +
                    " x cena za vývoz: " + cCena + "\r\n";
                cText += "                                                           = " + RtFunctions.Str(f_poplatok, 14, 2) + "\r\n";
                cText += CoreFunctions.Replicate("-", 75u) + "\r\n";
                // Space(61) plus the 14-character total gives 75 columns, the same width as the
                // dash rule above, so the sum lines up under the rule's right end.
                cText += CoreFunctions.Space(61u) + RtFunctions.Str(f_poplatok, 14, 2) + "\r\n";

                // The format is switched only around Zapis_fakturu, so any dates it converts use
                // the first setting; if the call throws, the second setting is never restored.
                CoreFunctions.SetDateCountry(DateCountryBritish);
                c_zapisana = (string)AppFunctions.Zapis_fakturu("ODPADY", f_poplatok, c_faktura, cText, "5", d_dat, c_vs);
                CoreFunctions.SetDateCountry(DateCountryGerman);
                // A non-empty result is the number under which the invoice was booked; an empty
                // one means it was not booked.
                if (!RtFunctions.Empty(c_zapisana))
                {
                    // G_FORMAT[0] supplies the table name; the booked number goes through SqlText
                    // so a quote inside it cannot end the SQL literal.
                    c_mail = (string)((XSharp.__Usual)"UPDATE " + GlobalFunctions.G_FORMAT[0] + " SET cfaktury='" + SqlText(c_zapisana) + "'");
                    // An issue date already present on the form is kept; only an empty one is
                    // filled with today, formatted under the setting restored after Zapis_fakturu.
                    if (RtFunctions.Empty(oDCDATVYST.Value))
                    {
                        c_mail += ",datvyst='" + RtFunctions.DToC(d_dat) + "'";
                    }
                    // The row is located by the tmst field of the server's current record, so the
                    // update touches only the record shown.
                    c_mail = (string)((XSharp.__Usual)c_mail + " WHERE tmst='" +
                        SqlText(RtFunctions.Send(Server, "FIELDGET", ControlSymbols._tmst)) +
                        "'");

                    // On failure the window rolls back and returns at once, leaving the control
                    // and the user without the success message.
                    l_BolaT = (bool)RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "StmtExec", c_mail);
                    if (!l_BolaT)
                    {
                        RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "Rollback");
                        return XSharp.__Usual._NIL;
                    }
                    RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "Commit");
                    // The control is updated only after Commit, so the form shows the number only
                    // once the row holds it.
                    oDCcfaktury.Value = c_zapisana;

                    UtilFunctions.OZT(c_zapisana + "/" + c_faktura, "Faktúra bola zapísaná do knihy faktúr");
                }
                else
                {
                    RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "Rollback");
                    UtilFunctions.OZT("Upozornenie", "Faktúra nebola zapísaná do knihy faktúr");
                    // Only when the form already shows an invoice number are both that control and
                    // the row's cfaktury and datvyst columns cleared to empty strings.
                    if (!RtFunctions.Empty(oDCcfaktury.CurrentText))
                    {
                        oDCcfaktury.CurrentText = "";
                        c_mail = (string)((XSharp.__Usual)"UPDATE " + GlobalFunctions.G_FORMAT[0] + " SET cfaktury='',datvyst=''");
                        c_mail = (string)((XSharp.__Usual)c_mail + " WHERE tmst='" +
                            SqlText(RtFunctions.Send(Server, "FIELDGET", ControlSymbols._tmst)) +
                            "'");

                        // Same commit and rollback handling as the success branch; a failed
                        // statement returns without further messages.
                        l_BolaT = (bool)RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "StmtExec", c_mail);
                        if (!l_BolaT)
                        {
                            RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "Rollback");
                            return XSharp.__Usual._NIL;
                        }
                        RtFunctions.Send(new XSharp.__Usual(GlobalFunctions.oShellOkno), "Commit");
                    }
                }
            }
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Only string values change: every single quote is doubled, so O'Neil becomes O''Neil and
    /// stays inside the quoted literal. Non-strings come back unchanged and are concatenated as
    /// they are.
    /// </summary>
    private static XSharp.__Usual SqlText(XSharp.__Usual value)
    {
        if (RtFunctions.IsString(value))
        {
            return ((string)value).Replace("'", "''");
        }
        return value;
    }

    /// <summary>
    /// Each property from here to the end of the class reads or writes one field of the current
    /// record via FIELDGET or FIELDPUT with its ControlSymbols symbol, with no checks or
    /// conversion. This one is the column that ZapisFaktury sets or clears by SQL rather than
    /// through FIELDPUT.
    /// </summary>
    public virtual XSharp.__Usual cfaktury
    {
        get { return FIELDGET(ControlSymbols._cfaktury); }
        set { FIELDPUT(ControlSymbols._cfaktury, value); }
    }

    public virtual XSharp.__Usual datstorno
    {
        get { return FIELDGET(ControlSymbols._datstorno); }
        set { FIELDPUT(ControlSymbols._datstorno, value); }
    }

    /// <summary>
    /// The field that ZapisFaktury fills by SQL with today's date only when the DATVYST control is
    /// empty, and clears when booking fails.
    /// </summary>
    public virtual XSharp.__Usual DATVYST
    {
        get { return FIELDGET(ControlSymbols._datvyst); }
        set { FIELDPUT(ControlSymbols._datvyst, value); }
    }

    /// <summary>
    /// Together with od1, gives the period printed in the first line of the invoice text.
    /// </summary>
    public virtual XSharp.__Usual do1
    {
        get { return FIELDGET(ControlSymbols._do1); }
        set { FIELDPUT(ControlSymbols._do1, value); }
    }

    public virtual XSharp.__Usual druh
    {
        get { return FIELDGET(ControlSymbols._druh); }
        set { FIELDPUT(ControlSymbols._druh, value); }
    }

    public virtual XSharp.__Usual druhnadoby
    {
        get { return FIELDGET(ControlSymbols._druhnadoby); }
        set { FIELDPUT(ControlSymbols._druhnadoby, value); }
    }

    public virtual XSharp.__Usual eP_DAN
    {
        get { return FIELDGET(ControlSymbols._ep_dan); }
        set { FIELDPUT(ControlSymbols._ep_dan, value); }
    }

    public virtual XSharp.__Usual espolu
    {
        get { return FIELDGET(ControlSymbols._espolu); }
        set { FIELDPUT(ControlSymbols._espolu, value); }
    }

    public virtual XSharp.__Usual euhrp_dan
    {
        get { return FIELDGET(ControlSymbols._euhrp_dan); }
        set { FIELDPUT(ControlSymbols._euhrp_dan, value); }
    }

    public virtual XSharp.__Usual korekcia
    {
        get { return FIELDGET(ControlSymbols._korekcia); }
        set { FIELDPUT(ControlSymbols._korekcia, value); }
    }

    /// <summary>
    /// Read and written like the other fields; the invoice number uses the global G_KSYMBOL, not
    /// this field.
    /// </summary>
    public virtual XSharp.__Usual KS
    {
        get { return FIELDGET(ControlSymbols._ks); }
        set { FIELDPUT(ControlSymbols._ks, value); }
    }

    public virtual XSharp.__Usual lozkokap
    {
        get { return FIELDGET(ControlSymbols._lozkokap); }
        set { FIELDPUT(ControlSymbols._lozkokap, value); }
    }

    /// <summary>
    /// Printed in the invoice text as the container volume multiplier.
    /// </summary>
    public virtual XSharp.__Usual mnozstvo
    {
        get { return FIELDGET(ControlSymbols._mnozstvo); }
        set { FIELDPUT(ControlSymbols._mnozstvo, value); }
    }

    public virtual XSharp.__Usual od1
    {
        get { return FIELDGET(ControlSymbols._od1); }
        set { FIELDPUT(ControlSymbols._od1, value); }
    }

    /// <summary>
    /// The amount that ZapisFaktury reads through its control, posts to accounting and prints as
    /// the invoice total.
    /// </summary>
    public virtual XSharp.__Usual P_DAN
    {
        get { return FIELDGET(ControlSymbols._p_dan); }
        set { FIELDPUT(ControlSymbols._p_dan, value); }
    }

    public virtual XSharp.__Usual pocet
    {
        get { return FIELDGET(ControlSymbols._pocet); }
        set { FIELDPUT(ControlSymbols._pocet, value); }
    }

    public virtual XSharp.__Usual poceta
    {
        get { return FIELDGET(ControlSymbols._poceta); }
        set { FIELDPUT(ControlSymbols._poceta, value); }
    }

    public virtual XSharp.__Usual pocetb
    {
        get { return FIELDGET(ControlSymbols._pocetb); }
        set { FIELDPUT(ControlSymbols._pocetb, value); }
    }

    public virtual XSharp.__Usual pokuty
    {
        get { return FIELDGET(ControlSymbols._pokuty); }
        set { FIELDPUT(ControlSymbols._pokuty, value); }
    }

    public virtual XSharp.__Usual poplatok
    {
        get { return FIELDGET(ControlSymbols._poplatok); }
        set { FIELDPUT(ControlSymbols._poplatok, value); }
    }

    public virtual XSharp.__Usual poplnadoba
    {
        get { return FIELDGET(ControlSymbols._poplnadoba); }
        set { FIELDPUT(ControlSymbols._poplnadoba, value); }
    }

    public virtual XSharp.__Usual popluloz
    {
        get { return FIELDGET(ControlSymbols._popluloz); }
        set { FIELDPUT(ControlSymbols._popluloz, value); }
    }

    public virtual XSharp.__Usual povpopl
    {
        get { return FIELDGET(ControlSymbols._povpopl); }
        set { FIELDPUT(ControlSymbols._povpopl, value); }
    }

    public virtual XSharp.__Usual POZN
    {
        get { return FIELDGET(ControlSymbols._pozn); }
        set { FIELDPUT(ControlSymbols._pozn, value); }
    }

    public virtual XSharp.__Usual Prav
    {
        get { return FIELDGET(ControlSymbols._prav); }
        set { FIELDPUT(ControlSymbols._prav, value); }
    }

    public virtual XSharp.__Usual PRIEZVISKO
    {
        get { return FIELDGET(ControlSymbols._priezvisko); }
        set { FIELDPUT(ControlSymbols._priezvisko, value); }
    }

    /// <summary>
    /// Supplies the last five characters of the invoice number and, trimmed, the value passed to
    /// Zapis_fakturu as its last argument.
    /// </summary>
    public virtual XSharp.__Usual RODCIS
    {
        get { return FIELDGET(ControlSymbols._rodcis); }
        set { FIELDPUT(ControlSymbols._rodcis, value); }
    }

    /// <summary>
    /// Supplies the two characters after G_KSYMBOL in the invoice number.
    /// </summary>
    public virtual XSharp.__Usual rodcis1
    {
        get { return FIELDGET(ControlSymbols._rodcis1); }
        set { FIELDPUT(ControlSymbols._rodcis1, value); }
    }

    /// <summary>
    /// Printed in the invoice text as the price per collection, formatted with three decimals.
    /// </summary>
    public virtual XSharp.__Usual sadzba
    {
        get { return FIELDGET(ControlSymbols._sadzba); }
        set { FIELDPUT(ControlSymbols._sadzba, value); }
    }

    public virtual XSharp.__Usual sadzba1
    {
        get { return FIELDGET(ControlSymbols._sadzba1); }
        set { FIELDPUT(ControlSymbols._sadzba1, value); }
    }

    public virtual XSharp.__Usual spolu
    {
        get { return FIELDGET(ControlSymbols._spolu); }
        set { FIELDPUT(ControlSymbols._spolu, value); }
    }

    /// <summary>
    /// Printed in the invoice text as the number of collections.
    /// </summary>
    public virtual XSharp.__Usual stolicky
    {
        get { return FIELDGET(ControlSymbols._stolicky); }
        set { FIELDPUT(ControlSymbols._stolicky, value); }
    }

    /// <summary>
    /// The combo bound to this field decides whether ZapisFaktury may create an invoice at all.
    /// </summary>
    public virtual XSharp.__Usual typ_odpad
    {
        get { return FIELDGET(ControlSymbols._typ_odpad); }
        set { FIELDPUT(ControlSymbols._typ_odpad, value); }
    }

    public virtual XSharp.__Usual uhrp_dan
    {
        get { return FIELDGET(ControlSymbols._uhrp_dan); }
        set { FIELDPUT(ControlSymbols._uhrp_dan, value); }
    }

    public virtual XSharp.__Usual uhrpok
    {
        get { return FIELDGET(ControlSymbols._uhrpok); }
        set { FIELDPUT(ControlSymbols._uhrpok, value); }
    }

    public virtual XSharp.__Usual ulava
    {
        get { return FIELDGET(ControlSymbols._ulava); }
        set { FIELDPUT(ControlSymbols._ulava, value); }
    }

    public virtual XSharp.__Usual ulica
    {
        get { return FIELDGET(ControlSymbols._ulica); }
        set { FIELDPUT(ControlSymbols._ulica, value); }
    }

    public virtual XSharp.__Usual zvysp_dan
    {
        get { return FIELDGET(ControlSymbols._zvysp_dan); }
        set { FIELDPUT(ControlSymbols._zvysp_dan, value); }
    }

    public virtual XSharp.__Usual zvyspok
    {
        get { return FIELDGET(ControlSymbols._zvyspok); }
        set { FIELDPUT(ControlSymbols._zvyspok, value); }
    }
}
