/*
 * Exports each entry of the caller's array aidNehnutelnost to the automation object returned by
 * Telverel_Prihlasenie. For each entry it builds one Nehnutelnost object from the address data of
 * Napln_EO_ULICA and attaches one SubjektNehnutelnost per row of TEMP_Telverel_Nehnutelnosti1_new.
 * It then sets the type and validity fields. The entry is then either sent through
 * AktualizujNehnutelnosti or, when G_TelverelBlokujAktualizaciuCezWeb is set, only recorded.
 * Results go to ZapisDoTelverelResult, the temp rows are stamped with stav_E, and
 * Telverel_Nehnutelnosti_MIM gets the built objects. With ptest true, a diagnostic text is
 * collected per entry and shown for confirmation before anything is sent.
 */
#pragma warning disable 1591

namespace EmailDLL
{
    public static partial class Functions
    {
        /// <summary>
        /// Each entry of aidNehnutelnost is read as a row: [0] is the numeric id, [1] the type text
        /// and [2] a validity flag where "F" and "N" have their own branches. Callers may pass
        /// fewer than three arguments.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "aidNehnutelnost", "ptest", "pInit" })]
        public static XSharp.__Usual Telverel_Nehnutelnosti(params XSharp.__Usual[] q)
        {
            // Session object from the login call. Every Vytvor_* factory call and the final
            // AktualizujNehnutelnosti call are sent to it.
            XSharp.OleAutoObject oByt;
            // Created once for the whole run. It gets one Nehnutelnost per entry, and the send
            // paths clear it after each send attempt.
            object oZoznamNehnutelnosti;
            object oSUBOR;
            // Holds the SubjektNehnutelnost built for the last row read. After the row loop it is
            // the one handed to Telverel_Nehnutelnosti_MIM; if an entry has no rows it keeps the
            // previous entry's object, or null.
            object oBYT = null;
            // Result of the last AktualizujNehnutelnosti call. Its ErrorCode and ErrorMessage are
            // read after the send.
            object oEND = null;
            // Exists only when more than 100 entries are passed. Every EndDialog call is guarded
            // by the same length test, so it is never touched when it was not created.
            ProgressOkno oDlgSave = null;
            VO.SQLSelect oATB;
            XSharp.__Array aUlica;
            XSharp.__Array aTMStODPady;
            XSharp.__Array aRodCis;
            int i;
            int j;
            int k;
            int nCount;
            int nPocetByt;
            int nIdNehnutelnost;
            // Together with cTMStODPady, this takes the value from the first row of the entry only
            // (j == 0). It is used solely for the error result written when the send fails.
            int nIdSubjektERP = 0;
            string errMess;
            string CCODE;
            string cSQL;
            string cTMStODPady;
            string cmaSubjektDohoduOKompostovani_vo_vete;
            string cMaSubjektVrecovyZberZKO;
            string cStatus;
            bool lDohodaXXX;

            #region DefaultParameters
            // Turns a null argument array into an empty one, so that q.Length and the write-back
            // in the finally block do not fail.
            if (q == null) q = new XSharp.__Usual[0];

            int nPCount = q.Length;
            // Missing trailing arguments become NIL. For example, a call with one argument leaves
            // ptest and pInit as NIL.
            XSharp.__Usual aidNehnutelnost = ((nPCount >= 1) ? q[0] : XSharp.__Usual._NIL);
            XSharp.__Usual ptest = ((nPCount >= 2) ? q[1] : XSharp.__Usual._NIL);
            XSharp.__Usual pInit = ((nPCount >= 3) ? q[2] : XSharp.__Usual._NIL);
            #endregion DefaultParameters
            // The try/finally lets pInit be written back to the caller on every exit path,
            // including the early returns below.
            try
            {
                errMess = "";
                CCODE = "";
                cSQL = "";
                cTMStODPady = "";
                cmaSubjektDohoduOKompostovani_vo_vete = "";
                cMaSubjektVrecovyZberZKO = "";
                cStatus = "";
                // A NIL pInit is replaced by false before it is passed on to
                // Telverel_Nehnutelnosti_MIM.
                if (XSharp.__Usual.__InexactEquals(pInit, XSharp.__Usual._NIL))
                {
                    pInit = false;
                }
                CCODE = Global.Functions.CCODE;
                // Login must succeed before anything else. An empty result ends the call with
                // false before any dialog is opened.
                oByt = (XSharp.OleAutoObject)XSharp.__Usual.ToObject(Telverel_Prihlasenie(true, "Telverel_Nehnutelnosti"));
                if (XSharp.RT.Functions.Empty(new XSharp.__Usual(oByt)))
                {
                    return false;
                }
                // The progress dialog is shown only for lists longer than 100 entries. Its range
                // is the entry count.
                if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                {
                    oDlgSave = new ProgressOkno(XSharp.RT.Functions.IVarGet(Global.Functions.oShellOkno, "owner"));
                    oDlgSave.Show();
                    oDlgSave.NastavRange(XSharp.RT.Functions.Len(aidNehnutelnost), "Telverel_Nehnutelnosti");
                }
                oZoznamNehnutelnosti = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oByt), "Vytvor_ZoznamNehnutelnosti"));

