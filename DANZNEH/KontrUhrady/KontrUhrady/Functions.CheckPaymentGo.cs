/*
 * Checks an entered payment against a payer's installment calendar and decides whether to split it
 * between two funds. It also builds arrears descriptions by tariff type. CheckPaymentGo reads up
 * to twelve monthly installment columns from the splatky table twice for the same payer. The first
 * read uses the ks passed in; the second uses ks 43 or 46, chosen from the text in p_ksuct. The
 * first nonzero amount from each read decides how p_suma is split, with the user confirmed through
 * message and question dialogs. Both functions take Clipper-style argument arrays and copy chosen
 * locals back into that array in finally, so callers passing by reference see the updated values.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace KontrUhrady
{
    public static partial class Functions
    {
        /// <summary>
        /// Returns 999 when the check finishes or is skipped because p_zmena is true. Returns -1 on
        /// a query error or when the user declines to continue. Returns Val(p_vs1) when the payer
        /// has no calendar rows and the user chooses to continue. The split of p_suma comes back
        /// through arguments 12 and 13, which are written back in finally together with argument
        /// 11.
        /// </summary>
        [ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "p_zmena", "lskratka", "lkspopl", "lformat", "rok", "pPopisNedoplatku", "psumakromkova", "psumakromkova1" })]
        public static __Usual CheckPaymentGo(params __Usual[] _args)
        {
            /*  *************************************************************************************************  */

            /*     Kontrola co bol zadany v parametri ks, tak sa potom naplni priemenna lPred U,lPred G....  */
            int pcount = _args == null ? 0 : _args.Length;

            // Each parameter defaults to NIL when fewer arguments are passed, and pcount also
            // limits the write-back in finally so a short array is never indexed past its end.
            __Usual p_vs = pcount >= 1 ? _args[0] : __Usual._NIL;           /* USUAL Parameter    <<p_vs>> = "Var Symbol  - ID                  */

            __Usual p_vs1 = pcount >= 2 ? _args[1] : __Usual._NIL;           /* USUAL Parameter    <<p_vs1>> = "Var Symbol poplatnika            */

            __Usual p_druh = pcount >= 3 ? _args[2] : __Usual._NIL;

            __Usual p_ksuct = pcount >= 4 ? _args[3] : __Usual._NIL;

            __Usual p_suma = pcount >= 5 ? _args[4] : __Usual._NIL;          /* USUAL Parameter    <<p_suma>> = "Suma",                          */

            __Usual p_zmena = pcount >= 6 ? _args[5] : __Usual._NIL;         /* USUAL Parameter    <<p_zmena>> = "Zmena - radius z uhrady"       */

            __Usual lskratka = pcount >= 7 ? _args[6] : __Usual._NIL;

            __Usual lkspopl = pcount >= 8 ? _args[7] : __Usual._NIL;

            __Usual lformat = pcount >= 9 ? _args[8] : __Usual._NIL;

            __Usual rok = pcount >= 10 ? _args[9] : __Usual._NIL;

            __Usual pPopisNedoplatku = pcount >= 11 ? _args[10] : __Usual._NIL;

            __Usual psumakromkova = pcount >= 12 ? _args[11] : __Usual._NIL;

            __Usual psumakromkova1 = pcount >= 13 ? _args[12] : __Usual._NIL;
        
            try
            {
                // kspop holds the first nonzero installment from the first query and kszmluv the
                // one from the second; lPred_G and lPred_U receive them by fund for the total
                // check.
                __Float kspop = default, kszmluv = default;

                int i;

                __Float lPred_G = default, lPred_U = default;

                string lstring1;

                string lsprintk;

                string lsp;

                string lpsp;

                SQLSelect oSqld, oSqld1;

                lstring1 = "";

                lsprintk = "";

                lsp = "";

                lpsp = "";
                /*  *************************************************************************************************  */

                if ((bool)p_zmena)
                {
                    // With p_zmena set the calendar is not consulted and the split values stay as
                    // passed.
                    p_ksuct = 999;
                }
                else
                {
                    // DBPOPL1 and DbYear are concatenated into the SQL text, while the payer ids
                    // and ks are bound to the ? placeholders in the order given to Execute.
                    lstring1 = "select * from " + DBPOPL1 + ".dbo.splatky where a_rok='" + DbYear + "'";

                    lstring1 = lstring1 + " and rodcis=? and pov_rodcis=? and ks=?";

                    oSqld = new SQLSelect(SQLO(lstring1), spojenie1);

                    // First query: calendar rows for this payer with the ks passed in lkspopl.
                    oSqld.Execute(p_vs, p_vs1, lkspopl);

                    // A non-null Status marks a failed query; the error is shown and -1 is
                    // returned without running the second query.
                    if (oSqld.Status != null)
                    {
                        Send(oSqld.ErrInfo, "ShowErrorMsg");
                        oSqld = null;
                        p_ksuct = -1;
                    }
                    else
                    {
                        // BoF and EoF both true means the result has no rows.
                        if ((bool)oSqld.BoF && (bool)oSqld.EoF)
                        {
                            oSqld.Close();
                            // lsp is still empty at this point, because it is only set once rows
                            // have been found.
                            lsprintk = (string)("Poplatník " + p_vs + " nemá žiaden záznam v splátkovom kalendári pre " + lsp + "\r\n" + "\r\n");

                            lsprintk = lsprintk + "Chceš napriek tomu zapísať úhradu?";
                            if ((bool)!OznamOtazka("Chceš pokračovať v zápise ?", lsprintk))
                            {
                                oSqld.Close();
                                p_ksuct = -1;
                            }
                            else
                            {
                                // Continuing returns Val of p_vs1 rather than 999, and the split
                                // values stay as passed.
                                p_ksuct = Val((string)p_vs1);
                            }
                        }
                        else
                        {
                            kspop = 0;

                            // Takes the first nonzero of splzvys1 to splzvys12; if all twelve are
                            // zero, kspop ends as the zero read from splzvys12.
                            for (i = 1; i <= 12; i++)
                            {
                                kspop = (__Float)oSqld.FIELDGET("splzvys" + AllTrim(Str(i)));
                                if (kspop != 0)
                                {
                                    break;
                                }
                            }

                            // p_ksuct is read as text here: containing zmluvygo puts the first
                            // amount into lPred_G and selects ks 43 for the second query, and
                            // containing zmlbyt puts it into lPred_U and selects ks 46.
                            if (At("zmluvygo", Lower((string)p_ksuct)) != 0)
                            {
                                lsp = "Zmluvy GO fond";

                                lpsp = "43";
                                lPred_G = kspop;
                            }
                            else
                            {
                                if (At("zmlbyt", Lower((string)p_ksuct)) != 0)
                                {
                                    lsp = "Nájomné zmluvy";

                                    lpsp = "46";
                                    lPred_U = kspop;
                                }
                                else
                                {
                                    // An unmatched value leaves lsp and lpsp empty, and the second
                                    // query still runs with that empty ks.
                                    OZT1("Upozornenie", "Neznámy KSUCT " + p_ksuct);
                                }
                            }
                            lstring1 = "select * from " + DBPOPL1 + ".dbo.splatky where a_rok='" + DbYear + "'";

                            lstring1 = lstring1 + " and rodcis=? and pov_rodcis=? and ks=?";

                            oSqld1 = new SQLSelect(SQLO(lstring1), spojenie1);

                            // Second query: same payer and year, with ks taken from lpsp.
                            oSqld1.Execute(p_vs, p_vs1, lpsp);

                            if (oSqld1.Status != null)
                            {
                                Send(oSqld1.ErrInfo, "ShowErrorMsg");
                                oSqld1 = null;
                                p_ksuct = -1;
                            }
                            else
                            {
                                // With no rows for the second ks both amounts are cleared, and
                                // because kszmluv is zero no split is offered.
                                if ((bool)oSqld1.BoF && (bool)oSqld1.EoF)
                                {
                                    oSqld1.Close();
                                    kszmluv = 0;
                                    lPred_G = 0;
                                    lPred_U = 0;
                                }
                                else
                                {
                                    kszmluv = 0;
                                    // Same first-nonzero rule as for kspop, applied to the second
                                    // result.
                                    for (i = 1; i <= 12; i++)
                                    {
                                        kszmluv = (__Float)oSqld1.FIELDGET("splzvys" + AllTrim(Str(i)));
                                        if (kszmluv != 0)
                                        {
                                            break;
                                        }
                                    }

                                    // The second amount fills whichever of lPred_G and lPred_U the
                                    // first branch left unset: ks 46 came from the lPred_U branch,
                                    // so it goes to lPred_G, and ks 43 goes to lPred_U.
                                    if (lpsp == "46")
                                    {
                                        lPred_G = kszmluv;
                                    }
                                    else
                                    {
                                        if (lpsp == "43")
                                        {
                                            lPred_U = kszmluv;
                                        }
                                        else
                                        {
                                            OZT1("Upozornenie", "Neznáme ks " + lpsp);
                                        }
                                    }
                                }
                                // A split is considered only when the second calendar has a
                                // nonzero installment.
                                if (kszmluv != 0)
                                {
                                    // Example: kspop 50 and kszmluv 120 give lPred_G + lPred_U of
                                    // 170, so a payment of 170 is split without asking into 50 and
                                    // 120.
                                    if (p_suma == (__Usual)(lPred_G + lPred_U))
                                    {
                                        lsprintk = "Suma úhrady je rovná súčtu splátok za GO fond a Nájomné" + "\r\n" + "\r\n";

                                        lsprintk = lsprintk + "Splátka GO fond :" + Str(lPred_G, 10, 2) + "\r\n";

                                        lsprintk = lsprintk + "Splátka nájomné :" + Str(lPred_U, 10, 2) + "\r\n";

                                        lsprintk = lsprintk + "-----------------------------" + "\r\n";

                                        lsprintk = lsprintk + "Suma úhrady :" + Str(p_suma, 10, 2) + "\r\n" + "\r\n";

                                        lsprintk = lsprintk + " Úhrada bude rozdelená na GO fond a nájomné";

                                        OZT1("Upozornenie", lsprintk);
                                        psumakromkova = kspop;

                                        psumakromkova1 = kszmluv;
                                    }
                                    else
                                    {
                                        // Example: with kspop 50 and a payment of 200, agreeing
                                        // gives 50 and 150, while declining keeps all 200 in
                                        // psumakromkova and 0 in psumakromkova1. A payment at or
                                        // below kspop that is not the exact total leaves both
                                        // values as passed.
                                        if ((__Float)p_suma > kspop)
                                        {
                                            lsprintk = "Suma úhrady je väčšia ako splátka za " + lsp + "\r\n" + "\r\n";

                                            lsprintk = lsprintk + "Splátka GO fond :" + Str(lPred_G, 10, 2) + "\r\n";

                                            lsprintk = lsprintk + "Splátka nájomné :" + Str(lPred_U, 10, 2) + "\r\n";

                                            lsprintk = lsprintk + "-----------------------------" + "\r\n";

                                            lsprintk = lsprintk + "Suma úhrady :" + Str(p_suma, 10, 2) + "\r\n" + "\r\n";

                                            lsprintk = lsprintk + " Chceš rozdeliť úhradu na GO fond a nájomné ?";
                                            if ((bool)OznamOtazka("Upozornenie", lsprintk))
                                            {
                                                psumakromkova = kspop;

                                                psumakromkova1 = p_suma - (__Usual)kspop;
                                            }
                                            else
                                            {
                                                psumakromkova = p_suma;

                                                psumakromkova1 = 0;
                                            }
                                        }
                                    }
                                }

                                // Both result sets are closed on this path before 999 is returned.
                                oSqld.Close();

                                oSqld1.Close();

                                p_ksuct = 999;
                            }
                        }
                    }
                }
                return p_ksuct;
            }
            finally
            {
                // Only positions the caller supplied are written back; pPopisNedoplatku is
                // returned as it came in.
                if (pcount >= 11)
                    _args[10] = pPopisNedoplatku;
                if (pcount >= 12)
                    _args[11] = psumakromkova;
                if (pcount >= 13)
                    _args[12] = psumakromkova1;
            }
        }

        /// <summary>
        /// Builds an arrears description from the tariff type pdruh. Returns an empty string when
        /// pzmena is true, when CurrentCustomer lacks the tested marker, or when pdruh is none of
        /// 3, 4, 6, 7, 8, 9 or empty. pformat may be shortened and is written back as argument 2.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pdruh", "pformat", "prok", "pskratka", "ppopis", "pzmena" })]
        public static __Usual SpecUpravaPopisu(params __Usual[] _args)
        {
            /*  Syntax  SpecUpravaPopisu ( pdruh, pformat,prok, pskratka,ppopis,pzmena      */
            /*  Modifikuje popis nedoplatku v závislosti od druhu tarify                     */
            /*  Vracia zmenený popis                                                        */
            /*  ************************************************************************    */
            int pcount = _args == null ? 0 : _args.Length;

            __Usual pdruh = pcount >= 1 ? _args[0] : __Usual._NIL;

            __Usual pformat = pcount >= 2 ? _args[1] : __Usual._NIL;

            __Usual prok = pcount >= 3 ? _args[2] : __Usual._NIL;

            __Usual pskratka = pcount >= 4 ? _args[3] : __Usual._NIL;

            __Usual ppopis = pcount >= 5 ? _args[4] : __Usual._NIL;

            __Usual pzmena = pcount >= 6 ? _args[5] : __Usual._NIL;

            try
            {

                string lstring1;

                lstring1 = "";
                /*  Chceme zmenit popis    */
                if ((bool)pzmena)
                {
                    return "";
                }
                else
                {
                    // Descriptions are built only when CurrentCustomer contains this marker;
                    // otherwise the empty string is returned.
                    if (At("Velrifen", CurrentCustomer) != 0)
                    {
                        // Type 6, or an empty type, uses pformat unchanged as the description.
                        if (pdruh == "6" || Empty(pdruh))
                        {
                            lstring1 = (string)pformat;
                        }
                        else
                        {
                            if (pdruh == "9")
                            {
                                // At is 1-based, so Left keeps everything before the first "20";
                                // for example, "ab2021" has it at 3 and becomes "ab".
                                if (At("20", (string)pformat) != 0)
                                {
                                    pformat = Left((string)pformat, At("20", (string)pformat) - 1);
                                }
                                // The last argument is true only when pskratka equals DZN.
                                lstring1 = (string)NaplnPopisNedopl(ppopis, prok, pformat, (pskratka == "DZN"));
                            }
                            else
                            {
                                if (pdruh == "3")
                                {
                                    lstring1 = (string)("Dovyrubený predpis za rok " + prok);
                                }
                                else
                                {
                                    if (pdruh == "4")
                                    {
                                        lstring1 = "Úrok";
                                    }
                                    else
                                    {
                                        if (pdruh == "7")
                                        {
                                            lstring1 = "Sankčný úrok";
                                        }
                                        else
                                        {
                                            if (pdruh == "8")
                                            {
                                                lstring1 = "Pokuta";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                return lstring1;
            }
            finally
            {
                // The shortened pformat from type 9 reaches the caller through this write-back.
                if (pcount >= 2)
                    _args[1] = pformat;
            }
        }
    }
}
