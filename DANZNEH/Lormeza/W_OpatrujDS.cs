/*
 * Calculates and maintains one payer's monthly charges in a data window. PrepocetDane turns twelve
 * months of day counts, rates, second rates and second day counts into monthly totals, a grand
 * total and the amount still owed. It fills empty rates from a default looked up by the payer's
 * rodcis. PreValidate reruns that calculation when the window carries its edit caption, then calls
 * Uhradene. Rôzne_Nová_veta adds a record and hands it to Rôzne_Oprava, which opens a second
 * W_OpatrujDS on the current record. Rôzne_Vymaž_vetu deletes the current record by its tmst key,
 * sends a P_Zurnal entry and a Commit, and reopens the list on the record that followed.
 */
#pragma warning disable 1591

using System;
using XSharp;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static Lormeza.Functions;

public partial class W_OpatrujDS : DataWindow
{
    /// <summary>
    /// Recomputes every month's total from the controls, writes totals and any filled-in rates
    /// back, and returns the grand total. lBezZapisu is set only when BezZapisu is passed and is
    /// false. In that case only month pMesiac may receive the default rate; with no arguments, or
    /// with BezZapisu true, every month may.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "pMesiac" })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        // args may be null or shorter than two, and missing arguments become NIL.
        int argCount = args != null ? args.Length : 0;
        __Usual BezZapisu = argCount >= 1 ? args[0] : __Usual._NIL;
        __Usual pMesiac = argCount >= 2 ? args[1] : __Usual._NIL;
        string S;
        __Float zaklsaz;
        int c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11, c12;
        __Float paus1, paus2, paus3, paus4, paus5, paus6, paus7, paus8, paus9, paus10, paus11, paus12;
        __Float pausS1, pausS2, pausS3, pausS4, pausS5, pausS6, pausS7, pausS8, pausS9, pausS10, pausS11, pausS12;
        int pDniS1, pDniS2, pDniS3, pDniS4, pDniS5, pDniS6, pDniS7, pDniS8, pDniS9, pDniS10, pDniS11, pDniS12;
        bool lBezZapisu;

        lBezZapisu = false;
        // NIL counts as not given, so a call with no arguments leaves lBezZapisu false.
        if (!IsNil(BezZapisu) && !(bool)BezZapisu)
        {
            lBezZapisu = true;
        }

        // The default rate is the FAX column of Evidpopl for the row whose rodcis matches the
        // window's, and Val turns the returned text into a number.
        S = (string)SelectValueString("Evidpopl", "FAX", "rodcis=" + AllTrim(Str(oDCRODCIS.Value)));
        zaklsaz = (__Float)Val(S);

        // The twelve rate, second-rate and second-day-count controls are read once here, because
        // the per-month blocks below may replace the paus values before they are written back.
        paus1 = (__Float)oDCPausal1.Value;
        paus2 = (__Float)oDCPausal2.Value;
        paus3 = (__Float)oDCPausal3.Value;
        paus4 = (__Float)oDCPausal4.Value;
        paus5 = (__Float)oDCPausal5.Value;
        paus6 = (__Float)oDCPausal6.Value;
        paus7 = (__Float)oDCPausal7.Value;
        paus8 = (__Float)oDCPausal8.Value;
        paus9 = (__Float)oDCPausal9.Value;
        paus10 = (__Float)oDCPausal10.Value;
        paus11 = (__Float)oDCPausal11.Value;
        paus12 = (__Float)oDCPausal12.Value;

        pausS1 = (__Float)oDCStrava1.Value;
        pausS2 = (__Float)oDCStrava2.Value;
        pausS3 = (__Float)oDCStrava3.Value;
        pausS4 = (__Float)oDCStrava4.Value;
        pausS5 = (__Float)oDCStrava5.Value;
        pausS6 = (__Float)oDCStrava6.Value;
        pausS7 = (__Float)oDCStrava7.Value;
        pausS8 = (__Float)oDCStrava8.Value;
        pausS9 = (__Float)oDCStrava9.Value;
        pausS10 = (__Float)oDCStrava10.Value;
        pausS11 = (__Float)oDCStrava11.Value;
        pausS12 = (__Float)oDCStrava12.Value;

