/*
 * Opens payer object windows (buildings, land, flats, vehicles, dogs) over SQL queries, loads
 * coefficient rows from the koef table, flips the sign of an object's rodcis, and fills an
 * overview dialog with one query per object kind. Each query string is built from Globals state
 * (FORMATNAME, G_RODCIS, TaltavoFilter, SQL_BYORDER, year condition), run by OpenQuery on the
 * shared connection and checked by QuerySucceeded before use. Writes go through late-bound
 * messages to the shell window (StmtExec, then Commit or Rollback). Several paths reset shared
 * globals on the way out, for example TaltavoFilter cleared and FORMATNAME set back to "EVIDPOPL".
 */
using System;
using XSharp;
using Globals = Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;

namespace TaxForms
{
    public static class Functions
    {
        /// <summary>
        /// The IDA_ and IDM_ constants carry the same name string; the integer constants below are
        /// distinct item IDs tied to that name.
        /// </summary>
        public const string IDA_ContextPozemky = "ContextPozemky";
        public const string IDM_ContextPozemky = "ContextPozemky";
        public const int IDM_ContextPozemky_Doplnkové_parcely_Filter_ID = 14390;
        public const int IDM_ContextPozemky_Doplnkové_parcely_ID = 14386;
        public const int IDM_ContextPozemky_Doplnkové_parcely_Pridaj_ID = 14387;
        public const int IDM_ContextPozemky_Doplnkové_parcely_Uprav_ID = 14388;
        public const int IDM_ContextPozemky_Doplnkové_parcely_Vymaž_ID = 14389;

        public static string Ciselnik = "";

        // Parameters: pParcela, pCisku, pRodcis
        public static __Usual OverKatUzemieNM(params __Usual[] args)
        {
            // No argument is read; the call only shows a message box and yields NIL.
            Util.OZT("OverKatUzemieNM", "Nie je zapojené");
            return __Usual._NIL;
        }

        // Parameters: pParcela, pCisku, pRodcis
        public static __Usual OverKatUzemieIxrelia(params __Usual[] args)
        {
            return __Usual._NIL;
        }