                // i runs from 1 to the length of the array for counting and progress. Entries are
                // read through the zero-based indexer with i - 1.
                for (i = 1; i <= XSharp.RT.Functions.Len(aidNehnutelnost); i++)
                {
                    // Per-entry state is reset here so nothing carries over from the previous
                    // entry. The two arrays receive one value per row, in the same order in which
                    // subjects are added to oSUBOR.
                    aTMStODPady = new XSharp.__Array(new XSharp.__Usual[0]);
                    aRodCis = new XSharp.__Array(new XSharp.__Usual[0]);
                    errMess = "";
                    nIdSubjektERP = 0;
                    cTMStODPady = "";
                    if ((bool)ptest)
                    {
                        errMess = errMess + "Telverel_Nehnutelnosti " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "\r\n------------------------\r\n";
                    }

                    // A fresh Nehnutelnost object is created for each entry. If the factory gives
                    // null, the code logs it, closes the dialog and returns false; entries
                    // processed earlier are not undone.
                    oSUBOR = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oByt), "Vytvor_Nehnutelnost"));
                    if (oSUBOR == null)
                    {
                        UTILDZN.Functions.OZT("oTELVEREL:Vytvor_Nehnutelnost()", "null");
                        if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                        {
                            oDlgSave.EndDialog();
                        }
                        return false;
                    }
                    // Column 0 of the current entry is the id used for the address lookup, the row
                    // query and the final update.
                    nIdNehnutelnost = (int)((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[0];
                    XSharp.RT.Functions.IVarPut(oSUBOR, "idNehnutelnost", nIdNehnutelnost);
                    // Fields of aUlica used here: [0] goes to Ulica, [2] to SC, [1] and [7] are
                    // joined into OC, [4] goes to Psc, [3] to Obec and [5] to CastObce. Element
                    // [6] serves later as the fallback type text.
                    aUlica = (XSharp.__Array)UTILDZN.Functions.Napln_EO_ULICA(nIdNehnutelnost);
                    XSharp.RT.Functions.IVarPut(oSUBOR, "adresaNehnutelnostiUlica", aUlica[0]);
                    // An empty aUlica[2] gives an empty SC. Otherwise the number is turned into
                    // trimmed text, so 15 becomes "15" and not the space-padded output of Str.
                    XSharp.RT.Functions.IVarPut(oSUBOR, "adresaNehnutelnostiSC", (XSharp.RT.Functions.Empty(aUlica[2]) ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(aUlica[2]))));
                    XSharp.RT.Functions.IVarPut(oSUBOR, "adresaNehnutelnostiOC", aUlica[1] + aUlica[7]);
                    XSharp.RT.Functions.IVarPut(oSUBOR, "adresaNehnutelnostiPsc", aUlica[4]);
                    XSharp.RT.Functions.IVarPut(oSUBOR, "adresaNehnutelnostiObec", aUlica[3]);
                    XSharp.RT.Functions.IVarPut(oSUBOR, "adresaNehnutelnostiCastObce", aUlica[5]);
                    // Diagnostic text only. It is shown later in the confirmation panel and has no
                    // effect on the data sent.
                    if ((bool)ptest)
                    {
                        errMess = errMess + "Nehnutelnost:idNehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oSUBOR, "idNehnutelnost"))) + ";\r\n";
                        errMess = (string)(errMess + ("Nehnutelnost:adresaNehnutelnostiUlica=" + XSharp.RT.Functions.IVarGet(oSUBOR, "adresaNehnutelnostiUlica") + ";" + "\r\n"));
                        errMess = (string)(errMess + ("Nehnutelnost:adresaNehnutelnostiSC=" + XSharp.RT.Functions.IVarGet(oSUBOR, "adresaNehnutelnostiSC") + ";" + "\r\n"));
                        errMess = (string)(errMess + ("Nehnutelnost:adresaNehnutelnostiOC=" + XSharp.RT.Functions.IVarGet(oSUBOR, "adresaNehnutelnostiOC") + ";" + "\r\n"));
                        errMess = (string)(errMess + ("Nehnutelnost:adresaNehnutelnostiPsc=" + XSharp.RT.Functions.IVarGet(oSUBOR, "adresaNehnutelnostiPsc") + ";" + "\r\n"));
                        errMess = (string)(errMess + ("Nehnutelnost:adresaNehnutelnostiObec=" + XSharp.RT.Functions.IVarGet(oSUBOR, "adresaNehnutelnostiObec") + ";" + "\r\n"));
                        errMess = (string)(errMess + ("Nehnutelnost:adresaNehnutelnostiCastObce=" + XSharp.RT.Functions.IVarGet(oSUBOR, "adresaNehnutelnostiCastObce") + ";" + "\r\n"));
                    }
                    // Rows are ordered by idsubjektERP and then DatumKoncaPlatnosti, so the first
                    // row, whose values are kept in nIdSubjektERP, has the lowest subject id. The
                    // text after "--" is an SQL line comment and does not change the query.
                    cSQL = "select * from TEMP_Telverel_Nehnutelnosti1_new where idnehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nIdNehnutelnost))
                     + " order by idsubjektERP,DatumKoncaPlatnosti \r\n" + "--naplnenie Byt := oTELVEREL:Vytvor_SubjektNehnutelnost() ";
                    oATB = new VO.SQLSelect(cSQL, new XSharp.__Usual(Global.Functions.oSpojenie1));
                    oATB.Execute();
                    // If the select reports an error, the cursor is closed, the dialog is ended
                    // and the method returns false.
                    if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual(oATB)))
                    {
                        oATB.Close();
                        if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                        {
                            oDlgSave.EndDialog();
                        }
                        return false;
                    }
                    // j counts the rows read. After the loop it equals the number of subjects
                    // added, and it is passed to Telverel_Nehnutelnosti_MIM.
                    j = 0;
                    // Each row becomes one SubjektNehnutelnost attached to this entry. An entry
                    // with no rows adds none.
                    while (!(bool)oATB.EoF)
                    {
                        oBYT = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oByt), "Vytvor_SubjektNehnutelnost"));
                        // Progress moves only when i is a multiple of 100 and only while a row is
                        // being read. For example, entry 200 calls NastavPocet(200) once for each
                        // of its rows.
                        if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                        {
                            if ((i % 100) == 0)
                            {
                                oDlgSave.NastavPocet(i);
                            }
                        }
                        if (j == 0)
                        {
                            nIdSubjektERP = (int)oATB.FIELDGET((XSharp.__Usual)SymbolNames._idsubjekterp);
                            cTMStODPady = (string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._tmstodpady);
                        }
                        // The subject id is stored as trimmed text. The result writers below turn
                        // it back into a number with Val.
                        XSharp.RT.Functions.IVarPut(oBYT, "idSubjektERP", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oATB.FIELDGET((XSharp.__Usual)SymbolNames._idsubjekterp))));
                        XSharp.RT.Functions.IVarPut(oBYT, "cisloBytu", XSharp.Core.Functions.AllTrim((string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._cislobytu)));
                        XSharp.RT.Functions.IVarPut(oBYT, "stavSpoplatNehnutelnosti", oATB.FIELDGET((XSharp.__Usual)SymbolNames._stavspoplatnehnutelnosti));
                        cmaSubjektDohoduOKompostovani_vo_vete = (string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._masubjektdohoduokompostovani);
                        // The flag columns hold text. The property is set true when the text
                        // compares equal to ".T." and false for any other text.
                        XSharp.RT.Functions.IVarPut(oBYT, "maSubjektDohoduOKompostovani", XSharp.RT.Functions.__StringEquals(cmaSubjektDohoduOKompostovani_vo_vete, ".T."));
                        XSharp.RT.Functions.IVarPut(oBYT, "cisloDohodyOKompostovani", XSharp.Core.Functions.AllTrim((string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._cislodohodyokompostovani)));
                        cMaSubjektVrecovyZberZKO = (string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._masubjektvrecovyzberzko);
                        XSharp.RT.Functions.IVarPut(oBYT, "maSubjektVrecovyZberZKO", XSharp.RT.Functions.__StringEquals(cMaSubjektVrecovyZberZKO, ".T."));
                        XSharp.RT.Functions.IVarPut(oBYT, "pocetOsob", oATB.FIELDGET((XSharp.__Usual)SymbolNames._pocetosob));
                        // Validity is true when the column compares equal to "T" using the inexact
                        // XSharp comparison.
                        XSharp.RT.Functions.IVarPut(oBYT, "platnost", XSharp.__Usual.__InexactEquals(oATB.FIELDGET((XSharp.__Usual)SymbolNames._platnost), "T"));
                        // For a row that is not valid, the start date is left blank and the end
                        // date is copied trimmed from the row.
                        if (!(bool)XSharp.RT.Functions.IVarGet(oBYT, "platnost"))
                        {
                            XSharp.RT.Functions.IVarPut(oBYT, "DatumZaciatkuPLatnosti", "");
                            XSharp.RT.Functions.IVarPut(oBYT, "DatumKOncaPLatnosti", XSharp.Core.Functions.AllTrim((string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._datumkoncaplatnosti)));
                        }
                        else
                        {
                            // When the current and previous year settings are equal, the year
                            // inside both dates is rewritten from the year before G_ROK to G_ROK.
                            // The substitution is written to the log so it can be traced.
                            if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, Global.Functions.G_ROK_PREDCH))
                            {
                                string cRokNovy = XSharp.Core.Functions.AllTrim(Global.Functions.G_ROK);
                                // cRokStary is the numeric value of G_ROK minus one, turned back
                                // into trimmed text. StrTran below replaces every occurrence of
                                // that text in each date.
                                string cRokStary = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Val(cRokNovy) - 1));
                                UTILDZN.Functions.OZT_INI(Global.Functions.G_ROK + "sa rovná G_ROK_PREDCH:" + Global.Functions.G_ROK_PREDCH + " IdNehnutelnost:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nIdNehnutelnost)),
                                    "   Číslo bytu:" + XSharp.RT.Functions.IVarGet(oBYT, "CisloBytu") + "\r\n" + "\r\n" + "Zmena " + cRokStary + " na " + cRokNovy + " v TELVEREL");
                                XSharp.RT.Functions.IVarPut(oBYT, "DatumZaciatkuPLatnosti", XSharp.RT.Functions.StrTran(oATB.FIELDGET((XSharp.__Usual)SymbolNames._datumzaciatkuplatnosti), cRokStary, cRokNovy));
                                XSharp.RT.Functions.IVarPut(oBYT, "DatumKoncaPlatnosti", XSharp.RT.Functions.StrTran(oATB.FIELDGET((XSharp.__Usual)SymbolNames._datumkoncaplatnosti), cRokStary, cRokNovy));
                            }
                            else
                            {
                                XSharp.RT.Functions.IVarPut(oBYT, "DatumZaciatkuPLatnosti", XSharp.Core.Functions.AllTrim((string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._datumzaciatkuplatnosti)));
                                XSharp.RT.Functions.IVarPut(oBYT, "DatumKOncaPLatnosti", XSharp.Core.Functions.AllTrim((string)oATB.FIELDGET((XSharp.__Usual)SymbolNames._datumkoncaplatnosti)));
                            }
                        }
                        if ((bool)ptest)
                        {
                            errMess = (string)(errMess + ("          Byt:idSubjektERP=" + XSharp.RT.Functions.IVarGet(oBYT, "idSubjektERP") + ";" + "\r\n"));
                            errMess = (string)(errMess + ("           Byt:cisloBytu=" + XSharp.RT.Functions.IVarGet(oBYT, "cisloBytu") + ";" + "\r\n"));
                            errMess = errMess + "           Byt:stavSpoplatNehnutelnosti=" + (XSharp.RT.Functions.Empty(XSharp.RT.Functions.IVarGet(oBYT, "stavSpoplatNehnutelnosti")) ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oBYT, "stavSpoplatNehnutelnosti")))) + ";\r\n";
                            errMess = errMess + "           Byt:maSubjektDohoduOKompostovani=" + ((!(bool)XSharp.RT.Functions.IVarGet(oBYT, "maSubjektDohoduOKompostovani")) ? "False" : "True") + ";\r\n";
                            errMess = (string)(errMess + ("            Byt:cisloDohodyOKompostovani=" + XSharp.RT.Functions.IVarGet(oBYT, "cisloDohodyOKompostovani") + ";" + "\r\n"));
                            errMess = errMess + "            Byt:maSubjektVrecovyZberZKO=" + ((!(bool)XSharp.RT.Functions.IVarGet(oBYT, "maSubjektVrecovyZberZKO")) ? "False" : "True") + ";\r\n";
                            errMess = errMess + "           Byt:pocetOsob=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oBYT, "pocetOsob"))) + ";\r\n";
                            errMess = errMess + "             Byt:PLatnost=" + ((!(bool)XSharp.RT.Functions.IVarGet(oBYT, "platnost")) ? "false" : "true") + ";\r\n";
                            errMess = (string)(errMess + ("             Byt:DatumZaciatkuPLatnosti=" + XSharp.RT.Functions.IVarGet(oBYT, "DatumZaciatkuPLatnosti") + ";" + "\r\n"));
                            errMess = (string)(errMess + ("             Byt:DatumKoncaPLatnosti=" + XSharp.RT.Functions.IVarGet(oBYT, "DatumKOncaPLatnosti") + ";" + "\r\n"));
                            errMess = errMess + "           ---------------\r\n";
                        }
                        // The subject is attached before its tmstodpady and rodcis1 values are
                        // appended. This keeps index k of both arrays matching
                        // Vrat_SubjektNehnutelnost(k).
                        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSUBOR), "Pridaj_SubjektNehnutelnost", new XSharp.__Usual(oBYT));
                        XSharp.RT.Functions.AAdd(aTMStODPady, oATB.FIELDGET((XSharp.__Usual)SymbolNames._tmstodpady));
                        XSharp.RT.Functions.AAdd(aRodCis, oATB.FIELDGET((XSharp.__Usual)SymbolNames._rodcis1));
                        ++j;
                        oATB.Skip();
                    }
                    // The cursor is closed before the type and validity lookups, which open
                    // queries of their own.
                    oATB.Close();
                    // When the caller gave no property type, the address record supplies one, cut
                    // to 30 characters. It is written back into the caller's array and passed on
                    // to Telverel_Nehnutelnosti_MIM.
                    if (XSharp.RT.Functions.Empty(((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1]))
                    {
                        ((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1] = XSharp.Core.Functions.Left((string)aUlica[6], 30);
                    }
                    // The lower-cased type text is compared with four names, giving codes 1 to 4.
                    // Any other text, including an empty one, gives 5. For example, "Rodinný dom"
                    // becomes "rodinný dom" and then 2.
                    if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1]), "bytový dom"))
                    {
                        XSharp.RT.Functions.IVarPut(oSUBOR, "typNehnutelnosti", 1);
                    }
                    else
                    {
                        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1]), "rodinný dom"))
                        {
                            XSharp.RT.Functions.IVarPut(oSUBOR, "typNehnutelnosti", 2);
                        }
                        else
                        {
                            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1]), "záhradný dom"))
                            {
                                XSharp.RT.Functions.IVarPut(oSUBOR, "typNehnutelnosti", 3);
                            }
                            else
                            {
                                if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1]), "rekreačný dom"))
                                {
                                    XSharp.RT.Functions.IVarPut(oSUBOR, "typNehnutelnosti", 4);
                                }
                                else
                                {
                                    XSharp.RT.Functions.IVarPut(oSUBOR, "typNehnutelnosti", 5);
                                }
                            }
                        }
                    }
                    // Adds the chosen type code to the diagnostic text.
                    if ((bool)ptest)
                    {
                        errMess = errMess + "Nehnutelnost:typNehnutelnosti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oSUBOR, "typNehnutelnosti"))) + ";\r\n";
                    }
                    // Column [2] of the entry decides property validity. "F" marks the property as
                    // ended today. "N" marks it as starting today with an open-ended end date. Any
                    // other value falls through to the login-dependent branch.
                    if (XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[2], "F"))
                    {
                        XSharp.RT.Functions.IVarPut(oSUBOR, "platnost", false);
                        XSharp.RT.Functions.IVarPut(oSUBOR, "DatumKOncaPLatnosti", XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()));
                    }
                    else
                    {
                        if (XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[2], "N"))
                        {
                            XSharp.RT.Functions.IVarPut(oSUBOR, "platnost", true);
                            XSharp.RT.Functions.IVarPut(oSUBOR, "DatumZaciatkuPlatnosti", XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()));
                            XSharp.RT.Functions.IVarPut(oSUBOR, "DatumKOncaPLatnosti", "31.12.9999");
                        }
                        else
                        {
                            // Applies only when SQL_KOD_LOGIN, lower-cased, equals this one login
                            // code. The property is valid with a blank start date, and its end
                            // date depends on what Telverel_NacitajNehnutelnost already stores.
                            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN), "welnozo"))
                            {
                                XSharp.RT.Functions.IVarPut(oSUBOR, "platnost", true);
                                XSharp.RT.Functions.IVarPut(oSUBOR, "DatumZaciatkuPLatnosti", "");
                                // The rows are counted first, so a property with no stored record
                                // gives an empty cStatus instead of reading a missing value.
                                nPocetByt = (int)UTILDZN.Functions.SelectPocet("Telverel_NacitajNehnutelnost", "idNehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nIdNehnutelnost)));
                                if (nPocetByt > 0)
                                {
                                    cStatus = (string)UTILDZN.Functions.SelectValueString("Telverel_NacitajNehnutelnost", "Nehnutelnost_datumkoncaplatnosti", "idNehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nIdNehnutelnost)));
                                }
                                else
                                {
                                    cStatus = "";
                                }
                                // Only a stored end date equal to one of the four listed values is
                                // replaced by the open-ended date, and the change is logged. Any
                                // other stored value, or none, leaves the end date blank.
                                if (XSharp.RT.Functions.__StringEquals(cStatus, "31.12.2022") || XSharp.RT.Functions.__StringEquals(cStatus, "31.12.2021") || XSharp.RT.Functions.__StringEquals(cStatus, "31.12.2023") || XSharp.RT.Functions.__StringEquals(cStatus, "31.12.2024"))
                                {
                                    UTILDZN.Functions.OZT_INI(nIdNehnutelnost, cStatus + "/31.12.9999");
                                    XSharp.RT.Functions.IVarPut(oSUBOR, "DatumKOncaPLatnosti", "31.12.9999");
                                }
                                else
                                {
                                    XSharp.RT.Functions.IVarPut(oSUBOR, "DatumKOncaPLatnosti", "");
                                }
                            }
                            else
                            {
                                // For any other login, the property is valid and both dates are
                                // blank.
                                XSharp.RT.Functions.IVarPut(oSUBOR, "platnost", true);
                                XSharp.RT.Functions.IVarPut(oSUBOR, "DatumZaciatkuPLatnosti", "");
                                XSharp.RT.Functions.IVarPut(oSUBOR, "DatumKOncaPLatnosti", "");
                            }
                        }
                    }
                    if ((bool)ptest)
                    {
                        errMess = errMess + "---------------------------------------------\r\n";
                        errMess = errMess + "Nehnutelnost:PLatnost=" + ((!(bool)XSharp.RT.Functions.IVarGet(oSUBOR, "platnost")) ? "false" : "true") + ";\r\n";
                        errMess = (string)(errMess + ("Nehnutelnost:DatumZaciatkuPLatnosti=" + XSharp.RT.Functions.IVarGet(oSUBOR, "DatumZaciatkuPLatnosti") + ";" + "\r\n"));
                        errMess = (string)(errMess + ("Nehnutelnost:DatumKoncaPLatnosti=" + XSharp.RT.Functions.IVarGet(oSUBOR, "DatumKOncaPLatnosti") + ";" + "\r\n"));
                    }
                    // The property joins the list before the optional confirmation. That way the
                    // list holds it whether or not the panel is accepted.
                    XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oZoznamNehnutelnosti), "Add", new XSharp.__Usual(oSUBOR));
                    // Declining the review panel ends the whole run with true. Properties already
                    // handled stay exported, and the progress dialog is closed.
                    if ((bool)ptest)
                    {
                        // A new panel is built for each entry and stored in the global oInfoPanel.
                        // Its InfoPanel_OK value is read right after show.
                        Global.Functions.oInfoPanel = new InfoPanel(new XSharp.__Usual(Global.Functions.oShellOkno));
                        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(Global.Functions.oInfoPanel), "napln", "AktualizujNehnutelnosti - Chceš naozaj", errMess);
                        XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(Global.Functions.oInfoPanel), "show");
                        if (!(bool)XSharp.RT.Functions.IVarGet(Global.Functions.oInfoPanel, "InfoPanel_OK"))
                        {
                            UTILDZN.Functions.OZT("Koniec", "Bez AktualizujNehnutelnosti");
                            if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                            {
                                oDlgSave.EndDialog();
                            }
                            return true;
                        }
                    }
                    // When sending through the web is blocked, nothing is sent. The subjects are
                    // only checked and recorded in the result table.
                    if (Global.Functions.G_TelverelBlokujAktualizaciuCezWeb)
                    {
                        lDohodaXXX = false;
                        nCount = (int)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSUBOR), "Pocet_SubjektNehnutelnost");
                        for (k = 0; k <= nCount - 1; k++)
                        {
                            // A compost agreement number that starts with "xxx" marks the whole
                            // entry as an error. The loop stops at the first such subject, so k
                            // keeps its index.
                            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSUBOR), "Vrat_SubjektNehnutelnost", k)), "cisloDohodyOKompostovani"), 3), "xxx"))
                            {
                                lDohodaXXX = true;
                                break;
                            }
                        }
                        if (lDohodaXXX)
                        {
                            // Writes a journal entry, a log line and one result row for the
                            // subject found at index k. The continue then skips the stav_E update
                            // and the Telverel_Nehnutelnosti_MIM call for this entry.
                            Telverel_Zurnal_MIM("", "Telverel_Nehnutelnosti_Error", "Error", 1, 0, 0, ((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[0]);
                            UTILDZN.Functions.OZT("Error Telverel_Nehnutelnosti" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[0])), "Nesprávne číslo dohody o kompostovaní (xxx)");
                            ZapisDoTelverelResult("nehnutelnost", XSharp.RT.Functions.Val((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSUBOR), "Vrat_SubjektNehnutelnost", k)), "idSubjektERP")), aTMStODPady[k], "Nesprávne číslo dohody o kompostovaní (xxx)");
                            continue;
                        }
                        // Without such a number, every subject gets a result row that names the
                        // blocking flag as the reason.
                        for (k = 0; k <= (int)XSharp.RT.Functions.Len((XSharp.__Usual)aTMStODPady) - 1; k++)
                        {
                            ZapisDoTelverelResult("nehnutelnost", XSharp.RT.Functions.Val((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSUBOR), "Vrat_SubjektNehnutelnost", k)), "idSubjektERP")), aTMStODPady[k], "TelverelBlokujAktualizaciuCezWeb=true");
                        }
                    }
                    else
                    {
                        // On the G_THINK machine without G_TelverelOstra, answering no only writes
                        // a log line. The send is skipped, but the entry still reaches the stav_E
                        // update and the MIM call below.
                        if (Global.Functions.G_THINK && !Global.Functions.G_TelverelOstra && !(bool)UTILDZN.Functions.OznamOtazka("Som na testovacej databáze a počítači THINK", "Chceš aktualizovať testovaciu databázu Velrifen2011_TELVEREL v Britedor"))
                        {
                            UTILDZN.Functions.OZT_TELVEREL("THINK", "Testovacia databáza");
                        }
                        else
                        {
                            // When G_ASUS is set, the send needs one more confirmation.
                            if (Global.Functions.G_ASUS)
                            {
                                // Declining this prompt closes the progress dialog and returns
                                // false, leaving any unsent properties unmarked.
                                if (!(bool)UTILDZN.Functions.OznamOtazka("som na THINKPAD " + Global.Functions.SQL_DATABAZA + " pred AktualizujNehnutelnosti", "Chceš pokračovať ?"))
                                {
                                    if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                                    {
                                        oDlgSave.EndDialog();
                                    }
                                    return false;
                                }
                            }
                            // Sends the list with CCODE. Because the success and error paths clear
                            // the list, the list normally holds only the current property.
                            oEND = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oByt), "AktualizujNehnutelnosti", CCODE, new XSharp.__Usual(oZoznamNehnutelnosti)));
                            // A nonzero ErrorCode clears the list, logs and journals the error,
                            // and writes one result row for the first-row subject. The continue
                            // then skips the stav_E update and the MIM call.
                            if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oEND, "ErrorCode"), 0))
                            {
                                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oZoznamNehnutelnosti), "Clear");
                                UTILDZN.Functions.OZT("Error", XSharp.RT.Functions.IVarGet(oEND, "ErrorMessage"));
                                Telverel_Zurnal_MIM("", "Telverel_Nehnutelnosti_Error", "Error", XSharp.RT.Functions.IVarGet(oEND, "ErrorCode"), 0, 0, ((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[0]);
                                // The stored message starts at the text "Výsledná správa:" and is
                                // cut to its last 200 characters. For example, a 500-character
                                // tail keeps only its final 200 characters.
                                ZapisDoTelverelResult("nehnutelnost", nIdSubjektERP, cTMStODPady, XSharp.Core.Functions.Right(XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(oEND, "ErrorMessage"), XSharp.Core.Functions.At("Výsledná správa:", (string)XSharp.RT.Functions.IVarGet(oEND, "ErrorMessage"))), 200));
                                continue;
                            }
                            // With no rows there are no subjects to report on, so only the count 0
                            // is logged.
                            if (XSharp.RT.Functions.Len((XSharp.__Usual)aTMStODPady) == 0)
                            {
                                UTILDZN.Functions.OZTT("nehnutelnosti", XSharp.RT.Functions.Len((XSharp.__Usual)aTMStODPady));
                            }
                            else
                            {
                                // On success, each subject gets a result row with its own
                                // tmstodpady value and an empty message.
                                for (k = 0; k <= (int)XSharp.RT.Functions.Len((XSharp.__Usual)aTMStODPady) - 1; k++)
                                {
                                    ZapisDoTelverelResult("nehnutelnost", XSharp.RT.Functions.Val((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oSUBOR), "Vrat_SubjektNehnutelnost", k)), "idSubjektERP")), aTMStODPady[k], "");
                                }
                            }
                            // Clearing the list here keeps this property out of the next entry's
                            // send.
                            XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(oZoznamNehnutelnosti), "Clear");
                        }
                    }
                    // Marks every temp row of this id as handled, with today's date and the
                    // current time. This step is reached only on the paths that did not continue
                    // above.
                    UTILDZN.Functions.UpdateTable("TEMP_Telverel_Nehnutelnosti1_new",
                        "stav_E='E',datum_E='" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "',cas_E='" + XSharp.Core.Functions.Time() + "'",
                        "idNehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nIdNehnutelnost)),
                        true);
                    // Under G_THINK or the blocking flag, MIM gets error code 0. Otherwise it gets
                    // oEND's ErrorCode, which compares equal to 0 here because nonzero codes
                    // already left this iteration.
                    if (Global.Functions.G_THINK || Global.Functions.G_TelverelBlokujAktualizaciuCezWeb)
                    {
                        // Hands over the property, the subject from the last row, pInit, the row
                        // count j, the type text (which may have been filled from the address
                        // record), and the two per-row arrays.
                        Telverel_Nehnutelnosti_MIM(new XSharp.__Usual(oSUBOR), new XSharp.__Usual(oBYT), pInit, j, ((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1], 0, (XSharp.__Usual)aTMStODPady, (XSharp.__Usual)aRodCis);
                    }
                    else
                    {
                        Telverel_Nehnutelnosti_MIM(new XSharp.__Usual(oSUBOR), new XSharp.__Usual(oBYT), pInit, j, ((XSharp.IIndexer)((XSharp.IIndexer)aidNehnutelnost)[i - 1])[1], XSharp.RT.Functions.IVarGet(oEND, "ErrorCode"), (XSharp.__Usual)aTMStODPady, (XSharp.__Usual)aRodCis);
                    }
                }
                // The loop ended normally. The dialog is closed if it was opened, and the result
                // is true.
                if (XSharp.RT.Functions.Len(aidNehnutelnost) > 100)
                {
                    oDlgSave.EndDialog();
                }
                return true;
            }
            finally
            {
                // Writes the possibly defaulted pInit back into the argument array, but only when
                // the caller passed that argument.
                if (nPCount >= 3)
                {
                    q[2] = pInit;
                }
            }
        }
    }
}

#pragma warning restore 1591
