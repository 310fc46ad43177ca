/*
 * Lists and fetches electronic messages through an OLE automation web-service client. WS_R1_IRSP2
 * and WS_R1_RB_TEAM ask which messages exist for a form type, and WS_R2_IRSP2 downloads one
 * message by its id, optionally as XML text. Each call first checks global switches, then creates
 * the client, calls VytvorKlienta with the address in GHttp_IXTATRO, sets the login name and
 * password read from the paramsam table, and only then sends the request. The shared global flag
 * G_IR_Work gates both R1 calls, and WS_R1_IRSP2 clears it when its listing request fails. Each
 * function copies its possibly changed arguments back into the caller's argument array on exit.
 */
using System.Linq;
using XSharp;
using Usual = XSharp.__Usual;

#pragma warning disable RT0031
namespace EmailDLL
{
   public static partial class Functions
   {

        /// <summary>
        /// Asks the IRSP2 client which messages exist for type pTyp and returns its result
        /// container, or NIL when a gate check fails or the listing request fails. Under the
        /// Clipper convention the argument arrives in q, and any remapped type in s is written back
        /// to q[0] in the finally block.
        /// </summary>
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pTyp" })]
        public static Usual WS_R1_IRSP2( params Usual[] q )
        {
            // A null or empty argument array leaves s as NIL, and the finally block then writes
            // nothing back.
            int r = q == null ? 0 : q.Length;
            Usual s = r<1 ? Usual._NIL : q[0];
            object oWS;
            string cMetoda;
            string cSluzba;
            object oErrorContainer;
            try
            {
                cMetoda = "";
                cSluzba = "";
                if (!Global.Functions.G_IR_Work)
                {
                    return Usual._NIL;
                }

                UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R1_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO)," začiatok"});

