using XSharp;
using static Global.Functions;
using static UTILDZN.Functions;
using static Z06_IXTATRO.Functions;

namespace Z06_IXTATRO
{
	public class ShellOkno_external_class : ShellOkno
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
		public ShellOkno_external_class(params __Usual[] x) : base(x)
		{
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "pBtn", "pBezDebugWrite_1" })]
		public virtual __Usual InfoUPVSInit(params __Usual[] x)
		{
			int nArgs = x == null ? 0 : x.Length;
			__Usual pBtn = nArgs < 1 ? __Usual._NIL : x[0];
			__Usual pBezDebugWrite_1 = nArgs < 2 ? __Usual._NIL : x[1];
			try
			{
				if (XSharp.RT.Functions.Empty(G_IXTATRO))
				{
					return (__Usual)(object)this;
				}
				if (XSharp.RT.Functions.Val(G_ROK) >= 2021)
				{
					if (!G_Telbetec && !XSharp.RT.Functions.__StringEquals(G_VERSION, "Velrifen") && !XSharp.RT.Functions.__StringEquals(G_VERSION, "Dravelin")
						&& !XSharp.RT.Functions.__StringEquals(G_VERSION, "Galrivan"))
					{
						return __Usual._NIL;
					}
					else if (!G_Telbetec && !XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(SQL_KOD_LOGIN), "devuser") && XSharp.RT.Functions.__StringEquals(G_VERSION, "Galrivan"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					return __Usual._NIL;
				}
				if (G_IXTATRO_NEZOBRAZOVAT)
				{
					return (__Usual)(object)this;
				}
				if (__Usual.__InexactEquals(pBezDebugWrite_1, __Usual._NIL))
				{
					pBezDebugWrite_1 = false;
				}
				if (G_IbaCitanie == true && !XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(SQL_KOD_LOGIN), "devuser") && !XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(CCODE), "ixtatro"))
				{
					return (__Usual)(object)this;
				}
				if ((bool)pBezDebugWrite_1)
				{
					debugwrite(__Usual._NIL, "DEBUG_GET_FORMULAR", "InfoUPVSInit", !__Usual.__InexactEquals(pBtn, __Usual._NIL) ? "Tlačítko ÚPVS-zoznam neprevzatých a prevzatých podaní" : "OpenEvidOkno alebo refresh zoznamu neprevzatých a prevzatých podaní");
				}
				else
				{
					debugwrite(__Usual._NIL, "DEBUG_GET_FORMULAR", "InfoUPVSInit", !__Usual.__InexactEquals(pBtn, __Usual._NIL) ? "Tlačítko ÚPVS-zoznam neprevzatých a prevzatých podaní" : "OpenEvidOkno alebo refresh zoznamu neprevzatých a prevzatých podaní");
				}
				bool lRet1, lRet2;
				lRet1 = false;
				lRet2 = false;
				G_TALMELOR_MIESTO = "InfoUPVSInit";
				if (G_RB_TEAM)
				{
					if ((bool)(!NaplnauData1Upvs_RB_TEAM()))
					{
						OZT("InfoUPVSInit", "Chyba v NaplnauData1_RB_TEAM");
						return __Usual._NIL;
					}
				}
				else
				{
					if ((bool)(!NaplnauData1Upvs()))
					{
						OZT("InfoUPVSInit", "Chyba v NaplnauData1");
						return __Usual._NIL;
					}
				}
				if (XSharp.RT.Functions.Len((__Usual)auData1) != 0)
				{
					lRet1 = true;
				}
				G_TALMELOR_MIESTO = "InfoUPVSInit";
				if ((bool)(!NaplnauData2Upvs()))
				{
					OZT("InfoUPVSInit", "Chyba v NaplnauData2");
					return (__Usual)(object)this;
				}
				if (XSharp.RT.Functions.Len((__Usual)auData2) != 0)
				{
					lRet2 = true;
				}
				if (lRet1 | lRet2)
				{
					if ((object)oInfoUPVS == null)
					{
						oInfoUPVS = new InfoUPVS((object)this, (object)null);
						XSharp.RT.Functions.IVarPut(oInfoUPVS, "Origin", (__Usual)(object)new VO.Point(30, 30));
						XSharp.RT.Functions.Send((__Usual)(object)oInfoUPVS, "Show");
					}
					XSharp.RT.Functions.Send((__Usual)(object)oInfoUPVS, "ZadefinujbBrowser1");
					XSharp.RT.Functions.Send((__Usual)(object)oInfoUPVS, "ZadefinujbBrowser2");
				}
				else if (__Usual.__InexactNotEquals(pBtn, __Usual._NIL) && (bool)pBtn)
				{
					OZT("Oznam", "Žiadne podanie cez ÚPVS ani žiadne nespracované podanie");
				}
				return (__Usual)(object)this;
			}
			finally
			{
				if (nArgs >= 2)
				{
					x[1] = pBezDebugWrite_1;
				}
			}
		}
	}
}