        // Parameters: CelkovyPohlad, pformat, OpenOkno, GoToRecno, ViewBrowse, prodcis1
        public static __Usual SP4_OpenObjekt(params __Usual[] args)
        {
            // Argument returns NIL for positions past the end of args, so shorter calls fall
            // through to the defaults set below.
            __Usual celkovyPohlad = Argument(args, 0);
            __Usual pformat = Argument(args, 1);
            __Usual openOkno = Argument(args, 2);
            __Usual viewBrowse = Argument(args, 4);
            __Usual prodcis1 = Argument(args, 5);
            string sql = "";
            string insResult = "";
            object okno = null;
            bool bezZaznamov = false;
            VO.SQLSelect query;
            // Wraps the global shell window so the late-bound RT.Send calls below can address it.
            __Usual shell = new __Usual(Globals.oShellOkno);

            // Defaults: no row to seek (0), browse view, open a window, the current global
            // FORMATNAME as the table, and CelkovyPohlad() for the overall-view flag.
            if (RT.IsNil(prodcis1))
                prodcis1 = 0;
            if (RT.IsNil(viewBrowse))
                viewBrowse = true;
            if (RT.IsNil(openOkno))
                openOkno = true;
            if (RT.IsNil(pformat))
                pformat = Globals.FORMATNAME;
            if (RT.IsNil(celkovyPohlad))
                celkovyPohlad = POMOCNE.Functions.CelkovyPohlad();

            string format = (string)pformat;
            bool celkovy = (bool)celkovyPohlad;

            // Before querying, the shell recomputes fees: with CheckBox2 of the evidence window
            // ticked it is sent no payer, otherwise the current G_RODCIS.
            if (!Globals.G_DANZNEHN)
            {
                if (Globals.oEvidOkno != null && (bool)RT.IVarGet(Globals.oEvidOkno, "CheckBox2"))
                    RT.Send(shell, "AktualizujPoplatok");
                else
                    RT.Send(shell, "AktualizujPoplatok", Globals.G_RODCIS);
            }

            // Overall view: rows of every payer listed by EvidStmt; abs(rodcis) makes rows stored
            // with either sign match.
            if (celkovy)
            {
                sql = "select * from ";
                // In euro mode the prefix is replaced, adding ep_dan as p_dan times the rate
                // rounded to whole units, while * still returns every column.
                if (Globals.GEuro)
                    sql = "select round(p_dan*" + Globals.GEuroKurzS + ",0) as ep_dan,* from ";
                sql = sql + format;
                sql = sql + " where abs(rodcis) IN (" + Globals.EvidStmt + ")";
                // A filter that is blank after trimming is ignored; otherwise it is ANDed in along
                // with a second copy of the IN clause.
                if (RT.Len(Core.AllTrim(Globals.TaltavoFilter)) != 0)
                    sql = sql + " and " + Globals.TaltavoFilter + " and abs(rodcis) IN (" + Globals.EvidStmt + ")";
                // SQL_BYORDER wins when set; otherwise PAR_INDEX picks the order, and any other
                // PAR_INDEX leaves the rows unordered. tmst is read with style 103 (dd/mm/yyyy)
                // and then by its characters 13 to 24.
                if (RT.Len(Core.AllTrim(Globals.SQL_BYORDER)) != 0)
                    sql = sql + " order by " + Globals.SQL_BYORDER;
                else if (Globals.PAR_INDEX == "priezv")
                    sql = sql + " order by priezvisko,convert(datetime,tmst,103),substring(tmst,13,12)";
                else if (Globals.PAR_INDEX == "rodcis")
                    sql = sql + " order by rodcis";
            }
            else
            {
                // Str pads its output, so AllTrim is needed; for G_RODCIS 1234 the condition
                // becomes (rodcis = 1234 or rodcis = -1234), matching the payer's rows of either
                // sign.
                string rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
                sql = "select * from " + format + " where ";
                sql = sql + " (rodcis = " + rodcis + " or rodcis = -" + rodcis + ")";
                // The euro branch rebuilds the whole statement, discarding the one just built, and
                // repeats the same payer condition.
                if (Globals.GEuro)
                {
                    sql = "select round(p_dan*" + Globals.GEuroKurzS + ",0) as ep_dan,* from " + format + " where ";
                    sql = sql + "(rodcis = " + rodcis + " or rodcis = -" + rodcis + ")";
                }
                if (RT.Len(Core.AllTrim(Globals.TaltavoFilter)) != 0)
                    sql = sql + " and " + Globals.TaltavoFilter;
                if (RT.Len(Core.AllTrim(Globals.SQL_BYORDER)) != 0)
                    sql = sql + " order by " + Globals.SQL_BYORDER;
                else
                    sql = sql + " ORDER BY convert(datetime,tmst,103),substring(tmst,13,12)";
            }

            // On a failed query the filter is cleared so it does not carry into the next call, and
            // a NIL-object usual is returned.
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
            {
                Globals.TaltavoFilter = "";
                return new __Usual((object)null);
            }

            // BoF and EoF both true means an empty result. With a filter active the call ends
            // here; without one it continues and offers to insert a record once the window exists.
            if ((bool)query.BoF && (bool)query.EoF)
            {
                bezZaznamov = true;
                if (!RT.Empty(Globals.TaltavoFilter))
                {
                    Globals.TaltavoFilter = "";
                    Util.OZT("Upozornenie", "Nulový počet viet");
                    Globals.FORMATNAME = "EVIDPOPL";
                    HideHodinyOkno();
                    return __Usual._NIL;
                }
            }

            // Scans from the top to the first row whose rodcis1 equals prodcis1; with no match the
            // cursor is left at EoF.
            if (prodcis1 > 0)
            {
                query.GoTop();
                while (!(bool)query.EoF)
                {
                    if (query.FIELDGET(ColumnSymbols._rodcis1) == prodcis1)
                        break;
                    query.Skip();
                }
            }

            // Without a window the open, positioned query goes back to the caller, and the
            // empty-result insert offer is skipped.
            if (!(bool)openOkno)
                return new __Usual(query);

            // Format prefixes are compared case-sensitively, so for example "pozemky2020" falls to
            // the error branch. The "sub_" names never match the plain prefixes, because their
            // first characters are "sub_".
            if (Core.Left(format, 6) == "STAVBY")
            {
                okno = new StavbyOkno(shell);
                RT.IVarPut(okno, "caption", "[Stavby]");
            }
            else if (Core.Left(format, 7) == "POZEMKY")
            {
                okno = new PozemkyOkno(shell);
            }
            else if (Core.Left(format, 3) == "BYT")
            {
                okno = new BytOkno(shell);
            }
            else if (Core.Left(format, 7) == "AUTPRED")
            {
                // The shell loads coefficients for the given code before the window is built; the
                // same window class serves both vehicle tables and is told which table through its
                // fourth argument.
                RT.Send(shell, "NaplnKoef", "AUP");
                okno = new W_Autpred2013(shell, __Usual._NIL, __Usual._NIL, Globals.G_DBAUTPRED);
            }
            else if (Core.Left(format, 11) == "sub_AUTPRED")
            {
                RT.Send(shell, "NaplnKoef", "AUP");
                okno = new W_Autpred2013(shell, __Usual._NIL, __Usual._NIL, Globals.G_DBAUTPRED);
                // The sub_ variants also get NastavColumn once constructed.
                RT.Send(new __Usual(okno), "NastavColumn");
            }
            else if (Core.Left(format, 8) == "AUTNEVYH")
            {
                RT.Send(shell, "NaplnKoef", "AUN");
                okno = new W_Autpred2013(shell, __Usual._NIL, __Usual._NIL, Globals.G_DBAUTNEVYH);
            }
            else if (Core.Left(format, 12) == "sub_AUTNEVYH")
            {
                RT.Send(shell, "NaplnKoef", "AUN");
                okno = new W_Autpred2013(shell, __Usual._NIL, __Usual._NIL, Globals.G_DBAUTNEVYH);
                RT.Send(new __Usual(okno), "NastavColumn");
            }
            else if (Core.Left(format, 3) == "PES")
            {
                RT.Send(shell, "NaplnKoef", "PES");
                okno = new PesOkno2013(shell);
                // The plain PES window has three extra menu items disabled; sub_PES sends no
                // NaplnKoef to the shell.
                DisableMenuItems(okno, 13446, 13449, 13451);
            }
            else if (Core.Left(format, 7) == "sub_PES")
            {
                okno = new PesOkno2013(shell);
                RT.Send(new __Usual(okno), "NastavColumn");
            }
            else
            {
                // An unrecognised format ends the call with a message naming it and a NIL-object
                // usual.
                Util.OZT(pformat, "Chybný formát v OpenObjekt");
                return new __Usual((object)null);
            }

            // Empty result with a window built: in read-only mode, or with CheckBox2 ticked, only
            // a notice is shown; otherwise the user is asked whether to create a record. Declining
            // or a notice closes the window and resets FORMATNAME.
            if (bezZaznamov)
            {
                if (Globals.G_IbaCitanie || Globals.oEvidOkno != null && (bool)RT.IVarGet(Globals.oEvidOkno, "CheckBox2"))
                {
                    Util.OZT("VS:" + RT.Str(Globals.G_RODCIS), "Poplatník " + Globals.G_PRIEZV + " nemá zadaný objekt " + format);
                    Globals.FORMATNAME = "EVIDPOPL";
                    RT.Send(new __Usual(okno), "EndWindow");
                    HideHodinyOkno();
                    return __Usual._NIL;
                }

                if (!(bool)Util.OznamOtazka(RT.Str(Globals.G_RODCIS), "Poplatník " + Globals.G_PRIEZV + " nemá zadaný objekt " + format + "  , chceš nový  ?"))
                {
                    Globals.FORMATNAME = "EVIDPOPL";
                    RT.Send(new __Usual(okno), "EndWindow");
                    HideHodinyOkno();
                    return __Usual._NIL;
                }

                // Identification data is refreshed first. Dog windows insert through
                // InsertPesRecord and others through a late-bound Ins; a blank result rolls back
                // and closes the window.
                RT.Send(shell, "ZistiIdentUdaje");
                PesOkno2013 pesOkno = okno as PesOkno2013;
                if (pesOkno != null)
                    insResult = (string)pesOkno.InsertPesRecord(new __Usual[0]);
                else
                    insResult = (string)RT.Send(new __Usual(okno), "Ins");
                if (RT.Len(Core.AllTrim(insResult)) == 0)
                {
                    RT.Send(shell, "Rollback");
                    RT.Send(new __Usual(okno), "EndWindow");
                    HideHodinyOkno();
                    return __Usual._NIL;
                }
                // After commit the same SQL is run again so the new record appears in the query
                // handed to the window.
                RT.Send(shell, "Commit");
                query.Close();
                query = OpenQuery(sql);
                if (!QuerySucceeded(query))
                {
                    Globals.TaltavoFilter = "";
                    return new __Usual((object)null);
                }
            }

            // The query becomes the window's server; size comes from G_POPL_SIZE and the window is
            // placed at (1,1).
            RT.Send(new __Usual(okno), "USE", new __Usual(query));
            RT.IVarPut(okno, "Size", new __Usual(Globals.G_POPL_SIZE));
            RT.IVarPut(okno, "Origin", new __Usual(new VO.Point(1, 1)));

            // Only a format equal to POZEMKY, in any case, stores the current row's tmst in
            // G_TimeStamp; longer POZEMKY names do not.
            if (Core.Upper(format) == "POZEMKY")
                Globals.G_TimeStamp = (string)RT.Send(RT.IVarGet(okno, "server"), "FIELDGET", ColumnSymbols._tmst);

            // Menu items are disabled cumulatively: each later block can only disable more, never
            // re-enable.
            if (!Globals.PAR_CPREPOCET)
                DisableMenuItems(okno, 13444);

            // In overall view item 13427 stays enabled only when the element at index 0 of
            // G_FORMAT_BEZ_ROK reads REGISTER in any case.
            if (celkovy)
            {
                DisableMenuItems(okno, 13419, 13420, 13447, 13448, 13449, 13450);
                if (Core.Upper((string)Globals.G_FORMAT_BEZ_ROK[0]) != "REGISTER")
                    DisableMenuItems(okno, 13427);
            }

            if (Core.Left(format, 3) == "PES")
                DisableMenuItems(okno, 13435, 13436);

            // Without G_KATASTER, building, land and flat windows also hide their Kataster button.
            if (!Globals.G_KATASTER)
            {
                if (Core.Left(format, 6) == "STAVBY" || Core.Left(format, 7) == "POZEMKY" || Core.Left(format, 3) == "BYT")
                {
                    DisableMenuItems(okno, 13435);
                    RT.Send(new __Usual(okno), "HideBtnKataster");
                }
            }

            // Item 13448 is disabled for every window that reaches this point.
            DisableMenuItems(okno, 13448);

            // Read-only mode and the BYTSTAPOZ format disable the same set of nine items.
            if (Globals.G_IbaCitanie || format == "BYTSTAPOZ")
                DisableMenuItems(okno, 13420, 13419, 13427, 13428, 13444, 13449, 13450, 13447, 13448);

            if ((bool)viewBrowse)
                RT.Send(new __Usual(okno), "ViewAs", ColumnSymbols._browseview);
            else
                RT.Send(new __Usual(okno), "ViewAs", ColumnSymbols._formview);

            // The shell's system menu is disabled before the window is shown, and the status line
            // is updated for it.
            RT.Send(shell, "EnableSystemMenu", false);
            RT.Send(new __Usual(okno), "show");
            Util.SP4_StavRiadok(new __Usual(okno));
            return new __Usual(okno);
        }

