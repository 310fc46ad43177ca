/*
 * Shows and edits the rows of the table named by G_FORMAT[0], and one class plays two roles. As a
 * list, PostInit gets no uExtra and oAktBrowser is the window itself. As an edit form, opened by
 * Rôzne_Oprava with the list passed as uExtra, oAktBrowser is that list. In the form, Naplnjpd24
 * copies the row's fields into the controls, PreValidate recomputes the totals with PrepocetDane
 * and sets BolaZmena, and Updjpd24 writes the controls back as one SQL update keyed on tmst
 * through the owner's StmtExec, Commit and Rollback. The other commands step, delete, copy,
 * bulk-fill or reassign rows, then reopen the list or refill the form.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;

public partial class W_JPD24 : VO.DataWindow {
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
    /// Edit controls that the form's values pass through: Naplnjpd24 loads each one from a server
    /// row, PrepocetDane recomputes the totals among them, and Updjpd24 reads each one back into
    /// its update statement, so a control added to one of these methods must be added to the others
    /// too.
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
    /// The window whose server the commands step through and write to: the window itself in the
    /// list role, the list passed as uExtra in the edit-form role. Only PostInit sets it, and tests
    /// of oAktBrowser != this tell the two roles apart.
    /// </summary>
    protected object oAktBrowser;
    protected __Usual P_TmstFormy;	// the row the edit form shows (its fill): its OK writes it, wherever the list stands since
    /// <summary>
    /// Set by PreValidate in the edit form and cleared once Updjpd24 or OK has written the row.
    /// While it is true, _Dopredu and _Späť save before they step, Opustiť asks before it discards,
    /// and Updjpd24 may write a journal entry.
    /// </summary>
    protected bool BolaZmena;

    /// <summary>
    /// Values for VO.TextBox.Type and for comparing the result of Show(); every yes/no prompt here
    /// goes on only when Show returns IdYes.
    /// </summary>
    private const int BoxYesNoQuestion = 36;
    private const int IdYes = 6;

    /// <summary>
    /// Wraps any object in __Usual so it can be passed to the late-bound helpers below and to the
    /// runtime's untyped parameters.
    /// </summary>
    private static __Usual U(object value) {
        return new __Usual(value);
    }

    /// <summary>
    /// Reads a property or instance variable by its name at run time, so a misspelt name only fails
    /// when that line runs, never at compile time.
    /// </summary>
    private static __Usual LateGet(object target, string name) {
        return Rt.IVarGet(target, name);
    }

    private static __Usual LateGet(__Usual target, string name) {
        return Rt.IVarGet(__Usual.ToObject(target), name);
    }

    /// <summary>
    /// Sets a property by its name at run time; StavRiadok uses it to write the caption of
    /// whichever window it is given.
    /// </summary>
    private static void LatePut(__Usual target, string name, __Usual value) {
        Rt.IVarPut(__Usual.ToObject(target), name, value);
    }

    /// <summary>
    /// Calls a method by its name with the given arguments and returns its result as __Usual;
    /// callers cast that result to bool where they branch on success.
    /// </summary>
    private static __Usual LateSend(__Usual target, string method, params __Usual[] args) {
        return Rt.__InternalSend(target, method, args);
    }

    /// <summary>
    /// Doubles every single quote so the text can sit inside a '...' SQL literal, for example a'b
    /// becomes a''b; a null string gives an empty string instead of throwing.
    /// </summary>
    private static string SqlEscape(string text) {
        return text == null ? "" : text.Replace("'", "''");
    }

    /// <summary>
    /// Each of the following properties reads or writes the field of the matching symbol in the
    /// current record of the window's server through FIELDGET and FIELDPUT, so they give named,
    /// late-bindable access to the current row and hold no state of their own.
    /// </summary>
    public virtual __Usual Dat_jpd {
        get {
            return FIELDGET((__Usual)FormSymbols._dat_jpd);
        } set { FIELDPUT((__Usual)FormSymbols._dat_jpd, value);
        }
    }
    
    public virtual __Usual davkaHot {
        get {
            return FIELDGET((__Usual)FormSymbols._davkahot);
        } set { FIELDPUT((__Usual)FormSymbols._davkahot, value);
        }
    }
    
    public virtual __Usual davkaIne {
        get {
            return FIELDGET((__Usual)FormSymbols._davkaine);
        } set { FIELDPUT((__Usual)FormSymbols._davkaine, value);
        }
    }
    
    public virtual __Usual davkaNajom {
        get {
            return FIELDGET((__Usual)FormSymbols._davkanajom);
        } set { FIELDPUT((__Usual)FormSymbols._davkanajom, value);
        }
    }
    
    public virtual __Usual davkaspolu {
        get {
            return FIELDGET((__Usual)FormSymbols._davkaspolu);
        } set { FIELDPUT((__Usual)FormSymbols._davkaspolu, value);
        }
    }
    
    public virtual __Usual davkaStravovanie {
        get {
            return FIELDGET((__Usual)FormSymbols._davkastravovanie);
        } set { FIELDPUT((__Usual)FormSymbols._davkastravovanie, value);
        }
    }
    
    public virtual __Usual davkaTovar {
        get {
            return FIELDGET((__Usual)FormSymbols._davkatovar);
        } set { FIELDPUT((__Usual)FormSymbols._davkatovar, value);
        }
    }
    
    public virtual __Usual davkaUcet {
        get {
            return FIELDGET((__Usual)FormSymbols._davkaucet);
        } set { FIELDPUT((__Usual)FormSymbols._davkaucet, value);
        }
    }
    
    public virtual __Usual free1 {
        get {
            return FIELDGET((__Usual)FormSymbols._free1);
        } set { FIELDPUT((__Usual)FormSymbols._free1, value);
        }
    }
    
    public virtual __Usual free2 {
        get {
            return FIELDGET((__Usual)FormSymbols._free2);
        } set { FIELDPUT((__Usual)FormSymbols._free2, value);
        }
    }
    
    public virtual __Usual Ks {
        get {
            return FIELDGET((__Usual)FormSymbols._ks);
        } set { FIELDPUT((__Usual)FormSymbols._ks, value);
        }
    }
    
    public virtual __Usual p_dan {
        get {
            return FIELDGET((__Usual)FormSymbols._p_dan);
        } set { FIELDPUT((__Usual)FormSymbols._p_dan, value);
        }
    }
    
    public virtual __Usual PocetOsob {
        get {
            return FIELDGET((__Usual)FormSymbols._pocetosob);
        } set { FIELDPUT((__Usual)FormSymbols._pocetosob, value);
        }
    }
    
    public virtual __Usual pokuty {
        get {
            return FIELDGET((__Usual)FormSymbols._pokuty);
        } set { FIELDPUT((__Usual)FormSymbols._pokuty, value);
        }
    }
    
    public virtual __Usual pozn {
        get {
            return FIELDGET((__Usual)FormSymbols._pozn);
        } set { FIELDPUT((__Usual)FormSymbols._pozn, value);
        }
    }
    
    public virtual __Usual prav {
        get {
            return FIELDGET((__Usual)FormSymbols._prav);
        } set { FIELDPUT((__Usual)FormSymbols._prav, value);
        }
    }
    
    public virtual __Usual Pravoplatnost {
        get {
            return FIELDGET((__Usual)FormSymbols._pravoplatnost);
        } set { FIELDPUT((__Usual)FormSymbols._pravoplatnost, value);
        }
    }
    
    public virtual __Usual PRIEZVISKO {
        get {
            return FIELDGET((__Usual)FormSymbols._priezvisko);
        } set { FIELDPUT((__Usual)FormSymbols._priezvisko, value);
        }
    }
    
    public virtual __Usual RODCIS {
        get {
            return FIELDGET((__Usual)FormSymbols._rodcis);
        } set { FIELDPUT((__Usual)FormSymbols._rodcis, value);
        }
    }
    
    public virtual __Usual RODCIS1 {
        get {
            return FIELDGET((__Usual)FormSymbols._rodcis1);
        } set { FIELDPUT((__Usual)FormSymbols._rodcis1, value);
        }
    }
    
    public virtual __Usual Rozhodnutie {
        get {
            return FIELDGET((__Usual)FormSymbols._rozhodnutie);
        } set { FIELDPUT((__Usual)FormSymbols._rozhodnutie, value);
        }
    }
    
    public virtual __Usual specifikacia {
        get {
            return FIELDGET((__Usual)FormSymbols._specifikacia);
        } set { FIELDPUT((__Usual)FormSymbols._specifikacia, value);
        }
    }
    
    public virtual __Usual spolu {
        get {
            return FIELDGET((__Usual)FormSymbols._spolu);
        } set { FIELDPUT((__Usual)FormSymbols._spolu, value);
        }
    }
    
    public virtual __Usual stav {
        get {
            return FIELDGET((__Usual)FormSymbols._stav);
        } set { FIELDPUT((__Usual)FormSymbols._stav, value);
        }
    }
    
    public virtual __Usual uhrp_dan {
        get {
            return FIELDGET((__Usual)FormSymbols._uhrp_dan);
        } set { FIELDPUT((__Usual)FormSymbols._uhrp_dan, value);
        }
    }
    
    public virtual __Usual uhrpok {
        get {
            return FIELDGET((__Usual)FormSymbols._uhrpok);
        } set { FIELDPUT((__Usual)FormSymbols._uhrpok, value);
        }
    }
    
    public virtual __Usual vybavuje {
        get {
            return FIELDGET((__Usual)FormSymbols._vybavuje);
        } set { FIELDPUT((__Usual)FormSymbols._vybavuje, value);
        }
    }
    
    public virtual __Usual ZaklCislo {
        get {
            return FIELDGET((__Usual)FormSymbols._zaklcislo);
        } set { FIELDPUT((__Usual)FormSymbols._zaklcislo, value);
        }
    }
    
    public virtual __Usual zamestnanie {
        get {
            return FIELDGET((__Usual)FormSymbols._zamestnanie);
        } set { FIELDPUT((__Usual)FormSymbols._zamestnanie, value);
        }
    }
    
    public virtual __Usual ztohodeti {
        get {
            return FIELDGET((__Usual)FormSymbols._ztohodeti);
        } set { FIELDPUT((__Usual)FormSymbols._ztohodeti, value);
        }
    }
    
    public virtual __Usual zvysp_dan {
        get {
            return FIELDGET((__Usual)FormSymbols._zvysp_dan);
        } set { FIELDPUT((__Usual)FormSymbols._zvysp_dan, value);
        }
    }
    
    public virtual __Usual zvyspok {
        get {
            return FIELDGET((__Usual)FormSymbols._zvyspok);
        } set { FIELDPUT((__Usual)FormSymbols._zvyspok, value);
        }
    }
    
    /// <summary>
    /// Steps the edit form one row forward in its list. Unsaved edits are written first, because
    /// Naplnjpd24 afterwards overwrites every control with the next row's values.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Dopredu(params __Usual[] x) {
        // Both sides are read from the list's server; on the last record (RECNO equal to RECCOUNT)
        // the whole step is skipped and the form stays as it is.
        if (LateGet(LateGet(oAktBrowser, "server"), "RECNO") != LateGet(LateGet(oAktBrowser, "server"), "RECCOUNT")) {
            LateSend(U(Global.Functions.oHodinyOkno), "Info", "     >>", " ");
            // Only rows changed since the last write are saved; after the save, menu item 14181 is
            // disabled.
            if (BolaZmena) {
                Updjpd24();
                LateSend(this.Menu, "DisableItem", 14181);
            }
            LateSend(LateGet(oAktBrowser, "server"), "skip");
            LateSend(U(Global.Functions.oHodinyOkno), "hide");
            // The controls are refilled from the list's new current row, which also moves
            // P_TmstFormy to it, and then the list's caption shows the new position.
            Naplnjpd24();
            StavRiadok(U(oAktBrowser));
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Späť(params __Usual[] x) {
        if (LateGet(LateGet(oAktBrowser, "server"), "RECCOUNT") != 1) {
            LateSend(U(Global.Functions.oHodinyOkno), "Info", "     <<", " ");
            if (BolaZmena) {
                Updjpd24();
                LateSend(this.Menu, "DisableItem", 14182);
            }
            LateSend(LateGet(oAktBrowser, "server"), "skip", -1);
            LateSend(U(Global.Functions.oHodinyOkno), "hide");
            Naplnjpd24();
            StavRiadok(U(oAktBrowser));
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Enablejpd24(params __Usual[] x) {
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
    [XSharp.Internal.ClipperCallingConvention(new string[] { "Upd" })]
    public virtual __Usual Kontrola(params __Usual[] x) {
        __Usual Upd = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        __Usual nPom1 = 0;
        __Usual nPom2 = 0;
        __Usual SQLS = LateGet(LateGet(oAktBrowser, "server"), "SQLString");
        // The title joins the table name with the label for a full recomputation or for a check,
        // depending on Upd; it heads the progress window and the report.
        __Usual cTitle = Global.Functions.G_FORMAT[0] + (__Usual)"-" + (__Usual)((bool)Upd ? "Celkový prepočet" : "Kontrola prepočtu");
        __Usual cRet = "";
        // A separate select over the list's SQL string, so the loop moves its own cursor and never
        // the list server's record pointer.
        VO.SQLSelect oSQLSel = new VO.SQLSelect(SQLS, U(Global.Functions.oSpojenie1));
        oSQLSel.Execute();
        // When ShowSelError_xide returns false, the method stops before the loop, without a report
        // or a message of its own.
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, U(oSQLSel))) {
            return __Usual._NIL;
        }
        while (!(bool)oSQLSel.EoF) {
            Naplnjpd24(U(oSQLSel));
            // The stored tax is taken before PrepocetDane overwrites oDCp_dan; this ordering is
            // what allows the stored and the recomputed value to be compared.
            nPom1 = oDCp_dan.Value;
            nPom2 = PrepocetDane();
            // Progress shows the select's record number and the newly computed tax for each row.
            Global.Functions.oInfoOkno.info(Rt.Str(oSQLSel.RecNo) + "/" + Rt.Str(nPom2), cTitle);
            if ((bool)Upd) {
                // The select itself is passed as the server, so the update's where uses that row's
                // tmst and its p_dan comparison uses the select's stored value, not the list's
                // current row.
                Updjpd24(U(oSQLSel));
            }else {
                // Each differing row adds one line: rodcis printed in five characters (123 becomes
                // "  123") followed by the stored and the new tax, separated by a slash.
                if (nPom1 != oDCp_dan.Value) {
                    cRet = cRet + (__Usual)("V.symbol=" + Rt.Str(oSQLSel.FIELDGET((__Usual)FormSymbols._rodcis), 5) + " Pov.daň/Nová daň:" + Rt.Str(nPom1) + "/" + Rt.Str(oDCp_dan.Value));
                    cRet = cRet + (__Usual)"\r\n";
                }
            }
            oSQLSel.Skip();
        }
        oSQLSel.Close();
        Global.Functions.oInfoOkno.Hide();
        if ((bool)Upd) {
            UTILDZN.Functions.OZT(cTitle, "Koniec");
        }else {
            // A non-empty report gets "$$$" appended and the title plus CR LF prepended, is
            // written to kontrola.txt in G_TEMP_TXT and then opened. With no differences only a
            // "bez závad" line is written, a message is shown and the method returns without
            // opening the file.
            if (Rt.Len(cRet) != 0) {
                cRet = cRet + (__Usual)"$$$";
                cRet = cTitle + (__Usual)"\r" + (__Usual)"\n" + cRet;
                Core.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", (string)cRet);
            }else {
                cRet = cTitle + (__Usual)"-bez závad$$$";
                UTILDZN.Functions.OZT("Kontrola", "Bez závad");
                Core.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", (string)cRet);
                return __Usual._NIL;
            }
            UTILDZN.Functions.FileOpen(Global.Functions.G_TEMP_TXT + "\\kontrola.txt");
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxSelect(params __Usual[] x) {
        __Usual oControlEvent = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        base.ListBoxSelect(oControlEvent);
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pserver" })]
    public virtual __Usual Naplnjpd24(params __Usual[] x) {
        __Usual pServer = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        if (Rt.IsNil(pServer)) {
            pServer = LateGet(oAktBrowser, "server");
        }
        // P_TmstFormy is read from the same server as the values, so it always names the row whose
        // values the controls now hold.
        P_TmstFormy = LateGet(pServer, "tmst");
        oDCRODCIS.Value = LateGet(pServer, "rodcis");
        oDCRODCIS1.Value = LateGet(pServer, "rodcis1");
        oDCPRIEZVISKO.Value = LateGet(pServer, "priezvisko");
        oDCKs.Value = LateGet(pServer, "ks");
        oDCprav.Value = LateGet(pServer, "prav");
        oDCzamestnanie.Value = LateGet(pServer, "zamestnanie");
        oDCstav.Value = LateGet(pServer, "stav");
        oDCDat_jpd.Value = LateGet(pServer, "Dat_jpd");
        oDCRozhodnutie.Value = Core.AllTrim((string)LateGet(pServer, "rozhodnutie"));
        oDCZaklCislo.Value = LateGet(pServer, "ZaklCislo");
        oDCPravoplatnost.Value = Core.AllTrim((string)LateGet(pServer, "pravoplatnost"));
        oDCPocetOsob.Value = LateGet(pServer, "pocetosob");
        oDCztohodeti.Value = LateGet(pServer, "ztohodeti");
        oDCvybavuje.Value = Core.AllTrim((string)LateGet(pServer, "vybavuje"));
        oDCspecifikacia.Value = Core.AllTrim((string)LateGet(pServer, "Specifikacia"));
        oDCdavkaHot.Value = LateGet(pServer, "davkaHot");
        oDCdavkaUcet.Value = LateGet(pServer, "davkaUcet");
        oDCdavkaTovar.Value = LateGet(pServer, "davkaTovar");
        oDCdavkaStravovanie.Value = LateGet(pServer, "davkaStravovanie");
        oDCdavkaNajom.Value = LateGet(pServer, "davkaNajom");
        oDCdavkaIne.Value = LateGet(pServer, "davkaIne");
        oDCdavkaspolu.Value = LateGet(pServer, "davkaspolu");
        oDCp_dan.Value = LateGet(pServer, "p_dan");
        oDCpozn.Value = Core.AllTrim((string)LateGet(pServer, "pozn"));
        oDCpokuty.Value = LateGet(pServer, "pokuty");
        oDCuhrp_dan.Value = LateGet(pServer, "uhrp_dan");
        oDCspolu.Value = LateGet(pServer, "spolu");
        oDCuhrpok.Value = LateGet(pServer, "uhrpok");
        oDCzvysp_dan.Value = LateGet(pServer, "zvysp_dan");
        oDCzvyspok.Value = LateGet(pServer, "zvyspok");
        oDCfree1.Value = Core.AllTrim((string)LateGet(pServer, "free1"));
        oDCfree2.Value = LateGet(pServer, "free2");
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] x) {
        UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// a Nová veta made from this form moved the list to the new row
        // nRecNo is read after SP4_ReOpenNaRiadokFormy has put the list back on the shown row, so
        // the reopened list lands on the row just written.
        __Usual nRecNo = LateGet(LateGet(oAktBrowser, "server"), "RECNO");
        // Pravoplatnost is read as month in characters 1-2 and year in characters 4-5, for example
        // "07.16" gives month 7 and year 16. Non-numeric text gives 0 from Val, so an empty month
        // is refused.
        int nMesiac = (int)Rt.Val(Rt.SubStr(oDCPravoplatnost.CurrentText, 1, 2));
        int nRok = (int)Rt.Val(Rt.SubStr(oDCPravoplatnost.CurrentText, 4, 2));
        if (nMesiac > 12 || nMesiac < 1) {
            UTILDZN.Functions.OZT((__Usual)"Právoplatnosť:" + oDCPravoplatnost.CurrentText, "Neplatný zadaný mesiac");
        }else {
            // The year may be at most the number formed by the third and fourth characters of
            // G_ROK: with G_ROK ending in 15, "07.16" is refused and "07.15" passes.
            if ((__Usual)nRok > Rt.Val(Rt.SubStr(Global.Functions.G_ROK, 3, 2)) || nRok < 0) {
                UTILDZN.Functions.OZT((__Usual)"Právoplatnosť:" + oDCPravoplatnost.CurrentText, "Neplatný zadaný rok");
            }else {
                // Specification N with a positive total benefit is refused; a zero total passes.
                if (__Usual.__InexactEquals(oDCspecifikacia.Value, "N") && oDCdavkaspolu.Value > 0) {
                    UTILDZN.Functions.OZT("Chyba", "Pre špecifikáciu N-Nepriznaná nemôže byť zadaná suma dávky");
                }else {
                    LateSend(U(Global.Functions.oHodinyOkno), "Info", "OK", LateGet(LateGet(oAktBrowser, "server"), "Name"));
                    // On a failed write Updjpd24 has already rolled back; the form stays open so
                    // the edits are not lost.
                    if (!(bool)Updjpd24()) {
                        LateSend(U(Global.Functions.oHodinyOkno), "hide");
                        return __Usual._NIL;
                    }
                    LateSend(U(Global.Functions.oHodinyOkno), "hide");
                    // BolaZmena is cleared before EndWindow, so nothing later treats the closed
                    // form as having unsaved edits.
                    BolaZmena = false;
                    EndWindow();
                    UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(oAktBrowser));
                }
            }
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] x) {
        __Usual nRecNo = LateGet(LateGet(oAktBrowser, "server"), "RECNO");
        if (BolaZmena) {
            VO.TextBox oBox = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oBox.Type = BoxYesNoQuestion;
            if (oBox.Show() == (__Usual)IdYes) {
                LateSend(this.Owner, "Rollback");
            }else {
                return __Usual._NIL;
            }
        }
        EndWindow(true);
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(oAktBrowser));
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x) {
        __Usual uExtra = (x == null || x.Length < 4) ? __Usual._NIL : x[3];
        if (Rt.IsNil(uExtra)) {
            LateSend(Browser, "SetStandardStyle", 0);
            this.Menu = U(new Z_UPDATEMENU());
            oAktBrowser = this;	// the list is the browser its own form view's commands (Opustiť, the steps) work on
        }else {
            // The edit form gets a grey background, form view, the payment menu and the caption
            // "[Soc.dávky-oprava]". PreValidate and MouseButtonDoubleClick recognise the edit form
            // by that caption, so it must stay in step with them.
            this.Background = U(new VO.Brush(U(new VO.Color(190, 190, 190))));
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs((__Usual)FormSymbols._formview);
            this.Menu = U(new PaymentMenu());
            this.Caption = "[Soc.dávky-oprava]";
            // Filled only after oAktBrowser is set, because Naplnjpd24 reads that window's server
            // by default.
            Naplnjpd24();
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] x) {
        oDCp_dan.Value = UTILDZN.Functions.EuroOdsekni(oDCdavkaHot.Value + oDCdavkaUcet.Value + oDCdavkaTovar.Value + oDCdavkaStravovanie.Value + oDCdavkaNajom.Value + oDCdavkaIne.Value + oDCpokuty.Value);
        oDCdavkaspolu.Value = oDCp_dan.Value;
        oDCzvysp_dan.Value = oDCp_dan.Value - oDCuhrp_dan.Value;
        oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(oDCzvysp_dan.Value);
        return oDCp_dan.Value;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] x) {
        base.PreValidate();
        if (__Usual.__InexactEquals(this.Caption, "[Soc.dávky-oprava]")) {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) {
        LateSend(U(Global.Functions.oHodinyOkno), "Info", Global.Functions.G_FORMAT[0], "Nová veta");
        if (UTILDZN.Functions.NovaVetaZoznamu(this, n => Z04_Pribevex.Functions.InsJPD24(n)).Length == 0) {
            return __Usual._NIL;
        }
        Rôzne_Oprava();
        LateSend(U(Global.Functions.oHodinyOkno), "hide");
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] x) {
        if ((bool)LateGet(Server, "BOF") && (bool)LateGet(Server, "EOF")) {
            UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        W_JPD24 oNavrat = new W_JPD24(this.Owner, __Usual._NIL, __Usual._NIL, U(this));
        oNavrat.Size = U(Global.Functions.G_POPL_SIZE);
        oNavrat.Origin = U(new VO.Point(1, 1));
        oNavrat.Show();
        oNavrat.Enablejpd24();
        // StavRiadok is given this list, so it is the list's caption that gets the record
        // position, not the form's.
        oNavrat.StavRiadok(U(this));
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual Updjpd24(params __Usual[] x) {
        __Usual pServer = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        string SQLs = "";
        if (Rt.IsNil(pServer)) {
            pServer = LateGet(oAktBrowser, "server");
        }
        // The stored p_dan is compared with the control before the write, so the journal later
        // records only real changes of the tax.
        bool bRefreshPoplatokD = LateGet(pServer, "p_dan") != oDCp_dan.Value;
        SQLs = (string)((__Usual)"update " + Global.Functions.G_FORMAT[0] + (__Usual)" set rodcis=" + Core.AllTrim(Rt.Str(oDCRODCIS.Value)));
        SQLs = SQLs + ",rodcis1=" + Core.AllTrim(Rt.Str(oDCRODCIS1.Value));
        SQLs = SQLs + ",priezvisko='" + SqlEscape(Core.AllTrim((string)oDCPRIEZVISKO.Value));
        SQLs = SQLs + "',ks='" + SqlEscape(Core.AllTrim((string)oDCKs.Value));
        // The logical is written as the text .T. or .F. inside quotes.
        SQLs = SQLs + "',prav='" + ((bool)oDCprav.Value ? ".T." : ".F.");
        SQLs = SQLs + "',zamestnanie='" + SqlEscape(Core.AllTrim((string)oDCzamestnanie.Value));
        SQLs = SQLs + "',stav='" + SqlEscape(Core.AllTrim((string)oDCstav.Value));
        // An empty date is written as ten spaces; any other date is written in the text form
        // produced by DToC.
        if ((__Date)oDCDat_jpd.Value == __Date.NullDate()) {
            SQLs = SQLs + "',Dat_jpd='" + Core.Space(10u);
        }else {
            SQLs = SQLs + "',Dat_jpd='" + Rt.DToC((__Date)oDCDat_jpd.Value);
        }
        SQLs = SQLs + "',rozhodnutie='" + SqlEscape(Core.AllTrim((string)oDCRozhodnutie.Value));
        // Numbers are formatted with Str at a fixed width and two decimals, trimmed, and any comma
        // is turned into a dot, so the SQL always sees a dot as the decimal separator. For example
        // 12.5 becomes "12.50". Width 6 holds up to 999.99, width 8 up to 99999.99, and width 13
        // larger sums.
        SQLs = SQLs + "',ZaklCislo='" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCZaklCislo.Value, 6, 2)), ",", ".");
        SQLs = SQLs + "',pravoplatnost='" + SqlEscape((string)Rt.StrTran(Core.AllTrim((string)oDCPravoplatnost.Value), ",", "."));
        SQLs = SQLs + "',pocetosob=" + Core.AllTrim(Rt.Str(oDCPocetOsob.Value));
        SQLs = SQLs + ",ztohodeti=" + Core.AllTrim(Rt.Str(oDCztohodeti.Value));
        SQLs = SQLs + ",vybavuje='" + SqlEscape(Core.AllTrim((string)oDCvybavuje.Value));
        SQLs = SQLs + "',Specifikacia='" + SqlEscape(Core.AllTrim((string)oDCspecifikacia.Value));
        SQLs = SQLs + "',davkaHot=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaHot.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",davkaUcet=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaUcet.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",davkaTovar=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaTovar.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",davkaStravovanie=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaStravovanie.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",davkaNajom=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaNajom.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",davkaIne=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaIne.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",pokuty=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCpokuty.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",davkaSpolu=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCdavkaspolu.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",pozn='" + SqlEscape(Core.AllTrim((string)oDCpozn.Value));
        SQLs = SQLs + "',p_dan=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCp_dan.Value, 8, 2)), ",", ".");
        SQLs = SQLs + ",uhrp_dan=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
        SQLs = SQLs + ",spolu=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCspolu.Value, 13, 2)), ",", ".");
        SQLs = SQLs + ",uhrpok=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCuhrpok.Value, 13, 2)), ",", ".");
        SQLs = SQLs + ",zvysp_dan=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
        SQLs = SQLs + ",zvyspok=" + (string)Rt.StrTran(Core.AllTrim(Rt.Str(oDCzvyspok.Value, 13, 2)), ",", ".");
        // The row is chosen by tmst alone, so in Kontrola it is the select's current row and
        // otherwise the list's current row.
        SQLs = SQLs + " where tmst='" + (string)LateGet(pServer, "tmst") + "'";
        if (!(bool)LateSend(this.Owner, "StmtExec", SQLs)) {
            LateSend(this.Owner, "Rollback");
            return false;
        }
        // A journal entry is sent only when the form was changed and the tax differs. It passes
        // tmst, CCODE, rodcis, the codes U and M, the table name, the new p_dan and the old p_dan.
        if (BolaZmena) {
            if (bRefreshPoplatokD) {
                LateSend(this.Owner, "P_Zurnal", LateGet(pServer, "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", Global.Functions.G_FORMAT[0], oDCp_dan.Value, __Usual._NIL, LateGet(pServer, "p_dan"));
            }
            BolaZmena = false;
        }
        LateSend(this.Owner, "Commit");
        return true;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] x) {
        W_JPD24 oNavrat = new W_JPD24(this.Owner, __Usual._NIL, __Usual._NIL, U(this));
        oNavrat.Size = U(Global.Functions.G_POPL_SIZE);
        oNavrat.Origin = U(new VO.Point(1, 1));
        LateSend(U(oNavrat), "CelkPrepocet", LateGet(Server, "SQLString"));
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(this));
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] x) {
        W_JPD24 oNavrat = new W_JPD24(this.Owner, __Usual._NIL, __Usual._NIL, U(this));
        oNavrat.Size = U(Global.Functions.G_POPL_SIZE);
        oNavrat.Origin = U(new VO.Point(1, 1));
        LateSend(U(oNavrat), "CelkPrepocet", LateGet(Server, "SQLString"), true);
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(this));
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] x) {
        PoplZmenaVlastnika(oDCRODCIS.Value);
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] x) {
        __Usual pp = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        if (Rt.IsNil(pp)) {
            pp = U(this);
        }
        int nRow = (int)Core.At("[", (string)LateGet(pp, "Caption"));
        int nEnd = (int)Core.At("]", (string)LateGet(pp, "Caption"));
        if (nRow == 0 || nEnd == 0) {
            LateSend(U(Global.Functions.oShellOkno), "WarningMessage", "StavRiadok", LateGet(pp, "Caption") + (__Usual)"-caption nemá tvar [...]");
            return __Usual._NIL;
        }
        // At is 1-based, so the length nEnd-nRow+1 takes both brackets: "[ABC] x" gives nRow 1,
        // nEnd 5 and "[ABC]".
        string cText = Rt.SubStr(LateGet(pp, "Caption"), nRow, nEnd - nRow + 1);
        cText = cText + "  Veta:" + Core.AllTrim(Rt.Str(LateGet(LateGet(pp, "server"), "RecNo"), 6));
        cText = cText + "/";
        cText = cText + Core.AllTrim(Rt.Str(LateGet(LateGet(pp, "server"), "RecCount"), 6));
        if (Rt.Len(Global.Functions.UnicavoFilter) != 0) {
            cText = cText + " Filter:" + Global.Functions.UnicavoFilter;
        }
        if (Rt.Len(Global.Functions.SQL_BYORDER) != 0) {
            cText = cText + " Index:" + Global.Functions.SQL_BYORDER;
        }
        LatePut(pp, "Caption", cText);
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pov_rodcis" })]
    public virtual __Usual PoplZmenaVlastnika(params __Usual[] x) {
        int nRecno = 0;
        int nHodnota = 0;
        string cnov_priez = "";
        string cnov_prav = "";
        int cReccount;
        int nov_rec;
        string cSQL = "";
        string cP1 = "";
        string cP0 = "";
        // The record count is taken before the change; with one row in the list, the list closes
        // afterwards through _Návrat.
        cReccount = (int)LateGet(Server, "RecCount");
        Dialog oDialog = new Dialog(U(this));
        oDialog.Origin = U(new VO.Point(70, 65));
        oDialog.Show();
        // An empty payer number from the dialog ends the method with nothing changed.
        if (Rt.Empty(oDialog.P_RODCIS)) {
            return __Usual._NIL;
        }
        nov_rec = (int)oDialog.P_RODCIS;
        cSQL = "select priezvisko,prav from evidpopl where rodcis=" + Rt.Str(nov_rec);
        cSQL = (string)((__Usual)cSQL + ((__Usual)(" and rodcis in (select rodcis from " + Global.Functions.G_DBESKRATKA + " where ks='") + Global.Functions.G_INDKS[0] + (__Usual)"')"));
        VO.SQLSelect oSelServer = new VO.SQLSelect(cSQL, U(Global.Functions.oSpojenie1));
        oSelServer.Execute();
        UTILDZN.Functions.ShowSelError_xide(false, false, U(oSelServer));
        // A select at both BOF and EOF found no matching payer, so the method warns and stops
        // before any write.
        if ((bool)oSelServer.BoF && (bool)oSelServer.EoF) {
            LateSend(U(Global.Functions.oShellOkno), "WarningMessage", Rt.Str(nov_rec, 5), (__Usual)"Var.symbol neexistuje v poplatku" + Global.Functions.G_FORMAT[0]);
            oSelServer.Close();
            return __Usual._NIL;
        }
        cnov_priez = (string)oSelServer.FIELDGET((__Usual)FormSymbols._priezvisko);
        cnov_prav = (string)oSelServer.FIELDGET((__Usual)FormSymbols._prav);
        oSelServer.Close();
        cP1 = (string)LateGet(Server, "tmst");
        // cP0 is the first 21 characters of the row's tmst followed by 111, or by 222 when that
        // would equal the tmst itself, so cP0 always differs from cP1.
        cP0 = Core.Left(cP1, 21u) + "111";
        if (Rt.__StringEquals(cP0, cP1)) {
            cP0 = Core.Left(cP1, 21u) + "222";
        }
        // Only for one product version with the ODPADY table: the street id and the lozkokap value
        // of the row with this tmst are read, and the user must confirm the transfer before
        // anything is written.
        if (Rt.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY")) {
            nHodnota = (int)LateGet(Server, "id_ulica");
            nRecno = (int)UTILDZN.Functions.SelectValueNumeric("ODPADY" + Global.Functions.G_ROK, "lozkokap", "tmst='" + cP1 + "'");
            if (!(bool)UTILDZN.Functions.OznamOtazka("Prevod nádoby", "Chceš naozaj preniesť nádobu " + Core.AllTrim(Rt.Str(nRecno)) + " na poplatníka " + Core.AllTrim(Rt.Str(nov_rec)) + "/" + Core.AllTrim(cnov_priez) + " ? ")) {
                return __Usual._NIL;
            }
        }
        cSQL = (string)((__Usual)"update " + Global.Functions.G_FORMAT[0] + (__Usual)" set rodcis=" + Core.AllTrim(Rt.Str(nov_rec)));
        cSQL = cSQL + ",priezvisko='" + SqlEscape(cnov_priez) + "'";
        cSQL = cSQL + ",prav='" + cnov_prav + "'";
        // The new rodcis1 is one above the highest rodcis1 among the new payer's rows, or 0 when
        // the payer has none: existing values 0 and 1 give 2.
        cSQL = (string)((__Usual)cSQL + ((__Usual)",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + Global.Functions.G_FORMAT[0] + (__Usual)" where rodcis=" + Core.AllTrim(Rt.Str(nov_rec)) + (__Usual)")"));
        cSQL = cSQL + " where tmst='" + (string)LateGet(Server, "tmst") + "'";
        if (!(bool)LateSend(U(Global.Functions.oShellOkno), "StmtExec", cSQL)) {
            LateSend(U(Global.Functions.oShellOkno), "Rollback");
            return false;
        }
        // In that version, rows of the linked tables that pointed at this row's tmst are moved to
        // cP0, and the matching container and property rows get stav Z, all before the single
        // Commit below.
        if (Rt.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY")) {
            UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY1", "tmstOdpady='" + cP0 + "'", "tmstOdpady='" + cP1 + "'", true);
            UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY", "stav='Z'", "IdOdpadovaNadoba=" + Core.AllTrim(Rt.Str(nRecno)), true);
            UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI1", "tmstOdpady='" + cP0 + "'", "tmstOdpady='" + cP1 + "'", true);
            UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI", "stav='Z'", "IdNehnutelnost=" + Core.AllTrim(Rt.Str(nHodnota)), true);
        }
        // The journal entry passes the row's tmst, CCODE, the rodcis read from Server, the codes U
        // and Z, the table name and the new payer number.
        LateSend(U(Global.Functions.oShellOkno), "P_Zurnal", LateGet(Server, "tmst"), Global.Functions.CCODE, LateGet(Server, "rodcis"), "U", "Z", Global.Functions.G_FORMAT[0], nov_rec);
        LateSend(U(Global.Functions.oShellOkno), "Commit");
        // The one-row list closes itself; an edit form, or a list that still has rows, has the
        // list reopened instead.
        if (cReccount == 1 && oAktBrowser == this) {
            _Návrat();
        }else {
            if (oAktBrowser != this) EndWindow(true);	// run from the edit form: it closes without writing (as its Opustiť does), its list (the form's server) shows the payer's remaining rows
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(this));
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] x) {
        __Usual pPocet = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        UTILDZN.Functions.F_Návrat(pPocet, U(this));
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] x) {
        bool lbrowse = (__Symbol)CurrentView == FormSymbols._browseview;
        if (Core.At("oprava", (string)this.Caption) < 1u) {
            if (!lbrowse) {
                Rôzne_Riadok();
            }else {
                Rôzne_Obraz();
            }
        }
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x) {
        UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// from the edit form: the row it shows, where a Nová veta made from it moved the list away
        // The record number, record count, rodcis and p_dan are all read before the delete,
        // because the journal and the reopen position need the values of the row that is about to
        // go.
        __Usual NRecno = LateGet(Server, "RECNO");
        string cP3 = "";
        __Usual rodcis = LateGet(Server, "rodcis");
        __Usual p_dan = LateGet(Server, "p_dan");
        string cP1 = "";
        string cP0 = "";
        __Usual NRecCount = LateGet(Server, "reccount");
        VO.TextBox cMenuItem = new VO.TextBox(this.Owner, "Vymazanie", "Skutocne chceš vymazať ?");
        cMenuItem.Type = BoxYesNoQuestion;
        if (cMenuItem.Show() != (__Usual)IdYes) {
            return __Usual._NIL;
        }
        LateSend(U(Global.Functions.oHodinyOkno), "Info", Global.Functions.G_FORMAT[0], "Vymazanie vety");
        cP1 = (string)LateGet(Server, "tmst");
        if (NRecno == NRecCount) {
            cP0 = "EOF";
        }else {
            // Steps forward only to read the next row's tmst and then steps back, so the delete
            // still targets cP1. If the step reaches EOF, cP0 stays empty.
            LateSend(Server, "skip");
            if (!(bool)LateGet(Server, "EOF")) {
                cP0 = (string)LateGet(Server, "tmst");
                LateSend(Server, "skip", -1);
            }
        }
        cP3 = (string)((__Usual)"delete from " + Global.Functions.G_FORMAT[0] + (__Usual)" where tmst='" + cP1 + "'");
        if (!(bool)LateSend(this.Owner, "StmtExec", cP3)) {
            LateSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        // The count is reduced locally instead of being reread, and its zero value decides between
        // closing and reopening.
        NRecCount = NRecCount - 1;
        LateSend(this.Owner, "P_Zurnal", cP1, Global.Functions.CCODE, rodcis, "V", "M", Global.Functions.G_FORMAT[0], 0, __Usual._NIL, p_dan);
        LateSend(this.Owner, "Commit");
        if (NRecCount == 0) {
            LateSend(U(Global.Functions.oHodinyOkno), "hide");
            _Návrat(-1);
            return __Usual._NIL;
        }else {
            LateSend(U(Global.Functions.oHodinyOkno), "hide");
            // The list is reopened positioned on cP0, the saved neighbour row.
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cP0, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(this));
            if (oAktBrowser != this) Naplnjpd24();	// the edit form shows the record moved to (its OK writes what it shows there)
            return U(this);
        }
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Obraz(params __Usual[] x) {
        ViewAs((__Usual)FormSymbols._formview);
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Riadok(params __Usual[] x) {
        if (Global.Functions.G_DANZNEHN) {
            LateSend(U(Global.Functions.oInfoKataster), "hide");
        }
        ViewAs((__Usual)FormSymbols._browseview);
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Späť(params __Usual[] x) {
        if (LateGet(Server, "RECNO") != 1) {
            LateSend(Server, "Skip", -1);
        }
        StavRiadok();
        if (oAktBrowser != this) Naplnjpd24();	// the edit form shows the record moved to (its OK writes what it shows there)
        if ((__Symbol)CurrentView == FormSymbols._browseview) {
            LateSend(Browser, "SetFocus");
        }
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x) {
        LateSend(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != this) Naplnjpd24();	// the edit form shows the record moved to (its OK writes what it shows there)
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x) {
        LateSend(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != this) Naplnjpd24();	// the edit form shows the record moved to (its OK writes what it shows there)
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] x) {
        if (LateGet(Server, "recno") != LateGet(Server, "RECCOUNT")) {
            LateSend(Server, "Skip");
            StavRiadok();
            if (oAktBrowser != this) Naplnjpd24();	// the edit form shows the record moved to (its OK writes what it shows there)
            if ((__Symbol)CurrentView == FormSymbols._browseview) {
                LateSend(Browser, "SetFocus");
            }
        }
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] x) {
        __Usual cColumn = (__Symbol)CurrentView == FormSymbols._browseview ? LateGet(LateGet(Browser, "CurrentColumn"), "Name") : (__Usual)Global.Functions.pFokusMenoDBFPrem;
        UTILDZN.Functions.InfoSQL(U(this), U(Global.Functions.oShellOkno), __Usual._NIL, cColumn);
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x) {
        if (Rt.__StringEquals(Core.Lower((string)LateGet(Server, "name")), Core.Lower(Global.Functions.G_DBUHRADY))) {
            LateSend(U(Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", LateGet(Server, "id"));
        }else {
            LateSend(U(Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", LateGet(Server, "tmst"));
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vyplň(params __Usual[] x) {
        string Pole = "";
        VO.TextBox oBox;
        string cp1 = "";
        bool lbrowse = (__Symbol)CurrentView == FormSymbols._browseview;
        string cp5 = "";
        __Usual cp3 = LateGet(Server, "SQLString");
        string cp4 = "";
        __Usual ckaststring = this.Caption;
        Global.Functions.VyplnBUTTON = "END";
        Pole = (string)UTILDZN.Functions.ZistiMenoPola(U(this));
        if (Rt.__StringEquals(Core.Upper((string)LateGet(Server, "Name")), Core.Upper(Global.Functions.G_DBUHRADY))) {
            UTILDZN.Functions.OZT(Pole, (__Usual)"Tabuľku " + LateGet(Server, "Name") + (__Usual)" nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }
        if (Pole == "RODCIS" || Pole == "PRIEZVISKO" || Pole == "KS" || Pole == "POCET") {
            UTILDZN.Functions.OZT(Pole, "Položku nie je možné meniť príkazom Vyplň");
            return __Usual._NIL;
        }
        if (Pole == "P_DAN") {
            if (!(bool)UTILDZN.Functions.OznamOtazka(Pole, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?")) {
                return __Usual._NIL;
            }
        }
        // The field's type letter decides below whether the value is written as a quoted string.
        __Usual cType = LateSend(Server, "FIELDInfo", 2, Pole);
        VyplnOkno cp2 = new VyplnOkno(U(Global.Functions.oShellOkno));
        LateSend(U(cp2), "SetText", Pole);
        LateSend(U(cp2), "show");
        if (Global.Functions.VyplnBUTTON == "END") {
            return __Usual._NIL;
        }
        // A value starting with & is evaluated locally as a macro expression. A value starting
        // with ( takes the text up to the first ), so "(abc)xyz" gives At 5, SubStr from 2 for 3,
        // which is "abc", and "(abc" gives "abc". Anything else is used as it is.
        if (Rt.SubStr(Global.Functions.PodmVypln, 1, 1) == "&") {
            cp5 = (string)Rt.Evaluate(Rt.SubStr(Global.Functions.PodmVypln, 2));
        }else {
            if (Rt.SubStr(Global.Functions.PodmVypln, 1, 1) == "(") {
                cp5 = Core.At(")", Global.Functions.PodmVypln) > 0 ? Rt.SubStr(Global.Functions.PodmVypln, 2, checked(Core.At(")", Global.Functions.PodmVypln) - 2u)) : Rt.SubStr(Global.Functions.PodmVypln, 2);
            }else {
                cp5 = Global.Functions.PodmVypln;
            }
        }
        if (Rt.__StringEquals(Global.Functions.PodmVypln, "Euro")) {
            oBox = new VO.TextBox(U(Global.Functions.oShellOkno), "Prepočet pola " + Pole + " na Euro", (__Usual)"Zaokrúhlenie:" + LateGet(cp2, "E_Zaokruhlenie") + (__Usual)" Počet miest:" + Core.AllTrim(Rt.Str(LateGet(cp2, "E_PocetMiest"))) + " - Pokračovať ?");
        }else {
            oBox = new VO.TextBox(U(Global.Functions.oShellOkno), "Vyplnenie poľa výrazom " + cp5, "Pokračovať ?");
        }
        oBox.Type = BoxYesNoQuestion;
        if (oBox.Show() != (__Usual)IdYes) {
            return __Usual._NIL;
        }
        cp1 = (string)((__Usual)"UPDATE " + LateGet(Server, "NAME") + (__Usual)" set ");
        cp1 = cp1 + Pole;
        cp1 = cp1 + "=";
        // For Euro the field is divided by 30.126 with the chosen rounding and digits. M rounds, D
        // truncates through convert(int, …), and H rounds up with ceiling. For a value of 100 with
        // 2 digits: 3.3194… becomes 3.32 with M, 3.31 with D, and 3.32 with H.
        if (Rt.__StringEquals(Global.Functions.PodmVypln, "Euro")) {
            if (__Usual.__InexactEquals(LateGet(cp2, "E_Zaokruhlenie"), "M")) {
                cp1 = cp1 + "round(" + Pole + "/30.126," + Core.AllTrim(Rt.Str(LateGet(cp2, "E_PocetMiest"))) + ")";
            }else {
                if (__Usual.__InexactEquals(LateGet(cp2, "E_Zaokruhlenie"), "D")) {
                    if (LateGet(cp2, "E_PocetMiest") == 2) {
                        cp1 = cp1 + "convert(int,(" + Pole + "/30.126)*100)/100.00";
                    }else {
                        if (LateGet(cp2, "E_PocetMiest") == 3) {
                            cp1 = cp1 + "convert(int,(" + Pole + "/30.126)*1000)/1000.00";
                        }else {
                            if (LateGet(cp2, "E_PocetMiest") == 4) {
                                cp1 = cp1 + "convert(int,(" + Pole + "/30.126)*10000)/10000.00";
                            }
                        }
                    }
                }else {
                    if (__Usual.__InexactEquals(LateGet(cp2, "E_Zaokruhlenie"), "H")) {
                        if (LateGet(cp2, "E_PocetMiest") == 2) {
                            cp1 = cp1 + "ceiling((" + Pole + "/30.126)*100)/100.00";
                        }else {
                            if (LateGet(cp2, "E_PocetMiest") == 3) {
                                cp1 = cp1 + "ceiling((" + Pole + "/30.126)*1000)/1000.00";
                            }else {
                                if (LateGet(cp2, "E_PocetMiest") == 4) {
                                    cp1 = cp1 + "ceiling((" + Pole + "/30.126)*10000)/10000.00";
                                }
                            }
                        }
                    }
                }
            }
        }else {
            // Only character fields get quotes around the value, with quotes inside it doubled;
            // numeric values are inserted unquoted as typed.
            if (__Usual.__InexactEquals(cType, "C")) {
                cp1 = cp1 + "'";
            }
            cp1 = cp1 + (__Usual.__InexactEquals(cType, "C") ? SqlEscape(cp5) : cp5);
            if (__Usual.__InexactEquals(cType, "C")) {
                cp1 = cp1 + "'";
            }
        }
        cp1 = cp1 + " ";
        // The where clause is taken from the list's SQL string through ZistiWhere; an empty result
        // leaves the update without a where, so it covers the whole table.
        cp4 = (string)LateSend(this.Owner, "ZistiWhere", cp3);
        if (Rt.Len(cp4) != 0) {
            cp1 = cp1 + "where " + cp4;
        }
        Global.Functions.oInfoOkno.info("Vyplň:" + Pole, "[" + cp5 + "]");
        bool cp6 = (bool)LateSend(this.Owner, "StmtExec", cp1, false);
        Global.Functions.oInfoOkno.Hide();
        if (!cp6) {
            LateSend(this.Owner, "WarningMessage", "Chybný výraz", cp1);
            LateSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        LateSend(this.Owner, "Commit");
        Global.Functions.oInfoOkno.Hide();
        // A helper window is reopened through the owner with the current RODCIS. Otherwise the
        // window closes, and the list is reopened only if the shell does not report an open window
        // of that table name.
        if (!Rt.Empty(UTILDZN.Functions.JePomocna(ckaststring))) {
            LateSend(this.Owner, "ReopenOkno", U(this), LateGet(Server, "RODCIS"));
            return __Usual._NIL;
        }
        EndWindow(true);
        if (!(bool)LateSend(U(Global.Functions.oShellOkno), "JeObjekt", Core.Lower((string)Global.Functions.G_FORMAT[0]))) {
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, lbrowse, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Hľadaj(params __Usual[] x) {
        bool lbrowse = (__Symbol)CurrentView == FormSymbols._browseview;
        __Array Falias = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!lbrowse && (Rt.AScanExact(Falias, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u || Rt.__StringEquals(Core.Upper(Rt.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))) {
            UTILDZN.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
            return __Usual._NIL;
        }
        LateSend(Browser, "SetFocus");
        UTILDZN.Functions._Hladaj(U(this), Server);
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Filter(params __Usual[] x) {
        bool lbrowse = (__Symbol)CurrentView == FormSymbols._browseview;
        __Array Falias = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        bool lal = false;
        if (!lbrowse && (Rt.AScanExact(Falias, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u || Rt.__StringEquals(Core.Upper(Rt.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))) {
            UTILDZN.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
            lal = true;
        }
        LateSend(Browser, "SetFocus");
        if ((bool)UTILDZN.Functions._Filter(this.Caption, __Usual._NIL, lal, U(this))) {
            if (Global.Functions.oVymerOkno != null) {
                LateSend(U(Global.Functions.oVymerOkno), "EndWindow", true);
                Global.Functions.oVymerOkno = null;
            }
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, lbrowse, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
        }
        UTILDZN.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Suma(params __Usual[] x) {
        __Usual nSuma = 0;
        __Usual PolNaz;
        string cP0 = "";
        string Podm = "";
        int nRecno;
        Global.Functions.PodmSuma = "";
        if ((__Symbol)CurrentView == FormSymbols._browseview) {
            Global.Functions.PodmSuma = (string)LateGet(LateGet(Browser, "CurrentColumn"), "Name");
        }else {
            if ((__Symbol)CurrentView == FormSymbols._formview) {
                Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
            }
        }
        PolNaz = Global.Functions.PodmSuma;
        if (__Usual.__InexactNotEquals(LateSend(Server, "FIELDInfo", 2, Global.Functions.PodmSuma), "N")) {
            UTILDZN.Functions.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }
        Podm = (string)((__Usual)"select PoplSuma = SUM(" + PolNaz + (__Usual)") from ");
        Podm = (string)((__Usual)Podm + LateGet(Server, "NAME"));
        cP0 = (string)LateSend(this.Owner, "ZistiWhere", LateGet(Server, "SQLString"));
        if (Rt.Len(cP0) != 0) {
            Podm = Podm + " where " + cP0;
        }
        LateSend(U(Global.Functions.oHodinyOkno), "info", "Suma", PolNaz);
        VO.SQLSelect oSelServer = new VO.SQLSelect(Podm, U(Global.Functions.oSpojenie1));
        oSelServer.Execute();
        LateSend(U(Global.Functions.oHodinyOkno), "hide");
        if ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, U(oSelServer))) {
            if (!Rt.IsNil(LateGet(oSelServer, "PoplSuma"))) {
                nSuma = LateGet(oSelServer, "PoplSuma");
            }
        }else {
            nRecno = (int)LateGet(Server, "REcNO");
            LateSend(Server, "gotop");
            LateSend(Server, "SuspendNotification");
            while (!(bool)LateGet(Server, "EOF")) {
                nSuma = nSuma + LateSend(Server, "GetData", PolNaz);
                LateSend(Server, "skip");
            }
            LateSend(Server, "goto", nRecno);
            LateSend(Server, "ResetNotification");
        }
        oSelServer.Close();
        oSelServer = null;
        SumaDlg oSumaDlg = new SumaDlg(U(this));
        LateSend(U(oSumaDlg), "SetText", nSuma);
        LateSend(U(oSumaDlg), "show");
        StavRiadok();
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Index(params __Usual[] x) {
        bool lbrowse = (__Symbol)CurrentView == FormSymbols._browseview;
        __Array Falias = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!lbrowse && (Rt.AScanExact(Falias, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u || Rt.__StringEquals(Core.Upper(Rt.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))) {
            UTILDZN.Functions.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
            return false;
        }
        LateSend(Browser, "SetFocus");
        if ((bool)UTILDZN.Functions.F_Index(this.Caption, U(this))) {
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, lbrowse, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
        }
        return true;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Pokračuj(params __Usual[] x) {
        UTILDZN.Functions._Pokračuj(U(this));
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Tlač(params __Usual[] x) {
        Global.Functions.G_TLACOPRAVA = false;
        LateSend(U(Global.Functions.oHodinyOkno), "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(this.Caption, U(this));
        LateSend(U(Global.Functions.oHodinyOkno), "Hide");
        return U(this);
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x) {
        __Usual oEditFocusChangeEvent = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool)LateGet(oEditFocusChangeEvent, "GotFocus")) {
            Global.Functions.pFokusMenoDBFPrem = (string)LateGet(oEditFocusChangeEvent, "Name");
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] x) {
        string cSearchString = "";
        cSearchString = (string)(Global.Functions.G_FORMAT[0] + (__Usual)"\r\n" + (__Usual)"\r\n");
        Global.Functions.oInfoPanel = new InfoPanel(U(Global.Functions.oShellOkno));
        LateSend(U(Global.Functions.oInfoPanel), "napln", "Help", cSearchString);
        LateSend(U(Global.Functions.oInfoPanel), "show");
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual KopiaZaznamu(params __Usual[] x) {
        int rodcis, rodcis1, nP0, nP2;
        string cP0 = "";
        string cP2 = "";
        string tmst = "";
        string priezvisko = "";
        string cPops = "";
        string cP5 = "";
        string cP6 = "";
        cP5 = Global.Functions.G_ROK_PREDCH;
        cP6 = Global.Functions.G_ROK_LAST;
        // When G_ROK equals the previous-year setting N, the target year cP6 becomes N and the
        // source year cP5 becomes N-1; otherwise they stay as configured.
        if (Rt.__StringEquals(Global.Functions.G_ROK, cP5)) {
            cP6 = cP5;
            cP5 = Core.AllTrim(Rt.Str(Rt.Val(cP5) - 1));
        }
        rodcis = (int)Rt.Abs(LateGet(Server, "RODCIS"));
        rodcis1 = (int)LateGet(Server, "rodcis1");
        tmst = (string)LateGet(Server, "tmst");
        priezvisko = Core.AllTrim((string)LateGet(Server, "priezvisko"));
        cPops = priezvisko + ",VS=" + Core.AllTrim(Rt.Str(rodcis)) + ",VS1=" + Core.AllTrim(Rt.Str(rodcis1));
        // For one version with the VEREJDK table, the source row is taken from the VEREJDK table
        // of year cP5 by abs(rodcis), and the payer's empty placeholder rows (rodcis1 0 and all
        // amounts 0) in the current table are deleted and committed first.
        if (Rt.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK")) {
            tmst = (string)UTILDZN.Functions.SelectValueString("VEREJDK" + cP5, "tmst", "abs(rodcis)=" + Core.AllTrim(Rt.Str(rodcis)));
            if (Rt.Empty(tmst)) {
                UTILDZN.Functions.OZT("Upozornenie", "Daňovník " + Core.AllTrim(Rt.Str(rodcis)) + " nemá záznam v roku " + cP5);
                return U(this);
            }
            priezvisko = (string)UTILDZN.Functions.SelectValueString("VEREJDK" + cP5, "priezvisko", "abs(rodcis)=" + Core.AllTrim(Rt.Str(rodcis)));
            cPops = priezvisko + ",VS=" + Core.AllTrim(Rt.Str(rodcis));
            if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + cP5 + " - " + cPops)) {
                return __Usual._NIL;
            }
            cP0 = (string)((__Usual)"delete from " + Global.Functions.G_FORMAT[0] + (__Usual)" where abs(rodcis)=" + Core.AllTrim(Rt.Str(rodcis)) + (__Usual)" and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");
            if (!(bool)LateSend(this.Owner, "StmtExec", cP0)) {
                LateSend(this.Owner, "Rollback");
                return __Usual._NIL;
            }
            LateSend(this.Owner, "commit");
        }else {
            if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + cPops)) {
                return __Usual._NIL;
            }
        }
        cP2 = (string)UTILDZN.Functions.ZistiTimeStamp();
        // The highest rodcis1 is read after that delete, so removed placeholders do not count: an
        // existing maximum of 2 makes the copy 3.
        nP0 = (int)UTILDZN.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + Core.AllTrim(Rt.Str(rodcis)));
        if (Rt.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK")) {
            cP0 = (string)((__Usual)"select * into dbo." + Global.Functions.G_FORMAT[0] + (__Usual)"_KOPIA from VEREJDK" + cP5 + " where tmst='" + tmst + "'");
            if (!(bool)LateSend(this.Owner, "StmtExec", cP0)) {
                LateSend(this.Owner, "Rollback");
                return __Usual._NIL;
            }
        }else {
            cP0 = (string)((__Usual)"select * into dbo." + Global.Functions.G_FORMAT[0] + (__Usual)"_KOPIA from " + Global.Functions.G_FORMAT[0] + (__Usual)" where tmst='" + tmst + "'");
            if (!(bool)LateSend(this.Owner, "StmtExec", cP0)) {
                LateSend(this.Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        cP0 = (string)((__Usual)"update dbo." + Global.Functions.G_FORMAT[0] + (__Usual)"_KOPIA set tmst='" + cP2 + "'");
        cP0 = cP0 + ", rodcis=abs(rodcis)";
        if (Rt.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK")) {
            // In that version, a payer with no rows left gets rodcis1 0 instead of max+1.
            nP2 = (int)UTILDZN.Functions.SelectPocet(Global.Functions.G_FORMAT[0], "abs(rodcis)=" + Core.AllTrim(Rt.Str(rodcis)));
            if (nP2 == 0) {
                cP0 = cP0 + ", rodcis1=0";
            }else {
                cP0 = cP0 + ", rodcis1=" + Core.AllTrim(Rt.Str(nP0 + 1));
            }
        }else {
            cP0 = cP0 + ", rodcis1=" + Core.AllTrim(Rt.Str(nP0 + 1));
        }
        // FIELDInfo 1 is not NIL only for an existing column, so rodcis_dodv, pozn and poznamka
        // are set only on tables that have them, and the notes get the source rodcis1 appended.
        if (!Rt.IsNil(LateSend(Server, "FIELDInfo", 1, "RODCIS_DODV"))) {
            cP0 = cP0 + ", rodcis_dodv=" + Core.AllTrim(Rt.Str(rodcis1));
        }
        if (!Rt.IsNil(LateSend(Server, "FIELDInfo", 1, "POZN"))) {
            cP0 = cP0 + ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + Core.AllTrim(Rt.Str(rodcis1)) + "'";
        }
        if (!Rt.IsNil(LateSend(Server, "FIELDInfo", 1, "POZNAMKA"))) {
            cP0 = cP0 + ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + Core.AllTrim(Rt.Str(rodcis1)) + "'";
        }
        if (Rt.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK")) {
            cP0 = cP0 + ",datumod='01.01." + cP6 + "',datumdo='31.12." + cP6 + "'";
        }
        if (!(bool)LateSend(this.Owner, "StmtExec", cP0)) {
            LateSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        // insert … select * requires _KOPIA to have the target table's columns in the same order,
        // which holds because _KOPIA was created by select * from a table with that layout.
        cP0 = (string)((__Usual)"insert into " + Global.Functions.G_FORMAT[0] + (__Usual)" select * from dbo." + Global.Functions.G_FORMAT[0] + (__Usual)"_KOPIA");
        if (!(bool)LateSend(this.Owner, "StmtExec", cP0)) {
            LateSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        cP0 = (string)((__Usual)"drop table dbo." + Global.Functions.G_FORMAT[0] + (__Usual)"_KOPIA");
        if (!(bool)LateSend(this.Owner, "StmtExec", cP0)) {
            LateSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        LateSend(this.Owner, "commit");
        // The list is reopened positioned on the copy's new tmst.
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cP2, __Usual._NIL, __Usual._NIL, __Usual._NIL, U(this));
        if (oAktBrowser != this) Naplnjpd24();	// the edit form shows the copy (its OK writes what it shows there)
        return U(this);
    }
}
