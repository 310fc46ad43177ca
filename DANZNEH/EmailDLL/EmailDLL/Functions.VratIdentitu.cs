/*
 * Looks up the electronic mailbox (eDesk) URI and delivery status for a person or organisation
 * through an OLE automation component, and returns them as a 2x2 name/value array.
 * VratIdentitu_ZENMENEX either forwards all its arguments to VratIdentitu_IRSP2 when the global
 * G_IRSP2 flag is set, or runs the same sequence itself against a different COM class. Both follow
 * one order: build the result array, stop when all five identifying arguments are empty, check
 * fInit, create the client, set login data read from the paramsam table, request the mailbox list,
 * then take the single match or let the user pick one in a ZoznameDesk window. ConvertToPDF_A1
 * only shows a message and returns NIL.
 */
#pragma warning disable 1591

using System;
using XSharp;
using XSharp.Internal;
using XRT = XSharp.RT.Functions;
using XCore = XSharp.Core.Functions;
namespace EmailDLL
{
	public static partial class Functions
	{
        /// <summary>
        /// Shows a message through UTILDZN OZT under the "EmailDLL" caption and returns NIL. The
        /// lfilepath argument is never read, so no conversion happens here.
        /// </summary>
        [ClipperCallingConvention(new[] { "lfilepath" })]
        public static __Usual ConvertToPDF_A1(params __Usual[] q)
        {
            UTILDZN.Functions.OZT("EmailDLL", "blokované - ConvertToPDF_A1 - správne má isť z UTILDZN");
            return __Usual._NIL;
        }

