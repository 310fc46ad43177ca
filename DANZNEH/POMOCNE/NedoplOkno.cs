/*
 * A data window for rows of the nedopl table: its columns are bound to edit controls, and its
 * methods move through records, unlock fields and insert new rows. The _Dopredu and _Späť methods
 * step the server behind oAktBrowser one record at a time. When BolaZmena is set, each first
 * validates and saves the current record, then commits through the Owner. btnstorno reveals the
 * storno fields and EnableNedopl unlocks fields, depending on global flags and the year.
 * InsNedoplOkno adds a blank row keyed by a new timestamp and records it in P_InsertTimestamp.
 */
using System;
using System.ComponentModel;
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;

using System.Runtime.CompilerServices;
#pragma warning disable 114
public partial class NedoplOkno : DataWindow
{
	protected DataColumn oDBRODCIS;
	protected DataColumn oDBRODCIS1;
	protected DataColumn DataSurname;
	protected DataColumn oDBNEDOPL;
	protected DataColumn DataPayments;
	protected DataColumn oDBPREPLATOK;
	protected DataColumn DataSurcharge;
	protected DataColumn oDBROK;
	protected DataColumn DataKind;
	protected DataColumn oDBTYP;
	protected DataColumn oDBPOPIS;
	protected DataColumn DataNote;
	protected DataColumn DataSymbol;
	protected DataColumn oDBPOVNEDOPL;
	protected DataColumn oDBULAVA;
	protected DataColumn DataEnforcementSum;
	protected FixedText oDCSC_NEDOPL;
	protected FixedText LabelYear;
	protected FixedText oDCSC_POPIS;
	protected SingleLineEdit oDCRODCIS;
	protected SingleLineEdit oDCrodcis1;
	protected SingleLineEdit oDCrodcis2;
	protected CheckBox CheckPrav;
	protected SingleLineEdit EditSurname;
	protected SingleLineEdit EditSymbol;
	protected SingleLineEdit oDCpovnedopl;
	protected SingleLineEdit oDCulava;
	protected SingleLineEdit oDCdatstorno;
	protected SingleLineEdit oDCdovod;
	protected SingleLineEdit oDCdoklad;
	protected SingleLineEdit oDCid_mcasti;
	protected SingleLineEdit oDCNEDOPL;
	protected SingleLineEdit oDCuhrady;
	protected SingleLineEdit oDCpreplatok;
	protected SingleLineEdit EditSurcharge;
	protected SingleLineEdit oDCROK;
	protected SingleLineEdit AssessmentDateEdit;
	protected SingleLineEdit oDCdatpar;
	protected SingleLineEdit oDCSumaExekucie;
	protected ComboBox ArrearsKindCombo;
	protected ComboBox oDCPopis;
	protected FixedText oDCFixedText6;
	protected FixedText oDCSC_RODCIS;
	protected FixedText LabelSymbol;
	protected GroupBox oDCGroupBox1;
	protected GroupBox oDCGroupBox2;
	protected GroupBox oDCGroupBox3;
	protected GroupBox oDCGroupBox4;
	protected GroupBox oDCGroupBox5;
	protected FixedText oDCtxtUlava;
	protected FixedText oDCtxtPovNedopl;
	protected FixedText oDCFixedText9;
	protected FixedText oDCFixedText10;
	protected FixedText oDCFixedText11;
	protected PushButton oCCbtnstorno;
	protected FixedText LabelDate;
	protected FixedText oDCtxt_id_mcasti;
	protected FixedText oDCtxtDovod;
	protected FixedText oDCtxtDoklad;
	protected ComboBox oDCtyp;
	protected FixedText oDCtxtID_MCASTI;
	protected FixedText LabelKind;
	protected SingleLineEdit oDCbyty;
	protected SingleLineEdit oDCstavby;
	protected SingleLineEdit EditLand;
	protected FixedText oDCtxtByty;
	protected FixedText oDCtxtStavby;
	protected FixedText LabelLand;
	protected MultiLineEdit EditNote;
	protected FixedText oDCSC_POPIS1;
	protected SingleLineEdit oDCaun;
	protected FixedText LabelAun;
	protected SingleLineEdit oDCaup;
	protected FixedText LabelAup;
	protected SingleLineEdit oDCpes;
	protected FixedText LabelPes;
	protected FixedText oDCtxtDatpar;
	protected FixedText oDCFixedText12;
	/// <summary>
	/// Browser whose "server" object is skipped and queried for BOF/EOF, so it must be set before
	/// either navigation method is called.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// When true, navigation runs KontrolaOK and UpdateOkno before moving, so pending edits are
	/// saved rather than lost.
	/// </summary>
	protected bool BolaZmena;
	/// <summary>
	/// Holds the timestamp key of the last row added by InsNedoplOkno.
	/// </summary>
	public string P_InsertTimestamp;
	protected bool P_JeDruhNedopl;

