#pragma warning disable 1591

#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS1591
#pragma warning disable CS1573

#pragma warning disable CS1572
#pragma warning disable CS1570
using System;
using System.Runtime.CompilerServices;

using XSharp.VO;

#pragma warning restore CS1591

public partial class W_MesPredpisSub : VO.DataWindow 
{
	protected VO.ListView oDCListViewUct1;
	protected VO.PushButton oCCbtnJanuar;
	protected VO.ListView oDCListViewDan1;
	protected VO.ListView oDCListViewUct6;
	protected VO.PushButton oCCbtnKvartal2;
	protected VO.PushButton oCCbtnJun;
	protected VO.ListView oDCListViewDan6;
	protected VO.ListView oDCListViewUct5;
	protected VO.PushButton oCCbtnMaj;
	protected VO.ListView oDCListViewDan5;
	protected VO.ListView oDCListViewUct4;
	protected VO.PushButton oCCbtnApril;
	protected VO.ListView oDCListViewDan4;
	protected VO.ListView oDCListViewUct3;
	protected VO.PushButton oCCbtnKvartal1;
	protected VO.PushButton oCCbtnMarec;
	protected VO.ListView oDCListViewDan3;
	protected VO.ListView oDCListViewUct2;
	protected VO.PushButton oCCbtnFebruar;
	protected VO.ListView oDCListViewDan2;
	protected VO.ListView oDCListViewDan7;
	protected VO.ListView oDCListViewDan9;
	protected VO.ListView oDCListViewDan11;
	protected VO.ListView oDCListViewDan8;
	protected VO.ListView oDCListViewDan10;
	protected VO.ListView oDCListViewDan12;
	protected VO.PushButton oCCbtnJul;
	protected VO.PushButton oCCbtnAug;
	protected VO.PushButton oCCbtnSep;
	protected VO.PushButton oCCbtnOkt;
	protected VO.PushButton oCCbtnNov;
	protected VO.PushButton oCCbtnDec;
	protected VO.ListView oDCListViewUct7;
	protected VO.ListView oDCListViewUct8;
	protected VO.ListView oDCListViewUct9;
	protected VO.ListView oDCListViewUct10;
	protected VO.ListView oDCListViewUct11;
	protected VO.ListView oDCListViewUct12;
	protected VO.PushButton oCCbtnKvartal3;
	protected VO.PushButton oCCbtnKvartal4;
	protected VO.SingleLineEdit oDCdec_rozdiel;
	protected VO.SingleLineEdit oDCnov_rozdiel;
	protected VO.SingleLineEdit oDCokt_rozdiel;
	protected VO.SingleLineEdit oDCsep_rozdiel;
	protected VO.SingleLineEdit oDCaug_rozdiel;
	protected VO.SingleLineEdit oDCjul_rozdiel;
	protected VO.SingleLineEdit oDCjun_rozdiel;
	protected VO.SingleLineEdit oDCmaj_rozdiel;
	protected VO.SingleLineEdit oDCapr_rozdiel;
	protected VO.SingleLineEdit oDCmar_rozdiel;
	protected VO.SingleLineEdit oDCfeb_rozdiel;
	protected VO.SingleLineEdit oDCjan_rozdiel;

	protected string P_FORMAT;

	protected string P_KSPOPL;

	protected string KsCode;

	protected string P_POPIS;

	protected XSharp.__Array KsArray;

	protected XSharp.__Array P_A_KSPOPL;

	protected XSharp.__Array P_A_POPIS;

	protected XSharp.__Array P_A_UDAL;

	protected XSharp.__Array DebitAccounts;

	protected XSharp.__Array P_A_HSDAL;

	protected XSharp.__Array EconomicCodes;

	protected XSharp.__Array SourceCodes;

	protected XSharp.__Array P_A_PROG;

	protected XSharp.__Array MainCodes;

	protected XSharp.__Array AnalyticCodes;

	protected int P_POCC;

	protected XSharp.__Float POPL_SUMA1;

	protected XSharp.__Float UCT_SUMA1;

	protected XSharp.__Float POPL_SUMA2;

	protected XSharp.__Float UCT_SUMA2;

	protected XSharp.__Float POPL_SUMA3;

	protected XSharp.__Float UCT_SUMA3;

	protected XSharp.__Float POPL_SUMA4;

	protected XSharp.__Float UCT_SUMA4;

	protected XSharp.__Float POPL_SUMA5;

	protected XSharp.__Float UCT_SUMA5;

	protected XSharp.__Float POPL_SUMA6;

	protected XSharp.__Float UCT_SUMA6;

	protected XSharp.__Float POPL_SUMA7;

	protected XSharp.__Float UCT_SUMA7;

	protected XSharp.__Float POPL_SUMA8;

	protected XSharp.__Float UCT_SUMA8;

	protected XSharp.__Float POPL_SUMA9;

	protected XSharp.__Float UCT_SUMA9;

