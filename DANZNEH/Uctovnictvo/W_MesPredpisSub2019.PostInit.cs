/*
 * Loads the current year's constant-symbol rows into parallel arrays and keeps per-month
 * differences between two transfer sums up to date on the owner window. PostInit runs column
 * setup, creation of the transfer data and the difference calculation, in that order, so
 * NastavRozdiel reads PrenosDoUctovnictva only after CreatePrenosDoUctovnictva has run.
 * NaplnP_KS_Pre_DEF_TXT appends to eleven arrays in step, so a given index refers to the same
 * source row in each of them. NastavRozdiel compares each month's new difference with a per-month
 * field and only acts on months whose value changed.
 */
using System;
using XSharp;
using VO;

public partial class W_MesPredpisSub2019 : DataWindow
{
    /// <summary>
    /// The optional first argument is a text filter on ks. NIL becomes an empty string, which makes
    /// the LIKE pattern '%%' and matches every ks. Rows are limited to the year G_ROK, four kspopl
    /// codes and six-character ks values, and are ordered by kspopl.
    /// </summary>
    public virtual __Usual NaplnP_KS_Pre_DEF_TXT(params __Usual[] args)
    {
        __Usual pdef_txt = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        SQLSelect oSQL;
        string cSqlComm;
        if (XSharp.RT.Functions.IsNil(pdef_txt))
        {
            pdef_txt = "";
        }
        cSqlComm = "select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.cispopl where rok='" + Global.Functions.G_ROK + "'";
        cSqlComm += " and kspopl in ('02','31','23','24')";
        // Single quotes in the filter are doubled so they stay inside the SQL string literal, for
        // example O'B becomes O''B.
        cSqlComm += " and ks like ('%" + ((string)pdef_txt).Replace("'", "''") + "%')";
        cSqlComm += " and len(ks)=6";
        cSqlComm += " order by kspopl";

        oSQL = new SQLSelect(cSqlComm, new __Usual(Global.Functions.oSpojenie1));
        oSQL.Execute();

        // When ShowSelError_xide returns false, the method returns at once and none of the arrays
        // is extended.
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSQL)))
        {
            return __Usual._NIL;
        }
        // With no matching rows, exactly one placeholder is appended to each array so they stay
        // the same length. P_A_HSDAL gets a single space here, as it does for real rows.
        if ((bool)oSQL.EoF)
        {
            oSQL.Close();
            XSharp.RT.Functions.AAdd(ConstantSymbols, "");
            XSharp.RT.Functions.AAdd(P_A_KSPOPL, "");
            XSharp.RT.Functions.AAdd(P_A_POPIS, "");
            XSharp.RT.Functions.AAdd(P_A_UDAL, "");
            XSharp.RT.Functions.AAdd(DebitAccounts, "");
            XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
            XSharp.RT.Functions.AAdd(EconomicClasses, "");
            XSharp.RT.Functions.AAdd(FundSources, "");
            XSharp.RT.Functions.AAdd(P_A_PROG, "");
            XSharp.RT.Functions.AAdd(CostCenters, "");
            XSharp.RT.Functions.AAdd(Analytics, "");
            return __Usual._NIL;
        }
        // Each row appends one element to all eleven arrays at the same position. Only the first
        // three values are trimmed strings, and P_A_POPIS gets the trimmed description followed by
        // the text from VratNazovKSPreG_Rozdel.
        while (!(bool)oSQL.EoF)
        {
            XSharp.RT.Functions.AAdd(ConstantSymbols, XSharp.Core.Functions.AllTrim((string)oSQL.FIELDGET(ControlSymbols.ConstantSymbol)));
            XSharp.RT.Functions.AAdd(P_A_KSPOPL, XSharp.Core.Functions.AllTrim((string)oSQL.FIELDGET(ControlSymbols._kspopl)));
            XSharp.RT.Functions.AAdd(P_A_POPIS, (__Usual)XSharp.Core.Functions.AllTrim((string)oSQL.FIELDGET(ControlSymbols._popis)) + Uctovnictvo.Functions.VratNazovKSPreG_Rozdel());
            XSharp.RT.Functions.AAdd(P_A_UDAL, oSQL.FIELDGET(ControlSymbols._p_udal));
            XSharp.RT.Functions.AAdd(DebitAccounts, oSQL.FIELDGET(ControlSymbols._p_umd));
            XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
            XSharp.RT.Functions.AAdd(EconomicClasses, oSQL.FIELDGET(ControlSymbols._pol));
            XSharp.RT.Functions.AAdd(FundSources, oSQL.FIELDGET(ControlSymbols._zdroj));
            XSharp.RT.Functions.AAdd(P_A_PROG, oSQL.FIELDGET(ControlSymbols._prog));
            XSharp.RT.Functions.AAdd(CostCenters, oSQL.FIELDGET(ControlSymbols._hsro));
            XSharp.RT.Functions.AAdd(Analytics, oSQL.FIELDGET(ControlSymbols._ana));
            oSQL.Skip();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The owner's SumaRozdiel is first set to its sumadan minus its sumauct. Then, for months 1 to
    /// 12, it sums suma and sumauct from PrenosDoUctovnictva for the rows of that month. The month
    /// is passed as the trimmed number string, so month 3 gives mesiac='3'.
    /// </summary>
    public virtual __Usual NastavRozdiel(params __Usual[] args)
    {
        __Float nSuma_uct;
        __Float nSuma_dan;

        XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "SumaRozdiel", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Owner), "sumadan") - XSharp.RT.Functions.IVarGet(__Usual.ToObject(Owner), "sumauct"));
        for (int i = 1; i <= 12; i++)
        {
            nSuma_dan = (__Float)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(suma) as sumadan", "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "'");
            nSuma_uct = (__Float)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct) as sumauct", "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "'");
            __Float nRozdiel;

            // For example, a suma total of 1200.50 and a sumauct total of 1000.00 give a
            // difference of 200.50.
            nRozdiel = nSuma_dan - nSuma_uct;
            // When the field for this month already matches the new difference under inexact
            // comparison, the month is skipped. In that case neither UpdateWord nor the control
            // refresh runs for it.
            if (i == 1)
            {
                if (__Usual.__InexactEquals(jan_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 2)
            {
                if (__Usual.__InexactEquals(feb_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 3)
            {
                if (__Usual.__InexactEquals(mar_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 4)
            {
                if (__Usual.__InexactEquals(apr_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 5)
            {
                if (__Usual.__InexactEquals(maj_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 6)
            {
                if (__Usual.__InexactEquals(jun_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 7)
            {
                if (__Usual.__InexactEquals(jul_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 8)
            {
                if (__Usual.__InexactEquals(aug_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 9)
            {
                if (__Usual.__InexactEquals(sep_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 10)
            {
                if (__Usual.__InexactEquals(okt_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 11)
            {
                if (__Usual.__InexactEquals(nov_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            else if (i == 12)
            {
                if (__Usual.__InexactEquals(dec_rozdiel, nRozdiel))
                {
                    continue;
                }
            }
            // This runs only for changed months, with the month number and the new difference,
            // before the month's field is overwritten. The matching field is then stored and its
            // control is shown, so the next call compares against this value.
            Uctovnictvo.Functions.UpdateWord(i, nRozdiel, "", "", "", true);
            if (i == 1)
            {
                jan_rozdiel = nRozdiel;
                oDCjan_rozdiel.Show();
            }
            else if (i == 2)
            {
                feb_rozdiel = nRozdiel;
                oDCfeb_rozdiel.Show();
            }
            else if (i == 3)
            {
                mar_rozdiel = nRozdiel;
                oDCmar_rozdiel.Show();
            }
            else if (i == 4)
            {
                apr_rozdiel = nRozdiel;
                oDCapr_rozdiel.Show();
            }
            else if (i == 5)
            {
                maj_rozdiel = nRozdiel;
                oDCmaj_rozdiel.Show();
            }
            else if (i == 6)
            {
                jun_rozdiel = nRozdiel;
                oDCjun_rozdiel.Show();
            }
            else if (i == 7)
            {
                jul_rozdiel = nRozdiel;
                oDCjul_rozdiel.Show();
            }
            else if (i == 8)
            {
                aug_rozdiel = nRozdiel;
                oDCaug_rozdiel.Show();
            }
            else if (i == 9)
            {
                sep_rozdiel = nRozdiel;
                oDCsep_rozdiel.Show();
            }
            else if (i == 10)
            {
                okt_rozdiel = nRozdiel;
                oDCokt_rozdiel.Show();
            }
            else if (i == 11)
            {
                nov_rozdiel = nRozdiel;
                oDCnov_rozdiel.Show();
            }
            else if (i == 12)
            {
                dec_rozdiel = nRozdiel;
                oDCdec_rozdiel.Show();
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// The order matters: the difference calculation reads data that the preceding
    /// CreatePrenosDoUctovnictva call prepares.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        PridajColumnListView();
        CreatePrenosDoUctovnictva();
        NastavRozdiel();

        return __Usual._NIL;
    }
}
