/*
 * Inserts an interest or penalty row for the current payer, and recalculates penalties for a batch
 * of payers. InsUrok1Okno numbers the new row from the highest rodcis1 below 11 and inserts it
 * with a fresh timestamp. It writes a journal entry unless it is called for a recalculation.
 * InsertHromadnePenaleBrowser walks the rows of a query the caller supplies and puts each row's
 * payer into the global G_RODCIS, G_PRAV and G_PRIEZV. It stamps that payer's row, recalculates it
 * in this window and commits penalties that reach the minimum. Both methods hand their
 * by-reference argument back through args in finally.
 */
using XSharp;

public partial class Urok1Okno
{
    /// <summary>
    /// A missing or NIL prepocet counts as false. Returns the new row's timestamp. Returns an empty
    /// string when no timestamp was got or the insert fails, and NIL when the max query fails.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "prepocet" })]
    public virtual __Usual InsUrok1Okno(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual prepocet = nArgs < 1 ? __Usual._NIL : args[0];

        string cSql;
        __Usual dTmst;
        VO.SQLSelect oHandle;
        int nPenUroPoradie;
        bool lRetVal;
        try
        {
            dTmst = DialogUtils.Functions.ZistiTimeStamp();

            DialogUtils.Functions.MONITOR("**********************InsUrok1Okno(prepocet)", "");

            if (__Usual.__InexactEquals(prepocet, __Usual._NIL))
            {
                prepocet = false;
            }

            if (XSharp.RT.Functions.Len(dTmst) == 0)
            {
                return "";
            }

            // P_UROK1_PENALE1 picks penale1 or urok1, but P_IbaZostava picks urok1Talmelor
            // instead. The insert below chooses its table the same way, so the number comes from
            // the table that gets the row.
            if (XSharp.RT.Functions.__StringEquals(P_UROK1_PENALE1, "penale1"))
            {
                cSql = "select PocetViet=Max(rodcis1) from " + (!P_IbaZostava ? "penale1" : "urok1Talmelor") + " where " + Global.Functions.G_RokPodmienka + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS));
            }
            else
            {
                cSql = "select PocetViet=Max(rodcis1) from " + (!P_IbaZostava ? "urok1" : "urok1Talmelor") + " where " + Global.Functions.G_RokPodmienka + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS));
            }

            // Only rodcis1 values below 11 count toward the maximum, together with the payer, year
            // and KS condition.
            cSql += " and rodcis1<11 ";
            if (Global.Functions.G_KSPodsubor)
            {
                cSql += " and " + Global.Functions.G_KSPodmienkaHlavny;
            }
            else
            {
                cSql += " and " + Global.Functions.G_KSPodmienka;
            }

            oHandle = new VO.SQLSelect(cSql, Global.Functions.oSpojenie1);
            oHandle.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oHandle))
            {
                DialogUtils.Functions.OZT("Chyba pri hľadaní max.rodcis1", cSql);
                return __Usual._NIL;
            }

            // No rows or a NULL maximum starts numbering at 0. Otherwise the maximum plus one is
            // used, so a maximum of 3 gives 4.
            if (((bool)oHandle.BoF && (bool)oHandle.EoF) || __Usual.__InexactEquals(oHandle.FIELDGET(FormFieldSymbols._pocetviet), __Usual._NIL))
            {
                nPenUroPoradie = 0;
            }
            else
            {
                nPenUroPoradie = (int)(oHandle.FIELDGET(FormFieldSymbols._pocetviet) + 1);
            }

            oHandle.Close();

            if (XSharp.RT.Functions.__StringEquals(P_UROK1_PENALE1, "penale1"))
            {
                cSql = "insert into " + (!P_IbaZostava ? "penale1" : "urok1Talmelor") + " Values (";
            }
            else
            {
                cSql = "insert into " + (!P_IbaZostava ? "urok1" : "urok1Talmelor") + " Values (";
            }
            // The insert names no columns, so these values must keep the table's column order.
            // Surname, KS and prav have their single quotes doubled for SQL.
            cSql += "'" + (string)dTmst + "',";
            cSql += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6)) + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPenUroPoradie)) + ",'" + XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)?.Replace("'", "''") + "'";
            cSql += ",'" + ((string)Global.Functions.G_KSYMBOL)?.Replace("'", "''") + "','" + ((string)Global.Functions.G_PRAV)?.Replace("'", "''") + "'";

            cSql += ",0,'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "',' '";
            cSql += ",'_INS'";
            cSql += ",0,0,0";
            // Logical columns are written as the text '.T.' or '.F.'.
            cSql += ",' ','.T.','.F.','.F.','.F.','.T.'";
            cSql += ",'01.01." + Global.Functions.G_ROK + "'";
            cSql += ",0,0";
            cSql += ",'','',0";
            cSql += ",'','',''";
            cSql += ",''," + Global.Functions.G_ROK;
            // From year 2013 on, when G_DANZNEHN is set, ks1 carries G_ROZDEL;
            // otherwise it is 0.
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
            {
                cSql += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_ROZDEL));
            }
            else
            {
                cSql += ",0";
            }
            // pol_sadzba, id_mcasti, rok: the row is of this year, as the payment form reads the interest (G_RokPodmienka)
            cSql += ",'.F.'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_ID_MCASTI)) + ",'" + Global.Functions.G_ROK + "'";
            cSql += ")";

            // If StmtExec fails, the insert is rolled back and an empty string is returned.
            // P_InsertTimestamp is then left as it was and no journal entry is written.
            lRetVal = (bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (!lRetVal)
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return "";
            }

            // P_Zurnal names the table penale1 or urok1 from P_UROK1_PENALE1 alone.
            if (!(bool)prepocet)
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", dTmst, Global.Functions.CCODE, Global.Functions.G_RODCIS, "M", "N", !XSharp.RT.Functions.__StringEquals(P_UROK1_PENALE1, "penale1") ? "urok1" : "penale1", 0);
            }

            // vratit timestamp,co prdne do db !!
            P_InsertTimestamp = (string)dTmst;

            return dTmst;
        }
        finally
        {
            // Writes prepocet back to the caller's args, including the false put in place of NIL.
            if (nArgs >= 1)
            {
                args[0] = prepocet;
            }
        }
    }

    /// <summary>
    /// lstring is the SQL query that lists the payers, and pKS is an array whose first element is
    /// the KS. pPenale set stamps penale1, or urok1 when pindurok is 'O'; pPenale not set stamps
    /// urok1Talmelor. sumpenale is an accumulator that returns through args[5]. Returns false if
    /// the query fails or finds no rows, and this otherwise.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pPenale", "lstring", "pKS", "pindurok", "prokspl", "sumpenale", "minurok", "pchkPrerusenie" })]
    public virtual __Usual InsertHromadnePenaleBrowser(params __Usual[] args)
    {
        int nArgs = args == null ? 0 : args.Length;
        __Usual pPenale = nArgs < 1 ? __Usual._NIL : args[0];
        __Usual lstring = nArgs < 2 ? __Usual._NIL : args[1];
        __Usual pKS = nArgs < 3 ? __Usual._NIL : args[2];
        __Usual pindurok = nArgs < 4 ? __Usual._NIL : args[3];
        __Usual prokspl = nArgs < 5 ? __Usual._NIL : args[4];
        __Usual sumpenale = nArgs < 6 ? __Usual._NIL : args[5];
        __Usual minurok = nArgs < 7 ? __Usual._NIL : args[6];

        __Array a_DR, a_tmst, a_hod;
        string cKS, cPom, cPoradie, cTmst, cTmstZaklad, cSprava;
        int i, n_PocetZam, n_HODNOCISLO, n_PocetPovZama;
        VO.SQLSelect oSelect;
        __Usual a_penale;
        __Float nPenie;
        ProgressOkno oProgress = null;
        try
        {
            oProgress = new ProgressOkno(Global.Functions.oShellOkno);
            oProgress.Show();

            DialogUtils.Functions.MONITOR("**********************InsertHromadnePenaleBrowser(...prokspl..)", prokspl);

            nPenie = (__Float)0;
            // One base timestamp serves the whole batch, and each row's stamp is derived from it
            // below.
            cTmstZaklad = (string)DialogUtils.Functions.ZistiTimeStamp();
            oSelect = new VO.SQLSelect(lstring, Global.Functions.oSpojenie1);
            oSelect.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oSelect))
            {
                return false;
            }
            if ((bool)oSelect.BoF && (bool)oSelect.EoF)
            {
                DialogUtils.Functions.OZT("Upozornenie - žiadne záznamy", lstring);
                return false;
            }

            // Three lookup tables of n_PocetZam rows each are read. GoTop comes before each read,
            // so all three line up row by row.
            n_PocetZam = (int)oSelect.RecCount;

            a_DR = (__Array)oSelect.GetLookupTable(n_PocetZam, FormFieldSymbols._rodcis, FormFieldSymbols._priezvisko);
            oSelect.GoTop();
            a_tmst = (__Array)oSelect.GetLookupTable(n_PocetZam, FormFieldSymbols._tmst, FormFieldSymbols.ClientRight);
            oSelect.GoTop();
            a_hod = (__Array)oSelect.GetLookupTable(n_PocetZam, FormFieldSymbols._pov_rodcis, FormFieldSymbols._rodcis1);
            oSelect.Close();

            cKS = XSharp.Core.Functions.AllTrim((string)((__Array)pKS)[0]);
            oProgress.NastavRange(n_PocetZam, "Hromadné penále Počet:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(n_PocetZam)));
            // Saved before the loop overwrites these globals with each row's payer.
            __Usual nRodcisRegistra = Global.Functions.G_RODCIS; string cPravRegistra = Global.Functions.G_PRAV, cPriezvRegistra = Global.Functions.G_PRIEZV;

            for (i = 1; i <= n_PocetZam; i++)
            {
                Global.Functions.G_RODCIS = (int)((__Array)a_DR[i - 1])[0];
                Global.Functions.G_PRAV = (string)((__Array)a_tmst[i - 1])[1];
                Global.Functions.G_PRIEZV = (string)((__Array)a_DR[i - 1])[1];
                n_HODNOCISLO = (int)((__Array)a_hod[i - 1])[0];
                Global.Functions.G_RODCIS1 = (int)((__Array)a_hod[i - 1])[1];

                cPoradie = (string)DialogUtils.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)), 4, "0");
                // The row stamp is the first 19 characters of the base stamp, then the first digit
                // of the four-digit counter, a colon and its last three digits. For i = 7 this
                // gives base + "0:007", and for i = 1234 it gives base + "1:234".
                cTmst = XSharp.Core.Functions.Left(cTmstZaklad, 19) + XSharp.Core.Functions.Left(cPoradie, 1) + ":" + XSharp.Core.Functions.Right(cPoradie, 3);

                cPom = "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)) + " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS1));
                // From 2013 on with G_DANZNEHN the KS is fixed at '02'. Otherwise the KS from pKS
                // is used.
                if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
                {
                    cPom += " and ks='02'";
                }
                else
                {
                    cPom = (string)(cPom + (" and ks='" + ((string)((__Array)pKS)[0])?.Replace("'", "''") + "'"));			//-- musi byt tu,lebo je to vo filtri dole
                }
                cPom += " and a_rok='" + Global.Functions.G_ROK + "'";
                cPom += " and pov_rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(n_HODNOCISLO));
                // Matching documents are counted in penale1. More than one means only manual
                // calculation is allowed, so a note goes to P_BUF and the payer is skipped before
                // any stamping.
                n_PocetPovZama = (int)DialogUtils.Functions.SelectPocet("penale1", cPom);
                if (n_PocetPovZama > 1)
                {
                    cSprava = " Pre VS:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)) + " a rodcis2:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(n_HODNOCISLO)) + " existuje viac dokladov, povolený je iba manuálny výpočet úroku\r\n";
                    P_BUF += cSprava;
                    continue;
                }

                if ((bool)pPenale)
                {
                    DialogUtils.Functions.UpdateTable(!__Usual.__InexactEquals(pindurok, "O") ? "penale1" : "urok1", "tmst='" + cTmst + "'", cPom, true);
                }
                else
                {
                    DialogUtils.Functions.UpdateTable("urok1Talmelor", "tmst='" + cTmst + "'", cPom, true);
                }

                ((__Array)a_tmst[i - 1])[0] = cTmst;

                // The progress bar moves only every 20 rows, at 20, 40, 60 and so on.
                if (i % 20 == 0)
                {
                    oProgress.NastavPocet(i);
                }

                Global.Functions.G_SUMAKS = new __Array(new __Usual[0]);
                a_penale = NaplnOknoPrepocet(pindurok, cKS, cTmst, prokspl, n_HODNOCISLO);
                // A payer is skipped when NaplnOknoPrepocet returns false (NIL does not skip it)
                // or when ZobrazViewSplatky(false) fails.
                if (__Usual.__InexactNotEquals(a_penale, __Usual._NIL) && !(bool)a_penale)
                {
                    continue;
                }
                if (!(bool)ZobrazViewSplatky(false))
                {
                    continue;
                }
                AutPrepocetSplatky(true);

                nPenie = (__Float)oDCsumapen.Value;
                // A minurok of 0 or less sets no minimum. With minurok 5, a penalty of 3 is
                // dropped and a penalty of 7 is added to sumpenale, saved by UpdateOkno and
                // committed through the owner.
                if (nPenie > (__Float)0 && !(minurok > 0 && nPenie < (__Float)minurok))
                {
                    sumpenale = (__Float)sumpenale + nPenie;
                    BolaZmena = true;
                    UpdateOkno(this, true, cTmst);
                    XSharp.RT.Functions.Send(this.Owner, "commit");
                }
            }
            // the loop's payer was each row's in turn: the register's payer is the current one again
            Global.Functions.G_RODCIS = nRodcisRegistra; Global.Functions.G_PRAV = cPravRegistra; Global.Functions.G_PRIEZV = cPriezvRegistra;

            return this;
        }
        finally
        {
            // The progress window is closed on every exit path.
            oProgress?.EndDialog();

            // sumpenale is returned only when at least six arguments were passed. The early false
            // returns write back the unchanged value.
            if (nArgs >= 6)
            {
                args[5] = sumpenale;
            }
        }
    }
}