                // The year check runs only for a database whose lower-cased name lacks "_test" and
                // only outside G_THINK. For example, "UCTO_TEST" becomes "ucto_test", At finds the
                // text at position 5, and the year check is skipped. With a normal database and
                // G_ROK "2020", Val gives 2020, which is below 2021, so the call returns NIL.
                if ( XSharp.Core.Functions.At("_test",XSharp.Core.Functions.Lower(Global.Functions.SQL_DATABAZA)) <= 0u && !Global.Functions.G_THINK )
                {
                    if (!( XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= (Usual)2021 ))
                    {
                        return Usual._NIL;
                    }
                }
                cSluzba = (string) s;
                if ( XSharp.RT.Functions.Empty(Global.Functions.GHttp_IXTATRO) )
                {
                    return Usual._NIL;
                }
                if (!Global.Functions.G_IR_Work)
                {
                    return Usual._NIL;
                }
                // Only when G_VERSION equals "Velrifen" are the short codes replaced by full form
                // names. Any other code, or any other version, is sent unchanged. For example,
                // "018" becomes "esmao.eforms.form_3300".
                if ( XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION,"Velrifen") )
                {
                    if ( Usual.__InexactEquals(s,"008") )
                    {
                        s = (Usual)("esmao.eforms.form_3301");
                    }
                    else if ( Usual.__InexactEquals(s,"018") )
                    {
                        s = (Usual)("esmao.eforms.form_3300");
                    }
                    else if ( Usual.__InexactEquals(s,"015") )
                    {
                        s = (Usual)("esmao.eforms.form_1134");
                    }
                    else if ( Usual.__InexactEquals(s,"024") )
                    {
                        s = (Usual)("esmao.eforms.form_1200");
                    }
                    else if ( Usual.__InexactEquals(s,"016") )
                    {
                        s = (Usual)("esmao.eforms.form_1132");
                    }
                }
                UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R1_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),(Usual)"o:ZistiSpravy(pTyp)  Typ:"+s});

                // The client object is created through the shared automation object
                // GOLEAutoObjectFenrevia. WS_R1_RB_TEAM does not use it.
                oWS = Usual.ToObject(XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectFenrevia,"CreateObject",new Usual [] {"vs2012lib.Fenrevia.IRSP.IRSP2"}));

                oErrorContainer = Usual.ToObject(XSharp.RT.Functions.Send(oWS,"VytvorKlienta",new Usual [] {(Usual)Global.Functions.GHttp_IXTATRO}));
                // A failure while creating the client or setting the login is only reported, and
                // the call still goes on to the listing request.
                if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oErrorContainer,"errorCode"),(Usual)0) )
                {
                    UTILDZN.Functions.OZT(new Usual [] {"WS_R1_IRSP2 Vytvor klienta ",XSharp.RT.Functions.IVarGet(oErrorContainer,"errorMessage")});
                }
                // The login name and password are the HODNOTA column of the paramsam rows with kod
                // IRSP_DAP_MENO and IRSP_DAP_HESLO in the SQL_UCTZDROJ database, each trimmed of
                // surrounding spaces.
                oErrorContainer = Usual.ToObject(XSharp.RT.Functions.Send(oWS,"NastavPrihlasovacieUdaje",new Usual [] {XSharp.Core.Functions.AllTrim( (string)UTILDZN.Functions.SelectValueString(new Usual [] {Global.Functions.SQL_UCTZDROJ+".dbo.paramsam","HODNOTA","kod='IRSP_DAP_MENO'"})),XSharp.Core.Functions.AllTrim( (string)UTILDZN.Functions.SelectValueString(new Usual [] {Global.Functions.SQL_UCTZDROJ+".dbo.paramsam","HODNOTA","kod='IRSP_DAP_HESLO'"}))}));
                if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oErrorContainer,"errorCode"),(Usual)0) )
                {
                    UTILDZN.Functions.OZT(new Usual [] {"WS_R1_IRSP2 NastavPrihlasovacieUdaje  ",XSharp.RT.Functions.IVarGet(oErrorContainer,"errorMessage")});
                }
                // Only a failure of this listing request turns the integration off. The two calls
                // before it can fail without that effect.
                oErrorContainer = Usual.ToObject(XSharp.RT.Functions.Send(oWS,"ZistiSpravy",new Usual [] {s}));
                if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oErrorContainer,"errorCode"),(Usual)0) )
                {
                    UTILDZN.Functions.OZT(new Usual [] {"WS_R1_IRSP2 Chyba prepojenia na ÚPVS - IR bude vypnuté",XSharp.RT.Functions.IVarGet(oErrorContainer,"errorMessage")});

                    // Clearing G_IR_Work makes every later WS_R1_IRSP2 and WS_R1_RB_TEAM call
                    // return at once. WS_R2_IRSP2 does not read this flag.
                    Global.Functions.G_IR_Work = false;
                    object oOkno = Global.Functions.oShellOkno;
                    // The note is appended to the shell window's current caption, so each failure
                    // adds it again.
                    XSharp.RT.Functions.IVarPut(oOkno,"Caption",XSharp.RT.Functions.IVarGet(oOkno,"Caption")+(Usual)" (Integračné rozhranie je vypnuté)");
                    return Usual._NIL;
                }
                // The caller receives the whole container from ZistiSpravy, not only its result.
                return new __Usual(oErrorContainer);
            }
            finally 
            {
            // The finally block runs on every return path, so the caller's q[0] also gets the
            // mapped form name when the call returns early.
            if ( r >= 1 ) q[0] = s;
      }
        }

        /// <summary>
        /// Lists message identifiers for type pTyp through a separately created TUCS client and
        /// returns them as an array of strings. It returns a null array when a gate check fails or
        /// the client reports that it is not initialised.
        /// </summary>
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pTyp" })]
        public static Usual WS_R1_RB_TEAM( params Usual[] q )
        {
            int r = q == null ? 0 : q.Length;
            Usual s = r<1 ? Usual._NIL : q[0];
            object o;
            string cMetoda;
            string cSluzba;
            int i;
            __Array aRes;
            object oWS;
            try
            {
                cMetoda = "";
                cSluzba = "";
                // aRes starts empty, so a listing with zero entries returns an empty array rather
                // than null.
                aRes = new __Array(new Usual [] {});
                // This is the same database and G_THINK gate as in WS_R1_IRSP2, but the year
                // threshold here is 2016.
                if ( XSharp.Core.Functions.At("_test",XSharp.Core.Functions.Lower(Global.Functions.SQL_DATABAZA)) <= 0u && !Global.Functions.G_THINK )
                {
                    if (!( XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= (Usual)2016 ))
                    {
                        return (Usual)(__Array)null;
                    }
                }
                if ( XSharp.RT.Functions.Empty(Global.Functions.GHttp_IXTATRO) )
                {
                    return (Usual)(__Array)null;
                }
                if ( !Global.Functions.G_IR_Work )
                {
                    return (Usual)(__Array)null;
                }
                // The type passes through TransformTypWS with 2, and the result gets the prefix
                // "EISSAMO.Form.". s keeps that full name, so it is also what the finally block
                // hands back to the caller.
                cSluzba = (string)UTILDZN.Functions.TransformTypWS(new Usual [] {s,(Usual)2});
                s = (Usual)string.Concat("EISSAMO.Form.",cSluzba);
                UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R1_RB_TEAM -  o:ZistiSpravy(pTyp)",(Usual)"Typ:"+s});

                // This object is created directly by ProgID rather than through
                // GOLEAutoObjectFenrevia.
                o = new XSharp.OleAutoObject("vs2012lib.fenrevia.tucs.tucs");

                // fInit decides between doing the whole exchange and reporting a registration
                // problem. The calls inside this branch are not checked for error codes.
                if ( (bool)XSharp.RT.Functions.IVarGet(o,"fInit") )
                {
                    XSharp.RT.Functions.Send(o,"VytvorKlienta",new Usual [] {(Usual)Global.Functions.GHttp_IXTATRO});
                    XSharp.RT.Functions.Send(o,"NastavPrihlasovacieUdaje",new Usual [] {XSharp.Core.Functions.AllTrim( (string)UTILDZN.Functions.SelectValueString(new Usual [] {Global.Functions.SQL_UCTZDROJ+".dbo.paramsam","HODNOTA","kod='IRSP_DAP_MENO'"})),XSharp.Core.Functions.AllTrim( (string)UTILDZN.Functions.SelectValueString(new Usual [] {Global.Functions.SQL_UCTZDROJ+".dbo.paramsam","HODNOTA","kod='IRSP_DAP_HESLO'"}))});
                    oWS = Usual.ToObject(XSharp.RT.Functions.Send(o,"ZistiSpravy",new Usual [] {s}));
                    UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R1_RB_TEAM",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),(Usual)"Typ="+s+(Usual)"  Počet podaní (aj technických)="+(Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new Usual [] {XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oWS,"result"),"Count",new Usual [] {})}))});

                    // The entries are read by zero-based index from 0 to Count-1. For Count 3, Get
                    // is called with 0, 1 and 2, and each string is appended in that order.
                    for ( i = 0; (Usual)i <= XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oWS,"result"),"Count",new Usual [] {}) - (Usual)1; i = checked(i + 1) )
                    {
                        cMetoda = (string)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oWS,"result"),"Get",new Usual [] {(Usual)i});
                        XSharp.RT.Functions.AAdd(aRes,(Usual)cMetoda);
                    };
                    return (Usual)aRes;
                }
                UTILDZN.Functions.OZT(new Usual [] {"WS_R1 - Chyba","Pravdepodobne neplatná registrácia vs2012lib.vsclass"});

                return (Usual)(__Array)null;
            }
            finally 
            {
            if ( r >= 1 ) q[0] = s;
      }
        }

        /// <summary>
        /// Downloads the message whose id is pId. When pXml is true it returns the message's XML as
        /// a string; otherwise it returns the raw result object. It returns NIL on a failed
        /// download and "" when the XML cannot be extracted.
        /// </summary>
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pId", "pXml" })]
        public static Usual WS_R2_IRSP2( params Usual[] q )
        {
            int r = q == null ? 0 : q.Length;
      Usual s = r<1 ? Usual._NIL : q[0];
      Usual t = r<2 ? Usual._NIL : q[1];
            object pResponse;
            object o;
            object oResult;
            object oXML;
            object oXMLData;
            string cdata;
            try
            {
                cdata = "";
                // An omitted pXml means false, and the finally block writes that false back into
                // q[1].
                if ( Usual.__InexactEquals(t,Usual._NIL) )
                {
                    t= (Usual)false;
                }
                // In G_THINK mode no web service is called. With pXml true, the XML is loaded
                // through NacitajXML for the id and returned, even when it is empty; otherwise the
                // result is NIL.
                if ( Global.Functions.G_THINK )
                {
                    UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","THINK WS_R2_IRSP2",(Usual)"pId="+s+(Usual)" pxml="+(Usual)( (bool) t ? "TRUE" : "FALSE" )});
                    if ( (bool) t )
                    {
                        cdata = (string)UTILDZN.Functions.NacitajXML(new Usual [] {s,Usual._NIL,"Emaildll-WS_R2_IRSP2"});
                        UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R2_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),string.Concat("xml=",XSharp.Core.Functions.Left(cdata,30u))});
                        if ( XSharp.RT.Functions.Empty(cdata) )
                        {
                            UTILDZN.Functions.OZT(new Usual [] {"THINK WS_R2_IRSP2","Prázdne xml"});
                        }
                        return cdata;
                    }
                    UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R2_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),(Usual)"(bez xml) (PrevezmiSpravu) ID:"+s});

                    return Usual._NIL;
                }
                // Unlike the R1 calls, this path checks neither G_IR_Work nor the address before
                // it contacts the service.
                UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R2_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),(Usual)"začiatok pId="+s+(Usual)" pxml="+(Usual)( (bool) t ? "true" : "false" )});
                o = Usual.ToObject(XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectFenrevia,"CreateObject",new Usual [] {"vs2012lib.Fenrevia.IRSP.IRSP2"}));

                pResponse = Usual.ToObject(XSharp.RT.Functions.Send(o,"VytvorKlienta",new Usual [] {(Usual)Global.Functions.GHttp_IXTATRO}));
                if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(pResponse,"errorCode"),(Usual)0) )
                {
                    UTILDZN.Functions.OZT(new Usual [] {"WS_R2_IRSP2 Vytvor klienta ",XSharp.RT.Functions.IVarGet(pResponse,"errorMessage")});
                }
                pResponse = Usual.ToObject(XSharp.RT.Functions.Send(o,"NastavPrihlasovacieUdaje",new Usual [] {XSharp.Core.Functions.AllTrim( (string)UTILDZN.Functions.SelectValueString(new Usual [] {Global.Functions.SQL_UCTZDROJ+".dbo.paramsam","HODNOTA","kod='IRSP_DAP_MENO'"})),XSharp.Core.Functions.AllTrim( (string)UTILDZN.Functions.SelectValueString(new Usual [] {Global.Functions.SQL_UCTZDROJ+".dbo.paramsam","HODNOTA","kod='IRSP_DAP_HESLO'"}))}));
                if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(pResponse,"errorCode"),(Usual)0) )
                {
                    UTILDZN.Functions.OZT(new Usual [] {"WS_R2_IRSP2 NastavPrihlasovacieUdaje  ",XSharp.RT.Functions.IVarGet(pResponse,"errorMessage")});
                }
                // The id arrives as a string and is converted with Val, so "12345" is sent as the
                // number 12345.
                pResponse = Usual.ToObject(XSharp.RT.Functions.Send(o,"PrevezmiSpravu",new Usual [] {XSharp.RT.Functions.Val((string) s)}));
                if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(pResponse,"errorCode"),(Usual)0) )
                {
                    UTILDZN.Functions.OZT(new Usual [] {"WS_R2_IRSP2 Chyba",XSharp.RT.Functions.IVarGet(pResponse,"errorMessage")});
                    return Usual._NIL;
                }

                if ( (bool) t )
                {
                    oResult = Usual.ToObject(XSharp.RT.Functions.IVarGet(pResponse,"result"));
                    // Only the first entry of the body's MessageContainer is converted to XML.
                    oXML = Usual.ToObject(XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(Usual.ToObject(XSharp.RT.Functions.IVarGet(oResult,"body")),"MessageContainer"),"get",new Usual [] {(Usual)0}));
                    oXMLData = Usual.ToObject(XSharp.RT.Functions.Send(oXML,"VratXMLData",new Usual [] {}));
                    if ( Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oXMLData,"errorCode"),(Usual)0) )
                    {
                        UTILDZN.Functions.OZT(new Usual [] {"WS_R2_IRSP2 (aj xml) (VratXMLData())",XSharp.RT.Functions.IVarGet(oXMLData,"errorMessage")});
                        // An XML extraction failure returns an empty string, not NIL, so callers
                        // can tell it apart from a failed download.
                        return (Usual)"";
                    }
                    cdata = (string)XSharp.RT.Functions.IVarGet(oXMLData,"result_string");
                    UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R2_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),string.Concat("xml=",XSharp.Core.Functions.Left(cdata,30u))});
                    if ( XSharp.RT.Functions.Empty(cdata) )
                    {
                        UTILDZN.Functions.OZT(new Usual [] {"WS_R2_IRSP2","Prázdne xml"});
                    }
                    return cdata;
                }
                UTILDZN.Functions.debugwrite(new Usual [] {Usual._NIL,"DEBUG_GET_FORMULAR","WS_R2_IRSP2",string.Concat("Call from ",Global.Functions.G_TALMELOR_MIESTO),(Usual)"(bez xml) (PrevezmiSpravu) ID:"+s});
                // Without pXml, the caller gets the response's result object rather than a string.
                return XSharp.RT.Functions.IVarGet(pResponse,"result");
            }
            finally 
            {
      if ( r >= 1 ) q[0] = s;
      if ( r >= 2 ) q[1] = t;
      }
        }
   }
}
