/*
 * Provides shell-level entry points: two window factories that refresh shared lookup data before
 * building their windows, small edition and info helpers, a per-record count of person-days, and
 * the routine that prepares and opens the fee window. All of them work through the shared shell
 * object oShellOkno and the settings in Global.Functions, so the shell must exist before any of
 * them is called. F_OpenPoplatokOkno can first insert a fee, committing or rolling back. It then
 * refreshes fee data and builds or runs a query, and either shows a window over that query or
 * hands the query back.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;


namespace Z23_pelnevik
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual W_Verej(params __Usual[] args)
        {
            // Coefficients and NaplnCisVerej are loaded before the window is constructed, so the
            // new window starts with refreshed data; W_Verejne repeats the same preparation for
            // its own window class.
            RT.Send(Global.Functions.oShellOkno, "NaplnKoef", "VER", __Usual._NIL, true);
            UTILDZN.Functions.NaplnCisVerej();
            return new W_Verej(Global.Functions.oShellOkno);
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual W_Verejne(params __Usual[] args)
        {
            RT.Send(Global.Functions.oShellOkno, "NaplnKoef", "VER", __Usual._NIL, true);
            UTILDZN.Functions.NaplnCisVerej();
            return new W_Verejne(Global.Functions.oShellOkno);
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual _KontrolaVerzie(params __Usual[] args)
        {
            // Returns one fixed comma-separated string of edition names, not an array, so callers
            // must split it themselves if they need the parts.
            return "Lorvatra,Prinomex,Belbelor,Pelnevel,Veldetia,Elnovo,Melvetro,Zemné";
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnInfo(params __Usual[] args)
        {
            string cText;
            cText = "";
            // The info text gains a line only in the Veldetia edition; in every other edition it
            // stays empty.
            if (RT.__StringEquals(Global.Functions.G_VERSION, "Veldetia"))
            {
                cText += "Stočné - zápis faktúry \r\n";
            }
            return cText;
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual FillPayments(params __Usual[] args)
        {
            // Ignores every argument and returns NIL without doing any work.
            return __Usual._NIL;
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "ptmst" })]
        public static __Usual ZistiPocetOsoboDni(params __Usual[] args)
        {
            // The parameter is optional; with no argument it becomes NIL and is used as is.
            __Usual ptmst = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            // Doubling single quotes stops a string key from closing the quoted literal in the
            // WHERE clause built below; non-string values pass through unchanged.
            __Usual tmst = RT.IsString(ptmst) ? (__Usual)((string)ptmst).Replace("'", "''") : ptmst;
            __Array aOd, aDo;
            int nPocetOsDni, nPocetOsob;
            // Start and end dates come from two separate queries with the same filter; the loop
            // assumes both arrays have the same length and row order.
            aOd = (__Array)UTILDZN.Functions.SelectPole("odpady_zoznam" + Global.Functions.G_ROK, "datumod1", "vla_tmst='" + tmst + "'");
            aDo = (__Array)UTILDZN.Functions.SelectPole("odpady_zoznam" + Global.Functions.G_ROK, "datumdo1", "vla_tmst='" + tmst + "'");
            nPocetOsDni = 0;
            nPocetOsob = 0;
            for (int i = 0; i < aOd.Length; i++)
            {
                // A row missing either date is skipped, adding neither days nor a person.
                if (!RT.Empty(aOd[i]) && !RT.Empty(aDo[i]))
                {
                    // Days are counted inclusively: a start on the 1st and an end on the 3rd of
                    // the same month add 3 - 1 + 1 = 3.
                    nPocetOsDni += RT.CToD((string)aDo[i]) - RT.CToD((string)aOd[i]) + 1;
                    nPocetOsob += 1;
                }
            }
            // The result is a two-element array: total person-days first, then the number of rows
            // that had both dates.
            return new __Array(new __Usual[] { nPocetOsDni, nPocetOsob });
        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "OpenOkno", "GoToRecno", "ViewBrowse", "prodcis1", "pEmptyPoplatok", "pselect" })]
        public static __Usual F_OpenPoplatokOkno(params __Usual[] args)
        {
            // Arguments are positional; the fourth one is not read.
            int nArgs = args != null ? args.Length : 0;
            __Usual CelkovyPohlad = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual pformat = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual OpenOkno = nArgs >= 3 ? args[2] : __Usual._NIL;
            __Usual ViewBrowse = nArgs >= 5 ? args[4] : __Usual._NIL;
            __Usual prodcis1 = nArgs >= 6 ? args[5] : __Usual._NIL;
            __Usual pEmptyPoplatok = nArgs >= 7 ? args[6] : __Usual._NIL;
            __Usual pselect = nArgs >= 8 ? args[7] : __Usual._NIL;
            string cSelect;
            object F_POplatok;
            SQLSelect o_spec;

            cSelect = "";
            // Missing options get defaults: row number 0, browse view, open the window, the global
            // format name, and an overall view decided by CelkovyPohlad().
            if (RT.IsNil(prodcis1))
            {
                prodcis1 = 0;
            }
            if (RT.IsNil(ViewBrowse))
            {
                ViewBrowse = true;
            }
            if (RT.IsNil(OpenOkno))
            {
                OpenOkno = true;
            }
            if (RT.IsNil(pformat))
            {
                pformat = Global.Functions.FORMATNAME;
            }
            if (RT.IsNil(CelkovyPohlad))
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
            // A new fee is inserted first only in the per-person view with pEmptyPoplatok true. If
            // the insert yields a blank result, the shell transaction is rolled back and false is
            // returned before any window opens; otherwise it is committed.
            if (!(bool)CelkovyPohlad && !RT.IsNil(pEmptyPoplatok) && (bool)pEmptyPoplatok)
            {
                cSelect = (string)F2_CaseFormat(pformat, "insert");
                if (string.IsNullOrEmpty(Core.AllTrim(cSelect)))
                {
                    RT.Send(Global.Functions.oShellOkno, "Rollback");
                    return false;
                }
                RT.Send(Global.Functions.oShellOkno, "Commit");
            }
            // Fee data is refreshed unless G_DANZNEHN is set: all of it in the overall view, or
            // only fees and documents for the current G_RODCIS otherwise.
            if (!Global.Functions.G_DANZNEHN)
            {
                if ((bool)CelkovyPohlad)
                {
                    RT.Send(Global.Functions.oShellOkno, "AktualizujPoplatok");
                }
                else
                {
                    RT.Send(Global.Functions.oShellOkno, "AktualizujPoplatok", Global.Functions.G_RODCIS);
                    RT.Send(Global.Functions.oShellOkno, "AktualizujDoklady", Global.Functions.G_RODCIS);
                }
            }
            // Without a custom query the standard one is built from view, format and prodcis1. A
            // custom query runs on oSpojenie1, and if ShowSelError_xide reports failure the
            // function returns NIL and opens no window.
            if (RT.IsNil(pselect))
            {
                o_spec = (SQLSelect)__Usual.ToObject(UTILDZN.Functions.OpenPOplatokOknoSelect(CelkovyPohlad, pformat, prodcis1));
            }
            else
            {
                o_spec = new SQLSelect(pselect, Global.Functions.oSpojenie1);
                o_spec.Execute();
                if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, o_spec))
                {
                    return __Usual._NIL;
                }
            }

            if ((bool)OpenOkno)
            {
                // The window is created through the format dispatcher with the query, then bound
                // to it, sized from G_POPL_SIZE and placed at the top left.
                F_POplatok = __Usual.ToObject(F2_CaseFormat(pformat, "init", o_spec));
                RT.Send(F_POplatok, "USE", o_spec);
                RT.IVarPut(F_POplatok, "Size", Global.Functions.G_POPL_SIZE);
                RT.IVarPut(F_POplatok, "Origin", new Point(1, 1));
                if (!Global.Functions.PAR_CPREPOCET)
                {
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13444);           // prepocet
                }

                if ((bool)CelkovyPohlad)
                {
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13419);           // save do suboru *.TXT
                    // In the overall view, fee editing stays enabled only when the first
                    // G_FORMAT_BEZ_ROK entry, upper-cased, matches one of the four listed names.
                    if (!(RT.__StringEquals(Core.Upper((string)Global.Functions.G_FORMAT_BEZ_ROK[0]), "OPATRUJ") ||
                        RT.__StringEquals(Core.Upper((string)Global.Functions.G_FORMAT_BEZ_ROK[0]), "JASLE") ||
                        RT.__StringEquals(Core.Upper((string)Global.Functions.G_FORMAT_BEZ_ROK[0]), "SKOLY") || RT.__StringEquals(Core.Upper((string)Global.Functions.G_FORMAT_BEZ_ROK[0]), "JEDALNE")))
                    {
                        RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13420);           // upravit poplatok
                    }
                }
                // Read-only mode, or no split together with G_DANZNEHN and both condition strings
                // empty, disables the editing, export and recalculation items; the check item
                // stays enabled only in the Dralatix edition.
                if (Global.Functions.G_IbaCitanie || (Global.Functions.G_ROZDEL == 0 && Global.Functions.G_DANZNEHN && RT.Empty(Global.Functions.G_PODMIENKA) && RT.Empty(Global.Functions.G_PODMIENKAP)))
                {
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13420);           // upravit poplatok
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13419);           // save do suboru *.TXT
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13427);
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13428);
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13444);           // prepocet
                    if (Global.Functions.G_VERSION != "Dralatix")
                    {
                        RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13447);           // kontrola
                    }
                    RT.Send(RT.IVarGet(F_POplatok, "Menu"), "DisableItem", 13448);           //  suhrn pre manualne spovedome
                }

                if ((bool)ViewBrowse)
                {
                    RT.Send(F_POplatok, "ViewAs", FormControlSymbols._browseview);
                }
                else
                {
                    RT.Send(F_POplatok, "ViewAs", FormControlSymbols._formview);
                }

                RT.Send(F_POplatok, "show");

                // StavRiadok is sent after show, so it acts on a window that is already visible.
                RT.Send(F_POplatok, "StavRiadok");
                return new __Usual(F_POplatok);
            }
            else
            {
                // With OpenOkno false the caller gets the executed query instead of a window.
                return o_spec;
            }
        }
    }
}
