public partial class PaymentsDialog : VO.DataDialog
{

    /// <summary>
    /// Clears every search field in the dialog and puts the cursor back on the taxpayer field. The
    /// numeric field is reset to 0 rather than an empty string, and btnPredpis treats 0 as empty
    /// through Empty().
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnNulujHladaj(params XSharp.__Usual[] f)
    {
        BirthNumberEdit.Value = "";
        oDCPoplatnik.Value = "";
        oDCUlica.Value = "";
        oDCPSCMesto.Value = "";
        CompanyIdEdit.Value = 0;
        // Focus goes back to the taxpayer field so a new search can be typed straight away.
        oDCPoplatnik.SetFocus();
        return new XSharp.__Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnOpusti(params XSharp.__Usual[] f)
    {
        // The evidence window, when open, gets NastavPrav before this dialog closes.
        if (Global.Functions.oEvidOknoBr != null)
        {
            XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oEvidOknoBr), "NastavPrav");
        }
        // EndWindow runs only after the NastavPrav message, so the evidence window is updated
        // while this dialog still exists.
        this.EndWindow();
        return new XSharp.__Usual(this);
    }

    /// <summary>
    /// Validates the variable symbol and the constant symbol, then passes them with the taxpayer
    /// name to InfoBrowserUhrInit. If a check fails, a message is shown and nothing is opened.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnPredpis(params XSharp.__Usual[] f)
    {
        // premenne pre parametre
        string cvs = "", cpopl = "";
        // A zero or blank variable symbol stops here with a warning, and no lookup runs.
        if (XSharp.RT.Functions.Empty(CompanyIdEdit.Value))
        {
            UtilityFunctions.Functions.OZT("Upozornenie", "Nezadaný VS");
        }
        else
        {
            // The numeric value is converted to text and trimmed, so 1234 becomes "1234" with no
            // padding.
            cvs = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(CompanyIdEdit.Value));
            cpopl = XSharp.Core.Functions.AllTrim((string)oDCPoplatnik.Value);
            // KSint is a member, not a local, so it is cleared here; otherwise a value left from
            // an earlier click could pass the Empty check below.
            KSint = "";
            if (!XSharp.RT.Functions.Empty(ConstantSymbol))
            {
                // The lookup is limited to the current year G_ROK, and single quotes in
                // ConstantSymbol are doubled before they go into the SQL text.
                KSint = (string)UtilityFunctions.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.CISPOPL", "KSPOPL",
                                                                             "KS='" + EscapeSqlText(ConstantSymbol.ToString()) + "' and ROK='" + Global.Functions.G_ROK + "'");
            }
            // An empty ConstantSymbol, or one with no match in CISPOPL for the year, both end here
            // with the same error.
            if (XSharp.RT.Functions.Empty(KSint))
            {
                Uctovnictvo.Functions.EB("Chyba pri vyhladaní KSpopl v CISPOPL");
            }
            else
            {
                KSint = XSharp.Core.Functions.AllTrim(KSint);
                KontrUhrady.Functions.InfoBrowserUhrInit(new XSharp.__Usual(Global.Functions.oSpojenie1), Global.Functions.G_ROK, cvs, Global.Functions.SQL_DATABAZA, cpopl, KSint, ConstantSymbol, new XSharp.__Usual(this));
            }
        }
        return new XSharp.__Usual(this);
    }

    /// <summary>
    /// Cancels an exported payment by inserting a reversing copy with a negated amount and marking
    /// the original. Both statements run on oShellOkno and are committed together.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnStorno(params XSharp.__Usual[] f)
    {
        const int BUTTONYESNO = 4;
        const int BOXICONQUESTIONMARK = 32;
        const int YES = 6;
        VO.TextBox odl;
        string cIDOld, cPopisOld, cDatUhrOld, cDatPrevOld, cStavOld, cDel, cId, cIdBadc, cPopis;
        bool lOK;
        // All later reads use the current record of the sub-form's server.
        object oServer = XSharp.__Usual.ToObject(oSFW_UHRADY_SUB.Server);
        if (XSharp.RT.Functions.IVarGet(oServer, "RECCOUNT") == 0)
        {
            UtilityFunctions.Functions.OZT("Upozornenie", "Nie je označená žiadna úhrada");
            return new XSharp.__Usual(this);
        }
        // A second STAV character of T marks an original that was already cancelled, and S marks a
        // reversal row that this method created. Rejecting both means neither row can be cancelled
        // twice.
        if (XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(oServer, "STAV"), 2, 1) == "T" || XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(oServer, "STAV"), 2, 1) == "S")
        {
            UtilityFunctions.Functions.OZT("Upozornenie", "Úhrada už bola stornovaná");
            return new XSharp.__Usual(this);
        }
        // A first STAV character of N means the payment has not been exported yet. Such a payment
        // is not reversed here; the message says to delete the document instead.
        if (XSharp.Core.Functions.Left((string)XSharp.RT.Functions.IVarGet(oServer, "STAV"), 1) == "N")
        {
            UtilityFunctions.Functions.OZT("STORNO úhrady", "Úhrada ešte nebola exportovaná, doklad možno vymazať.");
            return new XSharp.__Usual(this);
        }
        odl = new VO.TextBox(new XSharp.__Usual(this), "STORNO úhrady", "ÚHRADA  Poplatník --> " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oServer, "rodcis"))) + " , suma " + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(oServer, "suma"), 12, 2)) + ", pokračovať?");
        odl.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
        // Anything other than YES (6) from the Yes/No box cancels the operation before any SQL
        // runs.
        if (odl.Show() != YES)
        {
            return new XSharp.__Usual(this);
        }
        cId = (string)XSharp.RT.Functions.IVarGet(oServer, "ID");
        cIdBadc = (string)XSharp.RT.Functions.IVarGet(oServer, "IDBADC");
        // The reversal row gets a fresh timestamp value as its ID.
        cIDOld = (string)UtilityFunctions.Functions.ZistiTimeStamp();
        // The amount is negated and formatted to 12 characters with 2 decimals. Commas become dots
        // so SQL reads the decimal correctly, for example 150.5 becomes "     -150.50".
        cDel = XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(-XSharp.RT.Functions.IVarGet(oServer, "SUMA"), 12, 2), ",", ".");
        // Dots in the date text are replaced with slashes before the date is placed inside the
        // quoted SQL literal.
        cDatUhrOld = XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC((XSharp.__Date)oSFW_UHRADY_SUB.DATUHR), ".", "/");
        cDatPrevOld = XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC((XSharp.__Date)oSFW_UHRADY_SUB.DATPREV), ".", "/");
        // The description is cut to 43 characters, so "S " plus the text stays within 45
        // characters. The update below uses the same limit with "T ".
        cPopisOld = "S " + XSharp.Core.Functions.Left((string)XSharp.RT.Functions.IVarGet(oServer, "POPIS"), 43);
        // The reversal's STAV starts with "NS" and keeps the original's last three characters.
        cStavOld = "NS" + XSharp.Core.Functions.Right((string)XSharp.RT.Functions.IVarGet(oServer, "STAV"), 3);
        // INSERT ... SELECT copies the original row and replaces only the ID, dates, amount,
        // description and status. The select list is positional, so its order and count must match
        // the G_DBUHRADY columns exactly.
        cPopis = "insert into " + Global.Functions.G_DBUHRADY + " select '" + cIDOld + "','" + cDatUhrOld + "','" + cDatPrevOld + "',EVC,VARSYM,KS," + cDel +
            ",ICO,PODNIK,'" + EscapeSqlText(cPopisOld) + "',PRAV,IDPREDP,'" + cStavOld + "',OKRUH,DD,DRUH,RODCIS,IDPARUJ,RODCIS1,BYTY,STAVBY,POZEMKY,";
        // The literal '00' is the same value the update below writes to KSpopl on the original.
        cPopis += "'00'";
        cPopis += ",IDBADC";
        // Val turns the year text into a number. For "2014" the three columns pes, aup and aun are
        // added, but the empty string for 2015 onward is not.
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            cPopis += ",pes,aup,aun";
        }
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2015)
        {
            cPopis += ",''";
        }
        cPopis += " from " + Global.Functions.G_DBUHRADY + " WHERE ID='" + EscapeSqlText(cId) + "'";
        // IDBADC narrows the match only when the record has one; otherwise the ID alone selects
        // the rows.
        if (!XSharp.RT.Functions.Empty(cIdBadc))
        {
            cPopis += " and idbadc='" + EscapeSqlText(cIdBadc) + "'";
        }
        lOK = (bool)XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "StmtExec", cPopis);
        // If the insert fails, it is rolled back and the original row is left unchanged.
        if (!lOK)
        {
            XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
            return new XSharp.__Usual(this);
        }
        // Marks the original: its description gets the "T " prefix, KSpopl becomes '00', and the
        // second STAV character becomes T.
        cPopis = "update " + Global.Functions.G_DBUHRADY + " set POPIS='T '+left(POPIS,43),KSpopl='00',STAV=left(STAV,1)+'T'+right(STAV,3)";
        cPopis += " WHERE ID='" + EscapeSqlText(cId) + "'";
        if (!XSharp.RT.Functions.Empty(cIdBadc))
        {
            cPopis += " and idbadc='" + EscapeSqlText(cIdBadc) + "'";
        }
        lOK = (bool)XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "StmtExec", cPopis);
        if (!lOK)
        {
            XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
            return new XSharp.__Usual(this);
        }
        // Commit is reached only when both the insert and the update succeeded.
        XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Commit");
        // The refresh is given the original row's ID, not the reversal's.
        this.MetRefres(cId);
        return new XSharp.__Usual(this);
    }

    /// <summary>
    /// Prints the payment list from AktSelect and AktOrder, with column totals, for years before
    /// 2013. With G_PAR_GENRPT set, lines go into a temporary table and RP2ZOST2.RPT is opened.
    /// Otherwise a text file is written and opened with RunWord.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnTalmelor(params XSharp.__Usual[] f)
    {
        string cNadpis, cPopisRP, cHlavRP, cList1;
        // The temporary report table has a single 200-character field, AAA, and each report line
        // is stored in it.
        XSharp.__Array aStru = new XSharp.__Array(new XSharp.__Usual[0]);
        XSharp.__Float fTmp = 0, fByty = 0, fStavby = 0, fPozemky = 0;
        VO.DbServer oTmpDBF = null;
        VO.SQLSelect oListSql;
        // From 2013 the report is built by btnTalmelor2013; this body serves only earlier years.
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            btnTalmelor2013();
            return XSharp.__Usual._NIL;
        }
        cNadpis = "Zostava úhrad";
        if (Global.Functions.G_DANZNEHN)
        {
            cNadpis += " - Daň z nehnuteľností";
        }
        else
        {
            cNadpis = (string)(cNadpis + (" - " + Global.Functions.G_FORMAT[0]));
        }
        if (Global.Functions.G_PAR_GENRPT)
        {
            XSharp.RT.Functions.AAdd(aStru, new XSharp.__Array(new XSharp.__Usual[] { "aaa", "C", 200, 0 }));
            oTmpDBF = (VO.DbServer)XSharp.__Usual.ToObject(UtilityFunctions.Functions.CreateGENRPT(aStru));
            if (oTmpDBF == null)
            {
                // The method returns false here, unlike the NIL returned on every other exit.
                return false;
            }
        }
        cHlavRP = "VS    VS1 Daňovník                          Dátum úhr.  Dátum prev. Suma         Byty         Stavby       pozemky       Popis" + "\r\n";
        cPopisRP = cNadpis + "\r\n" + cHlavRP + "\r\n";
        cPopisRP = cPopisRP + XSharp.Core.Functions.Replicate("=", 123) + "\r\n";
        // The title and header are stored in globals for the report viewer, because on the table
        // path they are not written into the table.
        Global.Functions.G_TALMELOR_RP2HLAV = cHlavRP;
        Global.Functions.G_TALMELOR_RP2NADPIS = cNadpis;
        Global.Functions.G_TALMELOR_RP2ORDER = "";
        oListSql = new VO.SQLSelect(HromadneUhrady.Functions.AktSelect + " " + HromadneUhrady.Functions.AktOrder, new XSharp.__Usual(Global.Functions.oSpojenie1));
        oListSql.Execute();
        // On a query error the method returns without producing a report.
        if (!(bool)UtilityFunctions.Functions.ShowSelError_xide(false, false, new XSharp.__Usual(oListSql)))
        {
            return XSharp.__Usual._NIL;
        }
        // EoF and BoF both true means the query returned no rows, so the select is closed and no
        // report is made.
        if ((bool)oListSql.EoF && (bool)oListSql.BoF)
        {
            oListSql.Close();
            return XSharp.__Usual._NIL;
        }
        while (!(bool)oListSql.EoF)
        {
            // Each line has fixed-width columns: RODCIS in 5 characters, RODCIS1 in 2, PODNIK
            // padded to 35, then the dates, SUMA in 12,2, the three area values in 13,3, and POPIS
            // in 30.
            cList1 = XSharp.RT.Functions.Str(oListSql.FIELDGET(new XSharp.__Symbol("RODCIS")), 5) + " " + XSharp.RT.Functions.Str(oListSql.FIELDGET(new XSharp.__Symbol("RODCIS1")), 2);
            cList1 = (string)(cList1 + (" " + UtilityFunctions.Functions.leftJustify(oListSql.FIELDGET(new XSharp.__Symbol("PODNIK")), 35)));
            cList1 = (string)(cList1 + (" " + oListSql.FIELDGET(new XSharp.__Symbol("DATUHR"))));
            cList1 = (string)(cList1 + (" " + oListSql.FIELDGET(new XSharp.__Symbol("DATPREV"))));
            cList1 = cList1 + " " + XSharp.RT.Functions.Str(oListSql.FIELDGET(new XSharp.__Symbol("SUMA")), 12, 2);
            cList1 = cList1 + " " + XSharp.RT.Functions.Str(oListSql.FIELDGET(new XSharp.__Symbol("BYTY")), 13, 3);
            cList1 = cList1 + " " + XSharp.RT.Functions.Str(oListSql.FIELDGET(new XSharp.__Symbol("STAVBY")), 13, 3);
            cList1 = cList1 + " " + XSharp.RT.Functions.Str(oListSql.FIELDGET(new XSharp.__Symbol("POZEMKY")), 13, 3);
            cList1 = (string)(cList1 + (" " + UtilityFunctions.Functions.leftJustify(oListSql.FIELDGET(new XSharp.__Symbol("POPIS")), 30)));
            if (Global.Functions.G_PAR_GENRPT)
            {
                oTmpDBF.Append();
                oTmpDBF.FIELDPUT(new XSharp.__Symbol("AAA"), cList1);
            }
            else
            {
                cPopisRP = cPopisRP + cList1 + "\r\n";
            }
            // The totals add up every row on both output paths.
            fTmp = fTmp + (XSharp.__Float)oListSql.FIELDGET(new XSharp.__Symbol("SUMA"));
            fByty = fByty + (XSharp.__Float)oListSql.FIELDGET(new XSharp.__Symbol("BYTY"));
            fStavby = fStavby + (XSharp.__Float)oListSql.FIELDGET(new XSharp.__Symbol("STAVBY"));
            fPozemky = fPozemky + (XSharp.__Float)oListSql.FIELDGET(new XSharp.__Symbol("POZEMKY"));
            oListSql.Skip();
        }

        // The totals line uses the same widths and decimals as the row columns, preceded by 67
        // spaces.
        cList1 = XSharp.Core.Functions.Space(67) + XSharp.RT.Functions.Str(fTmp, 12, 2) + " " + XSharp.RT.Functions.Str(fByty, 13, 3) + " " + XSharp.RT.Functions.Str(fStavby, 13, 3) + " " + XSharp.RT.Functions.Str(fPozemky, 13, 3);
        // On the table path the totals line goes to a global for the report. The text path appends
        // it after a separator of 123 "=" and returns once the file is opened.
        if (Global.Functions.G_PAR_GENRPT)
        {
            oTmpDBF.Close();
            Global.Functions.G_TALMELOR_RP2SUCET = cList1;
        }
        else
        {
            cPopisRP = cPopisRP + XSharp.Core.Functions.Replicate("=", 123) + "\r\n" + cList1;
            XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\zostavauhrad.txt", cPopisRP);
            TALMELOR.Functions.RunWord("write ", Global.Functions.G_TEMP_TXT + "\\zostavauhrad.txt", "write");
            return XSharp.__Usual._NIL;
        }
        // This point is reached only on the table path, where the finished table is shown through
        // the RP2ZOST2.RPT layout.
        if (Global.Functions.G_PAR_GENRPT)
        {
            TALMELOR.Functions.PrezeranieZostavy(Global.Functions.G_TalmelorVzor + "\\RP2ZOST2.RPT");
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Doubles single quotes so text can sit inside a quoted SQL literal, for example a'b becomes
    /// a''b. Null returns an empty string.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
