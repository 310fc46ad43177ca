/*
 * Sends updated waste-fee decisions to a remote automation object, one decision per request, and
 * records each outcome locally. After a login through Telverel_Prihlasenie, each row of the input
 * array is turned into a decision object. That object gets its properties and containers from the
 * Telverel_Rozhodnutia1 table, its installments from the splatky or doklady tables, and validity
 * dates from the row's state. Unless sending is blocked by a global flag, the single-item list is
 * passed to AktualizujRozhodnutia and the result is logged through ZapisDoTelverelResult. The rows
 * are then marked as sent, and Telverel_Rozhodnutia_MIM gets a string copy of the decision. It
 * returns false when login, object creation or a query fails, or when the user declines the
 * prompt; otherwise it returns true.
 */
namespace EmailDLL
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::XSharp;
    using global::XSharp.RDD;
    using Xs = global::XSharp.Internal;
    using XRT = global::XSharp.RT.Functions;
    using XCore = global::XSharp.Core.Functions;
    using global::VO;
    public static partial class Functions
    {
        /// <summary>
        /// Parameters come from q by position (q[0] is aRozhodnutie, q[1] ptest, q[2] pinit), and
        /// any that are missing become NIL.
        /// </summary>
        [Xs.ClipperCallingConvention(new string[] { "aRozhodnutie", "ptest", "pinit" })]
        static public __Usual Telverel_Rozhodnutia(params __Usual[] q)
        {
            //procedura posiela FIR na esonu o aktualizáciách rozhodnutí 
            //syntax:  Telverel_Rozhodnutia(aRozhodnutie)
            //******************************************
            //  q[1]  aRozhodnutie  pole s aktualizovanymi rozhodnutiami    
            //  q[2]  ptest   
            //  q[3]  pinit
            int nParametrov = q == null ? 0 : q.Length;
            __Usual aRozhodnutie = nParametrov < 1 ? __Usual._NIL : q[0];
            __Usual ptest = nParametrov < 2 ? __Usual._NIL : q[1];
            __Usual pinit = nParametrov < 3 ? __Usual._NIL : q[2];
            // An empty or missing pinit becomes false; when the caller did pass a third argument,
            // the default is also written back into q[2].
            if (XRT.Empty(pinit))
            {
                pinit = false;
                if (nParametrov >= 3)
                {
                    q[2] = pinit;
                }
            }

            string cCode = Global.Functions.CCODE;
            // Login returns the automation object, tagged with this function's name; an empty
            // result ends the run with false before any window is opened.
            OleAutoObject oTelverel = (OleAutoObject)__Usual.ToObject(Telverel_Prihlasenie(true, "Telverel_Rozhodnutia"));
            if (XRT.Empty(oTelverel))
            {
                return false;
            }

            ProgressOkno oProgressOkno = null;
            // The progress window exists only for more than 100 rows, and oProgressOkno stays null
            // otherwise. That is why every later EndDialog call repeats the same length test.
            if (XRT.Len(aRozhodnutie) > 100)
            {
                oProgressOkno = new ProgressOkno(XRT.IVarGet(Global.Functions.oShellOkno, "owner"));
                oProgressOkno.Show();
                oProgressOkno.NastavRange(XRT.Len(aRozhodnutie), "Telverel_Rozhodnutia " + XCore.AllTrim(XRT.Str(XRT.Len(aRozhodnutie))));
            }

            // One list object is created for the whole run and reused; in the sending branch it is
            // cleared after each request, so each request carries just the current decision.
            object oZoznam = __Usual.ToObject(XRT.__InternalSend(oTelverel, "Vytvor_ZoznamRozhodnuti", new __Usual[0]));
            object oRozhodnutie;
            object oNehnutelnost;
            object oOdpadovaNadoba;
            object oSplatka;
            object oVysledok = null;
            // Holds the subject id of the last record read by the property query; it is used in
            // error messages and the journal, and keeps its previous value when a query returns no
            // rows.
            int nIdSubjektZaznam = 0;
            int j = 0;

            for (int i = 1; i <= XRT.Len(aRozhodnutie); i++)
            {
                // ptest is converted to bool on every pass; when it is true, cTestMess collects a
                // text dump of everything built for this row.
                bool test = (bool)ptest;
                string cTestMess = "";
                if (test)
                {
                    cTestMess += "Telverel_Rozhodnutia " + XCore.AllTrim(XRT.Str(i)) + "\r\n------------------------\r\n";
                }
                // If the remote side cannot create a decision object, the whole run stops with
                // false, and any rows not yet processed are not sent.
                oRozhodnutie = __Usual.ToObject(XRT.__InternalSend(oTelverel, "Vytvor_Rozhodnutie", new __Usual[0]));
                if (oRozhodnutie == null)
                {
                    if (XRT.Len(aRozhodnutie) > 100)
                    {
                        oProgressOkno.EndDialog();
                    }
                    UTILDZN.Functions.OZT("oTELVEREL:Vytvor_Rozhodnutie()", "null");
                    return false;
                }

                // Row columns used below: 0 subject id, 1 value passed as nVodic and used as
                // rodcis1, 2 pov_rodcis, 3 decision number, 4 year as text, 5 reference date, 6
                // decision type, 7 payment type, 8 to 10 prescribed, paid and balance amounts, 11
                // variable symbol, 12 type code, 13 state, 14 end date.
                XSharp.IIndexer aRiadok = (XSharp.IIndexer)((XSharp.IIndexer)aRozhodnutie)[i - 1];
                int nPovRodcis = (int)aRiadok[2];
                string cTyp = (string)aRiadok[12];
                if (XRT.Len(aRozhodnutie) > 100)
                {
                    // The progress count is refreshed only every 100th row, so 250 rows update it
                    // at rows 100 and 200.
                    if (i % 100 == 0)
                    {
                        oProgressOkno.NastavPocet(i);
                    }
                }
                string cStav = (string)aRiadok[13];
                string cDatumKonca = (string)aRiadok[14];

                XRT.IVarPut(oRozhodnutie, "cisloRozhodnutia", aRiadok[3]);                  // cislo rozhodnutia z Odpady
                // The year arrives as a string and is converted with Val, so rokRozhodnutia is
                // numeric; it is turned back into trimmed text for the data-server row.
                XRT.IVarPut(oRozhodnutie, "rokRozhodnutia", XRT.Val((string)aRiadok[4]));   // string = rok rozhodnutia
                XRT.IVarPut(oRozhodnutie, "referencnyDatum", aRiadok[5]);
                int nIdSubjekt = (int)aRiadok[0];
                XRT.IVarPut(oRozhodnutie, "idSubjektERP", nIdSubjekt);

                if (test)
                {
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:cisloRozhodnutia:" + XRT.IVarGet(oRozhodnutie, "cisloRozhodnutia") + "\r\n"));
                    cTestMess += "Rozhodnutie:rokRozhodnutia:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "rokRozhodnutia"))) + "\r\n";
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:referencnyDatum:" + XRT.IVarGet(oRozhodnutie, "referencnyDatum") + "\r\n"));
                    cTestMess += "Rozhodnutie:idSubjektERP:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "idSubjektERP"))) + "\r\n";
                }

                // The query reads every property/container row of this subject, sorted by
                // idnehnutelnost; the sort is what lets the loop below count each property's
                // persons only once.
                string cSelect = "select * from Telverel_Rozhodnutia1 where idSubjektERP=" + XCore.AllTrim(XRT.Str(nIdSubjekt));
                cSelect += " order by idnehnutelnost";
                SQLSelect oSelect = new SQLSelect(cSelect, Global.Functions.oSpojenie1);
                oSelect.Execute();
                // A failed select closes the cursor, shuts the progress window and aborts the
                // whole run with false.
                if (!UTILDZN.Functions.ShowSelError_xide(false, false, oSelect))
                {
                    oSelect.Close();
                    if (XRT.Len(aRozhodnutie) > 100)
                    {
                        oProgressOkno.EndDialog();
                    }
                    return false;
                }

                int nPocetNadob = 0;
                int nPocetOsob = 0;
                int nPredchNehnutelnost = -1;
                // Each result row creates a new property object holding exactly one container, so
                // a property with two containers produces two property objects.
                while (!oSelect.EoF)
                {
                    nIdSubjektZaznam = (int)oSelect.FIELDGET(SymbolNames._idsubjekterp);
                    oNehnutelnost = __Usual.ToObject(XRT.__InternalSend(oTelverel, "Vytvor_NehnutelnostBytNadoba", new __Usual[0]));
                    int nIdNehnutelnost = (int)oSelect.FIELDGET(SymbolNames._idnehnutelnost);
                    XRT.IVarPut(oNehnutelnost, "idNehnutelnost", nIdNehnutelnost);
                    XRT.IVarPut(oNehnutelnost, "cisloBytu", oSelect.FIELDGET(SymbolNames._cislobytu));

                    // The container count grows for every row, including rows whose container id
                    // is 0 and which are therefore not attached to the decision.
                    nPocetNadob++;
                    // Persons are added only when the property id changes from the last row with a
                    // nonzero count. For example, rows (10,3), (10,3), (11,2) give 3 containers
                    // and 5 persons.
                    if (!__Usual.__InexactEquals(oSelect.FIELDGET(SymbolNames._pocetosob), 0))
                    {
                        if (nIdNehnutelnost != nPredchNehnutelnost)
                        {
                            nPocetOsob = (int)(nPocetOsob + oSelect.FIELDGET(SymbolNames._pocetosob));
                        }
                        nPredchNehnutelnost = nIdNehnutelnost;
                    }

                    oOdpadovaNadoba = __Usual.ToObject(XRT.__InternalSend(oTelverel, "Vytvor_RozhodnutieOdpadovaNadoba", new __Usual[0]));
                    int nIdNadoba = (int)oSelect.FIELDGET(SymbolNames._idodpadovanadoba);
                    XRT.IVarPut(oOdpadovaNadoba, "idOdpadovaNadoba", nIdNadoba);
                    XRT.__InternalSend(oNehnutelnost, "Pridaj_RozhodnutieOdpadovaNadoba", new __Usual[] { new __Usual(oOdpadovaNadoba) });
                    if (test)
                    {
                        cTestMess += "    Nehnutelnost:idNehnutelnost:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oNehnutelnost, "idNehnutelnost"))) + "\r\n";
                        cTestMess = (string)(cTestMess + ("    Nehnutelnost:cisloBytu:" + XRT.IVarGet(oNehnutelnost, "cisloBytu") + "\r\n"));
                        cTestMess += "    Nehnutelnost:Pridaj_RozhodnutieOdpadovaNadoba:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oOdpadovaNadoba, "idOdpadovaNadoba"))) + "\r\n";
                        cTestMess += "   -----------------------------------------------\r\n";
                    }
                    // Only properties whose container id is positive are attached to the decision.
                    if (nIdNadoba > 0)
                    {
                        XRT.__InternalSend(oRozhodnutie, "Pridaj_NehnutelnostBytNadoba", new __Usual[] { new __Usual(oNehnutelnost) });
                    }

                    oSelect.Skip();
                }
                oSelect.Close();

                // The type, payment and amount fields come straight from the input row after the
                // property loop, and the installment logic below reads the decision type back from
                // the object.
                XRT.IVarPut(oRozhodnutie, "TypRozhodnutia", aRiadok[6]);
                XRT.IVarPut(oRozhodnutie, "TypPlatby", aRiadok[7]);
                XRT.IVarPut(oRozhodnutie, "ciastkaPredpisuPlatbySpolu", aRiadok[8]);
                XRT.IVarPut(oRozhodnutie, "ciastkaUhradenychPlatieb", aRiadok[9]);
                XRT.IVarPut(oRozhodnutie, "ciastkaSalda", aRiadok[10]);
                XRT.IVarPut(oRozhodnutie, "variabilnySymbol", aRiadok[11]);
                if (test)
                {
                    cTestMess += "Rozhodnutie:TypRozhodnutia:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "TypRozhodnutia"))) + "     //1-odpad 2-SÚ\r\n";
                    cTestMess += "Rozhodnutie:TypPlatby:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "TypPlatby"))) + "     //1-paušálny 2-množstvenný  3-vrecový 4-SÚ\r\n";
                    cTestMess += "Rozhodnutie:ciastkaPredpisuPlatbySpolu:" + XRT.Str(XRT.IVarGet(oRozhodnutie, "ciastkaPredpisuPlatbySpolu"), 14, 2) + "\r\n";
                    cTestMess += "Rozhodnutie:ciastkaUhradenychPlatieb:" + XRT.Str(XRT.IVarGet(oRozhodnutie, "ciastkaUhradenychPlatieb"), 14, 2) + "\r\n";
                    cTestMess += "Rozhodnutie:ciastkaSalda:" + XRT.Str(XRT.IVarGet(oRozhodnutie, "ciastkaSalda"), 14, 2) + "\r\n";
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:variabilnySymbol:" + XRT.IVarGet(oRozhodnutie, "variabilnySymbol") + "\r\n"));
                }

                if (__Usual.__InexactEquals(XRT.IVarGet(oRozhodnutie, "TypRozhodnutia"), 1))   // paušalne splátky
                {
                    // The filter matches the current year from G_ROK, constant symbol 40, this
                    // subject and this pov_rodcis; the same filter is reused for every installment
                    // column below.
                    string cPodmienka = "a_rok='" + Global.Functions.G_ROK + "' and ks='40' and rodcis=" + XCore.AllTrim(XRT.Str(nIdSubjekt)) +
                                        " and pov_rodcis=" + XCore.AllTrim(XRT.Str(nPovRodcis));
                    // The splatky row stores the installment count as text. For a count of 3,
                    // columns spl1 to spl3 give the amounts and datspl1 to datspl3 give the due
                    // dates.
                    int nPocetSplatok = (int)XRT.Val((string)UTILDZN.Functions.SelectValueString("splatky", "pocet", cPodmienka));
                    if (nPocetSplatok > 0)
                    {
                        for (j = 1; j <= nPocetSplatok; j++)
                        {
                            oSplatka = __Usual.ToObject(XRT.__InternalSend(oTelverel, "Vytvor_Splatky", new __Usual[0]));
                            XRT.IVarPut(oSplatka, "ciastkaSplatky", UTILDZN.Functions.SelectValueNumeric("splatky", "spl" + XCore.AllTrim(XRT.Str(j)), cPodmienka));
                            XRT.IVarPut(oSplatka, "datumSplatnosti", UTILDZN.Functions.SelectValueString("splatky", "datspl" + XCore.AllTrim(XRT.Str(j)), cPodmienka));
                            if (test)
                            {
                                cTestMess = (string)(cTestMess + ("           " + XCore.AllTrim(XRT.Str(j)) + ". Splatky:ciastkaSplatky:" +
                                            XRT.Str(XRT.IVarGet(oSplatka, "ciastkaSplatky"), 12, 2) + "          Splatky:datumSplatnosti:" +
                                            XRT.IVarGet(oSplatka, "datumSplatnosti") + "\r\n"));
                            }
                            XRT.__InternalSend(oRozhodnutie, "Pridaj_Splatky", new __Usual[] { new __Usual(oSplatka) });
                        }
                    }
                    else
                    {
                        // With no installment record, one installment is built from the doklady
                        // due date (predpis type 6, matched on rodcis1 from column 1), and it
                        // carries the full prescribed amount from column 8.
                        string cDatumSplatnosti = (string)UTILDZN.Functions.SelectValueString("doklady", "datprav1",
                                        "a_rok='" + Global.Functions.G_ROK + "' and ks='40' and druhpredpisu in ('6') and rodcis=" + XCore.AllTrim(XRT.Str(nIdSubjekt)) +
                                        " and rodcis1=" + XCore.AllTrim(XRT.Str(aRiadok[1])));
                        // When doklady has no due date either, the decision is sent without any
                        // installment.
                        if (!XRT.Empty(cDatumSplatnosti))
                        {
                            oSplatka = __Usual.ToObject(XRT.__InternalSend(oTelverel, "Vytvor_Splatky", new __Usual[0]));
                            XRT.IVarPut(oSplatka, "ciastkaSplatky", aRiadok[8]);
                            XRT.IVarPut(oSplatka, "datumSplatnosti", cDatumSplatnosti);
                            if (test)
                            {
                                cTestMess = (string)(cTestMess + ("           " + XCore.AllTrim(XRT.Str(j)) + ". Splatky:ciastkaSplatky:" +
                                            XRT.Str(XRT.IVarGet(oSplatka, "ciastkaSplatky"), 12, 2) + "          Splatky:datumSplatnosti:" +
                                            XRT.IVarGet(oSplatka, "datumSplatnosti") + "\r\n"));
                            }
                            XRT.__InternalSend(oRozhodnutie, "Pridaj_Splatky", new __Usual[] { new __Usual(oSplatka) });
                        }
                    }
                }

                int minPocetVriecZKO = 0;
                double ciastkaPredpisuPlatbyZaVrecia = 0.00;
                double ciastkaPredpisuPlatbyVyvozNadoby = 0.00;
                if (test)
                {
                    cTestMess += "Rozhodnutie:minPocetVriecZKO:" + XCore.AllTrim(XRT.Str(minPocetVriecZKO)) + "\r\n";
                    cTestMess += "ciastkaPredpisuPlatbyZaVrecia:" + XRT.Str(ciastkaPredpisuPlatbyZaVrecia, 12, 2) + "\r\n";
                    cTestMess += "ciastkaPredpisuPlatbyVyvozNadoby:" + XRT.Str(ciastkaPredpisuPlatbyVyvozNadoby, 12, 2) + "\r\n";
                }
                // The contact fields get the same fixed literal values on every decision.
                XRT.IVarPut(oRozhodnutie, "vybavujeMenoPriezvisko", "Jana Vzorová");
                XRT.IVarPut(oRozhodnutie, "vybavujeTelefon", "02/00 000 000");
                XRT.IVarPut(oRozhodnutie, "vybavujeEmail", "referent@obec.example");
                XRT.IVarPut(oRozhodnutie, "pocetOsobSubjektu", nPocetOsob);
                XRT.IVarPut(oRozhodnutie, "pocetOdpadovychNadob", nPocetNadob);
                if (test)
                {
                    cTestMess += "--------------------------------------------\r\n";
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:vybavujeMenoPriezvisko:" + XRT.IVarGet(oRozhodnutie, "vybavujeMenoPriezvisko") + "\r\n"));
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:vybavujeTelefon:" + XRT.IVarGet(oRozhodnutie, "vybavujeTelefon") + "\r\n"));
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:vybavujeEmail:" + XRT.IVarGet(oRozhodnutie, "vybavujeEmail") + "\r\n"));
                    cTestMess += "Rozhodnutie:pocetOsobSubjektu:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "pocetOsobSubjektu"))) + "\r\n";
                    cTestMess += "Rozhodnutie:pocetOdpadovychNadob:" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "pocetOdpadovychNadob"))) + "\r\n";
                }

                // State "F" marks the decision invalid: the start date is cleared and the end date
                // comes from column 14. Any other state makes it valid from the reference date to
                // 31 December of the G_ROK year.
                if (XRT.__StringEquals(cStav, "F"))
                {
                    XRT.IVarPut(oRozhodnutie, "platnost", false);
                    XRT.IVarPut(oRozhodnutie, "DatumZaciatkuPLatnosti", "");
                    XRT.IVarPut(oRozhodnutie, "DatumKOncaPLatnosti", cDatumKonca);
                }
                else
                {
                    XRT.IVarPut(oRozhodnutie, "platnost", true);
                    XRT.IVarPut(oRozhodnutie, "DatumZaciatkuPLatnosti", aRiadok[5]);
                    XRT.IVarPut(oRozhodnutie, "DatumKOncaPLatnosti", "31.12." + Global.Functions.G_ROK);
                }
                if (test)
                {
                    cTestMess += "---------------------------------------------\r\n";
                    cTestMess += "Rozhodnutie:PLatnost:" + (!(bool)XRT.IVarGet(oRozhodnutie, "platnost") ? "false" : "true") + "\r\n";
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:DatumZaciatkuPLatnosti:" + XRT.IVarGet(oRozhodnutie, "DatumZaciatkuPLatnosti") + "\r\n"));
                    cTestMess = (string)(cTestMess + ("Rozhodnutie:DatumKoncaPLatnosti:" + XRT.IVarGet(oRozhodnutie, "DatumKOncaPLatnosti") + "\r\n"));
                }

                // The decision is added to the list before the test preview, so a cancelled
                // preview still leaves it in the list.
                XRT.__InternalSend(oZoznam, "Add", new __Usual[] { new __Usual(oRozhodnutie) });
                int nVodic = (int)aRiadok[1];
                // Builds a one-element array holding a 13-field text row for
                // Telverel_Rozhodnutia_MIM. Amounts are formatted with Str(…,14,2), which pads
                // them on the left to 14 characters, and any decimal comma is replaced by a dot.
                __Array aRozhodnutieDataServer = new __Array(new __Usual[0]);
                XRT.AAdd(aRozhodnutieDataServer, (__Usual)new __Array(new __Usual[] {
                    cTyp,
                    XCore.AllTrim(XRT.Str(nIdSubjekt)),
                    XCore.AllTrim(XRT.Str(nVodic)),
                    XCore.AllTrim(XRT.Str(nPovRodcis)),
                    XRT.IVarGet(oRozhodnutie, "cisloRozhodnutia"),
                    XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "rokRozhodnutia"))),
                    XRT.IVarGet(oRozhodnutie, "referencnyDatum"),
                    XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "TypRozhodnutia"))),
                    XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "TypPlatby"))),
                    XRT.StrTran(XRT.Str(XRT.IVarGet(oRozhodnutie, "ciastkaPredpisuPlatbySpolu"), 14, 2), ",", "."),
                    XRT.StrTran(XRT.Str(XRT.IVarGet(oRozhodnutie, "ciastkaUhradenychPlatieb"), 14, 2), ",", "."),
                    XRT.StrTran(XRT.Str(XRT.IVarGet(oRozhodnutie, "ciastkaSalda"), 14, 2), ",", "."),
                    XRT.IVarGet(oRozhodnutie, "variabilnySymbol") }));

                // In test mode each decision is shown before it is sent. Declining ends the whole
                // run with true, so earlier decisions stay sent and later rows are never
                // processed.
                if (test)
                {
                    Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
                    XRT.__InternalSend(Global.Functions.oInfoPanel, "napln", new __Usual[] { "AktualizujRozhodnutia - Chceš naozaj", cTestMess });
                    XRT.__InternalSend(Global.Functions.oInfoPanel, "show", new __Usual[0]);
                    if (!(bool)XRT.IVarGet(Global.Functions.oInfoPanel, "InfoPanel_OK"))
                    {
                        UTILDZN.Functions.OZT("Koniec", "Bez AktualizujRozhodnutia");
                        if (XRT.Len(aRozhodnutie) > 100)
                        {
                            oProgressOkno.EndDialog();
                        }
                        return true;
                    }
                }

                // When either flag is set, nothing is sent. The result table gets the blocking
                // note instead, and oVysledok stays null, which is why the later MIM call passes 0
                // instead of reading ErrorCode.
                if (Global.Functions.G_THINK || Global.Functions.G_TelverelBlokujAktualizaciuCezWeb)
                {
                    ZapisDoTelverelResult("rozhodnutie", nIdSubjekt, cTyp, "TelverelBlokujAktualizaciuCezWeb=true");
                }
                else
                {
                    // With G_ASUS set, the user must confirm before every request; declining
                    // aborts the remaining rows with false.
                    if (Global.Functions.G_ASUS)
                    {
                        if (!UTILDZN.Functions.OznamOtazka("som na THINKPAD " + Global.Functions.SQL_DATABAZA + " pred AktualizujRozhodnutia", "Chceš pokračovať ?"))
                        {
                            if (XRT.Len(aRozhodnutie) > 100)
                            {
                                oProgressOkno.EndDialog();
                            }
                            return false;
                        }
                    }
                    // The request carries the CCODE value and the current single-decision list,
                    // and the returned result object exposes ErrorCode and ErrorMessage.
                    oVysledok = __Usual.ToObject(XRT.__InternalSend(oTelverel, "AktualizujRozhodnutia", new __Usual[] { cCode, new __Usual(oZoznam) }));
                    // On a nonzero error code the list is cleared, the error is shown and
                    // journaled, and a shortened message is stored. continue then skips marking
                    // the rows and the MIM call, so this subject stays unmarked.
                    if (__Usual.__InexactNotEquals(XRT.IVarGet(oVysledok, "ErrorCode"), 0))
                    {
                        XRT.__InternalSend(oZoznam, "Clear", new __Usual[0]);
                        UTILDZN.Functions.OZT(XCore.AllTrim(XRT.Str(i)) + " Error Telverel_Rozhodnutia VS:" + XCore.AllTrim(XRT.Str(nIdSubjektZaznam)),
                                              XRT.IVarGet(oVysledok, "ErrorMessage"));
                        Telverel_Zurnal_MIM("", "Telverel_Rozhodnutia", "Error",
                                         XRT.IVarGet(oVysledok, "ErrorCode"),
                                         nIdSubjektZaznam,
                                         0, 0);
                        // chybova informacia
                        ZapisDoTelverelResult("rozhodnutie", nIdSubjekt, cTyp,
                                           XCore.Right(XRT.SubStr(XRT.IVarGet(oVysledok, "ErrorMessage"),
                                                                  XCore.At("Výsledná správa:", (string)XRT.IVarGet(oVysledok, "ErrorMessage"))), 200));
                        continue;
                    }
                    // An empty message in the result table records a successful send for this
                    // subject and type.
                    ZapisDoTelverelResult("rozhodnutie", nIdSubjekt, cTyp, "");
                    XRT.__InternalSend(oZoznam, "Clear", new __Usual[0]);
                }

                // Every Telverel_rozhodnutia1 row of this subject is flagged with stav_E='E' and
                // the current date and time. This runs after a successful send or when sending is
                // blocked, but not after a send error.
                UTILDZN.Functions.UpdateTable("Telverel_rozhodnutia1",
                                              "stav_E='E',datum_E='" + XRT.DToC(XRT.Today()) + "',cas_E='" + XCore.Time() + "'",
                                              "idSubjektERP=" + XCore.AllTrim(XRT.Str(XRT.IVarGet(oRozhodnutie, "idSubjektERP"))),
                                              true);
                // The two calls differ only in the error-code argument: the blocked path passes 0
                // because no request was made and oVysledok is null.
                if (Global.Functions.G_THINK || Global.Functions.G_TelverelBlokujAktualizaciuCezWeb)
                {
                    Telverel_Rozhodnutia_MIM(aRozhodnutieDataServer,
                                          pinit,
                                          nVodic,
                                          nPovRodcis,
                                          cTyp,
                                          new __Usual(oRozhodnutie),
                                          0, "true", "", "", cStav, cDatumKonca);
                }
                else
                {
                    Telverel_Rozhodnutia_MIM(aRozhodnutieDataServer,
                                          pinit,
                                          nVodic,
                                          nPovRodcis,
                                          cTyp,
                                          new __Usual(oRozhodnutie),
                                          XRT.IVarGet(oVysledok, "ErrorCode"), "true", "", "", cStav, cDatumKonca);
                }
            }
            // Closing here matches the guarded creation above; early returns close the window
            // themselves.
            if (XRT.Len(aRozhodnutie) > 100)
            {
                oProgressOkno.EndDialog();
            }
            return true;
        }
    }
}
