#pragma warning disable 1591
#pragma warning disable 2419
#pragma warning disable 169
#pragma warning disable 0108
#pragma warning disable 0028

using System;
using System.Runtime.CompilerServices;
using XSharp;

public partial class RozvojOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pSkratka" })]
	public virtual XSharp.__Usual NaplnG_CISDRUHRozvoj([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args)
	{
		int argCount;
		if (args == null) {
			argCount = 0;
		}
		else {
			argCount = args.Length;
		}

		XSharp.__Usual skratka;
		if (argCount < 1) {
			skratka = XSharp.__Usual._NIL;
		}
		else {
			skratka = args[0];
		}

		string popis = "";
		string druh = "";
		string query = "";
		Global.Functions.G_CISDRUH = new XSharp.__Array(new XSharp.__Usual[] { });
		Global.Functions.aFarby = new XSharp.__Array(new XSharp.__Usual[] { });
		Global.Functions.G_DANLIMIT = new XSharp.__Array(new XSharp.__Usual[] { });
		Global.Functions.G_FLIMIT = new XSharp.__Array(new XSharp.__Usual[] { });
		query = "select * from koef where " + Global.Functions.G_RokPodmienka + " and skratka=?";
		query = query + " order by druh ";
		VO.SQLSelect cursor = new VO.SQLSelect(new XSharp.__Usual[] { (XSharp.__Usual)query, (XSharp.__Usual)Global.Functions.oSpojenie1 });
		cursor.Execute(new XSharp.__Usual[] { skratka });
		bool selectOk = (bool)UtilDzn.Functions.ShowSelError_xide((XSharp.__Usual)false, (XSharp.__Usual)false, (XSharp.__Usual)cursor);
		if (selectOk) {
			while (!(bool)((VO.DataServer)cursor).EoF) {
				if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Nové Mesto")) {
					popis = (string)UtilDzn.Functions.leftJustify(new XSharp.__Usual[] { (XSharp.__Usual)XSharp.Core.Functions.AllTrim((string)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._popis)), (XSharp.__Usual)200 });
				}
				else {
					popis = (string)UtilDzn.Functions.leftJustify(new XSharp.__Usual[] { (XSharp.__Usual)XSharp.Core.Functions.AllTrim((string)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._popis)), (XSharp.__Usual)56 });
				}

				druh = (string)UtilDzn.Functions.leftJustify(new XSharp.__Usual[] { ((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._druh), (XSharp.__Usual)2 });
				XSharp.RT.Functions.AAdd(Global.Functions.G_CISDRUH, (XSharp.__Usual)(druh + " " + popis));
				XSharp.RT.Functions.AAdd(Global.Functions.aFarby, (XSharp.__Usual)(druh + " " + popis));
				XSharp.RT.Functions.AAdd(Global.Functions.G_DANLIMIT, (XSharp.__Usual)(druh + " " + popis));
				XSharp.RT.Functions.AAdd(Global.Functions.G_FLIMIT, (XSharp.__Usual)(druh + " " + popis));
				((VO.DataServer)cursor).Skip();
			}

			((VO.DataServer)cursor).Close();
		}

		XSharp.RT.Functions.AAdd(Global.Functions.G_CISDRUH, (XSharp.__Usual)"");
		DruhComboBox.FillUsing(new XSharp.__Usual[] { (XSharp.__Usual)Global.Functions.G_CISDRUH });
		KindComboBox2.FillUsing(new XSharp.__Usual[] { (XSharp.__Usual)Global.Functions.aFarby });
		KindComboBox3.FillUsing(new XSharp.__Usual[] { (XSharp.__Usual)Global.Functions.G_DANLIMIT });
		KindComboBox4.FillUsing(new XSharp.__Usual[] { (XSharp.__Usual)Global.Functions.G_FLIMIT });
		return (XSharp.__Usual)this;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual XSharp.__Usual StavRiadok([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args)
	{
		int argCount;
		if (args == null) {
			argCount = 0;
		}
		else {
			argCount = args.Length;
		}

		XSharp.__Usual pointer;
		if (argCount < 1) {
			pointer = XSharp.__Usual._NIL;
		}
		else {
			pointer = args[0];
		}

		XSharp.__Usual target;
		if (pointer != XSharp.__Usual._NIL) {
			target = pointer;
		}
		else {
			target = (XSharp.__Usual)this;
		}

		XSharp.__Usual text;
		XSharp.__Usual start = (XSharp.__Usual)XSharp.Core.Functions.At("[", (string)XSharp.RT.Functions.IVarGet(target, "Caption"));
		XSharp.__Usual end = (XSharp.__Usual)XSharp.Core.Functions.At("]", (string)XSharp.RT.Functions.IVarGet(target, "Caption"));
		bool badCaption;
		if (start != (XSharp.__Usual)0) {
			badCaption = end == (XSharp.__Usual)0;
		}
		else {
			badCaption = true;
		}

		XSharp.__Usual result;
		if (badCaption) {
			XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "WarningMessage", (XSharp.__Usual)"StavRiadok", XSharp.RT.Functions.IVarGet(target, "Caption") + (XSharp.__Usual)"-caption nemá tvar [...]");
			result = XSharp.__Usual._NIL;
		}
		else {
			text = (XSharp.__Usual)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(target, "Caption"), start, end - start + (XSharp.__Usual)1);
			if (XSharp.__Usual.__InexactEquals(target, XSharp.__Usual._NIL)) {
				text = text + (XSharp.__Usual)("  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.RT.Functions.IVarGet(target, "Server"), "RecNo"), (XSharp.__Usual)6)));
			}
			else {
				text = text + (XSharp.__Usual)("  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.RT.Functions.IVarGet(target, "server"), "RecNo"), (XSharp.__Usual)6)));
			}

			text = text + (XSharp.__Usual)"/";
			text = text + (XSharp.__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(XSharp.RT.Functions.IVarGet(target, "server"), "RecCount"), (XSharp.__Usual)6));
			if (XSharp.RT.Functions.Len((XSharp.__Usual)Global.Functions.UnicavoFilter) != 0u) {
				text = text + (XSharp.__Usual)(" Filter:" + Global.Functions.UnicavoFilter);
			}

			if (XSharp.RT.Functions.Len((XSharp.__Usual)Global.Functions.SQL_BYORDER) != 0u) {
				text = text + (XSharp.__Usual)(" Index:" + Global.Functions.SQL_BYORDER);
			}

			XSharp.RT.Functions.IVarPut(target, "Caption", text);
			result = XSharp.__Usual._NIL;
		}

		return result;
	}
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pDruh", "pSkratka" })]
	public virtual XSharp.__Usual LoadCoefficients([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args)
	{
		int argCount;
		if (args == null) {
			argCount = 0;
		}
		else {
			argCount = args.Length;
		}

		XSharp.__Usual pDruh;
		if (argCount < 1) {
			pDruh = XSharp.__Usual._NIL;
		}
		else {
			pDruh = args[0];
		}

		XSharp.__Usual pSkratka;
		if (argCount < 2) {
			pSkratka = XSharp.__Usual._NIL;
		}
		else {
			pSkratka = args[1];
		}

		VO.SQLSelect cursor;
		string query = "";
		string druh = "";
		druh = XSharp.Core.Functions.Left((string)pDruh, 2u);
		Global.Functions.G_75 = (XSharp.__Float)0;
		Global.Functions.G_ZAKL = (XSharp.__Float)0;
		Global.Functions.G_PODN = (XSharp.__Float)0;
		Global.Functions.G_OBYV = 0;
		Global.Functions.G_POPIS = "";
		Global.Functions.G_PERC = (XSharp.__Float)0;
		XSharp.__Usual result;
		if (XSharp.RT.Functions.Empty(pDruh)) {
			result = (XSharp.__Usual)true;
		}
		else {
			query = "select * from koef where " + Global.Functions.G_RokPodmienka + " and skratka=?";
			query = query + " and druh=?";
			cursor = new VO.SQLSelect(new XSharp.__Usual[] { (XSharp.__Usual)query, (XSharp.__Usual)Global.Functions.oSpojenie1 });
			cursor.Execute(new XSharp.__Usual[] { pSkratka, (XSharp.__Usual)druh });
			bool selectOk = (bool)UtilDzn.Functions.ShowSelError_xide((XSharp.__Usual)false, (XSharp.__Usual)false, (XSharp.__Usual)cursor);
			if (!selectOk) {
				result = (XSharp.__Usual)false;
			}
			else {
				bool isEmpty = (bool)((VO.DataServer)cursor).BoF && (bool)((VO.DataServer)cursor).EoF;
				if (isEmpty) {
					((VO.DataServer)cursor).Close();
					result = (XSharp.__Usual)false;
				}
				else {
					Global.Functions.G_75 = (XSharp.__Float)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._p75);
					Global.Functions.G_ZAKL = (XSharp.__Float)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._pzakl);
					Global.Functions.G_PODN = (XSharp.__Float)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._ppodn);
					Global.Functions.G_OBYV = (int)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._pobyv);
					Global.Functions.G_POPIS = XSharp.Core.Functions.AllTrim((string)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._popis));
					Global.Functions.G_PERC = (XSharp.__Float)((VO.DataServer)cursor).FIELDGET((XSharp.__Usual)ColumnSymbols._pperc);
					((VO.DataServer)cursor).Close();
					result = (XSharp.__Usual)true;
				}
			}
		}

		return result;
	}
}
