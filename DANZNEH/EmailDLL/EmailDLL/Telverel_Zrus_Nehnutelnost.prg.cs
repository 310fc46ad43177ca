/*
 * Cancels one property record through a late-bound Telverel client. It logs in, reads the property
 * and its subject from an ini file under G_TalmelorVzor, and builds client objects from those
 * values. It then asks the user to confirm in an info panel. Unless G_THINK or
 * G_TelverelBlokujAktualizaciuCezWeb is set, it sends the list through AktualizujNehnutelnosti,
 * and it writes the outcome to the journal. Every call on the client objects goes through Posli,
 * which invokes a method by name at run time.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;

namespace EmailDLL
{
    public static partial class Functions
    {
        /// <summary>
        /// Positional arguments map to aidNehnutelnost, ptest and pInit; the body reads only
        /// args[1], as the test flag that decides whether a text listing of every value is built
        /// for the confirmation panel.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "aidNehnutelnost", "ptest", "pInit" })]
        public static __Usual Telverel_Zrus_Nehnutelnost(params __Usual[] args)
        {
            // A null args array counts as zero arguments instead of throwing.
            int nPocetArgumentov = args == null ? 0 : args.Length;
            // With fewer than two arguments ptest is NIL.
            __Usual ptest = nPocetArgumentov > 1 ? args[1] : __Usual._NIL;

            object oResult = null;
            int nIdNehnutelnost = 0;
            string cCCode;
            string cIni;
            string cData;
            string cString;

            cCCode = Glob.CCODE;

            // The login result arrives as a usual and is unwrapped and cast; a null client ends
            // the call with false before any file is read.
            XSharp.OleAutoObject oClient = (XSharp.OleAutoObject)__Usual.ToObject(Telverel_Prihlasenie(true, "Telverel_Zrus_Nehnutelnost"));

            if (oClient == null)
            {
                return false;
            }

            // The path is plain concatenation, e.g. a G_TalmelorVzor of C:\Vzor gives
            // C:\Vzor\odpady\telverel\nehnutelnost.ini.
            cIni = Glob.G_TalmelorVzor + "\\odpady\\telverel\\nehnutelnost.ini";

            if (Core.File(cIni))
            {
                // cData holds the whole ini text; each VYB_PARAM call below looks up a
                // "Section:key" name in it.
                cData = Core.MemoRead(cIni);
            }
            else
            {
                // A missing file is reported to the user and the call fails with false; nothing
                // has been created or sent yet.
                Util.OZT("Chyba", "Nexistuje súbor parametrov pre nádobu " + cIni);
                return false;
            }

            cString = "";

            // Vytvorenie vstupného objektu
            object oNehn = Posli(oClient, "Vytvor_ZoznamNehnutelnosti");
            // In test mode a header starts cString; otherwise cString stays empty and the
            // confirmation panel shows no field details.
            if ((bool)ptest)
            {
                cString += "Telverel_Nehnutelnosti " + Core.AllTrim(RT.Str(nIdNehnutelnost)) + "\r\n------------------------\r\n";
            }

            object oNehnutelnost = Posli(oClient, "Vytvor_Nehnutelnost");
            // A null property object stops the call with false before anything is added to the
            // oNehn list.
            if (oNehnutelnost == null)
            {
                Util.OZT("oTELVEREL:Vytvor_Nehnutelnost()", "null");
                return false;
            }

            // idNehnutelnost goes through Val, so the text "125" becomes 125 and non-numeric text
            // becomes 0; the address fields are stored as VYB_PARAM returns them.
            RT.IVarPut(oNehnutelnost, "idNehnutelnost", RT.Val((string)Util.VYB_PARAM("Nehnutelnost:idNehnutelnost", cData)));
            RT.IVarPut(oNehnutelnost, "adresaNehnutelnostiUlica", Util.VYB_PARAM("Nehnutelnost:adresaNehnutelnostiUlica", cData));
            RT.IVarPut(oNehnutelnost, "adresaNehnutelnostiSC", Util.VYB_PARAM("Nehnutelnost:adresaNehnutelnostiSC", cData));
            RT.IVarPut(oNehnutelnost, "adresaNehnutelnostiOC", Util.VYB_PARAM("Nehnutelnost:adresaNehnutelnostiOC", cData));
            RT.IVarPut(oNehnutelnost, "adresaNehnutelnostiPsc", Util.VYB_PARAM("Nehnutelnost:adresaNehnutelnostiPsc", cData));
            RT.IVarPut(oNehnutelnost, "adresaNehnutelnostiObec", Util.VYB_PARAM("Nehnutelnost:adresaNehnutelnostiObec", cData));
            RT.IVarPut(oNehnutelnost, "adresaNehnutelnostiCastObce", Util.VYB_PARAM("Nehnutelnost:adresaNehnutelnostiCastObce", cData));

            if ((bool)ptest)
            {
                // Each line has the form key=value; followed by CRLF, and numbers pass through Str
                // then AllTrim to drop Str's padding, so 125 prints as "125".
                cString += "Nehnutelnost:idNehnutelnost=" + Core.AllTrim(RT.Str(RT.IVarGet(oNehnutelnost, "idNehnutelnost"))) + ";\r\n";
                cString = (string)(cString + ((__Usual)"Nehnutelnost:adresaNehnutelnostiUlica=" + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiUlica") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"Nehnutelnost:adresaNehnutelnostiSC=" + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiSC") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"Nehnutelnost:adresaNehnutelnostiOC=" + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiOC") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"Nehnutelnost:adresaNehnutelnostiPsc=" + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiPsc") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"Nehnutelnost:adresaNehnutelnostiObec=" + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiObec") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"Nehnutelnost:adresaNehnutelnostiCastObce=" + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiCastObce") + ";" + "\r\n"));
            }

            object oSubjektNehnutelnost = Posli(oClient, "Vytvor_SubjektNehnutelnost");

            // The subject's values come from the Byt: section; idSubjektERP,
            // stavSpoplatNehnutelnosti and pocetOsob are converted with Val, the rest kept as
            // read.
            RT.IVarPut(oSubjektNehnutelnost, "idSubjektERP", RT.Val((string)Util.VYB_PARAM("Byt:idSubjektERP", cData)));
            RT.IVarPut(oSubjektNehnutelnost, "cisloBytu", Util.VYB_PARAM("Byt:cisloBytu", cData));
            RT.IVarPut(oSubjektNehnutelnost, "stavSpoplatNehnutelnosti", RT.Val((string)Util.VYB_PARAM("Byt:stavSpoplatNehnutelnosti", cData)));
            // The flags become true only when the ini value matches "true" under the runtime's
            // inexact string comparison; any other text gives false.
            RT.IVarPut(oSubjektNehnutelnost, "maSubjektDohoduOKompostovani", __Usual.__InexactEquals(Util.VYB_PARAM("Byt:maSubjektDohoduOKompostovani", cData), "true"));
            RT.IVarPut(oSubjektNehnutelnost, "cisloDohodyOKompostovani", Util.VYB_PARAM("Byt:cisloDohodyOKompostovani", cData));
            RT.IVarPut(oSubjektNehnutelnost, "maSubjektVrecovyZberZKO", __Usual.__InexactEquals(Util.VYB_PARAM("Byt:maSubjektVrecovyZberZKO", cData), "true"));
            RT.IVarPut(oSubjektNehnutelnost, "pocetOsob", RT.Val((string)Util.VYB_PARAM("Byt:pocetOsob", cData)));
            RT.IVarPut(oSubjektNehnutelnost, "platnost", __Usual.__InexactEquals(Util.VYB_PARAM("Byt:PLatnost", cData), "true"));
            RT.IVarPut(oSubjektNehnutelnost, "DatumZaciatkuPLatnosti", Util.VYB_PARAM("Byt:DatumZaciatkuPLatnosti", cData));
            RT.IVarPut(oSubjektNehnutelnost, "DatumKOncaPLatnosti", Util.VYB_PARAM("Byt:DatumKoncaPLatnosti", cData));

            if ((bool)ptest)
            {
                cString = (string)(cString + ((__Usual)"          Byt:idSubjektERP=" + RT.IVarGet(oSubjektNehnutelnost, "idSubjektERP") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"           Byt:cisloBytu=" + RT.IVarGet(oSubjektNehnutelnost, "cisloBytu") + ";" + "\r\n"));
                // The Empty test prints a zero as blank, so 0 shows
                // "Byt:stavSpoplatNehnutelnosti=;" while 3 shows "=3;".
                cString += "           Byt:stavSpoplatNehnutelnosti=" + (!RT.Empty(RT.IVarGet(oSubjektNehnutelnost, "stavSpoplatNehnutelnosti")) ? Core.AllTrim(RT.Str(RT.IVarGet(oSubjektNehnutelnost, "stavSpoplatNehnutelnosti"))) : "") + ";\r\n";
                cString += "           Byt:maSubjektDohoduOKompostovani=" + ((bool)RT.IVarGet(oSubjektNehnutelnost, "maSubjektDohoduOKompostovani") ? "True" : "False") + ";\r\n";
                cString = (string)(cString + ((__Usual)"            Byt:cisloDohodyOKompostovani=" + RT.IVarGet(oSubjektNehnutelnost, "cisloDohodyOKompostovani") + ";" + "\r\n"));
                cString += "            Byt:maSubjektVrecovyZberZKO=" + ((bool)RT.IVarGet(oSubjektNehnutelnost, "maSubjektVrecovyZberZKO") ? "True" : "False") + ";\r\n";
                cString += "           Byt:pocetOsob=" + Core.AllTrim(RT.Str(RT.IVarGet(oSubjektNehnutelnost, "pocetOsob"))) + ";\r\n";
                cString += "             Byt:PLatnost=" + ((bool)RT.IVarGet(oSubjektNehnutelnost, "platnost") ? "true" : "false") + ";\r\n";
                cString = (string)(cString + ((__Usual)"             Byt:DatumZaciatkuPLatnosti=" + RT.IVarGet(oSubjektNehnutelnost, "DatumZaciatkuPLatnosti") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"             Byt:DatumKoncaPLatnosti=" + RT.IVarGet(oSubjektNehnutelnost, "DatumKOncaPLatnosti") + ";" + "\r\n"));
                cString += "           ---------------\r\n";
            }

            // The subject is attached to the property before the property's type and validity
            // fields are set; the property joins oNehn only after those fields are filled.
            Posli(oNehnutelnost, "Pridaj_SubjektNehnutelnost", new __Usual(oSubjektNehnutelnost));

            RT.IVarPut(oNehnutelnost, "typNehnutelnosti", RT.Val((string)Util.VYB_PARAM("Nehnutelnost:typNehnutelnosti", cData)));
            if ((bool)ptest)
            {
                cString += "Nehnutelnost:typNehnutelnosti=" + Core.AllTrim(RT.Str(RT.IVarGet(oNehnutelnost, "typNehnutelnosti"))) + ";\r\n";
            }

            RT.IVarPut(oNehnutelnost, "platnost", __Usual.__InexactEquals(Util.VYB_PARAM("Nehnutelnost:PLatnost", cData), "true"));
            RT.IVarPut(oNehnutelnost, "DatumZaciatkuPLatnosti", Util.VYB_PARAM("Nehnutelnost:DatumZaciatkuPLatnosti", cData));
            RT.IVarPut(oNehnutelnost, "DatumKOncaPLatnosti", Util.VYB_PARAM("Nehnutelnost:DatumKoncaPLatnosti", cData));

            if ((bool)ptest)
            {
                cString += "---------------------------------------------\r\n";
                cString += "Nehnutelnost:PLatnost=" + ((bool)RT.IVarGet(oNehnutelnost, "platnost") ? "true" : "false") + ";\r\n";
                cString = (string)(cString + ((__Usual)"Nehnutelnost:DatumZaciatkuPLatnosti=" + RT.IVarGet(oNehnutelnost, "DatumZaciatkuPLatnosti") + ";" + "\r\n"));
                cString = (string)(cString + ((__Usual)"Nehnutelnost:DatumKoncaPLatnosti=" + RT.IVarGet(oNehnutelnost, "DatumKOncaPLatnosti") + ";" + "\r\n"));
            }

            // oNehn now holds this single property and is the object passed to the server.
            Posli(oNehn, "Add", new __Usual(oNehnutelnost));

            // A new InfoPanel owned by the shell window replaces whatever Glob.oInfoPanel held;
            // napln sets the title and the text, and show displays it.
            Glob.oInfoPanel = new InfoPanel(new __Usual(Glob.oShellOkno));
            Posli(Glob.oInfoPanel, "napln", "Zrušenie nehnuteľnosti - Chceš naozaj", cString);
            Posli(Glob.oInfoPanel, "show");

            // InfoPanel_OK is read once show returns and decides whether the cancellation goes
            // ahead.
            if ((bool)RT.IVarGet(Glob.oInfoPanel, "InfoPanel_OK"))
            {
                // Ok
            }
            else
            {
                // Declining is not treated as failure: the user is told nothing was cancelled, and
                // the call returns true without contacting the server or writing the journal.
                Util.OZT("Koniec", "Bez Zrušenia nehnuteľnosti");
                return true;
            }

            // When either flag is set the server call is skipped and oResult stays null, so the
            // journal entry below records error code 0.
            if (Glob.G_THINK || Glob.G_TelverelBlokujAktualizaciuCezWeb)
            {
            }
            else
            {
                // Volanie funkcie
                oResult = Posli(oClient, "AktualizujNehnutelnosti", cCCode, new __Usual(oNehn));
                // A non-zero ErrorCode empties the list, shows ErrorMessage, journals the failure
                // with the property id and returns false.
                if (RT.IVarGet(oResult, "ErrorCode") != 0)
                {
                    Posli(oNehn, "Clear");
                    Util.OZT("Error", RT.IVarGet(oResult, "ErrorMessage"));
                    Telverel_Zurnal_MIM("", "Telverel_Zrus_Nehnutelnost_Error", "Error", RT.IVarGet(oResult, "ErrorCode"), 0, 0, RT.IVarGet(oNehnutelnost, "idNehnutelnost"));
                    return false;
                }
                // The list is emptied on success as well.
                Posli(oNehn, "Clear");
            }

            // The error code is 0 when no server call was made; the address is street, a space,
            // then OC, e.g. "Hlavna 12"; the validity dates are taken from the subject, not the
            // property.
            Telverel_Zurnal_MIM("", "Telverel_Zrus_Nehnutelnost", "Zrušená", oResult == null ? (__Usual)0 : RT.IVarGet(oResult, "ErrorCode"), 0, 0, RT.IVarGet(oNehnutelnost, "idNehnutelnost"), RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiUlica") + (__Usual)" " + RT.IVarGet(oNehnutelnost, "adresaNehnutelnostiOC"), "false", RT.IVarGet(oSubjektNehnutelnost, "DatumZaciatkuPLatnosti"), RT.IVarGet(oSubjektNehnutelnost, "DatumKOncaPLatnosti"));

            // This message is shown both after a successful server call and when the call was
            // skipped by the flags.
            Util.OZT("Koniec", "Zrušenie nehnuteľnosti OK");
            return true;
        }

        /// <summary>
        /// Invokes cMetoda by name on any object through the X# runtime's late-bound send, passes
        /// the extra arguments as usuals, and unwraps the result to a plain object.
        /// </summary>
        private static object Posli(object oObjekt, string cMetoda, params __Usual[] aArgumenty)
        {
            return __Usual.ToObject(RT.__InternalSend(new __Usual(oObjekt), cMetoda, aArgumenty));
        }
    }
}
