/*
 * Creates an invoice and its accounting entries for a fee payer identified by rodcis.
 * Zapis_fakturu reads the payer from evidpopl, draws the next invoice number, and loads BANKA,
 * KONSYM, UMD and UDAL from an ini section, using built-in defaults when they are empty. It then
 * resolves or creates the payer's address id in adresar and stores that id back in evidpopl.
 * Finally it calls zapFAK_VELRIFEN, which writes the invoice header, one item, a transaction
 * header and two posting lines through Uctovnictvo, stopping at the first write that fails.
 * ClearInputFields blanks six form controls, and two helpers build the text and number fragments
 * spliced into SQL conditions.
 */
using System;
using System.Globalization;
using XSharp;

namespace Z23_pelnevik
{
    public static partial class Functions
    {
        /// <summary>
        /// Writes one complete invoice from thirteen positional arguments; it returns true only
        /// when all five writes succeed. It returns false at the first failed write, and any later
        /// writes are not attempted.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "BANKAp", "EVCp", "KONSYMp", "HSp", "DAT_VYSp", "POPISFAp",
            "PODNIKp", "ICOp", "TEXTFAp", "SK_TOTp", "OBJEDp", "UMDp", "UDALp" })]
        public static __Usual zapFAK_VELRIFEN(params __Usual[] x)
        {
            // Arguments missing from the end of the call become NIL, so a short argument list
            // still binds every name.
            int nPar = x != null ? x.Length : 0;
            __Usual BANKAp = nPar >= 1 ? x[0] : __Usual._NIL; // bank a
            __Usual EVCp = nPar >= 2 ? x[1] : __Usual._NIL; // evc
            __Usual KONSYMp = nPar >= 3 ? x[2] : __Usual._NIL;
            __Usual HSp = nPar >= 4 ? x[3] : __Usual._NIL; // hs
            __Usual DAT_VYSp = nPar >= 5 ? x[4] : __Usual._NIL; // dat výst.
            __Usual POPISFAp = nPar >= 6 ? x[5] : __Usual._NIL;
            __Usual PODNIKp = nPar >= 7 ? x[6] : __Usual._NIL; // meno obchodu
            __Usual ICOp = nPar >= 8 ? x[7] : __Usual._NIL;
            __Usual TEXTFAp = nPar >= 9 ? x[8] : __Usual._NIL;
            __Usual SK_TOTp = nPar >= 10 ? x[9] : __Usual._NIL;
            __Usual OBJEDp = nPar >= 11 ? x[10] : __Usual._NIL;
            __Usual UMDp = nPar >= 12 ? x[11] : __Usual._NIL;
            __Usual UDALp = nPar >= 13 ? x[12] : __Usual._NIL;

            string OZNAC = "FO";
            string DOKLAD = "F";
            string OZNAC2 = "FO";
            string SPOLU_UZV = " ";
            string ODB_PRIJ1 = "PP";
            string MENA_DOKLAD = "N";
            string SPOLU_ODB = " ";
            string MENOBANKY = "";

            string CISBANKY = "";
            string UCEBANKY = "";
            int spl;
            string cVFA = "", cVFA1 = "", cEVC_TRAN = "", cVFA2 = "";
            string cHL_TRAN = "";

            __Date dPLAT;
            __Date dODVOD;
            string cUCT_TRAN;
            cUCT_TRAN = Global.Functions.SQL_UCTZDROJ + ".dbo.";
            // PODNIKp is cut to 40 characters here and cut again to 30 for the invoice header. The
            // transaction header and both posting lines get the 40-character form.
            PODNIKp = XSharp.RT.Functions.SubStr(PODNIKp, 1, 40);  // 15-10-20 orez text na max povolenu kratkost v ucte v pripade dlhsieho textu
            // The caller's text is kept in cHL_TRAN and passed on as the transaction text. TEXTFAp
            // itself is overwritten with the fixed "Stočné" used as the header text.
            cHL_TRAN = (string)TEXTFAp;
            TEXTFAp = "Stočné";
            // Bank code, name and account are three separate lookups on the same row of BANKY,
            // found by BAN_DD. The bank key is quote-escaped before it is spliced into each
            // condition.
            CISBANKY = (string)UTILDZN.Functions.SQLNajdi(cUCT_TRAN + "BANKY", "BAN_KOD", "BAN_DD='" + EscapeSqlText(BANKAp) + "'");
            MENOBANKY = (string)UTILDZN.Functions.SQLNajdi(cUCT_TRAN + "BANKY", "BAN_NAZ", "BAN_DD='" + EscapeSqlText(BANKAp) + "'");
            UCEBANKY = (string)UTILDZN.Functions.SQLNajdi(cUCT_TRAN + "BANKY", "BAN_UCET", "BAN_DD='" + EscapeSqlText(BANKAp) + "'");
            // Payment term in days, read from F_SPLA of a VLASQL row matched by ICO_VLA>' '. Text
            // that is not numeric gives 0 through Val.
            spl = (int)XSharp.RT.Functions.Val((string)UTILDZN.Functions.SQLNajdi(cUCT_TRAN + "VLASQL", "F_SPLA", "ICO_VLA>' '"));
            // Two fresh ids: cVFA links the header, item, transaction and posting lines together,
            // and cVFA1 becomes the id of the first posting line.
            cVFA = (string)Uctovnictvo.Functions.Pridel_ID();

            cVFA1 = (string)Uctovnictvo.Functions.Pridel_ID();
            cEVC_TRAN = (string)EVCp;
            // Builds the last four characters of the date text followed by the two characters
            // starting at position 4. For date text in the form dd.mm.yyyy this gives yyyymm.
            cVFA2 = XSharp.Core.Functions.Right(XSharp.RT.Functions.DToC((__Date)DAT_VYSp), 4) + XSharp.RT.Functions.SubStr(XSharp.RT.Functions.DToC((__Date)DAT_VYSp), 4, 2);

            // Adding a number to a date adds days. With spl of 14, the due date is the issue date
            // plus 14 days, and with spl of 0 both dates are equal.
            dPLAT = (__Date)(DAT_VYSp + spl);   // obsadenie datumu DAT_SPLAT
            dODVOD = (__Date)DAT_VYSp;        // obsadenie datumu DAT_ODVOD

            // tu je dolezite pretypovatt
            Uctovnictvo.Functions.OPERATOR = XSharp.Core.Functions.Left(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(Global.Functions.oSpojenie1, "USERID")), 2);

            // Writes the invoice header with the bank details, the shortened name, and ICOp
            // printed as trimmed text through Str. The issue date is given as text twice, and the
            // currency is "EUR".
            if (!Uctovnictvo.Functions.zapisFAK(cVFA, DOKLAD, OZNAC, MENA_DOKLAD, EVCp, OBJEDp, "", cEVC_TRAN, KONSYMp, DAT_VYSp, dPLAT, dODVOD, TEXTFAp,
                    SPOLU_UZV, XSharp.RT.Functions.SubStr(PODNIKp, 1, 30), XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), ODB_PRIJ1, SK_TOTp, 0, 0, CISBANKY, MENOBANKY,
                    UCEBANKY, XSharp.Core.Functions.Left(SPOLU_ODB, 10), cHL_TRAN, HSp, "", "", 0, "", XSharp.RT.Functions.DToC((__Date)DAT_VYSp), 0, "EUR", "N", "", XSharp.RT.Functions.DToC((__Date)DAT_VYSp), "F"))
            {
                return false;
            }

            // Writes a single item line under cVFA with quantity 1 and SK_TOTp as both amounts,
            // using its own new id.
            if (!Uctovnictvo.Functions.zapPOLFAK("P", Uctovnictvo.Functions.Pridel_ID(), cVFA, "Stocne", "Stocne", "", 1, "", SK_TOTp, SK_TOTp, "", UDALp, 2, "Stocne", 0, "", "", "", "5", 0, 0, 0, "EUR", "", "",
                    __Usual._NIL, XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), ""))
            {
                return false;
            }

            // Writes the transaction header, linking cVFA to the yyyymm key in cVFA2, using the
            // OPERATOR value set just above.
            if (!Uctovnictvo.Functions.zapTRANS_HL(cVFA, cVFA2, OZNAC2, OZNAC, "Stocne", "O", XSharp.RT.Functions.DToC(dODVOD), EVCp, SK_TOTp, Uctovnictvo.Functions.OPERATOR, PODNIKp,
                    XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), XSharp.RT.Functions.DToC((__Date)DAT_VYSp)))
            {
                return false;
            }

            // First posting line: HSp and UMDp fill one pair of account slots and the other pair
            // is empty, with flag 0 and id cVFA1. KONSYMp must convert to string here because Left
            // is applied to it.
            if (!Uctovnictvo.Functions.zapisPOL("FO", cVFA, EVCp, XSharp.RT.Functions.DToC(dODVOD), HSp, UMDp, "", "", SK_TOTp, 0, "EUR ", "Stocne", "", 0, cEVC_TRAN,
                    XSharp.Core.Functions.Left((string)KONSYMp, 4), XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), PODNIKp, "", "", cVFA1, "", "T", "", ""))
            {
                return false;
            }

            // Second posting line for the same amount: the slots are swapped, so HSp and UDALp sit
            // in the other pair. It uses flag 1 and a new id.
            if (!Uctovnictvo.Functions.zapisPOL("FO", cVFA, EVCp, XSharp.RT.Functions.DToC(dODVOD), "", "", HSp, UDALp, SK_TOTp, 0, "EUR ", "Stocne", "", 1, cEVC_TRAN,
                    XSharp.Core.Functions.Left((string)KONSYMp, 4), XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), PODNIKp, "", "", Uctovnictvo.Functions.Pridel_ID(), "", "", "", ""))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates an invoice for the payer whose rodcis is pRodcis. It returns the invoice number
        /// on success, or an empty string when numbering, the ini section, the user prompt, an
        /// evidpopl update or the invoice write fails.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pTyp", "pSuma", "OBJEDk", "TEXTFAp", "pStredisko", "pDatVyst", "pRodcis" })]
        public static __Usual Zapis_fakturu(params __Usual[] x)
        {
            int nPar = x != null ? x.Length : 0;
            __Usual pTyp = nPar >= 1 ? x[0] : __Usual._NIL;
            __Usual pSuma = nPar >= 2 ? x[1] : __Usual._NIL;
            __Usual OBJEDk = nPar >= 3 ? x[2] : __Usual._NIL;
            __Usual TEXTFAp = nPar >= 4 ? x[3] : __Usual._NIL;
            __Usual pStredisko = nPar >= 5 ? x[4] : __Usual._NIL;
            __Usual pDatVyst = nPar >= 6 ? x[5] : __Usual._NIL;
            __Usual pRodcis = nPar >= 7 ? x[6] : __Usual._NIL;

            string eEvc = "";

            string BANKA = "", KONSYM = "", UMD = "", UDAL = "";
            string cUr = "", cMeno = "", cTitul = "", cRC = "";
            string kombi = "", cMesto = "", cFax = "";
            string psc;

            bool pdph = false;
            string cc = "";
            string cIO = "";

            int f = 0;
            string priezvisko2;

            // Every payer field comes from a separate query on evidpopl with the same condition. A
            // pRodcis that is not numeric becomes NULL, which matches no row.
            f = (int)UTILDZN.Functions.SelectValueNumeric("evidpopl", "idca", "rodcis=" + SqlNumberOrNull(pRodcis));
            priezvisko2 = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "priezvisko", "rodcis=" + SqlNumberOrNull(pRodcis)));
            // pdph is true only when the prav text matches ".T.". This flag chooses the width cRC
            // is padded to and whether the first name and title appear in the prompt.
            pdph = __Usual.__InexactEquals(UTILDZN.Functions.SelectValueString("evidpopl", "prav", "rodcis=" + SqlNumberOrNull(pRodcis)), ".T.");
            cMeno = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "meno", "rodcis=" + SqlNumberOrNull(pRodcis)));
            cTitul = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "titul", "rodcis=" + SqlNumberOrNull(pRodcis)));
            cRC = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "RC", "rodcis=" + SqlNumberOrNull(pRodcis)));

            if (pdph)
            {
                cRC = (string)UTILDZN.Functions.rightJustify(XSharp.Core.Functions.AllTrim(cRC), 10);
            }
            else
            {
                cRC = (string)UTILDZN.Functions.rightJustify(XSharp.Core.Functions.AllTrim(cRC), 11);
            }

            // Asks ACIS_OBSAD for the next "FO " number, using the text at positions 4–5 and 7–10
            // of the issue date. For date text in the form dd.mm.yyyy these are the month and the
            // year.
            eEvc = (string)UTILDZN.Functions.ACIS_OBSAD("FO ", XSharp.RT.Functions.SubStr(XSharp.RT.Functions.DToC((__Date)pDatVyst), 4, 2), XSharp.RT.Functions.SubStr(XSharp.RT.Functions.DToC((__Date)pDatVyst), 7, 4));
            eEvc = XSharp.Core.Functions.AllTrim(eEvc);
            eEvc = (string)UTILDZN.Functions.rightJustify(eEvc, 10);

            // The warning is shown only here; an empty number stops the invoice before anything is
            // written.
            if (XSharp.RT.Functions.Empty(eEvc))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Chyba pri zistení čísla faktúry");
                return "";
            }

            // cc holds the ini section text for the VYB_PARAM lookups and is reused later for SQL
            // and prompt text.
            cc = (string)UTILDZN.Functions.Vrat_Dap_ini("SpracujIni");
            if (XSharp.RT.Functions.Empty(cc))
            {
                return "";
            }


            BANKA = (string)UTILDZN.Functions.VYB_PARAM("BANKA", cc);
            KONSYM = (string)UTILDZN.Functions.VYB_PARAM("KONSYM", cc);

            UMD = (string)UTILDZN.Functions.VYB_PARAM("UMD", cc);

            UDAL = (string)UTILDZN.Functions.VYB_PARAM("UDAL", cc);
            // Each parameter that is empty in the section falls back to its fixed default, so the
            // invoice is never written with a blank account, bank or symbol.
            if (XSharp.RT.Functions.Empty(UDAL))
            {
                UDAL = "600 000";
            }

            if (XSharp.RT.Functions.Empty(UMD))
            {
                UMD = "311 000";
            }

            if (XSharp.RT.Functions.Empty(BANKA))
            {
                BANKA = "BA2";
            }

            if (XSharp.RT.Functions.Empty(KONSYM))
            {
                KONSYM = "0308";
            }

            cIO = "";
            // A stored idca is re-read from adresar, and f becomes whatever that lookup returns.
            // Without a stored id, the first five characters of the surname are searched instead.
            if (f > 0) // ak je iD!
            {
                f = (int)UTILDZN.Functions.SelectValueNumeric(Global.Functions.SQL_UCTZDROJ + ".dbo.adresar", "id_adr", "id_adr=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(f)));  // overenie najden
            }
            else
            {
                f = (int)Uctovnictvo.Functions.HladajAdresyNazov_A(XSharp.Core.Functions.Left(priezvisko2, 5));
                if (f > 0) // vrátil poradové... pre update
                {
                    // ak je iD!
                    cc = "update evidpopl set idca=";
                    cc = cc + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(f));
                    cc = cc + " where rodcis=" + SqlNumberOrNull(pRodcis);
                    // The found id is saved to evidpopl so the next invoice takes the direct-id
                    // branch. A failed statement rolls back and ends with an empty result.
                    if (!XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cc))
                    {
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return "";
                    }
                    XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
                }

            }

            // Reached when no address was found by either route. The user must confirm before a
            // new address is inserted; declining returns an empty string.
            if (f == 0)
            {

                cc = "Chceš zaradiť nového poplaníka \n\n";
                cc = cc + cRC;
                cc = cc + "  " + XSharp.Core.Functions.AllTrim(priezvisko2);
                if (!pdph)
                {
                    cc = cc + " " + XSharp.Core.Functions.AllTrim(cMeno) + " " + XSharp.Core.Functions.AllTrim(cTitul);
                }
                cc = cc + "\n\n";
                cc = cc + "do číselníka adries a pokračovať v zápise faktúry";

                if (!UTILDZN.Functions.OznamOtazka("Poplatník sa nenašiel v číselníku adries", cc))
                {
                    return "";
                }

                kombi = XSharp.Core.Functions.AllTrim(priezvisko2) + " " + XSharp.Core.Functions.AllTrim(cMeno) + " " + XSharp.Core.Functions.AllTrim(cTitul);

                cUr = (string)UTILDZN.Functions.SelectValueString("evidpopl", "ulica", "rodcis=" + SqlNumberOrNull(pRodcis));
                cUr = XSharp.Core.Functions.AllTrim(cUr);
                psc = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "psc", "rodcis=" + SqlNumberOrNull(pRodcis)));
                cMesto = (string)UTILDZN.Functions.SelectValueString("evidpopl", "nazov", "rodcis=" + SqlNumberOrNull(pRodcis));
                cMesto = XSharp.Core.Functions.AllTrim(cMesto);
                cFax = (string)UTILDZN.Functions.SelectValueString("evidpopl", "fax", "rodcis=" + SqlNumberOrNull(pRodcis));
                cFax = XSharp.Core.Functions.AllTrim(cFax);
                // Only in this branch does priezvisko2 gain the first name and title. When an
                // existing address was found, the invoice carries the surname alone.
                priezvisko2 = XSharp.Core.Functions.AllTrim(priezvisko2) + " " + XSharp.Core.Functions.AllTrim(cMeno) + " " + XSharp.Core.Functions.AllTrim(cTitul);
                // InsertAdresar's result is parsed with Val. If it yields 0, the update below is
                // skipped and f stays 0.
                f = (int)XSharp.RT.Functions.Val((string)UTILDZN.Functions.InsertAdresar(XSharp.RT.Functions.Val((string)pRodcis), pdph, kombi, cUr, psc, cMesto, priezvisko2, cMeno, cRC, cTitul, "", cFax, "", "", "", "", ""));

                if (f > 0) // vrátil poradové... pre update
                {
                    // ak je iD!
                    cc = "update evidpopl set idca=";
                    cc = cc + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(f));
                    cc = cc + " where rodcis=" + SqlNumberOrNull(pRodcis);
                    if (!XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cc))
                    {
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return "";
                    }
                    XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");

                }


            }  // f == 0



            // cIO is passed as HSp and the address id f as ICOp, and the invoice number eEvc also
            // serves as the header's EVC.
            if (zapFAK_VELRIFEN(BANKA, eEvc, KONSYM, cIO, pDatVyst, pTyp, priezvisko2, f, TEXTFAp, pSuma,
                    OBJEDk, UMD, UDAL))
            {
                return eEvc;
            }

            return "";
        }

        /// <summary>
        /// Sets the value of each of the six passed controls to an empty string and returns NIL.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oDCpriezv1", "oDCmeno1", "oDCdatnar1", "oDCulica1", "oDCrc", "oDCpoznamka" })]
        public static __Usual ClearInputFields(params __Usual[] x)
        {
            int nPar = x != null ? x.Length : 0;
            __Usual DCpriezv1 = nPar >= 1 ? x[0] : __Usual._NIL;     // oDCpriezv1
            __Usual DCmeno1 = nPar >= 2 ? x[1] : __Usual._NIL;      // oDCmeno1
            __Usual DCdatnar1 = nPar >= 3 ? x[2] : __Usual._NIL;    // oDCdatnar1
            __Usual DCulica1 = nPar >= 4 ? x[3] : __Usual._NIL;     // oDCulica1
            __Usual DCrc = nPar >= 5 ? x[4] : __Usual._NIL;         // oDCrc
            __Usual DCpoznamka = nPar >= 6 ? x[5] : __Usual._NIL;   // oDCpoznamka

            XSharp.RT.Functions.IVarPut(__Usual.ToObject(DCpriezv1), "value", "");
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(DCmeno1), "value", "");
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(DCdatnar1), "value", "");
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(DCulica1), "value", "");
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(DCrc), "value", "");
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(DCpoznamka), "value", "");
            return __Usual._NIL;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b.
        /// </summary>
        private static string EscapeSqlText(__Usual value)
        {
            return XSharp.RT.Functions.AsString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns the trimmed text when it parses as a decimal with an optional sign and a dot,
        /// and "NULL" otherwise. For example " -3.5 " gives -3.5, while 1,5 and abc give NULL,
        /// because thousands separators and letters are not accepted.
        /// </summary>
        private static string SqlNumberOrNull(__Usual value)
        {
            string text = XSharp.RT.Functions.AsString(value).Trim();
            decimal number;
            return decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number) ? text : "NULL";
        }
    }
}
