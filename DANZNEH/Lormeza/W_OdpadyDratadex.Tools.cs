/*
 * Menu and event handlers for a data window: sorting, continue, print, return, a help panel and
 * copying the current record. EditFocusChange stores the name of the last focused edit control in
 * a global, and _Index reads it to decide whether sorting can run in the form view. KopiaZaznamu
 * copies a row through a staging table named after the current table plus "_KOPIA": select into,
 * update, insert back, drop, then commit. After that it reopens the window on the copy's new
 * timestamp.
 */
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Globals = Global.Functions;

public partial class W_OdpadyDratadex : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Index(params __Usual[] args)
	{
		bool lOK;
		// lOK is true only in the browse view; in the form view sorting depends on the focused
		// field.
		if ((__Symbol)CurrentView == FieldSymbols._browseview)
		{
			lOK = true;
		}
		else
		{
			lOK = false;
		}

		__Array aHladaj = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		// Matching is on upper case, so "single_x" fails too: SubStr(…, 1, 7) gives "single_",
		// which upper-cases to "SINGLE_". The four names in aHladaj and any SINGLE_ name also
		// block sorting in the form view, so the user is warned and false is returned.
		if (!lOK && (RT.AScanExact(aHladaj, Core.Upper(Globals.pFokusMenoDBFPrem)) > 0u || RT.__StringEquals(Core.Upper(RT.SubStr(Globals.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			Utilities.Functions.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
			return false;
		}
		RT.Send(Browser, "SetFocus");

		// The window is reopened only when F_Index returns true; lOK is passed on with the opener.
		if ((bool)Utilities.Functions.F_Index(Caption, this))
		{
			Z04_Pribevex.Functions.OtvorZnovu(this, lOK, Lormeza.Functions.F_OpenPoplatokOkno);
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Pokračuj(params __Usual[] args)
	{
		Utilities.Functions._Pokračuj(this);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Tlač(params __Usual[] args)
	{
		// The info window is shown before the print call and hidden after it returns.
		Globals.G_TLACOPRAVA = false;
		RT.Send(Globals.oHodinyOkno, "Info", "Tlač", "");

		TALMELOR.Functions.OpenTalmelorSQL(Caption, this);

		RT.Send(Globals.oHodinyOkno, "Hide");
		return this;
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] args)
	{
		// pPocet is optional and is NIL when no argument is given.
		__Usual pPocet = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		Utilities.Functions.F_Návrat(pPocet, this);
		return this;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		base.EditFocusChange(oEditFocusChangeEvent);

		// Only gaining focus updates the global, so a loss of focus keeps the last focused name
		// for _Index.
		if ((bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			Globals.pFokusMenoDBFPrem = (string)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual HelpPreOkno(params __Usual[] args)
	{
		string cText = "";
		cText = (string)(Globals.G_FORMAT[0] + "\r\n" + "\r\n");

		// Each call creates a new panel and replaces the global reference.
		Globals.oInfoPanel = new InfoPanel(Globals.oShellOkno);
		RT.Send(Globals.oInfoPanel, "napln", "Help", cText);
		RT.Send(Globals.oInfoPanel, "show");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual KopiaZaznamu(params __Usual[] args)
	{
		int nRodCis, nRodCis1, i, j;
		string cRokDole, cRokMin;
		string cTMST, cNovyTMST, cPriezvisko, cSQL, cText, cRoky_;

		cRokDole = Globals.G_ROK_PREDCH;
		cRokMin = Globals.G_ROK_LAST;
		// When the working year equals the previous year, both move one year back. Example: G_ROK
		// and G_ROK_PREDCH both "5" gives cRokMin "5" and cRokDole "4".
		if (RT.__StringEquals(Globals.G_ROK, cRokDole))
		{
			cRokMin = cRokDole;
			cRokDole = Core.AllTrim(RT.Str(RT.Val(cRokDole) - 1));
		}

		// the row the window shows (an edit form keeps its own when its list moves)
		nRodCis = (int)RT.Abs(FIELDGET(FieldSymbols._rodcis));
		nRodCis1 = (int)FIELDGET(FieldSymbols._rodcis1);
		cTMST = (string)FIELDGET(FieldSymbols._tmst);
		cPriezvisko = Core.AllTrim((string)FIELDGET(FieldSymbols._priezvisko));

		cText = cPriezvisko +
			",VS=" + Core.AllTrim(RT.Str(nRodCis)) +
			",VS1=" + Core.AllTrim(RT.Str(nRodCis1));

		// In this version and format, the source row comes from the VEREJDK table of cRokDole,
		// looked up by rodcis. With no row there, the user is warned and nothing is changed.
		if (RT.__StringEquals(Globals.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Globals.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			cRoky_ = "VEREJDK" + cRokDole;
			cTMST = (string)Utilities.Functions.SelectValueString(cRoky_, "tmst", "rodcis=" + Core.AllTrim(RT.Str(nRodCis)));

			if (RT.Empty(cTMST))
			{
				Utilities.Functions.OZT("Upozornenie", "Daňovník " + Core.AllTrim(RT.Str(nRodCis)) + " nemá záznam v roku " + cRokDole);
				return this;
			}
			cPriezvisko = (string)Utilities.Functions.SelectValueString(cRoky_, "priezvisko", "rodcis=" + Core.AllTrim(RT.Str(nRodCis)));
			cText = cPriezvisko + ",VS=" + Core.AllTrim(RT.Str(nRodCis));

			if (!(bool)Utilities.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + cRokDole + " - " + cText))
			{
				return __Usual._NIL;
			}

			// Rows for this rodcis that have rodcis1=0 and zero amounts are deleted and committed
			// before the copy starts.
			cSQL = (string)("delete from " + Globals.G_FORMAT[0] + " where rodcis=" + Core.AllTrim(RT.Str(nRodCis)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");
			if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
			RT.Send(Owner, "Commit");
		}
		else
		{
			if (!(bool)Utilities.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + cText))
			{
				return __Usual._NIL;
			}
		}

		// The new timestamp makes the copy distinct and is later used to reopen the window on it.
		cNovyTMST = (string)Utilities.Functions.ZistiTimeStamp();

		// i is the highest rodcis1 among rows with the same abs(rodcis). Rows with rodcis1 0 and 2
		// give the copy rodcis1 3.
		i = (int)Utilities.Functions.SelectValueNumeric(Globals.G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + Core.AllTrim(RT.Str(nRodCis)));
		if (RT.__StringEquals(Globals.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Globals.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			// The source row is found by its timestamp, with single quotes doubled, and copied
			// into the staging table.
			cSQL = (string)("select * into dbo." + Globals.G_FORMAT[0] + "_KOPIA from VEREJDK" + cRokDole + " where tmst='" + (cTMST ?? "").Replace("'", "''") + "'");
			if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
		}
		else
		{
			cSQL = (string)("select * into dbo." + Globals.G_FORMAT[0] + "_KOPIA from " + Globals.G_FORMAT[0] + " where tmst='" + (cTMST ?? "").Replace("'", "''") + "'");
			if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
		}
		cSQL = (string)("update dbo." + Globals.G_FORMAT[0] + "_KOPIA set tmst='" + (cNovyTMST ?? "").Replace("'", "''") + "'");
		// rodcis is forced positive in the copy, matching the abs() lookups above.
		cSQL += ", rodcis=abs(rodcis)";
		if (RT.__StringEquals(Globals.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Globals.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			j = (int)Utilities.Functions.SelectPocet(Globals.G_FORMAT[0], "abs(rodcis)=" + Core.AllTrim(RT.Str(nRodCis)));

			// j counts rows left after the earlier delete; when none remain, the copy takes
			// rodcis1=0 instead of i+1.
			if (j == 0)
			{
				cSQL += ", rodcis1=0";
			}
			else
			{
				cSQL += ", rodcis1=" + Core.AllTrim(RT.Str(i + 1));
			}
		}
		else
		{
			cSQL += ", rodcis1=" + Core.AllTrim(RT.Str(i + 1));
		}

		// Each optional column is set only if the server reports FieldInfo for it.
		if (__Usual.__InexactNotEquals(RT.Send(Server, "FieldInfo", 1, "RODCIS_DODV"), __Usual._NIL))
		{
			cSQL += ", rodcis_dodv=" + Core.AllTrim(RT.Str(nRodCis1));
		}

		if (__Usual.__InexactNotEquals(RT.Send(Server, "FieldInfo", 1, "POZN"), __Usual._NIL))
		{
			cSQL += ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str(nRodCis1)) + "'";
		}

		if (__Usual.__InexactNotEquals(RT.Send(Server, "FieldInfo", 1, "POZNAMKA"), __Usual._NIL))
		{
			cSQL += ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str(nRodCis1)) + "'";
		}

		if (RT.__StringEquals(Globals.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(Globals.G_FORMAT_BEZ_ROK[0], "VEREJDK")) // preklop datumu
		{
			// The copy's date range becomes the whole year cRokMin.
			cSQL += ",datumod='01.01." + cRokMin + "',datumdo='31.12." + cRokMin + "'";
		}

		// Every failing statement rolls back and returns NIL, so later steps never run on a
		// partial staging table.
		if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
		{
			RT.Send(Owner, "Rollback");
			return __Usual._NIL;
		}

		// All staging rows go back into the main table before the staging table is dropped.
		cSQL = (string)("insert into " + Globals.G_FORMAT[0] + " select * from dbo." + Globals.G_FORMAT[0] + "_KOPIA");
		if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
		{
			RT.Send(Owner, "Rollback");
			return __Usual._NIL;
		}

		cSQL = (string)("drop table dbo." + Globals.G_FORMAT[0] + "_KOPIA");
		if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
		{
			RT.Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		// Commit comes before reopening, so the reopened window can find the row by cNovyTMST.
		RT.Send(Owner, "Commit");
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cNovyTMST, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		if (oAktBrowser != null) NaplnOpravu();	// the edit form shows the copy (its OK writes the copy)
		return this;
	}
}
