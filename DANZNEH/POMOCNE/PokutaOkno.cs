/*
 * Edits rows of the pokuty table through a VO data window that serves as a list or, when PostInit
 * gets a fourth argument, as an edit form over that list held in oAktBrowser. The edit form loads
 * the list's current row with NaplnOkno, recomputes amounts in PreValidate and PrepocetPokuty, and
 * writes them back through UpdateOkno, which OK and the record-step buttons call. InsPokutaOkno
 * inserts new rows, and their timestamp passes in P_InsertTimestamp from list to edit form, so
 * Opustiť can delete a row that was never confirmed. SQL is built as text and committed or rolled
 * back through Owner or oShellOkno.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using static Global.Functions;

public partial class PokutaOkno : VO.DataWindow
{
    /// <summary>
    /// These are the Windows message box values: Yes/No buttons (4) plus the question icon (32) are
    /// added into TextBox.Type, and Show returns 6 when Yes is chosen.
    /// </summary>
    private const int ButtonYesNo = 4;
    private const int BoxIconQuestionMark = 32;
    private const int BoxReplyYes = 6;
    /// <summary>
    /// Passed as the first argument of the server's FIELDInfo in _Suma; the answer is compared with
    /// "N" so that only numeric columns are summed.
    /// </summary>
    private const int DbsType = 2;

    /// <summary>The amount the half-amount box (chk05) halved to last (0 when none), so that amount is not halved again.</summary>
    private __Usual nZosumyPolovica = 0;

    /// <summary>
    /// Late-bound call helper: it wraps the target in a __Usual so that RT.Send can dispatch the
    /// named method at run time with the given arguments.
    /// </summary>
    private static __Usual SendTo(object target, string method, params __Usual[] args)
    {
        return RT.Send(new __Usual(target), method, args);
    }

    /// <summary>
    /// Server of the window in oAktBrowser. In an edit form opened by Rôzne_Oprava that window is
    /// the list, so NaplnOkno, UpdateOkno and OK read and write the list's current row through it.
    /// </summary>
    private object BrowserServer()
    {
        return __Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));
    }

    /// <summary>
    /// This window's own Server as a plain object, for the IVarGet calls in the list-side methods.
    /// </summary>
    private object ServerObject()
    {
        return __Usual.ToObject(Server);
    }

    /// <summary>
    /// Fits a value inside a single-quoted SQL literal by doubling each quote, e.g. it's becomes
    /// it''s; null becomes the empty string. The caller adds the surrounding quotes.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Turns field text into a bare SQL number: Val reads it, Str writes it back, spaces are
    /// trimmed and a decimal comma becomes a dot. Text that Val cannot read ends up as 0 rather
    /// than as raw text in the statement.
    /// </summary>
    private static string SqlNumber(string value)
    {
        return RT.StrTran(Core.AllTrim(RT.Str(RT.Val(value == null ? "" : value))), ",", ".");
    }

    /// <summary>
    /// Next-record button of the edit form. When BolaZmena is set, the current row is checked and
    /// saved first, and any failed check or save returns before the move, so the edited values stay
    /// on screen. The form is then refilled from the row below.
    /// </summary>
    public virtual __Usual _Dopredu(params __Usual[] x)
    {
        SendTo(oHodinyOkno, "Info", "     >>", " ");
        if (BolaZmena)
        {
            // These checks run only for a positive fine; a zero or negative amount goes to
            // UpdateOkno without them.
            if (oDCPOKUTA.Value > (__Usual)0)
            {
                if (RT.Len(Core.AllTrim((string)oDCpopis.Value)) == 0)
                {
                    SendTo(oHodinyOkno, "hide");
                    WarningMessage("Oznam", "Nie je vyplnený popis");
                    return __Usual._NIL;
                }
                // An empty date compares equal to CToD of an empty string.
                if (oDCDATPOK.Value == (__Usual)RT.CToD(""))
                {
                    SendTo(oHodinyOkno, "Hide");
                    WarningMessage("Oznam", "Nie je vyplnený dátum");
                    return __Usual._NIL;
                }
                // Dates before 1900 are rejected, and the message shows the date as entered.
                if ((__Date)oDCDATPOK.Value < RT.CToD("01.01.1900"))
                {
                    SendTo(oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATPOK.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                // A nonzero relief (ulava) needs its storno/relief date; a relief of 0 needs none.
                if (oDCdatstorno.Value == (__Usual)__Date.NullDate() && oDCulava.Value != (__Usual)0)
                {
                    SendTo(oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
                // DATOD and DATDO are optional: only a filled date is range-checked.
                if (!RT.Empty(oDCDATOD.Value))
                {
                    if ((__Date)oDCDATOD.Value < RT.CToD("01.01.1900"))
                    {
                        SendTo(oHodinyOkno, "Hide");
                        DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATOD.Value), "Nesprávny dátum");
                        return __Usual._NIL;
                    }
                }
                if (!RT.Empty(oDCDATDO.Value))
                {
                    if ((__Date)oDCDATDO.Value < RT.CToD("01.01.1900"))
                    {
                        SendTo(oHodinyOkno, "Hide");
                        DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATDO.Value), "Nesprávny dátum");
                        return __Usual._NIL;
                    }
                }
            }
            // UpdateOkno has already rolled back on failure; returning here keeps the cursor on
            // the unsaved row.
            if (!(bool)UpdateOkno())
            {
                SendTo(oHodinyOkno, "Hide");
                return __Usual._NIL;
            }
            RT.Send(Menu, "DisableItem", 14181);
            // The commit goes through Owner, the same object UpdateOkno ran its statements on.
            RT.Send(Owner, "commit");
        }
        // Reached when nothing was changed or the save succeeded.
        RT.Send(RT.IVarGet(oAktBrowser, "server"), "skip");
        SendTo(oHodinyOkno, "Hide");
        // Stepping past the last row leaves the server at EOF, so it steps back onto the last row
        // and beeps; the form keeps showing that row.
        if ((bool)RT.IVarGet(BrowserServer(), "EOF"))
        {
            RT.Send(RT.IVarGet(oAktBrowser, "server"), "skip", -1);
            RT.Tone(100, 3);
        }
        else
        {
            NaplnOkno();
            // The list window is passed so that its caption gets the new Veta position, not this
            // form's caption.
            StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Mirror of _Dopredu that moves one row up. Its validation and save steps are copies of those
    /// in _Dopredu, so a change to the checks has to be made in both.
    /// </summary>
    public virtual __Usual _Späť(params __Usual[] x)
    {
        SendTo(oHodinyOkno, "Info", "     <<", " ");
        if (BolaZmena)
        {
            if (oDCPOKUTA.Value > (__Usual)0)
            {
                if (RT.Len(Core.AllTrim((string)oDCpopis.Value)) == 0)
                {
                    SendTo(oHodinyOkno, "hide");
                    WarningMessage("Oznam", "Nie je vyplnený popis");
                    return __Usual._NIL;
                }
                if (oDCDATPOK.Value == (__Usual)RT.CToD(""))
                {
                    SendTo(oHodinyOkno, "Hide");
                    WarningMessage("Oznam", "Nie je vyplnený dátum");
                    return __Usual._NIL;
                }
                if ((__Date)oDCDATPOK.Value < RT.CToD("01.01.1900"))
                {
                    SendTo(oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATPOK.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                if (oDCdatstorno.Value == (__Usual)__Date.NullDate() && oDCulava.Value != (__Usual)0)
                {
                    SendTo(oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
                if (!RT.Empty(oDCDATOD.Value))
                {
                    if ((__Date)oDCDATOD.Value < RT.CToD("01.01.1900"))
                    {
                        SendTo(oHodinyOkno, "Hide");
                        DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATOD.Value), "Nesprávny dátum");
                        return __Usual._NIL;
                    }
                }
                if (!RT.Empty(oDCDATDO.Value))
                {
                    if ((__Date)oDCDATDO.Value < RT.CToD("01.01.1900"))
                    {
                        SendTo(oHodinyOkno, "Hide");
                        DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATDO.Value), "Nesprávny dátum");
                        return __Usual._NIL;
                    }
                }
            }
            if (!(bool)UpdateOkno())
            {
                SendTo(oHodinyOkno, "Hide");
                return __Usual._NIL;
            }
            RT.Send(Menu, "DisableItem", 14182);
            RT.Send(Owner, "commit");
        }
        RT.Send(RT.IVarGet(oAktBrowser, "server"), "skip", -1);
        SendTo(oHodinyOkno, "Hide");
        // Unlike _Dopredu, no corrective skip is made at BOF; there is only the beep.
        if ((bool)RT.IVarGet(BrowserServer(), "BOF"))
        {
            RT.Tone(100, 3);
        }
        else
        {
            NaplnOkno();
            StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Opens relief entry. The current fine becomes the original amount povpokuta, and the relief
    /// and date controls appear and become editable. POKUTA is locked, so PrepocetPokuty derives it
    /// as povpokuta minus ulava. The button hides itself, as PostInit does for rows that already
    /// have a relief.
    /// </summary>
    public virtual __Usual btnstorno(params __Usual[] x)
    {
        oDCpovpokuta.Value = oDCPOKUTA.Value;
        oDCpovpokuta.Show();
        oDCulava.Show();
        oDCdatstorno.Show();
        oDCFixedText9.Show();
        oDCFixedText11.Show();
        oDCFixedText12.Show();
        oDCulava.ReadOnly = false;
        oDCdatstorno.ReadOnly = false;
        oDCPOKUTA.ReadOnly = true;
        oCCbtnstorno.Hide();
        return __Usual._NIL;
    }

    /// <summary>
    /// ZistiDiskontSadzbu(true, 1) returns an array whose first element becomes the rate; a null
    /// result leaves the rate as it was. PreValidate then recomputes the percentage and the fine
    /// from the new rate.
    /// </summary>
    public virtual __Usual btnZmenaDiskontSadzby(params __Usual[] x)
    {
        __Array ix;
        ix = (__Array)POMOCNE.Functions.ZistiDiskontSadzbu(true, 1);
        if (ix != null)
        {
            oDCdisksadzba.Value = ix[0];
            PreValidate();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Unlocks the editable controls after Rôzne_Oprava creates the edit form. id_mcasti is
    /// unlocked only when G_IbaCitanie_kody is set and G_IbaCitanie is not.
    /// </summary>
    public virtual __Usual EnablePokuta(params __Usual[] x)
    {
        oDCrodcis1.ReadOnly = false;
        oDCrodcis2.ReadOnly = false;
        oDCDATPOK.ReadOnly = false;
        oDCPOKUTA.ReadOnly = false;
        oDCzosumy.ReadOnly = false;
        oDCzvysok.ReadOnly = false;
        oDCulava.ReadOnly = false;
        oDCpopis.Enable();
        oDCchkDiskont.Enable();
        oDCchk05.Enable();
        oCCbtnZmenaDiskontSadzby.Enable();
        oDCPercenta.ReadOnly = false;
        oDCDATOD.ReadOnly = false;
        oDCDATDO.ReadOnly = false;
        oDCpozn.ReadOnly = false;
        oDCciskon.ReadOnly = false;
        if (G_IbaCitanie_kody && !G_IbaCitanie)
        {
            oDCid_mcasti.ReadOnly = false;
        }
        return __Usual._NIL;
    }

    //-----------------------------------------------------
    //	funkcia zisti maximalne rodcis1
    //	< hodnota >	maximalne rodcis1
    //-----------------------------------------------------
    public virtual __Usual HladajMaxRodcis1Pokuta(params __Usual[] x)
    {
        string cp2 = "";
        VO.SQLSelect oDb1;
        int nPocetViet;

        // Looks for the highest rodcis1 among fines of payer G_RODCIS within the year condition.
        // The KS condition is the main one when G_KSPodsubor is set and the normal one otherwise.
        cp2 = "select PocetViet=Max(rodcis1) from pokuty where " + G_RokPodmienka + " and rodcis=" + Core.AllTrim(RT.Str(G_RODCIS));
        if (G_KSPodsubor)
        {
            cp2 = cp2 + " and " + G_KSPodmienkaHlavny;
        }
        else
        {
            cp2 = cp2 + " and " + G_KSPodmienka;
        }
        oDb1 = new VO.SQLSelect(cp2, new __Usual(oSpojenie1));
        oDb1.Execute();
        // On a failed query the statement text is shown and NIL is returned instead of a number.
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oDb1)))
        {
            DialogUtils.Functions.OZT("Chyba pri hľadaní max.rodcis1", cp2);
            return __Usual._NIL;
        }
        else
        {
            // The result is the next free number, so a maximum of 4 gives 5. With no fines, MAX
            // yields NULL and the result is 0, not 1.
            nPocetViet = RT.IsNil(oDb1.FIELDGET(FormFieldSymbols._pocetviet)) ? 0 : (int)(oDb1.FIELDGET(FormFieldSymbols._pocetviet) + (__Usual)1);
            oDb1.Close();
        }
        return nPocetViet;
    }

    //-----------------------------------------------------
    //	funkcia vykoná vloženie nového záznamu
    //	<maxrodcis1>	maximalne rodcis1
    //	< hodnota >	timestamp vloženej vety, pri chybe prázdny reťazec
    //-----------------------------------------------------
    public virtual __Usual InsPokutaOkno(params __Usual[] x)
    {
        // maxRodcis1 is the rodcis1 for the new row; with NIL, the next free number from
        // HladajMaxRodcis1Pokuta is used.
        __Usual maxRodcis1 = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        string cp;
        __Usual dPK;
        cp = "";
        dPK = DialogUtils.Functions.ZistiTimeStamp();
        // Without a timestamp there is no tmst key for the row, so nothing is inserted, and the
        // empty string tells the caller the insert failed.
        if (RT.Len(dPK) == 0)
        {
            return "";
        }
        if (RT.IsNil(maxRodcis1))
        {
            maxRodcis1 = HladajMaxRodcis1Pokuta();
        }

        // Values are positional, so their order must follow the column order of the pokuty table;
        // adding or moving a column there means changing this list. The timestamp goes first and
        // is the tmst key that every later statement uses.
        cp = "insert into pokuty Values (";
        cp = cp + "'" + (string)dPK + "',";
        // The payer number is written with Str width 6 and then trimmed.
        cp = cp + Core.AllTrim(RT.Str(G_RODCIS, 6)) + ",";
        cp = cp + "' ','";
        cp = cp + SqlText(G_KSYMBOL) + "','";
        cp = cp + SqlText(G_PRAV) + "'" + ",0,";
        cp = cp + "'" + RT.DToC(RT.Today()) + "',";
        cp = cp + "' '" + ",0";
        cp = cp + ",'_INS'" + ",'";
        cp = cp + SqlText(Core.AllTrim(G_PRIEZV)) + "'" + ",0,";
        // The row starts with zero amounts and blank texts and dates; the edit form fills them in
        // afterwards through UpdateOkno.
        cp = cp + Core.AllTrim(RT.Str(maxRodcis1)) + ",0";

        cp = cp + ",0" + ",0,'";
        cp = cp + "" + "',0,'";
        cp = cp + ".F." + "',0,'";

        cp = cp + "" + "','" + "" + "',0,0";

        // From year 2013 on with G_DANZNEHN set, the id_mcasti column takes G_ROZDEL, which
        // matches what UpdateOkno writes; otherwise it takes G_ID_MCASTI.
        if (RT.Val(G_ROK) >= (__Usual)2013 && G_DANZNEHN)
        {
            cp = cp + "," + Core.AllTrim(RT.Str(G_ROZDEL));
        }
        else
        {
            cp = cp + "," + Core.AllTrim(RT.Str(G_ID_MCASTI));
        }
        cp = cp + ",'.F.',''";
        cp = cp + ",'',0";
        // rok: the row is of this year, as the payment form reads the fines (G_RokPodmienka)
        cp = cp + ",'" + SqlText(G_ROK) + "'";

        cp = cp + ")";
        // A successful insert is not committed here; Rôzne_Nová_veta commits or rolls back
        // depending on the returned timestamp.
        if (!(bool)SendTo(oShellOkno, "StmtExec", cp))
        {
            SendTo(oShellOkno, "Rollback");
            return "";
        }
        SendTo(oShellOkno, "P_Zurnal", dPK, CCODE, G_RODCIS, "N", "M", "pokuty", 0);
        // The stored timestamp lets the edit form's Opustiť delete this row if the form is left
        // without OK; Rôzne_Oprava passes the value on to that form.
        P_InsertTimestamp = (string)dPK;
        return dPK;
    }

    /// <summary>
    /// Sets ciskon on the form and writes it at once into the current row of this window's own
    /// server. It commits on its own and returns true or false.
    /// </summary>
    public virtual __Usual NaplnCiskon(params __Usual[] x)
    {
        __Usual pCiskon = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        string cp;
        cp = "";
        oDCciskon.Value = pCiskon;

        // The row is found by the tmst of this window's server, not of the browser in oAktBrowser.
        cp = "update pokuty set ciskon='" + SqlText((string)pCiskon) + "'" + " where tmst='" + (string)RT.IVarGet(ServerObject(), "tmst") + "'";
        if (!(bool)SendTo(oShellOkno, "StmtExec", cp))
        {
            SendTo(oShellOkno, "Rollback");
            return false;
        }
        else
        {
            SendTo(oShellOkno, "commit");
            return true;
        }
    }

    //---------------------------------------------------------
    //    Funkcia  NaplnOkno vstupuje do objektu na premennych
    //---------------------------------------------------------
    public virtual __Usual NaplnOkno(params __Usual[] x)
    {
        // Copies the browser's current row into the controls. It is called when the edit form
        // opens and after every move.
        oDCRODCIS.Value = RT.IVarGet(BrowserServer(), "rodcis");
        oDCrodcis1.Value = RT.IVarGet(BrowserServer(), "rodcis1");
        oDCrodcis2.Value = RT.IVarGet(BrowserServer(), "rodcis2");
        oDCPRIEZVISKO.Value = RT.IVarGet(BrowserServer(), "priezvisko");
        oDCKS.Value = RT.IVarGet(BrowserServer(), "ks");
        // Logical columns are stored as the text .T. or .F.; the inexact comparison turns them
        // into booleans for the check boxes, and UpdateOkno writes them back as that text.
        oDCPRAV.Value = __Usual.__InexactEquals(RT.IVarGet(BrowserServer(), "prav"), ".T.");
        oDCDATPOK.Value = RT.IVarGet(BrowserServer(), "datpok");
        oDCPOKUTA.Value = RT.IVarGet(BrowserServer(), "pokuta");
        oDCzosumy.Value = RT.IVarGet(BrowserServer(), "zosumy");
        oDCzvysok.Value = RT.IVarGet(BrowserServer(), "zvysok");
        oDCulava.Value = RT.IVarGet(BrowserServer(), "ulava");
        oDCuhrady.Value = RT.IVarGet(BrowserServer(), "uhrady");
        oDCpovpokuta.Value = RT.IVarGet(BrowserServer(), "povpokuta");
        oDCdatstorno.Value = RT.IVarGet(BrowserServer(), "datstorno");
        // A blank description is replaced by the first entry of G_CISELNIK, and the edit form
        // saves that entry unless the user changes it.
        if (RT.Len(Core.AllTrim((string)RT.IVarGet(BrowserServer(), "popis"))) != 0)
        {
            oDCpopis.Value = Core.AllTrim((string)RT.IVarGet(BrowserServer(), "popis"));
        }
        else
        {
            oDCpopis.Value = G_CISELNIK[0];
        }
        oDCPercenta.Value = RT.IVarGet(BrowserServer(), "percenta");
        oDCchkDiskont.Value = __Usual.__InexactEquals(RT.IVarGet(BrowserServer(), "chkDiskont"), ".T.");
        oDCchk05.Value = __Usual.__InexactEquals(RT.IVarGet(BrowserServer(), "chk05"), ".T.");
        nZosumyPolovica = (bool)oDCchk05.Value ? oDCzosumy.Value : (__Usual)0;	// a record saved with the box ticked holds the amount halved
        oDCdisksadzba.Value = RT.IVarGet(BrowserServer(), "disksadzba");
        oDCDATOD.Value = RT.IVarGet(BrowserServer(), "datod");
        oDCDATDO.Value = RT.IVarGet(BrowserServer(), "datdo");
        oDCpocdni.Value = RT.IVarGet(BrowserServer(), "pocdni");
        oDCpozn.Value = Core.AllTrim((string)RT.IVarGet(BrowserServer(), "pozn"));
        oDCciskon.Value = Core.AllTrim((string)RT.IVarGet(BrowserServer(), "ciskon"));
        // With GEuro set, the three amounts are also shown converted by GEuroKurz and rounded by
        // ZaokrDualSk; without it, PostInit hides these controls.
        if (GEuro)
        {
            oDCePOKUTA.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCPOKUTA.Value * GEuroKurz);
            oDCeuhrady.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * GEuroKurz);
            oDCezvysok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCzvysok.Value * GEuroKurz);
        }
        oDCid_mcasti.Value = RT.IVarGet(BrowserServer(), "id_mcasti");
        return __Usual._NIL;
    }

    /// <summary>
    /// Confirms the edit form. It can first pair an unassigned payment with this fine, then checks
    /// the linked fee and the dates and saves through UpdateOkno. After that it commits, runs
    /// AktualizujPokutu and closes, reopening the list on the same record.
    /// </summary>
    public override __Usual OK(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);
        VO.SQLSelect oDb;
        VO.TextBox oDlg;
        string cCmd;
        bool lSpravne;
        string nRodcis, nRodcis1, nRodcis2;
        string cPopis;
        // Payer and fine numbers are read from CurrentText and normalized by SqlNumber, so they
        // can go into the statements unquoted.
        nRodcis = SqlNumber(Core.AllTrim((string)oDCRODCIS.CurrentText));
        nRodcis1 = SqlNumber(Core.AllTrim((string)oDCrodcis1.CurrentText));
        nRodcis2 = SqlNumber(Core.AllTrim((string)oDCrodcis2.CurrentText));
        cPopis = (string)oDCpopis.CurrentText;
        cCmd = "";
        SendTo(oHodinyOkno, "Info", "OK", RT.IVarGet(BrowserServer(), "Name"));
        // kontrola na spárovanie úhrady
        if (RT.__StringEquals(G_VERSION, "Dralatix"))
        {
            // Pairing runs only for this G_VERSION value. It looks for payments booked to the
            // unknown payer G_NEZNAMY_9 whose variable symbol equals the payer's rc from evidpopl
            // and whose amount equals the fine to the cent.
            cCmd = "select * from " + G_DBUHRADY + " where rodcis=" + G_NEZNAMY_9;
            cCmd = cCmd + " and (rodcis1=" + nRodcis1 + " or rodcis1=0)";
            // When G_DAP_GDPR contains rcico, rc is compared in the form returned by the Crypt
            // function of database GCryptZdroj.
            if (Core.At("rcico", G_DAP_GDPR) != 0)
            {
                cCmd = cCmd + " and rtrim(ltrim(varsym))=(select ltrim(rtrim([" + GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31))) from evidpopl where rodcis=" + nRodcis + ")";
            }
            else
            {
                cCmd = cCmd + " and rtrim(ltrim(varsym))=(select ltrim(rtrim(rc)) from evidpopl where rodcis=" + nRodcis + ")";
            }
            // Str with width 13 and 2 decimals, with the comma changed to a dot, turns a fine of
            // 150 into 150.00.
            cCmd = cCmd + " and suma=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPOKUTA.Value, 13, 2)), ",", ".");
            cCmd = cCmd + " and " + G_KSPodmienkaUhrady;
            cCmd = cCmd + " and " + (string)G_Okruh;
            oDb = new VO.SQLSelect(cCmd, new __Usual(oSpojenie1));
            oDb.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oDb)))
            {
                SendTo(oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Chyba pri hľadaní", nRodcis + "/" + nRodcis1);
                return __Usual._NIL;
            }
            SendTo(oHodinyOkno, "Hide");
            // A result that is neither EOF nor BOF means at least one matching payment exists.
            if (!(bool)oDb.EoF && !(bool)oDb.BoF)
            {
                oDlg = new VO.TextBox(Owner, "Oznam", "Na uvedenú sumu existuje úhrada - chceš spárovať ?");
                oDlg.Type = ButtonYesNo + BoxIconQuestionMark;
                if (oDlg.Show() == (__Usual)BoxReplyYes)
                {
                    // The update repeats the query's conditions, so every matching payment moves
                    // to this payer and fine with druh 8. That is the same value PrepocetPokuty
                    // passes to SumaUhrad.
                    cCmd = "update " + G_DBUHRADY + " set rodcis=" + nRodcis + ",rodcis1=" + nRodcis1 + ",druh='8'";
                    cCmd = cCmd + ",popis='" + SqlText(cPopis) + "'";
                    cCmd = cCmd + " where rodcis=" + G_NEZNAMY_9;
                    cCmd = cCmd + " and (rodcis1=" + nRodcis1 + " or rodcis1=0)";
                    if (Core.At("rcico", G_DAP_GDPR) != 0)
                    {
                        cCmd = cCmd + " and ltrim(rtrim(varsym))=(select ltrim(rtrim([" + GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31))) from evidpopl where rodcis=" + nRodcis + ")";
                    }
                    else
                    {
                        cCmd = cCmd + " and ltrim(rtrim(varsym))=(select ltrim(rtrim(rc)) from evidpopl where rodcis=" + nRodcis + ")";
                    }
                    cCmd = cCmd + " and suma=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPOKUTA.Value, 13, 2)), ",", ".");
                    cCmd = cCmd + " and " + G_KSPodmienkaUhrady;
                    cCmd = cCmd + " and " + (string)G_Okruh;
                    lSpravne = (bool)RT.Send(Owner, "StmtExec", cCmd);
                    if (!lSpravne)
                    {
                        RT.Send(Owner, "Rollback");
                    }
                    RT.Send(Owner, "Commit");
                }
            }
            oDb.Close();
        }
        // Without G_DANZNEHN, the fee rodcis2 of this payer is looked up in the table named by
        // G_FORMAT[0]. A missing fee only brings a warning, and the save goes on.
        if (!G_DANZNEHN)
        {
            cCmd = "select rodcis1 from " + (string)G_FORMAT[0] + " where rodcis=" + nRodcis + " and rodcis1=" + nRodcis2;
            oDb = new VO.SQLSelect(cCmd, new __Usual(oSpojenie1));
            oDb.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oDb)))
            {
                DialogUtils.Functions.OZT("Chyba pri hľadaní čísla poplatku", nRodcis2);
                return __Usual._NIL;
            }
            if ((bool)oDb.EoF && (bool)oDb.BoF)
            {
                DialogUtils.Functions.OZT("Upozornenie", "Poplatok " + nRodcis + "/" + nRodcis2 + " neexistuje v " + (string)G_FORMAT[0]);
                SendTo(oHodinyOkno, "Hide");
            }
            oDb.Close();
        }
        // These are the same date checks as in _Dopredu, but here they run whatever the fine
        // amount.
        if (oDCDATPOK.Value == (__Usual)RT.CToD(""))
        {
            SendTo(oHodinyOkno, "Hide");
            WarningMessage("Oznam", "Nie je vyplnený dátum");
            return __Usual._NIL;
        }

        if ((__Date)oDCDATPOK.Value < RT.CToD("01.01.1900"))
        {
            SendTo(oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATPOK.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        if (oDCdatstorno.Value == (__Usual)__Date.NullDate() && oDCulava.Value != (__Usual)0)
        {
            SendTo(oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
            return __Usual._NIL;
        }
        if (!RT.Empty(oDCDATOD.Value))
        {
            if ((__Date)oDCDATOD.Value < RT.CToD("01.01.1900"))
            {
                SendTo(oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATOD.Value), "Nesprávny dátum");
                return __Usual._NIL;
            }
        }
        if (!RT.Empty(oDCDATDO.Value))
        {
            if ((__Date)oDCDATDO.Value < RT.CToD("01.01.1900"))
            {
                SendTo(oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATDO.Value), "Nesprávny dátum");
                return __Usual._NIL;
            }
        }
        if (!(bool)UpdateOkno())
        {
            SendTo(oHodinyOkno, "Hide");
            return __Usual._NIL;
        }
        RT.Send(Owner, "Commit");
        // Triggers are switched off around AktualizujPokutu and switched on again afterwards.
        DialogUtils.Functions.SetTrigger(false);
        RT.Send(Owner, "AktualizujPokutu");
        DialogUtils.Functions.SetTrigger(true);
        SendTo(oHodinyOkno, "Hide");
        BolaZmena = false;
        EndWindow(true);
        // Reopens the list's query at the record number the list held, so the saved row stays
        // selected and shows the new values.
        POMOCNE.Functions.SP4_ReOpenPomSQL(RT.IVarGet(BrowserServer(), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// Leaves the edit form. Unsaved changes are rolled back only after a Yes, and a No keeps the
    /// form open.
    /// </summary>
    public virtual __Usual Opustiť(params __Usual[] x)
    {
        VO.TextBox oDlg;
        __Usual nRecCount = RT.IVarGet(BrowserServer(), "Reccount");
        string cSql = "";
        if (BolaZmena)
        {
            oDlg = new VO.TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oDlg.Type = ButtonYesNo + BoxIconQuestionMark;
            if (oDlg.Show() == (__Usual)BoxReplyYes)
            {
                RT.Send(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }
        // A row that Nová veta inserted and that is still current was never confirmed, so it is
        // deleted and the list is reopened at record 1. When no rows are left, the third argument
        // of SP4_ReOpenPomSQL is true.
        if (!RT.Empty(P_InsertTimestamp) && P_InsertTimestamp == (string)RT.IVarGet(BrowserServer(), "tmst"))
        {
            cSql = "delete from pokuty where tmst='" + P_InsertTimestamp + "'";
            if (!(bool)SendTo(oShellOkno, "StmtExec", cSql))
            {
                SendTo(oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            SendTo(oShellOkno, "Commit");
            // The count was read before the delete, so 1 becomes 0 here.
            nRecCount = nRecCount - (__Usual)1;
            P_InsertTimestamp = "";
            BolaZmena = false;
            EndWindow(true);
            if (nRecCount == (__Usual)0)
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
            }
            else
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
            }
        }
        else
        {
            EndWindow(true);
        }
        return new __Usual(this);
    }

    /// <summary>
    /// Without a fourth argument the window is a list: browse style is set and menu items are
    /// disabled. With one, it becomes an edit form over that list, with form view, its own menu,
    /// the caption that PreValidate checks for, values loaded from the list's row, and the relief
    /// controls shown or hidden.
    /// </summary>
    public override __Usual PostInit(params __Usual[] x)
    {
        __Usual uExtra = x != null && x.Length >= 4 ? x[3] : __Usual._NIL;
        RT.Send(Menu, "DeleteItem", 13455);
        if (!GEuro)
        {
            oDCboxEur.Hide();
            oDCePOKUTA.Hide();
            oDCtxtepokuta.Hide();
            oDCeuhrady.Hide();
            oDCtxteuhrady.Hide();
            oDCezvysok.Hide();
            oDCtxtezvysok.Hide();
        }
        if (RT.IsNil(uExtra))
        {
            RT.Send(Browser, "SetStandardStyle", 0);
            if (RT.__StringEquals(FORMATNAME, "LISTVYMER"))
            {
                RT.Send(Menu, "DisableItem", 13420);
                RT.Send(Menu, "DisableItem", 13419);
                RT.Send(Menu, "DisableItem", 13427);
                RT.Send(Menu, "DisableItem", 13428);
            }
            RT.Send(Menu, "DisableItem", 13435);
            RT.Send(Menu, "DisableItem", 13436);
        }
        else
        {
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FormFieldSymbols._formview);
            Menu = new __Usual(new UHRMENU());
            Caption = "[Pokuty-oprava]";
            NaplnOkno();
            // A stored row with a relief holds the reduced fine in pokuta, so the original is
            // rebuilt as pokuta plus ulava: 70 plus 30 gives 100.
            if (oDCulava.Value != (__Usual)0)
            {
                oDCpovpokuta.Value = oDCPOKUTA.Value + oDCulava.Value;
                oDCpovpokuta.Show();
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCFixedText9.Show();
                oDCFixedText11.Show();
                oDCFixedText12.Show();
                oDCPOKUTA.ReadOnly = true;
                oDCulava.ReadOnly = false;
                oDCdatstorno.ReadOnly = false;
                oCCbtnstorno.Hide();
            }
            else
            {
                oDCpovpokuta.Hide();
                oDCulava.Hide();
                oDCdatstorno.Hide();
                oDCFixedText9.Hide();
                oDCFixedText11.Hide();
                oDCFixedText12.Hide();
                oCCbtnstorno.Show();
            }
            // pulava holds the relief as of the last recomputation; PrepocetPokuty compares the
            // current relief with it to restore the fine when the relief controls are hidden.
            pulava = (__Float)oDCulava.Value;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Recomputes day count, fine, original fine, payments and remainder from the form's values.
    /// PreValidate calls it when the caption is that of the edit form.
    /// </summary>
    public virtual __Usual PrepocetPokuty(params __Usual[] x)
    {
        __Usual aSuma;
        __Usual nDanZoSplatok;
        __Float fPercenta;

        aSuma = (__Usual)new __Array(new __Usual[] { 0, 0 });
        nDanZoSplatok = 0;

        // The day count includes both ends, so 1.3. to 10.3. gives 10; if either date is empty the
        // count is 0.
        if (!RT.Empty(oDCDATOD.Value) && !RT.Empty(oDCDATDO.Value))
        {
            oDCpocdni.Value = oDCDATDO.Value - oDCDATOD.Value + (__Usual)1;
        }
        else
        {
            oDCpocdni.Value = 0;
        }
        // A fine based on days uses 0.2 percent a day and overrides any typed percentage.
        if (oDCpocdni.Value > (__Usual)0)
        {
            oDCPercenta.Value = 0.2;
        }
        fPercenta = (__Float)oDCPercenta.Value;
        // The base amount nDanZoSplatok is the first element of the pair returned by
        // SumaDanZoSplatok or SumaPoplatok.
        if (G_DANZNEHN)
        {
            aSuma = SendTo(oShellOkno, "SumaDanZoSplatok", oDCRODCIS.Value);
            nDanZoSplatok = ((__Array)aSuma)[0];
        }
        else
        {
            if (RT.__StringEquals(G_VERSION, "Dalvetor Ves") || RT.__StringEquals(G_VERSION, "Obsanor"))
            {
                // For these two version values, a positive rodcis2 narrows the sum to that one
                // fee.
                if (oDCrodcis2.Value > (__Usual)0)
                {
                    aSuma = DialogUtils.Functions.SumaPoplatok(oDCRODCIS.Value, oDCrodcis2.Value);
                }
                else
                {
                    aSuma = DialogUtils.Functions.SumaPoplatok(oDCRODCIS.Value);
                }
            }
            else
            {
                aSuma = DialogUtils.Functions.SumaPoplatok(oDCRODCIS.Value);
            }
            nDanZoSplatok = ((__Array)aSuma)[0];
        }
        // ak sa jedna o povodnu pokutu a je vlozena suma znamena to, ze je to v pripade celozivotneho poplatku TG
        if (fPercenta > (__Float)0 && oDCzosumy.Value == (__Usual)0)
        {
            // Only an empty base is taken over; a base the user typed is kept.
            oDCzosumy.Value = nDanZoSplatok;
        }
        // else, aj ked je dal zdroj, vynuluje sa suma prevodu do pokut
        if (fPercenta == (__Float)0)
        {
            oDCzosumy.Value = 0;
        }
        // ak je vlozene percento a zadal sa zdroj, sucin vypocita
        if (fPercenta > (__Float)0 && oDCzosumy.Value > (__Usual)0)
        {
            if (oDCpocdni.Value > (__Usual)0)
            {
                // Example: a base of 1000 over 10 days gives 1000/100 * 0.2 * 10 = 20.
                oDCPOKUTA.Value = (__Float)(oDCzosumy.Value / (__Usual)100) * fPercenta * (__Float)oDCpocdni.Value;
                // More than 50 days would pass 10 percent (0.2 times 51 is 10.2). The percentage
                // is therefore capped at 10 and the days stop counting, so a base of 1000 gives
                // 100.
                if (oDCpocdni.Value > (__Usual)50)
                {
                    DialogUtils.Functions.OZT("UPOZORNENIE", "Max. výška pokuty z omeškania je 10% (počet dní max.50) ");
                    oDCPercenta.Value = 10;
                    oDCPOKUTA.Value = oDCzosumy.Value / (__Usual)100 * oDCPercenta.Value;
                }
            }
            else
            {
                // Without days the percentage applies once, so a base of 1000 at 4.5 percent gives
                // 45.
                oDCPOKUTA.Value = (__Float)(oDCzosumy.Value / (__Usual)100) * fPercenta;
            }
        }
        // A fine based on a percentage becomes the new original amount before any relief is
        // applied.
        if (fPercenta > (__Float)0)
        {
            oDCpovpokuta.Value = oDCPOKUTA.Value;
        }
        // A zero relief clears the storno/relief date.
        if (oDCulava.Value == (__Usual)0)
        {
            oDCdatstorno.Value = "";
        }

        if ((bool)oDCulava.IsVisible())
        {
            if (oDCulava.Value != (__Usual)0)
            {
                // A relief larger than the original in absolute value is rejected and reset to 0,
                // and POKUTA is left as it was. Otherwise an original of 100 with a relief of 30
                // gives 70.
                if (RT.Abs(oDCulava.Value) > RT.Abs(oDCpovpokuta.Value))
                {
                    DialogUtils.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako pokuta");
                    oDCulava.Value = 0;
                }
                else
                {
                    oDCPOKUTA.Value = oDCpovpokuta.Value - oDCulava.Value;
                }
                oDCPOKUTA.ReadOnly = true;
            }
            else
            {
                oDCPOKUTA.Value = oDCpovpokuta.Value;
            }
        }
        else
        {
            // With the relief controls hidden: if a relief existed at the last recomputation,
            // POKUTA goes back to the original amount. Otherwise the current fine becomes the
            // original and the date is cleared.
            if (pulava != (__Float)0)
            {
                oDCPOKUTA.Value = oDCpovpokuta.Value;
            }
            else
            {
                oDCpovpokuta.Value = oDCPOKUTA.Value;
                oDCdatstorno.Value = "";
            }
        }
        pulava = (__Float)oDCulava.Value;
        // Owner sums the payments for this payer, kind 8 and fine number rodcis1. The remainder is
        // fine minus payments, e.g. 70 - 20 = 50.
        oDCuhrady.Value = RT.Send(Owner, "SumaUhrad", Core.AllTrim(RT.Str(oDCRODCIS.Value)), "8", Core.AllTrim(RT.Str(oDCrodcis1.Value)));
        oDCzvysok.Value = oDCPOKUTA.Value - oDCuhrady.Value;
        if (GEuro)
        {
            oDCePOKUTA.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCPOKUTA.Value * GEuroKurz);
            oDCeuhrady.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * GEuroKurz);
            oDCezvysok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCzvysok.Value * GEuroKurz);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// After base validation and with a payer set, relief controls are shown or hidden by the
    /// relief value. When the caption matches the edit form's, the discount and halving options are
    /// applied and everything is recomputed; otherwise only the euro figures are refreshed.
    /// </summary>
    public override __Usual PreValidate(params __Usual[] x)
    {
        __Array aSuma;
        base.PreValidate();
        // Without a payer there is nothing to compute.
        if (RT.IsNil(oDCRODCIS.Value) || oDCRODCIS.Value == (__Usual)0)
        {
            return new __Usual(this);
        }

        if (oDCulava.Value != (__Usual)0)
        {
            oDCpovpokuta.Show();
            oDCulava.Show();
            oDCdatstorno.Show();
            oDCFixedText9.Show();
            oDCFixedText11.Show();
            oDCFixedText12.Show();
        }
        else
        {
            oDCpovpokuta.Hide();
            oDCulava.Hide();
            oDCdatstorno.Hide();
            oDCFixedText9.Hide();
            oDCFixedText11.Hide();
            oDCFixedText12.Hide();
            oDCPOKUTA.Enable();
        }
        if (__Usual.__InexactEquals(Caption, "[Pokuty-oprava]"))
        {
            // Discount mode sets the percentage to three times the discount rate, so 1.5 gives
            // 4.5, and locks it. An empty rate is fetched by ZistiDiskontSadzbu(false, 1). The
            // dates are cleared, so PrepocetPokuty applies the percentage once and does not switch
            // to 0.2 a day.
            if ((bool)oDCchkDiskont.Value)
            {
                if (RT.Empty(oDCdisksadzba.Value))
                {
                    aSuma = (__Array)POMOCNE.Functions.ZistiDiskontSadzbu(false, 1);
                    oDCdisksadzba.Value = aSuma[0];
                }
                oDCPercenta.Value = (__Usual)3 * oDCdisksadzba.Value;
                oDCPercenta.ReadOnly = true;
                oDCDATOD.Value = (__Usual)__Date.NullDate();
                oDCDATDO.Value = (__Usual)__Date.NullDate();
                oDCpocdni.Value = 0;
            }
            else
            {
                // Without a discount the percentage can be typed, and the rate is stored as 0.
                oDCPercenta.ReadOnly = false;
                oDCdisksadzba.Value = 0;
            }
            // With the box checked an amount is halved once: the amount it halved to is remembered
            // and not halved again on the next validation.
            if ((bool)oDCchk05.Value && oDCzosumy.Value != nZosumyPolovica)
            {
                // Example: 100 becomes 50 and 50 is remembered, so at the next validation zosumy
                // equals 50 and stays. A newly typed 80 differs from 50 and is halved to 40.
                oDCzosumy.Value = oDCzosumy.Value / (__Usual)2;
                nZosumyPolovica = oDCzosumy.Value;
            }
            // Every validation of the edit form counts as a change, so moving away or pressing OK
            // saves.
            BolaZmena = true;
            PrepocetPokuty();
        }
        else
        {
            if (GEuro)
            {
                oDCePOKUTA.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCPOKUTA.Value * GEuroKurz);
                oDCeuhrady.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * GEuroKurz);
                oDCezvysok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCzvysok.Value * GEuroKurz);
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual PutDCpopis(params __Usual[] x)
    {
        __Usual uValue = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        oDCpopis.Value = uValue;
        return __Usual._NIL;
    }

    /// <summary>
    /// Inserts a new fine through VlozVetuPoplatnikaZoznamu, which gets the insert as a callback.
    /// It then commits, reopens the list on the new row's timestamp and opens that row for editing;
    /// an empty timestamp rolls back instead.
    /// </summary>
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        __Usual prodcis1 = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        string cTmst = "";
        SendTo(oHodinyOkno, "Info", "Pokuty", "Nová veta");
        // without prodcis1 the insert numbers the fine after the list payer's
        cTmst = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, RT.IVarGet(ServerObject(), "ks"), () => InsPokutaOkno(prodcis1));

        if (RT.Len(cTmst) == 0)
        {
            SendTo(oHodinyOkno, "hide");
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            RT.Send(Owner, "Commit");
            // Reopening on cTmst makes the new row current before Rôzne_Oprava opens it.
            POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, new __Usual(this));
            Rôzne_Oprava();
            SendTo(oHodinyOkno, "hide");
        }
        return new __Usual(this);
    }

    /// <summary>
    /// Opens an edit form over this list's current row; an empty selection opens nothing.
    /// </summary>
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        PokutaOkno oWindow;
        if ((bool)RT.IVarGet(ServerObject(), "BOF") && (bool)RT.IVarGet(ServerObject(), "EOF"))
        {
            DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        // The code list cispokuta is filled before the form opens.
        SendTo(oShellOkno, "NaplnCiselnik", "cispokuta");
        // This list goes in as the fourth argument, which puts the new window into edit mode in
        // PostInit.
        oWindow = new PokutaOkno(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
        // The pending insert timestamp moves to the edit form, whose Opustiť may delete the row.
        // The list's copy is cleared so that only one window holds it.
        oWindow.P_InsertTimestamp = P_InsertTimestamp;
        P_InsertTimestamp = "";
        oAktualneOkno = oWindow;
        RT.IVarPut(oWindow, "Size", new __Usual(G_POPL_SIZE));
        RT.IVarPut(oWindow, "Origin", new __Usual(new VO.Point(1, 1)));
        oWindow.EnablePokuta();
        oWindow.Show();
        oWindow.StavRiadok(new __Usual(this));
        return new __Usual(this);
    }

    /// <summary>
    /// Deletes the current fine after a Yes and reopens the list on the following row.
    /// </summary>
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        string cPopis = "", cTMST = "", cTMST1 = "";
        VO.TextBox oWindow;
        __Usual nrecno, nrodcis, nreccount;
        __Float nPokuta;
        nrecno = RT.IVarGet(ServerObject(), "RECNO");
        nrodcis = RT.IVarGet(ServerObject(), "rodcis");
        nreccount = RT.IVarGet(ServerObject(), "RecCount");
        nPokuta = (__Float)RT.IVarGet(ServerObject(), "pokuta");
        // A remainder that differs from the fine means payments or pairings were booked against
        // it, e.g. a fine of 100 with a remainder of 60, and then deletion is refused.
        if ((__Usual)nPokuta != RT.IVarGet(ServerObject(), "zvysok"))
        {
            DialogUtils.Functions.OZT("Vymazanie je blokované", "Zruš úhradu alebo párovanie úhrady");
        }
        else
        {
            oWindow = new VO.TextBox(Owner, "Vymazanie", "Skutocne chceš vymazať ?");
            oWindow.Type = ButtonYesNo + BoxIconQuestionMark;

            if (oWindow.Show() != (__Usual)BoxReplyYes)
            {
                return __Usual._NIL;
            }
            SendTo(oHodinyOkno, "Info", "Pokuty", "Vymazanie");
            cTMST = (string)RT.IVarGet(ServerObject(), "tmst");
            // The next row's timestamp is read before the delete so that the reopened list can
            // stand on it. For the last record number the marker EOF is passed instead.
            if (nrecno == nreccount)
            {
                cTMST1 = "EOF";
            }
            else
            {
                RT.Send(Server, "skip");
                if (!(bool)RT.IVarGet(ServerObject(), "EOF"))
                {
                    cTMST1 = (string)RT.IVarGet(ServerObject(), "tmst");
                    RT.Send(Server, "skip", -1);
                }
            }
            cPopis = "delete from pokuty where tmst='";
            cPopis = cPopis + cTMST + "'";
            if (!(bool)RT.Send(Owner, "StmtExec", cPopis))
            {
                SendTo(oHodinyOkno, "hide");
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
            // When no rows are left, the window closes through _Návrat instead of reopening.
            nreccount = nreccount - (__Usual)1;
            // Journal kind V is written together with the deleted amount.
            RT.Send(Owner, "P_Zurnal", cTMST, CCODE, nrodcis, "V", "M", "pokuty", 0, __Usual._NIL, nPokuta);
            RT.Send(Owner, "Commit");
            if (nreccount == (__Usual)0)
            {
                SendTo(oHodinyOkno, "hide");
                _Návrat();
                return __Usual._NIL;
            }
            else
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cTMST1, __Usual._NIL, __Usual._NIL, new __Usual(this));
            }
            SendTo(oHodinyOkno, "hide");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes every control of the edit form into the list's current row, found by tmst, as one
    /// UPDATE, and then sets id_mcasti in a second statement. If either fails it rolls back and
    /// returns false; on success it returns true and leaves the commit to the caller.
    /// </summary>
    public virtual __Usual UpdateOkno(params __Usual[] x)
    {
        string cPopis;
        bool lz;
        // This comparison is made before anything is written, so it tells whether the stored fine
        // differs from the one on the form.
        bool lZmenaPokuty = RT.IVarGet(BrowserServer(), "pokuta") != oDCPOKUTA.Value;
        cPopis = "update pokuty set rodcis=" + SqlNumber(Core.AllTrim((string)oDCRODCIS.CurrentText));
        cPopis = cPopis + ",rodcis1=" + SqlNumber(Core.AllTrim((string)oDCrodcis1.CurrentText));
        cPopis = cPopis + ",rodcis2=" + SqlNumber(Core.AllTrim((string)oDCrodcis2.CurrentText));
        cPopis = cPopis + ",priezvisko='" + SqlText(Core.AllTrim((string)oDCPRIEZVISKO.CurrentText));
        cPopis = cPopis + "',ks='" + SqlText(Core.AllTrim((string)oDCKS.CurrentText));
        cPopis = cPopis + "',prav='" + ((bool)oDCPRAV.Value ? ".T." : ".F.");
        cPopis = cPopis + "',pokuta=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPOKUTA.Value, 13, 2)), ",", ".");
        cPopis = cPopis + ",zvysok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvysok.Value, 13, 2)), ",", ".");
        cPopis = cPopis + ",zosumy=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzosumy.Value, 13, 2)), ",", ".");
        cPopis = cPopis + ",ulava=" + RT.StrTran(Core.AllTrim(RT.Str(oDCulava.Value, 13, 2)), ",", ".");
        cPopis = cPopis + ",uhrady=" + RT.StrTran(Core.AllTrim(RT.Str(oDCuhrady.Value, 13, 2)), ",", ".");
        cPopis = cPopis + ",povpokuta=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpovpokuta.Value, 13, 2)), ",", ".");
        // A date control whose text starts with a character sorting before 0, such as the space of
        // an empty date, is stored as ten spaces; otherwise its trimmed text is stored.
        if (string.CompareOrdinal(RT.SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
        {
            cPopis = cPopis + ",datstorno='" + Core.Space(10);
        }
        else
        {
            cPopis = cPopis + ",datstorno='" + SqlText(Core.AllTrim((string)oDCdatstorno.CurrentText));
        }
        if (string.CompareOrdinal(RT.SubStr(oDCDATPOK.CurrentText, 1, 1), "0") < 0)
        {
            cPopis = cPopis + "',datpok='" + Core.Space(10);
        }
        else
        {
            cPopis = cPopis + "',datpok='" + SqlText(Core.AllTrim((string)oDCDATPOK.CurrentText));
        }
        if (string.CompareOrdinal(RT.SubStr(oDCDATOD.CurrentText, 1, 1), "0") < 0)
        {
            cPopis = cPopis + "',datod='" + Core.Space(10);
        }
        else
        {
            cPopis = cPopis + "',datod='" + SqlText(Core.AllTrim((string)oDCDATOD.CurrentText));
        }
        if (string.CompareOrdinal(RT.SubStr(oDCDATDO.CurrentText, 1, 1), "0") < 0)
        {
            cPopis = cPopis + "',datdo='" + Core.Space(10);
        }
        else
        {
            cPopis = cPopis + "',datdo='" + SqlText(Core.AllTrim((string)oDCDATDO.CurrentText));
        }
        cPopis = cPopis + "',popis='" + SqlText(Core.AllTrim((string)oDCpopis.CurrentText));
        // Percentages and rates are written with width 6 and 3 decimals, amounts with width 13 and
        // 2 decimals.
        cPopis = cPopis + "',percenta=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPercenta.Value, 6, 3)), ",", ".");
        cPopis = cPopis + ",chkdiskont=" + ((bool)oDCchkDiskont.Value ? "'.T.'" : "'.F.'");
        cPopis = cPopis + ",chk05=" + ((bool)oDCchk05.Value ? "'.T.'" : "'.F.'");
        cPopis = cPopis + ",disksadzba=" + RT.StrTran(Core.AllTrim(RT.Str(oDCdisksadzba.Value, 6, 3)), ",", ".");
        cPopis = cPopis + ",pocdni=" + Core.AllTrim(RT.Str(oDCpocdni.Value));
        cPopis = cPopis + ",a_rok='" + A_ROK + "'";
        cPopis = cPopis + ",pozn='" + SqlText(Core.AllTrim((string)oDCpozn.CurrentText));
        cPopis = cPopis + "',ciskon='" + SqlText(Core.AllTrim((string)oDCciskon.CurrentText));
        cPopis = cPopis + "' where tmst='" + (string)RT.IVarGet(BrowserServer(), "tmst") + "'";

        lz = (bool)RT.Send(Owner, "StmtExec", cPopis);
        if (!lz)
        {
            RT.Send(Owner, "Rollback");
            return false;
        }
        // From year 2013 on, with G_DANZNEHN set and a positive G_ROZDEL, id_mcasti takes G_ROZDEL
        // unless the row already holds one of the listed ids. Otherwise the form's id_mcasti is
        // written.
        if (RT.Val(G_ROK) >= (__Usual)2013 && G_DANZNEHN && G_ROZDEL > 0)
        {
            cPopis = "update pokuty set id_mcasti=" + Core.AllTrim(RT.Str(G_ROZDEL));
            cPopis = cPopis + " where tmst='" + (string)RT.IVarGet(BrowserServer(), "tmst") + "'";
            cPopis += " and id_mcasti not in (2,31,23,24)";
        }
        else
        {
            cPopis = "update pokuty set id_mcasti=" + Core.AllTrim(RT.Str(oDCid_mcasti.Value));
            cPopis = cPopis + " where tmst='" + (string)RT.IVarGet(BrowserServer(), "tmst") + "'";
        }

        lz = (bool)RT.Send(Owner, "StmtExec", cPopis);
        if (!lz)
        {
            RT.Send(Owner, "Rollback");
            return false;
        }

        // Only a changed amount is journaled, as kind U with the new and the old amount.
        if (BolaZmena)
        {
            if (lZmenaPokuty)
            {
                RT.Send(Owner, "P_Zurnal", RT.IVarGet(BrowserServer(), "tmst"), CCODE, oDCRODCIS.Value, "U", "M", "pokuty",
                    oDCPOKUTA.Value, __Usual._NIL, RT.IVarGet(BrowserServer(), "pokuta"));
            }
            BolaZmena = false;
        }
        return true;
    }

    /// <summary>
    /// List navigation does not move from the last record number; after a move the caption shows
    /// the new position.
    /// </summary>
    public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
    {
        if (RT.IVarGet(ServerObject(), "recno") == RT.IVarGet(ServerObject(), "RECCOUNT"))
        {
            return new __Usual(this);
        }
        else
        {
            RT.Send(Server, "Skip");
            StavRiadok();
            if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
            if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
            {
                RT.Send(Browser, "SetFocus");
            }
            return new __Usual(this);
        }
    }

    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
    {
        RT.Send(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
    {
        RT.Send(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        return new __Usual(this);
    }

    /// <summary>
    /// Closes this window: the shell window's boxes and system menu are enabled again, and the
    /// filter and order texts are cleared so StavRiadok shows neither.
    /// </summary>
    public virtual __Usual _Návrat(params __Usual[] x)
    {
        __Usual nRodcis;
        // rodcis2 is read before F_Návrat because it is needed afterwards to open the fee window.
        nRodcis = RT.IVarGet(ServerObject(), "rodcis2");
        SendTo(oShellOkno, "EnableMaxBox", true);
        SendTo(oShellOkno, "EnableMinBox", true);
        SendTo(oShellOkno, "EnableSystemMenu", true);
        UnicavoFilter = "";
        SQL_BYORDER = "";
        oAktualneOkno = null;

        DialogUtils.Functions.F_Návrat(__Usual._NIL, this);   // an edit form's list reads its rows again
        if (G_DANZNEHN)
        {
            SendTo(oEvidOknoBr, "NastavPrav");
            SendTo(oEvidOkno, "NastavFocus", G_FOCUS_EVIDPOPL);
        }
        else
        {
            // With G_SKRATKA set, the fee window opens on that fee and NIL is returned.
            if (RT.Len(Core.AllTrim(G_SKRATKA)) == 0)
            {
                SendTo(oEvidOknoBr, "NastavPrav");
                SendTo(oEvidOkno, "NastavFocus", G_FOCUS_EVIDPOPL);
            }
            else
            {
                RT.Send(Owner, "OpenPoplatokOkno", false, G_FORMAT[0], true, __Usual._NIL, false, nRodcis);
                return __Usual._NIL;
            }
        }
        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Obraz(params __Usual[] x)
    {
        ViewAs(FormFieldSymbols._formview);
        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Riadok(params __Usual[] x)
    {
        if (G_DANZNEHN)
        {
            SendTo(oInfoKataster, "hide");
        }
        ViewAs(FormFieldSymbols._browseview);
        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Späť(params __Usual[] x)
    {
        // On record 1 no skip is made, but the caption and form are refreshed anyway.
        if (RT.IVarGet(ServerObject(), "RECNO") != (__Usual)1)
        {
            RT.Send(Server, "Skip", -1);
        }
        StavRiadok();
        if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
        {
            RT.Send(Browser, "SetFocus");
        }
        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
    {
        // The journal is looked up by id for the G_DBUHRADY table, compared without case, and by
        // tmst otherwise.
        if (RT.__StringEquals(Core.Lower((string)RT.IVarGet(ServerObject(), "name")), Core.Lower(G_DBUHRADY)))
        {
            SendTo(oEvidOkno, "Rôzne_Žurnál_práce", RT.IVarGet(ServerObject(), "id"));
        }
        else
        {
            SendTo(oEvidOkno, "Rôzne_Žurnál_práce", RT.IVarGet(ServerObject(), "tmst"));
        }
        return __Usual._NIL;
    }

    public virtual __Usual Rôzne_Info(params __Usual[] x)
    {
        // The name passed is the current browse column in list view, or else the last focused
        // control recorded by EditFocusChange.
        DialogUtils.Functions.InfoSQL(new __Usual(this), new __Usual(oShellOkno), __Usual._NIL,
            (__Symbol)CurrentView == FormFieldSymbols._browseview
                ? RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name")
                : (__Usual)pFokusMenoDBFPrem);
        return new __Usual(this);
    }

    public virtual __Usual _Tlač(params __Usual[] x)
    {
        // G_TLACOPRAVA is reset before printing.
        G_TLACOPRAVA = false;
        SendTo(oHodinyOkno, "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(Caption, new __Usual(this));
        SendTo(oHodinyOkno, "Hide");
        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
    {
        if ((bool)DialogUtils.Functions.F_Rôzne_Vyplň(new __Usual(this)))
        {
            POMOCNE.Functions.ReopenOkno(new __Usual(this), RT.IVarGet(ServerObject(), "RODCIS"));
        }
        return new __Usual(this);
    }

    public virtual __Usual _Index(params __Usual[] x)
    {
        // Returns the negation of the result of _POMOCNE_Index.
        if ((bool)POMOCNE.Functions._POMOCNE_Index(Caption, new __Usual(this)))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public virtual __Usual _Pokračuj(params __Usual[] x)
    {
        DialogUtils.Functions._Pokračuj(new __Usual(this));
        return new __Usual(this);
    }

    /// <summary>
    /// Sums the chosen numeric column: the current column in browse view, or the last focused
    /// control in form view.
    /// </summary>
    public virtual __Usual _Suma(params __Usual[] x)
    {
        __Usual nSuma = 0;
        __Usual ix;
        VO.SQLSelect oDb;
        object oSumaDlg;
        string cWhere = "", cIn = "";
        int nRecno;
        PodmSuma = "";
        if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
        {
            PodmSuma = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol)CurrentView == FormFieldSymbols._formview)
        {
            PodmSuma = pFokusMenoDBFPrem;
        }

        ix = PodmSuma;
        // Columns that are not numeric are refused.
        if ((string)RT.Send(Server, "FIELDInfo", DbsType, PodmSuma) != "N")
        {
            DialogUtils.Functions.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }

        // SUM runs over the table with the WHERE part Owner extracts from the server's SQL, so it
        // covers the same rows the list shows.
        cIn = "select PoplSuma = SUM(" + (string)ix + ") from ";
        cIn = cIn + (string)RT.IVarGet(ServerObject(), "NAME");
        cWhere = (string)RT.Send(Owner, "ZistiWhere", RT.IVarGet(ServerObject(), "SQLString"));
        if (RT.Len(cWhere) != 0)
        {
            cIn = cIn + " where " + cWhere;
        }
        SendTo(oHodinyOkno, "info", "Suma", ix);
        oDb = new VO.SQLSelect(cIn, new __Usual(oSpojenie1));
        oDb.Execute();
        SendTo(oHodinyOkno, "hide");
        if ((bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oDb)))
        {
            if (!RT.IsNil(RT.IVarGet(oDb, "PoplSuma")))
            {
                nSuma = RT.IVarGet(oDb, "PoplSuma");
            }
        }
        else
        {
            // If the SQL sum fails, the rows are added one by one with notification suspended, and
            // the record position is restored afterwards.
            nRecno = (int)RT.IVarGet(ServerObject(), "REcNO");
            RT.Send(Server, "gotop");
            RT.Send(Server, "SuspendNotification");
            while (!(bool)RT.IVarGet(ServerObject(), "EOF"))
            {
                nSuma = nSuma + RT.Send(Server, "GetData", ix);
                RT.Send(Server, "skip");
            }
            RT.Send(Server, "goto", nRecno);
            RT.Send(Server, "ResetNotification");
        }
        oDb.Close();
        oDb = null;
        oSumaDlg = new SumaDlg(new __Usual(this));
        SendTo(oSumaDlg, "SetText", nSuma);
        SendTo(oSumaDlg, "show");
        StavRiadok();
        return new __Usual(this);
    }

    public virtual __Usual _Hľadaj(params __Usual[] x)
    {
        bool uVal;
        __Array aPolozky;
        uVal = (__Symbol)CurrentView == FormFieldSymbols._browseview;
        aPolozky = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        // In form view, focus on a search helper control or on one named SINGLE_ gives no column
        // to search, so the search stops.
        if (!uVal)
        {
            if (RT.AScanExact(aPolozky, Core.Upper(pFokusMenoDBFPrem)) > 0 || RT.__StringEquals(Core.Upper(RT.SubStr(pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                DialogUtils.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
                return __Usual._NIL;
            }
        }
        RT.Send(Browser, "SetFocus");
        DialogUtils.Functions._Hladaj(new __Usual(this), Server);
        return new __Usual(this);
    }

    public virtual __Usual _Filter(params __Usual[] x)
    {
        bool uVal;
        __Array aPolozky;
        bool lOtvorVlastneOkno = false;
        uVal = (__Symbol)CurrentView == FormFieldSymbols._browseview;
        aPolozky = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        // The focus check is the same as in _Hľadaj, but the filter still runs, asking
        // _POMOCNA_Filter to open its own window.
        if (!uVal)
        {
            if (RT.AScanExact(aPolozky, Core.Upper(pFokusMenoDBFPrem)) > 0 || RT.__StringEquals(Core.Upper(RT.SubStr(pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                DialogUtils.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
                lOtvorVlastneOkno = true;
            }
        }
        RT.Send(Browser, "SetFocus");
        // A true result closes any open oVymerOkno.
        if ((bool)POMOCNE.Functions._POMOCNA_Filter(Caption, __Usual._NIL, lOtvorVlastneOkno, new __Usual(this)))
        {
            if (oVymerOkno != null)
            {
                SendTo(oVymerOkno, "EndWindow", true);
                oVymerOkno = null;
            }
        }
        DialogUtils.Functions.InfoDokladyListview(G_RODCIS);
        return __Usual._NIL;
    }

    /// <summary>
    /// Rewrites the caption of the given window (this one by default) to its bracketed part plus
    /// position, filter and order. For example, [Pokuty-oprava]  Veta:2/9 becomes [Pokuty-oprava]
    /// Veta:3/9 after a move. Keeping only the bracketed part stops old status text from piling up.
    /// </summary>
    public virtual __Usual StavRiadok(params __Usual[] x)
    {
        __Usual ppointer = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        object ktorehookno;
        object oServer;
        string cCaption;
        string cStav;
        uint uVal1, uVal2;

        ktorehookno = RT.IsNil(ppointer) ? this : __Usual.ToObject(ppointer);

        cCaption = (string)RT.IVarGet(ktorehookno, "Caption");
        uVal1 = Core.At("[", cCaption);
        uVal2 = Core.At("]", cCaption);
        // A caption without both brackets is reported and left unchanged.
        if (uVal1 == 0 || uVal2 == 0)
        {
            SendTo(oShellOkno, "WarningMessage", "StavRiadok", cCaption + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }
        cStav = RT.SubStr(cCaption, uVal1, uVal2 - uVal1 + 1);
        oServer = __Usual.ToObject(RT.IVarGet(ktorehookno, "server"));
        cStav = cStav + "  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(oServer, "RecNo"), 6));
        cStav = cStav + "/";
        cStav = cStav + Core.AllTrim(RT.Str(RT.IVarGet(oServer, "RecCount"), 6));
        if (RT.Len(UnicavoFilter) != 0)
        {
            cStav = cStav + " Filter:" + UnicavoFilter;
        }
        if (RT.Len(SQL_BYORDER) != 0)
        {
            cStav = cStav + " Index:" + SQL_BYORDER;
        }
        RT.IVarPut(ktorehookno, "Caption", cStav);
        return __Usual._NIL;
    }

    /// <summary>
    /// Remembers the name of the control that got focus, for use by _Suma, _Hľadaj, _Filter and
    /// Rôzne_Info in form view.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            pFokusMenoDBFPrem = (string)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    public override __Usual MouseButtonDoubleClick(params __Usual[] x)
    {
        // A double click switches between list view and form view.
        if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
        {
            Rôzne_Obraz();
        }
        else
        {
            Rôzne_Riadok();
        }
        return new __Usual(this);
    }
}