        // Parameters: pDruh, pSkratka
        public static __Usual NaplnKoef(params __Usual[] args)
        {
            // pDruh is cut to its first two characters for the druh column.
            __Usual pDruh = Argument(args, 0);
            __Usual pSkratka = Argument(args, 1);
            VO.SQLSelect query;
            string sql = "";
            string druh = Core.Left((string)pDruh, 2);

            // The coefficient globals are zeroed before any check, so on an empty pDruh, a failed
            // query or no matching row callers see zeros and an empty description.
            Globals.G_75 = (__Float)0;
            Globals.G_ZAKL = (__Float)0;
            Globals.G_PODN = (__Float)0;
            Globals.G_OBYV = 0;
            Globals.G_POPIS = "";
            Globals.G_PERC = (__Float)0;

            // An empty pDruh counts as success without touching the database.
            if (RT.Empty(pDruh))
                return true;

            // Text values go through SqlText so quotes inside them stay within the single-quoted
            // literals.
            sql = "select * from koef where " + Globals.G_RokPodmienka + " and skratka='" + SqlText(pSkratka) + "'";
            sql = sql + " and druh='" + SqlText(druh) + "'";

            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return false;

            // Only the first matching row is read; the query is closed on both the no-row and the
            // success paths.
            if ((bool)query.BoF && (bool)query.EoF)
            {
                query.Close();
                return false;
            }

            Globals.G_75 = (__Float)query.FIELDGET(ColumnSymbols._p75);
            Globals.G_ZAKL = (__Float)query.FIELDGET(ColumnSymbols._pzakl);
            Globals.G_PODN = (__Float)query.FIELDGET(ColumnSymbols._ppodn);
            Globals.G_OBYV = (int)query.FIELDGET(ColumnSymbols._pobyv);
            Globals.G_POPIS = Core.AllTrim((string)query.FIELDGET(ColumnSymbols._popis));
            Globals.G_PERC = (__Float)query.FIELDGET(ColumnSymbols._pperc);
            query.Close();
            return true;
        }

