/*
 * Fetches decisions from the TELVEREL service and flattens them into rows of nine parenthesised
 * strings. The function logs in once, then for each decision number and year pair it calls
 * DajRozhodnutie on the returned service object. It reads the result and its nested properties and
 * waste containers through late-bound property access. Each decision yields one row per container,
 * one row per property without containers, or one row when there is no property at all. Failed
 * lookups get a placeholder row, so the output keeps one or more rows for each decision requested.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace EmailDLL
{
    public static partial class Functions
    {
        // ROZHODNUTIA z TELVEREL
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pRodcis", "pPorovnaj", "aRozhodnutie", "aRok", "aBlokuj", "pidnehnutelnost", "pidodpadovanadoba" })]
        public static __Usual Telverel_DajRozhodnutie(params __Usual[] args)
        {
            // A null args array counts as zero parameters, and any position not passed becomes
            // NIL. The second argument and those after the fourth are never read.
            int nPocetParametrov = args == null ? 0 : args.Length;
            __Usual pRodcis = 1 <= nPocetParametrov ? args[0] : __Usual._NIL;
            __Usual aRozhodnutie = 3 <= nPocetParametrov ? args[2] : __Usual._NIL;
            __Usual aRok = 4 <= nPocetParametrov ? args[3] : __Usual._NIL;

            __Usual usResult;
            __Usual aUtID1;
            __Usual WEBRESPONSE, result, oRozhodnutie, oOdpad;
            __Usual usIdNehnutelnost, usIdOdpadovaNadoba, usSystemVytvoril;
            __Usual usRozhodnutie, usRok;
            __Array aVysledok = new __Array(new __Usual[0]);
            string cCode;
            string cErr;
            string __dotvar, __referencnydatum;
            string __nPredpisCena, __nUhradeny, __nSaldo;
            int __rozhodnuti, __idsubjektERP;
            int __nPocetNehnutelnosti, __nPocetRozhodnuti;
            int __idnehnutelnost, __idodpadovanadoba, __idniadrese;
            __Float nPredpisCena, nUhradeny, nSaldo;

            // Reads a named instance variable from a late-bound result object, so a misspelled
            // property name fails only at run time.
            __Usual Vlastnost(__Usual oObjekt, string cVlastnost) => RT.IVarGet(__Usual.ToObject(oObjekt), cVlastnost);

            cErr = "Telverel_DajRozhodnutie";   // toto by malo vystupovat v chybovej hlaske ako nazov volania
            cCode = Global.Functions.CCODE;

            // The login result is the service object used for every later call; an empty value
            // means the login failed.
            aUtID1 = Telverel_Prihlasenie(false, cErr);

            if (RT.Empty(aUtID1))
            {
                // A failed login returns a null array, while a successful login with no decisions
                // returns an empty array.
                usResult = (__Array)null;
            }
            else
            {
                // The loop runs 1-based like the runtime's Len, so i - 1 is used for the 0-based
                // indexer. aRok is read at the same position and must be at least as long as
                // aRozhodnutie.
                for (int i = 1; i <= RT.Len(aRozhodnutie); i++)
                {
                    usRozhodnutie = ((IIndexer)aRozhodnutie)[i - 1];
                    usRok = ((IIndexer)aRok)[i - 1];

                    WEBRESPONSE = RT.Send(aUtID1, "DajRozhodnutie", cCode, usRozhodnutie, usRok);

                    if (Vlastnost(WEBRESPONSE, "ErrorCode") != 0)
                    {
                        // Codes 40401 and 1 mean no record matched the filter. That case is not
                        // logged, and its row carries the requested year and the first argument
                        // with zero amounts.
                        if (Vlastnost(WEBRESPONSE, "ErrorCode") == 40401 || Vlastnost(WEBRESPONSE, "ErrorCode") == 1)   // NENAJDENY ZAZNAM PO FILTRI
                        {
                            RT.AAdd(aVysledok, new __Array(new __Usual[] { "(neex)", "(" + Core.AllTrim(RT.Str(usRok)) + ")", "()", "(" + Core.AllTrim(RT.Str(pRodcis)) + ")", "(0)", "(0)", "(0)", "(0)", "(0)" }));
                        }
                        else
                        {
                            UTILDZN.Functions.OZT("Error " + Core.AllTrim(RT.Str(Vlastnost(WEBRESPONSE, "ErrorCode"))) + " oTELVEREL:DajOdpadovuNadobu idNadoba:" + usRozhodnutie, Vlastnost(WEBRESPONSE, "ErrorMessage"));
                            // Any other error code is logged with its message and gives an
                            // "(Error)" row that keeps only the requested year.
                            RT.AAdd(aVysledok, new __Array(new __Usual[] { "(Error)", "(" + Core.AllTrim(RT.Str(usRok)) + ")", "(neex)", "(neex)", "()", "()", "()", "()", "()" }));
                        }
                    }
                    else
                    {
                        result = Vlastnost(WEBRESPONSE, "result");

                        // The decision number comes from the input list, not from the response, so
                        // rows match what the caller asked for.
                        __dotvar = (string)usRozhodnutie;   // zo zoznamu, pre ktory bol vysledok volany
                        __rozhodnuti = (int)Vlastnost(result, "RokRozhodnutia");
                        __referencnydatum = (string)Vlastnost(result, "ReferencnyDatum");
                        __idsubjektERP = (int)Vlastnost(result, "idsubjektERP");
                        nPredpisCena = (__Float)Vlastnost(result, "CiastkaPredpisuPlatbySpolu");
                        nUhradeny = (__Float)Vlastnost(result, "CiastkaUhradenychPlatieb");
                        nSaldo = (__Float)Vlastnost(result, "CiastkaSalda");

                        // Str with width 13 and 2 decimals, then trimmed, turns 12.5 into "12.50".
                        // A comma decimal separator is changed to a dot, so "12,50" also becomes
                        // "12.50".
                        __nPredpisCena = RT.StrTran(Core.AllTrim(RT.Str(nPredpisCena, 13, 2)), ",", ".");
                        __nUhradeny = RT.StrTran(Core.AllTrim(RT.Str(nUhradeny, 13, 2)), ",", ".");
                        __nSaldo = RT.StrTran(Core.AllTrim(RT.Str(nSaldo, 13, 2)), ",", ".");

                        __nPocetNehnutelnosti = (int)RT.Send(result, "Pocet_NehnutelnostBytNadoba");
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "Telverel_DajRozhodnutie " + Core.AllTrim(RT.Str(pRodcis)), "Pocet_NehnutelnostBYtNadoba:" + Core.AllTrim(RT.Str(__nPocetNehnutelnosti)));

                        // With no properties, one row is still produced, and the property and
                        // container columns are "(0)".
                        if (__nPocetNehnutelnosti == 0)
                        {
                            RT.AAdd(aVysledok, new __Array(new __Usual[] { "(" + __dotvar + ")", "(" + Core.AllTrim(RT.Str(__rozhodnuti)) + ")", "(" + __referencnydatum + ")", "(" + Core.AllTrim(RT.Str(__idsubjektERP)) + ")", "(" + __nPredpisCena + ")", "(" + __nUhradeny + ")", "(" + __nSaldo + ")", "(0)", "(0)" }));
                        }
                        else
                        {
                            for (int lneh = 0; lneh <= __nPocetNehnutelnosti - 1; lneh++)   // zberam za NEHNUTELNOST
                            {
                                oRozhodnutie = RT.Send(result, "Vrat_NehnutelnostBytNadoba", lneh);

                                usIdNehnutelnost = Vlastnost(oRozhodnutie, "idnehnutelnost");
                                // A NIL property id becomes 0 before the int cast, so the cast
                                // does not act on NIL.
                                usIdNehnutelnost = !RT.IsNil(usIdNehnutelnost) ? usIdNehnutelnost : 0;
                                __idnehnutelnost = (int)usIdNehnutelnost;

                                // A zero id is only logged; the rows for this property are still
                                // added with id 0.
                                if (RT.Empty(__idnehnutelnost))
                                {
                                    UTILDZN.Functions.OZT_TELVEREL(__idnehnutelnost, "idnehnutelnost nil");
                                }

                                __nPocetRozhodnuti = (int)RT.Send(oRozhodnutie, "Pocet_RozhodnutieOdpadovaNadoba");  // kolko je v nehnutelnosti rozhodnuti a k tomu nadob
                                UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "Telverel_DajRozhodnutie " + Core.AllTrim(RT.Str(pRodcis)), "idNehnutelnost:" + Core.AllTrim(RT.Str(usIdNehnutelnost)) + "  lPocetRozhodnutieOdpadovaNadoba:" + Core.AllTrim(RT.Str(__nPocetRozhodnuti)));

                                // A property with no container decisions gives a single row whose
                                // container column is "(0)".
                                if (RT.Empty(__nPocetRozhodnuti))       // mam len rozhodnutie k nehnutelnosti bez nadoby - ROZHODNUTIE PRE NEHNUTELNOST
                                {
                                    RT.AAdd(aVysledok, new __Array(new __Usual[] { "(" + __dotvar + ")", "(" + Core.AllTrim(RT.Str(__rozhodnuti)) + ")", "(" + __referencnydatum + ")", "(" + Core.AllTrim(RT.Str(__idsubjektERP)) + ")", "(" + __nPredpisCena + ")", "(" + __nUhradeny + ")", "(" + __nSaldo + ")", "(" + Core.AllTrim(RT.Str(__idnehnutelnost)) + ")", "(0)" }));
                                }
                                else
                                {
                                    for (int lpov = 0; lpov <= __nPocetRozhodnuti - 1; lpov++)  // zberam za jednotlive odpadove nadoby
                                    {
                                        oOdpad = RT.Send(oRozhodnutie, "Vrat_RozhodnutieOdpadovaNadoba", lpov);

                                        usIdOdpadovaNadoba = Vlastnost(oOdpad, "idodpadovanadoba");
                                        // A missing container id is written as 0 rather than
                                        // skipping the row.
                                        __idodpadovanadoba = (int)(!RT.IsNil(usIdOdpadovaNadoba) ? usIdOdpadovaNadoba : 0);

                                        usSystemVytvoril = Vlastnost(oOdpad, "SystemVytvoril");
                                        __idniadrese = (int)(!RT.IsNil(usSystemVytvoril) ? usSystemVytvoril : 0);

                                        // Column order in every row is: decision, decision year,
                                        // reference date, ERP subject id, prescribed amount, paid
                                        // amount, balance, property id, container id.
                                        RT.AAdd(aVysledok, new __Array(new __Usual[] { "(" + __dotvar + ")", "(" + Core.AllTrim(RT.Str(__rozhodnuti)) + ")", "(" + __referencnydatum + ")", "(" + Core.AllTrim(RT.Str(__idsubjektERP)) + ")", "(" + __nPredpisCena + ")", "(" + __nUhradeny + ")", "(" + __nSaldo + ")", "(" + Core.AllTrim(RT.Str(__idnehnutelnost)) + ")", "(" + Core.AllTrim(RT.Str(__idodpadovanadoba)) + ")" }));
                                    }
                                }
                            }
                        }
                    }
                }

                usResult = aVysledok;
            }

            return usResult;
        }
    }
}
