using VO;
using XSharp;
using XSharp.Internal;

public partial class W_MesPredpisSub2019 : DataWindow {

    #region Controls
    protected ListView oDCListViewUct1;
    protected PushButton oCCbtnJanuar;
    protected ListView oDCListViewDan1;
    protected ListView oDCListViewUct6;
    protected PushButton oCCbtnKvartal2;
    protected PushButton oCCbtnJun;
    protected ListView oDCListViewDan6;
    protected ListView oDCListViewUct5;
    protected PushButton oCCbtnMaj;
    protected ListView oDCListViewDan5;
    protected ListView oDCListViewUct4;
    protected PushButton oCCbtnApril;
    protected ListView oDCListViewDan4;
    protected ListView oDCListViewUct3;
    protected PushButton oCCbtnKvartal1;
    protected PushButton oCCbtnMarec;
    protected ListView oDCListViewDan3;
    protected ListView oDCListViewUct2;
    protected PushButton oCCbtnFebruar;
    protected ListView oDCListViewDan2;
    protected ListView oDCListViewDan7;
    protected ListView oDCListViewDan9;
    protected ListView oDCListViewDan11;
    protected ListView oDCListViewDan8;
    protected ListView oDCListViewDan10;
    protected ListView oDCListViewDan12;
    protected PushButton oCCbtnJul;
    protected PushButton oCCbtnAug;
    protected PushButton oCCbtnSep;
    protected PushButton oCCbtnOkt;
    protected PushButton oCCbtnNov;
    protected PushButton oCCbtnDec;
    protected ListView oDCListViewUct7;
    protected ListView oDCListViewUct8;
    protected ListView oDCListViewUct9;
    protected ListView oDCListViewUct10;
    protected ListView oDCListViewUct11;
    protected ListView oDCListViewUct12;
    protected PushButton oCCbtnKvartal3;
    protected PushButton oCCbtnKvartal4;
    protected SingleLineEdit oDCjan_rozdiel;
    protected SingleLineEdit oDCfeb_rozdiel;
    protected SingleLineEdit oDCmar_rozdiel;
    protected SingleLineEdit oDCapr_rozdiel;
    protected SingleLineEdit oDCmaj_rozdiel;
    protected SingleLineEdit oDCjun_rozdiel;
    protected SingleLineEdit oDCjul_rozdiel;
    protected SingleLineEdit oDCaug_rozdiel;
    protected SingleLineEdit oDCsep_rozdiel;
    protected SingleLineEdit oDCokt_rozdiel;
    protected SingleLineEdit oDCnov_rozdiel;
    protected SingleLineEdit oDCdec_rozdiel;

    #endregion

    #region Fields
    protected string P_FORMAT;
    protected string P_KSPOPL;
    protected string P_KS;
    protected string P_POPIS;
    protected __Array ConstantSymbols;
    protected __Array P_A_KSPOPL;
    protected __Array P_A_POPIS;
    protected __Array P_A_UDAL;
    protected __Array DebitAccounts;
    protected __Array P_A_HSDAL;
    protected __Array EconomicClasses;
    protected __Array FundSources;
    protected __Array P_A_PROG;
    protected __Array CostCenters;
    protected __Array Analytics;
    protected int P_POCC;
    protected __Float POPL_SUMA1;
    protected __Float UCT_SUMA1_02;
    protected __Float UCT_SUMA1_31;
    protected __Float UCT_SUMA1_23;
    protected __Float UCT_SUMA1_24;
    protected __Float POPL_SUMA2;
    protected __Float UCT_SUMA2_02;
    protected __Float UCT_SUMA2_31;
    protected __Float UCT_SUMA2_23;
    protected __Float UCT_SUMA2_24;
    protected __Float POPL_SUMA3;
    protected __Float UCT_SUMA3_02;
    protected __Float UCT_SUMA3_31;
    protected __Float UCT_SUMA3_23;
    protected __Float UCT_SUMA3_24;
    protected __Float POPL_SUMA4;
    protected __Float UCT_SUMA4_02;
    protected __Float UCT_SUMA4_31;
    protected __Float UCT_SUMA4_23;
    protected __Float UCT_SUMA4_24;
    protected __Float POPL_SUMA5;
    protected __Float UCT_SUMA5_02;
    protected __Float UCT_SUMA5_31;
    protected __Float UCT_SUMA5_23;
    protected __Float UCT_SUMA5_24;
    protected __Float POPL_SUMA6;
    protected __Float UCT_SUMA6_02;
    protected __Float UCT_SUMA6_31;
    protected __Float UCT_SUMA6_23;
    protected __Float UCT_SUMA6_24;
    protected __Float POPL_SUMA7;
    protected __Float UCT_SUMA7_02;
    protected __Float UCT_SUMA7_31;
    protected __Float UCT_SUMA7_23;
    protected __Float UCT_SUMA7_24;
    protected __Float POPL_SUMA8;
    protected __Float UCT_SUMA8_02;
    protected __Float UCT_SUMA8_31;
    protected __Float UCT_SUMA8_23;
    protected __Float UCT_SUMA8_24;
    protected __Float POPL_SUMA9;
    protected __Float UCT_SUMA9_02;
    protected __Float UCT_SUMA9_31;
    protected __Float UCT_SUMA9_23;
    protected __Float UCT_SUMA9_24;
    protected __Float POPL_SUMA10;
    protected __Float UCT_SUMA10_02;
    protected __Float UCT_SUMA10_31;
    protected __Float UCT_SUMA10_23;
    protected __Float UCT_SUMA10_24;
    protected __Float POPL_SUMA11;
    protected __Float UCT_SUMA11_02;
    protected __Float UCT_SUMA11_31;
    protected __Float UCT_SUMA11_23;
    protected __Float UCT_SUMA11_24;
    protected __Float POPL_SUMA12;
    protected __Float UCT_SUMA12_02;
    protected __Float UCT_SUMA12_31;
    protected __Float UCT_SUMA12_23;
    protected __Float UCT_SUMA12_24;
    protected __Float UCT_SUMA_KV1;
    protected __Float UCT_SUMA_KV2;
    protected __Float UCT_SUMA_KV3;
    protected __Float UCT_SUMA_KV4;
    protected __Float UCT_POKUTA_KV1;
    protected __Float UCT_POKUTA_KV2;
    protected __Float UCT_POKUTA_KV3;
    protected __Float UCT_POKUTA_KV4;
    protected __Float UCT_POKUTA1;
    protected __Float UCT_POKUTA2;
    protected __Float UCT_POKUTA3;
    protected __Float UCT_POKUTA4;
    protected __Float UCT_POKUTA5;
    protected __Float UCT_POKUTA6;
    protected __Float UCT_POKUTA7;
    protected __Float UCT_POKUTA8;
    protected __Float UCT_POKUTA9;
    protected __Float UCT_POKUTA10;
    protected __Float UCT_POKUTA11;
    protected __Float UCT_POKUTA12;
    protected __Float UCT_PENALE1;
    protected __Float UCT_PENALE2;
    protected __Float UCT_PENALE3;
    protected __Float UCT_PENALE4;
    protected __Float UCT_PENALE5;
    protected __Float UCT_PENALE6;
    protected __Float UCT_PENALE7;
    protected __Float UCT_PENALE8;
    protected __Float UCT_PENALE9;
    protected __Float UCT_PENALE10;
    protected __Float UCT_PENALE11;
    protected __Float UCT_PENALE12;