        // Parameters: pSkratka, pKataster
        public static __Usual NaplnG_CISDRUH(params __Usual[] args)
        {
            __Usual pSkratka = Argument(args, 0);
            string riadok = "";
            string kf = "";
            string sql = "";

            // G_CISDRUH is replaced with an empty array first, so a failed query leaves it empty
            // rather than holding stale rows.
            Globals.G_CISDRUH = new __Array(new __Usual[0]);

            sql = "select * from koef where " + Globals.G_RokPodmienka + " and skratka='" + SqlText(pSkratka) + "'";
            sql = sql + " order by druh ";

            VO.SQLSelect query = OpenQuery(sql);
            if (QuerySucceeded(query))
            {
                while (!(bool)query.EoF)
                {
                    // Each entry is the druh code padded to 2, a space, then the trimmed
                    // description padded to 56, in druh order.
                    riadok = (string)Util.leftJustify(Core.AllTrim((string)query.FIELDGET(ColumnSymbols._popis)), 56);
                    kf = (string)Util.leftJustify(query.FIELDGET(ColumnSymbols._druh), 2);
                    RT.AAdd(Globals.G_CISDRUH, kf + " " + riadok);
                    query.Skip();
                }
                query.Close();
            }

            return __Usual._NIL;
        }

        // Parameters: pSELF, pServer
        public static __Usual ZmenaObjektuNaDanovy(params __Usual[] args)
        {
            __Usual pSelf = Argument(args, 0);
            __Usual pServer = Argument(args, 1);
            string sql = "";
            __Usual shell = new __Usual(Globals.oShellOkno);

            // The row's rodcis and RECNO are read up front; RECNO is used to reopen the window on
            // the same record afterwards.
            int rodcis = (int)RT.Send(pServer, "FIELDGET", ColumnSymbols._rodcis);
            int recNo = (int)RT.IVarGet(__Usual.ToObject(pServer), "RECNO");

            // A rodcis of zero or more counts as already set, so only negative rows are changed.
            if (!(rodcis < 0))
            {
                Util.OZT(rodcis, "Objekt je už nastavený ako daňový");
                return __Usual._NIL;
            }

            if (!(bool)Util.OznamOtazka("Varovanie", "Chceš skutočne nastaviť nedaňový objekt ako daňový ?"))
                return __Usual._NIL;

            // The row, found by its tmst, gets the positive G_RODCIS, which is the global value,
            // not the row's own rodcis made positive.
            sql = "update " + Globals.FORMATNAME + " set rodcis=" + Core.AllTrim(RT.Str(Globals.G_RODCIS));
            sql = sql + " where tmst='" + SqlText(RT.Send(pServer, "FIELDGET", ColumnSymbols._tmst)) + "'";
            bool ok = (bool)RT.Send(shell, "StmtExec", sql);
            if (!ok)
            {
                RT.Send(shell, "Rollback");
                return __Usual._NIL;
            }

            // The journal entry gets code "N" with p_dan in the seventh argument and 0 in the
            // ninth; ZmenaObjektuNaNedanovy swaps these two positions.
            RT.Send(shell, "P_Zurnal",
                RT.Send(pServer, "FIELDGET", ColumnSymbols._tmst),
                Globals.CCODE,
                RT.Abs(rodcis),
                "N",
                "*",
                Globals.FORMATNAME,
                RT.IVarGet(__Usual.ToObject(pServer), "p_dan"),
                __Usual._NIL,
                0);
            // The journal is written before Commit so that both changes are committed together;
            // the window is then reopened at the saved record.
            RT.Send(shell, "Commit");
            Util.SP4_ReOpenDzNOkno(recNo, __Usual._NIL, pSelf);
            return __Usual._NIL;
        }

