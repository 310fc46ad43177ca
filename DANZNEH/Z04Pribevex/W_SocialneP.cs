/*
 * Lets a user browse, edit, check and re-owner rows of the table named by G.G_FORMAT[0]. One
 * window works in one of two roles. PostInit picks the list role when no uExtra is passed, and
 * otherwise the edit-form role, in which oAktBrowser holds the list and AktServer reads that
 * list's current row. NaplnSocialne copies a row into the controls, and PreValidate marks the form
 * as changed. UpdSocialne turns the controls back into one SQL UPDATE keyed on the row's tmst,
 * journals a changed p_dan and commits through Owner. Stepping, OK and Opustiť save or discard the
 * edits, then move the list or reopen it.
 */
using XSharp;
using G = Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;

public partial class W_SocialneP : VO.DataWindow
{
    /// <summary>
    /// Standard Win32 message box values: the sum 4 + 32 = 36 asks for a Yes/No box with a question
    /// icon, and Show returns 6 (IDYES) when Yes is pressed; Opustiť relies on both.
    /// </summary>
    private const int MB_YESNO = 4;
    private const int MB_ICONQUESTION = 32;
    private const int IDYES = 6;

    protected VO.DataColumn oDBRODCIS;
    protected VO.DataColumn SurnameColumn;
    protected VO.DataColumn oDBROZHODNUTIE;
    protected VO.DataColumn oDBDAT_JPD;
    protected VO.DataColumn BaseNumberColumn;
    protected VO.DataColumn oDBPRAVOPLATNOST;
    protected VO.DataColumn oDBODKAZANOST1;
    protected VO.DataColumn oDBODKAZANOST2;
    protected VO.DataColumn oDBODKAZANOST3;
    protected VO.DataColumn oDBODKAZANOST4;
    protected VO.DataColumn oDBODKAZANOST5;
    protected VO.DataColumn oDBODKAZANOST6;
    protected VO.DataColumn TaxBatchTotalColumn;
    protected VO.DataColumn PaidTaxColumn;
    protected VO.DataColumn oDBSPOLU;
    protected VO.DataColumn oDBSTAV;
    protected VO.DataColumn oDBZAMESTNANIE;
    protected VO.DataColumn oDBEP_DAN;
    protected VO.DataColumn EpPaidTaxColumn;
    protected VO.DataColumn oDBESPOLU;
    /// <summary>
    /// These edit controls are what NaplnSocialne fills from a row and what UpdSocialne reads back
    /// into the UPDATE statement, one control per table field.
    /// </summary>
    protected VO.SingleLineEdit oDCRODCIS;
    protected VO.SingleLineEdit oDCRODCIS1;
    protected VO.SingleLineEdit SurnameEdit;
    protected VO.SingleLineEdit ConstantSymbolEdit;
    protected VO.CheckBox oDCprav;
    protected VO.ComboBox oDCzamestnanie;
    protected VO.ComboBox oDCstav;
    protected VO.SingleLineEdit DateEdit;
    protected VO.SingleLineEdit oDCRozhodnutie;
    protected VO.SingleLineEdit oDCZaklCislo;
    protected VO.SingleLineEdit oDCPravoplatnost;
    protected VO.SingleLineEdit oDCPocetOsob;
    protected VO.SingleLineEdit ChildBenefitEdit;
    protected VO.ComboBox HandledByCombo;
    protected VO.ComboBox oDCspecifikacia;
    protected VO.SingleLineEdit NoteEdit;
    protected VO.SingleLineEdit PaidTaxEdit;
    protected VO.SingleLineEdit oDCspolu;
    protected VO.SingleLineEdit ExtraTaxEdit;
    protected VO.SingleLineEdit oDCpokuty;
    protected VO.SingleLineEdit PaidPenaltiesEdit;
    protected VO.SingleLineEdit ExtraPenaltiesEdit;
    protected VO.FixedText oDCFixedText26;
    protected VO.FixedText ScNameLabel;
    protected VO.FixedText oDCSC_RODCIS1;
    protected VO.GroupBox oDCGroupBox16;
    protected VO.FixedText oDCtxtrozhodnutie;
    protected VO.FixedText NoteLabel;
    protected VO.FixedText oDCtxtDatvystav;
    protected VO.FixedText TaxBatchLabel;
    protected VO.FixedText PaidLabel;
    protected VO.FixedText oDCtxtsaldo;
    protected VO.SingleLineEdit TaxOwedEdit;
    protected VO.SingleLineEdit oDCfree2;
    protected VO.SingleLineEdit oDCfree1;
    protected VO.FixedText oDCFixedText9;
    protected VO.FixedText oDCFixedText10;
    protected VO.FixedText oDCFixedText11;
    protected VO.FixedText oDCFixedText12;
    protected VO.FixedText oDCFixedText13;
    protected VO.FixedText oDCFixedText14;
    protected VO.FixedText oDCFixedText15;
    protected VO.FixedText oDCFixedText16;
    protected VO.FixedText oDCFixedText21;
    protected VO.GroupBox oDCGroupBox2;
    protected VO.GroupBox oDCGroupBox3;
    protected VO.ComboBox oDCodkazanost1;
    protected VO.ComboBox oDCodkazanost2;
    protected VO.ComboBox oDCodkazanost3;
    protected VO.ComboBox oDCodkazanost4;
    protected VO.ComboBox oDCodkazanost5;
    protected VO.ComboBox oDCodkazanost6;
    protected VO.FixedText TaxBatchLabel1;
    protected VO.SingleLineEdit oDCdavkaspolu;
    protected VO.FixedText TaxBatchLabel2;
    protected VO.FixedText TaxBatchLabel3;
    protected VO.FixedText TaxBatchLabel4;
    protected VO.FixedText TaxBatchLabel5;

