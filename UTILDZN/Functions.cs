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
			return a == null || a.Length == 0 || IsNil(a[0]) ? "" : AllTrim(AsString(a[0]));
		}

		public static __Usual SQLNajdi(params __Usual[] x) => SelectValueString(x);

		public static __Usual SelectValueNumeric(params __Usual[] x)
		{
			__Array a = PrvyRiadok(AsString(Arg(x, 0)), AsString(Arg(x, 1)), Arg(x, 2));
			return a == null || a.Length == 0 || !a[0].IsNumeric ? (__Usual)0 : a[0];
		}

		/// <summary>SelectPole(cTable, cColumn, cWhere): the values of the column in every row, in the order of the query.</summary>
		public static __Usual SelectPole(params __Usual[] x)
		{
			var aPole = new __Array();
			var oSel = new SQLSelect("select " + AsString(Arg(x, 1)) + " from " + AsString(Arg(x, 0)) + (Empty(Arg(x, 2)) ? "" : " where " + AsString(Arg(x, 2))), Global.Functions.oSpojenie1);
			oSel.Execute();
			if (!(bool)ShowSelError_xide(false, false, new __Usual(oSel))) return aPole;
			for (; !oSel.EoF; oSel.Skip()) aPole.Add(oSel.FieldGet(1));
			oSel.Close();
			return aPole;
		}

		public static __Usual SelectPocet(params __Usual[] x)
		{
			__Array a = PrvyRiadok(AsString(Arg(x, 0)), "count(*)", Arg(x, 1));
			return a == null ? 0 : (int)a[0];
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

		/// <summary>SetTrigger(lOn): switches the database's triggers off and on around the program's own recalculation; this
		/// database has none, so nothing is switched (G_Trigger, whether an installation uses them, stays as it is).</summary>
		public static __Usual SetTrigger(params __Usual[] x) => __Usual._NIL;
		/// <summary>Runs the query of a fee window again and puts it on the row of key cTmst (the last row for "EOF", the first when the key is gone), on record nRecNo, or on the row it stood on.</summary>
		public static __Usual SP4_ReOpenPoplatokOkno(__Usual nRecNo, __Usual cTmst = default, __Usual x3 = default, __Usual x4 = default, __Usual x5 = default, object oWindow = null)
		{
			object oOkno = oWindow is __Usual u ? __Usual.ToObject(u) : oWindow;
			if (oOkno == null || !IsAccess(new __Usual(oOkno), "Server")) return false;
			object oServer = __Usual.ToObject(IVarGet(oOkno, "Server"));
			if (oServer == null) return false;
			// the key is tmst, in the code lists (pes_plemena ...) the timestamp id
			var sKluc = new __Symbol((int)Send(oServer, "FieldPos", new __Symbol("tmst")) > 0 ? "tmst" : "id");
			// neither given (a recount): the row it stands on, so that an edit form's OK after its Užívateľ 1 writes its own row, not the first
			if (Empty(cTmst) && !(nRecNo.IsNumeric && (int)nRecNo > 0)) cTmst = Send(oServer, "FIELDGET", sKluc);
			Send(oServer, "Execute");
			Send(oServer, "GoTop");
			if (__StringEquals(AsString(cTmst), "EOF"))
			{
				// the key "EOF" asks for the last row (the row deleted was the last), as SP4_ReOpenPomSQL reads it
				Send(oServer, "GoBottom");
			}
			else if (!Empty(cTmst))
			{
				while (!(bool)IVarGet(oServer, "EoF") && !__StringEquals(AllTrim(AsString(Send(oServer, "FIELDGET", sKluc))), AllTrim(AsString(cTmst))))
				{
					Send(oServer, "Skip");
				}
				// a key no longer among the rows (the row left the list): the first row, which the browser shows
				if ((bool)IVarGet(oServer, "EoF")) Send(oServer, "GoTop");
			}
			else if (nRecNo.IsNumeric && (int)nRecNo > 0)
			{
				Send(oServer, "GoTo", nRecNo);
			}
			// the window and its browser show the rows read again, on the record found
			Send(oServer, "Notify", VO.Functions.NOTIFYFILECHANGE);
			return true;
		}

		/// <summary>VYB_PARAM("Element:child", cXml): the text of the child element inside the element.</summary>
		public static __Usual VYB_PARAM(params __Usual[] x)
		{
			string cData = AsString(Arg(x, 1));
			foreach (string cTag in AsString(Arg(x, 0)).Split(':'))
			{
				var m = System.Text.RegularExpressions.Regex.Match(cData, "<(?:\\w+:)?" + System.Text.RegularExpressions.Regex.Escape(cTag) + "(?:\\s[^>]*)?>(.*?)</(?:\\w+:)?" + System.Text.RegularExpressions.Regex.Escape(cTag) + ">", System.Text.RegularExpressions.RegexOptions.Singleline);
				if (!m.Success) return "";
				cData = m.Groups[1].Value;
			}
			return System.Net.WebUtility.HtmlDecode(cData);
		}

		/// <summary>NacitajXML(cXml, NIL, cTag): the text of the element cTag.</summary>
		public static __Usual NacitajXML(params __Usual[] x) => VYB_PARAM(Arg(x, 2), Arg(x, 0));

		public static __Usual OZT_TELVEREL(params __Usual[] x) => OZT(x);

		public static __Usual OZT_INI(params __Usual[] x) => OZT("Nastavenie", Arg(x, 0));

		/// <summary>Opens a file (or an address) in the program that the system associates with it (the shell's "open":
		/// a text file shows in a window).</summary>
		public static __Usual FileOpen(params __Usual[] x)
		{
			string cSubor = AsString(Arg(x, 0)).Replace('\\', System.IO.Path.DirectorySeparatorChar);
			if ((long)VOWin32APILibrary.Functions.ShellExecute(null, new XSharp.__Psz("open"), new XSharp.__Psz(cSubor), IntPtr.Zero, IntPtr.Zero, 1) > 32)
			{
				return true;
			}
			OZT(cSubor, System.IO.File.Exists(cSubor) ? "Súbor sa nedá otvoriť" : "Súbor sa nenašiel");
			return false;
		}

		public static __Usual btnHelp(params __Usual[] x) => FileOpen(x);

		/// <summary>Shows a text in the text editor, through a file in G_TEMP_TXT.</summary>
		public static __Usual ZobrazCezWrite(params __Usual[] x)
		{
			string cSubor = System.IO.Path.Combine(Global.Functions.G_TEMP_TXT, "zobraz.txt");
			System.IO.File.WriteAllText(cSubor, AsString(Arg(x, 0)));
			return FileOpen(cSubor);
		}

		/// <summary>The date moved off weekends and the holidays of G_A_SVIATKY to the next working day.</summary>
		public static __Usual DatumPravoplatnostiPosuv(params __Usual[] x)
		{
			__Date d = (__Date)Arg(x, 0);
			while (!d.IsEmpty && (DoW(d) == 1 || DoW(d) == 7 || AScan(Global.Functions.G_A_SVIATKY, d) > 0))
			{
				d = new __Date(d.ToDateTime().AddDays(1));
			}
			return d;
		}

		/// <summary>ExistujeVTabulke(cTable, cColumn): whether the table has the column.</summary>
		public static __Usual ExistujeVTabulke(params __Usual[] x)
		{
			var oSel = new SQLSelect("select " + AsString(Arg(x, 1)) + " from " + AsString(Arg(x, 0)) + " where 1=0", Global.Functions.oSpojenie1);
			oSel.Execute();
			bool lOk = IsNil(oSel.Status);
			oSel.Close();
			return lOk;
		}

		public static __Usual InfoDokladyHide(params __Usual[] x)
		{
			if (Global.Functions.oInfoDoklady != null) Send(Global.Functions.oInfoDoklady, "Hide");
			return __Usual._NIL;
		}

	}
}

namespace DialogUtils { public class Functions : UTILDZN.Functions { } }
namespace Utilities { public class Functions : UTILDZN.Functions { } }
namespace UtilityFunctions { public class Functions : UTILDZN.Functions { } }
namespace UtilGarvoza { public class Functions : UTILDZN.Functions { } }
namespace UtilDzn { public class Functions : UTILDZN.Functions { } }