        // Parameters: pSELF, pserver
        public static __Usual ZmenaObjektuNaNedanovy(params __Usual[] args)
        {
            __Usual pSelf = Argument(args, 0);
            __Usual pServer = Argument(args, 1);
            string sql = "";
            __Usual shell = new __Usual(Globals.oShellOkno);

            int rodcis = (int)RT.Send(pServer, "FIELDGET", ColumnSymbols._rodcis);
            int recNo = (int)RT.IVarGet(__Usual.ToObject(pServer), "RECNO");

            // Mirror of the method above: only rows with rodcis of zero or more are changed, and
            // they get -G_RODCIS.
            if (rodcis < 0)
            {
                Util.OZT(rodcis, "Objekt je už nastavený ako nedaňový");
                return __Usual._NIL;
            }

            if (!(bool)Util.OznamOtazka("Varovanie", "Chceš skutočne nastaviť objekt ako nedaňový ?"))
                return __Usual._NIL;

            sql = "update " + Globals.FORMATNAME + " set rodcis=-" + Core.AllTrim(RT.Str(Globals.G_RODCIS));
            sql = sql + " where tmst='" + SqlText(RT.Send(pServer, "FIELDGET", ColumnSymbols._tmst)) + "'";
            bool ok = (bool)RT.Send(shell, "StmtExec", sql);
            if (!ok)
            {
                RT.Send(shell, "Rollback");
                return __Usual._NIL;
            }

            // Journal code "V", with 0 in the seventh argument and p_dan in the ninth.
            RT.Send(shell, "P_Zurnal",
                RT.Send(pServer, "FIELDGET", ColumnSymbols._tmst),
                Globals.CCODE,
                RT.Abs(rodcis),
                "V",
                "*",
                Globals.FORMATNAME,
                0,
                __Usual._NIL,
                RT.IVarGet(__Usual.ToObject(pServer), "p_dan"));
            RT.Send(shell, "Commit");
            Util.SP4_ReOpenDzNOkno(recNo, __Usual._NIL, pSelf);
            return __Usual._NIL;
        }

