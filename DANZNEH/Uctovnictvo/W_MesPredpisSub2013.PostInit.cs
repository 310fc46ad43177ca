/*
 * Adds to a data window the loading of symbol rows and the monthly difference display.
 * NaplnP_KS_Pre_DEF_TXT queries cispopl for the current year and appends each matching row's
 * columns to a set of parallel arrays, so the same index in every array refers to one row.
 * NastavRozdiel stores the owner's overall difference, then compares each month's summed amounts
 * in PrenosDoUctovnictva with a cached per-month field. It refreshes the cached field and its
 * control only when the value has changed. PostInit runs the column setup,
 * CreatePrenosDoUctovnictva and NastavRozdiel in that order.
 */
using System;
using System.Linq;
using XSharp;
using VO;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
    public virtual __Usual NaplnP_KS_Pre_DEF_TXT(params __Usual[] args)
    {
        // The filter text is optional; a missing or NIL argument becomes an empty string, which
        // makes the LIKE pattern '%%' and matches every ks value.
        __Usual pdef_txt = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        string L_cVyber = "";
        if (XSharp.RT.Functions.IsNil(pdef_txt))
        {
            pdef_txt = "";
        }
        L_cVyber = "select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.cispopl where rok='" + Global.Functions.G_ROK + "'";
        L_cVyber = L_cVyber + " and kspopl in ('02','31','23','24')";
        // Single quotes in the filter are doubled so the text stays inside the SQL string literal.
        // For example, O'B becomes O''B inside '%...%'.
        L_cVyber = L_cVyber + " and ks like ('%" + XSharp.RT.Functions.AsString(pdef_txt).Replace("'", "''") + "%')";
        L_cVyber = L_cVyber + " and len(ks)=6";
        L_cVyber = L_cVyber + " order by kspopl";

        VO.SQLSelect oKURZOR1 = new VO.SQLSelect(L_cVyber, new __Usual(Global.Functions.oSpojenie1));
        oKURZOR1.Execute();
        // If ShowSelError_xide returns false, no branch runs and nothing is appended to the
        // arrays.
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oKURZOR1)))
        {
        }
        else if ((bool)oKURZOR1.EoF)
        {
            // With no rows, each array still receives one blank entry so they stay the same
            // length. P_A_HSDAL gets a single space rather than an empty string, as in the loop
            // below.
            oKURZOR1.Close();
            XSharp.RT.Functions.AAdd(ConstantSymbols, "");
            XSharp.RT.Functions.AAdd(P_A_KSPOPL, "");
            XSharp.RT.Functions.AAdd(P_A_POPIS, "");
            XSharp.RT.Functions.AAdd(P_A_UDAL, "");
            XSharp.RT.Functions.AAdd(DebitAccounts, "");
            XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
            XSharp.RT.Functions.AAdd(EconomicClassCodes, "");
            XSharp.RT.Functions.AAdd(FundingSources, "");
            XSharp.RT.Functions.AAdd(P_A_PROG, "");
            XSharp.RT.Functions.AAdd(CostGroups, "");
            XSharp.RT.Functions.AAdd(Analytics, "");
        }
        else
        {
            // Every array gets exactly one entry per row, in kspopl order, which keeps them
            // index-aligned. Code and description columns are trimmed, while the account and
            // classification columns are appended as read.
            while (!(bool)oKURZOR1.EoF)
            {
                XSharp.RT.Functions.AAdd(ConstantSymbols, XSharp.Core.Functions.AllTrim((string)oKURZOR1.FIELDGET(ControlSymbols.ConstantSymbol)));
                XSharp.RT.Functions.AAdd(P_A_KSPOPL, XSharp.Core.Functions.AllTrim((string)oKURZOR1.FIELDGET(ControlSymbols.FeeSymbol)));
                XSharp.RT.Functions.AAdd(P_A_POPIS, XSharp.Core.Functions.AllTrim((string)oKURZOR1.FIELDGET(ControlSymbols.Description)));
                XSharp.RT.Functions.AAdd(P_A_UDAL, oKURZOR1.FIELDGET(ControlSymbols.CreditAccount));
                XSharp.RT.Functions.AAdd(DebitAccounts, oKURZOR1.FIELDGET(ControlSymbols.DebitAccount));
                XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
                XSharp.RT.Functions.AAdd(EconomicClassCodes, oKURZOR1.FIELDGET(ControlSymbols.EconomicClassCode));
                XSharp.RT.Functions.AAdd(FundingSources, oKURZOR1.FIELDGET(ControlSymbols.FundingSource));
                XSharp.RT.Functions.AAdd(P_A_PROG, oKURZOR1.FIELDGET(ControlSymbols.ProgramCode));
                XSharp.RT.Functions.AAdd(CostGroups, oKURZOR1.FIELDGET(ControlSymbols.CostGroup));
                XSharp.RT.Functions.AAdd(Analytics, oKURZOR1.FIELDGET(ControlSymbols.Analytic));
                oKURZOR1.Skip();
            }
        }
        return __Usual._NIL;
    }


    public virtual __Usual NastavRozdiel(params __Usual[] args)
    {
        // The overall difference is the owner's sumadan minus its sumauct, written back to the
        // owner's SumaRozdiel.
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "SumaRozdiel", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Owner), "sumadan") - XSharp.RT.Functions.IVarGet(__Usual.ToObject(Owner), "sumauct"));
        for (int i = 1; i <= 12; i++)
        {
            // Str(i) pads the number with spaces, and AllTrim reduces it to "1" through "12" to
            // match the mesiac text column.
            __Float fsumadan = (__Float)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(suma) as sumadan", "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "'");
            __Float fsumauct = (__Float)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct) as sumauct", "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "'");
            // For example, a March total of 1200.50 against 1000.00 posted gives fdif 200.50.
            __Float fdif = fsumadan - fsumauct;

            // When a month's new difference equals its cached field, that month is skipped and
            // neither UpdateWord nor the control is touched. For example, if mar_rozdiel already
            // holds 200.50, month 3 is left as is.
            if (i == 1 && __Usual.__InexactEquals(jan_rozdiel, fdif))
                continue;
            else if (i == 2 && __Usual.__InexactEquals(feb_rozdiel, fdif))
                continue;
            else if (i == 3 && __Usual.__InexactEquals(mar_rozdiel, fdif))
                continue;
            else if (i == 4 && __Usual.__InexactEquals(apr_rozdiel, fdif))
                continue;
            else if (i == 5 && __Usual.__InexactEquals(maj_rozdiel, fdif))
                continue;
            else if (i == 6 && __Usual.__InexactEquals(jun_rozdiel, fdif))
                continue;
            else if (i == 7 && __Usual.__InexactEquals(jul_rozdiel, fdif))
                continue;
            else if (i == 8 && __Usual.__InexactEquals(aug_rozdiel, fdif))
                continue;
            else if (i == 9 && __Usual.__InexactEquals(sep_rozdiel, fdif))
                continue;
            else if (i == 10 && __Usual.__InexactEquals(okt_rozdiel, fdif))
                continue;
            else if (i == 11 && __Usual.__InexactEquals(nov_rozdiel, fdif))
                continue;
            else if (i == 12 && __Usual.__InexactEquals(dec_rozdiel, fdif))
                continue;

            // UpdateWord runs only for months whose difference changed, before the cached field is
            // updated.
            Uctovnictvo.Functions.UpdateWord(i, fdif, "", "", "", true);

            // The month number selects which cached field to overwrite and which matching control
            // to show. Once stored, the new value makes the next call skip this month until the
            // sums change again.
            switch (i)
            {
                case 1:
                    jan_rozdiel = fdif;
                    oDCjan_rozdiel.Show();
                    break;
                case 2:
                    feb_rozdiel = fdif;
                    oDCfeb_rozdiel.Show();
                    break;
                case 3:
                    mar_rozdiel = fdif;
                    oDCmar_rozdiel.Show();
                    break;
                case 4:
                    apr_rozdiel = fdif;
                    oDCapr_rozdiel.Show();
                    break;
                case 5:
                    maj_rozdiel = fdif;
                    oDCmaj_rozdiel.Show();
                    break;
                case 6:
                    jun_rozdiel = fdif;
                    oDCjun_rozdiel.Show();
                    break;
                case 7:
                    jul_rozdiel = fdif;
                    oDCjul_rozdiel.Show();
                    break;
                case 8:
                    aug_rozdiel = fdif;
                    oDCaug_rozdiel.Show();
                    break;
                case 9:
                    sep_rozdiel = fdif;
                    oDCsep_rozdiel.Show();
                    break;
                case 10:
                    okt_rozdiel = fdif;
                    oDCokt_rozdiel.Show();
                    break;
                case 11:
                    nov_rozdiel = fdif;
                    oDCnov_rozdiel.Show();
                    break;
                case 12:
                    dec_rozdiel = fdif;
                    oDCdec_rozdiel.Show();
                    break;
            }
        }

        return __Usual._NIL;
    }


    /// <summary>
    /// NastavRozdiel runs last, so the sums it reads from PrenosDoUctovnictva come after
    /// CreatePrenosDoUctovnictva has run.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        UTILDZN.Functions.debugwrite(1, "DEBUG_CELKOVÝ_VÝMER", "W_MesPredpisSub2013:Postinit", "pred CreatePrenosDoUctovnictva()");
        PridajColumnListView();
        CreatePrenosDoUctovnictva();
        NastavRozdiel();

        return __Usual._NIL;
    }
}
