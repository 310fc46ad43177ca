/*
 * Builds a logged-in TELVEREL automation object, reading the service name and password from the
 * paramsam table in the SQL_UCTZDROJ database. Steps run in a fixed order: check fInit, get a
 * value from Nastav_Http, pass it to VytvorKlienta, then NastavPrihlasovacieudaje. Any failed step
 * returns NIL at once, and the object is returned only when all of them succeed.
 */
using XSharp;

namespace EmailDLL
{
    public static partial class Functions
    {
        /// <summary>
        /// Prihlasi sa k sluzbe E-Sona
        /// </summary>
        /// <param name="args">pAktivnaPraca - aktuálne aktívna práca; pOdkial - Funkcia je volaná z Programového súboru, ktorý neumožňuje zapisovať na chybovú obrazovku, prípadne nie je k dispozícii</param>
        /// <returns>Objekt oTelverel alebo NIL</returns>
        /// <remarks>Servisný prístup je zakódovaný v tabuľke ParamsAm</remarks>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pAktivnaPraca", "pOdkial" })]
        public static __Usual Telverel_Prihlasenie(params __Usual[] args)
        {
            // Missing or null arguments become NIL, so callers may pass zero, one or two
            // arguments.
            int pocet = args == null ? 0 : args.Length;
            __Usual pAktivnaPraca = pocet < 1 ? __Usual._NIL : args[0];
            __Usual pOdkial = pocet < 2 ? __Usual._NIL : args[1];

            object oTelverel;
            object oError;
            string cMeno;
            string cHeslo;
            string cVystup;

            oTelverel = new OleAutoObject("vs2012lib.HIM.TELVEREL.TELVEREL");
            // Both values are trimmed before use, so padding stored in the HODNOTA column is not
            // sent as part of the credentials.
            cMeno = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='TELVEREL_WS_MENO'"));
            cHeslo = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='TELVEREL_WS_HESLO'"));

            if (!(bool)XSharp.RT.Functions.IVarGet(oTelverel, "fInit"))
            {
                UTILDZN.Functions.OZT("Chyba ", "Chyba oTELVEREL:finit - oTelverel := OLEAutoObject{" + "vs2012lib.HIM.TELVEREL.TELVEREL" + "}");
                return __Usual._NIL;
            }

            // An empty result returns NIL without an OZT message here, unlike the other failure
            // branches.
            cVystup = (string)Nastav_Http(pAktivnaPraca, pOdkial);
            if (XSharp.RT.Functions.Empty(cVystup))
            {
                return __Usual._NIL;
            }
            // Each Send returns an object whose nonzero ErrorCode marks failure, with the reason
            // in ErrorMessage.
            oError = __Usual.ToObject(XSharp.RT.Functions.Send(oTelverel, "VytvorKlienta", cVystup));

            if (XSharp.RT.Functions.IVarGet(oError, "ErrorCode") != 0)
            {
                UTILDZN.Functions.OZT("Error", XSharp.RT.Functions.IVarGet(oError, "ErrorMessage"));
                return __Usual._NIL;
            }

            oError = __Usual.ToObject(XSharp.RT.Functions.Send(oTelverel, "NastavPrihlasovacieudaje", cMeno, cHeslo));

            if (XSharp.RT.Functions.IVarGet(oError, "ErrorCode") != 0)
            {
                UTILDZN.Functions.OZT("Error oTELVEREL:NastavPrihlasovacieudaje ", XSharp.RT.Functions.IVarGet(oError, "ErrorMessage"));
                return __Usual._NIL;
            }

            // The object is wrapped in a usual value to match the NIL returns of the failure
            // paths.
            return new __Usual(oTelverel);
        }
    }
}
