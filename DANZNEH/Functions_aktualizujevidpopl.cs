/*
 * Brings the taxpayer register table evidpopl into line with the population register table
 * evidobyv, found in the database named by G_EVIDOBYV. Four queries, one for each street-address
 * style, join the two tables on a.rc=b.rodcis and pick out rows whose name, street, town or
 * residence text in idgovis no longer match. Every column of each hit goes into parallel arrays. A
 * second loop then updates each buffered person through oShellOkno, journals the old values,
 * carries over a surname change and, for one street, refreshes fakt_adresa. Finally
 * AktualizujEvidpoplZEvidObyv_OP adds to the report text, which in test mode is written to a file
 * and opened.
 */
using System;
using XSharp;
using static Global.Functions;
using static UTILDZN.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace DANZNEH.Exe
{
    public static partial class Functions
    {
        /// <summary>
        /// Returns NIL when skipped or when opening the report fails, false when a select or
        /// statement fails, and true otherwise; args is passed in but no element of it is read
        /// below.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static XSharp.__Usual AktualizujEvidpoplZEvidObyv(params XSharp.__Usual[] args)
        {
            string sql = "";
            string prikaz = "";
            string prikazWrite = "";
            VO.SQLSelect oSQL;
            string rc = "";
            string ulica = "";
            string typPobytu = "";
            string psc = "";
            string ks = "";
            string casovaZnacka = "";
            string r = "";
            string datumPrihlasenia = "";
            string datumZmenyTp = "";
            int rodcis;
            int vysledok;
            // These arrays are filled in step: each fetched row appends exactly one element to
            // every one of them, so index v addresses the same person in all arrays, and any new
            // column must be appended in the same row loop.
            XSharp.__Array aRc, aRodcis, aTmst, aFax, aTelefon, aPozn, aPriezvisko, aMeno, aTitul, aUlica, aPsc, aMesto, aObec, aStatt;
            XSharp.__Array aPobyt, aNovePriezvisko, aNoveMeno, aNovyTitul, aNovaUlica, aNovePsc, aNoveMesto, aCisloOr, aCisloOr1, aCisloSup;
            XSharp.__Array aDatUmrtia, aIdGovis, aDatPobytu;

            // In read-only mode nothing is queried or written.
            if (G_IbaCitanie)
            {
                return XSharp.__Usual._NIL;
            }
            // G_ROK is converted to a number and compared with the year of GToDay, so the sync
            // runs only when the processed year is the current one or a later one; a year one
            // below today's is skipped.
            if (RT.Val(G_ROK) < (XSharp.__Usual)RT.Year(GToDay))
            {
                return XSharp.__Usual._NIL;
            }

            r = "";
            aRc = new XSharp.__Array(); aRodcis = new XSharp.__Array(); aTmst = new XSharp.__Array(); aFax = new XSharp.__Array();
            aTelefon = new XSharp.__Array(); aPozn = new XSharp.__Array(); aPriezvisko = new XSharp.__Array();
            aMeno = new XSharp.__Array(); aUlica = new XSharp.__Array(); aTitul = new XSharp.__Array(); aPsc = new XSharp.__Array();
            aMesto = new XSharp.__Array(); aObec = new XSharp.__Array();
            aStatt = new XSharp.__Array(); aPobyt = new XSharp.__Array(); aNovePriezvisko = new XSharp.__Array();
            aNoveMeno = new XSharp.__Array(); aNovyTitul = new XSharp.__Array(); aNovaUlica = new XSharp.__Array();
            aNovePsc = new XSharp.__Array(); aNoveMesto = new XSharp.__Array(); aCisloOr = new XSharp.__Array();
            aCisloOr1 = new XSharp.__Array(); aCisloSup = new XSharp.__Array(); aDatUmrtia = new XSharp.__Array();
            aIdGovis = new XSharp.__Array(); aDatPobytu = new XSharp.__Array();

            // Each pass appends to the same arrays; the street filters split rows by address style
            // so that each pass can compare the street in the form that style is stored in.
            for (int t = 1; t <= 4; t++)
            {
                // Column aliases are what PoleSql later reads back by name; the two dates are
                // converted with style 104 into dd.mm.yyyy text, the same form the idgovis text
                // holds.
                sql = "select a.tmst as tmst,a.rc as e_rc,a.rodcis as e_rodcis,a.telefon as telefon,a.fax as fax,a.pozn as pozn";
                sql += ",a.priezvisko as priezvisko,a.meno as meno,a.titul as titul,a.ulica as ulica";
                sql += ",a.psc as psc,a.nazov as mesto,a.obec as obec,a.statt as statt,idgovis as idgovis";
                sql += ",b.pobyt as o_pobyt";
                sql += ",b.priezvisko as o_priezvisko,b.meno as o_meno,b.titul_pred as o_titul";
                sql += ",b.trv_ulica as o_ulica,b.trv_cislo_or as o_cislo_or,b.trv_cislo_or1 as o_cislo_or1,b.trv_cislo_sup as o_cislo_sup";
                sql += ",b.trv_psc as o_psc,b.trv_mesto as o_mesto,b.dat_umrtia as o_dat_umrtia";
                sql += ",convert(char(10),dat_prihlasenia,104) as datum_prihlasenia";
                sql += ",convert(char(10),dat_zmeny_tp,104) as dat_zmeny_tp";
                // The population table is addressed with a three-part name, database from
                // G_EVIDOBYV plus schema dbo, so both databases must sit on the same server
                // connection.
                sql += " from evidpopl a," + G_EVIDOBYV + ".dbo.evidobyv b";
                // FEvidPodm's "rodcis in" is rewritten to "a.rodcis in" because b also has a
                // rodcis column and the unqualified name would be ambiguous in the join.
                sql += " where a.prav='.F.' and " + RT.StrTran((XSharp.__Usual)FEvidPodm, "rodcis in", "a.rodcis in");
                switch (t)
                {
                    case 1:
                        sql += " and a.ulica not like 'Mesto Drarolia Stred a%'";
                        sql += " and a.ulica not like '%Mliečany%'";
                        sql += " and a.ulica not like '%Čotfa%'";
                        sql += " and a.ulica not like '%Jahodná%'";
                        // Pass 1 covers ordinary streets that have a descriptive or an
                        // orientation number; pass 4 covers the same streets when both numbers are
                        // zero.
                        sql += " and (b.trv_cislo_sup>0 or b.trv_cislo_or>0)";
                        break;
                    case 2:
                        sql += " and (a.ulica like '%Mliečany%'";
                        sql += " or a.ulica like '%Čotfa%'";
                        sql += " or a.ulica like '%Jahodná%')";
                        break;
                    case 3:
                        sql += " and a.ulica like 'Mesto Drarolia Stred a%'";
                        break;
                    case 4:
                        sql += " and a.ulica not like 'Mesto Drarolia Stred a%'";
                        sql += " and a.ulica not like '%Mliečany%'";
                        sql += " and a.ulica not like '%Čotfa%'";
                        sql += " and a.ulica not like '%Jahodná%'";
                        sql += " and trv_cislo_sup=0 and trv_cislo_or=0";
                        break;
                }
                // Only permanent (T) and death (Z) records are taken, so the later branch for any
                // other value is normally not reached.
                sql += " and b.pobyt in ('T','Z')";
                sql += " and a.rc=b.rodcis";
                // A row is selected when any one of the following comparisons differs; this
                // parenthesis is closed by the town comparison at the end.
                sql += " and ";
                sql += "(RTrim(a.priezvisko)<>RTrim(b.priezvisko)";
                sql += " or  RTrim(a.meno)<>RTrim(b.meno)";
                switch (t)
                {
                    case 1:
                        // Style 1 compares with "street sup/orOr1": trv_ulica Hlavná, sup 12, or
                        // 3, or1 A gives "Hlavná 12/3A".
                        sql += " or RTrim(a.ULICA)<>ltrim(RTrim(RTrim(b.trv_ulica)+' '+RTrim(b.trv_cislo_sup)";
                        sql += "+'/'+RTrim(b.trv_cislo_or)+RTrim(b.trv_cislo_or1)))";
                        break;
                    case 2:
                        // Style 2 compares with the street plus the descriptive number only, for
                        // example "Street 45".
                        sql += " or RTrim(a.ULICA)<>ltrim(RTrim(RTrim(b.trv_ulica)+' '+RTrim(b.trv_cislo_sup)))";
                        break;
                    case 3:
                        // Styles 3 and 4 compare the street name alone, with no numbers.
                        sql += " or lTrim(RTrim(a.ulica))<>ltrim(RTrim(b.trv_ulica))";
                        break;
                    case 4:
                        sql += " or lTrim(RTrim(a.ulica))<>ltrim(RTrim(b.trv_ulica))";
                        break;
                }
                // "Trvalý pobyt " is 13 characters, so the date in idgovis starts at position 14;
                // for "Úmrtie " (7 characters) it starts at position 8.
                sql += " or ((b.pobyt='T' and Left(a.idgovis,6)<>'Trvalý')";
                // For these two formats a date difference counts only when the stored date differs
                // from the registration date and also from a non-empty change date; an empty
                // change date makes the whole date test false.
                if (XSharp.__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ZMLUVYNAJB") || XSharp.__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ZMLUVYGO"))
                {
                    sql += " or ((b.pobyt='T' and substring(a.idgovis,14,10)<>convert(char(10),dat_prihlasenia,104))";
                    sql += " and (b.pobyt='T' and len(dat_zmeny_tp)>0 and dat_zmeny_tp<>'  .  .    ' and substring(a.idgovis,14,10)<>convert(char(10),dat_zmeny_tp,104)))";
                }
                else
                {
                    // Every other format compares the stored date with the registration date
                    // alone.
                    sql += " or (b.pobyt='T' and substring(a.idgovis,14,10)<>convert(char(10),dat_prihlasenia,104))";
                }
                sql += " or (b.pobyt='Z' and substring(a.idgovis,8,10)<>convert(char(10),dat_umrtia,104))";
                sql += " or (b.pobyt='Z' and Left(a.idgovis,6)<>'Úmrtie'))";
                sql += " or RTrim(a.nazov)<>RTrim(b.trv_mesto))";
                // A null result means the select failed; the method then returns false, and rows
                // buffered by earlier passes are not written.
                oSQL = (VO.SQLSelect)XSharp.__Usual.ToObject(SQLSel(sql));
                if (oSQL == null)
                {
                    return false;
                }
                // EoF together with BoF means an empty result, so the row loop is skipped.
                if (!((bool)oSQL.EoF && (bool)oSQL.BoF))
                {
                    while (!(bool)oSQL.EoF)
                    {
                        rc = Core.AllTrim((string)PoleSql(oSQL, "E_RC"));
                        rodcis = (int)PoleSql(oSQL, "E_RODCIS");
                        RT.AAdd(aRc, rc);
                        RT.AAdd(aRodcis, rodcis);
                        RT.AAdd(aTmst, PoleSql(oSQL, "TMST"));
                        RT.AAdd(aIdGovis, Core.AllTrim((string)PoleSql(oSQL, "IDGOVIS")));
                        RT.AAdd(aTelefon, Core.AllTrim((string)PoleSql(oSQL, "TELEFON"))); RT.AAdd(aFax, Core.AllTrim((string)PoleSql(oSQL, "FAX")));
                        RT.AAdd(aPozn, Core.AllTrim((string)PoleSql(oSQL, "POZN")));
                        RT.AAdd(aPriezvisko, Core.AllTrim((string)PoleSql(oSQL, "PRIEZVISKO")));
                        RT.AAdd(aMeno, Core.AllTrim((string)PoleSql(oSQL, "MENO")));
                        RT.AAdd(aTitul, Core.AllTrim((string)PoleSql(oSQL, "TITUL")));
                        RT.AAdd(aUlica, Core.AllTrim((string)PoleSql(oSQL, "ULICA")));
                        // Postal code and obec are kept as returned, not trimmed, because they are
                        // passed on unchanged to the journal.
                        RT.AAdd(aPsc, PoleSql(oSQL, "PSC"));
                        RT.AAdd(aMesto, Core.AllTrim((string)PoleSql(oSQL, "MESTO")));
                        RT.AAdd(aObec, PoleSql(oSQL, "OBEC")); RT.AAdd(aStatt, Core.AllTrim((string)PoleSql(oSQL, "STATT")));
                        RT.AAdd(aPobyt, Core.AllTrim((string)PoleSql(oSQL, "O_POBYT")));
                        RT.AAdd(aNovePriezvisko, Core.AllTrim((string)PoleSql(oSQL, "O_PRIEZVISKO")));
                        RT.AAdd(aNoveMeno, Core.AllTrim((string)PoleSql(oSQL, "O_MENO")));
                        RT.AAdd(aNovyTitul, Core.AllTrim((string)PoleSql(oSQL, "O_TITUL")));
                        RT.AAdd(aNovaUlica, Core.AllTrim((string)PoleSql(oSQL, "O_ULICA")));
                        RT.AAdd(aNoveMesto, Core.AllTrim((string)PoleSql(oSQL, "O_MESTO")));
                        // The new postal code is written unquoted into psc=, so spaces are removed
                        // and an empty value becomes "0"; "123 45" becomes "12345".
                        psc = Core.AllTrim((string)PoleSql(oSQL, "O_PSC"));
                        psc = RT.StrTran(psc, " ", "");
                        if (RT.Empty(psc)) { psc = "0"; }
                        RT.AAdd(aNovePsc, psc);
                        // Numbers pass through Str and AllTrim so that a zero becomes the text "0"
                        // that the street-style test below compares with.
                        RT.AAdd(aCisloOr, Core.AllTrim(RT.Str(PoleSql(oSQL, "O_CISLO_OR"))));
                        RT.AAdd(aCisloOr1, Core.AllTrim((string)PoleSql(oSQL, "O_CISLO_OR1")));
                        RT.AAdd(aCisloSup, Core.AllTrim(RT.Str(PoleSql(oSQL, "O_CISLO_SUP"))));
                        RT.AAdd(aDatUmrtia, Core.AllTrim((string)PoleSql(oSQL, "O_DAT_UMRTIA")));
                        datumPrihlasenia = Core.AllTrim((string)PoleSql(oSQL, "DATUM_PRIHLASENIA"));
                        datumZmenyTp = Core.AllTrim((string)PoleSql(oSQL, "DAT_ZMENY_TP"));
                        // The change date becomes the residence date only for the two formats,
                        // when it is neither empty nor the blank mask, and when the old and new
                        // streets share their first five characters; "Hlavná 12/3" and "Hlavná"
                        // share "Hlavn".
                        if (!RT.Empty(datumZmenyTp) && datumZmenyTp != ".  ." &&
                            (XSharp.__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ZMLUVYNAJB") || XSharp.__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ZMLUVYGO")) &&
                            Core.Left(Core.AllTrim((string)PoleSql(oSQL, "ULICA")), 5u) == Core.Left(Core.AllTrim((string)PoleSql(oSQL, "O_ULICA")), 5u))
                        {
                            RT.AAdd(aDatPobytu, datumZmenyTp);
                        }
                        else
                        {
                            RT.AAdd(aDatPobytu, datumPrihlasenia);
                        }
                        oSQL.Skip();
                    }
                }
                // Each pass closes its cursor before the next query reuses oSQL.
                oSQL.Close();
            }

            // oShellOkno is wrapped as a usual so StmtExec, Commit and Rollback can be sent to it
            // late-bound.
            XSharp.__Usual oOkno = new XSharp.__Usual((object)oShellOkno);
            for (int v = 0; v < RT.Len((XSharp.__Usual)aRodcis); v++)
            {
                string novaUlica = (string)aNovaUlica[v];
                // Rebuilds the street in the same form the query compared for that style, so the
                // next run does not find the row again.
                if (Core.At("mesto drarolia stred a", Core.Lower(novaUlica)) == 0 && XSharp.__Usual.__InexactEquals(aCisloOr[v], "0") && XSharp.__Usual.__InexactEquals(aCisloSup[v], "0"))
                {
                    ulica = Core.AllTrim(novaUlica);
                }
                else if (Core.At("mliečany", Core.Lower(novaUlica)) > 0 || Core.At("čotfa", Core.Lower(novaUlica)) != 0 || Core.At("jahodná", Core.Lower(novaUlica)) != 0)
                {
                    // Style 2 gives street plus descriptive number, such as "Street 45".
                    ulica = Core.AllTrim(novaUlica) + " " + (string)aCisloSup[v];
                }
                else if (Core.At("mesto drarolia stred a", Core.Lower(novaUlica)) != 0)
                {
                    ulica = Core.AllTrim(novaUlica);
                }
                else
                {
                    // AllTrim runs over the whole result, so a blank street does not leave a
                    // leading space before "sup/or".
                    ulica = Core.AllTrim(novaUlica + " " + (string)aCisloSup[v] + "/" + (string)aCisloOr[v] + (string)aCisloOr1[v]);
                }
                // The test report shows two lines per person, old and new, followed by a separator
                // of 113 dashes.
                if (GEvidobyvTest)
                {
                    r += " Pôvodné: " + RT.Str(aRodcis[v], 5, 0) + " " + (string)rightJustify(aRc[v], 11) + " " + Core.AllTrim((string)aPriezvisko[v] + " " + (string)aMeno[v] + " " + (string)aTitul[v]);
                    r += "," + Core.AllTrim((string)aUlica[v]) + " " + RT.Str(aPsc[v], 6) + " " + Core.AllTrim((string)aMesto[v]) + " Pobyt:" + Core.AllTrim((string)aIdGovis[v]) + "\r\n";
                    r += "    Nové: " + Core.Space(17u) + " " + Core.AllTrim((string)aNovePriezvisko[v] + " " + (string)aNoveMeno[v] + " " + (string)aNovyTitul[v]) + "," + Core.AllTrim(ulica) + " " + (string)rightJustify(aNovePsc[v], 6) + " " + Core.AllTrim((string)aNoveMesto[v]) + " Pobyt:";
                    if (XSharp.__Usual.__InexactEquals(aPobyt[v], "Z"))
                    {
                        r += "Úmrtie " + (string)aDatUmrtia[v];
                    }
                    else if (XSharp.__Usual.__InexactEquals(aPobyt[v], "T"))
                    {
                        r += "Trvalý pobyt " + (string)aDatPobytu[v];
                    }
                    r += "\r\n";
                    r += Core.Replicate("-", 113u) + "\r\n";
                }
                // idgovis is rebuilt as type, space and date, the same layout the query reads by
                // position.
                if (XSharp.__Usual.__InexactEquals(aPobyt[v], "Z"))
                {
                    typPobytu = "Úmrtie";
                    prikaz = "update evidpopl set IDGovis='" + typPobytu + " " + SqlText((string)aDatUmrtia[v]) + "'";
                }
                else if (XSharp.__Usual.__InexactEquals(aPobyt[v], "T"))
                {
                    typPobytu = "Trvalý pobyt";
                    prikaz = "update evidpopl set IDGovis='" + typPobytu + " " + SqlText((string)aDatPobytu[v]) + "'";
                }
                else
                {
                    // Any other residence type is only reported through OZT, and processing goes
                    // on.
                    OZT("Pobyt:" + aPobyt[v], "Neznámy pobyt v Evidencii obyvateľstva");
                }
                // Every text value goes through SqlText so that embedded apostrophes are doubled.
                prikaz += ",priezvisko='" + SqlText((string)aNovePriezvisko[v]) + "',meno='" + SqlText((string)aNoveMeno[v]) + "'";
                prikaz += ",titul='" + SqlText((string)aNovyTitul[v]) + "'";
                prikaz += ",ulica='" + SqlText(ulica) + "'";
                prikaz += ",psc=" + (string)aNovePsc[v] + ",nazov='" + SqlText((string)aNoveMesto[v]) + "'";
                // The row is keyed by the rodcis read from evidpopl.
                prikaz += " where rodcis=" + Core.AllTrim(RT.Str(aRodcis[v]));
                // A failed update rolls back and stops; people already committed in earlier
                // iterations stay updated.
                if (!(bool)RT.Send(oOkno, "StmtExec", prikaz))
                {
                    RT.Send(oOkno, "Rollback");
                    return false;
                }
                // The journal receives the values read before the update, together with the
                // residence type just set.
                if (!(bool)InsertIntoEZurnal(aTmst[v], aRodcis[v], aPriezvisko[v], aMeno[v], aTitul[v], aUlica[v], aPsc[v], aMesto[v], aTelefon[v], aFax[v], aPozn[v], aRc[v], aObec[v], aStatt[v], typPobytu))
                {
                    return false;
                }
                // A surname change is passed to ZmenaPriezviska, with rodcis given as both of its
                // first two arguments, and then committed.
                if (Core.AllTrim((string)aPriezvisko[v]) != Core.AllTrim((string)aNovePriezvisko[v]))
                {
                    Poplatnik.Functions.ZmenaPriezviska(aRodcis[v], aRodcis[v], false, aNovePriezvisko[v]);
                    RT.Send(oOkno, "Commit");
                }
                // At is case-sensitive here and is applied to the old street value.
                if (Core.At("Jahodná", (string)aUlica[v]) != 0)
                {
                    // Each record of the table named by G_DBESKRATKA for this person supplies a
                    // ks; fakt_adresa is then updated or inserted for that ks.
                    sql = "select * from " + G_DBESKRATKA + " where rodcis=" + Core.AllTrim(RT.Str(aRodcis[v]));
                    oSQL = (VO.SQLSelect)XSharp.__Usual.ToObject(SQLSel(sql));
                    if (oSQL == null)
                    {
                        return false;
                    }
                    if (!((bool)oSQL.EoF && (bool)oSQL.BoF))
                    {
                        while (!(bool)oSQL.EoF)
                        {
                            ks = Core.AllTrim((string)PoleSql(oSQL, "KS"));
                            // SelectPocet counts the existing fakt_adresa rows for this rodcis and
                            // ks; a count above zero leads to an update, otherwise a new row is
                            // inserted.
                            if ((int)SelectPocet("fakt_adresa", "rodcis=" + Core.AllTrim(RT.Str(aRodcis[v])) + " and ks='" + SqlText(ks) + "'") > 0)
                            {
                                // The address fields are filled from the values read from evidpopl
                                // before its update.
                                prikaz = "update fakt_adresa set meno='" + SqlText((string)aPriezvisko[v] + " " + (string)aMeno[v]) + "'";
                                prikaz += ",ulica='" + SqlText((string)aUlica[v]) + "'";
                                prikaz += ",psc='" + Core.AllTrim(RT.Str(aPsc[v])) + "'";
                                prikaz += ",mesto='" + SqlText((string)aMesto[v]) + "'";
                                prikaz += ",f_stat='" + SqlText((string)aStatt[v]) + "'";
                                prikaz += " where rodcis=" + Core.AllTrim(RT.Str(aRodcis[v]));
                                if (!(bool)RT.Send(oOkno, "StmtExec", prikaz))
                                {
                                    RT.Send(oOkno, "Rollback");
                                    return false;
                                }
                            }
                            else
                            {
                                casovaZnacka = (string)ZistiTimeStamp();
                                // The insert lists no columns, so the values must follow the
                                // table's column order: timestamp, rodcis, ks, name, street,
                                // postal code, town, two zeros and state.
                                prikaz = "insert into fakt_adresa values(";
                                prikaz += "'" + casovaZnacka + "'";
                                prikaz += ",'" + Core.AllTrim(RT.Str(aRodcis[v])) + "'";
                                prikaz += ",'" + SqlText(ks) + "'";
                                prikaz += ",'" + SqlText((string)aPriezvisko[v] + " " + (string)aMeno[v]) + "'";
                                prikaz += ",'" + SqlText((string)aUlica[v]) + "'";
                                prikaz += ",'" + Core.AllTrim(RT.Str(aPsc[v])) + "'";
                                prikaz += ",'" + SqlText((string)aMesto[v]) + "'";
                                prikaz += ",0,0";
                                prikaz += ",'" + SqlText((string)aStatt[v]) + "')";
                                if (!(bool)RT.Send(oOkno, "StmtExec", prikaz))
                                {
                                    RT.Send(oOkno, "Rollback");
                                    return false;
                                }
                            }
                            oSQL.Skip();
                            // A commit follows each fakt_adresa record.
                            RT.Send(oOkno, "Commit");
                        }
                    }
                    oSQL.Close();
                }
                // Each person is committed separately, so the run can stop partway and leave
                // earlier people committed.
                RT.Send(oOkno, "Commit");
            }

            // r travels in an argument array and is read back from element 0, so the helper can
            // append its own lines to the report.
            XSharp.__Usual[] argumentyOP = new XSharp.__Usual[] { new XSharp.__Usual((XSharp.__Usual)r, true) };
            AktualizujEvidpoplZEvidObyv_OP(argumentyOP);
            r = (string)argumentyOP[0];
            // The file is written and opened only in test mode and only when the report has
            // content.
            if (GEvidobyvTest && !RT.Empty(r))
            {
                r = "Oprava evidencie poplatníkov na základe zmien údajov v evidencii obyvateľstva\r\n\r\n" + r;
                Core.MemoWrit(G_TEMP_TXT + "\\opravaevidpopl.txt", r);
                prikazWrite = "write \"" + G_TEMP_TXT + "\\opravaevidpopl.txt\"";
                // The write command is run through the Owner of oShellOkno; a result from 1 to 32
                // is reported with OZT, and the method returns NIL.
                vysledok = (int)RT.Send(RT.IVarGet((object)oShellOkno, "Owner"), "run", prikazWrite);
                if (vysledok > 0 && vysledok <= 32)
                {
                    OZT(prikazWrite, "Chyba write");
                    return XSharp.__Usual._NIL;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads one column of the current row through FIELDGET, using the name as a symbol, so the
        /// name must match an alias in the select.
        /// </summary>
        private static XSharp.__Usual PoleSql(VO.SQLSelect oSQL, string pole)
        {
            return ((VO.DataServer)oSQL).FIELDGET(new XSharp.__Usual[] { (XSharp.__Usual)new XSharp.__Symbol(pole) });
        }

        /// <summary>
        /// Doubles apostrophes for use inside a quoted SQL literal, so a'b becomes a''b; null is
        /// returned unchanged.
        /// </summary>
        private static string SqlText(string hodnota)
        {
            return hodnota == null ? hodnota : hodnota.Replace("'", "''");
        }
    }
}
