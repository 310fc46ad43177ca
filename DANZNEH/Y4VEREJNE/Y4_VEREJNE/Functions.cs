/*
 * Opens the list window for Poplatok records in a given report format, or only builds its SQL
 * select, through one Clipper-style function that takes its arguments by position.
 * F_OpenPoplatokOkno reads each argument through GetArgument, gives missing ones defaults, and may
 * first run the format's insert step, committing or rolling back on the shared shell window
 * oShellOkno. Unless G_DANZNEHN is set, it asks that shell to refresh the data, then runs a query
 * supplied by the caller or builds the standard one. When a window is wanted, the format's init
 * step creates it, binds the select, sizes and places it, disables menu items according to global
 * flags and shows it.
 */
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using XSharp.VO;

using static XSharp.RT.Functions;

#pragma warning disable 1591

namespace Y4_VEREJNE
{
    /// <summary>
    /// The Functions class.
    /// </summary>
    public static partial class Functions
    {
        /// <summary>
        /// The order of these names fixes the indexes read below, so inserting a name before the
        /// end would shift every later GetArgument index; index 3 is not read by this body.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "OpenOkno", "GoToRecno", "ViewBrowse", "prodcis1", "pEmptyPoplatok", "pselect" })]
        public static __Usual F_OpenPoplatokOkno(params __Usual[] args)
        {
            // Arguments the caller leaves out arrive as NIL, so each one is fetched by index
            // rather than read from args directly.
            __Usual celkovyPohlad = GetArgument(args, 0);
            __Usual pFormat = GetArgument(args, 1);
            __Usual openOkno = GetArgument(args, 2);
            __Usual viewBrowse = GetArgument(args, 4);
            __Usual prodcis1 = GetArgument(args, 5);
            __Usual pEmptyPoplatok = GetArgument(args, 6);
            __Usual pselect = GetArgument(args, 7);

            string cFormReport = "";
            VO.SQLSelect oSqlSel;
            object oOknoSql;

            if (IsNil(prodcis1))
            {
                prodcis1 = 0;
            }
            if (IsNil(viewBrowse))
            {
                viewBrowse = true;
            }
            if (IsNil(openOkno))
            {
                openOkno = true;
            }
            if (IsNil(pFormat))
            {
                pFormat = Global.Functions.FORMATNAME;
            }
            // With no explicit value, the mode comes from POMOCNE.Functions.CelkovyPohlad() and is
            // stored as a plain logic value, so the later casts to bool always see true or false.
            if (IsNil(celkovyPohlad))
            {
                if (POMOCNE.Functions.CelkovyPohlad())
                {
                    celkovyPohlad = true;
                }
                else
                {
                    celkovyPohlad = false;
                }
            }
            // The || and && short-circuit means pEmptyPoplatok is cast to bool only after it is
            // known not to be NIL; this step runs only in the single-record view.
            if (!(bool)celkovyPohlad && !IsNil(pEmptyPoplatok) && (bool)pEmptyPoplatok)
            {
                // The format's insert handler must return a string; an all-blank result, for
                // example "   ", trims to length 0 and undoes the shell's pending work before
                // anything is opened.
                cFormReport = (string)F2_CaseFormat(pFormat, "insert");
                if (Len(XSharp.Core.Functions.AllTrim(cFormReport)) == 0)
                {
                    Send(Global.Functions.oShellOkno, "Rollback");
                    return false;
                }
                Send(Global.Functions.oShellOkno, "Commit");
            }

            // In the full view the shell refreshes all fees; otherwise it refreshes the fees and
            // documents for G_RODCIS only, and both refreshes run before the select is built so it
            // reads current data.
            if (!Global.Functions.G_DANZNEHN)
            {
                if ((bool)celkovyPohlad)
                {
                    Send(Global.Functions.oShellOkno, "AktualizujPoplatok");
                }
                else
                {
                    Send(Global.Functions.oShellOkno, "AktualizujPoplatok", Global.Functions.G_RODCIS);
                    Send(Global.Functions.oShellOkno, "AktualizujDoklady", Global.Functions.G_RODCIS);
                }
            }

            if (IsNil(pselect))
            {
                // The standard query depends on the view mode, the format and prodcis1, which
                // defaults to 0 when not given.
                oSqlSel = (VO.SQLSelect)__Usual.ToObject(UTILDZN.Functions.OpenPOplatokOknoSelect(celkovyPohlad, pFormat, prodcis1));
            }
            else
            {
                // A caller-supplied statement runs on the shared connection oSpojenie1 and is
                // executed at once, unlike the standard select, whose execution is left to
                // OpenPOplatokOknoSelect.
                oSqlSel = new VO.SQLSelect(pselect, Global.Functions.oSpojenie1);
                oSqlSel.Execute();
                // When ShowSelError_xide returns false, the function stops and returns NIL, so no
                // window is created over a failed query.
                if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSqlSel))
                {
                    return __Usual._NIL;
                }
            }

