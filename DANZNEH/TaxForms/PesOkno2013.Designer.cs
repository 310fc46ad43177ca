#pragma warning disable 1591
using System.Text.RegularExpressions;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class PesOkno2013
{
    // Methods
    [XSharp.Internal.ClipperCallingConvention(new string[] { "uParam" })]
    public virtual __Usual UpdatePesRecord(params __Usual[] args)
    {
        __Usual server = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        string cSQL;
        string rodcis;
        string rodcis1;
        string datUhryz;

        if (RT.IsNil(server))
        {
            server = RT.IVarGet(oAktBrowser, "server");
        }

        rodcis = Core.AllTrim((string)oDCRODCIS.CurrentText);
        rodcis1 = Core.AllTrim((string)oDCrodcis1.CurrentText);
        if (!IsSqlNumber(rodcis) || !IsSqlNumber(rodcis1))
        {
            RT.Send(Global.Functions.oShellOkno, "Rollback");
            return false;
        }

        cSQL = "update " + Global.Functions.G_DBPES + "  set rodcis=" + rodcis
            + ",rodcis1=" + rodcis1
            + ",priezvisko='" + EscapeSqlText(Core.AllTrim((string)SurnameEdit.CurrentText))
            + "',ks='" + EscapeSqlText(Core.AllTrim((string)CourtEdit.CurrentText))
            + "',prav='" + (!(bool)oDCPrav.Value ? ".F." : ".T.")
            + "',ztp_a_n='" + (!(bool)DisabilityCheckBox.Value ? ".F." : ".T.")
            + "',chkVlastnik='" + (!(bool)OwnerCheckBox.Value ? ".F." : ".T.")
            + "',chkDrzitel='" + (!(bool)oDCchkDrzitel.Value ? ".F." : ".T.");

        datUhryz = (string)oDCdat_uhryz.CurrentText;
        if (RT.__StringCompare(RT.SubStr(datUhryz, 1, 1), "0") < 0)
        {
            cSQL = cSQL + "',dat_uhryz='" + Core.Space(10);
        }
        else
        {
            cSQL = cSQL + "',dat_uhryz='" + EscapeSqlText(Core.AllTrim(datUhryz));
        }

        cSQL = cSQL + "',zvys=" + RT.StrTran(Core.AllTrim(RT.Str(IncreaseEdit.Value, 14, 2)), ",", ".")
            + ",predpis=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpredpis.Value, 14, 2)), ",", ".")
            + ",ulava=" + RT.StrTran(Core.AllTrim(RT.Str(oDCulava.Value, 14, 2)), ",", ".")
            + ",p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(TaxEdit.Value, 14, 2)), ",", ".")
            + ",pozn='" + EscapeSqlText(Core.AllTrim((string)NotesEdit.Value))
            + "',nebezpecny='" + EscapeSqlText(Core.AllTrim((string)DangerousComboBox.Value))
            + "',dovuhryz='" + EscapeSqlText(Core.AllTrim((string)ReleaseReasonComboBox.Value))
            + "',znamka1='" + EscapeSqlText(Core.AllTrim((string)BrandEdit.Value)) + "'"
            + ",uhrp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(SettledTaxEdit.Value, 13, 2)), ",", ".")
            + ",zvysp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(IncreasedTaxEdit.Value, 13, 2)), ",", ".")
            + ",spolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCspolu.Value, 14, 2)), ",", ".")
            + ",pocet=" + Core.AllTrim(RT.Str(oDCpocet.Value));
        cSQL = cSQL + " where tmst='" + (string)RT.IVarGet(__Usual.ToObject(server), "tmst") + "'";

        if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cSQL))
        {
            RT.Send(Global.Functions.oShellOkno, "Rollback");
            return false;
        }
        else
        {
            if (BolaZmena)
            {
                BolaZmena = false;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
        }

        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] args)
    {
        string sqlString = (string)RT.IVarGet(ServerZoznamu(), "SQLString");
        if (Core.At("sub_", sqlString) != 0)
        {
            Sub_PesOkno subWindow = new Sub_PesOkno(Global.Functions.oShellOkno);
            RT.Send(subWindow, "CelkPrepocet_SubPes", sqlString, false);
            RT.Send(subWindow, "endwindow", true);
        }
        else
        {
            PesOkno2013 window = new PesOkno2013(this.Owner, __Usual._NIL, __Usual._NIL, this);
            RT.Send(window, "CelkPrepocet_Pes", sqlString);
        }
        return Znova(__Usual._NIL);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__10(params __Usual[] args)
    {
        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] args)
    {
        string sqlString = (string)RT.IVarGet(ServerZoznamu(), "SQLString");
        if (Core.At("sub_", sqlString) != 0)
        {
            Sub_PesOkno subWindow = new Sub_PesOkno(Global.Functions.oShellOkno);
            RT.Send(subWindow, "CelkPrepocet_SubPes", sqlString, true);
            RT.Send(subWindow, "endwindow", true);
        }
        else
        {
            PesOkno2013 window = new PesOkno2013(this.Owner, __Usual._NIL, __Usual._NIL, this);
            RT.Send(window, "CelkPrepocet_Pes", sqlString, true);
        }
        return Znova(__Usual._NIL);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__4(params __Usual[] args)
    {
        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] args)
    {
        UTILDZN.Functions.F_ZmenaVlastnikaDzn(Global.Functions.G_DBPES, oDCRODCIS.Value, this, Server);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__9(params __Usual[] args)
    {
        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual VratCiselnik(params __Usual[] args)
    {
        return TaxForms.Functions.Ciselnik;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] args)
    {
        bool isBrowseView = (__Symbol)CurrentView == ColumnSymbols._browseview;
        bool lItemSelected = Core.At("oprava", (string)this.Caption) < 1;
        if (lItemSelected)
        {
            if (!isBrowseView)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
        }
        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ZmenaObjektuNaDanovyPopl(params __Usual[] args)
    {
        const int QuestionYesNoBox = 36;
        const int ReplyYes = 6;
        int rodcis;
        int rodcis1;
        int recn;
        string cc;
        string dtm = "";
        bool found;
        __Float pnPSD;
        VO.TextBox question;
        VO.SQLSelect platis;

        rodcis1 = (int)RT.Send(Server, "FIELDGET", ColumnSymbols._rodcis1);
        rodcis = (int)RT.Send(Server, "FIELDGET", ColumnSymbols._rodcis);
        pnPSD = (__Float)RT.Send(Server, "FIELDGET", ColumnSymbols._p_dan);
        recn = (int)RT.IVarGet(__Usual.ToObject(Server), "RECNO");
        if (rodcis > 0)
        {
            UTILDZN.Functions.OZT(rodcis, "Objekt je už nastavený ako daňový");
            return __Usual._NIL;
        }

        question = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne nastaviť nedaňový objekt ako daňový ?");
        question.Type = QuestionYesNoBox;
        if ((int)question.Show() != ReplyYes)
        {
            return __Usual._NIL;
        }

        cc = "Select tmst from doklady where " + Global.Functions.G_RokPodmienka + " and KS='" + (string)Global.Functions.G_INDKS[0] + "' and rodcis=" + Core.AllTrim(RT.Str(Global.Functions.G_RODCIS))
            + " and rodcis2=" + Core.AllTrim(RT.Str(rodcis1))
            + " and sumadokl=-" + RT.StrTran(RT.Str(pnPSD, 12, 2), ",", ".") + " and druhpredpisu='6'";

        platis = new VO.SQLSelect(cc, Global.Functions.oSpojenie1);
        platis.Execute();
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, platis))
        {
            return __Usual._NIL;
        }
        if ((bool)platis.EoF && (bool)platis.BoF)
        {
            found = false;
        }
        else if (platis.RecCount > 1)
        {
            platis.Close();
            UTILDZN.Functions.OZT("Upozornenie", "Pre objekt existuje viac dokladov,zmena na daňový objekt je blokovaná");
            return __Usual._NIL;
        }
        else
        {
            found = true;
            dtm = (string)platis.FIELDGET(ColumnSymbols._tmst);
        }
        platis.Close();

        if (found)
        {
            cc = "delete from DOKLADY where tmst='" + dtm + "'";
            if (!(bool)RT.Send(this.Owner, "StmtExec", cc))
            {
                RT.Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        cc = "update " + Global.Functions.FORMATNAME + " set rodcis=" + Core.AllTrim(RT.Str(Global.Functions.G_RODCIS))
            + " where tmst='" + (string)RT.Send(Server, "FIELDGET", ColumnSymbols._tmst) + "'";
        if (!(bool)RT.Send(this.Owner, "StmtExec", cc))
        {
            RT.Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        RT.Send(this.Owner, "Commit");
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(recn, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    private static bool IsSqlNumber(string text)
    {
        return text != null && Regex.IsMatch(text, @"^-?\d+(\.\d+)?$");
    }
}
