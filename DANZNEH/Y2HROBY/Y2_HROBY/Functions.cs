/*
 * Inserts a placeholder row into the current format's table and opens a browse or form window over
 * an SQL select of that data. F_OpenPoplatokOkno fills defaults and, on request, inserts an empty
 * record through F1_CaseFormat_hroby's "insert" branch (InsHrob or a shell method), then commits
 * or rolls back. It then refreshes data through the shell, builds the select, and gets the window
 * from the "init" branch. Finally it binds the select and disables menu items by view, access
 * rights and version. State is shared through the G globals and the shell window G.oShellOkno.
 */
using System;

using XSharp;
using XSharp.Internal;
using VO;

using G = Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Y2_HROBY
{
	public static class Functions
	{
		/// <summary>
		/// Menu command IDs that are passed to the window menu's DisableItem when the window is set
		/// up.
		/// </summary>
		private const int formupdpodla = 13419;
		private const int formupddoklady = 13420;
		private const int formGenKonDij = 13427;
		private const int formupdpoheslu = 13428;
		private const int formGenPoplatky = 13444;
		private const int FormGenerujdo = 13447;
		private const int formTlaciRocPopl = 13448;

		/// <summary>
		/// Missing trailing arguments come back as NIL, so each caller can test IsNil and apply its
		/// own default.
		/// </summary>
		private static __Usual Argument(__Usual[] args, int index)
		{
			return args != null && index < args.Length ? args[index] : __Usual._NIL;
		}

		/// <summary>
		/// Null becomes "" and each single quote is doubled so the text can sit inside a SQL
		/// literal; for example, a'b becomes a''b.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// The InsHrob function.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pMaxRodcis1" })]
		public static __Usual InsHrob(params __Usual[] args)
		{
			__Usual pMaxRodcis1 = Argument(args, 0);
			string lcSpojka;
			__Usual lcDatum;
			bool lnStmt;
			lcSpojka = "";
			// The timestamp is the row's first value, the journal key and the return value; an
			// empty one aborts before any SQL is run.
			lcDatum = UTILDZN.Functions.ZistiTimeStamp();
			if (RT.Len(lcDatum) == 0)
			{
				return "";
			}
			if (pMaxRodcis1.IsNil)
			{
				pMaxRodcis1 = 0;
			}
			// The insert gives no column list, so the values must match the table's columns in
			// count and order.
			lcSpojka = (string)("insert into " + G.G_FORMAT[0] + " Values (");
			lcSpojka = lcSpojka + "'" + (string)lcDatum + "',";
			// G_RODCIS is formatted five characters wide and then trimmed, so 42 becomes "42".
			lcSpojka = lcSpojka + Core.AllTrim(RT.Str(G.G_RODCIS, 5)) + ",'";
			lcSpojka = lcSpojka + SqlText(Core.AllTrim(G.G_PRIEZV)) + "','";
			lcSpojka = lcSpojka + SqlText(G.G_KSYMBOL) + "','";
			lcSpojka = lcSpojka + SqlText(G.G_PRAV) + "',";
			// pMaxRodcis1 is 0 when the caller passed nothing; the rest of the row is blanks and
			// zeros.
			lcSpojka = lcSpojka + Core.AllTrim(RT.Str(pMaxRodcis1)) + ",' ',' ',' ',' ',0,' ',' ',0,0,0,";
			lcSpojka = lcSpojka + "' ',' ',' ',' ',' ',' ' ,";
			lcSpojka = lcSpojka + "' ',' ',' ',' ',' ',' ' ,";
			lcSpojka = lcSpojka + "' ',' ',' ',' ',' ',' ' ,";
			lcSpojka = lcSpojka + "' ',' ',' ',' ',' ',' ' ,";
			lcSpojka = lcSpojka + "' ',' ',' ',' ',' ',' ' ,";
			lcSpojka = lcSpojka + "' ',' ',' ',' ',' ',' ' ,";

			lcSpojka = lcSpojka + "' ',' ',0,0,0,0,0,0";
			// Every version except the three named here gets one more empty-string value at the
			// end of the row.
			if (!(RT.__StringEquals(G.G_VERSION, "Seltelor") || RT.__StringEquals(G.G_VERSION, "Galbevia") || RT.__StringEquals(G.G_VERSION, "Prinomex")))
			{
				lcSpojka = lcSpojka + ",''";
			}
			lcSpojka = lcSpojka + ")";

			lnStmt = (bool)RT.Send(G.oShellOkno, "StmtExec", lcSpojka);
			// A failed statement returns "" with no journal entry, and the caller treats "" as
			// failure and rolls back.
			if (!lnStmt)
			{
				return "";
			}
			// The journal entry is written only after the insert succeeds, and it reuses the same
			// timestamp.
			RT.Send(G.oShellOkno, "P_Zurnal", lcDatum, G.CCODE, G.G_RODCIS, "N", "M", G.G_FORMAT[0], 0);
			return lcDatum;
		}

		[ClipperCallingConvention(new string[] { })]
		public static __Usual WHroby(params __Usual[] args)
		{
			return new W_Hroby(G.oShellOkno);
		}

		[ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "OpenOkno", "GoToRecno", "ViewBrowse", "prodcis1", "pEmptyPoplatok", "pselect" })]
		public static __Usual F_OpenPoplatokOkno(params __Usual[] args)
		{
			// Arguments are read by position, and index 3 is not read here; each NIL argument gets
			// a default below.
			__Usual CelkovyPohlad = Argument(args, 0);
			__Usual pformat = Argument(args, 1);
			__Usual OpenOkno = Argument(args, 2);
			__Usual ViewBrowse = Argument(args, 4);
			__Usual prodcis1 = Argument(args, 5);
			__Usual pEmptyPoplatok = Argument(args, 6);
			__Usual pselect = Argument(args, 7);
			object oObject;
			SQLSelect oSel;
			string mvDatum;

			mvDatum = "";
			if (prodcis1.IsNil)
			{
				prodcis1 = 0;
			}
			if (ViewBrowse.IsNil)
			{
				ViewBrowse = true;
			}
			if (OpenOkno.IsNil)
			{
				OpenOkno = true;
			}
			if (pformat.IsNil)
			{
				pformat = G.FORMATNAME;
			}
			if (CelkovyPohlad.IsNil)
			{
				// When not given, the overall-view flag follows CheckBox2 of the evidence window; with no current payer the
				// list is every payer's, as the shell opens it (Z04_Pribevex.Functions.OtvorFormat).
				if (POMOCNE.Functions.CelkovyPohlad() || G.G_RODCIS.IsNil)
				{
					CelkovyPohlad = true;
				}
				else
				{
					CelkovyPohlad = false;
				}
			}
			// An empty record is inserted only in the single-payer view and only when
			// pEmptyPoplatok is true. A blank timestamp from the insert rolls back and returns
			// false; otherwise the insert is committed.
			if ((bool)(!CelkovyPohlad) && !pEmptyPoplatok.IsNil && (bool)pEmptyPoplatok)
			{
				mvDatum = (string)F1_CaseFormat_hroby(pformat, "insert");
				if (RT.Len(Core.AllTrim(mvDatum)) == 0)
				{
					RT.Send(G.oShellOkno, "Rollback");
					return false;
				}
				else
				{
					RT.Send(G.oShellOkno, "Commit");
				}
			}

			// The shell refreshes the data before the select is built: all payers in the overall
			// view, or only G_RODCIS's fees and documents otherwise.
			if (!G.G_DANZNEHN)
			{
				if ((bool)CelkovyPohlad)
				{
					RT.Send(G.oShellOkno, "AktualizujPoplatok");
				}
				else
				{
					RT.Send(G.oShellOkno, "AktualizujPoplatok", G.G_RODCIS);
					RT.Send(G.oShellOkno, "AktualizujDoklady", G.G_RODCIS);
				}
			}
			// Without pselect the select is built from the view flag, format and prodcis1. A
			// caller's own SQL runs on G.oSpojenie1 and returns NIL if an error is shown.
			if (pselect.IsNil)
			{
				oSel = (SQLSelect)__Usual.ToObject(UTILDZN.Functions.OpenPOplatokOknoSelect(CelkovyPohlad, pformat, prodcis1));
			}
			else
			{
				oSel = new SQLSelect(pselect, G.oSpojenie1);
				oSel.Execute();
				if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
				{
					return __Usual._NIL;
				}
			}
			// With OpenOkno false, no window is made and the select itself is returned.
			if ((bool)OpenOkno)
			{
				oObject = __Usual.ToObject(F1_CaseFormat_hroby(pformat, "init", oSel));
				// The "init" branch gives no window for some versions; in that case NIL is
				// returned.
				if (oObject == null)
				{
					return __Usual._NIL;
				}

				// The select is bound first; size and origin are set on the window afterwards.
				RT.Send(oObject, "USE", oSel);
				RT.IVarPut(oObject, "Size", G.G_POPL_SIZE);
				RT.IVarPut(oObject, "Origin", new Point(1, 1));
				if (!G.PAR_CPREPOCET)
				{
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formGenPoplatky);
				}
				if ((bool)CelkovyPohlad)
				{
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formupdpodla);
					// In the overall view, the documents item stays enabled only for these four
					// format bases.
					if (!(RT.__StringEquals(Core.Upper((string)G.G_FORMAT_BEZ_ROK[0]), "OPATRUJ")
						|| RT.__StringEquals(Core.Upper((string)G.G_FORMAT_BEZ_ROK[0]), "JASLE")
						|| RT.__StringEquals(Core.Upper((string)G.G_FORMAT_BEZ_ROK[0]), "SKOLY")
						|| RT.__StringEquals(Core.Upper((string)G.G_FORMAT_BEZ_ROK[0]), "JEDALNE")))
					{
						RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formupddoklady);
					}
				}

				// Read-only access, or the unconditional case, disables every editing and
				// generating item. Only Dralatix keeps FormGenerujdo.
				if (G.G_IbaCitanie || (G.G_ROZDEL == 0 && G.G_DANZNEHN &&
					RT.Empty(G.G_PODMIENKA) && RT.Empty(G.G_PODMIENKAP)))
				{
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formupddoklady);
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formupdpodla);
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formGenKonDij);
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formupdpoheslu);
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formGenPoplatky);
					if (G.G_VERSION != "Dralatix")
					{
						RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", FormGenerujdo);
					}
					RT.Send(RT.IVarGet(oObject, "Menu"), "DisableItem", formTlaciRocPopl);
				}
				// ViewBrowse defaults to true, so the browse view is used unless the caller asks
				// for the form view.
				if ((bool)ViewBrowse)
				{
					RT.Send(oObject, "ViewAs", FormControlNames._browseview);
				}
				else
				{
					RT.Send(oObject, "ViewAs", FormControlNames._formview);
				}
				RT.Send(oObject, "show");
				RT.Send(oObject, "StavRiadok");
				return new __Usual(oObject);
			}
			else
			{
				return oSel;
			}
		}

		[ClipperCallingConvention(new string[] { "pformat", "pTyp", "DbSelect", "dbakt" })]
		public static __Usual F1_CaseFormat_hroby(params __Usual[] args)
		{
			__Usual pformat = Argument(args, 0);
			__Usual pTyp = Argument(args, 1);
			__Usual DbSelect = Argument(args, 2);
			__Usual dbakt = Argument(args, 3);
			object oObject = null;
			string pom;
			pom = "";
			UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "Podprogramy Rozcoj ", "FUNCTION F1_Case Format", "Format:" + pformat + " typ:" + pTyp);

			// A trailing year is cut off when the last four characters contain "20". For example,
			// "HROBY2023" has "2023" as its last four, so it becomes "HROBY". "HROBY" itself ends
			// in "ROBY" and is left unchanged.
			if (Core.At("20", Core.Right((string)pformat, 4)) != 0)
			{
				pformat = RT.SubStr(pformat, 1, checked(RT.Len(pformat) - 4u));
			}

			// Only the HROBY format is handled; any other format shows a warning and returns NIL.
			if (pformat == "HROBY")
			{
				if (__Usual.__InexactEquals(pTyp, "init"))
				{
					if (!(RT.__StringEquals(G.G_VERSION, "Belbelor") || RT.__StringEquals(G.G_VERSION, "Veldetia") || RT.__StringEquals(G.G_VERSION, "Lorvarex") || RT.__StringEquals(G.G_VERSION, "BrireTia") || RT.__StringEquals(G.G_VERSION, "Dalrerix")))
					{
						oObject = __Usual.ToObject(WHroby());
					}
				}
				else if (__Usual.__InexactEquals(pTyp, "insert"))
				{
					// Belbelor and Veldetia insert through the shell's own method. Lorvarex and
					// BrireTia insert nothing, so pom stays "" and the caller rolls back.
					if (RT.__StringEquals(G.G_VERSION, "Belbelor") || RT.__StringEquals(G.G_VERSION, "Veldetia"))
					{
						pom = (string)RT.Send(G.oShellOkno, "InsHrobLeo");
					}
					else if (!(RT.__StringEquals(G.G_VERSION, "Lorvarex") || RT.__StringEquals(G.G_VERSION, "BrireTia")))
					{
						pom = (string)InsHrob();
					}
				}
				else if (__Usual.__InexactEquals(pTyp, "napln"))
				{
					RT.Send(DbSelect, "NaplnHROB", dbakt);
				}
				else if (__Usual.__InexactEquals(pTyp, "update"))
				{
					RT.Send(DbSelect, "UpdHROB", dbakt);
				}
			}
			else
			{
				RT.Send(G.oShellOkno, "WarningMessage", pformat, "Neexistuje v OpenPoplatokOkno");
				return __Usual._NIL;
			}

			// "init" returns the window, or a NIL object when no window was made, and "insert"
			// returns the timestamp or "".
			if (__Usual.__InexactEquals(pTyp, "init"))
			{
				return new __Usual(oObject);
			}
			if (__Usual.__InexactEquals(pTyp, "insert"))
			{
				return pom;
			}
			return __Usual._NIL;
		}
	}
}
