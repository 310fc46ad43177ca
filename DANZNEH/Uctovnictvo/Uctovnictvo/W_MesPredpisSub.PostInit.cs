/*
 * Prepares a window that compares monthly charges with what was booked to accounting. PostInit
 * rebuilds the working table dbo.PrenosDoUctovnictva and sets up the columns of twelve charge list
 * views and twelve accounting list views. It then loads this year's rows of the fee codebook
 * cispopl into eleven parallel arrays. Every codebook row, and every extra penalty row, appends
 * exactly one element to each array, so one index addresses the same fee in all of them. After
 * both list view sets are filled, NastavRozdiel reads per-month sums from the working table and
 * updates only the months whose difference changed.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;
using Functions = Uctovnictvo.Functions;

    public partial class W_MesPredpisSub : VO.DataWindow
    {
        /// <summary>
        /// Runs once the window exists. The working table must be created before the list views are
        /// filled. A matching fee code must be found in the codebook, otherwise the method returns
        /// early and nothing is filled or compared.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
        public override __Usual PostInit(params __Usual[] args)
        {
            int lnSelect;
            string lcSelect, lcSelect1;
            SQLSelect oSel;
            bool llFound;

            // The drop's result is ignored, so a failed drop (for example when the table does not
            // exist yet) does not stop the create that follows. Dropping first means every opening
            // of the window starts with an empty table.
            debugwrite(1, "DEBUG_CELKOVÝ_VÝMER", "W_MesPredpisSub:Postinit", "create table dbo.PrenosDoUctovnictva");
            lcSelect1 = "drop table dbo.PrenosDoUctovnictva";
            Send(oShellOkno, "StmtExec", lcSelect1, false);
            lcSelect = "create table dbo.PrenosDoUctovnictva (id int identity,mesiac char(10),suma numeric(10,2),ks char(10),kspopl char(10),popis char(40)";
            lcSelect += ",sumauct numeric(10,2),evc char(10),datumuct char(10),popisuct char(60))";
            // If the create fails, the transaction is rolled back and the method returns before
            // any column, array or list view is set up. Nothing below runs on that path.
            if (!(bool)Send(oShellOkno, "StmtExec", lcSelect))
            {
                Send(oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            // Commits only after a successful create, so the new table is visible to the queries
            // that follow.
            Send(oShellOkno, "commit");
            // Each of the twelve charge list views gets the same four columns with the same
            // widths: amount, KS, KSPOPL and description. Only the amount column passes the extra
            // true argument.
            this.PridajColumn(oDCListViewDan1, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan1, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan1, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan1, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan2, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan2, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan2, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan2, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan3, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan3, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan3, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan3, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan4, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan4, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan4, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan4, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan5, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan5, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan5, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan5, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan6, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan6, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan6, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan6, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan7, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan7, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan7, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan7, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan8, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan8, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan8, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan8, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan9, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan9, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan9, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan9, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan10, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan10, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan10, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan10, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan11, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan11, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan11, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan11, ControlSymbols._popis, 15, "Popis");

            this.PridajColumn(oDCListViewDan12, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewDan12, ControlSymbols.ConstantSymbol, 7, "KS");
            this.PridajColumn(oDCListViewDan12, ControlSymbols._kspopl, 6, "KSPOPL");
            this.PridajColumn(oDCListViewDan12, ControlSymbols._popis, 15, "Popis");

            // Each of the twelve accounting list views gets five columns: amount, description,
            // EVC, date and state. These columns differ from the charge views, so the two sets
            // cannot share one setup.
            this.PridajColumn(oDCListViewUct1, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct1, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct1, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct1, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct1, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct2, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct2, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct2, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct2, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct2, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct3, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct3, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct3, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct3, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct3, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct4, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct4, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct4, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct4, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct4, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct5, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct5, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct5, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct5, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct5, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct6, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct6, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct6, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct6, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct6, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct7, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct7, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct7, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct7, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct7, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct8, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct8, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct8, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct8, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct8, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct9, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct9, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct9, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct9, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct9, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct10, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct10, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct10, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct10, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct10, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct11, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct11, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct11, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct11, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct11, ControlSymbols._stav, 4, "Stav");

            this.PridajColumn(oDCListViewUct12, ControlSymbols.Amount, 10, "Suma", true);
            this.PridajColumn(oDCListViewUct12, ControlSymbols._popis, 18, "Popis");
            this.PridajColumn(oDCListViewUct12, ControlSymbols._evc, 6, "EVC");
            this.PridajColumn(oDCListViewUct12, ControlSymbols._datum, 8, "Dátum");
            this.PridajColumn(oDCListViewUct12, ControlSymbols._stav, 4, "Stav");

            // All eleven arrays are created empty on every PostInit, so codebook rows from an
            // earlier load are never mixed in. They are filled in lockstep below and must stay the
            // same length.
            KsArray = new __Array();
            P_A_KSPOPL = new __Array();
            P_A_POPIS = new __Array();
            P_A_UDAL = new __Array();
            DebitAccounts = new __Array();
            P_A_HSDAL = new __Array();
            EconomicCodes = new __Array();
            SourceCodes = new __Array();
            P_A_PROG = new __Array();
            MainCodes = new __Array();
            AnalyticCodes = new __Array();

            // Becomes true only when a codebook row's kspopl matches G_INDKS[0]; if it stays
            // false, the method stops after the loop.
            llFound = false;
            // A null year is treated as an empty string, and single quotes are doubled so the
            // value stays one SQL string literal. For example ab'c becomes ab''c inside the
            // quotes.
            string lcRok = (G_ROK ?? "").Replace("'", "''");
            lcSelect = "select * from " + SQL_UCTZDROJ + ".DBO.cispopl where rok='" + lcRok + "'";
            // For this version, codebook rows whose ks contains "min" anywhere are left out of the
            // load.
            if (__StringEquals(G_VERSION, "Obec Alfa"))
            {
                lcSelect += " and ks not like ('%min%')";
            }

            oSel = new SQLSelect(lcSelect, oSpojenie1);
            oSel.Execute();
            // A query error returns at once, before the empty-result check, so neither the message
            // below nor the list views are reached.
            if (!(bool)ShowSelError_xide(false, false, oSel))
            {
                return __Usual._NIL;
            }
            // An empty result for the year is reported together with the query text, and the
            // cursor is closed before returning. In that case no array gets any element.
            if ((bool)oSel.EoF)
            {
                OZT("Neexistujúci CISPOPL", lcSelect);
                oSel.Close();
                return __Usual._NIL;
            }
            while (!(bool)oSel.EoF)
            {
                // Each row adds its trimmed KS first; the other ten arrays receive their element
                // for the same row further down in this iteration.
                AAdd(KsArray, AllTrim((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol)));
                // For this version, rows whose KS in lower case is pokuta, penále or úrok get the
                // fixed KSPOPL "02" instead of the row's own value. Their other arrays still take
                // the row's own fields, so only the KSPOPL entry differs.
                if (__StringEquals(G_VERSION, "Obec Beta") &&
                    (__StringEquals(Lower((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol)), "pokuta") ||
                     __StringEquals(Lower((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol)), "penále") ||
                     __StringEquals(Lower((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol)), "úrok")))
                {
                    AAdd(P_A_KSPOPL, "02");
                }
                else
                {
                    AAdd(P_A_KSPOPL, AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)));
                }
                AAdd(P_A_POPIS, AllTrim((string)oSel.FIELDGET(ControlSymbols._popis)));
                // Inexact comparison against the first entry of G_INDKS. The loop does not stop at
                // a match, so if several rows match, the fields set here come from the last one.
                if (__Usual.__InexactEquals(oSel.FIELDGET(ControlSymbols._kspopl), G_INDKS[0]))
                {
                    llFound = true;
                    // The format comes from G_FORMAT[0] rather than from the row. Only the KS and
                    // description are taken from the matching codebook row.
                    P_FORMAT = (string)G_FORMAT[0];
                    P_KSPOPL = AllTrim((string)G_INDKS[0]);
                    KsCode = AllTrim((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol));
                    P_POPIS = AllTrim((string)oSel.FIELDGET(ControlSymbols._popis));
                }
                // The accounting fields (credit, debit, item, source, program, main and analytic
                // codes) are stored unchanged as returned by the query, without trimming.
                AAdd(P_A_UDAL, oSel.FIELDGET(ControlSymbols._p_udal));
                AAdd(DebitAccounts, oSel.FIELDGET(ControlSymbols._p_umd));
                // This array always gets a single space, whatever the row holds.
                AAdd(P_A_HSDAL, " ");
                AAdd(EconomicCodes, oSel.FIELDGET(ControlSymbols._pol));
                AAdd(SourceCodes, oSel.FIELDGET(ControlSymbols._zdroj));
                AAdd(P_A_PROG, oSel.FIELDGET(ControlSymbols._prog));
                AAdd(MainCodes, oSel.FIELDGET(ControlSymbols._hsro));
                AAdd(AnalyticCodes, oSel.FIELDGET(ControlSymbols._ana));
                // For this version, a fee row with KS 34 (VEREJ format) or 29 (ROZVOJ format) can
                // get extra penalty rows added right after it in the arrays. Each one is added
                // only when the codebook has no penalty of that kind for the same KSPOPL.
                if (__StringEquals(G_VERSION, "Obec Gama"))
                {
                    // Solitérne úroky a pokuty za poplatky
                    if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ") && __StringEquals(AllTrim((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol)), "34"))
                    {
                        // Counts rows in cispopl for the same year and KSPOPL whose ks starts with
                        // "penále". A count of 0 means the penalty row must be added here.
                        lcSelect1 = SQL_UCTZDROJ + ".DBO.cispopl";
                        lcSelect = "rok='" + lcRok + "' and kspopl=" + AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)) + " and ks like ('penále%')";
                        lnSelect = (int)SelectPocet(lcSelect1, lcSelect);
                        // The added row has a fixed KS and description, but copies KSPOPL and all
                        // accounting fields from the KS 34 row. Its sums are therefore booked the
                        // same way as the fee itself.
                        if (lnSelect == 0)
                        {
                            AAdd(KsArray, "penále 34");
                            AAdd(P_A_KSPOPL, AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)));
                            AAdd(P_A_POPIS, "Sankčný úrok za 34");
                            AAdd(P_A_UDAL, oSel.FIELDGET(ControlSymbols._p_udal));
                            AAdd(DebitAccounts, oSel.FIELDGET(ControlSymbols._p_umd));
                            AAdd(P_A_HSDAL, " ");
                            AAdd(EconomicCodes, oSel.FIELDGET(ControlSymbols._pol));
                            AAdd(SourceCodes, oSel.FIELDGET(ControlSymbols._zdroj));
                            AAdd(P_A_PROG, oSel.FIELDGET(ControlSymbols._prog));
                            AAdd(MainCodes, oSel.FIELDGET(ControlSymbols._hsro));
                            AAdd(AnalyticCodes, oSel.FIELDGET(ControlSymbols._ana));
                        }
                        // The same check is repeated for "pokuta". Because the two checks are
                        // independent, a fee can gain both extra rows, one of them, or none.
                        lcSelect = "rok='" + lcRok + "' and kspopl=" + AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)) + " and ks like ('pokuta%')";
                        lnSelect = (int)SelectPocet(lcSelect1, lcSelect);
                        if (lnSelect == 0)
                        {
                            AAdd(KsArray, "pokuta 34");
                            AAdd(P_A_KSPOPL, AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)));
                            AAdd(P_A_POPIS, "Pokuta za 34");
                            AAdd(P_A_UDAL, oSel.FIELDGET(ControlSymbols._p_udal));
                            AAdd(DebitAccounts, oSel.FIELDGET(ControlSymbols._p_umd));
                            AAdd(P_A_HSDAL, " ");
                            AAdd(EconomicCodes, oSel.FIELDGET(ControlSymbols._pol));
                            AAdd(SourceCodes, oSel.FIELDGET(ControlSymbols._zdroj));
                            AAdd(P_A_PROG, oSel.FIELDGET(ControlSymbols._prog));
                            AAdd(MainCodes, oSel.FIELDGET(ControlSymbols._hsro));
                            AAdd(AnalyticCodes, oSel.FIELDGET(ControlSymbols._ana));
                        }
                    }
                    // This branch repeats the VEREJ logic for the ROZVOJ format and KS 29, with KS
                    // 29 in the added descriptions. When the format matches neither branch, no
                    // extra rows are added.
                    if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ROZVOJ") && __StringEquals(AllTrim((string)oSel.FIELDGET(ControlSymbols.ConstantSymbol)), "29"))
                    {
                        lcSelect1 = SQL_UCTZDROJ + ".DBO.cispopl";
                        lcSelect = "rok='" + lcRok + "' and kspopl=" + AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)) + " and ks like ('penále%')";
                        lnSelect = (int)SelectPocet(lcSelect1, lcSelect);
                        if (lnSelect == 0)
                        {
                            AAdd(KsArray, "penále 29");
                            AAdd(P_A_KSPOPL, AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)));
                            AAdd(P_A_POPIS, "Sankčný úrok za 29");
                            AAdd(P_A_UDAL, oSel.FIELDGET(ControlSymbols._p_udal));
                            AAdd(DebitAccounts, oSel.FIELDGET(ControlSymbols._p_umd));
                            AAdd(P_A_HSDAL, " ");
                            AAdd(EconomicCodes, oSel.FIELDGET(ControlSymbols._pol));
                            AAdd(SourceCodes, oSel.FIELDGET(ControlSymbols._zdroj));
                            AAdd(P_A_PROG, oSel.FIELDGET(ControlSymbols._prog));
                            AAdd(MainCodes, oSel.FIELDGET(ControlSymbols._hsro));
                            AAdd(AnalyticCodes, oSel.FIELDGET(ControlSymbols._ana));
                        }
                        lcSelect = "rok='" + lcRok + "' and kspopl=" + AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)) + " and ks like ('pokuta%')";
                        lnSelect = (int)SelectPocet(lcSelect1, lcSelect);
                        if (lnSelect == 0)
                        {
                            AAdd(KsArray, "pokuta 29");
                            AAdd(P_A_KSPOPL, AllTrim((string)oSel.FIELDGET(ControlSymbols._kspopl)));
                            AAdd(P_A_POPIS, "Pokuta za 29");
                            AAdd(P_A_UDAL, oSel.FIELDGET(ControlSymbols._p_udal));
                            AAdd(DebitAccounts, oSel.FIELDGET(ControlSymbols._p_umd));
                            AAdd(P_A_HSDAL, " ");
                            AAdd(EconomicCodes, oSel.FIELDGET(ControlSymbols._pol));
                            AAdd(SourceCodes, oSel.FIELDGET(ControlSymbols._zdroj));
                            AAdd(P_A_PROG, oSel.FIELDGET(ControlSymbols._prog));
                            AAdd(MainCodes, oSel.FIELDGET(ControlSymbols._hsro));
                            AAdd(AnalyticCodes, oSel.FIELDGET(ControlSymbols._ana));
                        }
                    }
                }
                // Moves to the next row. Extra rows added above sit between this row's entry and
                // the next row's entry in every array.
                oSel.Skip();
            }
            // Without a matching fee code the window shows which fee and KS were sought, then
            // returns. Neither list view set is filled and no difference is computed.
            if (!llFound)
            {
                OZT((__Usual)"Poplatok=" + G_FORMAT[0] + (__Usual)"  KS=" + G_INDKS[0], "Poplatok neexistuje v účtovnej tabuľke CISPRISTUP");
                return __Usual._NIL;
            }
            // The charge views are filled before the accounting views, and NastavRozdiel runs
            // last, so it compares whatever the two fills have left in the working table.
            this.NaplnListViewDan();
            this.NaplnListViewUct();
            NastavRozdiel();
            return __Usual._NIL;
        }

        /// <summary>
        /// Shows the difference between charged and booked amounts in total and for each month
        /// whose difference changed (at the opening and after each posting, NaplnListViewUct).
        /// </summary>
        public virtual __Usual NastavRozdiel(params __Usual[] args)
        {
            // lnDan and lnUct hold one month's charged and booked sums; lnRozdiel is their
            // difference for that month.
            int lnSelect;
            __Float lnDan, lnUct, lnRozdiel;
            // Maps a month number to its field prefix: month 4 gives index 3, "apr", so the field
            // read is apr_rozdiel.
            string[] aMesiace = { "jan", "feb", "mar", "apr", "maj", "jun", "jul", "aug", "sep", "okt", "nov", "dec" };
            // The owner's total difference is its charged total minus its booked total. For
            // example, 1200.50 charged and 1000.00 booked gives 200.50.
            IVarPut(__Usual.ToObject(this.Owner), "SumaRozdiel", IVarGet(__Usual.ToObject(this.Owner), "sumadan") - IVarGet(__Usual.ToObject(this.Owner), "sumauct"));
            // lnSelect is the month number, from 1 to 12.
            for (lnSelect = 1; lnSelect <= 12; lnSelect++)
            {
                // Month rows are matched on mesiac as the trimmed month number. For example, month
                // 3 is queried as mesiac='3'.
                lnDan = (__Float)SelectValueNumeric("PrenosDoUctovnictva", "sum(suma) as sumadan", "mesiac='" + AllTrim(Str(lnSelect)) + "'");
                // Booked sums come from the same rows as the charged sums but from the sumauct
                // column. For example, a month charged 150.00 and booked 100.00 gives a difference
                // of 50.00.
                lnUct = (__Float)SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct) as sumauct", "mesiac='" + AllTrim(Str(lnSelect)) + "'");
                lnRozdiel = lnDan - lnUct;
                // Months whose difference is as shown are skipped, and a month with no difference
                // whose field was never set is neither set nor shown.
                __Usual uBolo = IVarGet(this, aMesiace[lnSelect - 1] + "_rozdiel");
                // A month whose difference returns to 0 after being non-zero is not skipped. Its
                // stored value is not empty, so the field is reset to 0 and shown again.
                if (__Usual.__InexactEquals(uBolo, lnRozdiel) || lnRozdiel == 0 && Empty(uBolo))
                {
                    continue;
                }
                // Runs only for months that pass the skip check above, so unchanged months are not
                // updated again.
                Functions.UpdateWord(lnSelect, lnRozdiel, "", "", "", true);
                // Each branch writes the same field that IVarGet read above. The next call
                // therefore compares against the value stored here. Show makes the month's
                // difference control visible.
                if (lnSelect == 1)
                {
                    jan_rozdiel = lnRozdiel;
                    oDCjan_rozdiel.Show();
                }
                else if (lnSelect == 2)
                {
                    feb_rozdiel = lnRozdiel;
                    oDCfeb_rozdiel.Show();
                }
                else if (lnSelect == 3)
                {
                    mar_rozdiel = lnRozdiel;
                    oDCmar_rozdiel.Show();
                }
                else if (lnSelect == 4)
                {
                    apr_rozdiel = lnRozdiel;
                    oDCapr_rozdiel.Show();
                }
                else if (lnSelect == 5)
                {
                    maj_rozdiel = lnRozdiel;
                    oDCmaj_rozdiel.Show();
                }
                else if (lnSelect == 6)
                {
                    jun_rozdiel = lnRozdiel;
                    oDCjun_rozdiel.Show();
                }
                else if (lnSelect == 7)
                {
                    jul_rozdiel = lnRozdiel;
                    oDCjul_rozdiel.Show();
                }
                else if (lnSelect == 8)
                {
                    aug_rozdiel = lnRozdiel;
                    oDCaug_rozdiel.Show();
                }
                else if (lnSelect == 9)
                {
                    sep_rozdiel = lnRozdiel;
                    oDCsep_rozdiel.Show();
                }
                else if (lnSelect == 10)
                {
                    okt_rozdiel = lnRozdiel;
                    oDCokt_rozdiel.Show();
                }
                else if (lnSelect == 11)
                {
                    nov_rozdiel = lnRozdiel;
                    oDCnov_rozdiel.Show();
                }
                else if (lnSelect == 12)
                {
                    dec_rozdiel = lnRozdiel;
                    oDCdec_rozdiel.Show();
                }
            }

            // Returns NIL whether or not any month changed; the result is carried only by the
            // owner's total and the month fields set here.
            return __Usual._NIL;
        }
    }
