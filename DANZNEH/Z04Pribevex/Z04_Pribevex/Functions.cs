using System;
using XSharp;
using VO;
using G = Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace Z04_Pribevex
{
	/// <summary>The fee windows of the Pribevex installation (social benefits JPD24/JPD27/JPDFV, social care, contracts): opening, dispatch by format, blank rows.</summary>
	public static partial class Functions
	{
		/// <summary>F_OpenPoplatokOkno(lAll, cFormat, lOpen, nGoTo, lBrowse): the fee window over the payer's rows (all payers when lAll), or only its select when not lOpen.</summary>
		public static __Usual F_OpenPoplatokOkno(params __Usual[] x)
		{
			__Usual Arg(int i) => x.Length > i ? x[i] : __Usual._NIL;
			bool lVsetky = Arg(0).IsNil ? G.oEvidOkno != null && (bool)(IVarGet(G.oEvidOkno, "CheckBox2") == true) || G.G_RODCIS.IsNil : (bool)Arg(0);
			__Usual cFormat = Arg(1).IsNil ? (__Usual)G.FORMATNAME : Arg(1);
			var oSel = (SQLSelect)__Usual.ToObject(UTILDZN.Functions.OpenPOplatokOknoSelect(lVsetky, cFormat, 0));
			if (!Arg(2).IsNil && !(bool)Arg(2)) return oSel;
			__Usual oOkno = F2_CaseFormat(cFormat, "init");
			if (oOkno.IsNil) return __Usual._NIL;
			Send(oOkno, "Use", oSel);
			if (!G.G_POPL_SIZE.IsNil) IVarPut(oOkno, "Size", G.G_POPL_SIZE);
			IVarPut(oOkno, "Origin", new Point(1, 1));
			__Usual oMenu = IVarGet(oOkno, "Menu");
			if (lVsetky) Send(oMenu, "DisableItem", 13419);
			if (G.G_IbaCitanie)
			{
				foreach (int nId in new[] { 13419, 13420, 13427, 13428, 13444, 13447, 13448 }) Send(oMenu, "DisableItem", nId);
			}
			Send(oOkno, "ViewAs", Arg(4).IsNil || (bool)Arg(4) ? FormSymbols._browseview : FormSymbols._formview);
			Send(oOkno, "Show");
			Send(oOkno, "StavRiadok");
			return oOkno;
		}

		/// <summary>F2_CaseFormat(cFormat, "init"|"insert"|"napln"|"update", oForm, oServer): the window of a format, its blank row, or its fill/save from a row.</summary>
		public static __Usual F2_CaseFormat(params __Usual[] x)
		{
			__Usual Arg(int i) => x.Length > i ? x[i] : __Usual._NIL;
			string cFormat = Upper(AllTrim(AsString(Arg(0))));
			if (cFormat.EndsWith(G.G_ROK)) cFormat = cFormat.Substring(0, cFormat.Length - G.G_ROK.Length);
			string cTyp = Lower(AsString(Arg(1)));
			string cTrieda, cNapln, cUpdate;
			switch (cFormat)
			{
				case "JPD24": cTrieda = "W_JPD24"; cNapln = "Naplnjpd24"; cUpdate = "Updjpd24"; break;
				case "JPD27": cTrieda = "W_JPD27"; cNapln = "Naplnjpd27"; cUpdate = "Updjpd27"; break;
				case "JPDFV": cTrieda = "JpdfDetailWindow"; cNapln = "NaplnJPDFV"; cUpdate = "UpdJPDFV"; break;
				case "SOCIALNEP": cTrieda = "W_SocialneP"; cNapln = "NaplnSocialne"; cUpdate = "UpdSocialne"; break;
				case "UBYTKAP": return Accommodation.Functions.F1_CaseFormat_ubytkap(x);	// the accommodation window of part 031
				default:
					Send(G.oShellOkno, "WarningMessage", cFormat, "Neexistuje v OpenPoplatokOkno");
					return __Usual._NIL;
			}
			switch (cTyp)
			{
				case "init":
					return new __Usual(Activator.CreateInstance(Type.GetType(cTrieda), new object[] { new __Usual[] { new __Usual(G.oShellOkno) } }));
				case "insert":
					return cFormat == "SOCIALNEP" ? Send(G.oShellOkno, "InsSocialneP", Arg(2)) : InsRiadok(Arg(2));
				case "napln":
					return Send(Arg(2), cNapln, Arg(3));
				case "update":
					return Send(Arg(2), cUpdate, Arg(3));
			}
			return __Usual._NIL;
		}

		public static __Usual InsJPD24(__Usual nRodcis1) => InsRiadok(nRodcis1);
		public static __Usual InsJPD27(__Usual nRodcis1) => InsRiadok(nRodcis1);
		public static __Usual InsJPDFV(__Usual nRodcis1) => InsRiadok(nRodcis1);
		public static __Usual InsZmluvy(__Usual nRodcis1) => InsRiadok(nRodcis1);

		/// <summary>A blank row of the payer G_RODCIS (row nRodcis1) in G_FORMAT[0], journaled; its tmst, "" when it fails.</summary>
		internal static __Usual InsRiadok(__Usual nRodcis1)
		{
			string cTmst = (string)UTILDZN.Functions.ZistiTimeStamp();
			var oStmt = new SQLStatement("insert into " + G.G_FORMAT[0] + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, a_rok) values (?, ?, ?, ?, ?, ?, ?)", G.oSpojenie1);
			G.oSpojenie1.BeginTransaction();
			oStmt.Execute(cTmst, Val(AsString(G.G_RODCIS)), nRodcis1.IsNil ? 1 : nRodcis1, AllTrim(G.G_PRIEZV), G.G_KSYMBOL, G.G_PRAV, G.G_ROK);
			bool lOk = IsNil(oStmt.Status);
			if (!lOk) oStmt.ErrInfo?.ShowErrorMsg();
			oStmt.FreeStmt(1);
			if (!lOk) return "";
			G.oShellOkno.P_Zurnal(cTmst, G.CCODE, G.G_RODCIS, "N", "M", G.G_FORMAT[0], 0);
			return cTmst;
		}

		/// <summary>The shell's menu entries of the fee screens: the format's table of the year, rows of the current payer.</summary>
		public static __Usual OtvorFormat(string cFormat, Func<__Usual[], __Usual> fOtvor)
		{
			G.G_FORMAT_BEZ_ROK = new[] { cFormat };
			G.G_FORMAT = new[] { cFormat + G.G_ROK };
			G.FORMATNAME = G.G_FORMAT[0];
			// new rows and the payments take the fee's constant symbol from the accounting code list of the year
			G.NastavKS(G.KsPoplatku(cFormat));
			G.G_KSYMBOL = G.G_INDKS[0];
			G.UnicavoFilter = "";
			if (!G.G_RODCIS.IsNil) G.oShellOkno.ZistiIdentUdaje();
			bool lVsetky = G.oEvidOkno != null && (bool)(IVarGet(G.oEvidOkno, "CheckBox2") == true) || G.G_RODCIS.IsNil;
			return fOtvor(new __Usual[] { lVsetky, G.FORMATNAME, true, __Usual._NIL, true });
		}

		/// <summary>Hľadanie > Index and Filter of a fee list (or of its edit form), oZoznam the list: fOtvor (F_OpenPoplatokOkno) opens it again over the
		/// rows of the payer it was opened for, whom the register may have left since; the register's payer the current one again after. When the new
		/// list closes (Návrat, Opustiť), oZoznam, still open under it, reads its rows again: it shows them as stored, and its forms edit them.</summary>
		public static __Usual OtvorZnovu(object oZoznam, __Usual lBrowse, Func<__Usual[], __Usual> fOtvor)
		{
			if (((Window)oZoznam).__Form.IsDisposed) UTILDZN.Functions.FilterZoznamu(new __Usual(oZoznam));	// a list its own command closed (Vyplň) is read again under its own Filter, not one a list closed since left
			__Usual oOkno = G.oShellOkno.ZaPoplatnikaOkna((Window)oZoznam, () => fOtvor(new __Usual[] { __Usual._NIL, __Usual._NIL, true, __Usual._NIL, lBrowse }));
			if (__Usual.ToObject(oOkno) is Window oNove && oNove != oZoznam)
				oNove.__Form.Disposed += (s, e) => { if (!((Window)oZoznam).__Form.IsDisposed) UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam); };
			return oOkno;
		}

		public static __Usual JPD24() => OtvorFormat("JPD24", F_OpenPoplatokOkno);
		public static __Usual JPD27() => OtvorFormat("JPD27", F_OpenPoplatokOkno);
		public static __Usual JPDFV() => OtvorFormat("JPDFV", F_OpenPoplatokOkno);
		public static __Usual SOCIALNEP() => OtvorFormat("SOCIALNEP", F_OpenPoplatokOkno);
		public static __Usual HROBY()
		{
			G.oShellOkno.NaplnKoef("HRO");   // the grave kinds and their rates (G_A_POPIS, G_A_PARAM1)
			return OtvorFormat("HROBY", Y2_HROBY.Functions.F_OpenPoplatokOkno);
		}

		public static __Usual UBYTKAP() => OtvorFormat("UBYTKAP", Accommodation.Functions.F_OpenPoplatokOkno);
	}
}
