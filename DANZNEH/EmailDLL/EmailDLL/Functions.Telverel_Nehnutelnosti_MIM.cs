/*
 * Copies one property and its dwellings from a late-bound object into the ERP tables, sending SQL
 * through the shared shell window's StmtExec, Commit and Rollback. The method runs a fixed chain
 * of steps. First it replaces the property's row in Telverel_Nehnutelnosti_MIM, then in
 * Telverel_Nehnutelnosti when the property is valid. After that it rewrites the dwelling rows in
 * Telverel_Nehnutelnosti1_MIM from the object, and in Telverel_Nehnutelnosti1 from the yearly
 * odpady table. Each step is a delete keyed on idNehnutelnost followed by an insert, and the first
 * failing statement rolls back and returns false. Journal entries go through Telverel_Zurnal_MIM
 * after the MIM property row and after each MIM dwelling row.
 */
using System;
using System.Globalization;
using XSharp;

namespace EmailDLL
{
    public static partial class Functions
    {
        /// <summary>
        /// Opis nehnutelnosti pre ERP (Telverel_Nehnutelnosti_MIM, Telverel_Nehnutelnosti, Telverel_Nehnutelnosti1_MIM, Telverel_Nehnutelnosti1)
        /// </summary>
        /// <param name="Nehnutelnost">Cselect z oTelverel_Nehnutelnosti_MIM</param>
        /// <param name="Byt">Cselect z oTelverel_Nehnutelnosti1_MIM</param>
        /// <param name="pInit">true, ak sa vola zo zapisu pri spusteni modulu</param>
        /// <param name="pPocetByt">Pocet entit v Nehnutelnosti1</param>
        /// <param name="pTypNehnutelnosti">Typ nehnutelnosti</param>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "Nehnutelnost", "Byt", "pInit", "pPocetByt", "pTypNehnutelnosti", "pErrorCode", "atmstOdpady", "aRodcis1" })]
        public static __Usual Telverel_Nehnutelnosti_MIM(params __Usual[] args)
        {
            // Arguments arrive by position under the Clipper convention, so a caller may pass
            // fewer of them; any missing trailing argument becomes NIL instead of causing an index
            // error.
            int nArgs = args == null ? 0 : args.Length;
            __Usual Nehnutelnost = nArgs < 1 ? __Usual._NIL : args[0];
            __Usual pTypNehnutelnosti = nArgs < 5 ? __Usual._NIL : args[4];
            __Usual pErrorCode = nArgs < 6 ? __Usual._NIL : args[5];
            __Usual atmstOdpady = nArgs < 7 ? __Usual._NIL : args[6];
            __Usual aRodcis1 = nArgs < 8 ? __Usual._NIL : args[7];

            string tcSQL;
            int i, nPocet;
            string cNehnutelnost, platnost, cDatumZaciatkuPL, cDatumKoncaPL, DatumZaciatkuPL, DatumKoncaPL;

            // The property object is unwrapped once so Hodnota can read its properties by name at
            // runtime.
            object oNehnutelnost = __Usual.ToObject(Nehnutelnost);
            // Every statement, Commit and Rollback below is sent to this one shell window object,
            // so all steps share its transaction state.
            __Usual oShellOkno = Global.Functions.oShellOkno;

            // Property names are resolved only at runtime, so spellings such as
            // DatumKOncaPLatnosti must match the object exactly.
            __Usual Hodnota(string name) => XSharp.RT.Functions.IVarGet(oNehnutelnost, name);
            // Each call fetches the dwelling again through Vrat_SubjektNehnutelnost, so one loop
            // pass makes this call once per column it reads.
            __Usual HodnotaBytu(int index, string name) =>
                XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.Send(Nehnutelnost, "Vrat_SubjektNehnutelnost", index)), name);
            // Str pads numbers on the left, and AllTrim strips that padding so the value can be
            // embedded directly in SQL, e.g. 42 gives "42".
            string Cislo(__Usual value) => XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(value));
            // Doubles single quotes so a text can sit inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; a null string becomes empty.
            string SqlText(__Usual value) => ((string)value ?? "").Replace("'", "''");
            // Keeps a numeric text in invariant form, e.g. " -12.50 " parses and gives "-12.50";
            // text the parser rejects, such as "12,5", is passed through Val and then Cislo
            // instead.
            string SqlCislo(__Usual value)
            {
                string text = XSharp.Core.Functions.AllTrim((string)value ?? "");
                return decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal number)
                    ? number.ToString(CultureInfo.InvariantCulture)
                    : Cislo(XSharp.RT.Functions.Val(text));
            }
            // Returns the shell window's result for the statement as a bool; false drives every
            // Rollback-and-return branch below.
            bool StmtExec(string sql) => (bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", sql);

            // The stored validity dates are read before the delete at the MIM table removes them;
            // the insert falls back to them when the object has no start date.
            cDatumZaciatkuPL = (string)UTILDZN.Functions.SelectValueString("Telverel_Nehnutelnosti_MIM ", "DatumZaciatkuPLatnosti", "idnehnutelnost=" + Cislo(Hodnota("idNehnutelnost")));
            cDatumKoncaPL = (string)UTILDZN.Functions.SelectValueString("Telverel_Nehnutelnosti_MIM ", "DatumKOncaPLatnosti", "idnehnutelnost=" + Cislo(Hodnota("idNehnutelnost")));

            // This value list is shared by both property inserts. It starts with an empty string
            // and the id, followed by six quoted address texts.
            cNehnutelnost = "''," + Cislo(Hodnota("idNehnutelnost"));
            cNehnutelnost += ",'" + SqlText(Hodnota("adresaNehnutelnostiUlica")) + "','" +
                SqlText(Hodnota("adresaNehnutelnostiSC")) + "','" + SqlText(Hodnota("adresaNehnutelnostiOC")) + "'";
            cNehnutelnost += ",'" + SqlText(Hodnota("adresaNehnutelnostiPsc")) + "'";
            cNehnutelnost += ",'" + SqlText(Hodnota("adresaNehnutelnostiObec")) + "'";
            cNehnutelnost += ",'" + SqlText(Hodnota("adresaNehnutelnostiCastObce")) + "'";
            // The T/F flag is written to the MIM row, sent to the journal as "true"/"false", and
            // decides again below whether Telverel_Nehnutelnosti gets a row.
            if (!(bool)Hodnota("platnost"))
            {
                platnost = "F";
            }
            else
            {
                platnost = "T";
            }
            DatumKoncaPL = (string)Hodnota("DatumKOncaPLatnosti");
            DatumZaciatkuPL = (string)Hodnota("DatumZaciatkuPLatnosti");
            tcSQL = "delete from Telverel_Nehnutelnosti_MIM where idnehnutelnost=" + Cislo(Hodnota("idNehnutelnost"));
            // A delete is committed only with the insert that refills its table, so a failed insert
            // rolls the delete back too; steps committed before stay changed and the method returns false.
            if (!StmtExec(tcSQL))
            {
                XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                return false;
            }
            else
            {
                // The column order after the shared list is: type, 'E', today's date, time,
                // validity flag, start date, end date.
                tcSQL = "insert into TELVEREL_NEHNUTELNOSTI_MIM Values(";
                // The leading 0 fills the extra first column of the MIM table; TELVEREL_NEHNUTELNOSTI
                // takes cNehnutelnost without it.
                tcSQL += "0,";
                tcSQL += cNehnutelnost;
                tcSQL += ",'" + Cislo(Hodnota("typNehnutelnosti")) + "'";
                tcSQL += ",'E','" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "'";
                tcSQL += ",'" + platnost + "'";
                // If the object's start date is empty, the stored start date read earlier is used;
                // otherwise the object's own date is used.
                if (XSharp.RT.Functions.Empty(DatumZaciatkuPL))
                {
                    tcSQL += ",'" + SqlText(cDatumZaciatkuPL) + "'";
                }
                else
                {
                    tcSQL += ",'" + SqlText(DatumZaciatkuPL) + "'";
                }
                // The end date uses the same start-date test, so an empty start date on the object
                // makes both dates come from the stored row.
                if (XSharp.RT.Functions.Empty(DatumZaciatkuPL))
                {
                    tcSQL += ",'" + SqlText(cDatumKoncaPL) + "'";
                }
                else
                {
                    tcSQL += ",'" + SqlText(DatumKoncaPL) + "'";
                }
                tcSQL += ")";
                if (!StmtExec(tcSQL))
                {
                    XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                    return false;
                }
                else
                {
                    XSharp.RT.Functions.Send(oShellOkno, "Commit");
                    // The journal records the property id, street plus orientation number as the
                    // description, the validity flag, and the object's raw dates rather than the
                    // fallback dates.
                    Telverel_Zurnal_MIM("", "Telverel_Nehnutelnosti_MIM", "", pErrorCode, 0, 0, Hodnota("idNehnutelnost"),
                        (string)Hodnota("adresaNehnutelnostiUlica") + " " + (string)Hodnota("adresaNehnutelnostiOC"),
                        platnost == "T" ? "true" : "false", DatumZaciatkuPL, DatumKoncaPL);

                    // This delete runs even for an invalid property, so after a successful run
                    // Telverel_Nehnutelnosti holds a row only when platnost is true.
                    tcSQL = "delete from Telverel_Nehnutelnosti where idnehnutelnost=" + Cislo(Hodnota("idNehnutelnost"));
                    if (!StmtExec(tcSQL))
                    {
                        XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                        return false;
                    }
                    else
                    {
                        // If the property is invalid, no insert follows and the delete stays
                        // uncommitted until the next Commit, either after the first dwelling
                        // insert or at the end; a later Rollback undoes it.
                        if ((bool)Hodnota("platnost"))
                        {
                            tcSQL = "insert into TELVEREL_NEHNUTELNOSTI Values(" + cNehnutelnost;
                            // Unlike the MIM row, the type here comes from the pTypNehnutelnosti
                            // argument, trimmed and quoted, and not from the object's
                            // typNehnutelnosti.
                            tcSQL += ",'" + SqlText(XSharp.Core.Functions.AllTrim((string)pTypNehnutelnosti)) + "'";
                            tcSQL += ",'E','" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "')";
                            if (!StmtExec(tcSQL))
                            {
                                XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                                return false;
                            }
                            else
                            {
                                XSharp.RT.Functions.Send(oShellOkno, "Commit");
                            }
                        }
                        // Dwelling rows for this property are fully replaced. Each row is
                        // committed on its own, so a failure partway through leaves the earlier
                        // dwellings stored.
                        tcSQL = "delete from Telverel_Nehnutelnosti1_MIM where idnehnutelnost=" + Cislo(Hodnota("idNehnutelnost"));
                        if (!StmtExec(tcSQL))
                        {
                            XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                            return false;
                        }
                        else
                        {
                            // pridanie bytu
                            nPocet = (int)XSharp.RT.Functions.Send(Nehnutelnost, "Pocet_SubjektNehnutelnost");
                            // Zero dwellings skips the loop, leaving Telverel_Nehnutelnosti1_MIM
                            // empty for this property. aRodcis1 and atmstOdpady are indexed with
                            // the same i, so both must hold at least nPocet items in dwelling
                            // order.
                            for (i = 0; i <= nPocet - 1; i++)
                            {
                                // The column order is: property id, subject id, aRodcis1 item,
                                // atmstOdpady item, flat number, charge state, composting flag and
                                // agreement number, bag flag, person count, validity, the two
                                // dates, then 'E', date and time.
                                tcSQL = "insert into Telverel_Nehnutelnosti1_MIM  values (" +
                                    Cislo(Hodnota("idNehnutelnost")) +
                                    "," + SqlCislo(HodnotaBytu(i, "idSubjektERP")) +
                                    "," + Cislo(((IIndexer)__Usual.ToObject(aRodcis1))[i]) +
                                    ",'" + SqlText(((IIndexer)__Usual.ToObject(atmstOdpady))[i]) + "'" +
                                    ",'" + SqlText(HodnotaBytu(i, "cisloBytu")) + "'" +
                                    "," + Cislo(HodnotaBytu(i, "stavSpoplatNehnutelnosti")) +
                                    ",'" + ((bool)HodnotaBytu(i, "maSubjektDohoduOKompostovani") ? "T" : "F") + "'" +
                                    ",'" + SqlText(HodnotaBytu(i, "cisloDohodyOKompostovani")) + "'" +
                                    ",'" + ((bool)HodnotaBytu(i, "maSubjektVrecovyZberZKO") ? "T" : "F") + "'" +
                                    "," + Cislo(HodnotaBytu(i, "pocetOsob")) +
                                    ",'" + ((bool)HodnotaBytu(i, "platnost") ? "T" : "F") + "'" +
                                    ",'" + SqlText(HodnotaBytu(i, "DatumZaciatkuPLatnosti")) + "'" +
                                    ",'" + SqlText(HodnotaBytu(i, "DatumKOncaPLatnosti")) + "'" +
                                    ",'E','" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "')";
                                if (!StmtExec(tcSQL))
                                {
                                    XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                                    return false;
                                }
                                else
                                {
                                    XSharp.RT.Functions.Send(oShellOkno, "Commit");
                                    // The journal gets the subject id converted to a number with
                                    // Val, and a description such as "12/3" built from the flat
                                    // number and the person count.
                                    Telverel_Zurnal_MIM("", "Telverel_Nehnutelnosti1_MIM", "", pErrorCode,
                                        XSharp.RT.Functions.Val((string)HodnotaBytu(i, "idSubjektERP")), 0, Hodnota("idNehnutelnost"),
                                        (string)HodnotaBytu(i, "cisloBytu") + "/" + Cislo(HodnotaBytu(i, "pocetOsob")),
                                        (bool)HodnotaBytu(i, "platnost") ? "true" : "false",
                                        HodnotaBytu(i, "DatumZaciatkuPLatnosti"), HodnotaBytu(i, "DatumKOncaPLatnosti"));
                                }
                            }
                            // zmazanie byt
                            tcSQL = "delete from telverel_nehnutelnosti1 where idnehnutelnost=" + Cislo(Hodnota("idNehnutelnost"));
                            if (!StmtExec(tcSQL))
                            {
                                XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                                return false;
                            }
                            else
                            {
                                // Dwelling rows are copied from the yearly waste table named by
                                // G_ROK, not from the object; bag collection is always '.F.' and
                                // validity always 'T'. The select list must match the column order
                                // of Telverel_Nehnutelnosti1.
                                tcSQL = "insert into Telverel_Nehnutelnosti1 select id_ulica,rodcis,rodcis1,tmst,CBytu,1,chkKOmpostovanie,cisloDohody,'.F.',pocet,'T',od1,do1,'E','" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "' from odpady" + Global.Functions.G_ROK;
                                // Only rows of the yearly table whose id_ulica equals this
                                // property's id are copied.
                                tcSQL += " Where id_ulica=" + Cislo(Hodnota("idNehnutelnost"));
                                if (!StmtExec(tcSQL))
                                {
                                    XSharp.RT.Functions.Send(oShellOkno, "Rollback");
                                    return false;
                                }
                                else
                                {
                                    XSharp.RT.Functions.Send(oShellOkno, "Commit");
                                    // True is returned only after every delete and insert has
                                    // succeeded and the final Commit has been sent.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