        pDniS1 = (int)AltDayCount1Edit.Value;
        pDniS2 = (int)AltDayCount2Edit.Value;
        pDniS3 = (int)AltDayCount3Edit.Value;
        pDniS4 = (int)AltDayCount4Edit.Value;
        pDniS5 = (int)AltDayCount5Edit.Value;
        pDniS6 = (int)AltDayCount6Edit.Value;
        pDniS7 = (int)AltDayCount7Edit.Value;
        pDniS8 = (int)AltDayCount8Edit.Value;
        pDniS9 = (int)AltDayCount9Edit.Value;
        pDniS10 = (int)AltDayCount10Edit.Value;
        pDniS11 = (int)AltDayCount11Edit.Value;
        pDniS12 = (int)AltDayCount12Edit.Value;


        // Every month follows this pattern. When lBezZapisu is set and this is not month pMesiac,
        // the entered rate is kept. Otherwise a zero rate with at least one day takes zaklsaz.
        // Example: DayCount1Edit 10, oDCPausal1 0 and zaklsaz 1.5 give paus1 = 1.5.
        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 1))
        {
            c1 = (int)DayCount1Edit.Value;
            paus1 = (__Float)oDCPausal1.Value;
        }
        else
        {
            c1 = (int)DayCount1Edit.Value;
            // A rate that is already non-zero is never overwritten, and a month with no days keeps
            // its zero rate.
            if (c1 > 0 && paus1 == 0)
            {
                paus1 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 2))
        {
            c2 = (int)DayCount2Edit.Value;
            paus2 = (__Float)oDCPausal2.Value;
        }
        else
        {
            c2 = (int)DayCount2Edit.Value;
            if (c2 > 0 && paus2 == 0)
            {
                paus2 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 3))
        {
            c3 = (int)DayCount3Edit.Value;
            paus3 = (__Float)oDCPausal3.Value;
        }
        else
        {
            c3 = (int)DayCount3Edit.Value;
            if (c3 > 0 && paus3 == 0)
            {
                paus3 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 4))
        {
            c4 = (int)DayCount4Edit.Value;
            paus4 = (__Float)oDCPausal4.Value;
        }
        else
        {
            c4 = (int)DayCount4Edit.Value;
            if (c4 > 0 && paus4 == 0)
            {
                paus4 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 5))
        {
            c5 = (int)DayCount5Edit.Value;
            paus5 = (__Float)oDCPausal5.Value;
        }
        else
        {
            c5 = (int)DayCount5Edit.Value;
            if (c5 > 0 && paus5 == 0)
            {
                paus5 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 6))
        {
            c6 = (int)DayCount6Edit.Value;
            paus6 = (__Float)oDCPausal6.Value;
        }
        else
        {
            c6 = (int)DayCount6Edit.Value;
            if (c6 > 0 && paus6 == 0)
            {
                paus6 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 7))
        {
            c7 = (int)DayCount7Edit.Value;
            paus7 = (__Float)oDCPausal7.Value;
        }
        else
        {
            c7 = (int)DayCount7Edit.Value;
            if (c7 > 0 && paus7 == 0)
            {
                paus7 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 8))
        {
            c8 = (int)DayCount8Edit.Value;
            paus8 = (__Float)oDCPausal8.Value;
        }
        else
        {
            c8 = (int)DayCount8Edit.Value;
            if (c8 > 0 && paus8 == 0)
            {
                paus8 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 9))
        {
            c9 = (int)DayCount9Edit.Value;
            paus9 = (__Float)oDCPausal9.Value;
        }
        else
        {
            c9 = (int)DayCount9Edit.Value;
            if (c9 > 0 && paus9 == 0)
            {
                paus9 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 10))
        {
            c10 = (int)DayCount10Edit.Value;
            paus10 = (__Float)oDCPausal10.Value;
        }
        else
        {
            c10 = (int)DayCount10Edit.Value;
            if (c10 > 0 && paus10 == 0)
            {
                paus10 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 11))
        {
            c11 = (int)DayCount11Edit.Value;
            paus11 = (__Float)oDCPausal11.Value;
        }
        else
        {
            c11 = (int)DayCount11Edit.Value;
            if (c11 > 0 && paus11 == 0)
            {
                paus11 = zaklsaz;
            }
        }

        if (lBezZapisu && __Usual.__InexactNotEquals(pMesiac, 12))
        {
            c12 = (int)DayCount12Edit.Value;
            paus12 = (__Float)oDCPausal12.Value;
        }
        else
        {
            c12 = (int)DayCount12Edit.Value;
            if (c12 > 0 && paus12 == 0)
            {
                paus12 = zaklsaz;
            }
        }



        // Each monthly total is rate × days plus second rate × second days, passed through
        // EuroOdsekni. Example: 1.5 × 10 + 2 × 3 = 21 before EuroOdsekni.
        oDCcelkom1.Value = EuroOdsekni(paus1 * c1 + pausS1 * pDniS1);
        oDCcelkom2.Value = EuroOdsekni(paus2 * c2 + pausS2 * pDniS2);
        oDCcelkom3.Value = EuroOdsekni(paus3 * c3 + pausS3 * pDniS3);
        oDCcelkom4.Value = EuroOdsekni(paus4 * c4 + pausS4 * pDniS4);
        oDCcelkom5.Value = EuroOdsekni(paus5 * c5 + pausS5 * pDniS5);
        oDCcelkom6.Value = EuroOdsekni(paus6 * c6 + pausS6 * pDniS6);
        oDCcelkom7.Value = EuroOdsekni(paus7 * c7 + pausS7 * pDniS7);
        oDCcelkom8.Value = EuroOdsekni(paus8 * c8 + pausS8 * pDniS8);
        oDCcelkom9.Value = EuroOdsekni(paus9 * c9 + pausS9 * pDniS9);
        oDCcelkom10.Value = EuroOdsekni(paus10 * c10 + pausS10 * pDniS10);
        oDCcelkom11.Value = EuroOdsekni(paus11 * c11 + pausS11 * pDniS11);
        oDCcelkom12.Value = EuroOdsekni(paus12 * c12 + pausS12 * pDniS12);

        // The grand total is the sum of the twelve monthly totals as EuroOdsekni returned them,
        // split over two statements.
        TaxEdit.Value = oDCcelkom1.Value + oDCcelkom2.Value + oDCcelkom3.Value + oDCcelkom4.Value + oDCcelkom5.Value + oDCcelkom6.Value;
        TaxEdit.Value += oDCcelkom7.Value + oDCcelkom8.Value + oDCcelkom9.Value + oDCcelkom10.Value + oDCcelkom11.Value + oDCcelkom12.Value;
        // IncreasedTaxEdit holds what remains after PaidTaxEdit is subtracted, and oDCspolu shows
        // the same figure.
        IncreasedTaxEdit.Value = TaxEdit.Value - PaidTaxEdit.Value;
        oDCspolu.Value = IncreasedTaxEdit.Value;

        // Writing back makes any default rate visible in the controls, while day counts go back
        // unchanged.
        oDCPausal1.Value = paus1;
        DayCount1Edit.Value = c1;
        oDCPausal2.Value = paus2;
        DayCount2Edit.Value = c2;
        oDCPausal3.Value = paus3;
        DayCount3Edit.Value = c3;
        oDCPausal4.Value = paus4;
        DayCount4Edit.Value = c4;
        oDCPausal5.Value = paus5;
        DayCount5Edit.Value = c5;
        oDCPausal6.Value = paus6;
        DayCount6Edit.Value = c6;

        oDCPausal7.Value = paus7;
        DayCount7Edit.Value = c7;
        oDCPausal8.Value = paus8;
        DayCount8Edit.Value = c8;
        oDCPausal9.Value = paus9;
        DayCount9Edit.Value = c9;
        oDCPausal10.Value = paus10;
        DayCount10Edit.Value = c10;
        oDCPausal11.Value = paus11;
        DayCount11Edit.Value = c11;
        oDCPausal12.Value = paus12;
        DayCount12Edit.Value = c12;

        // The return value is TaxEdit, which is the total before PaidTaxEdit is subtracted.
        return TaxEdit.Value;
    }


    /// <summary>
    /// When Caption matches the edit caption, this recalculates with no arguments, so every month
    /// with days and a zero rate gets the default, and it sets BolaZmena. Uhradene runs in every
    /// case.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        base.PreValidate();
        if (__Usual.__InexactEquals(Caption, "[Opatruj-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        Uhradene();
        return __Usual._NIL;
    }


    /// <summary>
    /// Shows the wait window and creates a record through NovaVetaZoznamu, with InsOpatrujDS as the
    /// insert step, then opens that record for editing. An empty result returns NIL without calling
    /// Rôzne_Oprava.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        Send(new __Usual(oHodinyOkno), "Info", "Opatruj", "Nová veta");
        // The payer's new record; the list (its Filter dropped) reopened on it, so Rôzne_Oprava edits that record.
        if (NovaVetaZoznamu(this, n => InsOpatrujDS(n)).Length == 0)
        {
            return __Usual._NIL;
        }
        Rôzne_Oprava();
        Send(new __Usual(oHodinyOkno), "hide");
        return new __Usual(this);
    }


    /// <summary>
    /// After a yes/no confirmation, deletes the current record by tmst, sends a P_Zurnal entry and
    /// commits. The list then reopens on the record that followed, or _Návrat is called with -1
    /// when none remain.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        // 36 is the Windows message-box style for Yes/No with a question icon, and 6 is the IDYES
        // result.
        const int BoxQuestionYesNo = 36;
        const int IdYes = 6;
        object oServer = __Usual.ToObject(Server);
        __Usual RECNO, reccount, nDan;
        string tmst, tmstNext, SqlStm;
        __Usual rodcis;
        TextBox oTextBox;

        // The deleted record's number, payer, p_dan and count are captured before the skip below
        // moves the cursor, because P_Zurnal and the count check need them.
        RECNO = IVarGet(oServer, "RECNO");
        rodcis = IVarGet(oServer, "rodcis");
        nDan = IVarGet(oServer, "p_dan");
        tmstNext = "";

        reccount = IVarGet(oServer, "reccount");

        oTextBox = new TextBox(Owner, "Vymazanie", "Skutočne chceš vymazať?");
        oTextBox.Type = BoxQuestionYesNo;
        if (oTextBox.Show() != IdYes)
        {
            return __Usual._NIL;
        }

        Send(new __Usual(oHodinyOkno), "Info", "odpady", "Vymazanie vety");

        tmst = (string)IVarGet(oServer, "tmst");
        // The following record's tmst is needed to reposition after the reopen. On the last record
        // the marker EOF is passed instead. Otherwise the cursor steps forward, reads tmst, and
        // steps back when a next record exists, so it returns to the record being deleted.
        if (RECNO == reccount)
        {
            tmstNext = "EOF";
        }
        else
        {
            Send(Server, "skip");
            if (!(bool)IVarGet(oServer, "EOF"))
            {
                tmstNext = (string)IVarGet(oServer, "tmst");
                Send(Server, "skip", -1);
            }
        }
        // tmst serves as the row key, and single quotes are doubled so it stays one SQL string
        // literal. The table name comes from G_FORMAT[0].
        SqlStm = "delete from " + (string)G_FORMAT[0] + " where tmst='" + (tmst ?? "").Replace("'", "''") + "'";
        // A failed delete is rolled back and the method returns NIL without reopening anything.
        if (!(bool)Send(Owner, "StmtExec", SqlStm))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        // Only the local count changes, and it is used to see whether the deleted record was the
        // last one.
        reccount -= 1;

        // The journal entry is sent before Commit, so the deletion and its entry go out with the
        // same Commit.
        Send(Owner, "P_Zurnal", tmst, CCODE, rodcis, "V", "M", "odpady", 0, __Usual._NIL, nDan);


        Send(Owner, "Commit");

        // With no records left there is nothing to reposition on, so the window hands back -1
        // through _Návrat.
        if (reccount == 0)
        {
            Send(new __Usual(oHodinyOkno), "hide");
            _Návrat(-1);
            return __Usual._NIL;
        }
        else
        {
            Send(new __Usual(oHodinyOkno), "hide");
            // The list window is reopened and positioned by tmstNext, with this window passed
            // along.
            SP4_ReOpenPoplatokOkno(__Usual._NIL, tmstNext, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
        }
        return new __Usual(this);
    }


    /// <summary>
    /// Opens a second W_OpatrujDS for the current record, passing this window as its fourth
    /// constructor argument and to StavRiadok. An empty selection, where BOF and EOF are both true,
    /// only shows a notice.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        object oServer = __Usual.ToObject(Server);
        W_OpatrujDS druhé_samostatné_okno;

        if ((bool)IVarGet(oServer, "BOF") && (bool)IVarGet(oServer, "EOF"))
        {
            OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }

        druhé_samostatné_okno = new W_OpatrujDS(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
        // Size and origin are set before show, so the window appears in place. EnableOpatrujDS and
        // StavRiadok are then sent to the visible window.
        IVarPut(druhé_samostatné_okno, "Size", new __Usual(G_POPL_SIZE));
        IVarPut(druhé_samostatné_okno, "Origin", new __Usual(new Point(1, 1)));
        Send(new __Usual(druhé_samostatné_okno), "show");
        Send(new __Usual(druhé_samostatné_okno), "EnableOpatrujDS");

        Send(new __Usual(druhé_samostatné_okno), "StavRiadok", new __Usual(this));

        return new __Usual(this);
    }
}
