/*
 * Provides the dog-tax window's help texts and record handling: inserting a blank dog row, filling
 * the release-reason combo, loading controls from a browser's server and confirming edits. Each
 * help method builds Slovak step-by-step text and hands it to a new shared InfoPanel, filling the
 * panel before showing it. InsertPesRecord runs VlozPes through
 * TaxForms.Prvky.ZaPoplatnikaZoznamu. VlozPes builds one positional INSERT from global payer
 * values and returns the new row's timestamp key. OK saves through UpdatePesRecord, may delete
 * matching installment rows in splatky, then closes the window and reopens the fee window at the
 * saved record.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

public partial class PesOkno2013 : DataWindow
{
    /// <summary>
    /// Declares no named Clipper parameters, so anything passed in x is ignored.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] x)
    {
        string cText;
        string cTyp = "";
        cTyp = "RtfHelp_Pes.rtf";
        // When btnHelp returns true for the RTF file name, the method returns at once and the
        // inline text below is never built; on false it falls back to that text.
        if ((bool)btnHelp(cTyp))
        {
            return this;
        }
        // The heading includes Global.Functions.G_ROK. The panel text is laid out with \r\n line
        // breaks and \t indents, so each piece keeps its own line ending.
        cText = " PES - stav k 1.jan " + Global.Functions.G_ROK + "\r\n";
        cText += "----------------------------------\r\n";
        cText += "\tZákladný stav sa vytvorí prenosom z predchádzajúceho roku - nachádza sa v splátke 2.PES\r\n";
        cText += "\r\n";
        cText += "Postup pri zmene údajov resp. pri vyrubení dane za nového psa je odlišný  podľa toho či Rozhodnutie 1 už bolo alebo ešte nebolo vyrubené.\r\n";
        cText += "Rozhodnutie 1 ešte nebolo vyrubené\r\n";
        cText += "----------------------------------\r\n";
        cText += " Nový pes -  tlačidlo PRIDAJ - suma dane nového psa sa doplní k splátke 2.PES\r\n";
        cText += " Zánik psa - nastavenie na riadok  psa - tlačítko Zmena alebo Zánik - zmena dátumu zániku daňovej povinnosti - vykoná sa automatická zmena \r\n";
        cText += "             splátky 2.PES na novú sumu\r\n";
        cText += " Zmena sadzby \r\n";
        cText += "\t1.Tlačidlo ZMENA - zmena dátumu zániku - splátka 2.PES sa naplní novou sumou\r\n";
        cText += "\t2.Pravé tlačítko myši - tlačidlo KÓPIA - vytvorenie kópie psa s novou sadzbou a a novým dátumom vzniku-\r\n";
        cText += "           nová suma sa doplní k splátke 2.PES\r\n";
        cText += " Vyradenie psa (nedodržaná lehota odhlásenia psa) - tlačidlo Vymaž - vymazanie neplatného psa \r\n\r\n";
        cText += " Pre všetky prípady sa ako doklad vytlačí Rozhodnutie 1.\r\n\r\n";
        cText += "Rozhodnutie 1 už bolo vyrubené\r\n";
        cText += "----------------------------------\r\n";
        cText += " Nový pes \r\n";
        cText += "\t1.Tlačítko Pridaj - zaškrtnutie Dodatočné priznanie - zápis údajov nového psa - vytvorí sa splátka 5.DODP  \r\n";
        cText += "\t2.Tlač - Rozhodnutie 3\r\n";
        cText += " Zánik psa (PARAMETRE peszanik=a)\r\n";
        cText += "\t1.Nastavenie na riadok psa - tlačítko Zánik - zmena dátumu zániku daňovej povinnosti \r\n";
        cText += "\t   (vykoná sa automatické zrušenie pôv.dokladu, zmena splátky 2.PES alebo 5.DODP na novú sumu)\r\n";
        cText += "\t2.Tlač - Rozhodnutie 10 bez úhrady alebo s úhradou (automatické vytvorenie nového dokladu).\r\n";
        cText += "    Poznámka: Pri súčasnom zániku viacerých psov postupujeme nasl.:\r\n";
        cText += "\t1.Zánik prvého psa – zmena dátumu zániku daňovej povinnosti - tlačidlo Zánik ( vykoná sa automatické zrušenie posl. pôv. dokladu)\r\n";
        cText += "\t2.Zánik ostatných psov - zmena dátumu zániku daňovej povinnosti - tlačidlo Zmena alebo Zánik (pov.doklad už bol zrušený)\r\n";
        cText += "\t3.Tlač - Rozhodnutie 10 bez úhrady alebo s úhradou (automatické vytvorenie nového dokladu.)\r\n";
        cText += " Vyradenie psa (nedodržaná lehota odhlásenia psa)\r\n";
        cText += "\t1.Tlačidlo Zánik - zápis dátumu odhlásenia do záznamu psa -  vynulovanie predpisu cez nulovú sadzbu  napr. odhlásený,vyradený,stornovaný)\r\n";
        cText += "       (vykoná sa automatické zrušenie posledného pôv.dokladu a automatické zrušenie splátky 2.PES alebo 5.DODP )\r\n";
        cText += "\t2.Ak vyrubené rozhodnutie bolo uhradené je nutné úhradu prepárovať\r\n";
        cText += "\t3.V prípada tlače  Rozhodnutia 10 treba pred tlačou manuálne upraviť odôvodnenie\r\n";
        cText += " Zmena sadzby \r\n";
        cText += "\t1.Nastavenie na riadok psa - tlačítko Dodatočné priznanie - zmena dátumu zániku  - automatické vytvorenie splátky DODP\r\n";
        cText += "      so sumou rovnajúcej sa rozdielu medzi pôv. a novou sumou\r\n";
        cText += "\t2.Nastavenie na pôv.psa - pravé tlačítko myši - tlačidlo KÓPIA - zaškrtnutie Dodatočné priznanie - vytvorenie nového psa\r\n";
        cText += "      s novou sadzbou a a novým dátumom vzniku - doplnenie splátky DODP o novú sumu\r\n";
        cText += "\t3.Tlač - Rozhodnutie 6 - automatické vytvorenie dokladu so sumou splátky\r\n";
        // Each call creates a new InfoPanel owned by oShellOkno and stores it in the shared
        // Global.Functions.oInfoPanel, replacing any reference held from an earlier call.
        Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
        // The panel receives the title "PES" and the text through "napln" before "show" is sent,
        // so it is already filled when it appears.
        __InternalSend(Global.Functions.oInfoPanel, "napln", new __Usual[] { "PES", cText });
        __InternalSend(Global.Functions.oInfoPanel, "show", new __Usual[0]);
        return this;
    }

    /// <summary>
    /// Unlike HelpPreOkno, this variant never consults btnHelp and always shows the inline text.
    /// Its wording covers the procedure where decision 1 has already or has not yet been assessed.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno2014(params __Usual[] x)
    {
        string cText;
        cText = "PES\r\n\r\n";
        cText += " Stav k 1.jan " + Global.Functions.G_ROK + "\r\n";
        cText += "\t1. základný stav bol vytvorený prenosom z predchádzajúceho roku - nachádza sa v splátke 2.PES\r\n";
        cText += "\t2. Tlač - Rozhodnutie 1\r\n";
        cText += "\r\n";
        cText += "Postup pri vyrubení dane za psa je odlišný  ak Rozhodnutie 1 ešte nebolo vyrubené alebo Rozhodnutie 1 už bolo \r\n";
        cText += "vyrubené.\r\n";
        cText += "Rozhodnutie 1 ešte nebolo vyrubené\r\n";
        cText += "----------------------------------\r\n";
        cText += " Nový pes \r\n";
        cText += "\t1. tlačidlo PRIDAJ - suma dane nového psa sa doplní k splátke 2.PES\r\n";
        cText += "\t2. tlač - Rozhodnutie 1\r\n";
        cText += " Zánik psa\r\n";
        cText += "\t1. Nastavenie na riadok  psa - tlačítko Zmena - zmena dátumu zániku daňovej povinnsti - vykoná sa automatická zmena \r\n";
        cText += "      splátky 2.PES na novú sumu\r\n";
        cText += "\t2. tlač Rozhodnutie 1 \r\n";
        cText += " Zmena sadzby \r\n";
        cText += "\t1. tlačidlo ZMENA - zmena dátumu zániku - splátka 2.PES sa naplní novou sumou\r\n";
        cText += "\t2. pravé tlačítko myši - tlačidlo KÓPIA - vytvorenie kópie psa s novou sadzbou a a novým dátumom vzniku-\r\n";
        cText += "      nová suma sa doplní k splátke 2.PES\r\n";
        cText += "   3. Tlač - Rozhodnutie 1\r\n";
        cText += " Vyradenie psa bez dokladu\r\n";
        cText += "\t1. Tlačítko Vymaž - vymazanie neplatného psa \r\n";
        cText += "Rozhodnutie 1 už bolo vyrubené\r\n";
        cText += "----------------------------------\r\n";
        cText += " Nový pes \r\n";
        cText += "\t1. tlačítko Pridaj - zaškrtnutie Dodatočné priznanie - zápis údajov nového psa - vytvorí sa splátka DODP  \r\n";
        cText += "\t2. tlač - Rozhodnutie 3\r\n";
        cText += " Zánik psa\r\n";
        cText += "\t1. Nastavenie na riadok psa - tlačítko Dodatočné priznanie - vo vytvorenej kópii psa zmena dátumu zániku daňovej \r\n";
        cText += "      povinnosti - automaticky sa vytvorí splátka DODP so sumou rovnajúcej sa rozdielu medzi pôv. a novou sumou\r\n";
        cText += "\t2. tlač - Rozhodnutie 6 - automatické vytvorenie dokladu so sumou splátky\r\n";
        cText += " Zmena sadzby \r\n";
        cText += "\t1. Nastavenie na riadok psa - tlačítko Dodatočné priznanie - zmena dátumu zániku  - automatické vytvorenie splátky DODP\r\n";
        cText += "      so sumou rovnajúcej sa rozdielu medzi pôv. a novou sumou\r\n";
        cText += "\t2. nastavenie na pôv.psa - pravé tlačítko myši - tlačidlo KÓPIA - zaškrtnutie Dodatočné priznanie - vytvorenie nového psa\r\n";
        cText += "      s novou sadzbou a a novým dátumom vzniku - doplnenie splátky DODP o novú sumu\r\n";
        cText += "\t2. tlač - Rozhodnutie 6 - automatické vytvorenie dokladu so sumou splátky\r\n";
        cText += " Vyradenie psa (nedodržaná lehota odhlásenia psa)\r\n";
        cText += "\t1. Vyrubené rozhodnutie nebolo uhradené - zápis dátumu odhlásenia do záznamu psa - tlačidlo Dodatočné priznanie -\r\n";
        cText += "      vynulovanie predpisu cez nulovú sadzbu (odhlásený)\r\n";
        cText += "\t1. Vyrubené rozhodnutie bolo uhradené - zápis dátumu odhlásenia do záznamu psa - predpis zostane nezmenený\r\n";
        // Same panel sequence as HelpPreOkno: a new shared InfoPanel is created, filled with
        // "napln" and then shown.
        Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
        __InternalSend(Global.Functions.oInfoPanel, "napln", new __Usual[] { "PES", cText });
        __InternalSend(Global.Functions.oInfoPanel, "show", new __Usual[0]);
        return this;
    }

    /// <summary>
    /// Inserts a blank dog record for the payer the list was opened for and returns its timestamp key, or an empty
    /// string on any failure.
    /// </summary>
    [ClipperCallingConvention(new string[] { "maxrodcis1" })]
    public virtual __Usual InsertPesRecord(params __Usual[] x) => TaxForms.Prvky.ZaPoplatnikaZoznamu(this, () => VlozPes(x));

    /// <summary>
    /// Returns the timestamp key of the inserted row, or "" when no timestamp could be obtained or
    /// the statement failed. The first argument behaves like a by-reference parameter: the finally
    /// block writes its possibly defaulted value back into x[0].
    /// </summary>
    private __Usual VlozPes(__Usual[] x)
    {
        // A null argument array counts as zero arguments, so maxrodcis1 becomes NIL and nothing is
        // written back.
        int argCount = x == null ? 0 : x.Length;
        __Usual maxrodcis1 = argCount >= 1 ? x[0] : __Usual._NIL;
        string ans1;
        __Usual cTmst;
        try
        {
            ans1 = "";
            // The timestamp is fetched first because it is the row's key; if it is empty, the
            // method returns "" before any SQL is built.
            cTmst = ZistiTimeStamp();
            // NIL becomes 0 so that Str yields "0" in the statement. The caller then finds 0 in
            // x[0] after the call.
            if (__Usual.__InexactEquals(maxrodcis1, __Usual._NIL))
            {
                maxrodcis1 = 0;
            }
            if (Len(cTmst) == 0)
            {
                return "";
            }
            // The INSERT has no column list, so the table named by G_DBPES must take exactly these
            // 22 values in this order: timestamp, two numbers, three texts, then 16 placeholders
            // (''/0). Adding or reordering columns breaks this statement.
            ans1 += "insert into " + Global.Functions.G_DBPES + "  Values (";
            ans1 += "'" + (string)cTmst + "'";
            // G_RODCIS is formatted with width 5 and trimmed: for example, 42 becomes "   42" and
            // then "42".
            ans1 += "," + XSharp.Core.Functions.AllTrim(Str(Global.Functions.G_RODCIS, 5));
            ans1 += "," + XSharp.Core.Functions.AllTrim(Str(maxrodcis1));
            // Text values go through EscapeSqlText so that an embedded apostrophe cannot end the
            // quoted literal.
            ans1 += ",'" + EscapeSqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "'";
            ans1 += ",'" + EscapeSqlText(Global.Functions.G_KSYMBOL) + "'";
            ans1 += ",'" + EscapeSqlText(Global.Functions.G_PRAV) + "'";
            ans1 += ",''";
            ans1 += ",''";
            ans1 += ",''";
            ans1 += ",0";
            ans1 += ",''";
            ans1 += ",0";
            ans1 += ",0";
            ans1 += ",0";
            ans1 += ",0";
            ans1 += ",0";
            ans1 += ",0";
            ans1 += ",0";
            ans1 += ",''";
            ans1 += ",''";
            ans1 += ",''";
            ans1 += ",''";
            ans1 += ")";
            // The statement runs through oShellOkno's StmtExec. A false result returns "", the
            // same failure value as a missing timestamp.
            if (!(bool)__InternalSend(Global.Functions.oShellOkno, "StmtExec", new __Usual[] { ans1 }))
            {
                return "";
            }
            return cTmst;
        }
        finally
        {
            // The finally block runs on every return path, including both early "" returns, so
            // x[0] always receives the final maxrodcis1.
            if (argCount >= 1)
            {
                x[0] = maxrodcis1;
            }
        }
    }

    /// <summary>
    /// Doubles every single quote for a SQL string literal: a'b becomes a''b. Null becomes an empty
    /// string.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Loads every row of pes_dovod_uhryz in id order and adds each _dovod value to
    /// ReleaseReasonComboBox. Items are appended to whatever the combo already holds.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NaplnCmbDovUhryz(params __Usual[] x)
    {
        SQLSelect Dod;
        string cDod = "";
        cDod = "select * from pes_dovod_uhryz order by id";
        Dod = new SQLSelect(cDod, Global.Functions.oSpojenie1);
        Dod.Execute();
        // If ShowSelError_xide reports a failed select, OZT shows a message with the SQL text and
        // the method returns NIL without filling the combo.
        if (!(bool)ShowSelError_xide(false, false, Dod))
        {
            OZT("Chyba pri výbere z tabuľky pes_dovod_uhryz", cDod);
            return __Usual._NIL;
        }
        // The loop reads the current row and then advances with Skip until EoF, so an empty table
        // adds no items.
        while (!(bool)Dod.EoF)
        {
            ReleaseReasonComboBox.AddItem(Dod.FIELDGET(ColumnSymbols._dovod));
            Dod.Skip();
        }
        Dod.Close();
        return this;
    }

    /// <summary>
    /// Copies the fields of a data server into the window's controls. When no server is passed, the
    /// server of oAktBrowser is used, and that resolved server is written back into x[0] in the
    /// finally block.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pserver" })]
    public virtual __Usual NaplnPesOkno(params __Usual[] x)
    {
        int argCount = x == null ? 0 : x.Length;
        __Usual pServer = argCount >= 1 ? x[0] : __Usual._NIL;
        try
        {
            if (__Usual.__InexactEquals(pServer, __Usual._NIL))
            {
                pServer = IVarGet(oAktBrowser, "server");
            }
            object server = __Usual.ToObject(pServer);
            // The timestamp is loaded first. Only a non-empty value is stored in P_MainTMST and
            // passed to bBrowserPesView.
            TimestampEdit.Value = IVarGet(server, "tmst");
            if (!Empty(TimestampEdit.Value))
            {
                P_MainTMST = (string)TimestampEdit.Value;
                bBrowserPesView(TimestampEdit.Value);
            }
            oDCRODCIS.Value = IVarGet(server, "rodcis");
            oDCrodcis1.Value = IVarGet(server, "rodcis1");
            SurnameEdit.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(server, "priezvisko"));
            CourtEdit.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(server, "ks"));
            // The prav field is compared with the text ".T.", so the control gets a logical value
            // and not the raw string.
            oDCPrav.Value = __Usual.__InexactEquals(IVarGet(server, "prav"), ".T.");
            oDCpocet.Value = IVarGet(server, "pocet");
            IncreaseEdit.Value = IVarGet(server, "zvys");
            oDCpredpis.Value = IVarGet(server, "predpis");
            oDCulava.Value = IVarGet(server, "ulava");
            TaxEdit.Value = IVarGet(server, "p_dan");
            // A NIL pozn field yields ""; otherwise the trimmed text is used, which keeps AllTrim
            // from receiving NIL.
            NotesEdit.Value = __Usual.__InexactEquals(IVarGet(server, "pozn"), __Usual._NIL) ? "" : XSharp.Core.Functions.AllTrim((string)IVarGet(server, "POZN"));
            DangerousComboBox.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(server, "nebezpecny"));
            ReleaseReasonComboBox.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(server, "dovuhryz"));
            oDCdat_uhryz.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(server, "dat_uhryz"));
            BrandEdit.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(server, "znamka1"));
            DisabilityCheckBox.Value = IVarGet(server, "ztp_a_n");
            OwnerCheckBox.Value = IVarGet(server, "chkVlastnik");
            oDCchkDrzitel.Value = IVarGet(server, "chkDrzitel");
            SettledTaxEdit.Value = IVarGet(server, "uhrp_dan");
            oDCspolu.Value = IVarGet(server, "spolu");
            return __Usual._NIL;
        }
        finally
        {
            if (argCount >= 1)
            {
                x[0] = pServer;
            }
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] x)
    {
        if (oAktBrowser == null) return Opustiť();	// the list (its menu is the edit form's) is left
        object oServer = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
        // The record number is read before UpdatePesRecord runs, so the fee window can be reopened
        // at that same record afterwards.
        __Usual nrc = IVarGet(oServer, "RECNO");
        string ans1 = "";
        string cStmt;
        // The oHodinyOkno info window names the browser's server while UpdatePesRecord runs and is
        // hidden right after.
        __InternalSend(Global.Functions.oHodinyOkno, "Info", new __Usual[] { "OK", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Name") });
        UpdatePesRecord();
        __InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[0]);
        // This cleanup runs only when oDCulava is positive and the tax is 0. For example, ulava 10
        // with p_dan 0 looks for matching installments, while ulava 0 or any non-zero tax skips
        // the block.
        if (oDCulava.Value > 0 && __Usual.__InexactEquals(TaxEdit.Value, 0))
        {
            cStmt = Global.Functions.G_RokPodmienka;
            cStmt += " and " + Global.Functions.G_KSPodmienka;
            cStmt += " and rodcis=" + XSharp.Core.Functions.AllTrim(Str(oDCRODCIS.Value));
            cStmt += " and pov_rodcis=" + XSharp.Core.Functions.AllTrim(Str(oDCrodcis1.Value));
            // Installments are matched on the global year and KS conditions plus rodcis and
            // pov_rodcis taken from the controls. The user is asked only when at least one row
            // exists.
            if ((int)SelectPocet("splatky", cStmt) > 0)
            {
                if ((bool)OznamOtazka("Storno poplatku", "Chceš zrušiť aj splátku ?"))
                {
                    ans1 = "delete from splatky where " + Global.Functions.G_RokPodmienka;
                    ans1 += " and " + Global.Functions.G_KSPodmienka;
                    ans1 += " and rodcis=" + XSharp.Core.Functions.AllTrim(Str(oDCRODCIS.Value));
                    ans1 += " and pov_rodcis=" + XSharp.Core.Functions.AllTrim(Str(oDCrodcis1.Value));
                    // The delete uses the same conditions as the count. On failure the Owner rolls
                    // back and OK returns NIL without calling EndWindow, so the window stays open.
                    if (!(bool)__InternalSend(Owner, "StmtExec", new __Usual[] { ans1 }))
                    {
                        __InternalSend(Owner, "Rollback", new __Usual[0]);
                        return __Usual._NIL;
                    }
                    else
                    {
                        __InternalSend(Owner, "Commit", new __Usual[0]);
                    }
                }
            }
        }
        // BolaZmena is cleared before EndWindow closes the window.
        BolaZmena = false;
        EndWindow();
        // The fee window is reopened with the record number saved before the update, a NIL second
        // argument, the two rodcis values, the tax read from the controls and the browser.
        SP4_ReOpenPoplatokOkno(nrc, __Usual._NIL, oDCRODCIS.Value, oDCrodcis1.Value, TaxEdit.Value, oAktBrowser);
        return this;
    }
}
