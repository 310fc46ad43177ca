/*
 * Collects the waste containers that the Telverel service reports for one taxpayer id and filters
 * them down to active, valid container-to-unit links that belong to that same taxpayer. Control
 * runs from login, to a control list of property ids from Telverel_DajSubjekt, to
 * DajOdpadoveNadoby, and then through three nested loops: container, property, unit. Each kept
 * link is checked against the local "odpady" table for the year. pDruh chooses the result:
 * "nacitaj" gives 21-column rows of raw values, "zrusenie" gives the first link missing locally or
 * null, and any other value gives 10-column rows of parenthesised strings.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
    using Global;
using UTILDZN;
using VO;

namespace EmailDLL
{
    public static partial class Functions
    {
        /// <summary>
        /// Clipper calling convention: callers may pass fewer than three arguments, and any
        /// argument left out becomes NIL. pidSubjektERP is the taxpayer id compared with each
        /// unit's idSubjektERP. pDruh selects the result shape. pPorovnaj switches on the end-date
        /// filter for units.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pidSubjektERP", "pDruh", "pPorovnaj" })]
        public static __Usual Telverel_DajOdpadoveNadoby(params __Usual[] args)
        {
            // A null args array counts as zero arguments, so each parameter below falls back to
            // NIL instead of indexing past the end.
            int nPocetArgumentov = args == null ? 0 : args.Length;
            __Usual pidSubjektERP = nPocetArgumentov < 1 ? __Usual._NIL : args[0];
            __Usual pDruh = nPocetArgumentov < 2 ? __Usual._NIL : args[1];
            __Usual pPorovnaj = nPocetArgumentov < 3 ? __Usual._NIL : args[2];

            string kodMesta = "";
            OleAutoObject oSUCET;
            // aNadoba collects rows in "nacitaj" mode and in listing mode. aSubjekts holds
            // property ids as plain strings for the membership test in the property loop.
            __Array aNadoba = new __Array();
            __Array aSubjekts = new __Array();
            __Array aSubjekt_IDNehnutelnost, aNehnutelnosti;
            object oNehn, oNadoby, oNadoba, oNehnutelnosti, oSubjektByt;
            int nId, liPocet, lPocet, lPocetNadob, nPoc_NehnutelnosetSubjektov, nPoc_SubjektByt;
            int nIdnehnutelnost = 0;
            int nIdSubjektERP;
            int nSystemVytvoril, nVelkostNadoby, nTypNadoby, nTypOdpadu, nPoradoveCisloOdpadovejNadoby, nStavOdpadovaNadoba;
            __Float nPocetVyvozov, nCenaZaVyvoz;
            string cKodCinnosti, cCbytu, cPlatnostDoNadoby, cPlatnostOdByt, cPlatnostDoByt, cZoznamCislo;
            string cUlicaNazovNadoby, cUlicaSCNadoby, cUlicaOCNadoby, cUlicaObecNadoby, cUlicaCastObceNadoby, cUlicaNazovStojiska;
            bool lPlatnost;

            // Without an argument the end-date filter is off, and the later (bool) cast of
            // pPorovnaj then reads false.
            if (IsNil(pPorovnaj)) { pPorovnaj = false; }
            kodMesta = Global.Functions.CCODE;
            // Login must succeed before any service call. An empty handle makes the function
            // return null before anything is fetched.
            oSUCET = (OleAutoObject)__Usual.ToObject(Telverel_Prihlasenie(false, "Telverel_DajOdpadoveNadoby"));
            if (Empty(oSUCET))
            {
                return (__Array)null;
            }
            // The control list of properties linked to the taxpayer. An empty result is reported
            // through OZT as a call error that needs a repeat, and null is returned.
            aSubjekt_IDNehnutelnost = (__Array)Telverel_DajSubjekt(pidSubjektERP, "subjektnehnutelnost", false);
            if (Empty(aSubjekt_IDNehnutelnost))
            {
                UTILDZN.Functions.OZT("Chyba Telverel_DajSubjekt - prázdne návratové pole", "Chyba volania WS Telverel_DajSubjekt, aktualizáciu je nutné opakovať.");
                return (__Array)null;
            }
            int nPocetSubjektov = (int)Len(aSubjekt_IDNehnutelnost);
            // Each element is a row. Its second cell holds a property id wrapped in parentheses,
            // for example "(123)", and the loop strips those to "123".
            for (int x = 1; x <= Len(aSubjekt_IDNehnutelnost); x++)
            {
                // The stripped form matches AllTrim(Str(nIdnehnutelnost)) exactly, because AScan
                // later compares these strings with that text.
                string cToStr = StrTran(((IIndexer)__Usual.ToObject(aSubjekt_IDNehnutelnost[x - 1]))[1], "(", "");
                cToStr = StrTran(cToStr, ")", "");
                AAdd(aSubjekts, cToStr);
            }
            UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "Telverel_DajOdpadovuNadobu - za Telverel_DajSubjekt", "Počet:" + AllTrim(Str(nPocetSubjektov)), "výsledok aSubjekt_IDNehnutelnost -  iba pre porovnanie s triedou nehnutelnost z Class Nadoba");

            // Arguments are the city code from Global.Functions.CCODE, -1, 0 and the taxpayer id.
            // The reply carries ErrorCode, ErrorMessage and a result collection.
            oNehn = __Usual.ToObject(Send(oSUCET, "DajOdpadoveNadoby", kodMesta, -1, 0, pidSubjektERP));

            // Any non-zero ErrorCode skips all the loops.
            if (IVarGet(oNehn, "ErrorCode") != 0)
            {
                // Code 40401 is reported as a nonexistent taxpayer id and yields an empty array,
                // whatever pDruh is.
                if (IVarGet(oNehn, "ErrorCode") == 40401)
                {
                    UTILDZN.Functions.OZT("Rodcis:" + AllTrim(Str(pidSubjektERP)), "Neexistujúce rodcis");
                    return aNadoba;
                }
                // Other codes are only reported and fall through to the end. There, "zrusenie"
                // mode returns null after its message, and every other mode returns the
                // still-empty aNadoba.
                UTILDZN.Functions.OZT("Error " + AllTrim(Str(IVarGet(oNehn, "ErrorCode"))) + " oTELVEREL:DajOdpadoveNadoby Rodcis:" + AllTrim(Str(pidSubjektERP)), IVarGet(oNehn, "ErrorMessage"));
            }
            else
            {
                oNadoby = __Usual.ToObject(IVarGet(oNehn, "result"));
                // The collection is zero-based: get(0) through get(count-1) are read below.
                lPocetNadob = (int)Send(oNadoby, "count");
                UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "oNadoba := oTELVEREL:DajOdpadoveNadoby(iduser,-1,0," + AllTrim(Str(pidSubjektERP)) + ")", "Počet oNadoba:count():" + AllTrim(Str(lPocetNadob)), "Všetky Odpadové nádoby pre " + AllTrim(Str(pidSubjektERP)));
                // In listing mode with no containers, one placeholder row of ten "(xxx)" cells is
                // returned, with the taxpayer id in the sixth cell. This matches the ten-column layout of the
                // listing branch, so a display still gets one row to show.
                if (lPocetNadob == 0 && !(pDruh == "zrusenie" || pDruh == "nacitaj"))
                {
                    AAdd(aNadoba, new __Array(new __Usual[] { "(xxx)", "(xxx)", "(xxx)", "(xxx)", "(xxx)", "(" + AllTrim(Str(pidSubjektERP)) + ")", "(xxx)", "(xxx)", "(xxx)", "(xxx)" }));
                    return aNadoba;
                }
                UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "oTELVEREL:DajOdpadoveNadoby(iduser,-1,0,pidSubjektERP)", "for pocc:=0 to lPocetNadob-1");
                for (int pocc = 0; pocc <= lPocetNadob - 1; pocc++)
                {
                    oNadoba = __Usual.ToObject(Send(oNadoby, "get", pocc));
                    aNehnutelnosti = new __Array();
                    // A NIL id becomes 0. The same "value or default" pattern protects every field
                    // read that follows.
                    nId = (int)(!IsNil(IVarGet(oNadoba, "IDOdpadovaNadoba")) ? IVarGet(oNadoba, "IDOdpadovaNadoba") : 0);

                    // Counts local rows for this taxpayer whose lozkokap or uhrpok equals the
                    // container id and whose typ_odpad contains "vlastn". Any match marks the
                    // container as an own container, and later each of its unit rows shows
                    // "vlastná" / "nádoba" in place of the unit's validity dates.
                    liPocet = (int)UTILDZN.Functions.SelectPocet("odpady" + Global.Functions.G_ROK, "(lozkokap=" + AllTrim(Str(nId)) + " or uhrpok=" + AllTrim(Str(nId)) + ")  and rodcis=" + AllTrim(Str(pidSubjektERP)) + " and typ_odpad like '%vlastn%'");
                    if (liPocet > 0)
                    {
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "NA Telverel_DajOdpadovuNadobu rodcis=" + AllTrim(Str(pidSubjektERP)), "IDOdpadovaNadoba:" + AllTrim(Str(nId)) + " je Vlastná nádoba");
                    }
                    nSystemVytvoril = (int)(!IsNil(IVarGet(oNadoba, "SystemVytvoril")) ? IVarGet(oNadoba, "SystemVytvoril") : 0);
                    // kodCipu is trimmed and kept as text. A missing value becomes an empty
                    // string, so the listing cell for it becomes "()".
                    cKodCinnosti    = !IsNil(IVarGet(oNadoba, "kodCipu")) ? AllTrim((string)IVarGet(oNadoba, "kodCipu")) : "";
                    nVelkostNadoby  = (int)(!IsNil(IVarGet(oNadoba, "ObjemOdpadovejNadoby")) ? IVarGet(oNadoba, "ObjemOdpadovejNadoby") : 0);
                    nTypNadoby      = (int)(!IsNil(IVarGet(oNadoba, "TypOdpadovejNadoby")) ? IVarGet(oNadoba, "TypOdpadovejNadoby") : 0);
                    nTypOdpadu      = (int)(!IsNil(IVarGet(oNadoba, "TypOdpadu")) ? IVarGet(oNadoba, "TypOdpadu") : 0);
                    nPocetVyvozov   = (__Float)(!IsNil(IVarGet(oNadoba, "PocetVyvozovZaRok")) ? IVarGet(oNadoba, "PocetVyvozovZaRok") : 0);
                    nCenaZaVyvoz    = (__Float)(!IsNil(IVarGet(oNadoba, "SadzbaZaVyvozNadoby")) ? IVarGet(oNadoba, "SadzbaZaVyvozNadoby") : 0);
                    nStavOdpadovaNadoba = (int)(!IsNil(IVarGet(oNadoba, "StavOdpadovejNadoby")) ? IVarGet(oNadoba, "StavOdpadovejNadoby") : 0);
                    // Only containers whose state equals 1 go on. Any other state, including a
                    // missing one read as 0, skips the whole container with its properties and
                    // units.
                    if (nStavOdpadovaNadoba != 1)
                    {
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "NA Telverel_DajOdpadovuNadobu " + AllTrim(Str(pidSubjektERP)), "StavOdpadovejNadoby:" + AllTrim(Str(nStavOdpadovaNadoba)), "LOOP");
                        continue;
                    }
                    // lPlatnost first holds the container's validity. It is reused later for each
                    // unit's validity. The container end date is kept only for the "nacitaj" and
                    // listing rows.
                    lPlatnost = (bool)(!IsNil(IVarGet(oNadoba, "platnost")) ? IVarGet(oNadoba, "platnost") : false);
                    cPlatnostDoNadoby = (string)(!IsNil(IVarGet(oNadoba, "DatumKoncaPlatnosti")) ? IVarGet(oNadoba, "DatumKoncaPlatnosti") : "");
                    if (!lPlatnost)
                    {
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "NA Telverel_DajOdpadovuNadobu " + AllTrim(Str(pidSubjektERP)), "Platnost pre nádobu false pre " + AllTrim(Str(nId)) + " " + cPlatnostDoNadoby, "LOOP");
                        continue;
                    }
                    // Properties are read by zero-based position through Vrat_NehnutelnostSubjekt,
                    // up to this count.
                    nPoc_NehnutelnosetSubjektov = (int)Send(oNadoba, "Pocet_NehnutelnostSubjekt");
                    nPoradoveCisloOdpadovejNadoby = (int)(!IsNil(IVarGet(oNadoba, "PoradoveCisloOdpadovejNadoby")) ? IVarGet(oNadoba, "PoradoveCisloOdpadovejNadoby") : 0);
                    UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "NA Telverel_DajOdpadoveuNadoby- oNadobaSubjekt:Pocet_NehnutelnostSubjekt()", "Pocet_NehnutelnostSubjekt pre " + AllTrim(Str(pidSubjektERP)) + "/" + AllTrim(Str(nId)) + ":" + AllTrim(Str(nPoc_NehnutelnosetSubjektov)));

                    // Address fields of the container's stand. They go into the 20- and 21-column
                    // rows only, not into the listing row.
                    cUlicaNazovNadoby = (string)(!IsNil(IVarGet(oNadoba, "adresaStojiskaNadobyUlica")) ? IVarGet(oNadoba, "adresaStojiskaNadobyUlica") : "");
                    cUlicaSCNadoby = (string)(!IsNil(IVarGet(oNadoba, "adresaStojiskaNadobySC")) ? IVarGet(oNadoba, "adresaStojiskaNadobySC") : "");
                    cUlicaOCNadoby = (string)(!IsNil(IVarGet(oNadoba, "adresaStojiskaNadobyOC")) ? IVarGet(oNadoba, "adresaStojiskaNadobyOC") : "");
                    cUlicaObecNadoby = (string)(!IsNil(IVarGet(oNadoba, "adresaStojiskaNadobyObec")) ? IVarGet(oNadoba, "adresaStojiskaNadobyObec") : "");
                    cUlicaCastObceNadoby = (string)(!IsNil(IVarGet(oNadoba, "adresaStojiskaNadobyCastObce")) ? IVarGet(oNadoba, "adresaStojiskaNadobyCastObce") : "");
                    cUlicaNazovStojiska = (string)(!IsNil(IVarGet(oNadoba, "nazovStojiska")) ? IVarGet(oNadoba, "nazovStojiska") : "");

                    UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "   NA NEHN oNadobaSubjekt:Pocet_NehnutelnostSubjekt()", "for pocc1:=0 to lPocetNehnutelnostSubjekt-1");
                    for (int pocc1 = 0; pocc1 <= nPoc_NehnutelnosetSubjektov - 1; pocc1++)
                    {
                        oNehnutelnosti = __Usual.ToObject(Send(oNadoba, "Vrat_NehnutelnostSubjekt", pocc1));
                        nIdnehnutelnost = (int)IVarGet(oNehnutelnosti, "idnehnutelnost");
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "NA NEHN Telverel_DajOdpadoveuNadoby- oNadobaSubjekt:Vrat_NehnutelnostSubjekt(" + AllTrim(Str(pocc1)) + ")", "idnehnutelnost: " + AllTrim(Str(nIdnehnutelnost)) + "/" + AllTrim(Str(nId)) + ":" + AllTrim(Str(nPoc_NehnutelnosetSubjektov)));
                        // An empty property id is only reported with the container's loop index.
                        // Processing goes on, and the id then meets the control-list test below.
                        if (Empty(nIdnehnutelnost))
                        {
                            UTILDZN.Functions.OZT_TELVEREL(pocc, "idnehnutelnost nil");
                        }

                        // skontrolujem ci spracovaná Nehnuteľnosť z Esony existuje aj v kontrolnom Subjekty_nehnutelnosti z Esony
                        if (AScan(aSubjekts, AllTrim(Str(nIdnehnutelnost))) == 0)
                        {
                            // AScan returned 0, meaning not found. A property that Telverel links
                            // to the container but that is absent from the taxpayer's control list
                            // is skipped.
                            UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "   NA NEHN Telverel_DajOdpadoveuNadoby " + AllTrim(Str(pidSubjektERP)), "idNehnutelnost:" + AllTrim(Str(nIdnehnutelnost)) + " sa nenachádza v kontrolnom aSubjektNehnutelnost");
                            continue;
                        }

                        // Units (SubjektByt) of this property are visited the same zero-based way.
                        nPoc_SubjektByt = (int)Send(oNehnutelnosti, "Pocet_SubjektByt");
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "   NA NEHN BYT Telverel_DajOdpadoveuNadoby- oNadobaNehnutelnost:Pocet_SubjektByt()", "Pocet bytov pre " + AllTrim(Str(pidSubjektERP)) + "/" + AllTrim(Str(nId)) + ":" + AllTrim(Str(nPoc_SubjektByt)));

                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "   NA NEHN BYT oNadobaNehnutelnost:Pocet_SubjektByt()", "for pocc2:=0 to lPocetSubjektByt-1");
                        for (int pocc2 = 0; pocc2 <= nPoc_SubjektByt - 1; pocc2++)
                        {
                            oSubjektByt = __Usual.ToObject(Send(oNehnutelnosti, "Vrat_SubjektByt", pocc2));
                            nIdSubjektERP = (int)IVarGet(oSubjektByt, "idSubjektERP");
                            // Units belonging to other taxpayers are skipped, so a shared
                            // container yields only this taxpayer's rows.
                            if (nIdSubjektERP != pidSubjektERP)
                            {
                                UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "NA NEHN BYT Telverel_DajOdpadoveuNadoby- oNadobaNehnutelnost:Vrat_SubjektByt(" + AllTrim(Str(pocc2)), "idSubjektERP:" + AllTrim(Str(nIdSubjektERP)) + "<>" + AllTrim(Str(pidSubjektERP)) + " - IGNORUJ - patrí inému", "LOOP");
                                continue;
                            }
                            // The trimmed unit number goes through leftJustify with width 10. The
                            // SQL below trims it again before the value is compared with the local
                            // table.
                            cCbytu    = (string)UTILDZN.Functions.leftJustify(!IsNil(IVarGet(oSubjektByt, "CisloBytu")) ? AllTrim((string)IVarGet(oSubjektByt, "CisloBytu")) : "", 10);
                            UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "      NA NEHN BYT Telverel_DajOdpadoveuNadoby- oNadobaNehnutelnost:Vrat_SubjektByt(" + AllTrim(Str(pocc2)) + ")", "idSubjektERP:" + AllTrim(Str(nIdSubjektERP)) + " idnehnutelnost:" + AllTrim(Str(nIdnehnutelnost)) + " CisloBytu:(" + cCbytu + ")");
                            // From here on, lPlatnost holds the unit's own validity flag. It no
                            // longer refers to the container.
                            lPlatnost = (bool)(!IsNil(IVarGet(oSubjektByt, "platnost")) ? IVarGet(oSubjektByt, "platnost") : false);
                            // liPocet was computed once per container, so every unit row of an own
                            // container carries these two marker strings.
                            if (liPocet > 0)
                            {
                                cPlatnostOdByt = "vlastná";
                                cPlatnostDoByt = "nádoba";
                            }
                            else
                            {
                                cPlatnostOdByt = (string)(!IsNil(IVarGet(oSubjektByt, "DatumZaciatkuPLatnosti")) ? IVarGet(oSubjektByt, "DatumZaciatkuPLatnosti") : "");
                                cPlatnostDoByt = (string)(!IsNil(IVarGet(oSubjektByt, "DatumKoncaPlatnosti")) ? IVarGet(oSubjektByt, "DatumKoncaPlatnosti") : "");
                            }
                            // An invalid unit is always skipped. The date filter below applies
                            // only when pPorovnaj is true.
                            if (!lPlatnost)
                            {
                                UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "      NA NEHN BYT Telverel_DajOdpadovuNadobu- oNadobaNehnutelnost:Vrat_SubjektByt(" + AllTrim(Str(pocc2)), " CisloBytu:" + cCbytu + " Platnost FALSE", "LOOP");
                                continue;
                            }
                            else if ((bool)pPorovnaj && !Empty(cPlatnostDoByt) && CToD(cPlatnostDoByt) < Today())
                            {
                                // The filter drops a unit whose end date lies before today. Own
                                // containers are exempt: their cPlatnostDoByt holds the marker
                                // "nádoba", not a date, so such rows are never dropped here.
                                if (cPlatnostDoByt != "nádoba")
                                {
                                    UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "      NA NEHN BYT dátum konca platnosti vzťahu k NEHN " + (!Empty(cPlatnostDoByt) ? cPlatnostDoByt : "empty") + " je menší ako dnešný dátum " + DToC(Today()) + " LOOP");
                                    continue;
                                }
                            }
                            // "zrusenie" mode looks for the first valid link that has no matching
                            // local row.
                            if (pDruh == "zrusenie")
                            {
                                // A local row matches on taxpayer, container id in lozkokap,
                                // property id in id_ulica and unit number in cbytu.
                                cZoznamCislo = " rodcis=" + AllTrim(Str(pidSubjektERP)) + " and lozkokap=" + AllTrim(Str(nId)) + " and id_ulica=" + AllTrim(Str(nIdnehnutelnost));
                                // Single quotes are doubled so the value stays one SQL string
                                // literal. For example, unit 1'A becomes cbytu='1''A'.
                                cZoznamCislo += " and cbytu='" + AllTrim(cCbytu).Replace("'", "''") + "'";
                                lPocet = (int)UTILDZN.Functions.SelectPocet("odpady" + Global.Functions.G_ROK, cZoznamCislo);
                                if (lPocet > 0)
                                {
                                    // The link already exists locally, so the search moves to the
                                    // next unit.
                                    continue;
                                }
                                // 20 columns: ids, container attributes, property id, unit, the
                                // unit's from/to validity and the five stand address parts.
                                AAdd(aNehnutelnosti, new __Array(new __Usual[] { nId,
                                    nSystemVytvoril,
                                    cKodCinnosti,
                                    nVelkostNadoby,
                                    nTypNadoby,
                                    nTypOdpadu,
                                    nPocetVyvozov,
                                    nCenaZaVyvoz,
                                    nPoradoveCisloOdpadovejNadoby,
                                    nStavOdpadovaNadoba,
                                    nIdnehnutelnost,
                                    cCbytu,
                                    cPlatnostOdByt,
                                    cPlatnostDoByt,
                                    cUlicaNazovNadoby,
                                    cUlicaSCNadoby,
                                    cUlicaOCNadoby,
                                    cUlicaObecNadoby,
                                    cUlicaCastObceNadoby,
                                    cUlicaNazovStojiska }));
                                // Returns right away, so the result holds exactly one row: the
                                // first missing link in container, property and unit order.
                                return aNehnutelnosti;
                            }
                            else if (pDruh == "nacitaj")
                            {
                                // The same 20 columns as in "zrusenie" mode, plus the container's
                                // end date as column 21. Every kept link is added.
                                AAdd(aNadoba, new __Array(new __Usual[] { nId,
                                    nSystemVytvoril,
                                    cKodCinnosti,
                                    nVelkostNadoby,
                                    nTypNadoby,
                                    nTypOdpadu,
                                    nPocetVyvozov,
                                    nCenaZaVyvoz,
                                    nPoradoveCisloOdpadovejNadoby,
                                    nStavOdpadovaNadoba,
                                    nIdnehnutelnost,
                                    cCbytu,
                                    cPlatnostOdByt,
                                    cPlatnostDoByt,
                                    cUlicaNazovNadoby,
                                    cUlicaSCNadoby,
                                    cUlicaOCNadoby,
                                    cUlicaObecNadoby,
                                    cUlicaCastObceNadoby,
                                    cUlicaNazovStojiska,
                                    cPlatnostDoNadoby }));
                            }
                            else
                            {
                                // Any other pDruh: 10 display strings, each in parentheses. The
                                // columns are container id, SystemVytvoril, kodCipu, yearly
                                // pickups, property id, taxpayer id, unit, unit from/to and
                                // container end date. The no-container placeholder row uses the
                                // same layout.
                                AAdd(aNadoba, new __Array(new __Usual[] { "(" + AllTrim(Str(nId)) + ")",
                                    "(" + AllTrim(Str(nSystemVytvoril)) + ")",
                                    "(" + cKodCinnosti + ")",
                                    "(" + AllTrim(Str(nPocetVyvozov)) + ")",
                                    "(" + AllTrim(Str(nIdnehnutelnost)) + ")",
                                    "(" + AllTrim(Str(nIdSubjektERP)) + ")",
                                    "(" + cCbytu + ")",
                                    "(" + cPlatnostOdByt + ")",
                                    "(" + cPlatnostDoByt + ")",
                                    "(" + cPlatnostDoNadoby + ")" }));
                            }

                            UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "      NA NEHN BYT AAdd(aNadobaSubjekt", "idSubjektERP:" + AllTrim(Str(nIdSubjektERP)) + " idnehnutelnost:" + AllTrim(Str(nIdnehnutelnost)) + " CisloBytu:(" + cCbytu + ")");
                        }
                        UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "   NA NEHN BYT    Telverel_DajOdpadovuNadobu- za NEXT pre for for pocc2:=0 to lPocetSubjektByt-1");
                    }
                    UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "  Telverel_DajOdpadovuNadobu- za NEXT pre for pocc1:=0 to lPocetNehnutelnostSubjekt-1");
                }
                UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "Telverel_DajOdpadovuNadobu- za NEXT pre for for pocc:=0 to lPocetNadob-1");
            }
            // Control reaches here in "zrusenie" mode only when no missing link was found, or when
            // the service call failed with a code other than 40401. Either way, the message
            // reports that all containers exist locally.
            if (pDruh == "zrusenie")
            {
                UTILDZN.Functions.OZT(pidSubjektERP, "Všetky nádoby z TELVEREL existujú v ODPADY" + Global.Functions.G_ROK);
                // In "zrusenie" mode null means nothing missing. A found link was already returned
                // as a one-row array.
                return (__Array)null;
            }
            // In "nacitaj" and listing modes the result may be empty when every container,
            // property or unit was filtered out.
            return aNadoba;
        }
    }
}