    #endregion

    #region Properties
    public virtual __Usual apr_rozdiel {
        get => FIELDGET(ControlSymbols._apr_rozdiel);
        set {
            FIELDPUT(ControlSymbols._apr_rozdiel, value);
        }

    }
    public virtual __Usual aug_rozdiel {
        get => FIELDGET(ControlSymbols._aug_rozdiel);
        set {
            FIELDPUT(ControlSymbols._aug_rozdiel, value);
        }

    }
    public virtual __Usual dec_rozdiel {
        get => FIELDGET(ControlSymbols._dec_rozdiel);
        set {
            FIELDPUT(ControlSymbols._dec_rozdiel, value);
        }

    }
    public virtual __Usual feb_rozdiel {
        get => FIELDGET(ControlSymbols._feb_rozdiel);
        set {
            FIELDPUT(ControlSymbols._feb_rozdiel, value);
        }

    }
    public virtual __Usual jan_rozdiel {
        get => FIELDGET(ControlSymbols._jan_rozdiel);
        set {
            FIELDPUT(ControlSymbols._jan_rozdiel, value);
        }

    }
    public virtual __Usual jul_rozdiel {
        get => FIELDGET(ControlSymbols._jul_rozdiel);
        set {
            FIELDPUT(ControlSymbols._jul_rozdiel, value);
        }

    }
    public virtual __Usual jun_rozdiel {
        get => FIELDGET(ControlSymbols._jun_rozdiel);
        set {
            FIELDPUT(ControlSymbols._jun_rozdiel, value);
        }

    }
    public virtual __Usual maj_rozdiel {
        get => FIELDGET(ControlSymbols._maj_rozdiel);
        set {
            FIELDPUT(ControlSymbols._maj_rozdiel, value);
        }

    }
    public virtual __Usual mar_rozdiel {
        get => FIELDGET(ControlSymbols._mar_rozdiel);
        set {
            FIELDPUT(ControlSymbols._mar_rozdiel, value);
        }

    }
    public virtual __Usual nov_rozdiel {
        get => FIELDGET(ControlSymbols._nov_rozdiel);
        set {
            FIELDPUT(ControlSymbols._nov_rozdiel, value);
        }

    }
    public virtual __Usual okt_rozdiel {
        get => FIELDGET(ControlSymbols._okt_rozdiel);
        set {
            FIELDPUT(ControlSymbols._okt_rozdiel, value);
        }

    }
    public virtual __Usual sep_rozdiel {
        get => FIELDGET(ControlSymbols._sep_rozdiel);
        set {
            FIELDPUT(ControlSymbols._sep_rozdiel, value);
        }

    }
    #endregion

    [ClipperCallingConvention(new string[] { "pocc", "oItem" })]
    public virtual __Usual AddItemDan(params __Usual[] args) {
        int count = args != null ? args.Length : 0;
        __Usual pOCC = count >= 1 ? args[0] : __Usual._NIL;
        __Usual oItem = count >= 2 ? args[1] : __Usual._NIL;

        if (__Usual.__InexactEquals(pOCC, 1)) {
            oDCListViewDan1.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 2)) {
            oDCListViewDan2.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 3)) {
            oDCListViewDan3.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 4)) {
            oDCListViewDan4.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 5)) {
            oDCListViewDan5.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 6)) {
            oDCListViewDan6.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 7)) {
            oDCListViewDan7.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 8)) {
            oDCListViewDan8.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 9)) {
            oDCListViewDan9.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 10)) {
            oDCListViewDan10.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 11)) {
            oDCListViewDan11.AddItem(oItem);
        } else if (__Usual.__InexactEquals(pOCC, 12)) {
            oDCListViewDan12.AddItem(oItem);
        }

        return __Usual._NIL;
    }
}