        /// <summary>
        /// Returns a 2x2 array of name/value pairs. Row 0 holds "URI" and the mailbox URI. Row 1
        /// holds "EdeskDeliveryLimited" and "Ano", "Nie" or "XXX". "XXX" marks that no usable
        /// mailbox was found, so callers must test for it rather than for an empty URI. The
        /// "prodcis" and "pOpakTalmelor" arguments are accepted but not read here.
        /// </summary>
        [ClipperCallingConvention(new[] {"eDeskID","givenName","familyName","personalID","corporateBodyID", "prodcis", "pOpakTalmelor"})]
        public static __Usual VratIdentitu_IRSP2(params __Usual[] q)
        {
            // Missing trailing arguments become NIL, so a caller may pass fewer than seven values.
            // Only the first five are read in this method.
            int __arguments = q == null ? 0 : q.Length;
            __Usual seDeskID = __arguments >= 1 ? q[0] : __Usual._NIL;         // Specifický email DESK ID, ktorý dostal užívateľ v registri digitálnych schránok.
            __Usual sgivenName = __arguments >= 2 ? q[1] : __Usual._NIL;       // Krstné meno, 
            __Usual sfamilyName = __arguments >= 3 ? q[2] : __Usual._NIL;      // Priezvisko,
            __Usual spersonalID = __arguments >= 4 ? q[3] : __Usual._NIL;      // Rodné číslo, 
            __Usual scorporateBodyID = __arguments >= 5 ? q[4] : __Usual._NIL; // IČO, 
            object oIRSP, oKlient, oStav, oDatek, oZoznameDesk;
            __Array aURIpriezvisko;
            __Array aListBoxDataPriezvisko;
            int iCountIRSP2, iIRSP2_I;
            Boolean lPO;
            var ssURI = "";

            // Both value cells start as empty strings, so the early return for all-empty input
            // still carries a string URI rather than NIL.
            aURIpriezvisko = XRT.ArrayNew(2, 2);
            aURIpriezvisko[0, 0] = "URI";
            aURIpriezvisko[0, 1] = "";
            aURIpriezvisko[1, 0] = "EdeskDeliveryLimited";
            aURIpriezvisko[1, 1] = "";
            // Collects one row per mailbox found, shaped as {formatted name, URI, "Áno"/"Nie"},
            // for the selection window used when more than one is returned.
            aListBoxDataPriezvisko = new __Array(new __Usual[0]);
            // An empty personal ID selects the "PO" query kind below, and a non-empty one selects
            // "FO". The corporate body ID takes no part in this choice.
            lPO = XRT.Empty(spersonalID);
            // The automation object is created before the empty-argument check, so it is built
            // even when that check returns early.
            oIRSP = new OleAutoObject("vs2012lib.Fenrevia.IRSP.IRSP2");

            // With all five identifying values empty there is nothing to search by, so the URI
            // stays "" and the status becomes "XXX".
            if (XRT.Empty(seDeskID) && XRT.Empty(sgivenName) && XRT.Empty(sfamilyName) && XRT.Empty(spersonalID) && XRT.Empty(scorporateBodyID))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Nemalo by nastať - prázdne meno aj IČO - nie je možné zistiť URI pre IČO/RČ");
                aURIpriezvisko[1, 1] = "XXX";
                return (__Usual)aURIpriezvisko;
            }
            // fInit is read from the COM object. When it is false, no lookup is made and the else
            // branch marks the result with "XXX".
            if ((bool)XRT.IVarGet(oIRSP, "fInit"))
            {
                // A non-zero ErrorCode from client creation is only reported through OZT.
                // Execution still continues with the login and the query.
                oKlient = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VytvorKlienta", Global.Functions.GHttp_IXTATRO));
                if (__Usual.__InexactNotEquals(XRT.IVarGet(oKlient, "ErrorCode"), 0))
                {
                    UTILDZN.Functions.OZT("VytvorKlienta", XRT.IVarGet(oKlient, "ErrorMessage"));
                }
                // The two login values are read from the paramsam table in the SQL_UCTZDROJ
                // database by their kod keys, and are trimmed before being passed.
                XRT.__InternalSend(new __Usual(oIRSP), "NastavPrihlasovacieudaje",
                            XCore.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                            XCore.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));
                ssURI = "";
                if (lPO)
                {
                    // The argument list for VratZoznamEDesk depends on GDatumVS2012lib compared
                    // with the cutoff. Before the cutoff it gets eight arguments; from the cutoff
                    // on it gets an extra empty string after the personal ID, nine in all. ssURI
                    // is the last argument in both cases.
                    if (Global.Functions.GDatumVS2012lib < XRT.CToD("14.09.2022"))
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "PO", seDeskID, "", spersonalID, sgivenName, sfamilyName, scorporateBodyID, ssURI));
                    else
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "PO", seDeskID, "", spersonalID, "", sgivenName, sfamilyName, scorporateBodyID, ssURI));
                }
                else
                {
                    // The same split applies to the "FO" query kind, which is chosen when a
                    // personal ID is present.
                    if (Global.Functions.GDatumVS2012lib < XRT.CToD("14.09.2022"))
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "FO", seDeskID, "", spersonalID, sgivenName, sfamilyName, scorporateBodyID, ssURI));
                    else
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "FO", seDeskID, "", spersonalID, "", sgivenName, sfamilyName, scorporateBodyID, ssURI));
                }
                if (__Usual.__InexactNotEquals(XRT.IVarGet(oStav, "ErrorCode"), 0))
                {
                    // The failure is written at level 3 under the "OZT_GETIDENTITY" code, with
                    // oEvidOkno's CheckBox2 value, a "personalID/corporateBodyID" key and the
                    // service's ErrorMessage. The caller then gets "" and "XXX".
                    UTILDZN.Functions.OztWrite(3, "OZT_GETIDENTITY", XRT.IVarGet((object)Global.Functions.oEvidOkno, "CheckBox2"), spersonalID + (__Usual)"/" + scorporateBodyID, XRT.IVarGet(oStav, "ErrorMessage"));
                    aURIpriezvisko[0, 1] = "";
                    aURIpriezvisko[1, 1] = "XXX";
                    return (__Usual)aURIpriezvisko;
                }
                // The result collection is read through its Count and Get members by late-bound
                // calls, using zero-based indexes.
                iCountIRSP2 = (int)XRT.__InternalSend(XRT.IVarGet(oStav, "result"), "Count");
                // An empty list means no mailbox matched. It is reported as "" and "XXX", the same
                // way as a service error.
                if (iCountIRSP2 == 0)
                {
                    aURIpriezvisko[0, 1] = "";
                    aURIpriezvisko[1, 1] = "XXX";
                    return (__Usual)aURIpriezvisko;
                }

                // Every pass overwrites the result cells, so after the loop they hold the last
                // entry. With exactly one entry that is the final answer and no window opens.
                // Example: Count 1 with EdeskStatusField 3 returns that entry's URI with "Ano".
                for (iIRSP2_I = 0; iIRSP2_I <= iCountIRSP2 - 1; iIRSP2_I++)
                {
                    oDatek = __Usual.ToObject(XRT.__InternalSend(XRT.IVarGet(oStav, "result"), "Get", iIRSP2_I));
                    // The list row uses the accented "Áno" for status 3, while the returned value
                    // uses "Ano". The user's choice from the window is normalised to "Ano" further
                    // down.
                    XRT.AAdd(aListBoxDataPriezvisko, (__Usual)new __Array(new __Usual[] {
                        XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "GeneralDataField")), "FormattedNameField"),
                        XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "GeneralDataField")), "URIFIELD"),
                        __Usual.__InexactEquals(XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Áno" : "Nie" }));

                    aURIpriezvisko[0, 1] = XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "GeneralDataField")), "URIFIELD");
                    aURIpriezvisko[1, 1] = __Usual.__InexactEquals(XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Ano" : "Nie";
                }

                // With two or more entries, the last-entry values are replaced by the user's
                // choice from a ZoznameDesk window owned by oShellOkno and placed at (5, 20).
                if (iCountIRSP2 > 1)
                {
                    oZoznameDesk = new ZoznameDesk(new __Usual((object)Global.Functions.oShellOkno), "eDesk");
                    XRT.__InternalSend(new __Usual(oZoznameDesk), "PridajListBoxyZoznamOkno", (__Usual)aListBoxDataPriezvisko);
                    XRT.IVarPut(oZoznameDesk, "Origin", new __Usual((object)new VO.Point(5, 20)));
                    XRT.__InternalSend(new __Usual(oZoznameDesk), "show");
                    // An empty E_eDesk after show means nothing was chosen, and the call returns
                    // "" with "XXX".
                    if (XRT.Empty(XRT.IVarGet(oZoznameDesk, "E_eDesk")))
                    {
                        aURIpriezvisko[0, 1] = "";
                        aURIpriezvisko[1, 1] = "XXX";
                        return (__Usual)aURIpriezvisko;
                    }
                    aURIpriezvisko[0, 1] = XRT.IVarGet(oZoznameDesk, "E_eDesk");
                    aURIpriezvisko[1, 1] = XRT.IVarGet(oZoznameDesk, "E_Status");
                    // E_Status is compared in lower case with the accented "áno", so "Áno" from
                    // the list becomes "Ano" to match the single-entry path. Any other status,
                    // such as "Nie", is returned unchanged.
                    if (XRT.__StringEquals(XCore.Lower((string)aURIpriezvisko[1, 1]), "áno"))
                    {
                        aURIpriezvisko[1, 1] = "Ano";
                    }
                }
            }
            else
            {
                // Reached when fInit is false. The message is shown through OZT before the result
                // is marked.
                UTILDZN.Functions.OZT("Chyba ", "Chyba IRSP:finit - oIRSP := OLEAutoObject{vs2012lib.Fenrevia.TUCS.TUCS");
                // These checks make sure an empty or NIL URI is returned with the status "XXX".
                if (XRT.Empty(aURIpriezvisko[0, 1]))
                {
                    aURIpriezvisko[0, 1] = "";
                    aURIpriezvisko[1, 1] = "XXX";
                }
                if (__Usual.__InexactEquals(aURIpriezvisko[1, 1], __Usual._NIL))
                {
                    aURIpriezvisko[1, 1] = "XXX";
                }
            }
            // Reached after a single match, after a user choice in the window, or after the
            // fInit-false branch.
            return (__Usual)aURIpriezvisko;
        }

        /// <summary>
        /// Returns the same 2x2 URI/status array as VratIdentitu_IRSP2. When G_IRSP2 is set, all
        /// seven arguments are forwarded to it unchanged and its result is returned. Otherwise the
        /// lookup runs here against the TUCS automation class. Unlike VratIdentitu_IRSP2, this path
        /// does not check the result of VytvorKlienta, and it returns a query error as "XXX"
        /// without logging it.
        /// </summary>
        [ClipperCallingConvention(new[] {"eDeskID","givenName","familyName","personalID","corporateBodyID", "prodcis", "pOpakTalmelor"})]
        public static __Usual VratIdentitu_ZENMENEX(params __Usual[] q)
        {
            int __arguments = q == null ? 0 : q.Length;
            __Usual seDeskID = __arguments >= 1 ? q[0] : __Usual._NIL;         // Specifický email DESK ID, ktorý dostal užívateľ v registri digitálnych schránok.
            __Usual sgivenName = __arguments >= 2 ? q[1] : __Usual._NIL;       // Krstné meno, 
            __Usual sfamilyName = __arguments >= 3 ? q[2] : __Usual._NIL;      // Priezvisko,
            __Usual spersonalID = __arguments >= 4 ? q[3] : __Usual._NIL;      // Rodné číslo, 
            __Usual scorporateBodyID = __arguments >= 5 ? q[4] : __Usual._NIL; // IČO, 
            // sprodcis and lpOpakTalmelor are read only so they can be forwarded. The local lookup
            // does not use them.
            __Usual sprodcis = __arguments >= 6 ? q[5] : __Usual._NIL;         // Produkt_ID, 
            __Usual lpOpakTalmelor = __arguments >= 7 ? q[6] : __Usual._NIL;
            object oIRSP, oStav, oDatek, oZoznameDesk;
            __Array aURIpriezvisko;
            __Array aListBoxDataPriezvisko;
            int iCountIRSP2, iIRSP2_I;
            Boolean lPO;
            var ssURI = "";

            // The flag is checked before the result array is built, so the delegated call builds
            // its own array.
            if (Global.Functions.G_IRSP2)
            {
                aURIpriezvisko = (__Array)VratIdentitu_IRSP2(new __Usual[] { seDeskID, sgivenName, sfamilyName, spersonalID, scorporateBodyID, sprodcis, lpOpakTalmelor });
                return (__Usual)aURIpriezvisko;
            }

            aURIpriezvisko = XRT.ArrayNew(2, 2);
            aURIpriezvisko[0, 0] = "URI";
            aURIpriezvisko[0, 1] = "";
            aURIpriezvisko[1, 0] = "EdeskDeliveryLimited";
            aURIpriezvisko[1, 1] = "";
            aListBoxDataPriezvisko = new __Array(new __Usual[0]);
            lPO = XRT.Empty(spersonalID);
            // The local path uses the TUCS class but calls the same members, in the same order, as
            // on the IRSP2 object.
            oIRSP = new OleAutoObject("vs2012lib.Fenrevia.TUCS.TUCS");

            if (XRT.Empty(seDeskID) && XRT.Empty(sgivenName) && XRT.Empty(sfamilyName) && XRT.Empty(spersonalID) && XRT.Empty(scorporateBodyID))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Nemalo by nastať - prázdne meno aj IČO - nie je možné zistiť URI pre IČO/RČ");
                aURIpriezvisko[1, 1] = "XXX";
                return (__Usual)aURIpriezvisko;
            }
            if ((bool)XRT.IVarGet(oIRSP, "fInit"))
            {
                // The return value of VytvorKlienta is discarded here, so no ErrorCode from client
                // creation is read.
                XRT.__InternalSend(new __Usual(oIRSP), "VytvorKlienta", Global.Functions.GHttp_IXTATRO);
                XRT.__InternalSend(new __Usual(oIRSP), "NastavPrihlasovacieudaje",
                            XCore.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                            XCore.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));
                ssURI = "";
                if (lPO)
                {
                    if (Global.Functions.GDatumVS2012lib < XRT.CToD("14.09.2022"))
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "PO", seDeskID, "", spersonalID, sgivenName, sfamilyName, scorporateBodyID, ssURI));
                    else
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "PO", seDeskID, "", spersonalID, "", sgivenName, sfamilyName, scorporateBodyID, ssURI));
                }
                else
                {
                    if (Global.Functions.GDatumVS2012lib < XRT.CToD("14.09.2022"))
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "FO", seDeskID, "", spersonalID, sgivenName, sfamilyName, scorporateBodyID, ssURI));
                    else
                        oStav = __Usual.ToObject(XRT.__InternalSend(new __Usual(oIRSP), "VratZoznamEDesk", "FO", seDeskID, "", spersonalID, "", sgivenName, sfamilyName, scorporateBodyID, ssURI));
                }
                // No log entry is written for a query error in this path. The caller sees only ""
                // and "XXX".
                if (__Usual.__InexactNotEquals(XRT.IVarGet(oStav, "ErrorCode"), 0))
                {
                    aURIpriezvisko[0, 1] = "";
                    aURIpriezvisko[1, 1] = "XXX";
                    return (__Usual)aURIpriezvisko;
                }
                iCountIRSP2 = (int)XRT.__InternalSend(XRT.IVarGet(oStav, "result"), "Count");
                if (iCountIRSP2 == 0)
                {
                    aURIpriezvisko[0, 1] = "";
                    aURIpriezvisko[1, 1] = "XXX";
                    return (__Usual)aURIpriezvisko;
                }

                // This is the same loop as in VratIdentitu_IRSP2: the last entry fills the result
                // cells, and every entry adds a row for the selection window.
                for (iIRSP2_I = 0; iIRSP2_I <= iCountIRSP2 - 1; iIRSP2_I++)
                {
                    oDatek = __Usual.ToObject(XRT.__InternalSend(XRT.IVarGet(oStav, "result"), "Get", iIRSP2_I));
                    XRT.AAdd(aListBoxDataPriezvisko, (__Usual)new __Array(new __Usual[] {
                        XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "GeneralDataField")), "FormattedNameField"),
                        XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "GeneralDataField")), "URIFIELD"),
                        __Usual.__InexactEquals(XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Áno" : "Nie" }));

                    aURIpriezvisko[0, 1] = XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "GeneralDataField")), "URIFIELD");
                    aURIpriezvisko[1, 1] = __Usual.__InexactEquals(XRT.IVarGet(__Usual.ToObject(XRT.IVarGet(oDatek, "UPVSAttributesField")), "EdeskStatusField"), 3) ? "Ano" : "Nie";
                }

                if (iCountIRSP2 > 1)
                {
                    oZoznameDesk = new ZoznameDesk(new __Usual((object)Global.Functions.oShellOkno), "eDesk");
                    XRT.__InternalSend(new __Usual(oZoznameDesk), "PridajListBoxyZoznamOkno", (__Usual)aListBoxDataPriezvisko);
                    XRT.IVarPut(oZoznameDesk, "Origin", new __Usual((object)new VO.Point(5, 20)));
                    XRT.__InternalSend(new __Usual(oZoznameDesk), "show");
                    if (XRT.Empty(XRT.IVarGet(oZoznameDesk, "E_eDesk")))
                    {
                        aURIpriezvisko[0, 1] = "";
                        aURIpriezvisko[1, 1] = "XXX";
                        return (__Usual)aURIpriezvisko;
                    }
                    aURIpriezvisko[0, 1] = XRT.IVarGet(oZoznameDesk, "E_eDesk");
                    aURIpriezvisko[1, 1] = XRT.IVarGet(oZoznameDesk, "E_Status");
                    // The chosen status is normalised from "Áno" to "Ano", as in
                    // VratIdentitu_IRSP2.
                    if (XRT.__StringEquals(XCore.Lower((string)aURIpriezvisko[1, 1]), "áno"))
                    {
                        aURIpriezvisko[1, 1] = "Ano";
                    }
                }
            }
            else
            {
                UTILDZN.Functions.OZT("Chyba ", "Chyba IRSP:finit - oIRSP := OLEAutoObject{vs2012lib.Fenrevia.TUCS.TUCS");
                // The URI is still the initial "" at this point, so this branch returns "" with
                // "XXX".
                if (XRT.Empty(aURIpriezvisko[0, 1]))
                {
                    aURIpriezvisko[0, 1] = "";
                    aURIpriezvisko[1, 1] = "XXX";
                }
                if (__Usual.__InexactEquals(aURIpriezvisko[1, 1], __Usual._NIL))
                {
                    aURIpriezvisko[1, 1] = "XXX";
                }
            }
            // Reached after a single match, after a user choice in the window, or after the
            // fInit-false branch.
            return (__Usual)aURIpriezvisko;
        }
    }
}