            if ((bool)openOkno)
            {
                // The format's init handler receives the select and must return the window object;
                // that window then gets the same select through USE.
                oOknoSql = __Usual.ToObject(F2_CaseFormat(pFormat, "init", oSqlSel));
                Send(oOknoSql, "USE", oSqlSel);
                IVarPut(oOknoSql, "Size", Global.Functions.G_POPL_SIZE);
                // The origin is fixed at (1,1) and the size comes from G_POPL_SIZE, so every
                // window opened here starts in the same place.
                IVarPut(oOknoSql, "Origin", new VO.Point(1, 1));
                // Menu items are disabled by their numeric IDs; later blocks can disable the same
                // ID again, which has no further effect.
                if (!Global.Functions.PAR_CPREPOCET)
                {
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13444);
                }
                if ((bool)celkovyPohlad)
                {
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13419);
                    // Only the first element of G_FORMAT_BEZ_ROK is compared, in upper case; item
                    // 13420 stays enabled for the four listed names and is disabled for any other.
                    string formatBezRoku = XSharp.Core.Functions.Upper((string)Global.Functions.G_FORMAT_BEZ_ROK[0]);
                    if (formatBezRoku != "OPATRUJ" && formatBezRoku != "JASLE" && formatBezRoku != "SKOLY" && formatBezRoku != "JEDALNE")
                    {
                        Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13420);
                    }
                }
                // Read-only mode, or a G_DANZNEHN setup with G_ROZDEL equal to 0 and both
                // conditions empty, disables the whole group of editing items, including 13420
                // even where the block above left it on.
                if (Global.Functions.G_IbaCitanie || (Global.Functions.G_ROZDEL == 0 && Global.Functions.G_DANZNEHN && Empty(Global.Functions.G_PODMIENKA) && Empty(Global.Functions.G_PODMIENKAP)))
                {
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13420);
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13419);
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13427);
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13428);
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13444);
                    // Item 13447 stays enabled only when G_VERSION equals this exact string; the
                    // comparison is case-sensitive.
                    if (Global.Functions.G_VERSION != "Dralatix")
                    {
                        Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13447);
                    }
                    Send(IVarGet(oOknoSql, "Menu"), "DisableItem", 13448);
                }
                // viewBrowse defaults to true, so the window opens as a table unless the caller
                // passes false for a single-record form.
                if ((bool)viewBrowse)
                {
                    Send(oOknoSql, "ViewAs", new __Symbol("BROWSEVIEW"));
                }
                else
                {
                    Send(oOknoSql, "ViewAs", new __Symbol("FORMVIEW"));
                }
                // StavRiadok is sent after show, so it acts on a window that is already displayed.
                Send(oOknoSql, "show");
                Send(oOknoSql, "StavRiadok");
                return new __Usual(oOknoSql);
            }
            // With openOkno false, the caller gets the select object and no window is created or
            // shown.
            return oSqlSel;
        }

        /// <summary>
        /// Returns NIL for a null array or an index past the end, for example index 7 when only
        /// three arguments were passed.
        /// </summary>
        private static __Usual GetArgument(__Usual[] args, int index)
        {
            if (args == null || args.Length <= index)
            {
                return __Usual._NIL;
            }
            return args[index];
        }
    }

    /// <summary>
    /// Integer constants named after controls of a w_verej form, with values from 100 to 185 that
    /// are not listed in numeric order.
    /// </summary>
    internal static class PublicFormIds
    {
        internal const int w_verej_btnzobrazprilohy = 178;
        internal const int w_verej_casPodania = 172;
        internal const int w_verej_celkom = 160;
        internal const int w_verej_ciskoN = 103;
        internal const int w_verej_dat_roz = 107;
        internal const int w_verej_datumdo = 116;
        internal const int w_verej_datumNotifikacie = 176;
        internal const int w_verej_datumOD = 115;
        internal const int w_verej_datumPodania = 173;
        internal const int w_verej_datumPrevzatia = 177;
        internal const int w_verej_dni = 117;
        internal const int w_verej_druh = 113;
        internal const int w_verej_fixedText17 = 145;
        internal const int w_verej_fixedText18 = 146;
        internal const int w_verej_fixedText20 = 147;
        internal const int w_verej_fixedText21 = 148;
        internal const int w_verej_fixedText22 = 149;
        internal const int w_verej_fixedText24 = 155;
        internal const int w_verej_fixedText25 = 156;
        internal const int w_verej_fixedText26 = 152;
        internal const int w_verej_fixedText27 = 158;
        internal const int w_verej_formaVystupu = 171;
        internal const int w_verej_fyz_ma_dat = 123;
        internal const int w_verej_fyz_sadzba = 122;
        internal const int w_verej_groupBox1 = 144;
        internal const int w_verej_groupBox2 = 150;
        internal const int w_verej_groupBox4 = 151;
        internal const int w_verej_groupBox5 = 164;
        internal const int w_verej_groupBox6 = 153;
        internal const int w_verej_groupUPVS = 174;
        internal const int w_verej_id_UPVS = 168;
        internal const int w_verej_korekcia = 124;
        internal const int w_verej_ks = 166;
        internal const int w_verej_ma_dat = 120;
        internal const int w_verej_p_dan = 143;
        internal const int w_verej_perc = 125;
        internal const int w_verej_pocetPrilOH = 175;
        internal const int w_verej_pokuty = 159;
        internal const int w_verej_popis = 114;
        internal const int w_verej_popis_WS = 167;
        internal const int w_verej_pozn = 128;
        internal const int w_verej_prav = 154;
        internal const int w_verej_priezvisko = 102;
        internal const int w_verej_r_z = 106;
        internal const int w_verej_rodCis = 101;
        internal const int w_verej_rodCis1 = 100;
        internal const int w_verej_sadzba = 119;
        internal const int w_verej_sC_dat_roz = 130;
        internal const int w_verej_sC_dni = 139;
        internal const int w_verej_sC_do1 = 136;
        internal const int w_verej_sC_ks = 165;
        internal const int w_verej_sC_kto = 132;
        internal const int w_verej_sC_ma_dat = 138;
        internal const int w_verej_sC_nazov = 131;
        internal const int w_verej_sC_od = 135;
        internal const int w_verej_sC_pozn = 141;
        internal const int w_verej_sC_r_z = 129;
        internal const int w_verej_sC_rodCis = 142;
        internal const int w_verej_sC_sadzba = 137;
        internal const int w_verej_sC_saldo = 140;
        internal const int w_verej_sC_umistnenie = 133;
        internal const int w_verej_sC_vymera = 134;
        internal const int w_verej_splatnosT = 109;
        internal const int w_verej_spolu = 127;
        internal const int w_verej_spZ = 112;
        internal const int w_verej_txtcasPodania = 184;
        internal const int w_verej_txtdatumNotifikacie = 182;
        internal const int w_verej_txtdatumPodania = 185;
        internal const int w_verej_txtdatumPrevzatia = 183;
        internal const int w_verej_txtformaVystupu = 181;
        internal const int w_verej_txtid_UPVS = 169;
        internal const int w_verej_txtpocetPrilOH = 180;
        internal const int w_verej_txttyp_WS = 179;
        internal const int w_verej_typ_WS = 170;
        internal const int w_verej_uhrp_dan = 157;
        internal const int w_verej_uhrpok = 161;
        internal const int w_verej_ulava = 126;
        internal const int w_verej_umiestnenie = 111;
        internal const int w_verej_vymera = 118;
        internal const int w_verej_vymera1 = 121;
        internal const int w_verej_vyuzitie = 110;
        internal const int w_verej_ziadost = 108;
        internal const int w_verej_zrusenie = 105;
        internal const int w_verej_ztp = 104;
        internal const int w_verej_zvysp_dan = 163;
        internal const int w_verej_zvyspok = 162;
    }
}
