/*
 * Opens a window that lists accommodation fee records, or returns just the query behind it.
 * F_OpenPoplatokOkno fills in defaults for missing arguments and may first insert a new record,
 * then commits or rolls back on oShellOkno. It then asks the shell to refresh fees and builds a
 * SQLSelect, either from OpenPOplatokOknoSelect or from caller-supplied select text. When a window
 * is wanted, it asks F1_CaseFormat_ubytkap for one, binds the query, disables menu items according
 * to global flags and shows it. F1_CaseFormat_ubytkap dispatches on format name and action type,
 * choosing a version-specific shell message from G_VERSION. AccommodationControlIds holds integer
 * identifiers for the W_UBYT form's controls.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

namespace Accommodation
{
    public static partial class Functions
    {
        #region Global functions
        [ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "OpenOkno", "GoToRecno", "ViewBrowse", "prodcis1", "pEmptyPoplatok", "pselect" })]
        public static __Usual F_OpenPoplatokOkno([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
        {
            // A null argument array counts as zero arguments, and every position the caller did
            // not supply is read as NIL. Both cases then fall through to the defaults below.
            int count = e == null ? 0 : e.Length;
            var CelkovyPohlad = count >= 1 ? e[0] : __Usual._NIL;
            var pformat = count >= 2 ? e[1] : __Usual._NIL;
            var OpenOkno = count >= 3 ? e[2] : __Usual._NIL;
            var GoToRecno = count >= 4 ? e[3] : __Usual._NIL;
            var ViewBrowse = count >= 5 ? e[4] : __Usual._NIL;
            var prodcis1 = count >= 6 ? e[5] : __Usual._NIL;
            var pEmptyPoplatok = count >= 7 ? e[6] : __Usual._NIL;
            var pselect = count >= 8 ? e[7] : __Usual._NIL;

            try
            {
                string qqOsCislo;
                qqOsCislo = "";
                // Defaults when omitted: row 0, browse view, open a window, and the global
                // FORMATNAME as the format.
                if (prodcis1.IsNil)
                {
                    prodcis1 = 0;
                }

                if (ViewBrowse.IsNil)
                {
                    ViewBrowse = true;
                }

                if (OpenOkno.IsNil)
                {
                    OpenOkno = true;
                }

                if (pformat.IsNil)
                {
                    pformat = FORMATNAME;
                }

                // Overall versus per-person view comes from POMOCNE.Functions.CelkovyPohlad()
                // unless the caller passes it explicitly. The result is normalised to a plain true
                // or false.
                if (CelkovyPohlad.IsNil)
                {
                    if (POMOCNE.Functions.CelkovyPohlad())
                    {
                        CelkovyPohlad = true;
                    }
                    else
                    {
                        CelkovyPohlad = false;
                    }
                }

                // A new record is inserted only in the per-person view and only when
                // pEmptyPoplatok is explicitly true. The "insert" action returns a key string; a
                // blank or whitespace-only key means nothing was created, so the shell transaction
                // is rolled back and false is returned without opening anything.
                if (!(bool)CelkovyPohlad && !pEmptyPoplatok.IsNil && (bool)pEmptyPoplatok)
                {
                    qqOsCislo = (string)F1_CaseFormat_ubytkap(pformat, "insert");
                    if (Len(AllTrim(qqOsCislo)) == 0)
                    {
                        Send(oShellOkno, "Rollback");
                        return false;
                    }
                    else
                    {
                        Send(oShellOkno, "Commit");
                    }
                }

                // Shell-side refresh runs only while G_DANZNEHN is false. The overall view
                // refreshes fees with no argument, while the per-person view refreshes both fees
                // and documents for G_RODCIS.
                if (!G_DANZNEHN)
                {
                    if ((bool)CelkovyPohlad)
                    {
                        Send(oShellOkno, "AktualizujPoplatok");
                    }
                    else
                    {
                        Send(oShellOkno, "AktualizujPoplatok", G_RODCIS);
                        Send(oShellOkno, "AktualizujDoklady", G_RODCIS);
                    }
                }

                SQLSelect sqlSelect;
                // Without pselect the query comes from OpenPOplatokOknoSelect, using the view,
                // format and row arguments. Otherwise the text is run directly on oSpojenie1, and
                // NIL is returned when ShowSelError_xide reports false.
                if (pselect.IsNil)
                {
                    sqlSelect = (SQLSelect)__Usual.ToObject(OpenPOplatokOknoSelect(CelkovyPohlad, pformat, prodcis1));
                }
                else
                {
                    sqlSelect = new SQLSelect(pselect, oSpojenie1);
                    sqlSelect.Execute();
                    if (ShowSelError_xide(false, false, sqlSelect) == false)
                    {
                        return __Usual._NIL;
                    }
                }

                // Window path: the format dispatcher creates the window, the query is attached
                // with USE, and a fixed size from G_POPL_SIZE and an origin of (1,1) are applied
                // before any menu changes.
                if ((bool)OpenOkno)
                {
                    object cokno = __Usual.ToObject(F1_CaseFormat_ubytkap(pformat, "init", sqlSelect));
                    Send(cokno, "USE", sqlSelect);
                    IVarPut(cokno, "Size", G_POPL_SIZE);
                    IVarPut(cokno, "Origin", new Point(1, 1));
                    if (PAR_CPREPOCET)
                    {
                    }
                    else
                    {
                        // Menu item 13444 is disabled whenever PAR_CPREPOCET is false.
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13444);
                    }

                    // The overall view always disables item 13419. Item 13420 stays enabled only
                    // when the first element of G_FORMAT_BEZ_ROK, uppercased, is OPATRUJ, JASLE,
                    // SKOLY or JEDALNE; for example "skoly" matches, "SKOLA" does not.
                    if ((bool)CelkovyPohlad)
                    {
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13419);
                        if (__StringEquals((string)Upper((string)G_FORMAT_BEZ_ROK[0]), "OPATRUJ") || __StringEquals((string)Upper((string)G_FORMAT_BEZ_ROK[0]), "JASLE") || __StringEquals((string)Upper((string)G_FORMAT_BEZ_ROK[0]), "SKOLY") || __StringEquals((string)Upper((string)G_FORMAT_BEZ_ROK[0]), "JEDALNE"))
                        {
                        }
                        else
                        {
                            Send(IVarGet(cokno, "Menu"), "DisableItem", 13420);
                        }
                    }

                    // Either read-only mode, or G_DANZNEHN with G_ROZDEL zero and both conditions
                    // empty, disables the listed items. This runs after the view-based block, so
                    // an item enabled above can still be disabled here.
                    if (G_IbaCitanie || (G_ROZDEL == 0 && G_DANZNEHN && Empty(G_PODMIENKA) && Empty(G_PODMIENKAP)))
                    {
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13420);
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13419);
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13427);
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13428);
                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13444);
                        // Item 13447 stays enabled for the "Dralatix" version even in this
                        // restricted case.
                        if (G_VERSION != "Dralatix")
                        {
                            Send(IVarGet(cokno, "Menu"), "DisableItem", 13447);
                        }

                        Send(IVarGet(cokno, "Menu"), "DisableItem", 13448);
                    }

                    // ViewBrowse chooses the initial layout: true gives the browse grid and false
                    // the single-record form.
                    if ((bool)ViewBrowse)
                    {
                        Send(cokno, "ViewAs", FormFieldSymbols._browseview);
                    }
                    else
                    {
                        Send(cokno, "ViewAs", FormFieldSymbols._formview);
                    }

                    // The window is shown before StavRiadok is sent, and the window object itself,
                    // wrapped in a __Usual, is returned.
                    Send(cokno, "show");
                    Send(cokno, "StavRiadok");
                    return new __Usual(cokno);
                }

                // With OpenOkno false no window is created and the caller receives the executed
                // SQLSelect instead.
                return sqlSelect;
            }
            finally
            {
                // The finally block writes the defaulted values back into the caller's array, but
                // only for positions the caller actually supplied. Positions 4, 7 and 8 are not
                // written back.
                if (count >= 1){ e[0] = CelkovyPohlad; }
                if (count >= 2){ e[1] = pformat; }
                if (count >= 3){ e[2] = OpenOkno; }
                if (count >= 5){ e[4] = ViewBrowse; }
                if (count >= 6){ e[5] = prodcis1; }
            }
        }

        [ClipperCallingConvention(new string[] { "pformat", "pTyp", "DbSelect", "dbakt" })]
        public static __Usual F1_CaseFormat_ubytkap([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
        {
            // cokno stays null unless the "init" branch assigns it, and it is returned only for
            // "init".
            object cokno = null;
            int count = e == null ? 0 : e.Length;
            var pformat = count >= 1 ? e[0] : __Usual._NIL;
            var pTyp = count >= 2 ? e[1] : __Usual._NIL;
            var DbSelect = count >= 3 ? e[2] : __Usual._NIL;
            var DbAkt = count >= 4 ? e[3] : __Usual._NIL;

            try
            {
                string result;
                result = "";
                // Logs the requested format and action type through debugwrite before any dispatch
                // happens.
                debugwrite(__Usual._NIL, "PREVOD_ROKU", "Podprogramy Rozcoj ", "FUNCTION F1_Case Format", (__Usual)"Format:" + pformat + " typ:" + pTyp);
                // Strips a four-character suffix when "20" occurs anywhere in the last four
                // characters. For example, "UBYTKAP2024" gives Right "2024", At returns 1, and the
                // format becomes "UBYTKAP".
                if ((long)At("20", Right((string)pformat, 4)) != 0)
                {
                    pformat = SubStr3((string)pformat, 1, checked(Len(pformat) - 4));
                }

                // Only the UBYTKAP format is recognised. Any other name, after suffix stripping,
                // goes to the warning branch below.
                if (pformat == "UBYTKAP")
                {
                    // Action names are compared with inexact equality. Within each action, two
                    // specific G_VERSION values route to their own shell messages and every other
                    // version uses WUbyt() or InsUbyt().
                    if (__Usual.__InexactEquals(pTyp, "init"))
                    {
                        if (__StringEquals(G_VERSION, "Dratadex"))
                        {
                            cokno = __Usual.ToObject(Send(oShellOkno, "W_UbytDratadex"));
                        }
                        else
                        {
                            if (__StringEquals(G_VERSION, "Solvitro"))
                            {
                                cokno = __Usual.ToObject(Send(oShellOkno, "W_UbytRohoznik"));
                            }
                            else
                            {
                                cokno = __Usual.ToObject(WUbyt());
                            }
                        }
                    }
                    else
                    {
                        // "insert" yields a key string. F_OpenPoplatokOkno treats a blank result
                        // as failure and rolls back.
                        if (__Usual.__InexactEquals(pTyp, "insert"))
                        {
                            if (__StringEquals(G_VERSION, "Dratadex"))
                            {
                                result = (string)Send(oShellOkno, "InsUbytDratadex");
                            }
                            else
                            {
                                if (__StringEquals(G_VERSION, "Solvitro"))
                                {
                                    result = (string)Send(oShellOkno, "InsUbytRohoznik");
                                }
                                else
                                {
                                    result = (string)InsUbyt();
                                }
                            }
                        }
                        else
                        {
                            // "napln" and "update" are sent to the supplied DbSelect object with
                            // DbAkt as the argument. They produce no return value.
                            if (__Usual.__InexactEquals(pTyp, "napln"))
                            {
                                Send(DbSelect, "Naplnubyt", DbAkt);
                            }
                            else
                            {
                                if (__Usual.__InexactEquals(pTyp, "update"))
                                {
                                    Send(DbSelect, "Updubyt", DbAkt);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An unrecognised format raises a shell warning naming the format and returns
                    // NIL.
                    Send(oShellOkno, "WarningMessage", pformat, "Neexistuje v OpenPoplatokOkno");
                    return __Usual._NIL;
                }

                // The return value depends on the action: the window for "init", the key string
                // for "insert", and NIL for everything else, including unknown action types.
                if (__Usual.__InexactEquals(pTyp, "init"))
                {
                    return new __Usual(cokno);
                }

                if (__Usual.__InexactEquals(pTyp, "insert"))
                {
                    return result;
                }

                if (__Usual.__InexactEquals(pTyp, "napln") || __Usual.__InexactEquals(pTyp, "update"))
                {
                    return __Usual._NIL;
                }

                return __Usual._NIL;
            }
            finally
            {
                // The possibly suffix-stripped format is written back into the argument array when
                // it was supplied.
                if (count >= 1){ e[0] = pformat; }
            }
        }

        #endregion

    }

    /// <summary>
    /// Each of the 47 constants maps one W_UBYT control name to an integer, and together they cover
    /// every value from 100 to 146 exactly once.
    /// </summary>
    internal static class AccommodationControlIds
    {
        internal const int W_UBYT_CISKON = 112;
        internal const int W_UBYT_EP_DAN = 145;
        internal const int W_UBYT_ESPOLU = 141;
        internal const int W_UBYT_EUHRP_DAN = 143;
        internal const int W_UBYT_FIXEDTEXT10 = 120;
        internal const int W_UBYT_FIXEDTEXT11 = 121;
        internal const int W_UBYT_FIXEDTEXT12 = 122;
        internal const int W_UBYT_FIXEDTEXT14 = 123;
        internal const int W_UBYT_FIXEDTEXT15 = 124;
        internal const int W_UBYT_FIXEDTEXT16 = 125;
        internal const int W_UBYT_FIXEDTEXT20 = 134;
        internal const int W_UBYT_FIXEDTEXT21 = 136;
        internal const int W_UBYT_GROUPBOX1 = 119;
        internal const int W_UBYT_GROUPBOX2 = 126;
        internal const int W_UBYT_GROUPBOX4 = 127;
        internal const int W_UBYT_GROUPBOX5 = 128;
        internal const int W_UBYT_KOREKCIA = 146;
        internal const int W_UBYT_KS = 108;
        internal const int W_UBYT_P_DAN = 131;
        internal const int W_UBYT_POKUTY = 132;
        internal const int W_UBYT_POZN = 118;
        internal const int W_UBYT_PRAV = 109;
        internal const int W_UBYT_PRIEZVISKO = 107;
        internal const int W_UBYT_RODCIS = 105;
        internal const int W_UBYT_RODCIS1 = 106;
        internal const int W_UBYT_SADZBA = 116;
        internal const int W_UBYT_SC_KS = 100;
        internal const int W_UBYT_SC_NAZOV = 102;
        internal const int W_UBYT_SC_RODCIS = 101;
        internal const int W_UBYT_SC_SADZBA = 104;
        internal const int W_UBYT_SC_SALDO1 = 130;
        internal const int W_UBYT_SC_UBYTKAP = 103;
        internal const int W_UBYT_SPLATNOST = 114;
        internal const int W_UBYT_SPOLU = 135;
        internal const int W_UBYT_TXTEP_DAN = 144;
        internal const int W_UBYT_TXTESPOLU = 140;
        internal const int W_UBYT_TXTEUHRP_DAN = 142;
        internal const int W_UBYT_TYP = 110;
        internal const int W_UBYT_UBYTKAP = 115;
        internal const int W_UBYT_UHRP_DAN = 133;
        internal const int W_UBYT_UHRPOK = 137;
        internal const int W_UBYT_ULAVA = 117;
        internal const int W_UBYT_ZARIADENIE = 111;
        internal const int W_UBYT_ZIADULAV = 113;
        internal const int W_UBYT_ZNAK20 = 129;
        internal const int W_UBYT_ZVYSP_DAN = 139;
        internal const int W_UBYT_ZVYSPOK = 138;
    }
}