    /// <summary>
    /// The list window whose server supplies the current row. In the list role it is this window;
    /// in the form role it is the list passed as uExtra, so the form reads and writes the row the
    /// list is positioned on.
    /// </summary>
    protected object oAktBrowser;
    protected __Usual P_TmstFormy;	// the row the edit form shows (its fill): its OK writes it, wherever the list stands since

    /// <summary>
    /// Set by PreValidate in the form role and cleared by UpdSocialne or OK after a save. When it
    /// is set, stepping saves first, Opustiť asks before discarding, and UpdSocialne may write a
    /// journal entry.
    /// </summary>
    protected bool BolaZmena;

    #region properties
    /// <summary>
    /// Each property reads and writes one server field through its FormSymbols symbol; the property
    /// name need not match the field, e.g. DocumentDate maps to dat_jpd and TaxOwed to p_dan.
    /// </summary>
    public virtual __Usual DocumentDate
    {
        get { return FIELDGET(FormSymbols._dat_jpd); }
        set { FIELDPUT(FormSymbols._dat_jpd, value); }
    }
    public virtual __Usual davkaspolu
    {
        get { return FIELDGET(FormSymbols._davkaspolu); }
        set { FIELDPUT(FormSymbols._davkaspolu, value); }
    }
    public virtual __Usual EpTax
    {
        get { return FIELDGET(FormSymbols._ep_dan); }
        set { FIELDPUT(FormSymbols._ep_dan, value); }
    }
    public virtual __Usual espolu
    {
        get { return FIELDGET(FormSymbols._espolu); }
        set { FIELDPUT(FormSymbols._espolu, value); }
    }
    public virtual __Usual EpPaidTax
    {
        get { return FIELDGET(FormSymbols._euhrp_dan); }
        set { FIELDPUT(FormSymbols._euhrp_dan, value); }
    }
    public virtual __Usual free1
    {
        get { return FIELDGET(FormSymbols._free1); }
        set { FIELDPUT(FormSymbols._free1, value); }
    }
    public virtual __Usual free2
    {
        get { return FIELDGET(FormSymbols._free2); }
        set { FIELDPUT(FormSymbols._free2, value); }
    }
    public virtual __Usual ConstantSymbol
    {
        get { return FIELDGET(FormSymbols._ks); }
        set { FIELDPUT(FormSymbols._ks, value); }
    }
    public virtual __Usual odkazanost1
    {
        get { return FIELDGET(FormSymbols._odkazanost1); }
        set { FIELDPUT(FormSymbols._odkazanost1, value); }
    }
    public virtual __Usual odkazanost2
    {
        get { return FIELDGET(FormSymbols._odkazanost2); }
        set { FIELDPUT(FormSymbols._odkazanost2, value); }
    }
    public virtual __Usual odkazanost3
    {
        get { return FIELDGET(FormSymbols._odkazanost3); }
        set { FIELDPUT(FormSymbols._odkazanost3, value); }
    }
    public virtual __Usual odkazanost4
    {
        get { return FIELDGET(FormSymbols._odkazanost4); }
        set { FIELDPUT(FormSymbols._odkazanost4, value); }
    }
    public virtual __Usual odkazanost5
    {
        get { return FIELDGET(FormSymbols._odkazanost5); }
        set { FIELDPUT(FormSymbols._odkazanost5, value); }
    }
    public virtual __Usual odkazanost6
    {
        get { return FIELDGET(FormSymbols._odkazanost6); }
        set { FIELDPUT(FormSymbols._odkazanost6, value); }
    }
    public virtual __Usual TaxOwed
    {
        get { return FIELDGET(FormSymbols._p_dan); }
        set { FIELDPUT(FormSymbols._p_dan, value); }
    }
    public virtual __Usual PocetOsob
    {
        get { return FIELDGET(FormSymbols._pocetosob); }
        set { FIELDPUT(FormSymbols._pocetosob, value); }
    }
    public virtual __Usual pokuty
    {
        get { return FIELDGET(FormSymbols._pokuty); }
        set { FIELDPUT(FormSymbols._pokuty, value); }
    }
    public virtual __Usual Note
    {
        get { return FIELDGET(FormSymbols._pozn); }
        set { FIELDPUT(FormSymbols._pozn, value); }
    }
    public virtual __Usual IsValid
    {
        get { return FIELDGET(FormSymbols._prav); }
        set { FIELDPUT(FormSymbols._prav, value); }
    }
    public virtual __Usual Pravoplatnost
    {
        get { return FIELDGET(FormSymbols._pravoplatnost); }
        set { FIELDPUT(FormSymbols._pravoplatnost, value); }
    }
    public virtual __Usual PRIEZVISKO
    {
        get { return FIELDGET(FormSymbols._priezvisko); }
        set { FIELDPUT(FormSymbols._priezvisko, value); }
    }
    public virtual __Usual RODCIS
    {
        get { return FIELDGET(FormSymbols._rodcis); }
        set { FIELDPUT(FormSymbols._rodcis, value); }
    }
    public virtual __Usual RODCIS1
    {
        get { return FIELDGET(FormSymbols._rodcis1); }
        set { FIELDPUT(FormSymbols._rodcis1, value); }
    }
    public virtual __Usual Rozhodnutie
    {
        get { return FIELDGET(FormSymbols._rozhodnutie); }
        set { FIELDPUT(FormSymbols._rozhodnutie, value); }
    }
    public virtual __Usual specifikacia
    {
        get { return FIELDGET(FormSymbols._specifikacia); }
        set { FIELDPUT(FormSymbols._specifikacia, value); }
    }
    public virtual __Usual spolu
    {
        get { return FIELDGET(FormSymbols._spolu); }
        set { FIELDPUT(FormSymbols._spolu, value); }
    }
    public virtual __Usual Status
    {
        get { return FIELDGET(FormSymbols._stav); }
        set { FIELDPUT(FormSymbols._stav, value); }
    }
    public virtual __Usual PaidTax
    {
        get { return FIELDGET(FormSymbols._uhrp_dan); }
        set { FIELDPUT(FormSymbols._uhrp_dan, value); }
    }
    public virtual __Usual PaidPenalties
    {
        get { return FIELDGET(FormSymbols._uhrpok); }
        set { FIELDPUT(FormSymbols._uhrpok, value); }
    }
    public virtual __Usual HandledBy
    {
        get { return FIELDGET(FormSymbols._vybavuje); }
        set { FIELDPUT(FormSymbols._vybavuje, value); }
    }
    public virtual __Usual ZaklCislo
    {
        get { return FIELDGET(FormSymbols._zaklcislo); }
        set { FIELDPUT(FormSymbols._zaklcislo, value); }
    }
    public virtual __Usual zamestnanie
    {
        get { return FIELDGET(FormSymbols._zamestnanie); }
        set { FIELDPUT(FormSymbols._zamestnanie, value); }
    }
    public virtual __Usual ChildBenefit
    {
        get { return FIELDGET(FormSymbols._ztohodeti); }
        set { FIELDPUT(FormSymbols._ztohodeti, value); }
    }
    public virtual __Usual ExtraTax
    {
        get { return FIELDGET(FormSymbols._zvysp_dan); }
        set { FIELDPUT(FormSymbols._zvysp_dan, value); }
    }
    public virtual __Usual ExtraPenalties
    {
        get { return FIELDGET(FormSymbols._zvyspok); }
        set { FIELDPUT(FormSymbols._zvyspok, value); }
    }
    #endregion

