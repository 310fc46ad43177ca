/*
 * Cross-checks addressee data for up to 200 recent documents against the postal register and shows
 * the result as a text report in an info panel. For each selected document it builds an address
 * string from the payer records (or from fakt_adresa when that setting is on and rows exist), then
 * reads the register row named by the document's cisposta. With the argument true the report lists
 * matching rows; otherwise it lists mismatches as P_P lines and ULI lines. Užívateľ__11 runs the
 * matches-only variant.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using System.Runtime.Versioning;


public partial class DokladOkno : DataWindow
{
    [ClipperCallingConvention(new string[] { "pRovna_sa" })]
    public virtual __Usual Užívateľ__10([CompilerGenerated] params __Usual[] _usualArgs)
    {
        // Missing or null argument arrays count as zero arguments, so pRovna_sa then stays NIL and
        // becomes false below.
        var _numArgs = _usualArgs is null ? 0 : _usualArgs.Length;

        var pRovna_sa = _numArgs < 1 ? __Usual._NIL : _usualArgs[0];
        try
        {
            var cis = "";
            var SQL = "";
            var Vysledok = "";
            var r = "";


            var F_meno = "";
            var F_priez = "";
            var F_titul = "";
            var F_ulica = "";
            var F_mesto = "";
            var F_psc = "";
            var F_popis = "";
            var F_nazov = "";
            var F_ulica_bc = "";
            var F_Prav = "";
            var F_Puli = "";
            var v = "";
            Vysledok = "";
            r = "";
            // An omitted argument selects the mismatch report.
            if (pRovna_sa == __Usual._NIL)
            {
                pRovna_sa = false;
            }

            var pole_cis = new __Array(new __Usual[] {  });
            var pole_data = new __Array(new __Usual[] {  });
            // Picks the 200 newest rows by tmst in the current year; style 103 in the ORDER BY
            // convert parses tmst as dd/mm/yyyy.
            SQL = " select top 200 rodcis, cisposta,datum from DOKLADY where a_rok='" + Global.Functions.G_ROK + "' and ks='02' and len(cisposta)>0  and popis like '%pes%'";

            SQL += " and cisposta in ";
            // Keeps only documents whose cisposta equals the trimmed text of a register number for
            // the same year in the postal database.
            SQL += " (select rtrim(ltrim(str(evc_zaznam_rok))) from " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_zaznam where rok_dennik=" + Global.Functions.G_ROK + ")";
            SQL += " order by convert(datetime,tmst,103) desc";




            var oSel = new SQLSelect(SQL, Global.Functions.oSpojenie1);


            oSel.Execute();
            // A false result is treated as a failed select: the error is shown and no rows are
            // read, yet the empty panel still opens below.
            if (!(bool)ShowSelError_xide(false, false, oSel))
            {
                OZT("Chyba pri výbere z poznámky", SQL);
            }
            else
            {
                while (!(bool)oSel.EoF)
                {
                    AAdd(pole_cis, Val((string)oSel.FIELDGET(FormFieldSymbols._cisposta)));
                    AAdd(pole_data, oSel.FIELDGET(FormFieldSymbols._rodcis));

                    var rod_cis = (int)oSel.FIELDGET(FormFieldSymbols._rodcis);
                    cis = AllTrim((string)oSel.FIELDGET(FormFieldSymbols._cisposta));
                    var datum = (string)oSel.FIELDGET(FormFieldSymbols._datum);

                    // Counts the fakt_adresa rows for this rodcis and the first G_INDKS code; only
                    // a count above zero with the setting on switches to that address source.
                    var pocet = (int)SelectPocet("fakt_adresa", "rodcis=" + AllTrim(Str(rod_cis)) + " and ks='" + Global.Functions.G_INDKS[0] + "'");

                    if (Global.Functions.GPosta_ZohladniFaktAdresu && pocet > 0)
                    {
                        // Each field is a separate lookup with the same condition; name and title
                        // are cleared so this form carries only name, street, postal code and
                        // city.
                        F_priez = AllTrim((string)SelectValueString("fakt_adresa", "meno", "rodcis=" + AllTrim(Str(rod_cis)) + " and ks='" + Global.Functions.G_INDKS[0] + "'"));
                        F_meno = "";
                        F_titul = "";
                        F_ulica = AllTrim((string)SelectValueString("fakt_adresa", "ulica", "rodcis=" + AllTrim(Str(rod_cis)) + " and ks='" + Global.Functions.G_INDKS[0] + "'"));
                        F_psc = AllTrim((string)SelectValueString("fakt_adresa", "psc", "rodcis=" + AllTrim(Str(rod_cis)) + " and ks='" + Global.Functions.G_INDKS[0] + "'"));
                        F_psc = StrTran(F_psc, " ", "");
                        // Pads the postal code to five digits: "1 23" loses its space to "123",
                        // then gets two zeros to "00123"; a code of five or more characters is
                        // left as is.
                        F_psc = Replicate("0", (uint)Math.Max(0, 5 - F_psc.Length)) + F_psc;

                        F_mesto = AllTrim((string)SelectValueString("fakt_adresa", "mesto", "rodcis=" + AllTrim(Str(rod_cis)) + " and ks='" + Global.Functions.G_INDKS[0] + "'"));

                        v = F_priez + "," + StrTran(F_ulica, ",", "") + "," + F_psc + " " + StrTran(F_mesto, ",", "");
                        r = "FA: ";
                    }
                    else
                    {
                        F_meno = AllTrim((string)SelectValueString("evidpopl", "meno", "rodcis=" + AllTrim(Str(rod_cis))));
                        F_priez = AllTrim((string)SelectValueString("evidpopl", "priezvisko", "rodcis=" + AllTrim(Str(rod_cis))));
                        F_titul = AllTrim((string)SelectValueString("evidpopl", "titul", "rodcis=" + AllTrim(Str(rod_cis))));

                        F_ulica = AllTrim((string)SelectValueString("evidpopl", "ulica", "rodcis=" + AllTrim(Str(rod_cis))));
                        // The postal code as the register holds it; one kept without its leading
                        // zeros gets them back by the padding below.
                        F_psc = AllTrim((string)SelectValueString("evidpopl", "psc", "rodcis=" + AllTrim(Str(rod_cis))));
                        F_psc = StrTran(F_psc, " ", "");
                        F_psc = Replicate("0", (uint)Math.Max(0, 5 - F_psc.Length)) + F_psc;

                        F_mesto = AllTrim((string)SelectValueString("evidpopl", "nazov", "rodcis=" + AllTrim(Str(rod_cis))));

                        F_Puli = AllTrim((string)SelectValueString("Evidpopl", "prav", "rodcis=" + AllTrim(Str(rod_cis))));

                        // A prav value of ".T." builds the PO form with surname only; any other
                        // value builds the FO form with surname, first name and an optional title.
                        if (F_Puli == ".T.")
                        {
                            v = StrTran(F_priez, ",", "") + "," + StrTran(F_ulica, ",", "") + "," + F_psc + " " + StrTran(F_mesto, ",", "");
                            r = "PO: ";
                        }
                        else
                        {
                            // Commas are stripped from each part so the commas joining the fields
                            // stay the only separators, matching the register text normalised
                            // below.
                            v = StrTran(F_priez, ",", "") + " " + StrTran(F_meno, ",", "") + (Empty(F_titul) ? "" : (" " + F_titul)) + "," + StrTran(F_ulica, ",", "") + "," + F_psc + " " + StrTran(F_mesto, ",", "");
                            r = "FO: ";

                        }
                    }


                    F_Prav = AllTrim((string)SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM", "PRIDELENE_POPIS", "evc_zaznam_rok=" + cis + " and rok_dennik=" + Global.Functions.G_ROK));
                    // Removes spaces around commas so "Novak , Main 1" becomes "Novak,Main 1",
                    // comparable with v.
                    F_Prav = StrTran(F_Prav, " ,", ",");
                    F_Prav = StrTran(F_Prav, ", ", ",");


                    F_nazov = AllTrim((string)SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM", "NAZOV", "evc_zaznam_rok=" + cis + " and rok_dennik=" + Global.Functions.G_ROK));

                    F_ulica_bc = AllTrim((string)SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM", "ulica_bc", "evc_zaznam_rok=" + cis + " and rok_dennik=" + Global.Functions.G_ROK));

                    F_psc = AllTrim((string)SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM", "psc", "evc_zaznam_rok=" + cis + " and rok_dennik=" + Global.Functions.G_ROK));

                    F_mesto = AllTrim((string)SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.R_ZAZNAM", "mesto", "evc_zaznam_rok=" + cis + " and rok_dennik=" + Global.Functions.G_ROK));

                    // Builds the register's own address in the same layout as v, for the ULI
                    // comparison.
                    F_popis = F_nazov + "," + F_ulica_bc + "," + F_psc + " " + F_mesto;

                    // A register text containing "/" counts as a match whatever the address.
                    if (F_Prav == v || At("/", F_Prav) != 0)
                    {
                        if ((bool)pRovna_sa)
                        {
                            // Each line carries date/rodcis/cis, the register text after "R:",
                            // then the source prefix and the built address, both passed through
                            // leftJustify with 60.
                            Vysledok += (string)(datum + "/" + AllTrim(Str(rod_cis)) + "/" + cis + " R: " + leftJustify(F_Prav, 60) + r + leftJustify(v, 60) + "\r\n");
                        }
                    }
                    else
                    {
                        if (!(bool)pRovna_sa)
                        {
                            Vysledok += (string)("P_P " + datum + "/" + AllTrim(Str(rod_cis)) + "/" + cis + " R: " + leftJustify(F_Prav, 60) + r + leftJustify(v, 60) + "\r\n");

                        }
                    }


                    // ULI lines come only in the mismatch report, so with pRovna_sa true a row can
                    // add at most one line.
                    if (v != F_popis)
                    {
                        if (!(bool)pRovna_sa)
                        {
                            Vysledok += (string)("ULI " + datum + "/" + AllTrim(Str(rod_cis)) + "/" + cis + " R: " + leftJustify(F_popis, 60) + r + leftJustify(v, 60) + "\r\n");

                        }
                    }



                    oSel.Skip();
                }
            }

            oSel.Close();


            // A new panel replaces any earlier one in the global, is filled by late-bound calls
            // and then shown.
            Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
            Send(Global.Functions.oInfoPanel, "napln", "PRIDELENE_POPIS", Vysledok);


            Send(Global.Functions.oInfoPanel, "show");
            return this;
        }
        finally
        {
            // Writes the possibly defaulted argument back into the caller's array, so a NIL passed
            // in comes back as false.
            if (_numArgs >= 1)
            {
                _usualArgs[0] = pRovna_sa;
            }
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__11([CompilerGenerated] params __Usual[] _usualArgs)
    {
        // Always requests the matches-only report.
        this.Užívateľ__10(true);
        return this;
    }


}