	protected XSharp.__Float POPL_SUMA10;

	protected XSharp.__Float UCT_SUMA10;

	protected XSharp.__Float POPL_SUMA11;

	protected XSharp.__Float UCT_SUMA11;

	protected XSharp.__Float POPL_SUMA12;

	protected XSharp.__Float UCT_SUMA12;

	protected XSharp.__Float UCT_SUMA_KV1;

	protected XSharp.__Float UCT_SUMA_KV2;

	protected XSharp.__Float UCT_SUMA_KV3;

	protected XSharp.__Float UCT_SUMA_KV4;

	protected XSharp.__Float UCT_POKUTA_KV1;

	protected XSharp.__Float UCT_POKUTA_KV2;

	protected XSharp.__Float UCT_POKUTA_KV3;

	protected XSharp.__Float UCT_POKUTA_KV4;

	protected XSharp.__Float UCT_POKUTA1;

	protected XSharp.__Float UCT_POKUTA2;

	protected XSharp.__Float UCT_POKUTA3;

	protected XSharp.__Float UCT_POKUTA4;

	protected XSharp.__Float UCT_POKUTA5;

	protected XSharp.__Float UCT_POKUTA6;

	protected XSharp.__Float UCT_POKUTA7;

	protected XSharp.__Float UCT_POKUTA8;

	protected XSharp.__Float UCT_POKUTA9;

	protected XSharp.__Float UCT_POKUTA10;

	protected XSharp.__Float UCT_POKUTA11;

	protected XSharp.__Float UCT_POKUTA12;

	protected XSharp.__Float UCT_PENALE_KV1;

	protected XSharp.__Float UCT_PENALE_KV2;

	protected XSharp.__Float UCT_PENALE_KV3;

	protected XSharp.__Float UCT_PENALE_KV4;

	protected XSharp.__Float UCT_PENALE1;

	protected XSharp.__Float UCT_PENALE2;

	protected XSharp.__Float UCT_PENALE3;

	protected XSharp.__Float UCT_PENALE4;

	protected XSharp.__Float UCT_PENALE5;

	protected XSharp.__Float UCT_PENALE6;

	protected XSharp.__Float UCT_PENALE7;

	protected XSharp.__Float UCT_PENALE8;

	protected XSharp.__Float UCT_PENALE9;

	protected XSharp.__Float UCT_PENALE10;

	protected XSharp.__Float UCT_PENALE11;

	protected XSharp.__Float UCT_PENALE12;

