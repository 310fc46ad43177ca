/*
 * Builds payment data for barcodes and exports query results to files. Every function takes its
 * arguments as a Clipper-style params array. QRCode_PayBySquare passes payment details to a COM
 * PayBySquare generator. If the IBAN, SWIFT or constant symbol is missing, it first fills them
 * from the CisBanUcet code list, using the shared connection Global.Functions.oSpojenie1 and the
 * globals G_KSYMBOL, G_ROZDEL and G_ROK. Save128Code and SaveQRCode parse a "width,height,margin"
 * string and check it before creating a generator object. SQLExportDoCSV runs a select, writes a
 * semicolon-separated .csv and then has Excel save it again as .xls.
 */
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;

namespace EmailDLL
{
    public static partial class Functions
    {
        //============================================================================================================
        [ClipperCallingConvention(new string[] { "pIBAN", "pSWIFT", "pVS", "pKONSYM", "pSuma" })]
        public static __Usual QRCode_PayBySquare(params __Usual[] args)
        //============================================================================================================
        // Opis
        // Kódovanie podľa štandardu PayBySquare
        // Parametre
        // pIBAN, pSWIFT, pVS, pKONSYM, pSuma - platobnej informácie
        // Return
        // Zakódované informácie ako string
        {
            // A missing trailing argument becomes NIL, so callers may pass fewer than five values.
            int pocet = args != null ? args.Length : 0;
            __Usual pIBAN = pocet >= 1 ? args[0] : __Usual._NIL;
            __Usual pSWIFT = pocet >= 2 ? args[1] : __Usual._NIL;
            __Usual pVS = pocet >= 3 ? args[2] : __Usual._NIL;
            __Usual pKONSYM = pocet >= 4 ? args[3] : __Usual._NIL;
            __Usual pSuma = pocet >= 5 ? args[4] : __Usual._NIL;

            SQLSelect oSpojenie1;
            string cZTemp = "";

            Util.debugwrite(__Usual._NIL, "DEBUG_TLAČ", "QRCode_PayBySquare", pIBAN);

            // The generator is created through the CreateObject method of the shared automation
            // object GOLEAutoObjectFenrevia before any lookup, so this happens even when the
            // lookup later fails.
            __Usual oCode = RT.Send(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.PayBySquare.Generator");

            // If any one of the three values is empty, all three are replaced from the code list,
            // including any that were passed in.
            if (RT.Empty(pIBAN) || RT.Empty(pSWIFT) || RT.Empty(pKONSYM))
            {
                // Top 1 returns only one row, so when several rows match, sorting by DatPlatDo as
                // stored text and then by Rozdel descending decides which one is used.
                cZTemp = "select top 1 *  from CisBanUcet where KS=? and (Rozdel is null or Rozdel like ?)";
                cZTemp += " and convert(datetime,DatPlatOd,103)<=convert(datetime,?,103)";
                cZTemp += " and (DatPlatDo = '' or convert(datetime,DatPlatDo,103)>=convert(datetime,?,103))";
                cZTemp += " order by DatPlatDo, Rozdel DESC";
                oSpojenie1 = new SQLSelect(cZTemp, Global.Functions.oSpojenie1);
                // The constant symbol is wrapped in angle brackets to match how KS is stored, and so is
                // the kind of the split among the kinds Rozdel lists ("<2><31>", as the code-list window
                // writes them). Both dates are dd.mm.yyyy, which matches style 103, so the row must be
                // valid somewhere in year G_ROK.
                oSpojenie1.Execute("<" + Global.Functions.G_KSYMBOL + ">", "%<" + Global.Functions.G_ROZDEL + ">%", "01.01." + Global.Functions.G_ROK, "31.12." + Global.Functions.G_ROK);
                // Any error from the statement is reported as a missing code list, and the
                // function returns an empty string.
                if (!(bool)Util.ShowSelError_xide(false, false, oSpojenie1))
                {
                    Util.OZT("Chyba QRCode_PayBySquare ", "Číselník CisBanUcet neexistuje");
                    return "";
                }
                // BoF and EoF are both true only for an empty result. The cursor is closed and the
                // message includes the SQL text.
                if ((bool)oSpojenie1.BoF && (bool)oSpojenie1.EoF)
                {
                    oSpojenie1.Close();
                    Util.OZT("Chyba QRCode_PayBySquare - CISBANUCET", "Hodnota sa nenašla" + "\r\n" + "\r\n" + cZTemp);
                    return "";
                }

                // The fields are trimmed of surrounding spaces before they go to the generator.
                pIBAN = Core.AllTrim((string)oSpojenie1.FIELDGET(RT.String2Symbol("IBAN")));
                pSWIFT = Core.AllTrim((string)oSpojenie1.FIELDGET(RT.String2Symbol("BIC")));
                pKONSYM = Core.AllTrim((string)oSpojenie1.FIELDGET(RT.String2Symbol("KONSYM")));
            }
            // Spaces are removed from the IBAN and the amount is formatted with Str(…,12,2) only
            // for this log line. For example, 15.5 is logged as "15.50" padded to 12 characters.
            // Generate receives the original values.
            Util.debugwrite(__Usual._NIL, "DEBUG_TLAČ", "QRCode_PayBySquare", "VykonajPro", "IBAN=" + RT.StrTran(pIBAN, " ", "") + " BIC=" + pSWIFT + " VS=" + pVS + " Suma=" + RT.Str(pSuma, 12, 2));
            // Generate takes nine positional arguments, and the fifth and the last three are
            // passed empty. The result is read through IVarGet.
            object oCodeResult = __Usual.ToObject(RT.Send(oCode, "Generate", pIBAN, pSWIFT, pVS, pKONSYM, "", pSuma, "", "", ""));
            // An errorCode of 0 or 101 falls through and returns Result_String. Any other code
            // shows ErrorMessage and returns "".
            if (RT.IVarGet(oCodeResult, "errorCode") != 0)
            {
                if (RT.IVarGet(oCodeResult, "errorCode") != 101)
                {
                    Util.OZT("Chyba", RT.IVarGet(oCodeResult, "ErrorMessage"));
                    return "";
                }
            }
            return RT.IVarGet(oCodeResult, "Result_String");
        }

        //============================================================================================================
        [ClipperCallingConvention(new string[] { "pRozhodnutie", "pRozmery" })]
        public static __Usual Save128Code(params __Usual[] args)
        //============================================================================================================
        // Opis
        // Kontrola rozmerov a dostupnosti generátora čiarového kódu Code128C
        // Parametre
        // pRozhodnutie - cesta+nazov suboru
        // pRozmery - rozmery vyslednoho obrazku "širka,vyska,okraj"
        // Return
        // "false" alebo ""
        {
            // Only the second argument, the size string, is read here.
            int pocet = args != null ? args.Length : 0;
            __Usual pRozmery = pocet >= 2 ? args[1] : __Usual._NIL;

            OleAutoObject oOtl;
            string cZTemp = "";
            int pcSirka = 0, pcVyska = 0, pcOkraj = 0;
            // At is 1-based and returns 0 when no comma is found, which drives the parsing below.
            cZTemp = (string)pRozmery;

            // Example "300,100,5": the first comma is at 4, so the width is 300 and "100,5"
            // remains. The next comma gives a height of 100 and a margin of 5. "300,100" has no
            // second comma, so the height stays 0 and the check below rejects it. Val of
            // non-numeric text also gives 0.
            if (Core.At(",", cZTemp) != 0)
            {
                pcSirka = (int)RT.Val(RT.SubStr(cZTemp, 1, Core.At(",", cZTemp) - 1));
                cZTemp = RT.SubStr(cZTemp, Core.At(",", cZTemp) + 1);
                if (Core.At(",", cZTemp) != 0)
                {
                    pcVyska = (int)RT.Val(RT.SubStr(cZTemp, 1, Core.At(",", cZTemp) - 1));
                    cZTemp = RT.SubStr(cZTemp, Core.At(",", cZTemp) + 1);
                    pcOkraj = (int)RT.Val(cZTemp);
                }
            }
            // The width and height must both be nonzero. A margin of 0 is accepted.
            if (pcSirka == 0 || pcVyska == 0)
            {
                Util.OZT("Save128Code Nesprávne rozmery", "Šírka:" + Core.AllTrim(RT.Str(pcSirka)) + "\r\n" + "Výška:" + Core.AllTrim(RT.Str(pcVyska)) + "\r\n" + "Okraj:" + Core.AllTrim(RT.Str(pcOkraj)) + "\r\n");
                return "false";
            }

            // fInit reports whether the COM object was created. The function returns "" on success
            // and the string "false" on any failure, not a logical value.
            oOtl = new OleAutoObject("vs2012lib.zxinglib.codegenerator");
            if (oOtl.fInit)
            {
                cZTemp = "";
                return cZTemp;
            }
            Util.OZT("SaveQRCode - chyba", "Pravdepodobne neplatná registrácia vs2012lib.zxinglib.codegenerator");
            return "false";
        }

        //============================================================================================================
        [ClipperCallingConvention(new string[] { "pRozhodnutie", "pRozmery" })]
        public static __Usual SaveQRCode(params __Usual[] args)
        //============================================================================================================
        // Opis
        // Kontrola rozmerov a vytvorenie generátora QRCode
        // Parametre
        // pRozhodnutie - cesta+nazov suboru
        // pRozmery - rozmery vyslednoho obrazku "širka,vyska,okraj"
        // Return
        // "false" alebo ""
        {
            // Parses and checks the size string the same way as Save128Code. See the worked
            // example there.
            int pocet = args != null ? args.Length : 0;
            __Usual pRozmery = pocet >= 2 ? args[1] : __Usual._NIL;

            OleAutoObject oOtl;
            string cZTemp = "";
            int pcSirka = 0, pcVyska = 0, pcOkraj = 0;
            cZTemp = (string)pRozmery;

            if (Core.At(",", cZTemp) != 0)
            {
                pcSirka = (int)RT.Val(RT.SubStr(cZTemp, 1, Core.At(",", cZTemp) - 1));
                cZTemp = RT.SubStr(cZTemp, Core.At(",", cZTemp) + 1);
                if (Core.At(",", cZTemp) != 0)
                {
                    pcVyska = (int)RT.Val(RT.SubStr(cZTemp, 1, Core.At(",", cZTemp) - 1));
                    cZTemp = RT.SubStr(cZTemp, Core.At(",", cZTemp) + 1);
                    pcOkraj = (int)RT.Val(cZTemp);
                }
            }
            if (pcSirka == 0 || pcVyska == 0)
            {
                Util.OZT("SaveQRCode Nesprávne rozmery", "Šírka:" + Core.AllTrim(RT.Str(pcSirka)) + "\r\n" + "Výška:" + Core.AllTrim(RT.Str(pcVyska)) + "\r\n" + "Okraj:" + Core.AllTrim(RT.Str(pcOkraj)) + "\r\n");
                return "false";
            }

            // Once the sizes pass, "" is returned here without reading fInit.
            oOtl = new OleAutoObject("vs2012lib.ZXingLib.CodeGenerator");
            return "";
        }

        //============================================================================================================
        [ClipperCallingConvention(new string[] { "psubor", "pselect", "pZobraz" })]
        public static __Usual SQLExportDoCSV(params __Usual[] args)
        //============================================================================================================
        // Opis
        // Export do Excelu zo SQLSelectu
        // Parametre
        // psubor - cesta+nazov suboru bez pripony, do ktorého sa exportuje
        // pselect - príkaz SQL select
        // pZobraz - nepoužíva sa
        // Return
        // Nič
        {
            // Only the file path and the select statement are read.
            int pocet = args != null ? args.Length : 0;
            __Usual psubor = pocet >= 1 ? args[0] : __Usual._NIL;
            __Usual pselect = pocet >= 2 ? args[1] : __Usual._NIL;

            SQLSelect oSpojenie1;

            __Array StructName = new __Array(new __Usual[0]);
            __Array StructTyp = new __Array(new __Usual[0]);
            string cText = "";
            uint pocRec;
            uint poc;
            __Array arrayStruct;
            OleAutoObject oOtl;
            __Usual oWorkbooks, oWorkbook;
            bool lHlaseneTyp = false;

            // The select runs on the shared connection. If it fails, the message shows the
            // statement text and NIL is returned.
            oSpojenie1 = new SQLSelect(pselect, Global.Functions.oSpojenie1);
            oSpojenie1.Execute();
            if (!(bool)Util.ShowSelError_xide(false, false, oSpojenie1))
            {
                Util.OZT("Chyba SQLExportDoCsv", pselect);
                return __Usual._NIL;
            }
            // Each DBStruct entry holds the field name at index 0 and the type at index 1. The two
            // loops build parallel arrays in field order, so position poc-1 matches FIELDGET(poc).
            arrayStruct = (__Array)oSpojenie1.DBStruct;
            for (uint i = 1; i <= RT.ALen(arrayStruct); i++)
            {
                __Array aField = (__Array)arrayStruct[(int)i - 1];
                RT.AAdd(StructName, aField[0]); // DBS_NAME
            }
            for (uint i = 1; i <= RT.ALen(arrayStruct); i++)
            {
                __Array aField = (__Array)arrayStruct[(int)i - 1];
                RT.AAdd(StructTyp, aField[1]); // DBS_TYPE
            }
            pocRec = RT.ALen(StructName);
            cText = "";
            // Each name is followed by ";". For example, fields ID and NAME give the header
            // "ID;NAME;" followed by CRLF.
            for (poc = 1; poc <= pocRec; poc++)
            {
                cText = cText + (string)StructName[(int)poc - 1] + ";";
            }
            cText = cText + "\r\n";

            // The whole file is built in memory in cText. Each row ends with CRLF, and Skip
            // advances until EoF.
            while (!(bool)oSpojenie1.EoF)
            {
                for (poc = 1; poc <= pocRec; poc++)
                {
                    // Only the types C, N, D and L produce a value. Any other type shows a message
                    // once and writes an empty value for that column.
                    if (StructTyp[(int)poc - 1] == "C")
                    {
                        cText = cText + Core.AllTrim((string)oSpojenie1.FIELDGET(poc)) + ";";
                    }
                    else if (StructTyp[(int)poc - 1] == "N")
                    {
                        cText = cText + Core.AllTrim(RT.Str(oSpojenie1.FIELDGET(poc))) + ";";
                    }
                    else if (StructTyp[(int)poc - 1] == "D")
                    {
                        // DToC formats the date by the runtime's current date setting.
                        cText = cText + RT.DToC((__Date)oSpojenie1.FIELDGET(poc)) + ";";
                    }
                    else if (StructTyp[(int)poc - 1] == "L")
                    {
                        // LTOC writes "T" or "F".
                        cText = cText + Core.LTOC((bool)oSpojenie1.FIELDGET(poc)) + ";";
                    }
                    else
                    {
                        // lHlaseneTyp persists across all rows and columns, so an unknown type is
                        // reported at most once per export.
                        if (!lHlaseneTyp)
                        {
                            Util.OZT("Chyba", "Neznámy typ StructTyp[pocc]=" + StructTyp[(int)poc - 1]);
                            lHlaseneTyp = true;
                        }
                        cText = cText + ";";
                    }
                }
                cText = cText + "\r\n";

                oSpojenie1.Skip();
            }
            oSpojenie1.Close();

            // The .csv is written before Excel is started, so it stays on disk even if Excel
            // cannot start.
            Core.MemoWrit((string)(psubor + ".csv"), cText);

            // If Excel cannot be started, a message is shown and NIL is returned, leaving only the
            // .csv.
            oOtl = new OleAutoObject("Excel.Application");
            if (!oOtl.fInit)
            {
                Util.OZT("Start MS-Word", "Could not start EXCEL");
                return __Usual._NIL;
            }
            oWorkbooks = RT.IVarGet(oOtl, "Workbooks");
            RT.IVarPut(oOtl, "Visible", true);
            // The third argument of Workbooks.Open is ReadOnly, so the .csv is opened read-only
            // and then saved under the .xls name.
            oWorkbook = RT.Send(oWorkbooks, "open", psubor + ".csv", __Usual._NIL, true);

            // xlExcel8 = 56 (xls)
            RT.Send(RT.IVarGet(oOtl, "ActiveWorkBook"), "saveas", psubor + ".xls", 56, "", "", false, false);

            // SaveAs and Close both work on ActiveWorkBook, which here is the .csv just opened.
            RT.Send(RT.IVarGet(oOtl, "ActiveWorkBook"), "Close");
            // Excel is told to quit only when the Workbooks collection is empty after the close,
            // so it keeps running while other workbooks are open.
            if (RT.IVarGet(__Usual.ToObject(oWorkbooks), "count") == 0)
            {
                RT.Send(oOtl, "quit");
            }
            return __Usual._NIL;
        }
    }
}
