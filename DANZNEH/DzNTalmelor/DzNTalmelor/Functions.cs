/*
 * Routes a print request by its process type and assembles HRM command text. Print compares
 * TemplateProcessType against four codes and calls the matching routine. HRMRead loads the command
 * file named in the parameters, optionally prepends a shared file named in its header, and leaves
 * the result in CommandText for later steps.
 */
using System;
using System.IO;
using XSharp;

namespace DzNTalmelor
{
    public static class Functions
    {
        public static __Usual Print(PrintParameters printParameters)
        {
            // Matching is exact and case-sensitive, which works because the PrintParameters
            // constructor uppercases the type; an unknown type calls nothing and still returns
            // NIL.
            if (printParameters.TemplateProcessType == "HRH")
            {
                PrintHRH(printParameters);
            }
            else if (printParameters.TemplateProcessType == "HRM")
            {
                PrintHRM(printParameters);
            }
            else if (printParameters.TemplateProcessType == "HRZ")
            {
                PrintHRZ(printParameters);
            }
            else if (printParameters.TemplateProcessType == "TXT")
            {
                PrintTXT(printParameters);
            }

            return __Usual._NIL;
        }

        public static __Usual PrintHRM(PrintParameters printParameters)
        {
            return __Usual._NIL;
        }

        public static __Usual PrintHRH(PrintParameters printParameters)
        {
            return __Usual._NIL;
        }

        public static __Usual PrintHRZ(PrintParameters printParameters)
        {
            return __Usual._NIL;
        }

        public static __Usual PrintTXT(PrintParameters printParameters)
        {
            return __Usual._NIL;
        }

        public static __Usual HRMRead(PrintParameters printParameters)
        {
            string cText, cHead;
            string cFileName, cContent;
            uint nPos;

            cText = XSharp.Core.Functions.MemoRead(printParameters.CommandFilePath);

            cHead = XSharp.Core.Functions.Left(cText, 60); // V prvom riadku suboru maxDlzka 60 znakov - 1 riadok
            if (XSharp.Core.Functions.Left(cHead, 2) == "[[")
            {
                // X# positions are 1-based and the search covers only the first 60 characters, so
                // a closing marker further into the file counts as missing and raises the
                // exception.
                nPos = XSharp.Core.Functions.At("]]", cHead);
                if (nPos == 0)
                {
                    throw new Exception("Chybne zadané spoločné hrm ([[xxxxx]]).");
                }

                // Takes the name between the brackets: for "[[BASE]]" the marker sits at 7, so
                // SubStr3 starts at 3 and takes 4 characters, giving "BASE".
                cHead = XSharp.Core.Functions.SubStr3(cHead, 3, nPos - 3);
                cFileName = Path.Combine(Global.Functions.G_TalmelorVzor, cHead);

                if (File.Exists(cFileName))
                {
                    // The shared text goes first, separated by CRLF, and the header line stays in
                    // the result; a missing shared file is skipped without error.
                    cContent = XSharp.Core.Functions.MemoRead(cFileName);
                    cText = cContent + "\r\n" + cText;
                }
            }

            printParameters.CommandText = cText;

            return __Usual._NIL;
        }
    }
}
