/*
 * These functions reach remote services through COM automation objects and either fetch a message
 * or confirm that one was received. Each one reads Clipper-style positional arguments from a
 * params array, and any missing argument defaults to NIL. A service object is set up in a fixed
 * order: a client from GHttp_IXTATRO, then a name and password read from the paramsam table, then
 * the actual request. Problems are passed to UTILDZN.Functions.OZT, and the function returns an
 * empty string, NIL or false. The flags GBlokujPotvrdeniePrevzatiaPodania and G_THINK can end the
 * confirmation functions early. Under G_THINK, WS_R5_IRSP2 writes a row through oShellOkno instead
 * of calling the service.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.RT;

namespace EmailDLL
{
    /// <summary>
    /// The Functions class.
    /// </summary>
    public static partial class Functions
    {
        /// <summary>
        /// The WS_R2_RB_TEAM function.
        /// </summary>
        /// <param name="args">pId, pXml</param>
        /// <returns>The return value.</returns>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pId", "pXml" })]
        public static XSharp.__Usual WS_R2_RB_TEAM(params XSharp.__Usual[] args)
        {
            // If args is null or too short, the parameter becomes NIL instead of throwing an index
            // error.
            XSharp.__Usual id = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual pXml = args != null && args.Length >= 2 ? args[1] : XSharp.__Usual._NIL;

            string sRes = "";
            object oOBJ_WS;
            object oX;
            object oXml;
            int nPocet;

            // A NIL pXml is replaced by false, so the later (bool) cast has a logical value to
            // work on. The default is written back into args only when the array has a second
            // slot.
            if (XSharp.RT.Functions.IsNil(pXml))
            {
                pXml = false;
                if (args != null && args.Length >= 2)
                {
                    args[1] = pXml;
                }
            }

            // The object is created directly, not through GOLEAutoObjectFenrevia as in the other
            // functions. Its fInit property then decides whether it is used at all.
            oOBJ_WS = new XSharp.OleAutoObject("vs2012lib.fenrevia.tucs.tucs");

            if ((bool)XSharp.RT.Functions.IVarGet(oOBJ_WS, "fInit"))
            {
                CallMethod(oOBJ_WS, "VytvorKlienta", Global.Functions.GHttp_IXTATRO);
                CallMethod(oOBJ_WS, "NastavPrihlasovacieUdaje",
                    XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                    XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));

                // id is cast to string and Val turns it into a number, so "1234" is sent as 1234.
                oXml = XSharp.__Usual.ToObject(CallMethod(oOBJ_WS, "PrevezmiSpravu", XSharp.RT.Functions.Val((string)id)));

                // When pXml is true, the XML text of the first message container entry is
                // returned. When it is false, the raw result object is returned.
                if ((bool)pXml)
                {
                    // Each remote call reports failure through a nonzero errorCode with an
                    // errorMessage, not by throwing, so every step checks errorCode before going
                    // on.
                    if (XSharp.RT.Functions.IVarGet(oXml, "errorCode") != 0)
                    {
                        UTILDZN.Functions.OZT((XSharp.__Usual)"WS_R2_RB_TEAM (aj xml) (PrevezmiSpravu) ID:" + id, XSharp.RT.Functions.IVarGet(oXml, "errorMessage"));
                        return "";
                    }
                    oX = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oXml, "result"));
                    nPocet = (int)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oX, "body")), "MessageContainer"), "count");
                    // The path result.body.MessageContainer is read again here, and the entry at
                    // index 0 is taken whatever the count is.
                    XSharp.__Usual oContainer = XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oX, "body")), "MessageContainer"), "get", 0);
                    oXml = XSharp.__Usual.ToObject(XSharp.RT.Functions.Send(oContainer, "VratXMLData"));
                    // VratXMLData returns its own errorCode and errorMessage, so it gets a second
                    // check separate from the one after PrevezmiSpravu.
                    if (XSharp.RT.Functions.IVarGet(oXml, "errorCode") != 0)
                    {
                        UTILDZN.Functions.OZT("WS_R2_RB_TEAM (aj xml) (VratXMLData())", XSharp.RT.Functions.IVarGet(oXml, "errorMessage"));
                        return "";
                    }
                    // The debug line logs only the first 30 characters, so a 500-character XML
                    // shows just its opening.
                    sRes = (string)XSharp.RT.Functions.IVarGet(oXml, "result_string");
                    UTILDZN.Functions.debugwrite(XSharp.__Usual._NIL, "DEBUG_GET_FORMULAR", "WS_R2_RB_TEAM", "Call from " + Global.Functions.G_TALMELOR_MIESTO, "xml=" + XSharp.Core.Functions.Left(sRes, 30u));
                    // An empty result is reported but still returned, so the caller gets "".
                    if (XSharp.RT.Functions.Empty(sRes))
                    {
                        UTILDZN.Functions.OZT("WS_R2_RB_TEAM", "Prázdne xml");
                    }
                    return sRes;
                }

                if (XSharp.RT.Functions.IVarGet(oXml, "errorCode") != 0)
                {
                    UTILDZN.Functions.OZT((XSharp.__Usual)"WS_R2_RB_TEAM (bez xml) (PrevezmiSpravu) ID:" + id, XSharp.RT.Functions.IVarGet(oXml, "errorMessage"));
                    // On this path a failure returns a usual that wraps null, not "" as on the XML
                    // path.
                    return ToUsual(null);
                }
                return XSharp.RT.Functions.IVarGet(oXml, "result");
            }

            // This is reached only when fInit is false.
            UTILDZN.Functions.OZT("WS_R2_RB_TEAM - Chyba", "Pravdepodobne neplatná registrácia vs2012lib.fenrevia.tucs.tucs");
            return "";
        }

        /// <summary>
        /// The WS_R2Test_RB_TEAM function.
        /// </summary>
        /// <param name="args">pTyp</param>
        /// <returns>The return value.</returns>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pTyp" })]
        public static XSharp.__Usual WS_R2Test_RB_TEAM(params XSharp.__Usual[] args)
        {
            XSharp.__Usual pTyp = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
            string sResult = "", ssuffix = "", stlac = "";

            sResult = "";

            // With G_IRSP2 set, pTyp is used as given. Otherwise it is first passed through
            // TransformTypWS with 2.
            if (Global.Functions.G_IRSP2)
            {
                stlac = (string)pTyp;
            }
            else
            {
                stlac = (string)UTILDZN.Functions.TransformTypWS(pTyp, 2);
            }

            sResult = (string)Nacitaj_eForm(stlac);

            return sResult;
        }

        /// <summary>
        /// The WS_R5_IRSP2 function.
        /// </summary>
        /// <param name="args">pId, pDruh, pMessageid</param>
        /// <returns>The return value.</returns>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pId", "pDruh", "pMessageid" })]
        public static XSharp.__Usual WS_R5_IRSP2(params XSharp.__Usual[] args)
        {
            XSharp.__Usual pId = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual pDruh = args != null && args.Length >= 2 ? args[1] : XSharp.__Usual._NIL;
            XSharp.__Usual pMessageid = args != null && args.Length >= 3 ? args[2] : XSharp.__Usual._NIL;

            int id, druh;
            string messageid;
            object oOBJ_WS, oXml;
            string sSql = "", sId = "", sDebug = "";
            int sIdExtApp;

            // These casts expect pId and pDruh to be numeric and pMessageid to be a string. A null
            // messageid is handled by the ?? "" in the lookup below.
            id = (int)pId;
            druh = (int)pDruh;
            messageid = (string)pMessageid;

            sDebug = "druh=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(druh)) + "  id=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(id));

            // This is a two-step lookup. The message id finds iddms in DMS_METADATA_ext, and that
            // number is used as id in DMS_METADATA to read id_ext_app, which is kept as the string
            // sId. Single quotes are doubled, so O'B is sent as O''B.
            sIdExtApp = (int)UTILDZN.Functions.SelectValueNumeric(Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA_ext", "iddms", "ID_PODANIE='" + (messageid ?? "").Replace("'", "''") + "'");
            sId = XSharp.RT.Functions.AsString(UTILDZN.Functions.SelectValueNumeric(Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA", "id_ext_app", "id=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sIdExtApp))));

            // Blocking returns true, which reports success, before any write or service call. The
            // lookups above have already run by then.
            if (Global.Functions.GBlokujPotvrdeniePrevzatiaPodania)
            {
                UTILDZN.Functions.OZT("Upozornenie", "Potvrdenie prevzatia podania je blokované");
                return true;
            }

            if (Global.Functions.G_THINK)
            {
                // druh 3 inserts REJECTED with a NULL reference. druh 2 inserts RECORD with sId.
                // For example, id 42, druh 2 and sId "7" give
                // values(42,current_timestamp,'7','RECORD','fenrevia-dap'). Str pads numbers, so
                // AllTrim removes the spaces.
                if (druh == 3)
                {
                    sSql = "insert into " + Global.Functions.G_IRSP_DB + ".dbo.MessageProcessings values(" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(id)) + ",current_timestamp,NULL,'REJECTED','fenrevia-dap')";
                }
                else if (druh == 2)
                {
                    sSql = "insert into " + Global.Functions.G_IRSP_DB + ".dbo.MessageProcessings values(" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(id)) + ",current_timestamp,'" + sId + "','RECORD','fenrevia-dap')";
                }
                else
                {
                    UTILDZN.Functions.OZT("Error", "Neznámy druh " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(druh)));
                    return false;
                }

                // If StmtExec fails, the statement is rolled back and reported. On success it is
                // committed, and only then is the statement logged.
                if (!(bool)CallMethod(Global.Functions.oShellOkno, "StmtExec", sSql))
                {
                    CallMethod(Global.Functions.oShellOkno, "Rollback");
                    UTILDZN.Functions.OZT("THINK Error WS_R5_IRSP2", sSql);
                    return false;
                }

                CallMethod(Global.Functions.oShellOkno, "Commit");
                UTILDZN.Functions.debugwrite(XSharp.__Usual._NIL, "DEBUG_GET_FORMULAR", "THINK WS_R5_IRSP2", sSql);
                return true;
            }

            // Unlike WS_R2_RB_TEAM, the service object is created through GOLEAutoObjectFenrevia
            // and fInit is not checked.
            oOBJ_WS = XSharp.__Usual.ToObject(CallMethod(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.Fenrevia.IRSP.IRSP2"));

            CallMethod(oOBJ_WS, "VytvorKlienta", Global.Functions.GHttp_IXTATRO);
            CallMethod(oOBJ_WS, "NastavPrihlasovacieUdaje",
                XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));

            // druh 3 sends only the id and kind, while druh 2 also sends sId from the lookup.
            if (druh == 3)
            {
                oXml = XSharp.__Usual.ToObject(CallMethod(oOBJ_WS, "PotvrdPrevzatieSpravy", id, 3));
            }
            else if (druh == 2)
            {
                oXml = XSharp.__Usual.ToObject(CallMethod(oOBJ_WS, "PotvrdPrevzatieSpravy", id, 2, sId));
            }
            else
            {
                UTILDZN.Functions.OZT("Error", "Neznámy druh " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(druh)));
                return false;
            }

            if (XSharp.RT.Functions.IVarGet(oXml, "errorCode") != 0)
            {
                UTILDZN.Functions.OZT("WS_R5_IRSP2", XSharp.RT.Functions.IVarGet(oXml, "errorMessage"));
                return false;
            }

            // sDebug was built at the start from druh and id, so the log shows the trimmed inputs,
            // for example druh=2  id=42.
            UTILDZN.Functions.debugwrite(XSharp.__Usual._NIL, "DEBUG_GET_FORMULAR", "WS_R5_IRSP2 koniec", sDebug);

            return true;
        }

        /// <summary>
        /// The WS_R5_RB_TEAM function.
        /// </summary>
        /// <param name="args">pId, pDruh</param>
        /// <returns>The return value.</returns>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pId", "pDruh" })]
        public static XSharp.__Usual WS_R5_RB_TEAM(params XSharp.__Usual[] args)
        {
            XSharp.__Usual id = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual druh = args != null && args.Length >= 2 ? args[1] : XSharp.__Usual._NIL;
            object oOBJ_WS, oXml;

            if (Global.Functions.GBlokujPotvrdeniePrevzatiaPodania)
            {
                UTILDZN.Functions.OZT("Upozornenie", "Potvrdenie prevzatia podania je blokované");
                return true;
            }

            // Under G_THINK this function returns true without creating the service object or
            // writing anything.
            if (Global.Functions.G_THINK)
            {
                return true;
            }

            oOBJ_WS = XSharp.__Usual.ToObject(CallMethod(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.Fenrevia.TUCS.TUCS"));

            CallMethod(oOBJ_WS, "VytvorKlienta", Global.Functions.GHttp_IXTATRO);
            CallMethod(oOBJ_WS, "NastavPrihlasovacieUdaje",
                XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));

            // id and druh are passed through as received. Unlike WS_R5_IRSP2, no druh value is
            // rejected here.
            oXml = XSharp.__Usual.ToObject(CallMethod(oOBJ_WS, "PotvrdPrevzatieSpravy", id, druh));

            if (XSharp.RT.Functions.IVarGet(oXml, "errorCode") != 0)
            {
                UTILDZN.Functions.OZT("WS_R5_RB_TEAM", XSharp.RT.Functions.IVarGet(oXml, "errorMessage"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The ZistiVerziuWordu function.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static XSharp.__Usual ZistiVerziuWordu(params XSharp.__Usual[] args)
        {
            // The function ignores its arguments and returns NIL.
            return XSharp.__Usual._NIL;
        }

        /// <summary>
        /// Wraps any object in a usual so that it can be the target of a late-bound Send.
        /// </summary>
        private static XSharp.__Usual ToUsual(object value)
        {
            XSharp.__Usual result = new __Usual(value);
            return result;
        }

        /// <summary>
        /// Every method call on the COM objects and oShellOkno goes through here. The method name
        /// is resolved at run time by Send, so a misspelled name only fails when the call is made.
        /// </summary>
        private static XSharp.__Usual CallMethod(object target, string method, params XSharp.__Usual[] arguments)
        {
            return XSharp.RT.Functions.Send(ToUsual(target), method, arguments);
        }
    }
}
