#pragma warning disable 1591

using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class PaymentsWindow : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { "lpomname", "pSel" })]
    public virtual __Usual AutRozdelenieUhrady(params __Usual[] x)
    {
        int argCount = x == null ? 0 : x.Length;
        string cdrtabulky = argCount > 0 ? (string)x[0] : "";
        __Usual pSel = argCount > 1 ? x[1] : __Usual._NIL;

        double cl = 0;
        string uid, cuid, cpoistovna, cpredpis;
        string cselek;
        int nrodcis;
        double nsuma;
        int nrodcis1;
        double np_dan;
        int i;
        VO.SQLSelect o_sel;
        double np_day, np_day3, np_day4, np_day5, np_day6;
        double pocsuma, pocsuma1;

        uid = Core.AllTrim((string)RT.Send(pSel, "FIELDGET", FormFieldSymbols.RecordId));
        cuid = Core.AllTrim((string)RT.Send(pSel, "FIELDGET", FormFieldSymbols._idbadc));
        nrodcis = (int)RT.Send(pSel, "FIELDGET", FormFieldSymbols._rodcis);
        nsuma = (double)RT.Send(pSel, "FIELDGET", FormFieldSymbols._suma);

        // povinne uphrady za lekara a za rdcis1
        cpredpis = (string)Global.Functions.G_FORMAT_BEZ_ROK[0];

        np_day = nsuma / 2;
        np_day3 = nsuma / 3;
        np_day4 = nsuma / 4;
        np_day5 = nsuma / 5;
        np_day6 = nsuma / 6;

        for (i = 1; i <= 6; i++)
        {
            if (nsuma > 0)
            {
                cselek = "select top 1 rodcis1,p_dan from " + (string)Global.Functions.G_FORMAT[0] + " where rodcis=" + Core.AllTrim(RT.Str(nrodcis));

                cselek = cselek + " and (";

                cselek = cselek + " p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(np_day, 12, 2)), ",", ".");
                cselek = cselek + " or p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(np_day3, 12, 2)), ",", ".");
                cselek = cselek + " or p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(np_day4, 12, 2)), ",", ".");
                cselek = cselek + " or p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(np_day5, 12, 2)), ",", ".");
                cselek = cselek + " or p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(np_day6, 12, 2)), ",", ".");
                cselek = cselek + ")";

                cselek = cselek + " and str(rodcis)+str(rodcis1) not in (select str(rodcis)+str(rodcis1) from " + cdrtabulky + ")";

                cselek = cselek + " order by p_dan desc";

                o_sel = new VO.SQLSelect(cselek, new __Usual((object)Global.Functions.oSpojenie1));
                o_sel.Execute();
                if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual((object)o_sel)))
                {
                    return true;
                }
                if (RT.IsNil(o_sel.FIELDGET(FormFieldSymbols._rodcis1)))
                {
                    return true;
                }

                nrodcis1 = (int)o_sel.FIELDGET(FormFieldSymbols._rodcis1);
                np_dan = (double)o_sel.FIELDGET(FormFieldSymbols._p_dan);
                o_sel.Close();

                cl = np_dan;

                if (nsuma == np_dan)
                {
                    cselek = "update " + Global.Functions.G_DBUHRADY + " set druh='6',rodcis1=" + Core.AllTrim(RT.Str(nrodcis1)) + " where id='" + SqlText(uid) + "'";

                    if (!(bool)RT.Send(ShellWindow, "StmtExec", cselek))
                    {
                        RT.Send(ShellWindow, "Rollback");
                        return __Usual._NIL;
                    }

                    cselek = "insert into " + cdrtabulky + " values(" + Core.AllTrim(RT.Str(nrodcis)) + "," + Core.AllTrim(RT.Str(nrodcis1)) + ")";
                    if (!(bool)RT.Send(ShellWindow, "StmtExec", cselek))
                    {
                        RT.Send(ShellWindow, "Rollback");
                        return __Usual._NIL;
                    }
                    RT.Send(ShellWindow, "Commit");

                    return true;
                }

                // spocitam sumu povinnych uhrad
                pocsuma = (double)RT.Send(ShellWindow, "SumaUhrad", Core.AllTrim(RT.Str(nrodcis)), __Usual._NIL, __Usual._NIL, true);

                if (!(bool)this.KontrolaSumyPredParovanim(uid, cuid, nsuma, nrodcis))
                {
                    return false;
                }

                cselek = "update " + Global.Functions.G_DBUHRADY + " set ";

                if (cl >= 0)
                {
                    cselek = cselek + " suma = suma - " + RT.StrTran(Core.AllTrim(RT.Str(cl, 14, 2)), ",", ".");
                }
                else
                {
                    cselek = cselek + " suma = suma + " + RT.StrTran(RT.StrTran(Core.AllTrim(RT.Str(cl, 14, 2)), ",", "."), "-", "");
                }

                cselek = cselek + ",stav='" + SqlText(RT.SubStr(IVar(pSel, "stav"), 1, 1)) + "  UP'";
                cselek = cselek + " where id='" + SqlText(uid) + "'";
                if (!RT.Empty(cuid))
                {
                    cselek = cselek + "and IDBADC='" + SqlText(cuid) + "'";
                }
                if (!(bool)RT.Send(this.Owner, "StmtExec", cselek))
                {
                    RT.Send(this.Owner, "Rollback");
                    return false;
                }
                cpoistovna = (string)DialogUtils.Functions.ZistiTimeStamp();

                cselek = "insert into " + Global.Functions.G_DBUHRADY + " Values ('";
                cselek = cselek + Core.Left(cpoistovna, 21) + (string)DialogUtils.Functions.rightJustify(Core.AllTrim(RT.Str(i)), 3, "0") + "','";
                cselek = cselek + SqlText(IVar(pSel, "datuhr")) + "','" + SqlText(IVar(pSel, "datprev")) + "','" + SqlText(IVar(pSel, "evc")) + "','";
                cselek = cselek + SqlText(IVar(pSel, "varsym")) + "','" + SqlText(IVar(pSel, "ks"));
                cselek = cselek + "'," + RT.StrTran(Core.AllTrim(RT.Str(cl, 14, 2)), ",", ".") + ",'" + SqlText(IVar(pSel, "ico")) + "','";
                cselek = cselek + SqlText(IVar(pSel, "podnik")) + "','" + SqlText(RT.SubStr(cpredpis, 1, 40)) + "','";
                cselek = cselek + SqlText(IVar(pSel, "prav")) + "','" + SqlText(uid) + "','" + SqlText(RT.SubStr(IVar(pSel, "stav"), 1, 1)) + "  UR" + "','";
                cselek = cselek + SqlText(IVar(pSel, "okruh")) + "','" + SqlText(IVar(pSel, "dd")) + "','6'," + Core.AllTrim(RT.Str(IVar(pSel, "RODCIS"))) + ",'" + SqlText(RT.SubStr(cpredpis, 1, 24)) + "',";
                cselek = cselek + Core.AllTrim(RT.Str(nrodcis1));
                cselek = cselek + ",0,0,0";
                cselek = cselek + ",'" + SqlText(Core.RTrim((string)IVar(pSel, "kspopl")));
                cselek = cselek + "','" + SqlText(IVar(pSel, "IDBADC")) + "'";
                if (RT.Val(Global.Functions.G_ROK) >= 2013)
                {
                    cselek = cselek + ",0,0,0";
                }
                __Usual[] insertArgs = new __Usual[] { new __Usual((__Usual)cselek, true) };
                DialogUtils.Functions.Dopln_InsertIntoUhrady(insertArgs);
                cselek = (string)insertArgs[0];
                cselek = cselek + ")";

                if (!(bool)RT.Send(this.Owner, "StmtExec", cselek))
                {
                    RT.Send(this.Owner, "Rollback");
                    return false;
                }
                RT.Send(this.Owner, "Commit");
                pocsuma1 = (double)RT.Send(ShellWindow, "SumaUhrad", Core.AllTrim(RT.Str(nrodcis)), __Usual._NIL, __Usual._NIL, true);
                if (RT.Str(pocsuma, 15, 2) != RT.Str(pocsuma1, 15, 2))
                {
                    DialogUtils.Functions.OZT("Chyba párovania úhrady- informujte dodávateľa", "Počiatočná suma " + RT.Str(pocsuma, 15, 2) + " sa nerovná sume po párovaní " + RT.Str(pocsuma1, 15, 2));
                    return false;
                }
                RT.Send(this.Owner, "Commit");

                cselek = "insert into " + cdrtabulky + " values(" + Core.AllTrim(RT.Str(nrodcis)) + "," + Core.AllTrim(RT.Str(nrodcis1)) + ")";
                if (!(bool)RT.Send(ShellWindow, "StmtExec", cselek))
                {
                    RT.Send(ShellWindow, "Rollback");
                    return __Usual._NIL;
                }
                RT.Send(ShellWindow, "Commit");
            }

            nsuma = nsuma - cl;
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnDan(params __Usual[] x)
    {
        Užívateľ__2();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnDovpredpis(params __Usual[] x)
    {
        Užívateľ__8();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnedit(params __Usual[] x)
    {
        oDCbyty.ReadOnly = false;
        LandEdit.ReadOnly = false;
        oDCstavby.ReadOnly = false;
        PesEdit.ReadOnly = false;
        oDCaup.ReadOnly = false;
        oDCaun.ReadOnly = false;

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNedopl(params __Usual[] x)
    {
        Užívateľ__3();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnPenale(params __Usual[] x)
    {
        Užívateľ__5();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnPokuty(params __Usual[] x)
    {
        Užívateľ__4();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnUrok(params __Usual[] x)
    {
        Užívateľ__7();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnZrus(params __Usual[] x)
    {
        Užívateľ__9();
        return __Usual._NIL;
    }

    private static __Usual ShellWindow
    {
        get { return new __Usual((object)Global.Functions.oShellOkno); }
    }

    private static __Usual IVar(__Usual server, string name)
    {
        return RT.IVarGet(__Usual.ToObject(server), name);
    }
}

#pragma warning restore 1591
