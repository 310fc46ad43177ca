using System;
using System.Threading;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace UTILDZN
{
	/// <summary>
	/// The program's utility library: messages, one-value SELECTs on oSpojenie1, rounding, padding and the
	/// row key. Reached also as DialogUtils, Utilities, UtilityFunctions, UtilGarvoza and UtilDzn.
	/// </summary>
	public partial class Functions
	{
		private const int BUTTONYESNO = 4, BOXREPLYYES = 6;

		private static __Usual Arg(__Usual[] x, int i) => x != null && x.Length > i ? x[i] : __Usual._NIL;

		/// <summary>Message box: OZT(cTitle, cText), or OZT(cText) alone.</summary>
		public static __Usual OZT(params __Usual[] x)
		{
			string cTitle = x.Length > 1 ? AsString(x[0]) : "Oznam";
			string cText = x.Length > 1 ? AsString(x[1]) : AsString(Arg(x, 0));
			new TextBox(__Usual._NIL, cTitle, cText).Show();
			return __Usual._NIL;
		}

		public static __Usual OZTT(params __Usual[] x) => OZT(Arg(x, 0), AsString(Arg(x, 1)));

		/// <summary>OztWrite(nLevel, cKey, xFlag, cText, cErr): the message, also into the trace.</summary>
		public static __Usual OztWrite(params __Usual[] x)
		{
			debugwrite(Arg(x, 0), Arg(x, 1), "", Arg(x, 3), Arg(x, 4));
			return OZT(Arg(x, 1), AsString(Arg(x, 3)) + " " + AsString(Arg(x, 4)));
		}

		/// <summary>Yes/no question: OznamOtazka(cTitle, cQuestion) is true for yes.</summary>
		public static __Usual OznamOtazka(params __Usual[] x)
		{
			__Usual nOdpoved = new TextBox(__Usual._NIL, AsString(Arg(x, 0)), AsString(Arg(x, 1)), BUTTONYESNO).Show();
			return nOdpoved.IsNumeric && (int)nOdpoved == BOXREPLYYES;
		}

		/// <summary>ShowSelError_xide(lA, lB, oSelect): true when the statement ran, otherwise shows its error.</summary>
		public static __Usual ShowSelError_xide(params __Usual[] x)
		{
			object oSel = __Usual.ToObject(Arg(x, 2));
			if (oSel == null) return false;
			if (IsNil(IVarGet(oSel, "Status"))) return true;
			ShowError(IVarGet(oSel, "ErrInfo"));
			return false;
		}

		public static __Usual ShowError(params __Usual[] x)
		{
			if (IsObject(Arg(x, 0))) Send(Arg(x, 0), "ShowErrorMsg");
			return __Usual._NIL;
		}

		/// <summary>SQLSel(cSql): the executed SELECT on oSpojenie1.</summary>
		public static __Usual SQLSel(params __Usual[] x)
		{
			var oSel = new SQLSelect(AsString(Arg(x, 0)), Global.Functions.oSpojenie1);
			oSel.Execute();
			return new __Usual(oSel);
		}

		/// <summary>The first row of "select cColumns from cTable [where cWhere]", NIL when there is none or on error.</summary>
		private static __Array PrvyRiadok(string cTable, string cColumns, __Usual cWhere)
		{
			string cSql = "select " + cColumns + " from " + cTable + (Empty(cWhere) ? "" : " where " + AsString(cWhere));
			var oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
			oSel.Execute();
			if (!(bool)ShowSelError_xide(false, false, new __Usual(oSel))) return null;
			__Array aRiadok = null;
			if (!oSel.EoF)
			{
				aRiadok = new __Array();
				for (int i = 1; i <= oSel.FCount; i++) aRiadok.Add(oSel.FieldGet(i));
			}
			oSel.Close();
			return aRiadok;
		}

		public static __Usual SelectValueString(params __Usual[] x)
		{
			__Array a = PrvyRiadok(AsString(Arg(x, 0)), AsString(Arg(x, 1)), Arg(x, 2));
			return a == null || a.Length == 0 || IsNil(a[1]) ? "" : AllTrim(AsString(a[1]));
		}

		public static __Usual SQLNajdi(params __Usual[] x) => SelectValueString(x);

		public static __Usual SelectValueNumeric(params __Usual[] x)
		{
			__Array a = PrvyRiadok(AsString(Arg(x, 0)), AsString(Arg(x, 1)), Arg(x, 2));
			return a == null || a.Length == 0 || !a[1].IsNumeric ? (__Usual)0 : a[1];
		}

		public static __Usual SelectPole(params __Usual[] x) => PrvyRiadok(AsString(Arg(x, 0)), AsString(Arg(x, 1)), Arg(x, 2)) ?? new __Array();

		public static __Usual SelectPocet(params __Usual[] x)
		{
			__Array a = PrvyRiadok(AsString(Arg(x, 0)), "count(*)", Arg(x, 1));
			return a == null ? 0 : (int)a[1];
		}

		public static __Usual SelectExists(params __Usual[] x) => (int)SelectPocet(x) > 0;

		/// <summary>UpdateTable(cTable, cSet, cWhere, lCommit): UPDATE in the open transaction, committed when lCommit.</summary>
		public static __Usual UpdateTable(params __Usual[] x)
		{
			string cSql = "update " + AsString(Arg(x, 0)) + " set " + AsString(Arg(x, 1)) + (Empty(Arg(x, 2)) ? "" : " where " + AsString(Arg(x, 2)));
			bool lOk = Global.Functions.oShellOkno.StmtExec(cSql);
			if (lOk && Arg(x, 3).IsLogic && (bool)Arg(x, 3)) Global.Functions.oShellOkno.Commit();
			return lOk;
		}

		private static string cPoslednyTmst = "";

		/// <summary>The key of a new row: "dd.mm.yyyy  hh:mm:ss.fff", unique within the program.</summary>
		public static __Usual ZistiTimeStamp(params __Usual[] x)
		{
			string c;
			do
			{
				c = DateTime.Now.ToString("dd.MM.yyyy  HH:mm:ss.fff");
				if (c == cPoslednyTmst) Thread.Sleep(1);
			}
			while (c == cPoslednyTmst);
			cPoslednyTmst = c;
			return c;
		}

		/// <summary>Cuts an amount to whole cents.</summary>
		public static __Usual EuroOdsekni(params __Usual[] x) => Math.Truncate((double)Arg(x, 0) * 100 + (double)Arg(x, 0) * 1e-9) / 100;

		public static __Usual ZaokrDualSk(params __Usual[] x) => Round(Arg(x, 0), 2);

		public static __Usual ZaokrSamo(params __Usual[] x) => Round(Arg(x, 1), (int)Arg(x, 0));

		public static __Usual IntHore(params __Usual[] x) => (int)Math.Ceiling((double)Arg(x, 0));

		public static __Usual rightJustify(params __Usual[] x) => PadL(AllTrim(AsString(Arg(x, 0))), (int)Arg(x, 1), IsNil(Arg(x, 2)) ? " " : AsString(Arg(x, 2)));

		public static __Usual leftJustify(params __Usual[] x) => PadR(AllTrim(AsString(Arg(x, 0))), (int)Arg(x, 1), IsNil(Arg(x, 2)) ? " " : AsString(Arg(x, 2)));

		public static __Usual PrveVelke(params __Usual[] x)
		{
			string c = AllTrim(AsString(Arg(x, 0)));
			return c.Length == 0 ? c : c.Substring(0, 1).ToUpper() + c.Substring(1);
		}

		/// <summary>debugwrite(nLevel, cKey, cWhere, cText [, cText2]): a line of the trace.</summary>
		public static __Usual debugwrite(params __Usual[] x)
		{
			System.Diagnostics.Trace.WriteLine(string.Join(" | ", Array.ConvertAll(x, u => AsString(u))));
			return __Usual._NIL;
		}

		public static __Usual MONITOR(params __Usual[] x) => debugwrite(x);

		/// <summary>SetTrigger(lOn): whether the program's own trigger work runs (G_Trigger).</summary>
		public static __Usual SetTrigger(params __Usual[] x)
		{
			Global.Functions.G_Trigger = Arg(x, 0).IsLogic && (bool)Arg(x, 0);
			return __Usual._NIL;
		}
	}
}

namespace DialogUtils { public class Functions : UTILDZN.Functions { } }
namespace Utilities { public class Functions : UTILDZN.Functions { } }
namespace UtilityFunctions { public class Functions : UTILDZN.Functions { } }
namespace UtilGarvoza { public class Functions : UTILDZN.Functions { } }
namespace UtilDzn { public class Functions : UTILDZN.Functions { } }
