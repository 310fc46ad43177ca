/*
 * Inserts a record into the table named in G_FORMAT[0] and opens a window over the matching rows,
 * depending on the call. F1_OpenPoplatokOkno_rozvoj is the entry point. It fills in defaults for
 * missing arguments and can first add a record through F1_CaseFormat_rozvoj("insert"), which calls
 * InsRozvoj, then commits or rolls back on the shell window. It then refreshes data, builds an
 * SQLSelect and opens a window through F1_CaseFormat_rozvoj("init"), which calls WRozvojOkno. All
 * steps read shared globals in Global.Functions, such as G_RODCIS, G_VERSION, G_ROK and
 * oShellOkno.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
namespace X3_Rozvoj
{
	/// <summary>
	/// The X3_Rozvoj.Functions class.
	/// </summary>
	public static class Functions
	{
		/// <param name="args">The clipper arguments</param>
		/// <returns>
		/// The <see cref="__Usual"/>.
		/// </returns>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual WRozvojOkno(params __Usual[] args) 
		{
			// The window is created with the shell window as its owner and filled with
			// NaplnG_CISDRUHRozvoj("ROZ") before it is returned. It is wrapped in a __Usual so
			// that F1_CaseFormat_rozvoj can unwrap it again.
			object okno = new RozvojOkno(Global.Functions.oShellOkno);
			XSharp.RT.Functions.Send(okno, "NaplnG_CISDRUHRozvoj", "ROZ");
			return new __Usual(okno);
		}
		/// <param name="args">The clipper arguments</param>
		/// <returns>
		/// The <see cref="__Usual"/>.
		/// </returns>
		[ClipperCallingConvention(new string[] { })]
		public static __Usual InsRozvoj(params __Usual[] args) 
		{ 
			int rodcis1;
			// cTIMESTAMP accumulates the SQL statement text. cTIMESTAMPP holds the timestamp,
			// which becomes the row's first value and is also the result on success.
			var cTIMESTAMP = "";
			var cTIMESTAMPP = UtilDzn.Functions.ZistiTimeStamp();
			// An empty string is the failure signal that F1_OpenPoplatokOkno_rozvoj checks, so the
			// method stops here before touching the table.
			if ( 0 == XSharp.RT.Functions.Len(cTIMESTAMPP) ) 
			{
				return "";
			}
			// The new rodcis1 is 0 when no row exists yet for the current G_RODCIS. Otherwise it
			// is the maximum plus one, so existing values 0, 1 and 3 give 4. Gaps are never
			// reused.
			if ( (int) UtilDzn.Functions.SelectPocet(Global.Functions.G_FORMAT[0], "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS))) == 0 ) 
			{
				rodcis1 = 0;
			}
			else
			{
				rodcis1 = (int) (UtilDzn.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "max(rodcis1) as maxrodcis1", "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS))) + 1);
			}
			// The INSERT has no column list, so the values are positional. Their count and order
			// must match the table's columns exactly, so a column added to the table needs a value
			// at the same position here.
			cTIMESTAMP = "insert into " + Global.Functions.G_FORMAT[0] + " ";
			cTIMESTAMP = cTIMESTAMP + ("Values ('" + cTIMESTAMPP + "'");
			// Str pads the number to width 7 and AllTrim removes the padding again, so 1234
			// becomes "   1234" and then "1234".
			cTIMESTAMP += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 7));
			cTIMESTAMP += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rodcis1));
			// Text values go through SqlText and are quoted. Numbers are inserted unquoted.
			cTIMESTAMP = cTIMESTAMP + ",'" + SqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "'";
			cTIMESTAMP = cTIMESTAMP + ",'" + SqlText(Global.Functions.G_KSYMBOL) + "'";
			cTIMESTAMP = cTIMESTAMP + ",'" + SqlText(Global.Functions.G_PRAV) + "'";
			// From here, blank strings and zeros fill the fixed columns up to the '_INS' marker
			// value.
			cTIMESTAMP += ",' ',' ',' ',' '";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0,0,0,0";
			cTIMESTAMP += ",0,0,0,0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0,0";
			cTIMESTAMP += ",0,0,0,0";
			cTIMESTAMP += ",0";
			cTIMESTAMP += ",0,0";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",' '";
			cTIMESTAMP += ",'','','',0";
			cTIMESTAMP += ",'_INS'";
			if ( XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "ElmeTia") || XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Dralatix") ) 
			{
				cTIMESTAMP += ",''";
			}
			// Only non-Teltavik districts from 2016 on, with G_IXTATRO set, get these eight extra
			// text columns here. Teltavik gets the same eight later, after the 2021 column, from
			// 2022 on.
			if ( !XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Teltavik") && XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2016 && !XSharp.RT.Functions.Empty(Global.Functions.G_IXTATRO)) 
			{
				cTIMESTAMP += ",'','',''";
				cTIMESTAMP += ",'','',''";
				cTIMESTAMP += ",'',''";
			}
			// Every version gets these three text columns. They sit between the optional blocks
			// that depend on version and year.
			cTIMESTAMP += ",'','',''";
			if ( XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "BelriNex") ) 
			{
				cTIMESTAMP += ",''";
				cTIMESTAMP += ",''";
			}
			// Val turns the year text into a number, so "2021" enables this column. With G_IXTATRO
			// set in 2022, non-Teltavik versions get the eight texts, the three texts and then 0,
			// while Teltavik gets the three texts, 0 and then the eight texts.
			if ( XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2021 ) 
			{
				cTIMESTAMP += ",0";
			}
			
			// For Teltavik the eight extra columns come after the 2021 numeric column, not before
			// it. This order must follow that district's table layout.
			if ( XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Teltavik") && XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2022 && !XSharp.RT.Functions.Empty(Global.Functions.G_IXTATRO)) 
			{
				cTIMESTAMP += ",'','',''";
				cTIMESTAMP += ",'','',''";
				cTIMESTAMP += ",'',''";
			}
			cTIMESTAMP += ")";
			// The statement is executed without a commit, and the caller commits or rolls back. A
			// journal entry through P_Zurnal is written only when the statement succeeds.
			if ( (bool) XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cTIMESTAMP) ) 
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", cTIMESTAMPP, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "Rozvoj", 0);
				return cTIMESTAMPP;
			}
			else
			{
				return "";
			}
		}
		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, turning it's
		/// into it''s. A null is returned unchanged, and concatenating null in C# adds nothing, so
		/// the column receives ''.
		/// </summary>
		private static string SqlText(string value)
		{
			if ( value == null ) 
			{
				return value;
			}
			return value.Replace("'", "''");
		}
		/// <param name="args">The clipper arguments</param>
		/// <clipperparameter name="pformat">
		/// The actual typed pformat
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="pTyp">
		/// The actual typed pTyp
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="DbSelect">
		/// The actual typed DbSelect
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="dbakt">
		/// The actual typed dbakt
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <returns>
		/// The <see cref="__Usual"/>.
		/// </returns>
		[ClipperCallingConvention(new string[] { "pformat", "pTyp", "DbSelect", "dbakt" })]
		public static __Usual F1_CaseFormat_rozvoj(params __Usual[] args) 
		{
			// Missing trailing arguments become NIL, which keeps the Clipper rule that omitted
			// parameters are NIL.
			int argCount = args == null ? 0 : args.Length;
			__Usual pformat;
			__Usual pTyp;
			__Usual DbSelect;
			__Usual dbakt;
			if (argCount < 1)
				pformat = __Usual._NIL;
			else
				pformat = args[0];
			if (argCount < 2)
				pTyp = __Usual._NIL;
			else
				pTyp = args[1];
			if (argCount < 3)
				DbSelect = __Usual._NIL;
			else
				DbSelect = args[2];
			if (argCount < 4)
				dbakt = __Usual._NIL;
			else
				dbakt = args[3];
			try {
			object okno = null;
			string cInsert = "";
			
			UtilDzn.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU", "Podprogramy Rozcoj ", "FUNCTION F1_Case Format", "Format:" + pformat + " typ:" + pTyp);
			// A year suffix is removed when "20" appears anywhere in the last four characters, so
			// "ROZVOJ2023" becomes "ROZVOJ". "ROZVOJ" itself ends in "ZVOJ" and stays as it is.
			if ( XSharp.Core.Functions.At("20", XSharp.Core.Functions.Right((string) pformat, 4)) != 0 ) 
			{
				pformat = XSharp.RT.Functions.SubStr(pformat, 1, XSharp.RT.Functions.Len(pformat) - 4);
			}
			// The name only has to contain "ROZVOJ", not equal it.
			if ( XSharp.Core.Functions.At("ROZVOJ", (string) pformat) != 0 ) 
			{
				// This first chain does the work for each pTyp. The chain after the format check
				// picks the return value.
				if ( pTyp == "init" ) 
				{
					okno = __Usual.ToObject(WRozvojOkno());
				}
				else if ( pTyp == "insert" ) 
				{
					cInsert = (string) InsRozvoj();
				}
				else if ( pTyp == "napln" ) 
				{
					UtilDzn.Functions.OZT("F1_CaseFormat", "NaplnRozvoj() neexistuje - asi sem nikdy nejde");
					XSharp.RT.Functions.Send(DbSelect, "NaplnRozvojOkno", dbakt);
				}
				else if ( pTyp == "update" ) 
				{
					XSharp.RT.Functions.Send(DbSelect, "UpdRozvoj", dbakt);
				}
			}
			else
			{
				// An unknown format shows a warning and returns NIL. The finally block still
				// writes pformat back.
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "WarningMessage", pformat, "Neexistuje v OpenPoplatokOkno");
				return __Usual._NIL;
			}
			// Only "init" returns the window and only "insert" returns the InsRozvoj string. Every
			// other pTyp, known or not, returns NIL.
			if ( pTyp == "init" ) 
			{
				return new __Usual(okno);
			}
			else if ( pTyp == "insert" ) 
			{
				return cInsert;
			}
			else if (pTyp== "napln" || pTyp== "update" ) 
			{
				return __Usual._NIL;
			}
			else
			{
				return __Usual._NIL;
			}
			} finally {
				// The shortened format name is written back into args[0]. A caller that passes its
				// own array sees the change, while a call with separate arguments gets a fresh
				// params array and keeps its variables unchanged.
				if (argCount >= 1)
					args[0] = pformat;
			}
		}
		/// <param name="args">The clipper arguments</param>
		/// <clipperparameter name="CelkovyPohlad">
		/// The actual typed CelkovyPohlad
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="pformat">
		/// The actual typed pformat
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="OpenOkno">
		/// The actual typed OpenOkno
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="GoToRecno">
		/// The actual typed GoToRecno
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="ViewBrowse">
		/// The actual typed ViewBrowse
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="prodcis1">
		/// The actual typed prodcis1
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="pEmptyPoplatok">
		/// The actual typed pEmptyPoplatok
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <clipperparameter name="pselect">
		/// The actual typed pselect
		/// <br/><see cref="XSharp.__Usual"/>
		/// </clipperparameter>
		/// <returns>
		/// The <see cref="__Usual"/>.
		/// </returns>
		[ClipperCallingConvention(new string[] { "CelkovyPohlad", "pformat", "OpenOkno", "GoToRecno", "ViewBrowse", "prodcis1", "pEmptyPoplatok", "pselect" })]
		public static __Usual F1_OpenPoplatokOkno_rozvoj(params __Usual[] args) 
		{
			int argCount = args == null ? 0 : args.Length;
			__Usual CelkovyPohlad;
			__Usual pformat;
			__Usual OpenOkno;
			__Usual GoToRecno;
			__Usual ViewBrowse;
			__Usual prodcis1;
			__Usual pEmptyPoplatok;
			__Usual pselect;
			if (argCount < 1)
				CelkovyPohlad = __Usual._NIL;
			else
				CelkovyPohlad = args[0];
			if (argCount < 2)
				pformat = __Usual._NIL;
			else
				pformat = args[1];
			if (argCount < 3)
				OpenOkno = __Usual._NIL;
			else
				OpenOkno = args[2];
			if (argCount < 4)
				GoToRecno = __Usual._NIL;
			else
				GoToRecno = args[3];
			if (argCount < 5)
				ViewBrowse = __Usual._NIL;
			else
				ViewBrowse = args[4];
			if (argCount < 6)
				prodcis1 = __Usual._NIL;
			else
				prodcis1 = args[5];
			if (argCount < 7)
				pEmptyPoplatok = __Usual._NIL;
			else
				pEmptyPoplatok = args[6];
			if (argCount < 8)
				pselect = __Usual._NIL;
			else
				pselect = args[7];
			try {
			string cError = "";
			object pform;
			SQLSelect oSel;
			// Defaults: prodcis1 0, browse view, open the window, and the format from FORMATNAME.
			if ( prodcis1 == __Usual._NIL ) 
			{
				prodcis1 = 0;
			}
			if ( ViewBrowse == __Usual._NIL ) 
			{
				ViewBrowse = true;
			}
			if ( OpenOkno == __Usual._NIL ) 
			{
				OpenOkno = true;
			}
			if ( pformat == __Usual._NIL ) 
			{
				pformat = Global.Functions.FORMATNAME;
			}
			if ( CelkovyPohlad == __Usual._NIL ) 
			{
				// When CelkovyPohlad is not given, it is taken from
				// POMOCNE.Functions.CelkovyPohlad().
				if ( POMOCNE.Functions.CelkovyPohlad() ) 
				{
					CelkovyPohlad = true;
				}
				else
				{
					CelkovyPohlad = false;
				}
			}
			// A new record is inserted only outside the overall view and only when pEmptyPoplatok
			// is given and true. The NIL check comes first so that NIL is never cast to bool.
			if ( !CelkovyPohlad && pEmptyPoplatok != __Usual._NIL && (bool) pEmptyPoplatok ) 
			{
				cError = (string) F1_CaseFormat_rozvoj(pformat, "insert");
				// A blank result means InsRozvoj got no timestamp or its statement failed. The
				// transaction is rolled back and the caller gets a logic false instead of a
				// window.
				if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(cError)) == 0 ) 
				{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
					return false;
				}
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
			}
			// These refresh calls are skipped when G_DANZNEHN is set. Outside the overall view,
			// both the records and the documents are refreshed for G_RODCIS only.
			if ( !Global.Functions.G_DANZNEHN ) 
			{
				if ( CelkovyPohlad ) 
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "AktualizujPoplatok");
				}
				else
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "AktualizujPoplatok", Global.Functions.G_RODCIS);
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "AktualizujDoklady", Global.Functions.G_RODCIS);
				}
			}
			// Without pselect, the select is built from the view flag, the format and prodcis1.
			// Otherwise the given SQL text runs on oSpojenie1.
			if ( pselect == __Usual._NIL ) 
			{
				oSel = (SQLSelect) __Usual.ToObject(UtilDzn.Functions.OpenPOplatokOknoSelect(CelkovyPohlad, pformat, prodcis1));
			}
			else
			{
				oSel = new SQLSelect((string)pselect, Global.Functions.oSpojenie1);
				oSel.Execute();
				// If ShowSelError_xide returns false, the result is NIL and no window opens.
				if ( !UtilDzn.Functions.ShowSelError_xide(false, false, oSel) ) 
				{
					return default;
				}
			}
			// With OpenOkno false, no window is created and the select object itself is returned.
			if ( OpenOkno ) 
			{
				// The "init" path ignores the third argument. The select is bound afterwards
				// through USE.
				pform = __Usual.ToObject(F1_CaseFormat_rozvoj(pformat, "init", oSel));
				XSharp.RT.Functions.Send(pform, "USE", oSel);
				XSharp.RT.Functions.IVarPut(pform, "Size", Global.Functions.G_POPL_SIZE);
				XSharp.RT.Functions.IVarPut(pform, "Origin", new Point(1, 1));
				// Menu item 13444 is disabled when PAR_CPREPOCET is not set.
				if ( !Global.Functions.PAR_CPREPOCET ) 
				{
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13444);
				}
				// The overall view always disables 13419. It disables 13420 too unless the format
				// without year, in upper case, is OPATRUJ, JASLE, SKOLY or JEDALNE.
				if ( CelkovyPohlad ) 
				{
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13419);
					if ( XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string) Global.Functions.G_FORMAT_BEZ_ROK[0]), "OPATRUJ") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string) Global.Functions.G_FORMAT_BEZ_ROK[0]), "JASLE") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string) Global.Functions.G_FORMAT_BEZ_ROK[0]), "SKOLY") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string) Global.Functions.G_FORMAT_BEZ_ROK[0]), "JEDALNE") ) 
					{
					}
					else
					{
						XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13420);
					}
				}
				// Restricted mode applies when G_IbaCitanie is set, or when G_ROZDEL is 0,
				// G_DANZNEHN is set and both conditions are empty. In this mode every listed menu
				// item is disabled.
				if ( Global.Functions.G_IbaCitanie || ( Global.Functions.G_ROZDEL == 0 && Global.Functions.G_DANZNEHN && XSharp.RT.Functions.Empty(Global.Functions.G_PODMIENKA) && XSharp.RT.Functions.Empty(Global.Functions.G_PODMIENKAP) ) ) 
				{
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13420);
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13419);
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13427);
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13428);
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13444);
					// Dralatix keeps item 13447 enabled even in this restricted mode.
					if ( Global.Functions.G_VERSION != "Dralatix" ) 
					{
						XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13447);
					}
					XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(pform, "Menu"), "DisableItem", 13448);
				}
				// ViewBrowse chooses the starting view: browse when true, form when false.
				if ( ViewBrowse ) 
				{
					XSharp.RT.Functions.Send(pform, "ViewAs", ColumnSymbols._browseview);
				}
				else
				{
					XSharp.RT.Functions.Send(pform, "ViewAs", ColumnSymbols._formview);
				}
				// StavRiadok is sent after show.
				XSharp.RT.Functions.Send(pform, "show");
				XSharp.RT.Functions.Send(pform, "StavRiadok");
				return new __Usual(pform);
			}
			return oSel;
			} finally {
				// Defaults filled in above are written back into args, so a caller with its own
				// array sees them. Positions 3, 6 and 7 are not written back.
				if (argCount >= 1)
					args[0] = CelkovyPohlad;
				if (argCount >= 2)
					args[1] = pformat;
				if (argCount >= 3)
					args[2] = OpenOkno;
				if (argCount >= 5)
					args[4] = ViewBrowse;
				if (argCount >= 6)
					args[5] = prodcis1;
			}
		}
	}
}
