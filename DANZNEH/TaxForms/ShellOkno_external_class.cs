/*
 * Rebuilds one year's BytStaPoz table from the apartment, land and building source tables named by
 * G_DBBYT, G_DBPOZEMKY and G_DBSTAVBY, and gathers one building group's values into A_PUB and
 * G_ZMLUVY. Each Insert method first calls VymazBytStaPoz, which opens a transaction on oSpojenie1
 * and deletes that kind's earlier rows. It then sends INSERT ... SELECT text to oShellOkno's
 * StmtExec and ends with Commit, or with Rollback on failure. A pRodcis value, when passed, limits
 * both the delete and the insert to that rodcis; otherwise every row of that kind is rebuilt.
 * ViacNaplnPUB2015 only reads G_DBSTAVBY, and SqlQuoted and SqlNumber shape the values it splices
 * into its SQL text.
 */
using System.Text;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
    /// <summary>
    /// Returns false when the delete or either insert fails, else the result of Commit. Each
    /// G_DBBYT row can yield up to two target rows: one from its a-columns when r15a is nonzero,
    /// and one from its b-columns when r15b is nonzero. A row with both areas zero yields none.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pRodcis" })]
    public virtual __Usual InsertApartmentRecords(params __Usual[] args)
    {
        // A missing or null args array leaves pRodcis NIL, which selects every rodcis in the
        // source table.
        __Usual pRodcis = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        // VymazBytStaPoz has already rolled back on failure, so this path returns without a second
        // Rollback.
        if (!VymazBytStaPoz("BYT", pRodcis))
        {
            return false;
        }
        bool lOk;
        string cSql1;

        // The year is a table suffix except for 2011: G_ROK "2015" gives BytStaPoz2015, while
        // "2011" gives plain BytStaPoz. No column list is named, so the 48 select items map onto
        // the table by position, and the land and building inserts keep the same count and order.
        cSql1 = "insert into BytStaPoz" + (G_ROK == "2011" ? "" : G_ROK) + " select tmst ";
        cSql1 += ",RODCIS";
        cSql1 += ",priezvisko";
        cSql1 += ",KS";
        cSql1 += ",PRAV";
        cSql1 += ",DRUH";
        cSql1 += ",ULICA";
        cSql1 += ",SUPIS";
        cSql1 += ",CISKU ";
        cSql1 += ",\tNAZKU";
        cSql1 += ",\tparcela";
        cSql1 += ",\tvlastnik";
        cSql1 += ",\tspravca";
        // The text '.F.' goes into this slot; the land and building inserts put najomca here
        // instead.
        cSql1 += ",'.F.'";
        cSql1 += ",CHKPODIEL";
        cSql1 += ",CHKBEZPODIEL";
        cSql1 += ",SPOLUVL";
        cSql1 += ",SpoluvlUrcDoh ";
        cSql1 += ",\tPOPIS";
        cSql1 += ",OSLOB";
        cSql1 += ",'.F.'";
        // r15a fills two consecutive slots, where the land insert puts r13 and 0 and the building
        // insert puts r15 and r16.
        cSql1 += ",r15a";      //podlahova plocha
        cSql1 += ",r15a";
        cSql1 += ",r16a";
        cSql1 += ",r17a";
        cSql1 += ",r18a";      // obvyklá cena PU
        cSql1 += ",r19";       // vymera dane
        cSql1 += ",r23a";     //cena za 1 m2 PU
        cSql1 += ",P_DAN_byt";
        cSql1 += ",roknadobud";
        cSql1 += ",pocobjekt ";
        cSql1 += ",DOVULAVY";
        cSql1 += ",dat_osl_od";
        cSql1 += ",osl_roky";
        cSql1 += ",DAT_OSLOB";
        cSql1 += ",pocosl";
        cSql1 += ",exp_doba";
        cSql1 += ",dop_vym";
        cSql1 += ",POZN";
        cSql1 += ",perc_znizenie";
        cSql1 += ",lv";
        cSql1 += ",el";
        // These five fillers take the slots where the building insert puts r19, r24, free1, free2
        // and 0.
        cSql1 += ",0";
        cSql1 += ",0";
        cSql1 += ",''";
        cSql1 += ",0";
        cSql1 += ",0";
        // The closing literal equals the tag that VymazBytStaPoz deletes by, so a rerun removes
        // these rows before inserting again.
        cSql1 += ",'BYT'";
        cSql1 += " from " + G_DBBYT;
        // Only rows with a nonzero first area are copied by this statement.
        cSql1 += " where r15a<>0";
        if (!IsNil(pRodcis))
        {
            // Str pads the number and AllTrim strips the padding, so 123 becomes the text 123. The
            // clause is joined with "and" because a where clause already exists.
            cSql1 += " and rodcis=" + AllTrim(Str(pRodcis));
        }

        // Both inserts run in one transaction: if the second one fails, the first one's rows are
        // rolled back too, and the method returns false.
        lOk = (bool)Send(oShellOkno, "StmtExec", cSql1);
        if (!lOk)
        {
            Rollback();
            return false;
        }

        // Same layout as the first statement, but with the b-columns, r20 and P_DAN_nebyt in the
        // value slots; the rows are still tagged 'BYT'.
        cSql1 = "insert into BytStaPoz" + (G_ROK == "2011" ? "" : G_ROK) + " select tmst ";
        cSql1 += ",RODCIS";
        cSql1 += ",priezvisko";
        cSql1 += ",KS";
        cSql1 += ",PRAV";
        cSql1 += ",DRUH";
        cSql1 += ",ULICA";
        cSql1 += ",SUPIS";
        cSql1 += ",CISKU ";
        cSql1 += ",\tNAZKU";
        cSql1 += ",\tparcela";
        cSql1 += ",\tvlastnik";
        cSql1 += ",\tspravca";
        cSql1 += ",'.F.'";
        cSql1 += ",CHKPODIEL";
        cSql1 += ",CHKBEZPODIEL";
        cSql1 += ",SPOLUVL";
        cSql1 += ",SpoluvlUrcDoh ";
        cSql1 += ",\tPOPIS";
        cSql1 += ",OSLOB";
        cSql1 += ",'.F.'";
        cSql1 += ",r15b";      //podlahova plocha
        cSql1 += ",r15b";
        cSql1 += ",r16b";
        cSql1 += ",r17b";
        cSql1 += ",r18b";      // obvyk. cena PU
        cSql1 += ",r20";       // vymera dane
        cSql1 += ",r23b";     //cena za 1 m2 PU
        cSql1 += ",P_DAN_nebyt";
        cSql1 += ",roknadobud";
        cSql1 += ",pocobjekt ";
        cSql1 += ",DOVULAVY";
        cSql1 += ",dat_osl_od";
        cSql1 += ",osl_roky";
        cSql1 += ",DAT_OSLOB";
        cSql1 += ",pocosl";
        cSql1 += ",exp_doba";
        cSql1 += ",dop_vym";
        cSql1 += ",POZN";
        cSql1 += ",perc_znizenie";
        cSql1 += ",lv";
        cSql1 += ",el";
        cSql1 += ",0";
        cSql1 += ",0";
        cSql1 += ",''";
        cSql1 += ",0";
        cSql1 += ",0";
        cSql1 += ",'BYT'";
        cSql1 += " from " + G_DBBYT;
        // Filters on the second area, so a source row with both r15a and r15b nonzero appears
        // twice in BytStaPoz.
        cSql1 += " where r15b<>0";
        if (!IsNil(pRodcis))
        {
            cSql1 += " and rodcis=" + AllTrim(Str(pRodcis));
        }
        lOk = (bool)Send(oShellOkno, "StmtExec", cSql1);
        if (!lOk)
        {
            Rollback();
            return false;
        }

        // The method returns whatever Commit returns.
        return Commit();
    }

    /// <summary>
    /// Rebuilds POZEMOK rows from G_DBPOZEMKY in one INSERT ... SELECT. There is no area filter
    /// here, so every source row of the given rodcis, or every row when pRodcis is NIL, is copied.
    /// Returns false on failure, else the result of Commit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pRodcis" })]
    public virtual __Usual InsertLandRecords(params __Usual[] args)
    {
        __Usual pRodcis = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        if (!VymazBytStaPoz("POZEMOK", pRodcis))
        {
            return false;
        }
        bool lOk;
        string cSql1;

        cSql1 = "insert into BytStaPoz" + (G_ROK == "2011" ? "" : G_ROK) + " select tmst ";
        cSql1 += ",RODCIS";
        cSql1 += ",priezvisko";
        cSql1 += ",KS";
        cSql1 += ",PRAV";
        cSql1 += ",DRUH";
        // Empty strings fill the slots that the other inserts fill from ULICA and SUPIS.
        cSql1 += ",''";
        cSql1 += ",''";
        cSql1 += ",CISKU ";
        cSql1 += ",\tNAZKU";
        cSql1 += ",\tparcela";
        cSql1 += ",\tvlastnik";
        cSql1 += ",\tspravca";
        cSql1 += ",\tnajomca";
        cSql1 += ",CHKPODIEL";
        cSql1 += ",CHKBEZPODIEL";
        // 0 fills the SPOLUVL slot of the other inserts.
        cSql1 += ",0";
        cSql1 += ",SpoluvlUrcDoh ";
        cSql1 += ",\tPOPIS";
        // DOVOSLOB goes into the slot that the other inserts fill from OSLOB.
        cSql1 += ",\tDOVOSLOB";
        cSql1 += ",'.F.'";
        // r13, then 0, occupy the two slots that the apartment insert fills with r15a twice.
        cSql1 += ",r13";
        cSql1 += ",0 ";
        cSql1 += ",r14";
        cSql1 += ",r15";
        cSql1 += ",r17";
        cSql1 += ",r19";
        cSql1 += ",r22";
        cSql1 += ",P_DAN";
        // 0 fills the roknadobud slot.
        cSql1 += ",0";
        cSql1 += ",pocobjekt ";
        cSql1 += ",DOVULAVY";
        cSql1 += ",dat_osl_od";
        cSql1 += ",osl_roky";
        cSql1 += ",DAT_OSLOB";
        cSql1 += ",pocosl";
        cSql1 += ",exp_doba";
        cSql1 += ",dop_vym";
        cSql1 += ",POZN";
        cSql1 += ",perc_znizenie";
        cSql1 += ",lv";
        cSql1 += ",el";
        cSql1 += ",0";
        cSql1 += ",0";
        cSql1 += ",''";
        cSql1 += ",0";
        // r16 goes just before the tag, a slot that the apartment insert fills with 0 and the
        // building insert with 0 as well.
        cSql1 += ",r16";     // cena pozemku
        cSql1 += ",'POZEMOK'";
        cSql1 += " from " + G_DBPOZEMKY;
        // Here pRodcis opens the where clause, because the statement has no other filter.
        if (!IsNil(pRodcis))
        {
            cSql1 += " where rodcis=" + AllTrim(Str(pRodcis));
        }

        lOk = (bool)Send(oShellOkno, "StmtExec", cSql1);
        if (!lOk)
        {
            Rollback();
            return false;
        }

        return Commit();
    }

    /// <summary>
    /// Rebuilds STAVBA rows from G_DBSTAVBY, one target row per source row of the given rodcis, or
    /// of all rows when pRodcis is NIL. Returns false on failure, else the result of Commit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pRodcis" })]
    public virtual __Usual InsertBuildingRecords(params __Usual[] args)
    {
        __Usual pRodcis = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        if (!VymazBytStaPoz("STAVBA", pRodcis))
        {
            return false;
        }
        bool lOk;
        string cSql1;

        cSql1 = "insert into BytStaPoz" + (G_ROK == "2011" ? "" : G_ROK) + " select tmst ";
        cSql1 += ",RODCIS";
        cSql1 += ",priezvisko";
        cSql1 += ",KS";
        cSql1 += ",PRAV";
        cSql1 += ",DRUH";
        cSql1 += ",ULICA";
        cSql1 += ",SUPIS";
        cSql1 += ",CISKU ";
        cSql1 += ",\tNAZKU";
        cSql1 += ",\tparcela";
        cSql1 += ",\tvlastnik";
        cSql1 += ",\tspravca";
        cSql1 += ",\tnajomca";
        cSql1 += ",CHKPODIEL";
        cSql1 += ",CHKBEZPODIEL";
        cSql1 += ",SPOLUVL";
        cSql1 += ",SpoluvlUrcDoh ";
        cSql1 += ",\tPOPIS";
        cSql1 += ",\tOSLOB";
        // cudz_ano takes the slot that the apartment insert fills with '.F.'.
        cSql1 += ",cudz_ano";
        // Values run from r15 to r28 with no repeated column, whereas the apartment insert doubles
        // r15a, so each later value sits one slot earlier than its counterpart there.
        cSql1 += ",r15";
        cSql1 += ",r16";
        cSql1 += ",r17";
        cSql1 += ",r18";  //obvykla cena skutkom
        cSql1 += ",r21";  //vymera dane
        cSql1 += ",r23"; // cena za 1 m2
        cSql1 += ",r28"; // PU
        cSql1 += ",P_DAN";
        cSql1 += ",roknadobud";
        cSql1 += ",pocobjekt ";
        cSql1 += ",DOVULAVY";
        cSql1 += ",dat_osl_od";
        cSql1 += ",osl_roky";
        cSql1 += ",DAT_OSLOB";
        cSql1 += ",pocosl";
        cSql1 += ",exp_doba";
        cSql1 += ",dop_vym";
        cSql1 += ",POZN";
        cSql1 += ",perc_znizenie";
        cSql1 += ",lv";
        cSql1 += ",el";
        // r19, r24, free1 and free2 fill the four slots that the apartment insert leaves as 0, 0,
        // '' and 0. free1 and free2 are also the columns that ViacNaplnPUB2015 filters on.
        cSql1 += ",r19";
        cSql1 += ",r24";
        cSql1 += ",free1";
        cSql1 += ",free2";
        cSql1 += ",0";
        cSql1 += ",'STAVBA'";
        cSql1 += " from " + G_DBSTAVBY;
        if (!IsNil(pRodcis))
        {
            cSql1 += " where rodcis=" + AllTrim(Str(pRodcis));
        }

        lOk = (bool)Send(oShellOkno, "StmtExec", cSql1);
        if (!lOk)
        {
            Rollback();
            return false;
        }

        return Commit();
    }

    /// <summary>
    /// Fills A_PUB with 55 values for the rows of one rodcis and one free1 group, and G_ZMLUVY with
    /// nine descriptions. Returns false when a query fails or finds no rows, otherwise NIL. It
    /// first reads the single row with free2=1 for the shared values. It then walks all rows of the
    /// group five times, once each for r18, r22, r23, r24 and r25, placing each row's value by the
    /// letter that opens its druh.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pfree1", "prodcis" })]
    public virtual __Usual ViacNaplnPUB2015(params __Usual[] args)
    {
        __Usual pfree1 = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        __Usual prodcis = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
        SQLSelect oSelect;
        string cSql1, cDruh, cDruhKod, cDruhUrc;
        int ii, n1, nV;
        __Float nVymera, nCenaSpolu, nCenaZmluvy;
        __Float nR27 = default(__Float);
        // Holds r28 for each letter a to i, starting at 0, so a letter with no row adds nothing to
        // the total.
        __Array aZmluvy = new __Array(new __Usual[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 });

        // A_PUB is rebuilt from empty on every call, and every position below is fixed, so an
        // early return leaves it short.
        A_PUB = new __Array();
        //nacitaj  PU
        cSql1 = "select * from " + G_DBSTAVBY + " where rodcis=" + SqlNumber(prodcis) + " and free1='" + SqlQuoted(pfree1) + "' and free2=1";
        oSelect = new SQLSelect(cSql1, oSpojenie1);
        oSelect.Execute();
        if (!(bool)ShowSelError_xide(false, false, oSelect))
        {
            return false;
        }
        // BoF and EoF both true means the result is empty.
        if ((bool)oSelect.BoF && (bool)oSelect.EoF)
        {
            OZT("Neexistuje 1.záznam", cSql1);
            oSelect.Close();
            return false;
        }
        // These three values land at positions 1 to 3, which are A_PUB[0] to A_PUB[2].
        AAdd(A_PUB, oSelect.FIELDGET(ColumnSymbols._r15));  // podlahova plocha
        AAdd(A_PUB, oSelect.FIELDGET(ColumnSymbols._r16));  // cena pozemku
        AAdd(A_PUB, oSelect.FIELDGET(ColumnSymbols._r17));  // obvykla cena bytu

        // These values are read now but appended only after the first pass, at positions 13 to 15.
        nV = (int)oSelect.FIELDGET(ColumnSymbols._r19);  // vymera parcely pod stavbou
        nVymera = (__Float)oSelect.FIELDGET(ColumnSymbols._r20); // vymera bytov
        ii = (int)oSelect.FIELDGET(ColumnSymbols._r21); // vymera dane PU
        oSelect.Close();

        // This query has no free2 filter, so the free2=1 row belongs to the group too. Ordering by
        // the first letter of druh makes the rows come in order from a to i.
        cSql1 = "select * from " + G_DBSTAVBY + " where rodcis=" + SqlNumber(prodcis) + " and free1='" + SqlQuoted(pfree1) + "'";
        cSql1 += " order by substring(druh,1,1)";
        oSelect = new SQLSelect(cSql1, oSpojenie1);
        oSelect.Execute();
        if (!(bool)ShowSelError_xide(false, false, oSelect))
        {
            return false;
        }
        if ((bool)oSelect.BoF && (bool)oSelect.EoF)
        {
            OZT("Neexistuje žiaden záznam", cSql1);
            oSelect.Close();
            return false;
        }

        // Napln pole pre talmelor zmluvy
        G_ZMLUVY = new __Array(new __Usual[] { "", "", "", "", "", "", "", "", "" });
        // Nine zeros at positions 4 to 12 reserve one slot per letter a to i. The loop counter
        // names 1-based positions, while the C# indexer below is zero-based, so position 4 is
        // A_PUB[3].
        for (n1 = 4; n1 <= 12; n1++)
        {
            AAdd(A_PUB, 0);
        }
        // G_ZMLUVY is reset to nine empty strings before each pass, and each pass writes the same
        // descriptions again, so a letter with no row leaves its slot empty.
        while (!(bool)oSelect.EoF)
        {
            // druh is trimmed. Its first letter, lowercased, picks the slot, and the text from its
            // fourth character on, up to 25 characters, becomes the description: "C) text" gives
            // code c and description text.
            cDruh = AllTrim((string)oSelect.FIELDGET(ColumnSymbols._druh));
            cDruhKod = Lower(SubStr(cDruh, 1, 1));
            cDruhUrc = SubStr(cDruh, 4, 25);
            nCenaSpolu = (__Float)oSelect.FIELDGET(ColumnSymbols._r18);
            // This is overwritten on each row, so only the r27 of the last row read remains.
            nR27 = (__Float)oSelect.FIELDGET(ColumnSymbols._r27);
            nCenaZmluvy = (__Float)oSelect.FIELDGET(ColumnSymbols._r28);
            // A repeated letter overwrites the earlier row's values. An unknown letter is reported
            // through OZT, and that row is otherwise ignored.
            switch (cDruhKod)
            {
                case "a":
                    A_PUB[3] = nCenaSpolu;
                    G_ZMLUVY[0] = cDruhUrc;
                    aZmluvy[0] = nCenaZmluvy;
                    break;
                case "b":
                    A_PUB[4] = nCenaSpolu;
                    G_ZMLUVY[1] = cDruhUrc;
                    aZmluvy[1] = nCenaZmluvy;
                    break;
                case "c":
                    A_PUB[5] = nCenaSpolu;
                    G_ZMLUVY[2] = cDruhUrc;
                    aZmluvy[2] = nCenaZmluvy;
                    break;
                case "d":
                    A_PUB[6] = nCenaSpolu;
                    G_ZMLUVY[3] = cDruhUrc;
                    aZmluvy[3] = nCenaZmluvy;
                    break;
                case "e":
                    A_PUB[7] = nCenaSpolu;
                    G_ZMLUVY[4] = cDruhUrc;
                    aZmluvy[4] = nCenaZmluvy;
                    break;
                case "f":
                    A_PUB[8] = nCenaSpolu;
                    G_ZMLUVY[5] = cDruhUrc;
                    aZmluvy[5] = nCenaZmluvy;
                    break;
                case "g":
                    A_PUB[9] = nCenaSpolu;
                    G_ZMLUVY[6] = cDruhUrc;
                    aZmluvy[6] = nCenaZmluvy;
                    break;
                case "h":
                    A_PUB[10] = nCenaSpolu;
                    G_ZMLUVY[7] = cDruhUrc;
                    aZmluvy[7] = nCenaZmluvy;
                    break;
                case "i":
                    A_PUB[11] = nCenaSpolu;
                    G_ZMLUVY[8] = cDruhUrc;
                    aZmluvy[8] = nCenaZmluvy;
                    break;
                default:
                    OZT("Nesprávny druh stavby", "Druh=" + cDruhKod + " " + cDruhUrc);
                    break;
            }
            oSelect.Skip();
        }

        // Totals r28 over the nine letters: a=100 and c=50 with no other rows give 150.
        nCenaZmluvy = (__Float)(aZmluvy[0] + aZmluvy[1] + aZmluvy[2] + aZmluvy[3] + aZmluvy[4] + aZmluvy[5] + aZmluvy[6] + aZmluvy[7] + aZmluvy[8]);

        // These take positions 13 to 15, which are A_PUB[12] to A_PUB[14].
        AAdd(A_PUB, nV);  // vymera parcely
        AAdd(A_PUB, nVymera);
        AAdd(A_PUB, ii);  // vymera dane

        // Napln pole pre talmelor zmluvy
        G_ZMLUVY = new __Array(new __Usual[] { "", "", "", "", "", "", "", "", "" });
        // Second pass: r22 for each letter goes into positions 16 to 24, which are A_PUB[15] to
        // A_PUB[23].
        for (n1 = 16; n1 <= 24; n1++)
        {
            AAdd(A_PUB, 0);
        }
        // GoTop rewinds the same result set for each pass instead of querying again.
        oSelect.GoTop();
        while (!(bool)oSelect.EoF)
        {
            nCenaSpolu = (__Float)oSelect.FIELDGET(ColumnSymbols._r22);  // spolu
            cDruh = AllTrim((string)oSelect.FIELDGET(ColumnSymbols._druh));
            cDruhKod = Lower(SubStr(cDruh, 1, 1));
            cDruhUrc = SubStr(cDruh, 4, 25);
            switch (cDruhKod)
            {
                case "a":
                    A_PUB[15] = nCenaSpolu;
                    G_ZMLUVY[0] = cDruhUrc;
                    break;
                case "b":
                    A_PUB[16] = nCenaSpolu;
                    G_ZMLUVY[1] = cDruhUrc;
                    break;
                case "c":
                    A_PUB[17] = nCenaSpolu;
                    G_ZMLUVY[2] = cDruhUrc;
                    break;
                case "d":
                    A_PUB[18] = nCenaSpolu;
                    G_ZMLUVY[3] = cDruhUrc;
                    break;
                case "e":
                    A_PUB[19] = nCenaSpolu;
                    G_ZMLUVY[4] = cDruhUrc;
                    break;
                case "f":
                    A_PUB[20] = nCenaSpolu;
                    G_ZMLUVY[5] = cDruhUrc;
                    break;
                case "g":
                    A_PUB[21] = nCenaSpolu;
                    G_ZMLUVY[6] = cDruhUrc;
                    break;
                case "h":
                    A_PUB[22] = nCenaSpolu;
                    G_ZMLUVY[7] = cDruhUrc;
                    break;
                case "i":
                    A_PUB[23] = nCenaSpolu;
                    G_ZMLUVY[8] = cDruhUrc;
                    break;
                default:
                    OZT("Nesprávny druh stavby", "Druh=" + cDruhKod + " " + cDruhUrc);
                    break;
            }
            oSelect.Skip();
        }

        // Napln pole pre talmelor zmluvy
        G_ZMLUVY = new __Array(new __Usual[] { "", "", "", "", "", "", "", "", "" });
        // Third pass: r23 goes into positions 25 to 33.
        for (n1 = 25; n1 <= 33; n1++)
        {
            AAdd(A_PUB, 0);
        }
        oSelect.GoTop();
        while (!(bool)oSelect.EoF)
        {
            nCenaSpolu = (__Float)oSelect.FIELDGET(ColumnSymbols._r23); //bez PU
            cDruh = AllTrim((string)oSelect.FIELDGET(ColumnSymbols._druh));
            cDruhKod = Lower(SubStr(cDruh, 1, 1));
            cDruhUrc = SubStr(cDruh, 4, 25);
            switch (cDruhKod)
            {
                case "a":
                    A_PUB[24] = nCenaSpolu;
                    G_ZMLUVY[0] = cDruhUrc;
                    break;
                case "b":
                    A_PUB[25] = nCenaSpolu;
                    G_ZMLUVY[1] = cDruhUrc;
                    break;
                case "c":
                    A_PUB[26] = nCenaSpolu;
                    G_ZMLUVY[2] = cDruhUrc;
                    break;
                case "d":
                    A_PUB[27] = nCenaSpolu;
                    G_ZMLUVY[3] = cDruhUrc;
                    break;
                case "e":
                    A_PUB[28] = nCenaSpolu;
                    G_ZMLUVY[4] = cDruhUrc;
                    break;
                case "f":
                    A_PUB[29] = nCenaSpolu;
                    G_ZMLUVY[5] = cDruhUrc;
                    break;
                case "g":
                    A_PUB[30] = nCenaSpolu;
                    G_ZMLUVY[6] = cDruhUrc;
                    break;
                case "h":
                    A_PUB[31] = nCenaSpolu;
                    G_ZMLUVY[7] = cDruhUrc;
                    break;
                case "i":
                    A_PUB[32] = nCenaSpolu;
                    G_ZMLUVY[8] = cDruhUrc;
                    break;
                default:
                    OZT("Nesprávny druh stavby", "Druh=" + cDruhKod + " " + cDruhUrc);
                    break;
            }
            oSelect.Skip();
        }

        // Napln pole pre talmelor zmluvy
        G_ZMLUVY = new __Array(new __Usual[] { "", "", "", "", "", "", "", "", "" });
        // Fourth pass: r24 goes into positions 34 to 42.
        for (n1 = 34; n1 <= 42; n1++)
        {
            AAdd(A_PUB, 0);
        }
        oSelect.GoTop();
        while (!(bool)oSelect.EoF)
        {
            nCenaSpolu = (__Float)oSelect.FIELDGET(ColumnSymbols._r24); //s PU
            cDruh = AllTrim((string)oSelect.FIELDGET(ColumnSymbols._druh));
            cDruhKod = Lower(SubStr(cDruh, 1, 1));
            cDruhUrc = SubStr(cDruh, 4, 25);
            switch (cDruhKod)
            {
                case "a":
                    A_PUB[33] = nCenaSpolu;
                    G_ZMLUVY[0] = cDruhUrc;
                    break;
                case "b":
                    A_PUB[34] = nCenaSpolu;
                    G_ZMLUVY[1] = cDruhUrc;
                    break;
                case "c":
                    A_PUB[35] = nCenaSpolu;
                    G_ZMLUVY[2] = cDruhUrc;
                    break;
                case "d":
                    A_PUB[36] = nCenaSpolu;
                    G_ZMLUVY[3] = cDruhUrc;
                    break;
                case "e":
                    A_PUB[37] = nCenaSpolu;
                    G_ZMLUVY[4] = cDruhUrc;
                    break;
                case "f":
                    A_PUB[38] = nCenaSpolu;
                    G_ZMLUVY[5] = cDruhUrc;
                    break;
                case "g":
                    A_PUB[39] = nCenaSpolu;
                    G_ZMLUVY[6] = cDruhUrc;
                    break;
                case "h":
                    A_PUB[40] = nCenaSpolu;
                    G_ZMLUVY[7] = cDruhUrc;
                    break;
                case "i":
                    A_PUB[41] = nCenaSpolu;
                    G_ZMLUVY[8] = cDruhUrc;
                    break;
                default:
                    OZT("Nesprávny druh stavby", "Druh=" + cDruhKod + " " + cDruhUrc);
                    break;
            }
            oSelect.Skip();
        }

        // Napln pole pre talmelor zmluvy
        G_ZMLUVY = new __Array(new __Usual[] { "", "", "", "", "", "", "", "", "" });
        // Fifth pass: r25 goes into positions 43 to 51.
        for (n1 = 43; n1 <= 51; n1++)
        {
            AAdd(A_PUB, 0);
        }
        oSelect.GoTop();
        while (!(bool)oSelect.EoF)
        {
            nCenaSpolu = (__Float)oSelect.FIELDGET(ColumnSymbols._r25);
            cDruh = AllTrim((string)oSelect.FIELDGET(ColumnSymbols._druh));
            cDruhKod = Lower(SubStr(cDruh, 1, 1));
            cDruhUrc = SubStr(cDruh, 4, 25);
            switch (cDruhKod)
            {
                case "a":
                    A_PUB[42] = nCenaSpolu;
                    G_ZMLUVY[0] = cDruhUrc;
                    break;
                case "b":
                    A_PUB[43] = nCenaSpolu;
                    G_ZMLUVY[1] = cDruhUrc;
                    break;
                case "c":
                    A_PUB[44] = nCenaSpolu;
                    G_ZMLUVY[2] = cDruhUrc;
                    break;
                case "d":
                    A_PUB[45] = nCenaSpolu;
                    G_ZMLUVY[3] = cDruhUrc;
                    break;
                case "e":
                    A_PUB[46] = nCenaSpolu;
                    G_ZMLUVY[4] = cDruhUrc;
                    break;
                case "f":
                    A_PUB[47] = nCenaSpolu;
                    G_ZMLUVY[5] = cDruhUrc;
                    break;
                case "g":
                    A_PUB[48] = nCenaSpolu;
                    G_ZMLUVY[6] = cDruhUrc;
                    break;
                case "h":
                    A_PUB[49] = nCenaSpolu;
                    G_ZMLUVY[7] = cDruhUrc;
                    break;
                case "i":
                    A_PUB[50] = nCenaSpolu;
                    G_ZMLUVY[8] = cDruhUrc;
                    break;
                default:
                    OZT("Nesprávny druh stavby", "Druh=" + cDruhKod + " " + cDruhUrc);
                    break;
            }
            oSelect.Skip();
        }

        // Position 52 (A_PUB[51]) is the sum of the nine r25 values. Positions 53 and 54 then take
        // r27 and the r28 total.
        AAdd(A_PUB, A_PUB[42] + A_PUB[43] + A_PUB[44] + A_PUB[45] + A_PUB[46] + A_PUB[47] + A_PUB[48] + A_PUB[49] + A_PUB[50]);  // spolu
        AAdd(A_PUB, nR27);
        AAdd(A_PUB, nCenaZmluvy);
        // Position 55 is that sum less r27 and the r28 total: 1000 - 200 - 300 gives 500.
        AAdd(A_PUB, A_PUB[51] - A_PUB[52] - A_PUB[53]);

        oSelect.Close();
        // Success returns NIL rather than true.
        return __Usual._NIL;
    }

    /// <summary>Deletes the rows of one kind of object (of the payer pRodcis, else all) from the year table, before they are inserted again.</summary>
    private bool VymazBytStaPoz(string cObjekt, __Usual pRodcis)
    {
        // On success the transaction opened here stays open, and the calling Insert method must
        // end it with Commit or Rollback.
        oSpojenie1.BeginTransaction();
        // Parameters are bound in order: objekt first, then rodcis only when pRodcis is given,
        // matching the array passed to Execute.
        var oStmt = new SQLStatement("delete from BytStaPoz" + (G_ROK == "2011" ? "" : G_ROK) + " where objekt=?" + (IsNil(pRodcis) ? "" : " and rodcis=?"), oSpojenie1);
        oStmt.Execute(IsNil(pRodcis) ? new __Usual[] { cObjekt } : new __Usual[] { cObjekt, pRodcis });
        // A NIL Status is taken as success.
        bool lOk = IsNil(oStmt.Status);
        if (!lOk) Rollback();
        // The statement is freed on both paths.
        oStmt.FreeStmt(1);
        return lOk;
    }

    /// <summary>
    /// Doubles each single quote so the value can be placed inside a quoted SQL literal: a'b
    /// becomes a''b.
    /// </summary>
    private static string SqlQuoted(__Usual value)
    {
        return AsString(value).Replace("'", "''");
    }

    /// <summary>
    /// Keeps only digits, dots and minus signs, so " 123 " becomes 123.
    /// </summary>
    private static string SqlNumber(__Usual value)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char ch in AsString(value))
        {
            if (char.IsDigit(ch) || ch == '.' || ch == '-')
            {
                sb.Append(ch);
            }
        }
        return sb.ToString();
    }
}
