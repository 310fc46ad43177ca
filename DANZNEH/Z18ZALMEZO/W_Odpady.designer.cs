#pragma warning disable 1591

public partial class W_Odpady : VO.DataWindow
{
    protected VO.SingleLineEdit oDCulica;
    protected VO.SingleLineEdit oDCpriezv1;
    protected VO.SingleLineEdit oDCmeno1;
    protected VO.SingleLineEdit oDCdatnar1;

    private const int ButtonYesNo = 4;
    private const int BoxIconQuestionMark = 32;
    private const int BoxReplyYes = 6;

    private static string Quote(string text)
    {
        return text == null ? null : text.Replace("'", "''");
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pIbaUlica" })]
    public virtual XSharp.__Usual btnAktualizuj(params XSharp.__Usual[] args)
    {
        XSharp.__Usual pIbaUlica = args == null || args.Length < 1 ? XSharp.__Usual._NIL : args[0];
        string cSql;
        string cSqlstmt;
        VO.SQLSelect oSel;
        string cAdresa;
        string cAdresaUlica;
        string cAdresaOr;
        string priezv, meno, rodcis, cislodom, cislope, id;

        int nRECNO = (int)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RECNO");
        string cTmst = (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "tmst");
        string cTmst_s = (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "tmst");
        string pOdkial;
        string cPoznamka;
        XSharp.__Array aPriezv, aMeno, aRodcis, aUlica, aCisloDomu, aCisloBytu, aCisloOr, aZac, aKon;
        cAdresaUlica = XSharp.Core.Functions.AllTrim((string)oDCulica.Value);
        aUlica = XSharp.RT.Functions.ArrayCreate(0);
        aCisloDomu = XSharp.RT.Functions.ArrayCreate(0);
        aCisloBytu = XSharp.RT.Functions.ArrayCreate(0);
        aPriezv = XSharp.RT.Functions.ArrayCreate(0);
        aMeno = XSharp.RT.Functions.ArrayCreate(0);
        aRodcis = XSharp.RT.Functions.ArrayCreate(0);
        aCisloOr = XSharp.RT.Functions.ArrayCreate(0);
        aKon = XSharp.RT.Functions.ArrayCreate(0);
        aZac = XSharp.RT.Functions.ArrayCreate(0);
        cSql = "select * from " + Global.Functions.G_EVIDOBYV + ".DBO.EVIDOBYV where pobyt in ('T','P') ";
        cSql += " and rtrim(trv_ulica)+' '+rtrim(TRV_CISLO_or)='" + Quote(cAdresaUlica) + "'";
        cSql += " order by priezvisko";
        oSel = new VO.SQLSelect(cSql, Global.Functions.oSpojenie1);
        oSel.Execute();
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
        {
            oSel.Close();
            Global.Functions.oInfoOkno.Hide();
            return XSharp.__Usual._NIL;
        }
        if ((bool)oSel.EoF && (bool)oSel.BoF)
        {
            UTILDZN.Functions.OZT("Upozornenie", cAdresaUlica + " - žiaden záznam v Evidencii obyvateľstva");
            return XSharp.__Usual._NIL;
        }

        pOdkial = "";
        while (!(bool)oSel.EoF)
        {
            cPoznamka = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.Pobyt));
            priezv = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.Priezvisko));
            meno = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.Meno));
            rodcis = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.Rodcis));
            cAdresa = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.TrvUlica));
            cislodom = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSel.FIELDGET(FormSymbols.TrvCisloSup)));
            cislope = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.TrvCisloBytu));
            cAdresaOr = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSel.FIELDGET(FormSymbols.TrvCisloOr)));
            id = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormSymbols.DatumNar));
            XSharp.RT.Functions.AAdd(aZac, cPoznamka);
            XSharp.RT.Functions.AAdd(aPriezv, priezv);
            XSharp.RT.Functions.AAdd(aMeno, meno);
            XSharp.RT.Functions.AAdd(aRodcis, rodcis);
            XSharp.RT.Functions.AAdd(aUlica, cAdresa);
            XSharp.RT.Functions.AAdd(aCisloDomu, cislodom);
            XSharp.RT.Functions.AAdd(aCisloBytu, cislope);
            XSharp.RT.Functions.AAdd(aCisloOr, cAdresaOr);
            XSharp.RT.Functions.AAdd(aKon, id);
            pOdkial += cPoznamka + " " + priezv + " " + meno + " " + rodcis + " " + id + " " + cAdresa + " " + cAdresaOr + " Súp.č. " + cislodom + " Č.bytu " + cislope + "\r\n";
            oSel.Skip();
        }

        oSel.Close();
        if (XSharp.RT.Functions.IsNil(pIbaUlica))
        {
            if ((bool)UTILDZN.Functions.OznamOtazka("Chceš aktualizovať odpady_zoznam" + Global.Functions.G_ROK, pOdkial))
            {
                cSqlstmt = " delete from  odpady_zoznam" + Global.Functions.G_ROK + " where vla_tmst='" + Quote(cTmst) + "'";
                if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cSqlstmt))
                {
                    XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                    return XSharp.__Usual._NIL;
                }
                for (int i = 1; i <= XSharp.RT.Functions.ALen(aPriezv); i++)
                {
                    cSqlstmt = " insert into odpady_zoznam" + Global.Functions.G_ROK + " values('" + Quote((string)UTILDZN.Functions.ZistiTimeStamp()) + "','" + Quote(cTmst_s) + "','" + Quote((string)aPriezv[i - 1]) + "','" + Quote((string)aMeno[i - 1]) + "'";
                    cSqlstmt += ",'" + Quote((string)aKon[i - 1]) + "','" + Quote((string)aRodcis[i - 1]) + "'";
                    cSqlstmt += ",'" + Quote((string)aUlica[i - 1]) + " " + Quote((string)aCisloOr[i - 1]) + "'";
                    cSqlstmt += ")";
                    if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cSqlstmt))
                    {
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return XSharp.__Usual._NIL;
                    }
                }
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
            }
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRECNO, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
        }
        else
        {
            UTILDZN.Functions.OZT("Zoznam s pobytom na ulici " + cAdresaUlica, pOdkial);
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnFilter(params XSharp.__Usual[] args)
    {
        bool pIbaNev = (XSharp.__Symbol)CurrentView == FormSymbols.BrowseView;
        if (!XSharp.RT.Functions.Empty(oDCpriezv1.Value))
        {
            Global.Functions.UnicavoFilter = "tmst IN (select vla_tmst from odpady_zoznam" + (Global.Functions.G_ROK == "2011" ? "" : Global.Functions.G_ROK) + " where priezv like '%" + Quote((string)oDCpriezv1.Value) + "%')";
        }
        EndWindow();
        Z18_ZALMEZO.Functions.F_OpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, true, XSharp.__Usual._NIL, pIbaNev);
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnNuluj(params XSharp.__Usual[] args)
    {
        oDCpriezv1.Value = "";
        oDCmeno1.Value = "";
        oDCdatnar1.Value = "";
        oDCrc.Value = "";
        oDCpoznamka.Value = "";
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnOK(params XSharp.__Usual[] args)
    {
        string SqlStmt;
        if (XSharp.RT.Functions.Empty(oDCpriezv1.Value) && XSharp.RT.Functions.Empty(oDCmeno1.Value))
        {
            UTILDZN.Functions.OZT("Chyba", "Nezadané údaje pre operáciu Upraviť - zadajte priezvisko a meno");
            return XSharp.__Usual._NIL;
        }
        SqlStmt = "update odpady_zoznam" + (Global.Functions.G_ROK == "2011" ? "" : Global.Functions.G_ROK) + " set ";
        SqlStmt += "priezv='" + Quote((string)UTILDZN.Functions.PrveVelke(oDCpriezv1.Value)) + "'";
        SqlStmt += ",meno='" + Quote((string)UTILDZN.Functions.PrveVelke(oDCmeno1.Value)) + "'";
        if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatnar1.CurrentText, 1, 1), "0") < 0)
        {
            SqlStmt += ",datnar='" + XSharp.Core.Functions.Space(10) + "'";
        }
        else
        {
            SqlStmt += ",datnar='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.DToC((XSharp.__Date)oDCdatnar1.Value)) + "'";
        }
        SqlStmt += ",rc='" + Quote((string)oDCrc.Value) + "'";
        SqlStmt += ",poznamka='" + Quote((string)oDCpoznamka.Value) + "'";
        SqlStmt += " where idzoznam='" + Quote((string)oDCtmstUprav.Value) + "'";
        if (!(bool)XSharp.RT.Functions.Send(Owner, "StmtExec", SqlStmt))
        {
            XSharp.RT.Functions.Send(Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        XSharp.RT.Functions.Send(Owner, "Commit");
        NaplnZoznam(oDCtmst.Value);
        oCCbtnPridat.Show();
        oCCbtnVymazat.Show();
        oCCbtnUpravit.Show();
        oCCbtnOK.Hide();
        oCCbtnOpustit.Hide();
        btnNuluj();
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnOpustit(params XSharp.__Usual[] args)
    {
        oCCbtnPridat.Show();
        oCCbtnVymazat.Show();
        oCCbtnUpravit.Show();
        oCCbtnOK.Hide();
        oCCbtnOpustit.Hide();
        btnNuluj();
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnPridat(params XSharp.__Usual[] args)
    {
        XSharp.__Usual datStamp = UTILDZN.Functions.ZistiTimeStamp();
        string SqlStmt;
        if (XSharp.RT.Functions.IsNil(datStamp))
        {
            UTILDZN.Functions.OZT("Chyba", "Nulové TimeStamp");
            return XSharp.__Usual._NIL;
        }
        else if (XSharp.RT.Functions.Empty(oDCpriezv1.Value) && XSharp.RT.Functions.Empty(oDCmeno1.Value))
        {
            UTILDZN.Functions.OZT("Chyba", "Nezadané údaje pre operáciu Pridať - zadajte priezvisko a meno");
            return XSharp.__Usual._NIL;
        }
        SqlStmt = "insert into odpady_zoznam" + (Global.Functions.G_ROK == "2011" ? "" : Global.Functions.G_ROK) + " values('" + Quote((string)datStamp) + "'";
        SqlStmt += ",'" + Quote((string)oDCtmst.Value) + "'";
        SqlStmt += ",'" + Quote((string)UTILDZN.Functions.PrveVelke(oDCpriezv1.Value)) + "'";
        SqlStmt += ",'" + Quote((string)UTILDZN.Functions.PrveVelke(oDCmeno1.Value)) + "'";
        if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(oDCdatnar1.CurrentText, 1, 1), "0") < 0)
        {
            SqlStmt += ",'" + XSharp.Core.Functions.Space(10) + "'";
        }
        else
        {
            SqlStmt += ",'" + XSharp.RT.Functions.DToC((XSharp.__Date)oDCdatnar1.Value) + "'";
        }
        SqlStmt += ",'" + Quote((string)oDCrc.Value) + "'";
        SqlStmt += ",'" + Quote((string)oDCpoznamka.Value) + "'";
        SqlStmt += ")";
        if (!(bool)XSharp.RT.Functions.Send(Owner, "StmtExec", SqlStmt))
        {
            XSharp.RT.Functions.Send(Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        XSharp.RT.Functions.Send(Owner, "Commit");
        NaplnZoznam(oDCtmst.Value);
        btnNuluj();
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnstorno(params XSharp.__Usual[] args)
    {
        oDCpovpopl.Value = oDCP_DAN.Value;
        oDCdatstorno.Value = "";
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnUpravit(params XSharp.__Usual[] args)
    {
        VO.ListViewItem clbx;

        clbx = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCZoznamView.GetSelectedItem());

        if (clbx == null)
        {
            UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
            return XSharp.__Usual._NIL;
        }
        oDCtmstUprav.Value = clbx.GetText(FormSymbols.Idzoznam);
        oDCpriezv1.Value = clbx.GetText(FormSymbols.Priezv);
        oDCmeno1.Value = clbx.GetText(FormSymbols.Meno);
        oDCrc.Value = clbx.GetText(FormSymbols.Rc);
        oDCdatnar1.Value = clbx.GetText(FormSymbols.Datnar);
        oDCpoznamka.Value = clbx.GetText(FormSymbols.Poznamka);

        oCCbtnPridat.Hide();
        oCCbtnVymazat.Hide();
        oCCbtnUpravit.Hide();
        oCCbtnOK.Show();
        oCCbtnOpustit.Show();
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnVymazat(params XSharp.__Usual[] args)
    {
        string SqlStmt;
        bool lSuccess;
        VO.TextBox oMBox;
        VO.ListViewItem clbx;
        string tmstVymaz;

        clbx = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCZoznamView.GetSelectedItem());

        if (clbx == null)
        {
            UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
            return XSharp.__Usual._NIL;
        }

        tmstVymaz = (string)clbx.GetText(FormSymbols.Idzoznam);

        oMBox = new VO.TextBox(Owner, "Skutocne chceš vymazať ?", (string)clbx.GetText(FormSymbols.Priezv) + " " + (string)clbx.GetText(FormSymbols.Meno));
        oMBox.Type = ButtonYesNo + BoxIconQuestionMark;
        if ((int)oMBox.Show() != BoxReplyYes)
        {
            return XSharp.__Usual._NIL;
        }

        SqlStmt = "delete from odpady_zoznam" + (Global.Functions.G_ROK == "2011" ? "" : Global.Functions.G_ROK) + " where idzoznam='" + Quote(tmstVymaz) + "'";

        lSuccess = (bool)XSharp.RT.Functions.Send(Owner, "StmtExec", SqlStmt);
        if (!lSuccess)
        {
            XSharp.RT.Functions.Send(Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }
        XSharp.RT.Functions.Send(Owner, "Commit");
        NaplnZoznam(oDCtmst.Value);
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pOdkial", "pwhere", "pBezDialogu" })]
    public virtual XSharp.__Usual btnVytvorSplatku1(params XSharp.__Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        XSharp.__Usual pOdkial = count >= 1 ? args[0] : XSharp.__Usual._NIL;
        XSharp.__Usual pwhere = count >= 2 ? args[1] : XSharp.__Usual._NIL;
        XSharp.__Usual pBezDialogu = count >= 3 ? args[2] : XSharp.__Usual._NIL;
        Global.Functions.G_RODCIS = (int)oDCRODCIS.Value;
        Global.Functions.G_RODCIS1 = (int)oDCrodcis1.Value;

        btnVytvorSplatku(pOdkial, pwhere, pBezDialogu);
        return XSharp.__Usual._NIL;
    }
}
