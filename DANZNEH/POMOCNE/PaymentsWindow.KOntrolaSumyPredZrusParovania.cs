public partial class PaymentsWindow : VO.DataWindow
{
    /// <summary>
    /// Checks, before a pairing is undone, that the amounts still add up, and returns true only if
    /// they do. It reads the current record's suma and rodcis. It gets a starting total from
    /// SumaUhrad. It then runs three SUM queries on G_DBUHRADY: the paired-from rows, the rows
    /// being unpaired, and all other rows for the same rodcis. It returns false after any failed
    /// query, after a NULL result from the first two queries, or on a mismatch.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pID", "pIdpredp", "pIDBADC", "pIdIdent" })]
    public virtual XSharp.__Usual KOntrolaSumyPredZrusParovania(params XSharp.__Usual[] args)
    {
        // Arguments are positional in the order listed in the attribute (pID, pIdpredp, pIDBADC,
        // pIdIdent), and any that are not passed become NIL.
        int count = args == null ? 0 : args.Length;
        XSharp.__Usual pID = count < 1 ? XSharp.__Usual._NIL : args[0];
        XSharp.__Usual pIdpredp = count < 2 ? XSharp.__Usual._NIL : args[1];
        XSharp.__Usual pIDBADC = count < 3 ? XSharp.__Usual._NIL : args[2];
        XSharp.__Usual pIdIdent = count < 4 ? XSharp.__Usual._NIL : args[3];

        // lSuma is the amount on the edited record. lrodcis is its rodcis as trimmed text, which
        // the third query inserts without quotes, so it compares as a number.
        XSharp.__Usual lSuma = XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._suma);
        string lrodcis = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
        string ucSelect = "";
        string ucSelect1 = "";
        string cSelect = "";
        XSharp.__Float lSumaUhr;
        XSharp.__Float lsumaidpredp;
        XSharp.__Float lsumaid;
        XSharp.__Float lSumaOst;
        bool lSuccess;

        // lSumaUhr is the total that the final check expects to be rebuilt from the three query
        // results plus lSuma.
        lSumaUhr = (XSharp.__Float)XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "SumaUhrad", lrodcis, XSharp.__Usual._NIL, XSharp.__Usual._NIL, true);

        // With GUhradyCezIdent set, rows are grouped by idIdent. Otherwise they are picked by id,
        // optionally narrowed by IDBADC.
        if (Global.Functions.GUhradyCezIdent)
        {
            // A pIdpredp exactly 24 characters long is used as a row id. Any other length is
            // matched against idIdent. The same test is repeated when the third query is built, so
            // that query excludes the same rows the first one summed.
            if (XSharp.RT.Functions.Len(pIdpredp) == 24)
            {
                //priame párovanie
                cSelect = "select sum(suma) as sumaIDPredp from " + Global.Functions.G_DBUHRADY + " where id='" + SqlText(pIdpredp) + "'";
                if (!XSharp.RT.Functions.Empty(pIDBADC))
                {
                    cSelect = cSelect + " and IDBADC='" + SqlText(pIDBADC) + "'";
                }
            }
            else
            {
                //nepriame párovanie
                cSelect = "select sum(suma) as sumaIDPredp from " + Global.Functions.G_DBUHRADY + " where idIdent='" + SqlText(pIdpredp) + "'";
            }
            VO.SQLSelect oSqlSelectOst = new VO.SQLSelect(cSelect, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
            oSqlSelectOst.Execute();
            //*** zobraz chybove hlásenie
            lSuccess = (bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSqlSelectOst));
            // ShowSelError_xide is given the executed select. A false result ends the check with
            // false before any field is read.
            if (!lSuccess)
            {
                return false;
            }
            // SUM over no matching rows yields NULL, which reads back as NIL. This closes the
            // select, shows the message together with the failing SQL text, and returns false.
            if (XSharp.RT.Functions.IsNil(oSqlSelectOst.FIELDGET(FormFieldSymbols._sumaidpredp)))
            {
                oSqlSelectOst.Close();
                DialogUtils.Functions.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSelect);
                return false;
            }
            lsumaidpredp = (XSharp.__Float)oSqlSelectOst.FIELDGET(FormFieldSymbols._sumaidpredp);
            oSqlSelectOst.Close();

            // The second sum covers every row sharing pIdIdent. The final check requires it to
            // equal lSuma, and the message labels it "Rušená suma".
            cSelect = "select sum(suma) as sumaID from " + Global.Functions.G_DBUHRADY;
            cSelect = cSelect + " where idIdent='" + SqlText(pIdIdent) + "'";
            VO.SQLSelect oSqlSelect1 = new VO.SQLSelect(cSelect, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
            oSqlSelect1.Execute();
            //*** zobraz chybove hlásenie
            lSuccess = (bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSqlSelect1));
            if (!lSuccess)
            {
                return false;
            }
            if (XSharp.RT.Functions.IsNil(oSqlSelect1.FIELDGET(FormFieldSymbols._sumaid)))
            {
                oSqlSelect1.Close();
                DialogUtils.Functions.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSelect);
                return false;
            }
            lsumaid = (XSharp.__Float)oSqlSelect1.FIELDGET(FormFieldSymbols._sumaid);
            oSqlSelect1.Close();

            // The third sum covers the rest of the rodcis's payments. It excludes both groups
            // summed above, and G_KSPodmienkaUhrady and G_Okruh are appended as further SQL
            // conditions.
            cSelect = "select sum(suma) as sumaOst from " + Global.Functions.G_DBUHRADY + " where ";
            if (XSharp.RT.Functions.Len(pIdpredp) == 24)
            {
                cSelect = cSelect + " id<>'" + SqlText(pIdpredp) + "'";
            }
            else
            {
                cSelect = cSelect + " idIdent<>'" + SqlText(pIdpredp) + "'";
            }
            cSelect = cSelect + " and idIdent<>'" + SqlText(pIdIdent) + "'";
            cSelect = cSelect + " and rodcis=" + lrodcis;
            cSelect = cSelect + " and " + Global.Functions.G_KSPodmienkaUhrady;
            cSelect = (string)(cSelect + " and " + Global.Functions.G_Okruh);
            VO.SQLSelect oSqlSelect2 = new VO.SQLSelect(cSelect, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
            oSqlSelect2.Execute();
            //*** zobraz chybove hlásenie
            lSuccess = (bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSqlSelect2));
            if (!lSuccess)
            {
                return false;
            }
            // Unlike the first two sums, NIL here is not an error: having no other rows simply
            // makes lSumaOst 0.
            if (XSharp.RT.Functions.IsNil(oSqlSelect2.FIELDGET(FormFieldSymbols._sumaost)))
            {
                oSqlSelect2.Close();
                lSumaOst = (XSharp.__Float)0;
            }
            else
            {
                lSumaOst = (XSharp.__Float)oSqlSelect2.FIELDGET(FormFieldSymbols._sumaost);
            }
            oSqlSelect2.Close();
        }
        else
        {
            // Without ident grouping, the first sum takes rows whose id is pIdpredp, restricted to
            // the same IDBADC when pIDBADC is not empty.
            cSelect = "select sum(suma) as sumaIDPredp from " + Global.Functions.G_DBUHRADY + " where id='" + SqlText(pIdpredp) + "'";
            if (!XSharp.RT.Functions.Empty(pIDBADC))
            {
                cSelect = cSelect + " and IDBADC='" + SqlText(pIDBADC) + "'";
            }
            VO.SQLSelect oSqlSelectOst = new VO.SQLSelect(cSelect, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
            oSqlSelectOst.Execute();
            //*** zobraz chybove hlásenie
            lSuccess = (bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSqlSelectOst));
            if (!lSuccess)
            {
                return false;
            }
            if (XSharp.RT.Functions.IsNil(oSqlSelectOst.FIELDGET(FormFieldSymbols._sumaidpredp)))
            {
                oSqlSelectOst.Close();
                DialogUtils.Functions.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSelect);
                return false;
            }
            lsumaidpredp = (XSharp.__Float)oSqlSelectOst.FIELDGET(FormFieldSymbols._sumaidpredp);
            oSqlSelectOst.Close();

            // The second sum takes the rows whose id is pID, with the same optional IDBADC
            // restriction.
            cSelect = "select sum(suma) as sumaID from " + Global.Functions.G_DBUHRADY + " where id='" + SqlText(pID) + "'";
            if (!XSharp.RT.Functions.Empty(pIDBADC))
            {
                cSelect = cSelect + "and IDBADC='" + SqlText(pIDBADC) + "'";
            }
            VO.SQLSelect oSqlSelect1 = new VO.SQLSelect(cSelect, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
            oSqlSelect1.Execute();
            //*** zobraz chybove hlásenie
            lSuccess = (bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSqlSelect1));
            if (!lSuccess)
            {
                return false;
            }
            if (XSharp.RT.Functions.IsNil(oSqlSelect1.FIELDGET(FormFieldSymbols._sumaid)))
            {
                oSqlSelect1.Close();
                DialogUtils.Functions.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSelect);
                return false;
            }
            lsumaid = (XSharp.__Float)oSqlSelect1.FIELDGET(FormFieldSymbols._sumaid);
            oSqlSelect1.Close();

            cSelect = "select sum(suma) as sumaOst from " + Global.Functions.G_DBUHRADY + " where ";
            // When pIDBADC is set, a row is excluded by comparing id concatenated with idbadc
            // against pIdpredp's text followed by pIDBADC's text. For example, id 'A1' with idbadc
            // 'B' is excluded only if they form 'A1B', so rows with the same id but another idbadc
            // still count.
            if (!XSharp.RT.Functions.Empty(pIDBADC))
            {
                cSelect = cSelect + " id+idbadc<>'" + SqlText(pIdpredp) + SqlText(pIDBADC) + "'";
            }
            else
            {
                cSelect = cSelect + " id<>'" + SqlText(pIdpredp) + "'";
            }
            // The second group is excluded the same way, using pID in place of pIdpredp.
            if (!XSharp.RT.Functions.Empty(pIDBADC))
            {
                cSelect = cSelect + " and id+idbadc<>'" + SqlText(pID) + SqlText(pIDBADC) + "'";
            }
            else
            {
                cSelect = cSelect + " and id<>'" + SqlText(pID) + "'";
            }
            cSelect = cSelect + " and rodcis=" + lrodcis;
            cSelect = cSelect + " and " + Global.Functions.G_KSPodmienkaUhrady;
            cSelect = (string)(cSelect + " and " + Global.Functions.G_Okruh);
            VO.SQLSelect oSqlSelect2 = new VO.SQLSelect(cSelect, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
            oSqlSelect2.Execute();
            lSuccess = (bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSqlSelect2));
            if (!lSuccess)
            {
                return false;
            }
            if (XSharp.RT.Functions.IsNil(oSqlSelect2.FIELDGET(FormFieldSymbols._sumaost)))
            {
                oSqlSelect2.Close();
                lSumaOst = (XSharp.__Float)0;
            }
            else
            {
                lSumaOst = (XSharp.__Float)oSqlSelect2.FIELDGET(FormFieldSymbols._sumaost);
            }
            oSqlSelect2.Close();
        }

        // Both amounts are compared as Str(...,15,2) text, so any difference that survives
        // rounding to two decimals fails. Example: lSumaUhr 100.00, lsumaidpredp 30.00, lSuma
        // 20.00 and lSumaOst 50.00 pass the second test, provided lsumaid is also 20.00. If
        // lsumaid were 25.00, the first test fails.
        if (XSharp.RT.Functions.Str(lSuma, 15, 2) != XSharp.RT.Functions.Str(lsumaid, 15, 2)
            || XSharp.RT.Functions.Str(lSumaUhr, 15, 2) != XSharp.RT.Functions.Str((XSharp.__Usual)lsumaidpredp + lSuma + (XSharp.__Usual)lSumaOst, 15, 2))
        {
            // The message lists the starting total, the three query sums, the current amount and
            // their computed total, so the mismatch can be seen before false is returned.
            ucSelect = "Počiatočná suma sa nerovná sume po zrušení párovania,informujte dodávateľa";
            ucSelect1 = "Počiatočná suma:" + XSharp.RT.Functions.Str(lSumaUhr, 15, 2) + "\n";
            ucSelect1 = ucSelect1 + "---------------------------------------\n";
            ucSelect1 = ucSelect1 + "Pôv.suma:" + XSharp.RT.Functions.Str(lsumaidpredp, 15, 2) + "\n";
            ucSelect1 = ucSelect1 + "Aktuálna suma:" + XSharp.RT.Functions.Str(lSuma, 15, 2) + "\n";
            ucSelect1 = ucSelect1 + "Rušená suma:" + XSharp.RT.Functions.Str(lsumaid, 15, 2) + "\n";
            ucSelect1 = ucSelect1 + "Ostatná suma:" + XSharp.RT.Functions.Str(lSumaOst, 15, 2) + "\n";
            ucSelect1 = ucSelect1 + "---------------------------------------\n";
            ucSelect1 = ucSelect1 + "lIdPredpSuma+lsuma+lSumaOst:" + XSharp.RT.Functions.Str((XSharp.__Usual)lsumaidpredp + lSuma + (XSharp.__Usual)lSumaOst, 15, 2) + "\n";
            DialogUtils.Functions.OZT(ucSelect, ucSelect1);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Copies the active browser's current server record into the form's controls, and sets which
    /// controls are enabled or visible from that record and from G_ROK. It ignores any arguments
    /// and returns NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual NaplnOkno(params XSharp.__Usual[] args)
    {
        this.oDCrodcis.Value = ServerField("rodcis");
        this.oDCrodcis1.Value = ServerField("rodcis1");
        this.EnterpriseEdit.Value = XSharp.Core.Functions.AllTrim((string)ServerField("podnik"));
        this.oDCKSPOPL.Value = ServerField("kspopl");
        this.oDCKSPOPL1.Value = ServerField("kspopl1");
        // The checkbox is on when prav inexactly equals the text ".T.".
        this.CheckCorrect.Value = XSharp.__Usual.__InexactEquals(ServerField("prav"), ".T.");
        this.oDCsuma.Value = ServerField("suma");
        // A payment with a type (druh) set has its amount locked on the form (one without, a step moves to, has it open).
        if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)ServerField("druh"))) != 0)
        {
            this.oDCsuma.Disable();
        }
        else
        {
            this.oDCsuma.Enable();
        }
        // A NIL byty zeroes all six amount edits. Otherwise byty, stavby and pozemky are copied,
        // and pes, aup and aun are copied only when G_ROK is 2013 or later. Before 2013, those
        // three edits keep whatever value they already had.
        if (XSharp.RT.Functions.IsNil(ServerField("byty")))
        {
            this.oDCbyty.Value = 0;
            this.oDCstavby.Value = 0;
            this.LandEdit.Value = 0;
            this.PesEdit.Value = 0;
            this.oDCaup.Value = 0;
            this.oDCaun.Value = 0;
        }
        else
        {
            this.oDCbyty.Value = ServerField("byty");
            this.oDCstavby.Value = ServerField("stavby");
            this.LandEdit.Value = ServerField("pozemky");
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
            {
                this.PesEdit.Value = ServerField("pes");
                this.oDCaup.Value = ServerField("aup");
                this.oDCaun.Value = ServerField("aun");
            }
        }
        // Val turns G_ROK into a number. For example, "2012" gives 2012, which hides the pes, aup
        // and aun edits together with their labels, while "2013" leaves them shown.
        if (!(XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013))
        {
            this.PesEdit.Hide();
            this.oDCtxtpes.Hide();
            this.oDCaup.Hide();
            this.oDCtxtaup.Hide();
            this.oDCaun.Hide();
            this.oDCtxtaun.Hide();
        }
        // The type is written back trimmed, the same value that decided above whether the amount
        // edit is enabled.
        this.InputDruh.Value = XSharp.Core.Functions.AllTrim((string)ServerField("druh"));
        this.PaymentDateEdit.Value = ServerField("datuhr");
        this.oDCDATPREV.Value = ServerField("datprev");
        this.oDCPOPIS.Value = XSharp.Core.Functions.AllTrim((string)ServerField("popis"));
        this.InputOkruh.Value = XSharp.Core.Functions.AllTrim((string)ServerField("okruh"));
        this.InputKs.Value = XSharp.Core.Functions.AllTrim((string)ServerField("ks"));

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Each call looks up oAktBrowser's server again and reads the named instance variable from it
    /// with IVarGet, so every field comes from whatever record that server is positioned on at the
    /// moment of the call.
    /// </summary>
    private XSharp.__Usual ServerField(string name)
    {
        // Reads from the server of the active browser (the edit form's Server is that one).
        return XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), name);
    }
}
