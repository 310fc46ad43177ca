/*
 * Event handlers for a DataWindow form. btnAktualizuj reads residents with pobyt T or P at the
 * address in oDCulica from the EVIDOBYV table of the G_EVIDOBYV database. It then either only
 * shows that list, or, after the user confirms, replaces the odpady_zoznam rows keyed by the
 * current record's tmst and reopens the window on the same record. btnFilter sets
 * Global.Functions.UnicavoFilter from a surname fragment and has the owner reopen the window. The
 * list buttons hand their controls to same-named functions in Z23_pelnevik.Functions, and the
 * other handlers clear, unlock, show or hide controls.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;


public partial class W_OdpadyPrinomex : DataWindow
{
    /// <summary>
    /// Doubles each apostrophe so the value can sit between single quotes in the SQL built below,
    /// and turns null into an empty string; O'Neil becomes O''Neil.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Runs the address query first, then picks the list-only or the replace path depending on
    /// whether an argument was passed; every exit returns NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pIbaUlica" })]
    public virtual __Usual btnAktualizuj([CompilerGenerated] params __Usual[] x) {
        // With no argument pIbaUlica is NIL, which selects the replace path; any non-NIL argument
        // only displays the list.
        __Usual pIbaUlica = (x?.Length??0) < 1?__Usual._NIL:x[0];
        var qry = "";
        var stmt = "";
        var vsetkyobciani = "";
        SQLSelect oSel;
        var cRecord = "";
        var cTmst = "";
        var cTmstDel = "";
        var cAdresa = "";
        var cMeno = "";
        var cPriezvisko = "";
        var cRodcis = "";
        var cDatnar = "";
        var cMesto = "";
        var cCislsup = "";
        var cCislobyt = "";
        var cCislonad = "";
        var cPobyt = "";
        var i = 0;
        // The current record number is saved first so SP4_ReOpenPoplatokOkno can return to this
        // row after the window is reopened.
        var srec = (int) IVarGet(__Usual.ToObject(Server), "RECNO");
        __Array aLPriezvisko = new __Array();
        __Array aLMeno = new __Array();
        __Array aLRodcis = new __Array();
        __Array aLMesto = new __Array();
        __Array aLCisload = new __Array();
        __Array aLCislobyt = new __Array();
        __Array aLNadoba = new __Array();
        __Array aDatumNar = new __Array();
        __Array aLPobyt = new __Array();
        // Both variables read the same tmst: one is the key for the delete, the other is the first
        // inserted column, so new rows replace the old ones under the same key.
        cTmstDel = (string) IVarGet(__Usual.ToObject(Server), "tmst");
        cTmst = (string) IVarGet(__Usual.ToObject(Server), "tmst");
        cAdresa = AllTrim((string) oDCulica.Value);
        // The name looked up by the record's rodcis appears only in the no-residents message.
        vsetkyobciani = (string) SelectValueString("evidpopl", "nazov", "rodcis="+AllTrim(Str((int) IVarGet(__Usual.ToObject(Server), "rodcis"))));
        qry = "select * from "+Global.Functions.G_EVIDOBYV+".DBO.EVIDOBYV where pobyt in ('T','P') ";
        // Text under 6 characters is compared with the trimmed TRV_CISLO_SUP alone; longer text
        // must equal street, a space and number. "125" matches by number only, while "Main 125"
        // must match trv_ulica "Main" and number 125.
        if (Len(cAdresa) < 6)
        {
            qry = qry+" and ltrim(rtrim(TRV_CISLO_SUP))='"+SqlText(cAdresa)+"'" ;
        }
        else
        {
            qry = qry+" and rtrim(trv_ulica)+' '+rtrim(TRV_CISLO_SUP)='"+SqlText(cAdresa)+"'" ;
        }
        qry = qry+" order by priezvisko";
        oSel = new SQLSelect(qry, Global.Functions.oSpojenie1);
        oSel.Execute();
        // If ShowSelError_xide reports failure, the cursor is closed, the info window hidden and
        // nothing is written.
        if (!((bool) ShowSelError_xide(false, false, oSel)))
        {
            oSel.Close();
            Global.Functions.oInfoOkno.Hide();
            return  __Usual._NIL;
        }
        // EoF and BoF both true means the result set is empty.
        if (( (bool) oSel.EoF )&&( (bool) oSel.BoF ))
        {
            OZT("Upozornenie", "Adresa : "+cAdresa+","+vsetkyobciani+"\r\n\r\n Žiaden záznam v Evidencii obyvateľstva");
            return  __Usual._NIL;
        }
        cRecord = "";
        // Each row is added at the same index to every parallel array and as one line of cRecord,
        // so index i refers to one resident in all arrays.
        while (!((bool) oSel.EoF))
        {
            cPobyt = AllTrim((string) oSel.FIELDGET(FormControlSymbols._pobyt));
            cPriezvisko = AllTrim((string) oSel.FIELDGET(FormControlSymbols._priezvisko));
            cMeno = AllTrim((string) oSel.FIELDGET(FormControlSymbols._meno));
            cRodcis = AllTrim((string) oSel.FIELDGET(FormControlSymbols._rodcis));
            cMesto = AllTrim((string) oSel.FIELDGET(FormControlSymbols._trv_mesto));
            // The house and orientation numbers go through Str, while the other fields are cast
            // straight to string.
            cCislsup = AllTrim(Str(oSel.FIELDGET(FormControlSymbols._trv_cislo_sup)));
            cCislobyt = AllTrim((string) oSel.FIELDGET(FormControlSymbols._trv_cislo_bytu));
            cCislonad = AllTrim(Str(oSel.FIELDGET(FormControlSymbols._trv_cislo_or)));
            cDatnar = AllTrim((string) oSel.FIELDGET(FormControlSymbols._datum_nar));
            AAdd(aLPobyt, cPobyt);
            AAdd(aLPriezvisko, cPriezvisko);
            AAdd(aLMeno, cMeno);
            AAdd(aLRodcis, cRodcis);
            AAdd(aLMesto, cMesto);
            AAdd(aLCisload, cCislsup);
            AAdd(aLCislobyt, cCislobyt);
            AAdd(aLNadoba, cCislonad);
            AAdd(aDatumNar, cDatnar);
            cRecord = cRecord+cPobyt+" "+cPriezvisko+" "+cMeno+" "+cRodcis+" "+cMesto+" Súp.č. "+cCislsup+"\r\n";
            oSel.Skip();
        }
        oSel.Close();
        if (__Usual.__InexactEquals(pIbaUlica, __Usual._NIL))
        {
            // The collected lines are shown in the confirmation; if the user declines, nothing is
            // changed but the window is still reopened below.
            if ((bool) OznamOtazka("Chceš aktualizovať odpady_zoznam"+Global.Functions.G_ROK, cRecord))
            {
                // All rows under this tmst are deleted before the inserts; if any statement fails,
                // Rollback is sent to oShellOkno and the handler returns, and Commit comes only
                // after every insert.
                stmt = " delete from  odpady_zoznam"+Global.Functions.G_ROK+" where vla_tmst='"+SqlText(cTmstDel)+"'";
                if (!( (bool) __InternalSend(Global.Functions.oShellOkno, "StmtExec", stmt) ))
                {
                    __InternalSend(Global.Functions.oShellOkno, "Rollback");
                    return  __Usual._NIL;
                }
                // The loop counts from 1 up to the array length, so the arrays are read at i - 1.
                for (i = 1; i <= Len(aLPobyt); i++)
                {
                    // Values are positional: tmst, surname, first name, date of birth, rodcis,
                    // address and an empty last column, so they must follow the table's column
                    // order.
                    stmt = " insert into odpady_zoznam"+Global.Functions.G_ROK+" values('"+SqlText(cTmst)+"','"+SqlText((string) aLPriezvisko[i - 1])+"','"+SqlText((string) aLMeno[i - 1])+"'";
                    stmt = stmt+",'"+SqlText((string) aDatumNar[i - 1])+"','"+SqlText((string) aLRodcis[i - 1])+"'";
                    // The address column follows the query's branch: the number alone, or
                    // trv_mesto, a space and the number.
                    if (Len(cAdresa) < 6)
                    {
                        stmt = stmt+",'"+SqlText((string) aLCisload[i - 1])+"'";
                    }
                    else
                    {
                        stmt = stmt+",'"+SqlText((string) aLMesto[i - 1])+" "+SqlText((string) aLCisload[i - 1])+"'";
                    }
                    stmt = stmt+",''";
                    stmt = stmt+")";
                    if (!( (bool) __InternalSend(Global.Functions.oShellOkno, "StmtExec", stmt) ))
                    {
                        __InternalSend(Global.Functions.oShellOkno, "Rollback");
                        return  __Usual._NIL;
                    }
                }
                __InternalSend(Global.Functions.oShellOkno, "Commit");
            }
            // This runs whether or not the user confirmed, reopening the window on the record
            // saved in srec.
            SP4_ReOpenPoplatokOkno(srec,__Usual._NIL,__Usual._NIL,__Usual._NIL,__Usual._NIL,this);
            Z23_pelnevik.Functions.NaplnZoznam(FIELDGET(FormControlSymbols._tmst), oDCZoznamView);	// the reopened row's household, as PostInit lists it
        }
        else
        {
            // List-only path: the residents are shown and the database is not changed.
            OZT("Zoznam s pobytom na ulici "+cAdresa, cRecord);
        }
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnFilter([CompilerGenerated] params __Usual[] x) {
        // Whether the browse view is active is read before EndWindow and passed as the fifth
        // argument to OpenPoplatokOkno.
        var lbaMoje = ((__Symbol) CurrentView == FormControlSymbols._browseview);
        
        // An empty surname field leaves UnicavoFilter as it was.
        if (Empty(oDCpriezv1.Value))
        {
        }
        else if (!Empty(oDCpriezv1.Value))
        {
            // Keeps records whose tmst has a list row with a matching surname anywhere in priezv;
            // "Nov" gives like '%Nov%'.
            Global.Functions.UnicavoFilter = "tmst IN (select vla_tmst from odpady_zoznam"+Global.Functions.G_ROK+" where priezv like '%"+SqlText((string) oDCpriezv1.Value)+"%')";
        }
        // The window closes first, then the owner reopens it, and the filter is applied on
        // reopening.
        EndWindow();
        __InternalSend(Owner,"OpenPoplatokOkno",__Usual._NIL,__Usual._NIL,true,__Usual._NIL,lbaMoje);
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNuluj([CompilerGenerated] params __Usual[] x) {
        // Clears the six entry fields of the list editor; the list view and buttons stay as they
        // are.
        oDCpriezv1.Value = "";
        oDCmeno1.Value = "";
        oDCdatnar1.Value = "";
        oDCrc.Value = "";
        oDCpoznamka.Value = "";
        oDCulica1.Value = "";
        return  __Usual._NIL;
    }

    /// <summary>
    /// btnOK, btnOpustit, btnPridat, btnUpravit and btnVymazat only pass this form's list view,
    /// entry fields and buttons to the shared functions of the same name.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOK([CompilerGenerated] params __Usual[] x) {
        Z23_pelnevik.Functions.btnOK(oDCZoznamView,
         oDCpriezv1,
         oDCmeno1,
         oDCdatnar1,
         oDCulica1,
         oDCrc,
         oDCpoznamka,
         oDCidzoznam,
         oDCtmst,
         oCCbtnPridat,
         oCCbtnVymazat,
         oCCbtnUpravit,
         oCCbtnOK,
         oCCbtnOpustit);
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOpustit([CompilerGenerated] params __Usual[] x) {
        Z23_pelnevik.Functions.btnOpustit(oDCpriezv1,
         oDCmeno1,
         oDCdatnar1,
         oDCulica1,
         oDCrc,
         oDCpoznamka,
         oCCbtnPridat,
         oCCbtnVymazat,
         oCCbtnUpravit,
         oCCbtnOK,
         oCCbtnOpustit);
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnPridat([CompilerGenerated] params __Usual[] x) {
        Z23_pelnevik.Functions.btnPridat(oDCZoznamView,
         oDCpriezv1,
         oDCmeno1,
         oDCdatnar1,
         oDCulica1,
         oDCrc,
         oDCpoznamka,
         oDCtmst);
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnstorno([CompilerGenerated] params __Usual[] x) {
        // The fee value is copied into oDCpovpopl and the storno date cleared before the storno
        // fields are shown; oDCulava and the date become editable, the fee locks, and the button
        // hides itself.
        oDCpovpopl.Value = oDCpoplatok.Value;
        oDCdatstorno.Value = "";
        oDCpovpopl.Show();
        oDCulava.Show();
        oDCdatstorno.Show();
        oDCFixedText21.Show();
        oDCFixedText22.Show();
        oDCFixedText24.Show();
        oDCulava.ReadOnly = false;
        oDCdatstorno.ReadOnly = false;
        oDCpoplatok.ReadOnly = true;
        oCCbtnstorno.Hide();
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnUpravit([CompilerGenerated] params __Usual[] x) {
        Z23_pelnevik.Functions.btnUpravit(oDCZoznamView,
         oDCidzoznam,
         oDCpriezv1,
         oDCmeno1,
         oDCrc,
         oDCdatnar1,
         oDCulica1,
         oDCpoznamka,
         oCCbtnPridat,
         oCCbtnVymazat,
         oCCbtnUpravit,
         oCCbtnOK,
         oCCbtnOpustit);
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnVymazat([CompilerGenerated] params __Usual[] x) {
        Z23_pelnevik.Functions.btnVymazat(oDCtmst,
         oDCZoznamView);
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableOdpady([CompilerGenerated] params __Usual[] x) {
        // Unlocks the fee and list fields; oDCP_DAN becomes editable only when oDCkorekcia is
        // checked at this moment.
        oDCrodcis1.ReadOnly = false;
        oDCpocet.ReadOnly = false;
        oDCstolicky.ReadOnly = false;
        oDCod1.ReadOnly = false;
        oDCdo1.ReadOnly = false;
        oDCDATVYST.ReadOnly = false;
        oDCPOZN.ReadOnly = false;
        oDCtyp_odpad.Enable();
        oDCdruhnadoby.ReadOnly = false;
        oDCkorekcia.Enable();
        if ((bool) oDCkorekcia.Value)
        {
            oDCP_DAN.ReadOnly = false;
        }
        oDCpoplnadoba.ReadOnly = false;
        oDCpriezv1.ReadOnly = false;
        oDCmeno1.ReadOnly = false;
        oDCdatnar1.ReadOnly = false;
        oDCrc.ReadOnly = false;
        oDCulica1.ReadOnly = false;
        oDCpoznamka.ReadOnly = false;
        oDCulica.ReadOnly = false;
        return  __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideShow([CompilerGenerated] params __Usual[] x) {
        // Returns when no waste type is chosen. First letter a or b shows the count label and
        // hides the container fields; c does the reverse, and any other letter leaves the layout
        // unchanged.
        if (__Usual.__InexactEquals(oDCtyp_odpad.Value, __Usual._NIL))
        {
            return  __Usual._NIL;
        }
        if ((__StringEquals(SubStr(oDCtyp_odpad.Value, 1, 1), "a")) || (__StringEquals(SubStr(oDCtyp_odpad.Value, 1, 1), "b")))
        {
            oDCtxtpocet.Show();
            oDCtxtvyvozov.Hide();
            oDCstolicky.Hide();
            oDCtxtnadob.Hide();
            oDCtxtobjem.Hide();
            oDCdruhnadoby.Hide();
        }
        else if (__StringEquals(SubStr(oDCtyp_odpad.Value, 1, 1), "c"))
        {
            oDCtxtpocet.Hide();
            oDCtxtvyvozov.Show();
            oDCstolicky.Show();
            oDCtxtnadob.Show();
            oDCtxtobjem.Show();
            oDCdruhnadoby.Show();
        }
        return  __Usual._NIL;
    }

}
