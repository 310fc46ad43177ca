/*
 * Copies rows from the splatky or doklady tables of a chosen year into urok1, penale1 or
 * urok1Talmelor as one batch, all stamped with a new rodcis1 number. The method first finds the
 * highest rodcis1 already used under the same year and ks filter, then builds a single INSERT ...
 * SELECT from the options and globals (G_ROK, G_DANZNEHN, G_ROZDEL, P_Iba* flags, EvidStmt,
 * PAR_INDEX). It runs the statement through oShellOkno and commits through Owner. It returns a
 * SELECT that reads back the inserted batch, or an empty string after a rollback. KsText makes the
 * first element of the ks argument SQL-safe for every filter.
 */
using System;
using XSharp;
using static Global.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class Urok1Okno : VO.DataWindow
{
    /// <summary>
    /// Takes up to seven positional arguments; any not passed are NIL, so pPenale, pchkDoklady and
    /// prokspl are cast or compared even when absent. On success it returns the SELECT text for the
    /// new batch, not the rows; on a failed insert it returns "".
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pPenale", "pindurok", "pKS", "prokspl", "ppocc", "pchkDoklady", "pIbaNenulovyZvysok" })]
    public virtual __Usual InsertHromadnePenale(params __Usual[] x)
    {
        int ek = x == null ? 0 : x.Length;
        __Usual pPenale = ek >= 1 ? x[0] : __Usual._NIL;
        __Usual pindurok = ek >= 2 ? x[1] : __Usual._NIL;
        __Usual pKS = ek >= 3 ? x[2] : __Usual._NIL;
        __Usual prokspl = ek >= 4 ? x[3] : __Usual._NIL;
        __Usual ppocc = ek >= 5 ? x[4] : __Usual._NIL;
        __Usual pchkDoklady = ek >= 6 ? x[5] : __Usual._NIL;
        __Usual pIbaNenulovyZvysok = ek >= 7 ? x[6] : __Usual._NIL;
        string cStmt = "";
        string cKS = "";
        string StmtSelect = "";
        DialogUtils.Functions.MONITOR("**********************InsertHromadnePenale(...prokspl..)", prokspl);
        // This filter must match the one the returned SELECT uses at the end, so the max found
        // here belongs to the same batch space that is read back.
        StmtSelect = "rodcis1>10 and a_rok='" + G_ROK + "'";
        if (RT.Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            StmtSelect += " and ks='02'";
        }
        else
        {
            StmtSelect += " and ks='" + KsText(pKS) + "'";
        }
        int rodcis1 = 0;
        if ((bool)pPenale)
        {
            // With pPenale set, pindurok "O" picks urok1 and any other value picks penale1; the
            // same choice is repeated for the INSERT target and the final SELECT.
            rodcis1 = (int)DialogUtils.Functions.SelectValueNumeric((__Usual.__InexactEquals(pindurok, "O") ? "urok1" : "penale1"), "Max(rodcis1) as maxrodcis1", StmtSelect);
        }
        else
        {
            rodcis1 = (int)DialogUtils.Functions.SelectValueNumeric("urok1Talmelor",
                "Max(rodcis1) as maxrodcis1", StmtSelect);
        }
        // Batch numbers start at 11: a maximum below 11 (including 0 when no rows exist) gives 11,
        // and a maximum of 14 gives 15. The addition is checked, so an int overflow throws.
        if (rodcis1 < 11)
        {
            rodcis1 = 11;
        }
        else
        {
            rodcis1 = checked(rodcis1 + 1);
        }
        if ((bool)pPenale)
        {
            // The INSERT has no column list, so every value appended below must follow the target
            // table's column order exactly.
            cStmt = "insert into " + (__Usual.__InexactEquals(pindurok, "O") ? "urok1" : "penale1") + " select ";
        }
        else
        {
            cStmt = "insert into urok1Talmelor  select ";
        }
        // When ppocc is given, rodcis1 is copied from each source row and tmst may have ' 20'
        // replaced. Only when ppocc is NIL is the computed batch number written in as a literal.
        if (__Usual.__InexactNotEquals(ppocc, __Usual._NIL))
        {
            if (__Usual.__InexactEquals(ppocc, 4))
            {
                cStmt += "replace(tmst,' 20',' 45'),rodcis,rodcis1,left(priezvisko,60)";
            }
            else if (__Usual.__InexactEquals(ppocc, 3))
            {
                cStmt += "replace(tmst,' 20',' 35'),rodcis,rodcis1,left(priezvisko,60)";
            }
            else if (__Usual.__InexactEquals(ppocc, 2))
            {
                cStmt += "replace(tmst,' 20',' 25'),rodcis,rodcis1,left(priezvisko,60)";
            }
            else
            {
                cStmt += "tmst,rodcis,rodcis1,left(priezvisko,60)";
            }
        }
        else
        {
            cStmt += "tmst,rodcis," + Core.AllTrim(RT.Str(rodcis1)) + ",left(priezvisko,60)";
        }
        // Under G_DANZNEHN with G_ROK of 2013 or later, ks is forced to the literal '02' to match
        // the filter used for the max lookup.
        if (G_DANZNEHN)
        {
            if (RT.Val(G_ROK) >= 2013)
            {
                cStmt += ",'02'";
            }
            else
            {
                cStmt += ",ks";
            }
            cStmt += ",prav";
            if (prokspl >= 2013)
            {
                if ((bool)pchkDoklady)
                {
                    cStmt += ",rodcis2,'";
                }
                else
                {
                    cStmt += ",pov_rodcis,'";
                }
            }
            else
            {
                if ((bool)pchkDoklady)
                {
                    cStmt += ",rodcis2,'";
                }
                else
                {
                    cStmt += ",pov_rodcis,'";
                }
            }
        }
        else
        {
            cStmt += ",ks,prav";
            if ((bool)pchkDoklady)
            {
                cStmt += ",rodcis2,'";
            }
            else
            {
                cStmt += ",pov_rodcis,'";
            }
        }
        // Opens the quoted date literal left open by the previous step and closes it, then adds a
        // blank field.
        cStmt += RT.DToC(G_DATUMDO) + "',' '";
        cStmt += ",'" + G_ROK + "'";
        cStmt += ",0,0,0";
        // Only the last flag depends on P_IbaUhradene; the others are fixed literals.
        cStmt += ",' ','.F.','.T.','.F.','.F.','" + (!P_IbaUhradene ? ".F." : ".T.") + "'";
        cStmt += ",'',0,0";
        cStmt += ",'','HR',0";
        cStmt += ",'','',''";
        // prokspl is written into the row as a number, and 'HR' above is a fixed marker stored in
        // every row of the batch.
        cStmt += ",'" + SqlText(pindurok) + "'," + Core.AllTrim(RT.Str(prokspl));
        cStmt += ",0";
        // Replaces the last four characters of SQL_DATABAZA with the source year, so a value of
        // "ABC2015" and prokspl 2009 give "ABC2009". The subtraction is unsigned and checked, so a
        // name shorter than four characters throws.
        cKS = Core.Left(SQL_DATABAZA, checked(Core.SLen(SQL_DATABAZA) - 4u)) + Core.AllTrim(RT.Str(prokspl));
        // Up to 2010 rows come from the per-year database; later years read the current database's
        // tables filtered by a_rok.
        if (prokspl <= 2010)
        {
            if ((bool)pchkDoklady)
            {
                cStmt += " from " + cKS + ".dbo.doklady where ks='" + KsText(pKS) + "'";
            }
            else
            {
                cStmt += " from " + cKS + ".dbo.splatky where ks='" + KsText(pKS) + "'";
            }
        }
        else
        {
            if (prokspl >= 2011 && prokspl < 2013)
            {
                if (G_DANZNEHN)
                {
                    if ((bool)pchkDoklady)
                    {
                        cStmt += " from doklady where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                    else
                    {
                        cStmt += " from splatky where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                }
                else
                {
                    if ((bool)pchkDoklady)
                    {
                        cStmt += " from doklady where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                    else
                    {
                        cStmt += " from splatky where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                }
                // For 2011 the plain E_SKRATKA table limits rodcis; 2012 uses E_SKRATKA2012, built
                // from the year suffix.
                if (__Usual.__InexactEquals(prokspl, 2011))
                {
                    cStmt += " and rodcis IN (select rodcis from E_SKRATKA where ks='" + KsText(pKS) + "')";
                }
                else
                {
                    cStmt += " and rodcis IN (select rodcis from E_SKRATKA" + Core.AllTrim(RT.Str(prokspl)) + " where ks='" + KsText(pKS) + "')";
                }
            }
            else if (prokspl >= 2013)
            {
                if (G_DANZNEHN)
                {
                    if ((bool)pchkDoklady)
                    {
                        cStmt += " from doklady where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                    else
                    {
                        cStmt += " from splatky where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                    // When the source year equals G_ROK, the current EvidStmt subquery chooses the
                    // persons; for other years the year's E_SKRATKA table does, and under
                    // G_DANZNEHN it is further limited by G_ROZDEL.
                    if (G_DANZNEHN && __Usual.__InexactEquals(prokspl, RT.Val(G_ROK)))
                    {
                        cStmt += " and rodcis IN (" + EvidStmt + ")";
                    }
                    else
                    {
                        cStmt += " and rodcis IN (select rodcis from E_SKRATKA" + Core.AllTrim(RT.Str(prokspl)) + " where ks='" + KsText(pKS) + "' and rozdel=" + Core.AllTrim(RT.Str(G_ROZDEL)) + ")";
                    }
                }
                else
                {
                    if ((bool)pchkDoklady)
                    {
                        cStmt += " from doklady where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                    else
                    {
                        cStmt += " from splatky where a_rok='" + Core.AllTrim(RT.Str(prokspl)) + "' and ks='" + KsText(pKS) + "'";
                    }
                    if (__Usual.__InexactEquals(prokspl, RT.Val(G_ROK)))
                    {
                        cStmt += " and rodcis IN (" + EvidStmt + ")";
                    }
                    else
                    {
                        cStmt += " and rodcis IN (select rodcis from E_SKRATKA" + Core.AllTrim(RT.Str(prokspl)) + " where ks='" + KsText(pKS) + "')";
                    }
                }
            }
        }
        // The payment-state filters apply only to splatky; with doklady none of them is added.
        if (!(bool)pchkDoklady)
        {
            if (P_IbaUhradene)
            {
                // The parenthesis stays open so that the extra condition from
                // HladajUhradenyNedoplatok for earlier years lands inside it before it is closed.
                cStmt += " and (splzvysok<>suma";

                if (prokspl < RT.Val(G_ROK))
                {
                    cStmt += (string)POMOCNE.Functions.HladajUhradenyNedoplatok(prokspl, ((XSharp.IIndexer)pKS)[0], true, oDCRODCIS.Value, G_DATUMDO);
                }
                cStmt += ")";
            }
            else if (P_IbaNeuhradene)
            {
                // The flags are checked in order, so P_IbaUhradene wins over P_IbaNeuhradene and
                // P_IbaNenulovyZvysok when more than one is set.
                cStmt += " and splzvysok=suma and suma>0";
                if (prokspl < RT.Val(G_ROK))
                {
                    cStmt += (string)POMOCNE.Functions.HladajUhradenyNedoplatok(prokspl, ((XSharp.IIndexer)pKS)[0], false, oDCRODCIS.Value, G_DATUMDO);
                }
            }
            else if (P_IbaNenulovyZvysok)
            {
                cStmt += " and splzvysok>0 and suma>0";
            }
        }

        // The match ignores case, so any spelling of prav='.t.' inside EvidStmt also limits the
        // source rows to prav='.T.'.
        if (Core.At("prav='.t.'", Core.Lower(EvidStmt)) != 0)
        {
            cStmt += " and prav='.T.'";
        }
        // 20.01.2020 hromadne penale & doklady iba pre DRUHPREDPISU == '6'
        if ((bool)pchkDoklady)
        {
            cStmt += " and DruhPredpisu='6'";
        }
        // Under G_DANZNEHN, G_ROZDEL maps as 2 to 1, 31 to 2, 23 to 3 and 24 to 4. Any other value
        // leaves 0, so only rows with pov_rodcis=0 are taken.
        int rozdel = 0;
        if (G_DANZNEHN)
        {
            if (G_ROZDEL == 2)
            {
                rozdel = 1;
            }
            else if (G_ROZDEL == 31)
            {
                rozdel = 2;
            }
            else if (G_ROZDEL == 23)
            {
                rozdel = 3;
            }
            else if (G_ROZDEL == 24)
            {
                rozdel = 4;
            }
            cStmt += " and pov_rodcis=" + Core.AllTrim(RT.Str(rozdel));
        }
        // Ordering by name or by rodcis follows PAR_INDEX; the returned SELECT uses the same
        // order.
        if (PAR_INDEX == "priezv")
        {
            cStmt += " ORDER BY priezvisko,rodcis";
        }
        else
        {
            cStmt += " ORDER BY rodcis";
        }

        // StmtExec is called late-bound on oShellOkno, and its result is cast to bool. The
        // rollback goes through oShellOkno, while the commit below goes through Owner.
        if (!(bool)RT.Send(new __Usual((object)oShellOkno), "StmtExec", cStmt))
        {
            RT.Send(new __Usual((object)oShellOkno), "Rollback");
            return "";
        }
        else
        {
            RT.Send(this.Owner, "commit");
            string cSelect = "";
            if ((bool)pPenale)
            {
                cSelect = "select * from " + (__Usual.__InexactEquals(pindurok, "O") ? "urok1" : "penale1") + " where indurok='" + SqlText(pindurok) + "'";
            }
            else
            {
                cSelect = "select * from urok1Talmelor where indurok='" + SqlText(pindurok) + "'";
            }
            // Reads back by indurok, batch number, year and ks, so rows added by the ppocc path
            // are found only if the rodcis1 they copied equals the computed number.
            cSelect = cSelect + " and rodcis1=" + Core.AllTrim(RT.Str(rodcis1)) +
                                " and a_rok='" + G_ROK + "'";

            if (RT.Val(G_ROK) >= 2013 && G_DANZNEHN)
            {
                cSelect += " and ks='02'";
            }
            else
            {
                cSelect += " and ks='" + KsText(pKS) + "'";
            }
            if (PAR_INDEX == "priezv")
            {
                cSelect += " ORDER BY priezvisko,rodcis";
            }
            else
            {
                cSelect += " ORDER BY rodcis";
            }
            return cSelect;
        }
    }

    /// <summary>
    /// Indexes pKS at position 0 and passes that element through SqlText; pKS must therefore
    /// support indexing, or the cast fails.
    /// </summary>
    private static string KsText(__Usual pKS)
    {
        return SqlText(((XSharp.IIndexer)pKS)[0]);
    }
}