        // Parameters: pId
        public static __Usual OpenPrehladDzn(params __Usual[] args)
        {
            __Usual pId = Argument(args, 0);
            string sql = "";
            string sqlTemp = "";
            VO.SQLSelect query;
            __Usual shell = new __Usual(Globals.oShellOkno);
            string rodcis;

            // The dialog is shown before any query runs. Each block then binds one global
            // subwindow, and a failed query returns early, leaving the later subwindows without
            // new data.
            object dialog = new PrehladDzN(shell);
            RT.Send(new __Usual(dialog), "show");

            rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
            // These queries match rodcis exactly, so rows stored with a negative rodcis do not
            // appear here, unlike the single-payer view of SP4_OpenObjekt.
            sql = "select * from " + Globals.G_DBBYT + " where rodcis=" + rodcis;
            sql = sql + " order by tmst";
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return __Usual._NIL;
            if ((bool)query.EoF && (bool)query.BoF)
                RT.Send(new __Usual(dialog), "HideNeex", "Byt");
            RT.Send(new __Usual(Globals.G_oSub_Byt), "USE", new __Usual(query));

            rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
            // Buildings are copied into the global temporary table ##bsp, visible to the whole
            // connection; the copy of an earlier call is dropped first.
            RT.Send(shell, "StmtExec", "drop table if exists ##bsp");
            sqlTemp = "select * into ##bsp from " + Globals.G_DBSTAVBY + " where rodcis=" + rodcis;
            // A failed copy rolls back and returns false instead of NIL.
            if (!(bool)RT.Send(shell, "StmtExec", sqlTemp))
            {
                RT.Send(shell, "Rollback");
                return false;
            }
            RT.Send(shell, "Commit");

            sql = "select * from ##bsp ";
            sql = sql + " order by tmst";
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return __Usual._NIL;
            if ((bool)query.EoF && (bool)query.BoF)
                RT.Send(new __Usual(dialog), "HideNeex", "Stavby");
            RT.Send(new __Usual(Globals.G_oSub_Stavby), "USE", new __Usual(query));

            rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
            sql = "select * from " + Globals.G_DBPOZEMKY + " where rodcis=" + rodcis;
            sql = sql + " order by tmst";
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return __Usual._NIL;
            if ((bool)query.EoF && (bool)query.BoF)
                RT.Send(new __Usual(dialog), "HideNeex", "Pozemky");
            RT.Send(new __Usual(Globals.G_oSub_Pozemky), "USE", new __Usual(query));

            rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
            // The dog table name is sub_PES followed by the year in G_ROK.
            sql = "select * from sub_PES" + Globals.G_ROK + " where rodcis=" + rodcis;
            sql = sql + " order by id";
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return __Usual._NIL;
            if ((bool)query.EoF && (bool)query.BoF)
                RT.Send(new __Usual(dialog), "HideNeex", "Pes");
            RT.Send(new __Usual(Globals.G_oSub_Pes), "USE", new __Usual(query));

            rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
            sql = "select * from sub_" + Globals.G_DBAUTPRED + " where rodcis=" + rodcis;
            sql = sql + " order by id";
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return __Usual._NIL;
            // Only non-empty vehicle results are positioned on pId; an empty one just hides its
            // page.
            if ((bool)query.EoF && (bool)query.BoF)
                RT.Send(new __Usual(dialog), "HideNeex", "Autpred");
            else
                SeekId(query, pId);
            RT.Send(new __Usual(Globals.G_oSub_Autpred), "USE", new __Usual(query));

            rodcis = Core.AllTrim(RT.Str(Globals.G_RODCIS));
            sql = "select * from sub_" + Globals.G_DBAUTNEVYH + " where rodcis=" + rodcis;
            sql = sql + " order by id";
            query = OpenQuery(sql);
            if (!QuerySucceeded(query))
                return __Usual._NIL;
            if ((bool)query.EoF && (bool)query.BoF)
                RT.Send(new __Usual(dialog), "HideNeex", "Autnevyh");
            else
                SeekId(query, pId);
            RT.Send(new __Usual(Globals.G_oSub_Autnevyh), "USE", new __Usual(query));

            return __Usual._NIL;
        }

