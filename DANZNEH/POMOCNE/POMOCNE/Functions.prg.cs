/*
 * Reads four numeric values from the koef row with skratka 'URO' and druh 'di' that matches the
 * year condition, and returns them in a four-element array. When pZmena is true it also shows them
 * in a DIALOG4, parses the edited text back and updates that row. If no row exists, it returns
 * zeros, or with pZmena inserts a zero row first. Every write runs through oShellOkno's StmtExec
 * and is followed by Rollback on failure or Commit on success. Null is returned on a select error,
 * a failed statement, or a cancelled dialog.
 */
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace POMOCNE
{
    public static partial class Functions
    {
        public static SQLConnection spojenie;
        public const string DEF_NEDOPLKONK = "v konkurze";
        public const string DEF_NEDOPLNEVYM = "nevymožiteľné";
        public const string DEF_NEDOPLVYM = "vymožiteľné";

        public static void ReservedSlotOne()
        {
        }

        public static void ReservedSlotTwo()
        {
        }

        [ClipperCallingConvention(new string[] { "pZmena", "pPocet" })]
        public static __Usual ZistiDiskontSadzbu(params __Usual[] args)
        {
            // Missing arguments become NIL, so a call with no arguments is the read-only path with
            // pPocet defaulting to 4.
            int argCount = args == null ? 0 : args.Length;
            __Usual pZmena = argCount < 1 ? __Usual._NIL : args[0];
            __Usual pPocet = argCount < 2 ? __Usual._NIL : args[1];

            string pSkratka;
            string cPdatum;
            string pString;
            SQLSelect cSel;
            object oDlg;
            __Float cPzakl = default, cPpodn = default, cPobyv = default, cPperc = default;
            __Array cVrat;

            pSkratka = "";
            cPdatum = "";
            pString = "";
            cVrat = new __Array();

            if (pPocet.IsNil)
            {
                pPocet = 4;
            }

            pSkratka = "select * from koef where " + Global.Functions.G_RokPodmienka + " and skratka='URO' and druh = 'di'";
            cSel = new SQLSelect(pSkratka, new __Usual(Global.Functions.oSpojenie1));
            cSel.Execute();

            // A false result from the error check ends the function with null before any row is
            // read.
            if (!DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(cSel)))
            {
                return (__Array)null;
            }

            // BoF and EoF both true means the select matched no row.
            if ((bool)cSel.BoF && (bool)cSel.EoF)
            {
                if (!pZmena)
                {
                    cPzakl = 0;
                    cPpodn = 0;
                    cPobyv = 0;
                    cPperc = 0;
                }
                else
                {
                    // Zalozime novy zaznam
                    cPdatum = (string)DialogUtils.Functions.ZistiTimeStamp();
                    // The new row gets a timestamp key and zeros in all numeric columns, so the
                    // dialog then starts from the zero values set at declaration.
                    pString = "insert into koef values ('" + cPdatum +
                              "','URO','di','diskontná sadzba',0,0,0,0,0,0,0,'','" + Global.Functions.G_ROK + "')";
                    // A failed insert is rolled back and null is returned without opening the
                    // dialog.
                    if (!(bool)RT.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", pString))
                    {
                        RT.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                        return (__Array)null;
                    }
                    RT.Send(new __Usual(Global.Functions.oShellOkno), "Commit");
                }
            }
            else
            {
                cPzakl = cSel.FIELDGET(FormFieldSymbols.BaseAmount);
                cPpodn = cSel.FIELDGET(FormFieldSymbols._ppodn);
                cPobyv = cSel.FIELDGET(FormFieldSymbols._pobyv);
                cPperc = cSel.FIELDGET(FormFieldSymbols._pperc);
            }

            cSel.Close();

            // The read-only path returns the values in the order pZakl, pPodn, pObyv, pPerc.
            if (!pZmena)
            {
                RT.AAdd(cVrat, cPzakl);
                RT.AAdd(cVrat, cPpodn);
                RT.AAdd(cVrat, cPobyv);
                RT.AAdd(cVrat, cPperc);
                return cVrat;
            }

            oDlg = new DIALOG4(new __Usual(Global.Functions.oShellOkno));
            // With pPocet 1 only the first value is passed to setValue; any other count passes all
            // four.
            if (pPocet == 1)
            {
                // Str with width 6 and 3 decimals, then AllTrim, turns 1.5 into "1.500".
                RT.Send(new __Usual(oDlg), "setValue", Core.AllTrim(RT.Str(cPzakl, 6, 3)));
            }
            else
            {
                RT.Send(new __Usual(oDlg), "setValue",
                    Core.AllTrim(RT.Str(cPzakl, 6, 3)),
                    Core.AllTrim(RT.Str(cPpodn, 6, 3)),
                    Core.AllTrim(RT.Str(cPobyv, 6, 3)),
                    Core.AllTrim(RT.Str(cPperc, 6, 3)));
            }
            RT.Send(new __Usual(oDlg), "show");

            // "_NAVRAT" in the first field signals that the dialog was left without saving.
            if (__Usual.__InexactEquals(RT.IVarGet(oDlg, "E_Dialog4_1"), "_NAVRAT"))
            {
                return (__Array)null;
            }

            cPzakl = RT.Val((string)RT.IVarGet(oDlg, "E_Dialog4_1"));
            cPpodn = RT.Val((string)RT.IVarGet(oDlg, "E_Dialog4_2"));
            cPobyv = RT.Val((string)RT.IVarGet(oDlg, "E_Dialog4_3"));
            cPperc = RT.Val((string)RT.IVarGet(oDlg, "E_Dialog4_4"));

            // StrTran swaps a comma decimal separator for a period in the SQL literal, so "1,250"
            // becomes 1.250.
            pString = "update KOEF set pZakl = " + RT.StrTran(Core.AllTrim(RT.Str(cPzakl, 6, 3)), ",", ".");
            // Only pPocet 4 updates the other three columns; any other count writes pZakl alone,
            // yet all four parsed values are still returned.
            if (pPocet == 4)
            {
                pString += ",pPodn = " + RT.StrTran(Core.AllTrim(RT.Str(cPpodn, 6, 3)), ",", ".");
                pString += ",pObyv = " + RT.StrTran(Core.AllTrim(RT.Str(cPobyv, 6, 3)), ",", ".");
                pString += ",pPerc = " + RT.StrTran(Core.AllTrim(RT.Str(cPperc, 6, 3)), ",", ".");
            }

            pString += " where " + Global.Functions.G_RokPodmienka + " and skratka='URO' and druh = 'di'";

            if (!(bool)RT.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", pString))
            {
                RT.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                return (__Array)null;
            }
            RT.Send(new __Usual(Global.Functions.oShellOkno), "Commit");
            // The returned array holds the values parsed from the dialog, in the same order as the
            // read-only path.
            RT.AAdd(cVrat, cPzakl);
            RT.AAdd(cVrat, cPpodn);
            RT.AAdd(cVrat, cPobyv);
            RT.AAdd(cVrat, cPperc);

            return cVrat;
        }
    }
}
