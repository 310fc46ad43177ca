/*
 * Invoice writing, fee-record insertion and window opening for one payer, looked up by rodcis in
 * evidpopl. Zapis_fakturu gets an invoice number, reads its settings, and makes sure the payer
 * exists in the accounting address table, inserting and linking them if the user agrees. It then
 * hands everything to zapFAK_VELRIFEN and returns the number, or "" on any failure. InsStocne
 * builds one row for the table named by G_FORMAT[0] from the current payer G_RODCIS, keyed by a
 * timestamp value, and logs it through P_Zurnal. The window functions call NaplnKoef with a code
 * before building their window.
 */
using System;
using XSharp;
using VO;
using static Global.Functions;
using static UTILDZN.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
#pragma warning disable RCS1163
#pragma warning disable RCS1138
#pragma warning disable RCS1213 
#pragma warning disable CS0219
#pragma warning disable CS0162
namespace BrilaRio
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pTyp", "pSuma", "OBJEDk", "TEXTFAp", "pStredisko", "pDatVyst", "pRodcis" })]
        public static __Usual Zapis_fakturu(params __Usual[] t)
        {
            // Missing trailing arguments become NIL, so callers may pass fewer than seven.
            int nArgs = t == null ? 0 : t.Length;
            __Usual _pTyp = nArgs > 0 ? t[0] : __Usual._NIL;
            __Usual _pSuma = nArgs > 1 ? t[1] : __Usual._NIL;
            __Usual _OBJED = nArgs > 2 ? t[2] : __Usual._NIL;
            __Usual _TEXTFAp = nArgs > 3 ? t[3] : __Usual._NIL;
            __Usual _pStredisko = nArgs > 4 ? t[4] : __Usual._NIL;
            __Usual _pDatVyst = nArgs > 5 ? t[5] : __Usual._NIL;
            __Usual _pRodcis = nArgs > 6 ? t[6] : __Usual._NIL;

            string cret = "", cPopis = "", cBanka = "", cKonsym = "", cMd = "", cUdal = "", cRc = "", cRcUct = "", cPrik = "", cMeno = "", cTitul = "",
                cPriezv = "", cVzTalmelor = "", cUl = "", cPsc = "", cVuc = "", cFax = "", cTel = "";
            bool lPravnicka;
            int nPsc, nidCa;
            SQLSelect oSql;
            string cSql = "";
            // The rodcis argument is normalised through Val and Str, so " 42" becomes "42"; it is
            // then used unquoted in every evidpopl filter below.
            string cRodcis = AllTrim(Str(Val(AsString(_pRodcis))));

            cPriezv = (string)SelectValueString("evidpopl", "priezvisko", "rodcis=" + cRodcis);
            cRc = AllTrim((string)SelectValueString("evidpopl", "RC", "rodcis=" + cRodcis));
            cRc = (string)rightJustify(AllTrim(cRc), 11);

            // The payer counts as a legal entity when the stored prav text matches ".T." under
            // inexact comparison; this decides whether first name and title are shown in the
            // prompt.
            lPravnicka = __Usual.__InexactEquals(SelectValueString("evidpopl", "prav", "rodcis=" + cRodcis), ".T.");
            cMeno = (string)SelectValueString("evidpopl", "meno", "rodcis=" + cRodcis);
            cTitul = (string)SelectValueString("evidpopl", "titul", "rodcis=" + cRodcis);
            // ACIS_OBSAD receives characters 4–5 and 7–10 of the issue date's DToC text. With a
            // dd.mm.yyyy format these are the month and the four-digit year.
            cPrik = (string)ACIS_OBSAD("FO ", SubStr(DToC((__Date)_pDatVyst), 4, 2), SubStr(DToC((__Date)_pDatVyst), 7, 4));
            cPrik = Empty(cPrik) ? "" : AllTrim(cPrik) + "/09";
            cPrik = (string)rightJustify(cPrik, 10);
            // Empty() is also true for an all-space string, so a blank number padded by
            // rightJustify still stops here.
            if (Empty(cPrik))
            {
                OZT("Upozornenie", "Chyba pri zistení čísla faktúry");
                return "";
            }
            // A blank parameter block ends the call with "" and no message.
            cret = (string)Vrat_Dap_ini("Zapis_fakturu");
            if (Empty(cret))
            {
                return "";
            }
            cBanka = (string)VYB_PARAM("BANKA", cret);  // BA2
            cKonsym = (string)VYB_PARAM("KONSYM", cret);  // 0308
            cMd = (string)VYB_PARAM("UMD", cret);
            cUdal = (string)VYB_PARAM("UDAL", cret);
            // Each parameter missing from the block falls back to a fixed default, so
            // zapFAK_VELRIFEN never receives an empty account, bank or symbol.
            if (Empty(cUdal))
            {
                cUdal = "600 000";
            }
            if (Empty(cMd))
            {
                cMd = "311 000";
            }
            if (Empty(cBanka))
            {
                cBanka = "BA2";
            }
            if (Empty(cKonsym))
            {
                cKonsym = "0308";
            }

            cVuc = "5";
            // The lookup matches ico_org against cRc after it was padded to width 11, so the
            // stored value must be padded the same way.
            cSql = "Select * from " + SQL_UCTZDROJ + ".dbo.adresar where ico_org='" + (cRc ?? "").Replace("'", "''") + "'";
            oSql = new SQLSelect(cSql, oSpojenie1);
            oSql.Execute();
            if (!ShowSelError_xide(false, false, oSql))
            {
                return "";
            }
            // BoF and EoF both true means the query returned no rows.
            if ((bool)oSql.BoF && (bool)oSql.EoF)
            {
                oSql.Close();
                // The second search uses only the first five characters of the surname; a hit
                // replaces cRc with the value it returns.
                cRcUct = (string)HladajAdresyNazov(Left(cPriezv, 5));
                if (Empty(cRcUct))
                {
                    cPopis = "Chceš zaradiť nového poplaníka \n\n";
                    cPopis += cRc;
                    cPopis += "  " + AllTrim(cPriezv);
                    if (!lPravnicka)
                    {
                        cPopis = cPopis + " " + AllTrim(cMeno) + " " + AllTrim(cTitul);
                    }
                    cPopis += "\n\n";
                    cPopis += "do číselníka adries a pokračovať v zápise faktúry";
                    if (!OznamOtazka("Poplatník sa nenašiel v číselníku adries", cPopis))
                    {
                        return "";
                    }

                    // ulozenie do zoz. adries
                    cVzTalmelor = AllTrim(cPriezv) + " " + AllTrim(cMeno) + " " + AllTrim(cTitul);

                    cUl = AllTrim((string)SelectValueString("evidpopl", "ulica", "rodcis=" + cRodcis));
                    nPsc = (int)SelectValueNumeric("evidpopl", "psc", "rodcis=" + cRodcis);
                    // A five-digit PSC such as 81101 becomes "811 01" followed by two spaces and
                    // the place name.
                    cPsc = (string)(SubStr(AllTrim(Str(nPsc)), 1, 3) + " " + SubStr(AllTrim(Str(nPsc)), 4, 2) + "  " + SelectValueString("evidpopl", "nazov", "rodcis=" + cRodcis));

                    cFax = (string)SelectValueString("evidpopl", "fax", "rodcis=" + cRodcis);
                    cTel = (string)SelectValueString("evidpopl", "telefon", "rodcis=" + cRodcis);

                    // From here on, cPriezv holds the full name, and that full name is what
                    // zapFAK_VELRIFEN receives.
                    cPriezv = AllTrim(cPriezv) + " " + AllTrim(cMeno) + " " + AllTrim(cTitul);

                    nidCa = (int)Val((string)InsertAdresar(Val((string)_pRodcis), lPravnicka, cVzTalmelor, cUl, AllTrim(cPsc), "MESTOp", cPriezv, "MENOp", cRc, "TITULp", "", cFax, cTel, "", "", "", ""));
                    // The address id is stored back on the payer only when the insert returned a
                    // positive id. Otherwise writing continues without the link.
                    if (nidCa > 0)
                    {
                        cSql = (string)("update evidpopl set idca=" + AllTrim(Str(nidCa)) + " where rodcis=" + cRodcis);
                        // Rollback or Commit goes through the shell window, so it covers whatever
                        // that window's open transaction holds.
                        if (!(bool)Send(oShellOkno, "StmtExec", cSql))
                        {
                            Send(oShellOkno, "Rollback");
                            return "";
                        }
                        else
                        {
                            Send(oShellOkno, "Commit");
                        }
                    }
                }
                else
                {
                    // premenna cRc je specialne vypocitana a potrebujem ju v tom povodnom tvare v metode insert
                    cRc = cRcUct;
                }
            }
            else
            {
                oSql.Close();
            }

            // cRc is padded to 11 again because the branch above may have replaced it with an
            // unpadded value.
            if (!(bool)zapFAK_VELRIFEN(cBanka, cPrik, cKonsym, cVuc, _pDatVyst, _pTyp, cPriezv, rightJustify(cRc, 11),
                                        _TEXTFAp, _pSuma, _OBJED, cMd, cUdal))
            {
                return "";
            }

            return cPrik;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual WStocneJalnevan(params __Usual[] t)
        {
            // The coefficient set must be loaded before the window is built.
            Send(oShellOkno, "NaplnKoef", "SME");
            return new W_Stocne(oShellOkno);
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "maxrodcis1" })]
        public static __Usual InsStocne(params __Usual[] t)
        {
            // The single argument behaves as an in/out parameter: the finally block writes its
            // final value back into the caller's array.
            int nArgs = t == null ? 0 : t.Length;
            __Usual _maxrodcis1 = nArgs > 0 ? t[0] : __Usual._NIL;
            __Usual cret;
            string cRc = "";
            string cMeno = "";
            bool lret;
            string cStmt = "", cPocObod = "";
            string cUlica = "", cObec = "";
            __Usual cIp;
            bool lDAP_GDPR_rcico;
            SQLSelect oSql1;

            // Results are NIL after a select error, false when the payer row is missing, "" when
            // the timestamp is empty or the insert fails, and the timestamp on success.
            try
            {
                cIp = ZistiTimeStamp();
                if (__Usual.__InexactEquals(_maxrodcis1, __Usual._NIL))
                {
                    _maxrodcis1 = 0;
                }
                // When G_DAP_GDPR contains "rcico", rc is read through the Crypt function of the
                // GCryptZdroj database instead of as stored.
                lDAP_GDPR_rcico = At("rcico", G_DAP_GDPR) != 0;
                if (lDAP_GDPR_rcico)
                {
                    cStmt = "select meno,titul,[" + GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) as rc,ulica,obec from evidpopl where rodcis=" +
                                AllTrim(Str(G_RODCIS));
                }
                else
                {
                    cStmt = "select meno,titul,rc,ulica,obec from evidpopl where rodcis=" +
                                AllTrim(Str(G_RODCIS));
                }

                oSql1 = new SQLSelect(cStmt, oSpojenie1);
                oSql1.Execute();
                if (!ShowSelError_xide(false, false, oSql1))
                {
                    return __Usual._NIL;
                }
                // A NIL meno means the select returned no row for G_RODCIS.
                if (__Usual.__InexactEquals(oSql1.FIELDGET(ControlSymbols._meno), __Usual._NIL))
                {
                    oSql1.Close();
                    return false;
                }
                cMeno = (string)oSql1.FIELDGET(ControlSymbols._meno);
                cRc = (string)oSql1.FIELDGET(ControlSymbols._rc);
                cUlica = (string)oSql1.FIELDGET(ControlSymbols._ulica);
                // obec is numeric; zero is left out of the address text, so ulica "Hlavna 5" with
                // obec 12 gives "Hlavna 5 12".
                cObec = AllTrim(Str(oSql1.FIELDGET(ControlSymbols._obec)));
                oSql1.Close();

                cPocObod = AllTrim(cUlica) + (cObec != "0" ? " " + cObec : "");                                  // poc obod na dokladoch

                // The timestamp is the row key and the journal key, so nothing is written without
                // it.
                if (Len(cIp) == 0)
                {
                    return "";
                }

                // The insert has no column list, so the order of these values must match the
                // table's column order exactly.
                cStmt = (string)("insert into " + G_FORMAT[0] + " Values (");
                cStmt = (string)(cStmt + ("'" + cIp + "',"));
                cStmt = cStmt + AllTrim(Str(G_RODCIS, 5)) + ",' ','";
                cStmt = cStmt + AllTrim(G_PRIEZV).Replace("'", "''") + "','";
                cStmt = cStmt + SqlText(G_KSYMBOL) + "','";
                cStmt = cStmt + SqlText(G_PRAV) + "'," + AllTrim(Str(_maxrodcis1)) + ",' ',' ',' ',0,0,0,";
                cStmt = cStmt + "' ','" + SqlText(A_ROK) + "',0,0,0,0,0,0,";
                cStmt = cStmt + "'" + (cMeno ?? "").Replace("'", "''") + "','" + (cPocObod ?? "").Replace("'", "''") + "','" + (cRc ?? "").Replace("'", "''") + "')";

                lret = (bool)Send(oShellOkno, "StmtExec", cStmt);
                if (!lret)
                {
                    return "";
                }
                // The journal entry is written only after the insert succeeded.
                Send(oShellOkno, "P_Zurnal", cIp, CCODE, G_RODCIS, "N", "M", G_FORMAT[0], 0);

                cret = cIp;
            }
            finally
            {
                // This write-back runs even on early returns, so a NIL argument comes back as 0.
                if (nArgs >= 1)
                {
                    t[0] = _maxrodcis1;
                }
            }

            return cret;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual WOdpadyJalnevan(params __Usual[] t)
        {
            // Both waste windows load the "SMK" coefficients; only the window type differs.
            Send(oShellOkno, "NaplnKoef", "SMK");
            return new W_OdpadyJalnevan(oShellOkno);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null string
        /// becomes empty.
        /// </summary>
        private static string SqlText(__Usual u)
        {
            return (AsString(u) ?? "").Replace("'", "''");
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual WOdpadyLab(params __Usual[] t)
        {
            Send(oShellOkno, "NaplnKoef", "SMK");
            return new W_Odpady(oShellOkno);
        }
    }
}