	/// <summary>
	/// Wraps a value in __Usual unless it already is one, so an existing __Usual is passed through
	/// rather than nested.
	/// </summary>
	private static __Usual AsUsual(object value)
	{
		return value is __Usual ? (__Usual)value : new __Usual(value);
	}

	/// <summary>
	/// Calls a method by name at runtime through X#'s late-bound send, which works on objects whose
	/// type is not known here.
	/// </summary>
	private static __Usual Send(object target, string method, params __Usual[] args)
	{
		return XSharp.RT.Functions.__InternalSend(AsUsual(target), method, args);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Dopredu(params __Usual[] x)
	{
		// Shows the forward marker in oHodinyOkno, and the later Hide calls clear it.
		Send(Global.Functions.oHodinyOkno, "Info", "     >>", " ");

		// A failed check or update returns early, so the cursor stays on the current record and
		// the edits remain in the window.
		if (BolaZmena)
		{
			if (!(bool)KontrolaOK())
			{
				return __Usual._NIL;
			}
			if (!(bool)UpdateOkno())
			{
				Send(Global.Functions.oHodinyOkno, "Hide");
				return __Usual._NIL;
			}
			// The menu item is disabled before the Owner commits the saved changes.
			Send(this.Menu, "DisableItem", 14181);
			Send(this.Owner, "commit");
		}
		Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
		Send(Global.Functions.oHodinyOkno, "Hide");
		// Skipping past the last record leaves the server at EOF, so it steps back one row and
		// beeps, and the window keeps showing the last record.
		if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "EOF"))
		{
			Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
			XSharp.RT.Functions.Tone(100u, 3u);
		}
		else
		{
			// Reloads the controls from the new row, then moves the browser's highlighted row to
			// match.
			this.NaplnOkno();
			this.StavRiadok(AsUsual(oAktBrowser));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Späť(params __Usual[] x)
	{
		Send(Global.Functions.oHodinyOkno, "Info", "     <<", " ");

		if (BolaZmena)
		{
			if (!(bool)KontrolaOK())
			{
				return __Usual._NIL;
			}
			if (!(bool)UpdateOkno())
			{
				Send(Global.Functions.oHodinyOkno, "Hide");
				return __Usual._NIL;
			}
			Send(this.Menu, "DisableItem", 14182);
			Send(this.Owner, "commit");
		}
		// Unlike the forward case, reaching BOF only beeps, with no corrective skip, and the
		// window is not reloaded.
		Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
		Send(Global.Functions.oHodinyOkno, "Hide");
		if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "BOF"))
		{
			XSharp.RT.Functions.Tone(100u, 3u);
		}
		else
		{
			this.NaplnOkno();
			this.StavRiadok(AsUsual(oAktBrowser));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnstorno(params __Usual[] x)
	{
		// Copies the current amount into povnedopl before NEDOPL becomes read-only, so the amount
		// at storno time is kept next to the editable fields.
		oDCpovnedopl.Value = oDCNEDOPL.Value;
		oDCpovnedopl.Show();
		oDCtxtPovNedopl.Show();
		oDCulava.Show();
		oDCdatstorno.Show();
		oDCtxtUlava.Show();
		LabelDate.Show();
		oDCulava.ReadOnly = false;
		oDCdatstorno.ReadOnly = false;
		oDCNEDOPL.ReadOnly = true;
		// Hiding the button means the storno fields cannot be revealed a second time from this
		// window.
		oCCbtnstorno.Hide();
		oDCdovod.Show();
		oDCtxtDovod.Show();
		oDCdovod.ReadOnly = false;
		oDCdoklad.Show();
		oDCtxtDoklad.Show();
		oDCdoklad.ReadOnly = false;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableNedopl(params __Usual[] x)
	{

		// Unlocks the main fields first, and the blocks below lock some of them again.
		oDCrodcis1.ReadOnly = false;
		oDCROK.ReadOnly = false;
		ArrearsKindCombo.Enable();
		oDCPopis.Enable();
		oDCNEDOPL.ReadOnly = false;
		oDCSumaExekucie.ReadOnly = false;
		AssessmentDateEdit.ReadOnly = false;
		if (Global.Functions.G_BLOKUJ_NEDOPLATKY && Global.Functions.G_DANZNEHN)
		{
			// Uses Disable rather than ReadOnly, so these two controls also grey out for windows
			// whose caption inexactly equals "[Nedoplatok".
			if (__Usual.__InexactEquals(this.Caption, "[Nedoplatok"))
			{
				oDCNEDOPL.Disable();
				AssessmentDateEdit.Disable();
			}
		}
		// Applies after the rule above and wins over it when the phrase appears in G_KODY_ROZNE.
		// It makes year, description, kind, amount, date and both rodcis fields read-only, and
		// rodcis2 is never unlocked anywhere in this method.
		if (Global.Functions.G_ZRUS_BLOKUJ_NEDOPLATKY && Global.Functions.G_DANZNEHN && XSharp.Core.Functions.At("odblokuj storno nedoplatku", Global.Functions.G_KODY_ROZNE) != 0)
		{

			oDCROK.ReadOnly = true;
			oDCPopis.Disable();
			ArrearsKindCombo.Disable();
			oDCNEDOPL.ReadOnly = true;
			AssessmentDateEdit.ReadOnly = true;
			oDCrodcis1.ReadOnly = true;
			oDCrodcis2.ReadOnly = true;
		}
		oDCtyp.Enable();
		oDCbyty.ReadOnly = false;
		oDCstavby.ReadOnly = false;
		EditLand.ReadOnly = false;
		// G_ROK is text, so Val converts it; for example "2013" unlocks the three fields and
		// "2012" leaves them as they were.
		if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
		{
			oDCpes.ReadOnly = false;
			oDCaup.ReadOnly = false;
			oDCaun.ReadOnly = false;
		}
		// Only the first element of G_FORMAT_BEZ_ROK is compared, so the storno and related fields
		// unlock only for these three formats.
		if (Global.Functions.G_VERSION == "Lipová Dolina" && (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJ") ||
			__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "PES") ||
			__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODTAH")))
		{

			oDCdatstorno.ReadOnly = false;
			oDCdovod.ReadOnly = false;
			oDCdoklad.ReadOnly = false;
			oDCid_mcasti.ReadOnly = false;
		}
		EditNote.ReadOnly = false;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual InsNedoplOkno(params __Usual[] x)
	{
		string cSelect, cSql;
		__Usual TimeStamp;
		__Usual pocetViet = 0;
		SQLSelect oSelect;

		// An empty timestamp returns "" before anything is written.
		TimeStamp = DialogUtils.Functions.ZistiTimeStamp();
		if (XSharp.RT.Functions.Len(TimeStamp) == 0)
		{
			return "";
		}


		// Finds the highest rodcis1 among the current rodcis rows in the active year. The
		// G_KSPodsubor flag chooses between the main KS condition and the ordinary one.
		cSql = "select POcetViet=Max(rodcis1) from nedopl where ";
		cSql += Global.Functions.G_RokPodmienkaNedopl;
		cSql += " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS));
		if (Global.Functions.G_KSPodsubor)
		{
			cSql += " and " + Global.Functions.G_KSPodmienkaHlavny;
		}
		else
		{
			cSql += " and " + Global.Functions.G_KSPodmienka;
		}
		oSelect = new SQLSelect(cSql, AsUsual(Global.Functions.oSpojenie1));
		oSelect.Execute();
		// A failed query shows the SQL and returns NIL, not "".
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, AsUsual(oSelect)))
		{
			DialogUtils.Functions.OZT("Chyba pri hľadaní max.rodcis1", cSql);
			return __Usual._NIL;
		}
		// pocetViet stays 0 when the result is empty or the maximum is NULL; otherwise it is max
		// plus one, for example a maximum of 4 gives 5.
		if (!((bool)oSelect.BoF && (bool)oSelect.EoF) &&
			!XSharp.RT.Functions.IsNil(oSelect.FIELDGET(FormFieldSymbols._pocetviet)))
		{
			pocetViet = oSelect.FIELDGET(FormFieldSymbols._pocetviet) + 1;
		}
		oSelect.Close();

		// Values are positional with no column list, so their count and order must match the
		// nedopl table layout exactly. '_INS' is written as a literal marker value.
		cSelect = "insert into nedopl Values (";
		cSelect = cSelect + ("'" + (string)TimeStamp + "',");
		cSelect += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)) + ",";
		cSelect += "' ','";
		cSelect += SqlText(Global.Functions.G_KSYMBOL) + "','";
		cSelect += SqlText(Global.Functions.G_PRAV) + "',0,' ',' '";
		cSelect += ",'_INS','";
		cSelect += SqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "',0,";
		cSelect += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pocetViet));
		// DToC formats today's date using the runtime's current date format setting.
		cSelect += ",0,0,'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "'";
		cSelect += ",0,0,' ',' ',0,0";
		cSelect += ",'',''";
		// The type text is chosen by G_ROZDEL (2, 31, 23 or 24) only when the year is 2013 or
		// later and G_DANZNEHN is set; all other cases get an empty string.
		if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)         //typ nedoplatku
		{
			if (Global.Functions.G_ROZDEL == 2) //Dzn
			{
				cSelect += ",'Daň z nehnuteľností'";
			}
			else if (Global.Functions.G_ROZDEL == 31) //Chov a drzanie psov
			{
				cSelect += ",'Pes'";
			}
			else if (Global.Functions.G_ROZDEL == 23) //Atomaty predajne
			{
				cSelect += ",'Automaty predajné'";
			}
			else if (Global.Functions.G_ROZDEL == 24) //Atomaty nevyhernr
			{
				cSelect += ",'Automaty nevýherné'";
			}
			else
			{
				cSelect += ",''";
			}
		}
		else
		{
			cSelect += ",''";
		}
		cSelect += ",''";
		cSelect += ",0,0,0,''";
		cSelect += ",0,0,0";
		cSelect += ",''";
		cSelect += ",0";
		cSelect += ")";
		// A failed insert rolls back through oShellOkno and returns "", the same result as an
		// empty timestamp.
		if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cSelect))
		{
			Send(Global.Functions.oShellOkno, "Rollback");
			return "";
		}
		// Writes the new row to the journal under the same timestamp key and the current rodcis.
		Send(Global.Functions.oShellOkno, "P_Zurnal", TimeStamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "nedopl", 0);
		P_InsertTimestamp = (string)TimeStamp;
		return TimeStamp;
	}
}