    /// <summary>
    /// In the form role this returns the list's server, not the form's own, so record position,
    /// tmst and field reads all follow the list.
    /// </summary>
    private __Usual AktServer()
    {
        return RT.IVarGet(oAktBrowser, "server");
    }

    /// <summary>
    /// Gives NIL when the argument was not passed, e.g. Arg(args, 3) with only two arguments, which
    /// is how PostInit recognises the list role.
    /// </summary>
    private static __Usual Arg(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    private static __Usual AsUsual(object value)
    {
        return new __Usual(value);
    }

    /// <summary>
    /// Late-bound send by method name, so a misspelled name surfaces only at run time.
    /// </summary>
    private static __Usual CallMethod(__Usual target, string method, params __Usual[] args)
    {
        return RT.__InternalSend(target, method, args);
    }

    /// <summary>
    /// Late-bound read of an instance variable or field by name from a window or server.
    /// </summary>
    private static __Usual ReadVar(__Usual target, string name)
    {
        return RT.IVarGet(__Usual.ToObject(target), name);
    }

    /// <summary>
    /// Doubles embedded single quotes so the text can sit inside a '...' SQL literal: O'Hara
    /// becomes O''Hara; null becomes an empty string.
    /// </summary>
    private static string SqlQuote(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Formats with Str at a fixed width and decimal count, trims the padding and turns a comma
    /// into a dot, so the SQL gets a dot decimal: 12.5 at (8,2) gives "12.50", and a locale result
    /// "12,50" also ends as "12.50".
    /// </summary>
    private static string SqlNumber(__Usual value, int length, int decimals)
    {
        return RT.StrTran(Core.AllTrim(RT.Str(value, length, decimals)), ",", ".");
    }

    /*   Metódy okna   */

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Dopredu(params __Usual[] args)
    {
        //************************************************************
        __Usual server = AktServer();
        // Steps only while the list is not on its last record: on record 5 of 5 nothing happens.
        if (ReadVar(server, "RECNO") != ReadVar(server, "RECCOUNT"))
        {
            CallMethod(AsUsual(G.oHodinyOkno), "Info", "     >>", " ");
            // Pending edits are written before the move, because NaplnSocialne below refills every
            // control from the next row and would otherwise drop them; after the save a menu item
            // is disabled by its id.
            if (BolaZmena)
            {
                UpdSocialne();
                CallMethod(Menu, "DisableItem", 14181);
            }
            // Order matters: move the server, hide the progress window, reload the controls from
            // the new row, then rewrite the list caption's record counter.
            CallMethod(server, "skip");
            CallMethod(AsUsual(G.oHodinyOkno), "hide");
            NaplnSocialne();
            StavRiadok(AsUsual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Späť(params __Usual[] args)
    {
        //************************************************************
        __Usual server = AktServer();
        // This guard checks the record count, not the position, so it only blocks stepping back in
        // a one-record list.
        if (ReadVar(server, "RECCOUNT") != 1)
        {
            CallMethod(AsUsual(G.oHodinyOkno), "Info", "     <<", " ");
            if (BolaZmena)
            {
                UpdSocialne();
                CallMethod(Menu, "DisableItem", 14182);
            }
            // Same save, move, reload and caption order as _Dopredu, but one record back.
            CallMethod(server, "skip", -1);
            CallMethod(AsUsual(G.oHodinyOkno), "hide");
            NaplnSocialne();
            StavRiadok(AsUsual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Unlocks the form's editable fields after Rôzne_Oprava shows it. The payer number, surname,
    /// constant symbol, validity check box and money fields are not touched here, so they keep
    /// whatever state the layout gives them.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableSocialne(params __Usual[] args)
    {
        //************************************************
        oDCRODCIS1.ReadOnly = false;
        oDCzamestnanie.Enable();
        oDCstav.Enable();
        oDCodkazanost1.Enable();
        DateEdit.ReadOnly = false;
        oDCRozhodnutie.ReadOnly = false;
        oDCZaklCislo.ReadOnly = false;
        oDCPravoplatnost.ReadOnly = false;
        oDCPocetOsob.ReadOnly = false;
        ChildBenefitEdit.ReadOnly = false;
        HandledByCombo.Enable();
        oDCspecifikacia.Enable();
        oDCodkazanost1.Enable();
        oDCodkazanost2.Enable();
        oDCodkazanost3.Enable();
        oDCodkazanost4.Enable();
        oDCodkazanost5.Enable();
        oDCodkazanost6.Enable();
        NoteEdit.ReadOnly = false;
        oDCzamestnanie.Enable();
        oDCstav.Enable();
        oDCdavkaspolu.ReadOnly = false;
        return __Usual._NIL;
    }

    /// <summary>
    /// With Upd false this only checks rows: any row whose stored p_dan differs from the
    /// recalculated value is listed in a report file. With Upd true it recalculates every row and
    /// writes each one back. Each row runs through the window's own controls, so the form's
    /// contents are overwritten.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "Upd" })]
    public virtual __Usual Kontrola(params __Usual[] args)
    {
        //************************************************
        __Usual Upd = Arg(args, 0);
        __Usual aOprDane = 0;
        __Usual aNovyPrepocet = 0;
        // Reruns the list's own SQLString on its own SQLSelect, so the walk does not move the
        // list's server.
        __Usual cSqlString = ReadVar(AktServer(), "SQLString");
        string cInfo = "Socialne-" + (!(bool)Upd ? "Kontrola prepočtu" : "Celkový prepočet");
        string cNadpis = "";

        VO.SQLSelect oSocialne = new VO.SQLSelect(cSqlString, AsUsual(G.oSpojenie1));
        oSocialne.Execute();
        // Stops silently when ShowSelError_xide reports the select as failed.
        if (!(bool)Util.ShowSelError_xide(false, false, AsUsual(oSocialne)))
        {
            return __Usual._NIL;
        }
        while (!(bool)oSocialne.EoF)
        {
            // The row is loaded into the controls first, so the old tax value is taken from
            // TaxOwedEdit before PrepocetDane recalculates it.
            NaplnSocialne(AsUsual(oSocialne));
            aOprDane = TaxOwedEdit.Value;
            aNovyPrepocet = PrepocetDane();
            // The progress text is the row number, a slash and the recalculated tax.
            G.oInfoOkno.info(RT.Str(oSocialne.RecNo) + "/" + RT.Str(aNovyPrepocet), cInfo);
            if ((bool)Upd)
            {
                // Passing the query row as the server makes UpdSocialne key its WHERE on that
                // row's tmst, not the list's current row.
                UpdSocialne(AsUsual(oSocialne));
            }
            else if (aOprDane != TaxOwedEdit.Value)
            {
                // Each difference adds one line with the row's rodcis, at width 5, followed by the
                // old and new tax.
                cNadpis += "V.symbol=" + RT.Str(oSocialne.FIELDGET(FormSymbols._rodcis), 5) + " Pov.daň/Nová daň:" + RT.Str(aOprDane) + "/" + RT.Str(TaxOwedEdit.Value);
                cNadpis += "\r\n";
            }
            oSocialne.Skip();
        }
        oSocialne.Close();
        G.oInfoOkno.Hide();
        if ((bool)Upd)
        {
            Util.OZT(cInfo, "Koniec");
        }
        else if (cNadpis.Length > 0)
        {
            // The report ends with "$$$", the same ending as the no-difference text at 433, and
            // starts with the run title before it is written to kontrola.txt and opened.
            cNadpis += "$$$";
            cNadpis = cInfo + "\r" + "\n" + cNadpis;
            Core.MemoWrit(G.G_TEMP_TXT + "\\kontrola.txt", cNadpis);
            Util.FileOpen(G.G_TEMP_TXT + "\\kontrola.txt");
        }
        else
        {
            // With no differences the file is still written, but only a message is shown and the
            // file is not opened.
            cNadpis = cInfo + "-bez závad$$$";
            Util.OZT("Kontrola", "Bez závad");
            Core.MemoWrit(G.G_TEMP_TXT + "\\kontrola.txt", cNadpis);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Only forwards to the base class; the override keeps the Clipper-style signature used by the
    /// rest of the window.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxSelect(params __Usual[] args)
    {
        //********************************************************************
        __Usual oControlEvent = Arg(args, 0);
        base.ListBoxSelect(oControlEvent);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pserver" })]
    public virtual __Usual NaplnSocialne(params __Usual[] args)
    {
        //************************************************
        __Usual pserver = Arg(args, 0);
        // With no argument, the list's current row is read; Kontrola passes its own query row
        // instead.
        if (pserver.IsNil)
        {
            pserver = AktServer();
        }
        // tmst is stored first, so OK can later reposition the list onto this exact row even after
        // the list has moved.
        P_TmstFormy = ReadVar(pserver, "tmst");
        oDCRODCIS.Value = ReadVar(pserver, "rodcis");
        oDCRODCIS1.Value = ReadVar(pserver, "rodcis1");
        SurnameEdit.Value = ReadVar(pserver, "priezvisko");
        ConstantSymbolEdit.Value = ReadVar(pserver, "ks");
        oDCprav.Value = ReadVar(pserver, "prav");
        oDCzamestnanie.Value = ReadVar(pserver, "zamestnanie");
        oDCstav.Value = ReadVar(pserver, "stav");
        DateEdit.Value = ReadVar(pserver, "Dat_jpd");
        // Text fields are trimmed before display; the (string) casts expect character field
        // values.
        oDCRozhodnutie.Value = Core.AllTrim((string)ReadVar(pserver, "rozhodnutie"));
        oDCZaklCislo.Value = ReadVar(pserver, "ZaklCislo");
        oDCPravoplatnost.Value = Core.AllTrim((string)ReadVar(pserver, "pravoplatnost"));
        oDCPocetOsob.Value = ReadVar(pserver, "pocetosob");
        ChildBenefitEdit.Value = ReadVar(pserver, "ztohodeti");
        HandledByCombo.Value = Core.AllTrim((string)ReadVar(pserver, "vybavuje"));
        oDCspecifikacia.Value = Core.AllTrim((string)ReadVar(pserver, "Specifikacia"));
        oDCodkazanost1.Value = ReadVar(pserver, "odkazanost1");
        oDCodkazanost2.Value = ReadVar(pserver, "odkazanost2");
        oDCodkazanost3.Value = ReadVar(pserver, "odkazanost3");
        oDCodkazanost4.Value = ReadVar(pserver, "odkazanost4");
        oDCodkazanost5.Value = ReadVar(pserver, "odkazanost5");
        oDCodkazanost6.Value = ReadVar(pserver, "odkazanost6");
        oDCdavkaspolu.Value = ReadVar(pserver, "davkaspolu");
        TaxOwedEdit.Value = ReadVar(pserver, "p_dan");
        NoteEdit.Value = Core.AllTrim((string)ReadVar(pserver, "pozn"));
        oDCpokuty.Value = ReadVar(pserver, "pokuty");
        PaidTaxEdit.Value = ReadVar(pserver, "uhrp_dan");
        oDCspolu.Value = ReadVar(pserver, "spolu");
        PaidPenaltiesEdit.Value = ReadVar(pserver, "uhrpok");
        ExtraTaxEdit.Value = ReadVar(pserver, "zvysp_dan");
        ExtraPenaltiesEdit.Value = ReadVar(pserver, "zvyspok");
        oDCfree1.Value = Core.AllTrim((string)ReadVar(pserver, "free1"));
        oDCfree2.Value = ReadVar(pserver, "free2");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] args)
    {
        //***********************
        Util.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// a Nová veta made from this form moved the list to the new row
        // The record number is taken after the reposition, so the list reopens on the edited row.
        __Usual nRecActual = ReadVar(AktServer(), "RECNO");
        __Usual cPravoplatnost = oDCPravoplatnost.CurrentText;
        // Pravoplatnost is read as month in characters 1-2 and year in characters 4-5: "03.24"
        // gives month 3 and year 24. Val of non-numeric or empty text is 0, so a blank field fails
        // the month check.
        int uval = (int)RT.Val(RT.SubStr(cPravoplatnost, 1, 2));
        int rval = (int)RT.Val(RT.SubStr(cPravoplatnost, 4, 2));

        if (uval > 12 || uval < 1)
        {
            Util.OZT("Právoplatnosť:" + cPravoplatnost, "Neplatný zadaný mesiac");
        }
        else if (rval > RT.Val(RT.SubStr(G.G_ROK, 3, 2)) || rval < 0)
        {
            Util.OZT("Právoplatnosť:" + cPravoplatnost, "Neplatný zadaný rok");
        }
        else
        {
            CallMethod(AsUsual(G.oHodinyOkno), "Info", "OK", ReadVar(AktServer(), "Name"));
            // When UpdSocialne fails it has already rolled back, so the form stays open with the
            // user's edits.
            if (!(bool)UpdSocialne())
            {
                CallMethod(AsUsual(G.oHodinyOkno), "hide");
                return __Usual._NIL;
            }
            CallMethod(AsUsual(G.oHodinyOkno), "hide");
            BolaZmena = false;
            // The flag is cleared and the form closed before the list is reopened at the saved
            // record number.
            EndWindow();
            Util.SP4_ReOpenPoplatokOkno(nRecActual, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] args)
    {
        //************************
        __Usual nRecActual = ReadVar(AktServer(), "RECNO");
        if (BolaZmena)
        {
            VO.TextBox oBox = new VO.TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oBox.Type = MB_YESNO + MB_ICONQUESTION;
            // Yes rolls back on Owner and closes the form; No returns and leaves the form open
            // with its edits.
            if (oBox.Show() == IDYES)
            {
                CallMethod(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }
        EndWindow(true);
        Util.SP4_ReOpenPoplatokOkno(nRecActual, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(oAktBrowser));
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        //*****************************************************************
        __Usual uExtra = Arg(args, 3);
        // No uExtra means list role: this window browses its own server and uses the update menu.
        if (uExtra.IsNil)
        {
            CallMethod(Browser, "SetStandardStyle", 0);
            Menu = AsUsual(new Z_UPDATEMENU());
            oAktBrowser = this;	// the list is the browser its own form view's commands (Opustiť, the steps) work on
        }
        else
        {
            // Form role: a grey background (RGB 190,190,190), the form view and the payment menu,
            // and then the list's current row is loaded.
            Background = AsUsual(new VO.Brush(AsUsual(new VO.Color(190, 190, 190))));
            // The list this form was opened from: AktServer reads the row from it.
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FormSymbols._formview);
            Menu = AsUsual(new PaymentMenu());
            // This caption is the marker PreValidate compares against, and its brackets are what
            // StavRiadok keeps when it rebuilds the caption.
            Caption = "[Soc.dávky-oprava]";
            NaplnSocialne();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets tax owed to 0, makes the remaining tax 0 minus the paid tax, and puts the rounded
    /// remainder into spolu: with 20 paid, ExtraTax becomes -20 and spolu EuroOdsekni(-20). It
    /// returns the new tax owed, which is always 0 here.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        //********************************************************
        TaxOwedEdit.Value = 0;
        ExtraTaxEdit.Value = TaxOwedEdit.Value - PaidTaxEdit.Value;             // prepočet zvyškovej dane
        oDCspolu.Value = Util.EuroOdsekni(ExtraTaxEdit.Value);                  // zaokrúhlenie
        return TaxOwedEdit.Value;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        //********************************************************
        base.PreValidate();
        // Only the edit form reacts, so any validation pass there recalculates the tax and marks
        // the row as changed, even when no field was edited.
        if (__Usual.__InexactEquals(Caption, "[Soc.dávky-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        //*********************************************
        CallMethod(AsUsual(G.oHodinyOkno), "Info", "Socialne", "Nová veta");

        // The next rodcis1 is the highest of the list's payer plus one, so a maximum of 4 gives 5. The browser (its Filter
        // dropped) reopens on the new row and the edit form opens on it.
        if (Util.NovaVetaZoznamu(this, n => Z04_Pribevex.Functions.InsRiadok(n)).Length == 0)
        {
            // An empty result means no row was added, so no edit form is opened.
            return __Usual._NIL;
        }
        // The edit form opens on the new row.
        Rôzne_Oprava();
        CallMethod(AsUsual(G.oHodinyOkno), "hide");
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        //*******************************************
        if ((bool)ReadVar(Server, "BOF") && (bool)ReadVar(Server, "EOF"))
        {
            Util.OZT("Oznam", "Prázdny výber");
        }
        else
        {
            // Passing this as uExtra makes the new window's PostInit take the form role, with this
            // list as its oAktBrowser.
            W_SocialneP oDialog = new W_SocialneP(Owner, __Usual._NIL, __Usual._NIL, AsUsual(this));
            RT.IVarPut(oDialog, "Size", AsUsual(G.G_POPL_SIZE));
            oDialog.Origin = AsUsual(new VO.Point(1, 1));
            oDialog.Show();
            // Editing is enabled only after Show; StavRiadok then writes the record counter into
            // this list's caption.
            oDialog.EnableSocialne();
            oDialog.StavRiadok(AsUsual(this));
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual UpdSocialne(params __Usual[] args)
    {
        //***********************************
        __Usual pserver = Arg(args, 0);
        string akttext = "";
        if (pserver.IsNil)
        {
            pserver = AktServer();
        }

        // The stored p_dan is compared with the control before the UPDATE changes it, so the
        // journal can record both the new and the old value.
        bool lHasPDanChanged = ReadVar(pserver, "p_dan") != TaxOwedEdit.Value;

        // Numeric fields go in unquoted as trimmed Str output, text goes through SqlQuote, prav is
        // written as '.T.' or '.F.', and an empty date is written as ten spaces.
        akttext = "update " + (string)G.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(oDCRODCIS.Value));
        akttext += ",rodcis1=" + Core.AllTrim(RT.Str(oDCRODCIS1.Value));
        // Each piece closes the previous piece's opening quote: ",priezvisko='Novak" followed by
        // "',ks='..." gives priezvisko='Novak',ks='...'.
        akttext += ",priezvisko='" + SqlQuote(Core.AllTrim((string)SurnameEdit.Value));
        akttext += "',ks='" + SqlQuote(Core.AllTrim((string)ConstantSymbolEdit.Value));
        akttext += "',prav='" + ((bool)oDCprav.Value ? ".T." : ".F.");
        akttext += "',zamestnanie='" + SqlQuote(Core.AllTrim((string)oDCzamestnanie.Value));
        akttext += "',stav='" + SqlQuote(Core.AllTrim((string)oDCstav.Value));
        if (((__Date)DateEdit.Value).IsEmpty)
        {
            akttext += "',Dat_jpd='" + Core.Space(10);
        }
        else
        {
            akttext += "',Dat_jpd='" + RT.DToC((__Date)DateEdit.Value);
        }
        akttext += "',rozhodnutie='" + SqlQuote(Core.AllTrim((string)oDCRozhodnutie.Value));
        // ZaklCislo is formatted as a number with 2 decimals but is placed inside quotes.
        akttext += "',ZaklCislo='" + SqlNumber(oDCZaklCislo.Value, 6, 2);
        // Pravoplatnost gets the same comma-to-dot change as the numbers: "03,24" is stored as
        // "03.24".
        akttext += "',pravoplatnost='" + RT.StrTran(SqlQuote(Core.AllTrim((string)oDCPravoplatnost.Value)), ",", ".");
        akttext += "',pocetosob=" + Core.AllTrim(RT.Str(oDCPocetOsob.Value));
        akttext += ",ztohodeti=" + Core.AllTrim(RT.Str(ChildBenefitEdit.Value));
        akttext += ",vybavuje='" + SqlQuote(Core.AllTrim((string)HandledByCombo.Value));
        akttext += "',Specifikacia='" + SqlQuote(Core.AllTrim((string)oDCspecifikacia.Value));
        akttext += "',pozn='" + SqlQuote(Core.AllTrim((string)NoteEdit.Value));
        akttext += "',davkaSpolu=" + SqlNumber(oDCdavkaspolu.Value, 11, 0);
        akttext += ",p_dan=" + SqlNumber(TaxOwedEdit.Value, 8, 2);
        akttext += ",pokuty=" + SqlNumber(oDCpokuty.Value, 13, 2);
        akttext += ",uhrp_dan=" + SqlNumber(PaidTaxEdit.Value, 13, 2);
        akttext += ",spolu=" + SqlNumber(oDCspolu.Value, 13, 2);
        akttext += ",uhrpok=" + SqlNumber(PaidPenaltiesEdit.Value, 13, 2);
        akttext += ",zvysp_dan=" + SqlNumber(ExtraTaxEdit.Value, 13, 2);
        akttext += ",zvyspok=" + SqlNumber(ExtraPenaltiesEdit.Value, 13, 2);
        akttext += ",odkazanost1='" + SqlQuote(Core.AllTrim((string)oDCodkazanost1.Value));
        akttext += "',odkazanost2='" + SqlQuote(Core.AllTrim((string)oDCodkazanost2.Value));
        akttext += "',odkazanost3='" + SqlQuote(Core.AllTrim((string)oDCodkazanost3.Value));
        akttext += "',odkazanost4='" + SqlQuote(Core.AllTrim((string)oDCodkazanost4.Value));
        akttext += "',odkazanost5='" + SqlQuote(Core.AllTrim((string)oDCodkazanost5.Value));
        akttext += "',odkazanost6='" + SqlQuote(Core.AllTrim((string)oDCodkazanost6.Value));
        akttext += "'";
        // The row is found by its tmst, read from the given server, not by its record number.
        akttext += " where tmst='" + SqlQuote((string)ReadVar(pserver, "tmst")) + "'";
        // A failed statement rolls back and returns false; OK then keeps the form open.
        if (!(bool)CallMethod(Owner, "StmtExec", akttext))
        {
            CallMethod(Owner, "Rollback");
            return false;
        }
        // A journal entry is written only when the form was marked as changed and p_dan really
        // differs; it passes the new value and then the old one.
        if (BolaZmena)
        {
            if (lHasPDanChanged)
            {
                CallMethod(Owner, "P_Zurnal", ReadVar(pserver, "tmst"), G.CCODE, oDCRODCIS.Value, "U", "M", "Socialne", TaxOwedEdit.Value, __Usual._NIL, ReadVar(pserver, "p_dan"));
            }
            BolaZmena = false;
        }
        CallMethod(Owner, "Commit");
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] args)
    {
        //**********
        W_SocialneP oDialog = new W_SocialneP(Owner, __Usual._NIL, __Usual._NIL, AsUsual(this));
        RT.IVarPut(oDialog, "Size", AsUsual(G.G_POPL_SIZE));
        oDialog.Origin = AsUsual(new VO.Point(1, 1));
        CallMethod(AsUsual(oDialog), "CelkPrepocet", ReadVar(Server, "SQLString"));
        Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(this));
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] args)
    {
        //**********
        W_SocialneP oDialog = new W_SocialneP(Owner, __Usual._NIL, __Usual._NIL, AsUsual(this));
        RT.IVarPut(oDialog, "Size", AsUsual(G.G_POPL_SIZE));
        oDialog.Origin = AsUsual(new VO.Point(1, 1));
        CallMethod(AsUsual(oDialog), "CelkPrepocet", ReadVar(Server, "SQLString"), true);
        Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(this));
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] args)
    {
        //**********
        PoplZmenaVlastnika(oDCRODCIS.Value);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] args)
    {
        //*****************************************************
        __Usual oBrowser = Arg(args, 0);
        if (oBrowser.IsNil)
        {
            oBrowser = AsUsual(this);
        }
        // Keeps only the bracketed part of the caption and rebuilds the rest. "[Soc.dávky]
        // Veta:3/10" gives brackets at 1 and 11, so "[Soc.dávky]" is kept and a fresh "
        // Veta:4/10" is appended. Repeated calls therefore do not pile up counters.
        string cCaption = (string)ReadVar(oBrowser, "Caption");
        uint nOpen = Core.At("[", cCaption);
        uint nClose = Core.At("]", cCaption);

        // A caption with no brackets only produces a warning and is left unchanged.
        if (nOpen == 0 || nClose == 0)
        {
            CallMethod(AsUsual(G.oShellOkno), "WarningMessage", "StavRiadok", cCaption + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }
        string cStr = RT.SubStr(cCaption, nOpen, nClose - nOpen + 1);
        __Usual oServer = ReadVar(oBrowser, "server");
        cStr += "  Veta:" + Core.AllTrim(RT.Str(ReadVar(oServer, "RecNo"), 6));
        cStr += "/";
        cStr += Core.AllTrim(RT.Str(ReadVar(oServer, "RecCount"), 6));

        // The current global filter and SQL order are shown in the caption only when they are set.
        if (!string.IsNullOrEmpty(G.UnicavoFilter))
        {
            cStr += " Filter:" + G.UnicavoFilter;
        }

        if (!string.IsNullOrEmpty(G.SQL_BYORDER))
        {
            cStr += " Index:" + G.SQL_BYORDER;
        }
        RT.IVarPut(__Usual.ToObject(oBrowser), "Caption", cStr);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pov_rodcis" })]
    public virtual __Usual PoplZmenaVlastnika(params __Usual[] args)
    {
        //*********************************************************
        int id_nadoba = 0;
        int id_ulica = 0;
        string cPriezvisko = "";
        string cPrav = "";
        string Sql_string = "";
        string cTmst = "";
        string cNewTmst = "";

        // The record count is read before the update. When the list held 1, it closes through
        // _Návrat instead of reopening.
        int count = (int)ReadVar(Server, "RecCount");
        Dialog oDialog = new Dialog(AsUsual(this));
        oDialog.Origin = AsUsual(new VO.Point(70, 65));
        oDialog.Show();
        // An empty payer number from the dialog cancels the transfer with no changes.
        if (RT.Empty(oDialog.P_RODCIS))
        {
            return __Usual._NIL;
        }

        int l_RODCIS = (int)oDialog.P_RODCIS;

        // The new payer must exist in evidpopl and also have a row with constant symbol G_INDKS[0]
        // in the G_DBESKRATKA table; its surname and prav are copied onto the moved row.
        Sql_string = "select priezvisko,prav from evidpopl where rodcis=" + RT.Str(l_RODCIS);
        Sql_string += " and rodcis in (select rodcis from " + G.G_DBESKRATKA + " where ks='" + (string)G.G_INDKS[0] + "')";

        VO.SQLSelect oSQL1 = new VO.SQLSelect(Sql_string, AsUsual(G.oSpojenie1));
        oSQL1.Execute();

        Util.ShowSelError_xide(false, false, AsUsual(oSQL1));

        // No matching payer: a warning is shown and nothing is updated.
        if ((bool)oSQL1.BoF && (bool)oSQL1.EoF)
        {
            CallMethod(AsUsual(G.oShellOkno), "WarningMessage", RT.Str(l_RODCIS, 5), "Var.symbol neexistuje v poplatku" + G.G_FORMAT[0]);
            oSQL1.Close();
            return __Usual._NIL;
        }

        cPriezvisko = (string)oSQL1.FIELDGET(FormSymbols._priezvisko);
        cPrav = (string)oSQL1.FIELDGET(FormSymbols._prav);

        oSQL1.Close();
        cTmst = (string)ReadVar(Server, "tmst");
        // The new tmst keeps the first 21 characters and ends in "111", or in "222" when that
        // would equal the old value; linked tables are re-pointed to it further down.
        cNewTmst = Core.Left(cTmst, 21) + "111";
        if (RT.__StringEquals(cNewTmst, cTmst))
        {
            cNewTmst = Core.Left(cTmst, 21) + "222";
        }

        // Prevod odpadovej nádoby treba potvrdiť
        if (RT.__StringEquals(G.G_VERSION, "Velrifen") && __Usual.__InexactEquals(G.G_FORMAT_BEZ_ROK[0], "ODPADY"))
        {
            id_ulica = (int)ReadVar(Server, "id_ulica");
            id_nadoba = (int)Util.SelectValueNumeric("ODPADY" + G.G_ROK, "lozkokap", "tmst='" + cTmst + "'");
            if (!(bool)Util.OznamOtazka("Prevod nádoby", "Chceš naozaj preniesť nádobu " + Core.AllTrim(RT.Str(id_nadoba)) + " na poplatníka " + Core.AllTrim(RT.Str(l_RODCIS)) + "/" + Core.AllTrim(cPriezvisko) + " ? "))
            {
                return __Usual._NIL;
            }
        }

        Sql_string = "update " + (string)G.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(l_RODCIS));
        Sql_string += ",priezvisko='" + SqlQuote(cPriezvisko) + "'";
        Sql_string += ",prav='" + SqlQuote(cPrav) + "'";
        // The moved row gets the next rodcis1 under its new payer: if the payer's highest is 4 the
        // row gets 5, and if the payer has none the row gets 0.
        Sql_string += ",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + (string)G.G_FORMAT[0] + " where rodcis=" + Core.AllTrim(RT.Str(l_RODCIS)) + ")";
        Sql_string += " where tmst='" + SqlQuote((string)ReadVar(Server, "tmst")) + "'";

        // This transfer runs and commits through G.oShellOkno, not through Owner as UpdSocialne
        // does.
        bool prevod_ok = (bool)CallMethod(AsUsual(G.oShellOkno), "StmtExec", Sql_string);

        if (!prevod_ok)
        {
            CallMethod(AsUsual(G.oShellOkno), "Rollback");
            return false;
        }

        // Pokračujeme s aktualizáciou Poplatníka pre zápis vlastníka nádoby pre odpad (aj z dôvodu evidencie na zurnále)
        if (RT.__StringEquals(G.G_VERSION, "Velrifen") && __Usual.__InexactEquals(G.G_FORMAT_BEZ_ROK[0], "ODPADY"))
        {
            // In the same case, the linked rows that pointed to the old tmst are moved to the new
            // one, and their item and property rows get stav 'Z'.
            Util.UpdateTable("TELVEREL_NADOBY1", "tmstOdpady='" + cNewTmst + "'", "tmstOdpady='" + cTmst + "'", true);

            Util.UpdateTable("TELVEREL_NADOBY", "stav='Z'", "IdOdpadovaNadoba=" + Core.AllTrim(RT.Str(id_nadoba)), true);

            Util.UpdateTable("TELVEREL_NEHNUTELNOSTI1", "tmstOdpady='" + cNewTmst + "'", "tmstOdpady='" + cTmst + "'", true);

            Util.UpdateTable("TELVEREL_NEHNUTELNOSTI", "stav='Z'", "IdNehnutelnost=" + Core.AllTrim(RT.Str(id_ulica)), true);
        }

        // The journal records the row's tmst, its rodcis read from the server, and the new payer
        // number.
        CallMethod(AsUsual(G.oShellOkno), "P_Zurnal", ReadVar(Server, "tmst"), G.CCODE, ReadVar(Server, "rodcis"), "U", "Z", G.G_FORMAT[0], l_RODCIS);
        CallMethod(AsUsual(G.oShellOkno), "Commit");

        if (count == 1 && oAktBrowser == this)
        {
            _Návrat();
        }
        else
        {
            if (oAktBrowser != this) EndWindow(true);	// run from the edit form: it closes without writing (as its Opustiť does), its list (the form's server) shows the payer's remaining rows
            Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(this));
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] args)
    {
        // Hands the optional pPocet argument and this window to Util.F_Návrat, then returns the
        // window.
        Util.F_Návrat(Arg(args, 0), AsUsual(this));
        return AsUsual(this);
    }
}
