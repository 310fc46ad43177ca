/*
 * Button and setup handlers of the document form. They send a document's prescription date
 * (datpredpis) to accounting, run the B-S-P split and reread byty, stavby and pozemky, cancel a
 * document, open its attached DMS file, and unlock fields for editing. The write handlers each run
 * one UPDATE on the doklady row keyed by tmst and commit or roll back through the shell or owner
 * window. They then refresh either the form or the list it came from. CelkovyPohlad() switches
 * btnRozdelBSP to every row of the server's query and blocks btnStornoDokladu.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class DokladOkno : DataWindow
{
    /// <summary>
    /// Method Predpis
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnPredpis(params __Usual[] x)
    {
        string cSQL = "";

        // One G_VERSION value blocks the button outright; this exit returns the window itself
        // rather than NIL, unlike the other refusals.
        if (__StringEquals(Global.Functions.G_VERSION, "Nové Mesto"))
        {
            DialogUtils.Functions.OZT("Chyba", "Pre Nové Mesto je tlačítko blokované - je nutné informovať dodávateľa");
            return this;
        }

        // DruhPredpisu "X" is the mark btnStornoDokladu writes, so a cancelled document can no
        // longer be sent.
        if (__Usual.__InexactEquals(oDCDruhPredpisu.Value, "X"))
        {
            DialogUtils.Functions.OZT("Druh predpisu=X", "Doklad bol stornovaný");
            return __Usual._NIL;
        }

        // Three cases on the two dates: sent and not cancelled stops with a notice, sent and later
        // cancelled asks whether to resend, and never sent asks for plain confirmation; only the
        // last two reach the update.
        if (!Empty(oDCdatpredpis.Value) && Empty(oDCdatstorno.Value))
        {
            DialogUtils.Functions.OZT("Upozornenie", "Predpis už bol zaslaný do účtovníctva dňa: " + DToC((__Date)oDCdatpredpis.Value));
            return __Usual._NIL;
        }
        else if (!Empty(oDCdatpredpis.Value) && !Empty(oDCdatstorno.Value))
        {
            if (!DialogUtils.Functions.OznamOtazka("Predpis bol stornovaný dňa " + DToC((__Date)oDCdatpredpis.Value), "Chceš znovu poslať predpis?"))
            {
                return __Usual._NIL;
            }
        }
        else
        {
            if (!DialogUtils.Functions.OznamOtazka("Zaslanie záznamu pre účtovníctvo", "Chceš pokračovať ?"))
            {
                return __Usual._NIL;
            }
        }

        // The form gets today's date and an empty cancellation date, the same values the UPDATE
        // writes; the row is found by its tmst escaped with SqlText.
        oDCdatpredpis.Value = Today();
        oDCdatstorno.Value = default(__Date);
        cSQL = "update doklady set datpredpis='" + DToC(Today()) + "',datstorno='' where tmst='" + SqlText(Send(Server, "FIELDGET", FormFieldSymbols._tmst)) + "'";
        // The statement runs on the shell window's connection, which commits on success and rolls
        // back on failure; both paths return NIL.
        if (!Send(Global.Functions.oShellOkno, "StmtExec", cSQL))
        {
            Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            Send(Global.Functions.oShellOkno, "Commit");
            return __Usual._NIL;
        }
    }

    /// <summary>
    /// Method btnRozdelBSP
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnRozdelBSP(params __Usual[] x)
    {
        int i, max;
        __Usual cSQL;
        SQLSelect oReport;

        // SQLString is the query behind the current list, reused below to walk every listed
        // document.
        cSQL = IVarGet(__Usual.ToObject(Server), "SQLString");

        if ((bool)POMOCNE.Functions.CelkovyPohlad())
        {
            // Upozornenie
            if (!DialogUtils.Functions.OznamOtazka("Je zapnutý celkový pohľad", "Chceš skutočne prepočet B-S-P ?"))
            {
                return __Usual._NIL;
            }
            // The query runs again on oSpojenie1 as a separate result set, so walking it does not
            // move the form's server; an error reported by ShowSelError_xide ends the handler.
            oReport = new SQLSelect(cSQL, Global.Functions.oSpojenie1);
            oReport.Execute();
            if (!DialogUtils.Functions.ShowSelError_xide(false, false, oReport))
            {
                return __Usual._NIL;
            }

            i = 0;
            max = (int)oReport.RecCount;
            // The progress line is written once before the loop, e.g. for 250 rows it shows 0 and
            // 250, each padded to six characters.
            Global.Functions.oInfoOkno.info(Str(i, 6) + "/" + Str(max, 6));
            while (!oReport.EoF)
            {
                i++;
                // Each document that splits successfully is committed on its own, so earlier
                // commits stay if a later document fails.
                if (DialogUtils.Functions.RozdelDokladNaBSP(oReport.FIELDGET(FormFieldSymbols._tlactyp), oReport.FIELDGET(FormFieldSymbols._tmst), oReport.FIELDGET(FormFieldSymbols._sumadokl), true))
                {
                    Send(Global.Functions.oShellOkno, "Commit");
                }

                oReport.Skip();
            }
            oReport.Close();
        }
        else
        {
            // The single-document split takes the amount from the form control, not the server
            // record, so an edited sumadokl is what gets split.
            if (DialogUtils.Functions.RozdelDokladNaBSP(Send(Server, "FIELDGET", FormFieldSymbols._tlactyp), Send(Server, "FIELDGET", FormFieldSymbols._tmst), oDCsumadokl.Value, true))
            {
                Send(Global.Functions.oShellOkno, "Commit");
            }
        }
        // The browser is reopened at the same record number, so the new split amounts show without
        // losing the position; the form shows them too, so its OK keeps them.
        POMOCNE.Functions.SP4_ReOpenPomSQL(IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, this); // zjednoduseny browser_refresh
        // After the reopen the three split fields are copied from the server back into the form.
        oDCbyty.Value = IVarGet(__Usual.ToObject(Server), "byty");
        oDCstavby.Value = IVarGet(__Usual.ToObject(Server), "stavby");
        oDCpozemky.Value = IVarGet(__Usual.ToObject(Server), "pozemky");

        return this;
    }

    /// <summary>
    /// Method btnStornoDokladu
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnStornoDokladu(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);   // a form whose Nová veta left the list on the new row cancels the document it shows
        string cSql = "";
        bool lOk;
        __Usual nRodCis = Send(IVarGet(oAktBrowser, "server"), "FIELDGET", FormFieldSymbols._rodcis);   // the document's payer, whom the register may have left

        if (__Usual.__InexactEquals(oDCDruhPredpisu.Value, "X"))
        {
            DialogUtils.Functions.OZT("Druh predpisu=X", "Doklad už bol stornovaný");
            return __Usual._NIL;
        }

        // Cancelling works on one document at a time, so the overall view refuses it.
        if ((bool)POMOCNE.Functions.CelkovyPohlad())
        {
            DialogUtils.Functions.OZT("Upozornenie", "Hromadné stornovanie dokladu nie je povolené");
            return __Usual._NIL;
        }

        if (!DialogUtils.Functions.OznamOtazka("Storno dokladu", "Chceš pokračovať ?"))
        {
            return __Usual._NIL;
        }

        // The row key is read from oAktBrowser's server, not this form's, and the update sets
        // DruhPredpisu to X and datstorno to today.
        cSql = "update doklady set druhpredpisu='X',datstorno='" + DToC(Today()) + "' where tmst='" + SqlText(Send(IVarGet(oAktBrowser, "server"), "FIELDGET", FormFieldSymbols._tmst)) + "'";

        // On failure the wait window is hidden, the owner rolls back, and false is returned
        // instead of NIL.
        lOk = Send(Owner, "StmtExec", cSql);
        if (!lOk)
        {
            Send(Global.Functions.oHodinyOkno, "hide");
            Send(Owner, "Rollback");
            return false;
        }

        oDCdatstorno.Value = Today();

        // zaznam z agendy uzivatelov
        Send(Owner, "P_Zurnal", Send(IVarGet(oAktBrowser, "server"), "FIELDGET", FormFieldSymbols._tmst), Global.Functions.CCODE, nRodCis, "S", "M", "doklady", 0, __Usual._NIL, Send(IVarGet(oAktBrowser, "server"), "FIELDGET", FormFieldSymbols._sumadokl));

        Send(Owner, "Commit");

        // The window closes only after a successful commit; the list it was opened from shows the cancellation.
        EndWindow();
        // The list browser is reopened at its own record number after this window has ended.
        POMOCNE.Functions.SP4_ReOpenPomSQL(IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// Method talmelorDms
    /// </summary>
    [ClipperCallingConvention(new string[] { "pidDMS" })]
    public virtual __Usual btnTalmelorDms(params __Usual[] x)
    {
        // The optional id only changes logging and the overall-view test; the id used below still
        // comes from oDCKodObalka.
        __Usual pidDMS = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        string cFile = "";
        string cidDms = "";
        string cTyp = "";

        DialogUtils.Functions.debugwrite(1, "DEBUG_TLAČ", "btnTalmelorDms", "idDms=" + (!__Usual.__InexactEquals(pidDMS, __Usual._NIL) ? XSharp.Core.Functions.AllTrim(Str(pidDMS)) : ""));

        // In the overall view without an id, the work passes to Talmelor_DMS.
        if ((bool)POMOCNE.Functions.CelkovyPohlad() && __Usual.__InexactEquals(pidDMS, __Usual._NIL))
        {
            Talmelor_DMS();
            return this;
        }

        cidDms = XSharp.Core.Functions.AllTrim(Str(oDCKodObalka.Value));
        // typ_uloz is read from DMS_METADATA in the database named by SQL_UCTZDROJ; S means the
        // file is opened through WS_OtvorDMS by numeric id.
        cTyp = (string)DialogUtils.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA", "typ_uloz", "id=" + cidDms);

        if (__StringEquals(cTyp, "S"))
        {
            // viem, ze serverovy subor
            DialogUtils.Functions.WS_OtvorDMS(Val(cidDms));
            return this;
        }

        // Otherwise the trimmed folder and file name are joined with a backslash, e.g. folder X
        // with trailing spaces and file Y.doc give X\Y.doc, and the file is opened only if it
        // exists.
        cFile = (string)DialogUtils.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA", "rtrim(cesta_fs)+'\\'+rtrim(subor_fs) as dms", "id=" + cidDms);

        if (XSharp.Core.Functions.File(cFile))
        {
            TALMELOR.Functions.RunWord(__Usual._NIL, cFile, "TalmelorDzN", false);
        }
        else
        {
            DialogUtils.Functions.OZT("Chyba", "Dokument " + cFile + " neexistuje");
        }
        return this;
    }

    /// <summary>
    /// Method EnableDoklad
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableDoklad(params __Usual[] x)
    {
        // Fields are only ever unlocked here; nothing is set back to read-only, so a field stays
        // locked unless some branch below unlocks it.
        oDCDATUM.ReadOnly = false;
        oDCDATDOR.ReadOnly = false;
        oDCDATPRAV.ReadOnly = false;
        oDCDATPRAV1.ReadOnly = false;
        oDCpopis.ReadOnly = false;

        DocTypeCombo.Enable();

        oDCcisdokl.ReadOnly = false;
        oDCcpodania.ReadOnly = false;
        oDCsumadokl.ReadOnly = false;

        oDCrodcis1.ReadOnly = false;

        // G_DANZNEHN chooses between two field sets: without it rodcis2 is always editable and the
        // split fields only for the ROZVOJ format; with it the split, Pes and aut fields always
        // are, and rodcis2 only for privileged logins.
        if (!Global.Functions.G_DANZNEHN)
        {
            oDCrodcis2.ReadOnly = false;
            if (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ROZVOJ"))
            {
                oDCbyty.ReadOnly = false;
                oDCstavby.ReadOnly = false;
                oDCDruhPredpisu.ReadOnly = false;
            }

            // Privileged means G_THINK, or CCODE or SQL_KOD_LOGIN equal to devlogin after
            // lowercasing, so DevLogin also matches.
            if (Global.Functions.G_THINK || __StringEquals(XSharp.Core.Functions.Lower(Global.Functions.CCODE), "devlogin") || __StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "devlogin"))
            {
                oDCDruhPredpisu.ReadOnly = false;
            }
        }
        else
        {
            if (Global.Functions.G_THINK || __StringEquals(XSharp.Core.Functions.Lower(Global.Functions.CCODE), "devlogin") || __StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "devlogin"))
            {
                oDCrodcis2.ReadOnly = false;
                oDCDruhPredpisu.ReadOnly = false;
            }

            oDCbyty.ReadOnly = false;
            oDCstavby.ReadOnly = false;
            oDCpozemky.ReadOnly = false;
            oDCPes.ReadOnly = false;
            oDCautpred.ReadOnly = false;
            oDCautnevyh.ReadOnly = false;
        }

        oDCprijata.Enable();
        if (__StringEquals(Global.Functions.G_VERSION, "Velrifen"))
        {
            // In this version datposta becomes editable only when it already has a value.
            if (!Empty(oDCdatposta.Value))
            {
                oDCdatposta.ReadOnly = false;
            }
        }

        // Staromestske uhrady, odtah, pokuty
        if (__StringEquals(Global.Functions.G_VERSION, "Staré Mesto") && (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODTAH") || XSharp.Core.Functions.At("POKUTY", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) > 0 || XSharp.Core.Functions.At("ZMLUVY", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) > 0 || __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "DOR") || XSharp.Core.Functions.At("KOPC", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) > 0 || XSharp.Core.Functions.At("POKUTY6", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) > 0 || __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "SAUD") || __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "OBECNE")))
        {
            // sumauhr unlocks only in that version and for the listed formats; POKUTY, ZMLUVY and
            // KOPC match anywhere inside the format name, e.g. ZMLUVY2 matches, while ODTAH, DOR,
            // SAUD and OBECNE use inexact equality.
            oDCsumauhr.ReadOnly = false;
        }

        // A document with no TalmelorTyp always gets an editable DruhPredpisu, whatever the settings
        // above.
        if (Empty(oDCTalmelorTyp.Value))
        {
            oDCDruhPredpisu.ReadOnly = false;
        }

        oDCTypGinis.ReadOnly = false;
        oDCobalka.ReadOnly = false;
        // datpredpis stays locked in the version whose Predpis button is blocked.
        if (!__StringEquals(Global.Functions.G_VERSION, "Nové Mesto"))
        {
            oDCdatpredpis.ReadOnly = false;
        }

        // datstorno unlocks only for G_THINK or the devlogin SQL login; CCODE is not checked here.
        if (Global.Functions.G_THINK || __StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "devlogin"))
        {
            oDCdatstorno.ReadOnly = false;
        }

        return __Usual._NIL;
    }
}
