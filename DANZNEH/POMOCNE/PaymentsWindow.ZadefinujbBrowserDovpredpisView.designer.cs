using XSharp;
using VO;
using bTools.bBrowser;
using bTools.bServer;

public partial class PaymentsWindow : VO.DataWindow
{

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pPocc" })]
    public virtual __Usual ZadefinujbBrowserDovpredpisView(params __Usual[] x)
    {
        int nPocet;
        __Usual uHladany;
        bArrayServer oServer;
        bDataColumn tcb;
        bColorCondition tcbnh1, tcbnh2, tcbnh3;
        int osgPocZF;
        if (x == null)
        {
            nPocet = 0;
        }
        else
        {
            nPocet = x.Length;
        }
        if (nPocet >= 1)
        {
            uHladany = x[0];
        }
        else
        {
            uHladany = __Usual._NIL;
        }
        Brush[] aFarbyOkna = new Brush[2];
        aFarbyOkna[0] = new Brush(new __Usual(new Color(7)));
        aFarbyOkna[1] = new Brush(new __Usual(new Color(255, 0, 0)));
        oFont = new Font(__Usual._NIL, 8, "Microsoft Sans Serif");
        oServer = new bArrayServer(auStructDovpredpisView, auDataDovpredpisView, 2);
        oDCdovpredpisview.Use(new __Usual(oServer), new __Array(new __Usual[0]));
        tcbnh1 = new bColorCondition("server:dovpredpis<>0  .and. server:dovzvysok=0", new __Usual(oServer), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(2)))));
        tcbnh2 = new bColorCondition("server:dovpredpis<>0  .and. server:dovzvysok<>0  .and. server:dovzvysok<>server:dovpredpis", new __Usual(oServer), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(1)))));
        tcbnh3 = new bColorCondition("server:dovpredpis<>0  .and. server:dovzvysok=server:dovpredpis", new __Usual(oServer), new __Usual(new Color(0)), new __Usual(new Brush(new __Usual(new Color(4)))));

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._dovrodcis1, FormFieldSymbols._field);
        tcb.Caption = "Č.";
        tcb.ValType = "M";
        tcb.Width = 20;
        tcb.Background = aFarbyOkna[0];
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        tcb.Font = oFont;
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 1);

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._dovpredpis, FormFieldSymbols._field);
        tcb.Caption = "Dov.predpis";
        tcb.ValType = "N";
        tcb.Width = 70;
        tcb.FieldSpec = (FieldSpec)new Euro();
        tcb.Background = aFarbyOkna[0];
        tcb.Font = oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 2);

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._dovzvysok, FormFieldSymbols._field);
        tcb.Caption = "Zvyšok";
        tcb.ValType = "N";
        tcb.Width = 70;
        tcb.FieldSpec = (FieldSpec)new Euro();
        tcb.Background = aFarbyOkna[0];
        tcb.Font = oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 3);

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(Handlers.Instance.GetDovpopis), "{|server|server:dovpopis}")), FormFieldSymbols._expression);
        tcb.Caption = "Popis";
        tcb.ValType = "M";
        tcb.Width = 300;
        tcb.Background = aFarbyOkna[0];
        tcb.Font = oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 4);

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._rok, FormFieldSymbols._field);
        tcb.Caption = "Rok";
        tcb.ValType = "M";
        tcb.Width = 30;
        tcb.Background = aFarbyOkna[0];
        tcb.Font = oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 5);

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._ks, FormFieldSymbols._field);
        tcb.Caption = "KS";
        tcb.ValType = "M";
        tcb.Width = 30;
        tcb.Background = aFarbyOkna[0];
        tcb.Font = oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 6);

        tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._ks1, FormFieldSymbols._field);
        tcb.Caption = "KS1";
        tcb.ValType = "M";
        tcb.Width = 30;
        tcb.Background = aFarbyOkna[0];
        tcb.Font = oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
            XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
        }
        oDCdovpredpisview.AddColumn(tcb);
        oDCdovpredpisview.OpenColumn(new __Usual(tcb), 7);
        if (Global.Functions.G_DANZNEHN)
        {
            tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._byty, FormFieldSymbols._field);
            tcb.Caption = "Byty";
            tcb.ValType = "N";
            tcb.Width = 70;
            tcb.FieldSpec = (FieldSpec)new Euro();
            tcb.Background = aFarbyOkna[0];
            tcb.Font = oFont;
            if (Global.Functions.GFarby)
            {
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
            }
            oDCdovpredpisview.AddColumn(tcb);
            oDCdovpredpisview.OpenColumn(new __Usual(tcb), 8);

            tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._stavby, FormFieldSymbols._field);
            tcb.Caption = "Stavby";
            tcb.ValType = "N";
            tcb.Width = 70;
            tcb.FieldSpec = (FieldSpec)new Euro();
            tcb.Background = aFarbyOkna[0];
            tcb.Font = oFont;
            if (Global.Functions.GFarby)
            {
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
            }
            oDCdovpredpisview.AddColumn(tcb);
            oDCdovpredpisview.OpenColumn(new __Usual(tcb), 9);

            tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._pozemky, FormFieldSymbols._field);
            tcb.Caption = "Pozemky";
            tcb.ValType = "N";
            tcb.Width = 70;
            tcb.FieldSpec = (FieldSpec)new Euro();
            tcb.Background = aFarbyOkna[0];
            tcb.Font = oFont;
            if (Global.Functions.GFarby)
            {
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
                XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
            }
            oDCdovpredpisview.AddColumn(tcb);
            oDCdovpredpisview.OpenColumn(new __Usual(tcb), 10);
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= (__Usual)2013)
            {
                tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._pes, FormFieldSymbols._field);
                tcb.Caption = "Pes";
                tcb.ValType = "N";
                tcb.Width = 70;
                tcb.FieldSpec = (FieldSpec)new Euro();
                tcb.Background = aFarbyOkna[0];
                tcb.Font = oFont;
                if (Global.Functions.GFarby)
                {
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
                }
                oDCdovpredpisview.AddColumn(tcb);
                oDCdovpredpisview.OpenColumn(new __Usual(tcb), 11);

                tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._aup, FormFieldSymbols._field);
                tcb.Caption = "Aut.pred.";
                tcb.ValType = "N";
                tcb.Width = 70;
                tcb.FieldSpec = (FieldSpec)new Euro();
                tcb.Background = aFarbyOkna[0];
                tcb.Font = oFont;
                if (Global.Functions.GFarby)
                {
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
                }
                oDCdovpredpisview.AddColumn(tcb);
                oDCdovpredpisview.OpenColumn(new __Usual(tcb), 12);

                tcb = new bDataColumn(new __Usual(oDCdovpredpisview), new __Usual(oServer), FormFieldSymbols._aun, FormFieldSymbols._field);
                tcb.Caption = "Aut.nevyh";
                tcb.ValType = "N";
                tcb.Width = 70;
                tcb.FieldSpec = (FieldSpec)new Euro();
                tcb.Background = aFarbyOkna[0];
                tcb.Font = oFont;
                if (Global.Functions.GFarby)
                {
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh1));
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh2));
                    XSharp.RT.Functions.Send(new __Usual(tcb.ColorCondition), "Add", new __Usual(tcbnh3));
                }
                oDCdovpredpisview.AddColumn(tcb);
                oDCdovpredpisview.OpenColumn(new __Usual(tcb), 13);
            }
        }
        oDCdovpredpisview.SelectedBackground = new Brush(new __Usual(new Color(1)));
        oDCdovpredpisview.SelectedForeground = new Color(7);
        oDCdovpredpisview.RowHeight = 15;
        oDCdovpredpisview.EnableRowResize(true);
        oDCdovpredpisview.EnableSelector(true);
        oDCdovpredpisview.CaptionHeight = 18;
        oDCdovpredpisview.Recalculate();
        oDCdovpredpisview.Refresh();
        if (__Usual.__InexactNotEquals(uHladany, __Usual._NIL))
        {
            oDCdovpredpisview.GoTop();
            while (true)
            {
                osgPocZF = (int)oDCdovpredpisview.SelectionFirstRow();
                if (osgPocZF == 0)
                {
                    break;
                }
                if (__Usual.__InexactEquals(uHladany, ((IIndexer)auDataDovpredpisView[osgPocZF - 1])[0]))
                {
                    break;
                }
                oDCdovpredpisview.Skip();
            }
        }
        return new __Usual(this);
    }
}