        // Parameters: pId
        public static __Usual OpenPrehladDzn1(params __Usual[] args)
        {
            // NastavSpolu is sent before show, so the dialog is set up before it becomes visible.
            object dialog = new PrehladDzn1(new __Usual(Globals.oShellOkno));
            RT.Send(new __Usual(dialog), "NastavSpolu");
            RT.Send(new __Usual(dialog), "show");
            return __Usual._NIL;
        }

        private static __Usual Argument(__Usual[] args, int index)
        {
            // A null or short args array yields NIL rather than an index error.
            return args != null && args.Length > index ? args[index] : __Usual._NIL;
        }

        private static VO.SQLSelect OpenQuery(string sql)
        {
            // The query runs at once on the global oSpojenie1 connection; callers check it with
            // QuerySucceeded and close it when done.
            VO.SQLSelect query = new VO.SQLSelect(sql, new __Usual(Globals.oSpojenie1));
            query.Execute();
            return query;
        }

        private static bool QuerySucceeded(VO.SQLSelect query)
        {
            // The value returned by Util.ShowSelError_xide for this query is the success flag;
            // both flags are passed as false.
            return (bool)Util.ShowSelError_xide(false, false, new __Usual(query));
        }

        private static void SeekId(VO.SQLSelect query, __Usual pId)
        {
            // A NIL pId leaves the cursor untouched. Otherwise the scan starts at the current row,
            // not the top, and stops at the first matching id or at EoF.
            if (RT.IsNil(pId))
                return;
            while (!(bool)query.EoF)
            {
                int id = (int)query.FIELDGET(ColumnSymbols._id);
                if (id == pId)
                    break;
                query.Skip();
            }
        }

        private static void DisableMenuItems(object okno, params int[] ids)
        {
            // The Menu property is read afresh for each ID; the order of IDs does not matter.
            foreach (int id in ids)
                RT.Send(RT.IVarGet(okno, "Menu"), "DisableItem", id);
        }

        private static void HideHodinyOkno()
        {
            // Used on every path that ends early after the user has been told there is nothing to
            // open.
            RT.Send(new __Usual(Globals.oHodinyOkno), "hide");
        }

        private static string SqlText(__Usual value)
        {
            // A null text becomes empty, and each single quote is doubled, so a'b becomes a''b and
            // stays inside one SQL string literal.
            string text = (string)value;
            return text == null ? "" : text.Replace("'", "''");
        }
    }
}
