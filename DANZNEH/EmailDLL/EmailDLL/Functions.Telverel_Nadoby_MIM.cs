/*
 * Rewrites the stored records of one waste container, identified by lidNadoba, across four tables:
 * Telverel_Nadoby_MIM, Telverel_nadoby1_MIM, Telverel_nadoby1 and Telverel_Nadoby. Each table is
 * cleared for that container and then refilled from one of four sources: the container object
 * Nadoba, its row in aNadoba, its property and flat sub-objects, or the year table named odpady
 * plus G_ROK. All SQL goes through StmtExec, Commit and Rollback on the shared
 * Global.Functions.oShellOkno, so statements run after a Commit stay pending until the next one. A
 * failed statement rolls back that pending work and the function returns false. Writes to the two
 * MIM tables are journaled through Telverel_Zurnal_MIM, and quoted text passes through
 * EscapeSqlText.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace EmailDLL
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "Nadoba", "Nehnutelnost", "pinit", "lrodcis", "ltyp_odpad", "lidNadoba", "ltmstOdpady", "aNadoba", "pocc", "pErrorCode", "aTmst" })]
        public static __Usual Telverel_Nadoby_MIM(params __Usual[] args)
        {
            // Argument indexes follow the order of names in the attribute above, so index 0 is
            // Nadoba and index 10 is aTmst; a call with fewer arguments gets NIL for the missing
            // ones through GetClipperArgument.
            __Usual Nadoba = GetClipperArgument(args, 0);
            __Usual pinit = GetClipperArgument(args, 2);
            __Usual lrodcis = GetClipperArgument(args, 3);
            __Usual lidNadoba = GetClipperArgument(args, 5);
            __Usual ltmstOdpady = GetClipperArgument(args, 6);
            __Usual aNadoba = GetClipperArgument(args, 7);
            __Usual pocc = GetClipperArgument(args, 8);
            __Usual pErrorCode = GetClipperArgument(args, 9);
            __Usual aTmst = GetClipperArgument(args, 10);

            // Nadoba is unwrapped to an object so RT.IVarGet can read its fields, while the
            // __Usual form is still used further down to send it messages.
            object nadobaObjekt = __Usual.ToObject(Nadoba);
            string platnost = "", DatZac = "", DatKon = "", lc = "";
            string povodnyDatZac = "", povodnyDatKon = "";
            int pocet = 0, pocj = 0, pocodp = 0, i = 0, j = 0;

            // Both stored dates must be read before the delete below removes the row, because the
            // stored start date is the fallback when the object's own start date is empty.
            povodnyDatZac = (string)UTILDZN.Functions.SelectValueString(new __Usual[] { "Telverel_Nadoby_MIM ", "DatumZaciatkuPLatnosti", "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(lidNadoba)) });
            povodnyDatKon = (string)UTILDZN.Functions.SelectValueString(new __Usual[] { "Telverel_Nadoby_MIM ", "DatumKOncaPLatnosti", "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(lidNadoba)) });

            // Numeric ids are written unquoted after RT.Str and AllTrim, so a lidNadoba of 57
            // yields the condition idOdpadovaNadoba=57.
            lc = "delete from Telverel_Nadoby_MIM where  ";
            lc += "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(lidNadoba));

            // A delete is committed only with the inserts that refill its table, so a failed insert
            // rolls the delete back too; only the steps committed before stay changed.
            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            // The object's boolean validity is stored as the one-letter flag 'T' or 'F', and the
            // journal later turns it back into "true" or "false".
            platnost = (bool)RT.IVarGet(nadobaObjekt, "platnost") ? "T" : "F";
            DatZac = (string)RT.IVarGet(nadobaObjekt, "DatumZaciatkuPLatnosti");
            DatKon = (string)RT.IVarGet(nadobaObjekt, "DatumKOncaPLatnosti");
            // pocc is 1-based, so pocc 3 picks aNadoba element 2; element 11 of that row goes into
            // both container inserts and into the first journal entry.
            XSharp.IIndexer nadobaRiadok = (XSharp.IIndexer)((XSharp.IIndexer)aNadoba)[(int)pocc - 1];
            // A row whose element 14 equals "F" is not re-inserted here, and the method also ends
            // before the TELVEREL_NADOBY insert further down; its rows are still deleted from both
            // tables.
            if (!__Usual.__InexactEquals(nadobaRiadok[14], "F"))
            {
                lc = "insert into Telverel_Nadoby_MIM Values(";
                lc += "0,'I'," + Core.AllTrim(RT.Str(pinit));
                lc += ",'" + EscapeSqlText((string)lrodcis) + "'";
                lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "idOdpadovaNadoba")));
                lc += ",'" + EscapeSqlText((string)RT.IVarGet(nadobaObjekt, "kodCipu")) + "'";
                lc += ",'" + EscapeSqlText(Core.AllTrim((string)ltmstOdpady)) + "'";
                lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "ObjemOdpadovejNadoby")));
                lc += ",'" + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "typOdpadovejNadoby"))) + "'";
                lc += ",'" + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "typOdpadu"))) + "'";
                lc += ",'" + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "pocetVyvozovZaRok"))) + "'";
                // The rate is formatted 12 wide with 5 decimals, and any comma separator is
                // swapped for a dot so SQL reads it as a number; a rate of 12,5 becomes 12.50000,
                // padded to 12 characters.
                lc += "," + RT.StrTran(RT.Str(RT.IVarGet(nadobaObjekt, "sadzbaZaVyvozNadoby"), 12, 5), ",", ".");
                lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "poradoveCisloOdpadovejNadoby")));
                lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "stavOdpadovejNadoby")));
                lc += "," + Core.AllTrim(RT.Str(nadobaRiadok[11]));
                lc += ",'" + EscapeSqlText((string)RT.IVarGet(nadobaObjekt, "nazovStojiska")) + "'";
                // The 'E' marker is followed by today's date from RT.DToC and the current time,
                // both formatted by runtime settings; the same stamp ends every insert here.
                lc += ",'E','" + RT.DToC(RT.Today()) + "','" + Core.Time() + "'";
                lc += ",'" + platnost + "'";
                // An empty start date on the object keeps the date that was stored before the
                // delete, while the end date is always taken from the object as it is.
                if (RT.Empty(DatZac))
                {
                    lc += ",'" + EscapeSqlText(povodnyDatZac) + "'";
                }
                else
                {
                    lc += ",'" + EscapeSqlText(DatZac) + "'";
                }
                lc += ",'" + EscapeSqlText(DatKon) + "'";
                lc += ")";
                if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
                {
                    RT.Send(Global.Functions.oShellOkno, "Rollback");
                    return false;
                }
                // This Commit also makes the preceding delete final; when the row is skipped,
                // nothing is committed here and the delete stays pending until a later Commit.
                RT.Send(Global.Functions.oShellOkno, "Commit");
            }
            // Zurnal telverel
            Telverel_Zurnal_MIM(new __Usual[] {
                "",
                "Telverel_Nadoby_MIM", __Usual.__InexactNotEquals(pErrorCode, 0) ? "Error" : "",
                pErrorCode, pinit, RT.IVarGet(nadobaObjekt, "idOdpadovaNadoba"), nadobaRiadok[11], Core.AllTrim((string)ltmstOdpady),
                platnost == "T" ? "true" : "false", DatZac, DatKon
            });

            // Clears this container's flat rows before they are rebuilt below; if this fails, the
            // rollback also undoes anything executed since the last Commit.
            lc = "delete from Telverel_nadoby1_MIM where  ";
            lc += "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(lidNadoba));

            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            // Vymazanie naplnenia na uloznejDB
            lc = "delete from Telverel_nadoby1_MIM where  ";
            // This cleanup is not limited to this container: it drops every row flagged 'F' whose
            // id no longer appears as lozkokap in the year table.
            lc += "platnost='F'";
            lc += " and idodpadovanadoba not in (select lozkokap from odpady" + Global.Functions.G_ROK + ")";

            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            // The outer loop walks properties and the inner loop walks the flats of each property;
            // every flat gets its own insert, Commit and journal entry, so a failure midway leaves
            // earlier flats committed.
            pocet = (int)RT.Send(Nadoba, "Pocet_NehnutelnostSubjekt");
            for (i = 0; i <= pocet - 1; i++)
            {
                pocj = (int)RT.Send(RT.Send(Nadoba, "Vrat_NehnutelnostSubjekt", i), "Pocet_SubjektByt");
                for (j = 0; j <= pocj - 1; j++)
                {
                    // The property subject is fetched again for each flat, and its flat j is then
                    // read through it.
                    __Usual nehnutelnostSubjekt = RT.Send(Nadoba, "Vrat_NehnutelnostSubjekt", i);
                    object nehnutelnostObjekt = __Usual.ToObject(nehnutelnostSubjekt);
                    object bytObjekt = __Usual.ToObject(RT.Send(nehnutelnostSubjekt, "Vrat_SubjektByt", j));

                    lc = "insert into telverel_nadoby1_MIM values (";
                    lc += Core.AllTrim(RT.Str(lidNadoba));
                    lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nehnutelnostObjekt, "idNehnutelnost")));
                    lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(bytObjekt, "idSubjektERP")));
                    // aTmst is indexed by the flat index j alone, so every property uses the same
                    // elements; with two elements in aTmst, flats 0 and 1 get their tmst and a
                    // looked-up rodcis1, while flat 2 gets 0 and an empty tmst.
                    if (RT.Len(aTmst) >= j + 1)
                    {
                        // Looks up rodcis1 in the year table for the row whose tmst equals this
                        // element.
                        pocodp = (int)UTILDZN.Functions.SelectValueNumeric(new __Usual[] { "odpady" + Global.Functions.G_ROK, "rodcis1", "tmst='" + EscapeSqlText((string)((XSharp.IIndexer)aTmst)[j]) + "'" });
                    }
                    else
                    {
                        pocodp = 0;
                    }
                    lc += "," + Core.AllTrim(RT.Str(pocodp));
                    if (RT.Len(aTmst) >= j + 1)
                    {
                        lc += ",'" + EscapeSqlText((string)((XSharp.IIndexer)aTmst)[j]) + "'";
                    }
                    else
                    {
                        lc += ",''";
                    }
                    // Flat number and dates are trimmed before quoting, and the flat's own
                    // validity flag is used rather than the container's.
                    lc += ",'" + EscapeSqlText(Core.AllTrim((string)RT.IVarGet(bytObjekt, "cisloBytu"))) + "'";
                    lc += ",'" + ((bool)RT.IVarGet(bytObjekt, "platnost") ? "T" : "F") + "'";
                    lc += ",'" + EscapeSqlText(Core.AllTrim((string)RT.IVarGet(bytObjekt, "DatumZaciatkuPLatnosti"))) + "'";
                    lc += ",'" + EscapeSqlText(Core.AllTrim((string)RT.IVarGet(bytObjekt, "DatumKOncaPLatnosti"))) + "'";
                    lc += ",'E','" + RT.DToC(RT.Today()) + "','" + Core.Time() + "'";
                    lc += ")";
                    if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
                    {
                        RT.Send(Global.Functions.oShellOkno, "Rollback");
                        return false;
                    }
                    RT.Send(Global.Functions.oShellOkno, "Commit");

                    // Zurnal telverel
                    Telverel_Zurnal_MIM(new __Usual[] {
                        "",
                        "Telverel_Nadoby1_MIM", __Usual.__InexactNotEquals(pErrorCode, 0) ? "Error" : "", pErrorCode,
                        RT.IVarGet(bytObjekt, "idSubjektERP"),
                        lidNadoba, RT.IVarGet(nehnutelnostObjekt, "idNehnutelnost"),
                        Core.AllTrim((string)RT.IVarGet(bytObjekt, "cisloBytu")),
                        (bool)RT.IVarGet(bytObjekt, "platnost") ? "true" : "false",
                        Core.AllTrim((string)RT.IVarGet(bytObjekt, "DatumZaciatkuPLatnosti")),
                        Core.AllTrim((string)RT.IVarGet(bytObjekt, "DatumKOncaPLatnosti"))
                    });
                }
            }

            // The delete and both inserts below are committed together by the Commit after the
            // second insert, so if either pass fails the deleted rows come back.
            lc = "delete from Telverel_nadoby1 where  ";
            lc += "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(lidNadoba));

            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            // Telverel_nadoby1 is rebuilt from the year table in two passes, first for rows whose
            // lozkokap matches the container and then for rows whose uhrpok matches it; all rows
            // are marked valid 'T'.
            lc = "insert into telverel_nadoby1  select lozkokap,id_ulica,rodcis,rodcis1,tmst,CBytu,'T'";
            lc += ",OD1,DO1,'E','" + RT.DToC(RT.Today()) + "','" + Core.Time() + "'";
            lc += " from ODPADY" + Global.Functions.G_ROK + " where  id_ulica>0 and lozkokap=" + Core.AllTrim(RT.Str(lidNadoba));

            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }
            // A year-table row whose lozkokap and uhrpok both equal the container id is selected
            // by both passes.
            lc = "insert into telverel_nadoby1  select UHRPOK,id_ulica,rodcis,rodcis1,tmst,CBytu,'T'";
            lc += ",OD1,DO1,'E','" + RT.DToC(RT.Today()) + "','" + Core.Time() + "'";
            lc += " from ODPADY" + Global.Functions.G_ROK + " where  id_ulica>0 and uhrpok=" + Core.AllTrim(RT.Str(lidNadoba));

            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");

            // Telverel_Nadoby is cleared on every path, including the one for an 'F' row.
            lc = "delete from Telverel_Nadoby where  ";
            lc += "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(lidNadoba));

            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            // This repeats the earlier row test: for an 'F' row the delete is committed on its own
            // and true is returned without writing Telverel_Nadoby.
            if (__Usual.__InexactEquals(nadobaRiadok[14], "F"))
            {
                RT.Send(Global.Functions.oShellOkno, "Commit");
                return true;
            }
            lc = "insert into TELVEREL_NADOBY Values(";
            // Unlike the insert into Telverel_Nadoby_MIM, volume, container type, waste type and
            // pickup count come from nadobaRiadok elements 4 to 7, not from the object.
            lc += "''," + Core.AllTrim(RT.Str(pinit));
            lc += ",'" + EscapeSqlText((string)lrodcis) + "'";
            lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "idOdpadovaNadoba")));
            lc += ",'" + EscapeSqlText((string)RT.IVarGet(nadobaObjekt, "kodCipu")) + "'";
            lc += ",'" + EscapeSqlText(Core.AllTrim((string)ltmstOdpady)) + "'";
            lc += "," + Core.AllTrim(RT.Str(nadobaRiadok[4]));
            lc += ",'" + EscapeSqlText((string)nadobaRiadok[5]) + "'";
            lc += ",'" + EscapeSqlText((string)nadobaRiadok[6]) + "'";
            // The pickup count is trimmed and ",00" is removed, so "26,00" becomes "26".
            lc += ",'" + RT.StrTran(Core.AllTrim(RT.Str(nadobaRiadok[7])), ",00", "") + "'";
            lc += "," + RT.StrTran(RT.Str(RT.IVarGet(nadobaObjekt, "sadzbaZaVyvozNadoby"), 12, 5), ",", ".");
            lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "poradoveCisloOdpadovejNadoby")));
            lc += "," + Core.AllTrim(RT.Str(RT.IVarGet(nadobaObjekt, "stavOdpadovejNadoby")));
            lc += "," + Core.AllTrim(RT.Str(nadobaRiadok[11]));
            lc += ",'" + EscapeSqlText((string)RT.IVarGet(nadobaObjekt, "nazovStojiska")) + "'";
            // This row ends after the stamp, with no validity flag or dates, unlike the
            // Telverel_Nadoby_MIM row.
            lc += ",'E','" + RT.DToC(RT.Today()) + "','" + Core.Time() + "')";
            if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", lc))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return false;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
            return true;
        }

        /// <summary>
        /// Returns NIL when the array is null or shorter than the index, so trailing arguments may
        /// be left out by the caller.
        /// </summary>
        private static __Usual GetClipperArgument(__Usual[] args, int index)
        {
            if (args == null || index >= args.Length)
            {
                return __Usual._NIL;
            }
            return args[index];
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside its SQL literal, turning a'b into
        /// a''b; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }
    }
}