	public virtual XSharp.__Usual apr_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._apr_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._apr_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual aug_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._aug_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._aug_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual dec_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._dec_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._dec_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual feb_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._feb_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._feb_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual jan_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._jan_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._jan_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual jul_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._jul_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._jul_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual jun_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._jun_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._jun_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual maj_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._maj_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._maj_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual mar_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._mar_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._mar_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual nov_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._nov_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._nov_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual okt_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._okt_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._okt_rozdiel, value);
		}
	}
	public virtual XSharp.__Usual sep_rozdiel
	{
		get
		{
			return this.FIELDGET(ControlSymbols._sep_rozdiel);
		}
		set
		{
			this.FIELDPUT(ControlSymbols._sep_rozdiel, value);
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "pocc", "oItem" })]
	public virtual XSharp.__Usual AddItemDan([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args)
	{
		int __ARGCOUNT = args == null ? 0 : args.Length;
		XSharp.__Usual pocc = __ARGCOUNT >= 1 ? args[0] : XSharp.__Usual._NIL;
		XSharp.__Usual oItem = __ARGCOUNT >= 2 ? args[1] : XSharp.__Usual._NIL;
		if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)1))
		{
			oDCListViewDan1.AddItem(oItem);
		}
		else
		{
			if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)2))
			{
				oDCListViewDan2.AddItem(oItem);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)3))
				{
					oDCListViewDan3.AddItem(oItem);
				}
				else
				{
					if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)4))
					{
						oDCListViewDan4.AddItem(oItem);
					}
					else
					{
						if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)5))
						{
							oDCListViewDan5.AddItem(oItem);
						}
						else
						{
							if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)6))
							{
								oDCListViewDan6.AddItem(oItem);
							}
							else
							{
								if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)7))
								{
									oDCListViewDan7.AddItem(oItem);
								}
								else
								{
									if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)8))
									{
										oDCListViewDan8.AddItem(oItem);
									}
									else
									{
										if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)9))
										{
											oDCListViewDan9.AddItem(oItem);
										}
										else
										{
											if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)10))
											{
												oDCListViewDan10.AddItem(oItem);
											}
											else
											{
												if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)11))
												{
													oDCListViewDan11.AddItem(oItem);
												}
												else
												{
													if (XSharp.__Usual.__InexactEquals(pocc, (XSharp.__Usual)12))
													{
														oDCListViewDan12.AddItem(oItem);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnApril([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args)
	{
		XSharp.__Usual RETURN = XSharp.__Usual._NIL;try
		{
			XSharp.__Float nPrechod;

			string cDoklad = "";

			string cPopis = "";

			VO.ListViewItem oLVSE;
			if (XSharp.__Usual.__InexactEquals(oDCListViewDan4.ItemCount, (XSharp.__Usual)0))
			{
				XSharp.__Usual[] temp1 = {(XSharp.__Usual)"Upozornenie", (XSharp.__Usual)"Žiadny predpis pre apríl"};
				UTILDZN.Functions.OZT(temp1);
				return XSharp.__Usual._NIL;
			}
			oLVSE = (VO.ListViewItem) XSharp.__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
			if (oLVSE == default(VO.ListViewItem))
			{
				XSharp.__Usual[] temp2 = {(XSharp.__Usual)"Upozornenie", (XSharp.__Usual)"Vyber konkrétnu položku pre prenos"};
				UTILDZN.Functions.OZT(temp2);
				return XSharp.__Usual._NIL;
			}
			nPrechod = (XSharp.__Float)oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount});
			cDoklad = (string)oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.ConstantSymbol});
			cPopis = (string)oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols._popis});
			if (XSharp.Core.Functions.At("pokuta",XSharp.Core.Functions.Lower(cDoklad)) != 0)
			{
				if (UCT_POKUTA4 != (XSharp.__Float)0)
				{
					if (nPrechod != UCT_POKUTA4)
					{
						nPrechod -= UCT_POKUTA4;
						if (!UTILDZN.Functions.OznamOtazka((XSharp.__Usual)"Chceš pokračovať ?",(XSharp.__Usual)("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount})))+" sa nerovná zaúčtovanej sume "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4))+", chceš zaúčtovať rozdiel "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPrechod))+" ?")))
						{
							return XSharp.__Usual._NIL;
						}
					}
					else
					{
						XSharp.__Usual[] temp3 = {(XSharp.__Usual)"Upozornenie", (XSharp.__Usual)("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount})))+" sa rovná zaúčtovanej sume "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4))+", zaúčtovanie je blokované.")};
						UTILDZN.Functions.OZT(temp3);
						return XSharp.__Usual._NIL;
					}
				}
			}
			else
			{
				if (XSharp.Core.Functions.At("penále",XSharp.Core.Functions.Lower(cDoklad)) != 0)
				{
					if (UCT_PENALE4 != (XSharp.__Float)0)
					{
						if (nPrechod != UCT_PENALE4)
						{
							nPrechod -= UCT_PENALE4;
							if (!UTILDZN.Functions.OznamOtazka((XSharp.__Usual)"Chceš pokračovať ?",(XSharp.__Usual)("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount})))+" sa nerovná zaúčtovanej sume "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE4))+", chceš zaúčtovať rozdiel "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPrechod))+" ?")))
							{
								return XSharp.__Usual._NIL;
							}
						}
						else
						{
							XSharp.__Usual[] temp4 = {(XSharp.__Usual)"Upozornenie", (XSharp.__Usual)("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount})))+" sa rovná zaúčtovanej sume "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE4))+", zaúčtovanie je blokované.")};
							UTILDZN.Functions.OZT(temp4);
							return XSharp.__Usual._NIL;
						}
					}
				}
				else
				{
					if (UCT_SUMA4 != (XSharp.__Float)0)
					{
						if (nPrechod != UCT_SUMA4)
						{
							nPrechod -= UCT_SUMA4;
							if (!UTILDZN.Functions.OznamOtazka((XSharp.__Usual)"Chceš pokračovať ?",(XSharp.__Usual)("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount})))+" sa nerovná zaúčtovanej sume "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA4))+", chceš zaúčtovať rozdiel "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPrechod))+" ?")))
							{
								return XSharp.__Usual._NIL;
							}
						}
						else
						{
							XSharp.__Usual[] temp5 = {(XSharp.__Usual)"Upozornenie", (XSharp.__Usual)("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVSE.GetValue(new XSharp.__Usual[]{(XSharp.__Usual)ControlSymbols.Amount})))+" sa rovná zaúčtovanej sume "+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA4))+", zaúčtovanie je blokované.")};
							UTILDZN.Functions.OZT(temp5);
							return XSharp.__Usual._NIL;
						}
					}
				}
			}
			if (!this.ExportPredpisuMes((XSharp.__Usual)4, (XSharp.__Usual)nPrechod, (XSharp.__Usual)cDoklad, (XSharp.__Usual)cPopis))
			{
				XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno,"Rollback");
			}
			else
			{
				XSharp.__Usual[] temp6 = {};
				this.NaplnListViewUct(temp6);
			}
			XSharp.__Usual temp;
			temp = XSharp.__Usual._NIL;
			RETURN = temp;
		}
		finally 
		{
		}
		return RETURN;
	}
}
