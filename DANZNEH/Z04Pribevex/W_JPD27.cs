/*
 * Edits rows of the table named by G_FORMAT[0] in one window class with two roles: a list with
 * browse and form views over its own server, and an edit form that Rôzne_Oprava opens with the
 * list as the fourth constructor argument, which PostInit stores in oAktBrowser. The form copies
 * the list's current row into its controls with Naplnjpd27. PreValidate recomputes the derived
 * amounts with PrepocetDane and sets BolaZmena, and Updjpd27 writes every control back in one
 * UPDATE keyed by the row's tmst, journaling a changed p_dan and committing through Owner.
 * Navigation, delete, copy and owner change move or alter the server, then refill the form or
 * reopen the list through shared helpers. Globals such as pFokusMenoDBFPrem, PodmVypln and
 * VyplnBUTTON carry the focused field and dialog choices between the commands that read them.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class W_JPD27 : VO.DataWindow
{
    /// <summary>
    /// Message-box type and reply codes: Opustiť, Rôzne_Vymaž_vetu and Rôzne_Vyplň add the first
    /// two to get a yes/no box with a question icon, then compare the box's Show result with
    /// BOXREPLYYES.
    /// </summary>
    private const int BUTTONYESNO = 4;
    private const int BOXICONQUESTIONMARK = 32;
    private const int BOXREPLYYES = 6;

    /// <summary>
    /// Data columns bound to the table fields; the methods below work through the oDC controls
    /// instead.
    /// </summary>
    protected VO.DataColumn oDBRODCIS;
    protected VO.DataColumn oDBPRIEZVISKO;
    protected VO.DataColumn oDBRozhodnutie;
    protected VO.DataColumn oDBDat_jpd;
    protected VO.DataColumn oDBZaklCislo;
    protected VO.DataColumn oDBPravoplatnost;
    protected VO.DataColumn oDBdavkaspolu;
    protected VO.DataColumn oDBdavkaHot;
    protected VO.DataColumn oDBdavkaUcet;
    protected VO.DataColumn oDBdavkaTovar;
    protected VO.DataColumn oDBdavkaStravovanie;
    protected VO.DataColumn oDBdavkaNajom;
    protected VO.DataColumn oDBdavkaIne;
    protected VO.DataColumn oDBpokuty;
    protected VO.DataColumn oDBuhrp_dan;
    protected VO.DataColumn oDBspolu;
    /// <summary>
    /// Controls of the form view. Naplnjpd27 fills them from a server row, PrepocetDane rewrites
    /// the totals in them, and Updjpd27 turns their values into SQL; all of these go to .Value
    /// directly, not through the field properties further down.
    /// </summary>
    protected VO.SingleLineEdit oDCRODCIS;
    protected VO.SingleLineEdit oDCRODCIS1;
    protected VO.SingleLineEdit oDCPRIEZVISKO;
    protected VO.SingleLineEdit oDCKs;
    protected VO.CheckBox oDCprav;
    protected VO.ComboBox oDCzamestnanie;
    protected VO.ComboBox oDCstav;
    protected VO.SingleLineEdit oDCDat_jpd;
    protected VO.SingleLineEdit oDCRozhodnutie;
    protected VO.SingleLineEdit oDCZaklCislo;
    protected VO.SingleLineEdit oDCPravoplatnost;
    protected VO.SingleLineEdit oDCPocetOsob;
    protected VO.SingleLineEdit oDCztohodeti;
    protected VO.ComboBox oDCvybavuje;
    protected VO.ComboBox oDCspecifikacia;
    protected VO.SingleLineEdit oDCdavkaHot;
    protected VO.SingleLineEdit oDCdavkaUcet;
    protected VO.SingleLineEdit oDCdavkaTovar;
    protected VO.SingleLineEdit oDCdavkaStravovanie;
    protected VO.SingleLineEdit oDCdavkaNajom;
    protected VO.SingleLineEdit oDCdavkaIne;
    protected VO.SingleLineEdit oDCpokuty;
    protected VO.SingleLineEdit oDCdavkaspolu;
    protected VO.SingleLineEdit oDCpozn;
    protected VO.SingleLineEdit oDCuhrp_dan;
    protected VO.SingleLineEdit oDCspolu;
    protected VO.SingleLineEdit oDCzvysp_dan;
    protected VO.SingleLineEdit oDCuhrpok;
    protected VO.SingleLineEdit oDCzvyspok;
    protected VO.FixedText oDCFixedText26;
    protected VO.FixedText oDCSC_NAZOV1;
    protected VO.FixedText oDCSC_RODCIS1;
    protected VO.GroupBox oDCGroupBox16;
    protected VO.FixedText oDCtxtrozhodnutie;
    protected VO.FixedText oDCtxtpozn;
    protected VO.FixedText oDCtxtDatvystav;
    protected VO.FixedText oDCtxtdavka;
    protected VO.FixedText oDCtxtuhr;
    protected VO.FixedText oDCtxtsaldo;
    /// <summary>
    /// Holds the computed tax; PrepocetDane sets it, and Kontrola compares the loaded value with
    /// the value after recomputation.
    /// </summary>
    protected VO.SingleLineEdit oDCp_dan;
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
    protected VO.FixedText oDCFixedText17;
    protected VO.FixedText oDCFixedText18;
    protected VO.FixedText oDCFixedText19;
    protected VO.FixedText oDCFixedText20;
    protected VO.FixedText oDCFixedText21;
    protected VO.FixedText oDCFixedText22;
    protected VO.GroupBox oDCGroupBox2;
    protected VO.GroupBox oDCGroupBox3;
    protected VO.FixedText oDCFixedText23;
    /// <summary>
    /// The list that commands act on: this window when it is the list, or the list passed in by
    /// Rôzne_Oprava when it is the edit form. Comparing it with this tells the two roles apart.
    /// </summary>
    protected object oAktBrowser;
    protected __Usual P_TmstFormy;	// the row the edit form shows (its fill): its OK writes it, wherever the list stands since
    /// <summary>
    /// Set on every PreValidate of the edit form; Updjpd27 journals a changed p_dan only while it
    /// is true and then clears it, and Opustiť asks before discarding while it is true.
    /// </summary>
    protected bool BolaZmena;

    /// <summary>
    /// Each property reads or writes the same-named field of the window's current server record
    /// through its symbol; values are untyped __Usual.
    /// </summary>
    public virtual __Usual Dat_jpd
    {
        get { return FIELDGET(FormSymbols._dat_jpd); }
        set { FIELDPUT(FormSymbols._dat_jpd, value); }
    }

    public virtual __Usual davkaHot
    {
        get { return FIELDGET(FormSymbols._davkahot); }
        set { FIELDPUT(FormSymbols._davkahot, value); }
    }

    public virtual __Usual davkaIne
    {
        get { return FIELDGET(FormSymbols._davkaine); }
        set { FIELDPUT(FormSymbols._davkaine, value); }
    }

    public virtual __Usual davkaNajom
    {
        get { return FIELDGET(FormSymbols._davkanajom); }
        set { FIELDPUT(FormSymbols._davkanajom, value); }
    }

    public virtual __Usual davkaspolu
    {
        get { return FIELDGET(FormSymbols._davkaspolu); }
        set { FIELDPUT(FormSymbols._davkaspolu, value); }
    }

    public virtual __Usual davkaStravovanie
    {
        get { return FIELDGET(FormSymbols._davkastravovanie); }
        set { FIELDPUT(FormSymbols._davkastravovanie, value); }
    }

    public virtual __Usual davkaTovar
    {
        get { return FIELDGET(FormSymbols._davkatovar); }
        set { FIELDPUT(FormSymbols._davkatovar, value); }
    }

    public virtual __Usual davkaUcet
    {
        get { return FIELDGET(FormSymbols._davkaucet); }
        set { FIELDPUT(FormSymbols._davkaucet, value); }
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

    public virtual __Usual Ks
    {
        get { return FIELDGET(FormSymbols._ks); }
        set { FIELDPUT(FormSymbols._ks, value); }
    }

    public virtual __Usual p_dan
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

    public virtual __Usual pozn
    {
        get { return FIELDGET(FormSymbols._pozn); }
        set { FIELDPUT(FormSymbols._pozn, value); }
    }

    public virtual __Usual prav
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

    public virtual __Usual stav
    {
        get { return FIELDGET(FormSymbols._stav); }
        set { FIELDPUT(FormSymbols._stav, value); }
    }

    public virtual __Usual uhrp_dan
    {
        get { return FIELDGET(FormSymbols._uhrp_dan); }
        set { FIELDPUT(FormSymbols._uhrp_dan, value); }
    }

    public virtual __Usual uhrpok
    {
        get { return FIELDGET(FormSymbols._uhrpok); }
        set { FIELDPUT(FormSymbols._uhrpok, value); }
    }

    public virtual __Usual vybavuje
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

    public virtual __Usual ztohodeti
    {
        get { return FIELDGET(FormSymbols._ztohodeti); }
        set { FIELDPUT(FormSymbols._ztohodeti, value); }
    }

    public virtual __Usual zvysp_dan
    {
        get { return FIELDGET(FormSymbols._zvysp_dan); }
        set { FIELDPUT(FormSymbols._zvysp_dan, value); }
    }

    public virtual __Usual zvyspok
    {
        get { return FIELDGET(FormSymbols._zvyspok); }
        set { FIELDPUT(FormSymbols._zvyspok, value); }
    }

    /// <summary>
    /// Edit-form step to the next row of the list. Pending edits are written first, because
    /// Updjpd27 keys its UPDATE on the server's current tmst and after the skip the server points
    /// at another row. The form is then refilled from the new row and the list's caption counter
    /// refreshed.
    /// </summary>
    public virtual __Usual _Dopredu(params __Usual[] x)
    {
        object aktServer = __Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));
        // Inexact __Usual comparison; on the last row nothing is saved or moved.
        bool aj = __Usual.__InexactEquals(RT.IVarGet(aktServer, "RECNO"), RT.IVarGet(aktServer, "RECCOUNT"));
        if (aj)
        {
            return __Usual._NIL;
        }
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", "     >>", " ");
        if (BolaZmena)
        {
            Updjpd27();
            RT.__InternalSend(Menu, "DisableItem", 14181);
        }
        // Moving the list's server also moves the row source that Naplnjpd27 reads below.
        RT.__InternalSend(RT.IVarGet(oAktBrowser, "server"), "skip");
        RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        Naplnjpd27();
        // oAktBrowser is passed as the control, so the list window's caption gets the new counter,
        // not the form's.
        StavRiadok(new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// Edit-form step to the previous row, same order as _Dopredu with skip -1. The early return
    /// tests RECCOUNT against 1, so only a one-row list stops here; on the first row of a longer
    /// list the step back is still sent.
    /// </summary>
    public virtual __Usual _Späť(params __Usual[] x)
    {
        object aktServer = __Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));
        bool aj = __Usual.__InexactEquals(RT.IVarGet(aktServer, "RECCOUNT"), 1);
        if (aj)
        {
            return __Usual._NIL;
        }
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", "     <<", " ");
        if (BolaZmena)
        {
            Updjpd27();
            RT.__InternalSend(Menu, "DisableItem", 14182);
        }
        RT.__InternalSend(RT.IVarGet(oAktBrowser, "server"), "skip", -1);
        RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        Naplnjpd27();
        StavRiadok(new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// Makes the editable fields writable; Rôzne_Oprava calls it right after showing the form.
    /// RODCIS, name, ks, prav, the tax and the totals are not touched here, so those change only
    /// through computation or other commands.
    /// </summary>
    public virtual __Usual Enablejpd27(params __Usual[] x)
    {
        oDCRODCIS1.ReadOnly = false;
        oDCzamestnanie.Enable();
        oDCstav.Enable();
        oDCDat_jpd.ReadOnly = false;
        oDCRozhodnutie.ReadOnly = false;
        oDCZaklCislo.ReadOnly = false;
        oDCPravoplatnost.ReadOnly = false;
        oDCPocetOsob.ReadOnly = false;
        oDCztohodeti.ReadOnly = false;
        oDCvybavuje.Enable();
        oDCspecifikacia.Enable();
        oDCdavkaHot.ReadOnly = false;
        oDCdavkaUcet.ReadOnly = false;
        oDCdavkaTovar.ReadOnly = false;
        oDCdavkaStravovanie.ReadOnly = false;
        oDCdavkaNajom.ReadOnly = false;
        oDCdavkaIne.ReadOnly = false;
        oDCpokuty.ReadOnly = false;
        oDCpozn.ReadOnly = false;
        oDCzamestnanie.Enable();
        oDCstav.Enable();
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs over every row of the list's SQL query in a separate SQLSelect, loading each row into
    /// the form controls and recomputing the tax. With a true first argument every row is rewritten
    /// through Updjpd27(oSel); otherwise rows whose stored p_dan differs from the recomputed value
    /// are listed in kontrola.txt under G_TEMP_TXT, which is then opened. The controls hold the
    /// last row's values afterwards.
    /// </summary>
    public virtual __Usual Kontrola(params __Usual[] x)
    {
        __Usual upd = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual pDanPov = 0;
        __Usual pDanNova = 0;
        __Usual sqlString = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "SQLString");
        // Heading for the progress window and the report: check mode when upd is false, full
        // recomputation when true.
        string cHead = "jpd27-" + (!(bool)upd ? "Kontrola prepočtu" : "Celkový prepočet");
        __Usual cZer = "";
        VO.SQLSelect oSel = new VO.SQLSelect(sqlString, Global.Functions.oSpojenie1);
        oSel.Execute();
        // When ShowSelError_xide reports a failed query, no row is loaded or written.
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
        {
            return __Usual._NIL;
        }
        while (!(bool)((VO.DataServer)oSel).EoF)
        {
            Naplnjpd27(oSel);
            // The value loaded from the row, kept before PrepocetDane overwrites the control.
            pDanPov = oDCp_dan.Value;
            pDanNova = PrepocetDane();
            Global.Functions.oInfoOkno.info(RT.Str(((VO.DataServer)oSel).RecNo) + "/" + RT.Str(pDanNova), cHead);
            if ((bool)upd)
            {
                // Updjpd27 keys the UPDATE on oSel's current tmst, so the row written is the one
                // just loaded, whatever the list's position.
                Updjpd27(oSel);
            }
            else if (__Usual.__InexactNotEquals(pDanPov, oDCp_dan.Value))
            {
                // One report line per mismatch: RODCIS padded to width 5, then old and new tax; a
                // row loaded with 10 and recomputed to 12 shows 10/12 (with Str's padding).
                cZer += "V.symbol=" + RT.Str(((VO.DataServer)oSel).FIELDGET(FormSymbols._rodcis), 5) + " Pov.daň/Nová daň:" + RT.Str(pDanPov) + "/" + RT.Str(oDCp_dan.Value);
                cZer += "\r\n";
            }
            ((VO.DataServer)oSel).Skip();
        }
        ((VO.DataServer)oSel).Close();
        ((VO.Window)Global.Functions.oInfoOkno).Hide();
        if ((bool)upd)
        {
            UTILDZN.Functions.OZT(cHead, "Koniec");
        }
        else
        {
            if (RT.Len(cZer) != 0)
            {
                // The report ends in $$$ and starts with the heading on its own line.
                cZer += "$$$";
                cZer = cHead + "\r\n" + cZer;
                Core.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", (string)cZer);
            }
            else
            {
                // With no mismatches the file still gets a one-line result but is not opened; a
                // message says so instead.
                cZer = cHead + "-bez závad$$$";
                UTILDZN.Functions.OZT("Kontrola", "Bez závad");
                Core.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", (string)cZer);
                return __Usual._NIL;
            }
            UTILDZN.Functions.FileOpen(Global.Functions.G_TEMP_TXT + "\\kontrola.txt");
        }
        return __Usual._NIL;
    }

    public override __Usual ListBoxSelect(params __Usual[] x)
    {
        __Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        base.ListBoxSelect(oControlEvent);
        return __Usual._NIL;
    }

    /// <summary>
    /// Copies one record into the form controls. The source is the server passed in (Kontrola
    /// passes its SQLSelect) or, with no argument, the list's current server row. Text fields are
    /// trimmed; numbers, dates and the check box value go over unchanged.
    /// </summary>
    public virtual __Usual Naplnjpd27(params __Usual[] x)
    {
        __Usual pServer = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(pServer, __Usual._NIL))
        {
            pServer = RT.IVarGet(oAktBrowser, "server");
        }
        object server = __Usual.ToObject(pServer);
        // Needed on every fill: the remembered tmst is what OK and Rôzne_Vymaž_vetu use to put the
        // list back on this row once it has moved.
        P_TmstFormy = RT.IVarGet(server, "tmst");
        oDCRODCIS.Value = RT.IVarGet(server, "rodcis");
        oDCRODCIS1.Value = RT.IVarGet(server, "rodcis1");
        oDCPRIEZVISKO.Value = RT.IVarGet(server, "priezvisko");
        oDCKs.Value = RT.IVarGet(server, "ks");
        oDCprav.Value = RT.IVarGet(server, "prav");
        oDCzamestnanie.Value = RT.IVarGet(server, "zamestnanie");
        oDCstav.Value = RT.IVarGet(server, "stav");
        oDCDat_jpd.Value = RT.IVarGet(server, "Dat_jpd");
        oDCRozhodnutie.Value = Core.AllTrim((string)RT.IVarGet(server, "rozhodnutie"));
        oDCZaklCislo.Value = RT.IVarGet(server, "ZaklCislo");
        oDCPravoplatnost.Value = Core.AllTrim((string)RT.IVarGet(server, "pravoplatnost"));
        oDCPocetOsob.Value = RT.IVarGet(server, "pocetosob");
        oDCztohodeti.Value = RT.IVarGet(server, "ztohodeti");
        oDCvybavuje.Value = Core.AllTrim((string)RT.IVarGet(server, "vybavuje"));
        oDCspecifikacia.Value = Core.AllTrim((string)RT.IVarGet(server, "Specifikacia"));
        oDCdavkaHot.Value = RT.IVarGet(server, "davkaHot");
        oDCdavkaUcet.Value = RT.IVarGet(server, "davkaUcet");
        oDCdavkaTovar.Value = RT.IVarGet(server, "davkaTovar");
        oDCdavkaStravovanie.Value = RT.IVarGet(server, "davkaStravovanie");
        oDCdavkaNajom.Value = RT.IVarGet(server, "davkaNajom");
        oDCdavkaIne.Value = RT.IVarGet(server, "davkaIne");
        oDCdavkaspolu.Value = RT.IVarGet(server, "davkaspolu");
        oDCp_dan.Value = RT.IVarGet(server, "p_dan");
        oDCpozn.Value = Core.AllTrim((string)RT.IVarGet(server, "pozn"));
        oDCpokuty.Value = RT.IVarGet(server, "pokuty");
        oDCuhrp_dan.Value = RT.IVarGet(server, "uhrp_dan");
        oDCspolu.Value = RT.IVarGet(server, "spolu");
        oDCuhrpok.Value = RT.IVarGet(server, "uhrpok");
        oDCzvysp_dan.Value = RT.IVarGet(server, "zvysp_dan");
        oDCzvyspok.Value = RT.IVarGet(server, "zvyspok");
        oDCfree1.Value = Core.AllTrim((string)RT.IVarGet(server, "free1"));
        oDCfree2.Value = RT.IVarGet(server, "free2");
        return __Usual._NIL;
    }

    /// <summary>
    /// Validates the month and year of Pravoplatnost and the N specification, writes the form with
    /// Updjpd27, closes the form and reopens the list at the saved row number. After any validation
    /// message or a failed write the form stays open with its edits.
    /// </summary>
    public override __Usual OK(params __Usual[] x)
    {
        UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// a Nová veta made from this form moved the list to the new row
        object aktServer = __Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));
        // Row number read after repositioning, so the reopened list lands on the edited row.
        __Usual aj = RT.IVarGet(aktServer, "RECNO");
        // Pravoplatnost is read as month in characters 1-2 and year in 4-5; '03.24' gives lPlat 3
        // and lRok 24. Val of non-digits is 0, so an empty field fails the month check.
        int lPlat = (int)RT.Val(RT.SubStr(oDCPravoplatnost.CurrentText, 1, 2));
        int lRok = (int)RT.Val(RT.SubStr(oDCPravoplatnost.CurrentText, 4, 2));
        if (lPlat > 12 || lPlat < 1)
        {
            UTILDZN.Functions.OZT("Právoplatnosť:" + oDCPravoplatnost.CurrentText, "Neplatný zadaný mesiac");
            return __Usual._NIL;
        }
        else if ((__Usual)lRok > RT.Val(RT.SubStr(Global.Functions.G_ROK, 3, 2)) || lRok < 0)
        {
            UTILDZN.Functions.OZT("Právoplatnosť:" + oDCPravoplatnost.CurrentText, "Neplatný zadaný rok");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactEquals(oDCspecifikacia.Value, "N") && oDCdavkaspolu.Value > 0)
        {
            UTILDZN.Functions.OZT("Chyba", "Pre špecifikáciu N-Nepriznaná nemôže byť zadaná suma dávky");
            return __Usual._NIL;
        }
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", "OK", RT.IVarGet(aktServer, "Name"));
        // Updjpd27 rolls back and returns false when the UPDATE fails; the hourglass is hidden on
        // both paths.
        if (!(bool)Updjpd27())
        {
            RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            return __Usual._NIL;
        }
        RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        // Cleared so the closed form is not treated as holding unsaved edits.
        BolaZmena = false;
        EndWindow();
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(aj, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// Closes the edit form without writing. With unsaved edits it asks first: Yes rolls back
    /// Owner's transaction, No keeps the form open. The list is then reopened at the row number it
    /// had.
    /// </summary>
    public virtual __Usual Opustiť(params __Usual[] x)
    {
        __Usual aj = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO");
        VO.TextBox oED;
        if (BolaZmena)
        {
            oED = new VO.TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oED.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
            if (oED.Show() == BOXREPLYYES)
            {
                RT.__InternalSend(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }
        EndWindow(true);
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(aj, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// The fourth init argument chooses the role: NIL makes a list window with the update menu
    /// acting on itself; a window object makes this the edit form for that list, in form view with
    /// a grey background, the payment menu and the oprava caption, filled from the list's current
    /// row.
    /// </summary>
    public override __Usual PostInit(params __Usual[] x)
    {
        __Usual uExtra = x != null && x.Length >= 4 ? x[3] : __Usual._NIL;
        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            RT.__InternalSend(Browser, "SetStandardStyle", 0);
            Menu = new Z_UPDATEMENU();
            oAktBrowser = this;	// the list is the browser its own form view's commands (Opustiť, the steps) work on
        }
        else
        {
            Background = new VO.Brush(new VO.Color(190, 190, 190));
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FormSymbols._formview);
            Menu = new PaymentMenu();
            // PreValidate and MouseButtonDoubleClick recognize the edit form by this caption, and
            // StavRiadok needs its bracketed form.
            Caption = "[Soc.dávky-oprava]";
            Naplnjpd27();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Recomputes the derived amounts from the inputs and returns the new p_dan: p_dan is
    /// EuroOdsekni of the six benefit amounts plus pokuty, davkaspolu copies it, zvysp_dan is p_dan
    /// minus the paid uhrp_dan, and spolu is EuroOdsekni of that. With amounts 100 and 50, pokuty
    /// 10 and uhrp_dan 60, and EuroOdsekni leaving 160 as it is, p_dan is 160 and zvysp_dan 100.
    /// </summary>
    public virtual __Usual PrepocetDane(params __Usual[] x)
    {
        oDCp_dan.Value = UTILDZN.Functions.EuroOdsekni(oDCdavkaHot.Value + oDCdavkaUcet.Value + oDCdavkaTovar.Value + oDCdavkaStravovanie.Value + oDCdavkaNajom.Value + oDCdavkaIne.Value + oDCpokuty.Value);
        oDCdavkaspolu.Value = oDCp_dan.Value;
        oDCzvysp_dan.Value = oDCp_dan.Value - oDCuhrp_dan.Value;
        oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(oDCzvysp_dan.Value);
        return oDCp_dan.Value;
    }

    /// <summary>
    /// Runs the base validation, then only in the edit form recomputes the totals and marks the
    /// form changed; every pass sets BolaZmena, whether or not a value actually changed.
    /// </summary>
    public override __Usual PreValidate(params __Usual[] x)
    {
        base.PreValidate();
        if (__Usual.__InexactEquals(Caption, "[Soc.dávky-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Adds a row through NovaVetaZoznamu with InsJPD27 as the insert callback, then opens the edit
    /// form on the list's current row. An empty result from NovaVetaZoznamu ends here without
    /// opening a form.
    /// </summary>
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", "jpd27", "Nová veta");
        if (UTILDZN.Functions.NovaVetaZoznamu(this, n => Z04_Pribevex.Functions.InsJPD27(n)).Length == 0)
        {
            return __Usual._NIL;
        }
        Rôzne_Oprava();
        RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        return __Usual._NIL;
    }

    /// <summary>
    /// Opens the edit form for the list's current row; an empty selection, with both BOF and EOF,
    /// only shows a notice. The new window gets this list as its fourth init argument, which
    /// PostInit stores in oAktBrowser. It is then shown, its fields are made writable and the
    /// list's caption gets the row counter.
    /// </summary>
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        object server = __Usual.ToObject(Server);
        if ((bool)RT.IVarGet(server, "BOF") && (bool)RT.IVarGet(server, "EOF"))
        {
            UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        else
        {
            W_JPD27 oDlg = new W_JPD27(Owner, __Usual._NIL, __Usual._NIL, this);
            RT.IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);
            RT.IVarPut(oDlg, "Origin", new VO.Point(1, 1));
            oDlg.Show();
            oDlg.Enablejpd27();
            oDlg.StavRiadok(this);
            return __Usual._NIL;
        }
    }

    /// <summary>
    /// Writes all form controls to one row in a single UPDATE on G_FORMAT[0] keyed by tmst. The
    /// target is the server passed in or the list's current server. Texts are trimmed and get
    /// doubled quotes; numbers go through Str with any comma replaced by a dot, so SQL sees a
    /// decimal point. On failure Owner rolls back and false is returned; on success a changed p_dan
    /// is journaled while BolaZmena is set, and Owner commits.
    /// </summary>
    public virtual __Usual Updjpd27(params __Usual[] x)
    {
        __Usual ppointer = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        string cProm = "";
        if (__Usual.__InexactEquals(ppointer, __Usual._NIL))
        {
            ppointer = RT.IVarGet(oAktBrowser, "server");
        }
        object server = __Usual.ToObject(ppointer);
        // Compared with the server's loaded value before the UPDATE; loaded 12.50 and form 13.00
        // journal new 13.00 with old 12.50 below.
        bool lZmenaP_DAN = !(RT.IVarGet(server, "p_dan") == oDCp_dan.Value);
        cProm = (string)("update " + Global.Functions.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(oDCRODCIS.Value)));
        cProm += ",rodcis1=" + Core.AllTrim(RT.Str(oDCRODCIS1.Value));
        cProm += ",priezvisko='" + SqlText(Core.AllTrim((string)oDCPRIEZVISKO.Value));
        cProm += "',ks='" + SqlText(Core.AllTrim((string)oDCKs.Value));
        // prav is stored as the text .T. or .F., not as a SQL boolean.
        cProm += "',prav='" + ((bool)oDCprav.Value ? ".T." : ".F.");
        cProm += "',zamestnanie='" + SqlText(Core.AllTrim((string)oDCzamestnanie.Value));
        cProm += "',stav='" + SqlText(Core.AllTrim((string)oDCstav.Value));
        // An empty date is written as ten spaces instead of a date text.
        if ((__Date)oDCDat_jpd.Value == __Date.NullDate())
        {
            cProm += "',Dat_jpd='" + Core.Space(10u);
        }
        else
        {
            cProm += "',Dat_jpd='" + RT.DToC((__Date)oDCDat_jpd.Value);
        }
        cProm += "',rozhodnutie='" + SqlText(Core.AllTrim((string)oDCRozhodnutie.Value));
        // ZaklCislo uses width 6 with 2 decimals, room for values up to 999.99.
        cProm += "',ZaklCislo='" + RT.StrTran(Core.AllTrim(RT.Str(oDCZaklCislo.Value, 6, 2)), ",", ".");
        cProm += "',pravoplatnost='" + SqlText(RT.StrTran(Core.AllTrim((string)oDCPravoplatnost.Value), ",", "."));
        cProm += "',pocetosob=" + Core.AllTrim(RT.Str(oDCPocetOsob.Value));
        cProm += ",ztohodeti=" + Core.AllTrim(RT.Str(oDCztohodeti.Value));
        cProm += ",vybavuje='" + SqlText(Core.AllTrim((string)oDCvybavuje.Value));
        cProm += "',Specifikacia='" + SqlText(Core.AllTrim((string)oDCspecifikacia.Value));
        // Benefit amounts use width 8 with 2 decimals, room for values up to 99999.99; the totals
        // from uhrp_dan on use width 13.
        cProm += "',davkaHot=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaHot.Value, 8, 2)), ",", ".");
        cProm += ",davkaUcet=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaUcet.Value, 8, 2)), ",", ".");
        cProm += ",davkaTovar=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaTovar.Value, 8, 2)), ",", ".");
        cProm += ",davkaStravovanie=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaStravovanie.Value, 8, 2)), ",", ".");
        cProm += ",davkaNajom=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaNajom.Value, 8, 2)), ",", ".");
        cProm += ",davkaIne=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaIne.Value, 8, 2)), ",", ".");
        cProm += ",pokuty=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpokuty.Value, 8, 2)), ",", ".");
        cProm += ",davkaSpolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdavkaspolu.Value, 8, 2)), ",", ".");
        cProm += ",pozn='" + SqlText(Core.AllTrim((string)oDCpozn.Value));
        cProm += "',p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCp_dan.Value, 8, 2)), ",", ".");
        cProm += ",uhrp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
        cProm += ",spolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCspolu.Value, 13, 2)), ",", ".");
        cProm += ",uhrpok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCuhrpok.Value, 13, 2)), ",", ".");
        cProm += ",zvysp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
        cProm += ",zvyspok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvyspok.Value, 13, 2)), ",", ".");
        // The row is found by tmst alone; every other listed column, rodcis included, is
        // overwritten from the form.
        cProm = (string)(cProm + (" where tmst='" + RT.IVarGet(server, "tmst") + "'"));
        if (!(bool)RT.__InternalSend(Owner, "StmtExec", cProm))
        {
            RT.__InternalSend(Owner, "Rollback");
            return false;
        }
        // Journal entry with codes U and M, the new p_dan and then the old one.
        if (BolaZmena)
        {
            if (lZmenaP_DAN)
            {
                RT.__InternalSend(Owner, "P_Zurnal", RT.IVarGet(server, "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "jpd27", oDCp_dan.Value, __Usual._NIL, RT.IVarGet(server, "p_dan"));
            }
            BolaZmena = false;
        }
        // Every successful call ends with its own commit.
        RT.__InternalSend(Owner, "Commit");
        return true;
    }

    /// <summary>
    /// Builds an edit-form window for this list without showing it, sends it CelkPrepocet with the
    /// list's SQL query, then reopens the list.
    /// </summary>
    public virtual __Usual Užívateľ__1(params __Usual[] x)
    {
        W_JPD27 oDlg = new W_JPD27(Owner, __Usual._NIL, __Usual._NIL, this);
        RT.IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);
        RT.IVarPut(oDlg, "Origin", new VO.Point(1, 1));
        RT.__InternalSend(oDlg, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    public virtual __Usual Užívateľ__2(params __Usual[] x)
    {
        W_JPD27 oDlg = new W_JPD27(Owner, __Usual._NIL, __Usual._NIL, this);
        RT.IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);
        RT.IVarPut(oDlg, "Origin", new VO.Point(1, 1));
        // The extra true is the only difference from Užívateľ__1.
        RT.__InternalSend(oDlg, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"), true);
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    public virtual __Usual Užívateľ__7(params __Usual[] x)
    {
        // Passes the RODCIS shown in the form; PoplZmenaVlastnika takes the new owner from its own
        // dialog.
        PoplZmenaVlastnika(oDCRODCIS.Value);
        return __Usual._NIL;
    }

    /// <summary>
    /// Rewrites a window's caption as its bracketed title plus the server's row counter and any
    /// active filter and index. The window is the one passed in, or this one. Only the text from
    /// the first [ to the first ] is kept, so repeated calls replace the old counter instead of
    /// appending to it; [Soc.dávky-oprava] on row 3 of 10 becomes [Soc.dávky-oprava]  Veta:3/10.
    /// </summary>
    public virtual __Usual StavRiadok(params __Usual[] x)
    {
        __Usual ppointer = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual oControl = ppointer;
        if (ppointer == __Usual._NIL)
        {
            oControl = this;
        }
        object control = __Usual.ToObject(oControl);
        __Usual cTekst;
        uint nNadpisPos = Core.At("[", (string)RT.IVarGet(control, "Caption"));
        uint nNadpisPos1 = Core.At("]", (string)RT.IVarGet(control, "Caption"));
        // Without both brackets a warning is shown and the caption stays as it is.
        if (nNadpisPos == 0 || nNadpisPos1 == 0)
        {
            RT.__InternalSend(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", RT.IVarGet(control, "Caption") + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }
        cTekst = RT.SubStr(RT.IVarGet(control, "Caption"), nNadpisPos, nNadpisPos1 - nNadpisPos + 1);
        cTekst = cTekst + ("  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(RT.IVarGet(control, "server")), "RecNo"), 6)));
        cTekst = cTekst + "/";
        cTekst = cTekst + Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(RT.IVarGet(control, "server")), "RecCount"), 6));
        // Filter and index are appended only when their globals are non-empty.
        if (RT.Len(Global.Functions.UnicavoFilter) != 0)
        {
            cTekst = cTekst + (" Filter:" + Global.Functions.UnicavoFilter);
        }
        if (RT.Len(Global.Functions.SQL_BYORDER) != 0)
        {
            cTekst = cTekst + (" Index:" + Global.Functions.SQL_BYORDER);
        }
        RT.IVarPut(control, "Caption", cTekst);
        return __Usual._NIL;
    }

    /// <summary>
    /// Moves the current row to another payer. A dialog supplies the new symbol, which must exist
    /// in evidpopl and have a RODCIS in G_DBESKRATKA of kind G_INDKS[0]. The row takes that payer's
    /// name and prav and the next free rodcis1, then the change is journaled and committed. For one
    /// G_VERSION and G_FORMAT_BEZ_ROK combination a container transfer is confirmed first and four
    /// linked tables are updated afterwards.
    /// </summary>
    public virtual __Usual PoplZmenaVlastnika(params __Usual[] x)
    {
        object server = __Usual.ToObject(Server);
        VO.SQLSelect oSel;
        Dialog dlg;
        string MenoOVs = "";
        string MailVs = "";
        int ReccountOld;
        int nVs;
        int id_nadoba = 0;
        int id_ulica = 0;
        bool uspesnost;
        string SQLString = "";
        string cTmst = "";
        string novy_tmst = "";
        // Row count before the change; at the end a list window that had one row is closed through
        // _Návrat.
        ReccountOld = (int)RT.IVarGet(server, "RecCount");
        dlg = new Dialog(this);
        ((VO.Window)dlg).Origin = new VO.Point(70, 65);
        ((VO.Window)dlg).Show();
        // An empty P_RODCIS ends here without changes.
        if (RT.Empty(dlg.P_RODCIS))
        {
            return __Usual._NIL;
        }
        nVs = dlg.P_RODCIS;
        SQLString = "select priezvisko,prav from evidpopl where rodcis=" + RT.Str(nVs);
        SQLString = (string)(SQLString + (" and rodcis in (select rodcis from " + Global.Functions.G_DBESKRATKA + " where ks='" + Global.Functions.G_INDKS[0] + "')"));
        oSel = new VO.SQLSelect(SQLString, Global.Functions.oSpojenie1);
        oSel.Execute();
        UTILDZN.Functions.ShowSelError_xide(false, false, oSel);
        // No matching payer: warning with the symbol padded to 5, and the selection is closed.
        if ((bool)((VO.DataServer)oSel).BoF && (bool)((VO.DataServer)oSel).EoF)
        {
            RT.__InternalSend(Global.Functions.oShellOkno, "WarningMessage", RT.Str(nVs, 5), "Var.symbol neexistuje v poplatku" + Global.Functions.G_FORMAT[0]);
            ((VO.DataServer)oSel).Close();
            return __Usual._NIL;
        }
        MenoOVs = (string)((VO.DataServer)oSel).FIELDGET(FormSymbols._priezvisko);
        MailVs = (string)((VO.DataServer)oSel).FIELDGET(FormSymbols._prav);
        ((VO.DataServer)oSel).Close();
        cTmst = (string)RT.IVarGet(server, "tmst");
        // New tmst for the linked rows: the first 21 characters plus 111, or plus 222 if that
        // equals the old value, so the new value always differs from cTmst.
        novy_tmst = Core.Left(cTmst, 21u) + "111";
        if (RT.__StringEquals(novy_tmst, cTmst))
        {
            novy_tmst = Core.Left(cTmst, 21u) + "222";
        }
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY"))
        {
            id_ulica = (int)RT.IVarGet(server, "id_ulica");
            // The container id is read from lozkokap in the year's ODPADY table for this row's
            // tmst, and shown in the question below.
            id_nadoba = (int)UTILDZN.Functions.SelectValueNumeric("ODPADY" + Global.Functions.G_ROK, "lozkokap", "tmst='" + cTmst + "'");
            if (!(bool)UTILDZN.Functions.OznamOtazka("Prevod nádoby", "Chceš naozaj preniesť nádobu " + Core.AllTrim(RT.Str(id_nadoba)) + " na poplatníka " + Core.AllTrim(RT.Str(nVs)) + "/" + Core.AllTrim(MenoOVs) + " ? "))
            {
                return __Usual._NIL;
            }
        }
        SQLString = (string)("update " + Global.Functions.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(nVs)));
        SQLString += ",priezvisko='" + SqlText(MenoOVs) + "'";
        SQLString += ",prav='" + SqlText(MailVs) + "'";
        // rodcis1 becomes one above the target payer's highest, or 0 when that payer has no rows;
        // existing 0 and 1 give 2. The subquery reads the table as it was before this UPDATE.
        SQLString = (string)(SQLString + (",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + Global.Functions.G_FORMAT[0] + " where rodcis=" + Core.AllTrim(RT.Str(nVs)) + ")"));
        SQLString = (string)(SQLString + (" where tmst='" + RT.IVarGet(server, "tmst") + "'"));
        // This path executes, rolls back and commits through oShellOkno, not Owner.
        uspesnost = (bool)RT.__InternalSend(Global.Functions.oShellOkno, "StmtExec", SQLString);
        if (!uspesnost)
        {
            RT.__InternalSend(Global.Functions.oShellOkno, "Rollback");
            return false;
        }
        else
        {
            if (RT.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY"))
            {
                // After the main UPDATE the linked rows move from the old tmst to novy_tmst, and
                // the container and property records get stav Z.
                UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY1",
                    "tmstOdpady='" + novy_tmst + "'",
                    "tmstOdpady='" + cTmst + "'",
                    true);

                UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY",
                    "stav='Z'",
                    "IdOdpadovaNadoba=" + Core.AllTrim(RT.Str(id_nadoba)),
                    true);

                UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI1",
                    "tmstOdpady='" + novy_tmst + "'",
                    "tmstOdpady='" + cTmst + "'",
                    true);

                UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI",
                    "stav='Z'",
                    "IdNehnutelnost=" + Core.AllTrim(RT.Str(id_ulica)),
                    true);
            }
            // Journal entry with codes U and Z and the new symbol; the old rodcis comes from the
            // server, which still holds the loaded row.
            RT.__InternalSend(Global.Functions.oShellOkno, "P_Zurnal", RT.IVarGet(server, "tmst"), Global.Functions.CCODE, RT.IVarGet(server, "rodcis"), "U", "Z", Global.Functions.G_FORMAT[0], nVs);
            RT.__InternalSend(Global.Functions.oShellOkno, "Commit");
            if (ReccountOld == 1 && oAktBrowser == this)
            {
                _Návrat();
            }
            else
            {
                if (oAktBrowser != this) EndWindow(true);	// run from the edit form: it closes without writing (as its Opustiť does), its list (the form's server) shows the payer's remaining rows
                UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            }
            return __Usual._NIL;
        }
    }

    /// <summary>
    /// Leaves closing to F_Návrat with the optional count; Rôzne_Vymaž_vetu passes -1 after
    /// deleting the last row.
    /// </summary>
    public virtual __Usual _Návrat(params __Usual[] x)
    {
        __Usual pPocet = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        UTILDZN.Functions.F_Návrat(pPocet, this);
        return this;
    }

    /// <summary>
    /// In the edit form, whose caption contains oprava, double clicks do nothing; otherwise they
    /// switch between form view and browse view.
    /// </summary>
    public override __Usual MouseButtonDoubleClick(params __Usual[] x)
    {
        bool kde = (__Symbol)CurrentView == FormSymbols._browseview;
        if (Core.At("oprava", (string)Caption) < 1u)
        {
            if (!kde)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
        }
        return this;
    }

    /// <summary>
    /// Deletes the current row after confirmation and reopens the list on the following row. The
    /// DELETE is journaled with codes V and M and the old p_dan, then committed. When no rows
    /// remain the window closes through _Návrat(-1).
    /// </summary>
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// from the edit form: the row it shows, where a Nová veta made from it moved the list away
        object server = __Usual.ToObject(Server);
        __Usual nRECNO = RT.IVarGet(server, "RECNO");
        string cProm = "";
        __Usual cPov_rodcis = RT.IVarGet(server, "rodcis");
        __Usual pDan = RT.IVarGet(server, "p_dan");
        string cTmst = "";
        string cTmstp = "";
        VO.TextBox oED;
        bool uspesnost;
        // Count taken before deleting; reduced by one after success to decide whether any rows
        // remain.
        __Usual reccount = RT.IVarGet(server, "reccount");
        oED = new VO.TextBox(Owner, "Vymazanie", "Skutocne chceš vymazať ?");
        oED.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
        if (__Usual.__InexactNotEquals(oED.Show(), BOXREPLYYES))
        {
            return __Usual._NIL;
        }
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", Global.Functions.G_FORMAT[0], "Vymazanie vety");
        cTmst = (string)RT.IVarGet(server, "tmst");
        // On the last row there is no successor, so EOF goes to the reopen; if the skip below
        // reaches EOF, cTmstp stays empty.
        if (__Usual.__InexactEquals(nRECNO, reccount))
        {
            cTmstp = "EOF";
        }
        else
        {
            // Skip forward to read the successor's tmst, then back, so the server is left on the
            // row being deleted.
            RT.__InternalSend(Server, "skip");
            if (!(bool)RT.IVarGet(server, "EOF"))
            {
                cTmstp = (string)RT.IVarGet(server, "tmst");
                RT.__InternalSend(Server, "skip", -1);
            }
        }
        // Deleted by tmst alone.
        cProm = (string)("delete from " + Global.Functions.G_FORMAT[0] + " where tmst='" + cTmst + "'");
        uspesnost = (bool)RT.__InternalSend(Owner, "StmtExec", cProm);
        if (!uspesnost)
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        reccount = reccount - 1;
        RT.__InternalSend(Owner, "P_Zurnal", cTmst, Global.Functions.CCODE, cPov_rodcis, "V", "M", Global.Functions.G_FORMAT[0], 0, __Usual._NIL, pDan);
        RT.__InternalSend(Owner, "Commit");
        if (__Usual.__InexactEquals(reccount, 0))
        {
            RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            _Návrat(-1);
            return __Usual._NIL;
        }
        else
        {
            RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmstp, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            if (oAktBrowser != this) Naplnjpd27();	// the edit form shows the record moved to (its OK writes what it shows there)
            return this;
        }
    }

    public virtual __Usual Rôzne_Obraz(params __Usual[] x)
    {
        ViewAs(FormSymbols._formview);
        return this;
    }

    public virtual __Usual Rôzne_Riadok(params __Usual[] x)
    {
        if (Global.Functions.G_DANZNEHN)
        {
            RT.__InternalSend(Global.Functions.oInfoKataster, "hide");
        }
        ViewAs(FormSymbols._browseview);
        return this;
    }

    /// <summary>
    /// Steps back unless already on row 1, refreshes the caption, refills the edit form, and in
    /// browse view gives focus back to the browser.
    /// </summary>
    public virtual __Usual Rôzne_Späť(params __Usual[] x)
    {
        if (!__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(Server), "RECNO"), 1))
        {
            RT.__InternalSend(Server, "Skip", -1);
        }
        StavRiadok();
        if (oAktBrowser != this) Naplnjpd27();	// the edit form shows the record moved to (its OK writes what it shows there)
        if ((__Symbol)CurrentView == FormSymbols._browseview)
        {
            RT.__InternalSend(Browser, "SetFocus");
        }
        return this;
    }

    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
    {
        RT.__InternalSend(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != this) Naplnjpd27();	// the edit form shows the record moved to (its OK writes what it shows there)
        return this;
    }

    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
    {
        RT.__InternalSend(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != this) Naplnjpd27();	// the edit form shows the record moved to (its OK writes what it shows there)
        return this;
    }

    /// <summary>
    /// Stops at the last row like _Dopredu, but does not write pending form edits before moving.
    /// </summary>
    public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
    {
        object server = __Usual.ToObject(Server);
        if (__Usual.__InexactEquals(RT.IVarGet(server, "recno"), RT.IVarGet(server, "RECCOUNT")))
        {
            return this;
        }
        else
        {
            RT.__InternalSend(Server, "Skip");
            StavRiadok();
            if (oAktBrowser != this) Naplnjpd27();	// the edit form shows the record moved to (its OK writes what it shows there)
            if ((__Symbol)CurrentView == FormSymbols._browseview)
            {
                RT.__InternalSend(Browser, "SetFocus");
            }
            return this;
        }
    }

    /// <summary>
    /// Shows SQL info for the field in focus: the name recorded by EditFocusChange in form view,
    /// the current column's name in browse view.
    /// </summary>
    public virtual __Usual Rôzne_Info(params __Usual[] x)
    {
        __Usual cMeno;
        if (!((__Symbol)CurrentView == FormSymbols._browseview))
        {
            cMeno = Global.Functions.pFokusMenoDBFPrem;
        }
        else
        {
            cMeno = RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        UTILDZN.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL, cMeno);
        return this;
    }

    /// <summary>
    /// Journal lookup key: for the G_DBUHRADY table the row's id, for other tables its tmst; the
    /// table names are compared ignoring case.
    /// </summary>
    public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
    {
        object server = __Usual.ToObject(Server);
        if (RT.__StringEquals(Core.Lower((string)RT.IVarGet(server, "name")), Core.Lower(Global.Functions.G_DBUHRADY)))
        {
            RT.__InternalSend(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", RT.IVarGet(server, "id"));
        }
        else
        {
            RT.__InternalSend(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", RT.IVarGet(server, "tmst"));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets one column of every row matched by the list's WHERE clause to an expression entered in
    /// VyplnOkno, after confirmation, then commits and reopens the window. The G_DBUHRADY table and
    /// the key columns are refused, and P_DAN asks an extra question.
    /// </summary>
    public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
    {
        string cPole = "";
        VO.TextBox oED;
        string cTextSql = "";
        // True in browse view; OtvorZnovu gets it to reopen the list in the same view.
        __Usual formview = (__Symbol)CurrentView == FormSymbols._browseview;
        string cIzrVypln = "";
        object server = __Usual.ToObject(Server);
        __Usual cSqlString = RT.IVarGet(server, "SQLString");
        string cWhere = "";
        __Usual cPovodny = Caption;
        __Usual xName;
        VyplnOkno EditExpression;
        bool lpom;
        // If VyplnBUTTON still holds END after the dialog, nothing is filled.
        Global.Functions.VyplnBUTTON = "END";
        cPole = (string)UTILDZN.Functions.ZistiMenoPola(this);
        if (RT.__StringEquals(Core.Upper((string)RT.IVarGet(server, "Name")), Core.Upper(Global.Functions.G_DBUHRADY)))
        {
            UTILDZN.Functions.OZT(cPole, "Tabuľku " + RT.IVarGet(server, "Name") + " nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }
        if (cPole == "RODCIS" || cPole == "PRIEZVISKO" || cPole == "KS" || cPole == "POCET")
        {
            UTILDZN.Functions.OZT(cPole, "Položku nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }
        if (cPole == "P_DAN")
        {
            if (!(bool)UTILDZN.Functions.OznamOtazka(cPole, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
            {
                return __Usual._NIL;
            }
        }
        // FIELDInfo 2 gives the field type; C decides below whether the value is quoted as text.
        xName = RT.__InternalSend(Server, "FIELDInfo", 2, cPole);
        EditExpression = new VyplnOkno(Global.Functions.oShellOkno);
        RT.__InternalSend(EditExpression, "SetText", cPole);
        RT.__InternalSend(EditExpression, "show");
        if (Global.Functions.VyplnBUTTON == "END")
        {
            return __Usual._NIL;
        }
        // PodmVypln forms: &expr is evaluated as a macro and its result used; (text) keeps what
        // lies between the parentheses, so (abc)x gives abc; anything else is used as typed.
        if (RT.SubStr(Global.Functions.PodmVypln, 1, 1) == "&")
        {
            cIzrVypln = (string)RT.Evaluate(RT.SubStr(Global.Functions.PodmVypln, 2));
        }
        else if (RT.SubStr(Global.Functions.PodmVypln, 1, 1) == "(")
        {
            cIzrVypln = Core.At(")", Global.Functions.PodmVypln) > 0 ? RT.SubStr(Global.Functions.PodmVypln, 2, checked(Core.At(")", Global.Functions.PodmVypln) - 2u)) : RT.SubStr(Global.Functions.PodmVypln, 2);
        }
        else
        {
            cIzrVypln = Global.Functions.PodmVypln;
        }
        if (RT.__StringEquals(Global.Functions.PodmVypln, "Euro"))
        {
            oED = new VO.TextBox(Global.Functions.oShellOkno, "Prepočet pola " + cPole + " na Euro",
                "Zaokrúhlenie:" + RT.IVarGet(EditExpression, "E_Zaokruhlenie") + " Počet miest:" +
                Core.AllTrim(RT.Str(RT.IVarGet(EditExpression, "E_PocetMiest"))) + " - Pokračovať ?");
        }
        else
        {
            oED = new VO.TextBox(Global.Functions.oShellOkno, "Vyplnenie poľa výrazom " + cIzrVypln, "Pokračovať ?");
        }
        oED.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
        if (__Usual.__InexactNotEquals(oED.Show(), BOXREPLYYES))
        {
            return __Usual._NIL;
        }
        // The table name comes from the server; the WHERE built below is the only filter on the
        // UPDATE.
        cTextSql = (string)("UPDATE " + RT.IVarGet(server, "NAME") + " set ");
        cTextSql += cPole;
        cTextSql += "=";
        if (RT.__StringEquals(Global.Functions.PodmVypln, "Euro"))
        {
            __Usual zaokruhlenie = RT.IVarGet(EditExpression, "E_Zaokruhlenie");
            __Usual pocetMiest = RT.IVarGet(EditExpression, "E_PocetMiest");
            // Euro divides by 30.126: M rounds with SQL round, D cuts off through
            // convert(int,...), H cuts off after adding 1 in the last place. For 100 with 2
            // places, 100/30.126*100 is 331.94, so D gives 3.31 and H gives 3.32; D and H have a
            // form only for 2, 3 or 4 places.
            if (__Usual.__InexactEquals(zaokruhlenie, "M"))
            {
                cTextSql += "round(" + cPole + "/30.126," + Core.AllTrim(RT.Str(pocetMiest)) + ")";
            }
            else if (__Usual.__InexactEquals(zaokruhlenie, "D"))
            {
                if (__Usual.__InexactEquals(pocetMiest, 2))
                {
                    cTextSql += "convert(int,(" + cPole + "/30.126)*100)/100.00";
                }
                else if (__Usual.__InexactEquals(pocetMiest, 3))
                {
                    cTextSql += "convert(int,(" + cPole + "/30.126)*1000)/1000.00";
                }
                else if (__Usual.__InexactEquals(pocetMiest, 4))
                {
                    cTextSql += "convert(int,(" + cPole + "/30.126)*10000)/10000.00";
                }
            }
            else if (__Usual.__InexactEquals(zaokruhlenie, "H"))
            {
                if (__Usual.__InexactEquals(pocetMiest, 2))
                {
                    cTextSql += "convert(int,((" + cPole + "/30.126)*100)+1)/100.00";
                }
                else if (__Usual.__InexactEquals(pocetMiest, 3))
                {
                    cTextSql += "convert(int,((" + cPole + "/30.126)*1000)+1)/1000.00";
                }
                else if (__Usual.__InexactEquals(pocetMiest, 4))
                {
                    cTextSql += "convert(int,((" + cPole + "/30.126)*10000)+1)/10000.00";
                }
            }
        }
        else
        {
            // Character fields get the text in quotes with quotes doubled; other types take
            // cIzrVypln as a raw SQL expression.
            if (__Usual.__InexactEquals(xName, "C"))
            {
                cTextSql += "'" + SqlText(cIzrVypln) + "'";
            }
            else
            {
                cTextSql += cIzrVypln;
            }
        }
        cTextSql += " ";
        // An empty WHERE leaves the UPDATE covering the whole table.
        cWhere = (string)RT.__InternalSend(Owner, "ZistiWhere", cSqlString);
        if (RT.Len(cWhere) != 0)
        {
            cTextSql += "where " + cWhere;
        }
        Global.Functions.oInfoOkno.info("Vyplň:" + cPole, "[" + cIzrVypln + "]");
        lpom = (bool)RT.__InternalSend(Owner, "StmtExec", cTextSql, false);
        ((VO.Window)Global.Functions.oInfoOkno).Hide();
        // A failed statement is shown with its full text, then rolled back.
        if (!lpom)
        {
            XSharp.RT.Functions.Send(this.Owner, "WarningMessage", "Chybný výraz", cTextSql);
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            RT.__InternalSend(Owner, "Commit");
            ((VO.Window)Global.Functions.oInfoOkno).Hide();
            // Helper windows, by JePomocna of the original caption, are reopened through Owner on
            // the row's RODCIS; others close and reopen unless the shell already holds an object
            // named after the table.
            if (!RT.Empty(UTILDZN.Functions.JePomocna(cPovodny)))
            {
                RT.__InternalSend(Owner, "ReopenOkno", this, RT.IVarGet(server, "RODCIS"));
                return __Usual._NIL;
            }
            else
            {
                EndWindow(true);
                if (!(bool)RT.__InternalSend(Global.Functions.oShellOkno, "JeObjekt", Core.Lower((string)Global.Functions.G_FORMAT[0])))
                {
                    Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, formview, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
                }
                return __Usual._NIL;
            }
        }
    }

    /// <summary>
    /// In form view the search needs a real data field in focus: the four helper names and any
    /// SINGLE_ control are refused. Browse view always proceeds to _Hladaj.
    /// </summary>
    public virtual __Usual _Hľadaj(params __Usual[] x)
    {
        __Usual isvalid = (__Symbol)CurrentView == FormSymbols._browseview;
        __Array aPolia = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!(bool)isvalid)
        {
            if (RT.AScanExact(aPolia, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u
                || RT.__StringEquals(Core.Upper(RT.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                UTILDZN.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
                return __Usual._NIL;
            }
        }
        RT.__InternalSend(Browser, "SetFocus");
        UTILDZN.Functions._Hladaj(this, Server);
        return this;
    }

    /// <summary>
    /// Same focus test as _Hľadaj, but an unusable field only sets a flag passed to _Filter instead
    /// of stopping. When _Filter reports a change, any oVymerOkno is closed and the list reopened
    /// in the same view; InfoDokladyListview runs either way.
    /// </summary>
    public virtual __Usual _Filter(params __Usual[] x)
    {
        __Usual isvalid = (__Symbol)CurrentView == FormSymbols._browseview;
        __Array aPolia = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        bool lNeplatnaPolozka = false;
        if (!(bool)isvalid)
        {
            if (RT.AScanExact(aPolia, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u
                || RT.__StringEquals(Core.Upper(RT.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                UTILDZN.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
                lNeplatnaPolozka = true;
            }
        }
        RT.__InternalSend(Browser, "SetFocus");
        if ((bool)UTILDZN.Functions._Filter(Caption, __Usual._NIL, lNeplatnaPolozka, this))
        {
            if ((object)Global.Functions.oVymerOkno != null)
            {
                RT.__InternalSend(Global.Functions.oVymerOkno, "EndWindow", true);
                Global.Functions.oVymerOkno = null;
            }
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, isvalid, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
        }
        UTILDZN.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
        return __Usual._NIL;
    }

    /// <summary>
    /// Sums the numeric column in focus, either the current browse column or the focused form
    /// field, over the list's WHERE with SQL SUM and shows it in SumaDlg. If the query reports an
    /// error the sum is built by walking the server's rows instead.
    /// </summary>
    public virtual __Usual _Suma(params __Usual[] x)
    {
        __Usual suma = 0;
        __Usual cPole;
        VO.SQLSelect oSel;
        object PoplSuma;
        string cWhere = "";
        string cSqlString = "";
        object server = __Usual.ToObject(Server);
        // PodmSuma stays empty in any view other than browse or form, and then fails the numeric
        // check.
        Global.Functions.PodmSuma = "";
        int nCurRecord;
        if ((__Symbol)CurrentView == FormSymbols._browseview)
        {
            Global.Functions.PodmSuma = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol)CurrentView == FormSymbols._formview)
        {
            Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
        }
        cPole = Global.Functions.PodmSuma;
        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 2, Global.Functions.PodmSuma), "N"))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }
        cSqlString = (string)("select PoplSuma = SUM(" + cPole + ") from ");
        cSqlString = (string)(cSqlString + RT.IVarGet(server, "NAME"));
        cWhere = (string)RT.__InternalSend(Owner, "ZistiWhere", RT.IVarGet(server, "SQLString"));
        if (RT.Len(cWhere) != 0)
        {
            cSqlString += " where " + cWhere;
        }
        RT.__InternalSend(Global.Functions.oHodinyOkno, "info", "Suma", cPole);
        oSel = new VO.SQLSelect(cSqlString, Global.Functions.oSpojenie1);
        oSel.Execute();
        RT.__InternalSend(Global.Functions.oHodinyOkno, "hide");
        if ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
        {
            // A NULL sum, as SQL SUM gives over no rows, leaves suma at 0.
            if (__Usual.__InexactNotEquals(RT.IVarGet(oSel, "PoplSuma"), __Usual._NIL))
            {
                suma = RT.IVarGet(oSel, "PoplSuma");
            }
        }
        else
        {
            nCurRecord = (int)RT.IVarGet(server, "RecNo");
            RT.__InternalSend(Server, "gotop");
            // Notifications are suspended while the position moves over every row, and the saved
            // row number is restored before they resume.
            RT.__InternalSend(Server, "SuspendNotification");
            while (!(bool)RT.IVarGet(server, "EOF"))
            {
                suma = suma + RT.__InternalSend(Server, "GetData", cPole);
                RT.__InternalSend(Server, "skip");
            }
            RT.__InternalSend(Server, "goto", nCurRecord);
            RT.__InternalSend(Server, "ResetNotification");
        }
        ((VO.DataServer)oSel).Close();
        oSel = null;
        PoplSuma = new SumaDlg(this);
        RT.__InternalSend(new __Usual(PoplSuma), "SetText", suma);
        RT.__InternalSend(new __Usual(PoplSuma), "show");
        StavRiadok();
        return this;
    }

    /// <summary>
    /// Same focus test as _Hľadaj; returns false when refused, otherwise true, and reopens the list
    /// in the same view when F_Index reports a change.
    /// </summary>
    public virtual __Usual _Index(params __Usual[] x)
    {
        __Usual isvalid = (__Symbol)CurrentView == FormSymbols._browseview;
        __Array aPolia = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!(bool)isvalid)
        {
            if (RT.AScanExact(aPolia, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u
                || RT.__StringEquals(Core.Upper(RT.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                UTILDZN.Functions.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
                return false;
            }
        }
        RT.__InternalSend(Browser, "SetFocus");
        if ((bool)UTILDZN.Functions.F_Index(Caption, this))
        {
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, isvalid, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
        }
        return true;
    }

    public virtual __Usual _Pokračuj(params __Usual[] x)
    {
        UTILDZN.Functions._Pokračuj(this);
        return this;
    }

    public virtual __Usual _Tlač(params __Usual[] x)
    {
        Global.Functions.G_TLACOPRAVA = false;
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(Caption, this);
        RT.__InternalSend(Global.Functions.oHodinyOkno, "Hide");
        return this;
    }

    /// <summary>
    /// Records the name of the control gaining focus in pFokusMenoDBFPrem, which Rôzne_Info, _Suma
    /// and the search, filter and index commands read as the current field in form view. Losing
    /// focus leaves it unchanged.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            Global.Functions.pFokusMenoDBFPrem = (string)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Opens an InfoPanel titled Help showing the table name and two line breaks.
    /// </summary>
    public virtual __Usual HelpPreOkno(params __Usual[] x)
    {
        string cText = "";
        cText = (string)(Global.Functions.G_FORMAT[0] + "\r\n" + "\r\n");
        Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
        RT.__InternalSend(Global.Functions.oInfoPanel, "napln", "Help", cText);
        RT.__InternalSend(Global.Functions.oInfoPanel, "show");
        return __Usual._NIL;
    }

    /// <summary>
    /// Duplicates a row for the same payer with a new tmst and the next rodcis1, through a scratch
    /// table G_FORMAT[0]_KOPIA: SELECT INTO, UPDATE of the key columns, INSERT back, DROP. For one
    /// G_VERSION and G_FORMAT_BEZ_ROK pair the source is the payer's row in the previous year's
    /// VEREJDK table, placeholder rows are deleted first and the validity dates are set to rokakt.
    /// A failed step rolls back and returns.
    /// </summary>
    public virtual __Usual KopiaZaznamu(params __Usual[] x)
    {
        object server = __Usual.ToObject(Server);
        int vs, vs1, maxVs1, pocet;
        string cPom = "";
        string cTstamp2 = "";
        string cTstamp1 = "";
        string cMeno = "";
        string cText = "";
        string rokdan = "";
        string rokakt = "";
        rokdan = Global.Functions.G_ROK_PREDCH;
        rokakt = Global.Functions.G_ROK_LAST;
        // When the working year equals G_ROK_PREDCH both years step back by one: rokakt takes
        // rokdan and rokdan becomes one less.
        if (RT.__StringEquals(Global.Functions.G_ROK, rokdan))
        {
            rokakt = rokdan;
            rokdan = Core.AllTrim(RT.Str(RT.Val(rokdan) - 1));
        }
        // Absolute value of the symbol; lookups match abs(rodcis), so a negative and a positive
        // symbol count as the same payer.
        vs = (int)RT.Abs(RT.IVarGet(server, "RODCIS"));
        vs1 = (int)RT.IVarGet(server, "rodcis1");
        cTstamp1 = (string)RT.IVarGet(server, "tmst");
        cMeno = Core.AllTrim((string)RT.IVarGet(server, "priezvisko"));
        cText = cMeno + ",VS=" + Core.AllTrim(RT.Str(vs)) + ",VS1=" + Core.AllTrim(RT.Str(vs1));
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            cTstamp1 = (string)UTILDZN.Functions.SelectValueString("VEREJDK" + rokdan, "tmst", "abs(rodcis)=" + Core.AllTrim(RT.Str(vs)));
            if (RT.Empty(cTstamp1))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Daňovník " + Core.AllTrim(RT.Str(vs)) + " nemá záznam v roku " + rokdan);
                return this;
            }
            cMeno = (string)UTILDZN.Functions.SelectValueString("VEREJDK" + rokdan, "priezvisko", "abs(rodcis)=" + Core.AllTrim(RT.Str(vs)));
            cText = cMeno + ",VS=" + Core.AllTrim(RT.Str(vs));
            if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + rokdan + " - " + cText))
            {
                return __Usual._NIL;
            }
            // Deletes the payer's placeholder row, with rodcis1 0 and zero tax, total and vymera,
            // and commits on its own, so it stays deleted even if the copy later fails.
            cPom = (string)("delete from " + Global.Functions.G_FORMAT[0] + " where abs(rodcis)=" + Core.AllTrim(RT.Str(vs)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");
            if (!(bool)RT.__InternalSend(Owner, "StmtExec", cPom))
            {
                RT.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
            RT.__InternalSend(Owner, "commit");
        }
        else
        {
            if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + cText))
            {
                return __Usual._NIL;
            }
        }
        cTstamp2 = (string)UTILDZN.Functions.ZistiTimeStamp();
        // Highest rodcis1 read after that delete; the copy takes the next number, so 3 gives 4.
        maxVs1 = (int)UTILDZN.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + Core.AllTrim(RT.Str(vs)));
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // SELECT INTO creates the scratch table, so an existing table of that name makes this
            // step fail and return.
            cPom = (string)("select * into dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA from VEREJDK" + rokdan + " where tmst='" + cTstamp1 + "'");
            if (!(bool)RT.__InternalSend(Owner, "StmtExec", cPom))
            {
                RT.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        else
        {
            cPom = (string)("select * into dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA from " + Global.Functions.G_FORMAT[0] + " where tmst='" + cTstamp1 + "'");
            if (!(bool)RT.__InternalSend(Owner, "StmtExec", cPom))
            {
                RT.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
        }

        cPom = (string)("update dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA set tmst='" + cTstamp2 + "'");
        cPom += ", rodcis=abs(rodcis)";
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            pocet = (int)UTILDZN.Functions.SelectPocet(Global.Functions.G_FORMAT[0], "abs(rodcis)=" + Core.AllTrim(RT.Str(vs)));
            // No rows left for the payer: the copy starts at rodcis1 0.
            if (pocet == 0)
            {
                cPom += ", rodcis1=0";
            }
            else
            {
                cPom += ", rodcis1=" + Core.AllTrim(RT.Str(checked(maxVs1 + 1)));
            }
        }
        else
        {
            cPom += ", rodcis1=" + Core.AllTrim(RT.Str(checked(maxVs1 + 1)));
        }

        // Optional columns are set only when FIELDInfo finds them on the server: rodcis_dodv gets
        // the source's rodcis1, and the notes get a marker naming it.
        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 1, "RODCIS_DODV"), __Usual._NIL))
        {
            cPom += ", rodcis_dodv=" + Core.AllTrim(RT.Str(vs1));
        }

        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 1, "POZN"), __Usual._NIL))
        {
            cPom += ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str(vs1)) + "'";
        }

        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 1, "POZNAMKA"), __Usual._NIL))
        {
            cPom += ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str(vs1)) + "'";
        }
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // Validity covers the whole rokakt year, written as day.month.year text.
            cPom += ",datumod='01.01." + rokakt + "'";
            cPom += ",datumdo='31.12." + rokakt + "'";
        }

        if (!(bool)RT.__InternalSend(Owner, "StmtExec", cPom))
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        cPom = (string)("insert into " + Global.Functions.G_FORMAT[0] + " select * from dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA");
        if (!(bool)RT.__InternalSend(Owner, "StmtExec", cPom))
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        cPom = (string)("drop table dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA");
        if (!(bool)RT.__InternalSend(Owner, "StmtExec", cPom))
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        RT.__InternalSend(Owner, "commit");
        // The list reopens on the copy's tmst.
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTstamp2, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        if (oAktBrowser != this) Naplnjpd27();	// the edit form shows the copy (its OK writes what it shows there)
        return this;
    }

    /// <summary>
    /// Doubles single quotes so text can sit inside a quoted SQL literal; null is returned
    /// unchanged.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }
}
