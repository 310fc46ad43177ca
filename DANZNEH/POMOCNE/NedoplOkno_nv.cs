/*
 * Edits rows of the SQL table nv_nedopl through a VO DataWindow that works either as a list or as
 * an edit form. A fourth PostInit argument turns it into an edit form bound to oAktBrowser.
 * NaplnOkno copies that browser's current row into the controls, KontrolaOK validates them,
 * UpdateOkno writes them back with one UPDATE keyed by tmst, and the Owner commits. A new row
 * starts as a placeholder inserted by InsNedoplOkno_nv and marked A_ROK='_INS'; its timestamp
 * travels in P_InsertTimestamp so Opustiť can delete it if the form is left unsaved. BolaZmena is
 * raised by PreValidate and cleared after a successful write, and it decides whether navigating
 * away writes the shown values first.
 */
using System;
using XSharp;
using XSharp.RT;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class NedoplOkno_nv : DataWindow
{
	/// <summary>
	/// The oDB... DataColumns are the list view's columns and the oDC.../oCC... members are the
	/// form controls; PostInit removes oDBDRUH from the browser when P_JeDruhNedopl is false.
	/// </summary>
	protected DataColumn oDBRODCIS;
	protected FixedText oDCSC_NEDOPL;
	protected FixedText oDCSC_ROK;
	protected FixedText oDCSC_POPIS;
	protected DataColumn oDBRODCIS1;
	protected DataColumn oDBPRIEZVISKO;
	protected DataColumn oDBNEDOPL;
	protected DataColumn oDBUHRADY;
	protected DataColumn oDBPREPLATOK;
	protected DataColumn oDBZVYSOK;
	protected DataColumn oDBROK;
	protected DataColumn oDBDRUH;
	protected DataColumn oDBPOPIS;
	protected DataColumn oDBPOVNEDOPL;
	protected DataColumn oDBULAVA;
	protected DataColumn oDBKS;
	protected DataColumn oDBPOZN;
	protected DataColumn oDBSUMAEXEKUCIE;
	protected SingleLineEdit oDCRODCIS;
	protected SingleLineEdit oDCrodcis1;
	protected SingleLineEdit oDCrodcis2;
	protected CheckBox oDCPRAV;
	protected SingleLineEdit oDCPRIEZVISKO;
	protected SingleLineEdit oDCKS;
	protected SingleLineEdit oDCpovnedopl;
	protected SingleLineEdit oDCulava;
	protected SingleLineEdit oDCdatstorno;
	protected SingleLineEdit oDCdovod;
	protected SingleLineEdit oDCdoklad;
	protected SingleLineEdit oDCid_mcasti;
	protected SingleLineEdit oDCNEDOPL;
	protected SingleLineEdit oDCuhrady;
	protected SingleLineEdit oDCpreplatok;
	protected SingleLineEdit oDCzvysok;
	protected SingleLineEdit oDCROK;
	protected SingleLineEdit oDCdatvyrub;
	protected ComboBox oDCdruh;
	protected ComboBox oDCPopis;
	protected FixedText oDCFixedText6;
	protected FixedText oDCSC_RODCIS;
	protected FixedText oDCSC_KS;
	protected GroupBox oDCGroupBox1;
	protected GroupBox oDCGroupBox2;
	protected GroupBox oDCGroupBox3;
	protected GroupBox oDCGroupBox4;
	protected GroupBox oDCGroupBox5;
	protected FixedText oDCtxtUlava;
	protected FixedText oDCFixedText8;
	protected FixedText oDCFixedText9;
	protected FixedText oDCFixedText10;
	protected FixedText oDCFixedText11;
	protected PushButton oCCbtnstorno;
	protected FixedText oDCtxtDna;
	protected FixedText oDCtxt_id_mcasti;
	protected FixedText oDCtxtDovod;
	protected FixedText oDCtxtDoklad;
	protected ComboBox oDCtyp;
	protected FixedText oDCtxtID_MCASTI;
	protected FixedText oDCtxtDruh;
	protected SingleLineEdit oDCbyty;
	protected SingleLineEdit oDCstavby;
	protected SingleLineEdit oDCpozemky;
	protected FixedText oDCtxtByty;
	protected FixedText oDCtxtStavby;
	protected FixedText oDCtxtPozemky;
	protected MultiLineEdit oDCpozn;
	protected FixedText oDCSC_POPIS1;
	protected SingleLineEdit oDCaun;
	protected FixedText oDCtxtAun;
	protected SingleLineEdit oDCaup;
	protected FixedText oDCtxtAup;
	protected SingleLineEdit oDCpes;
	protected FixedText oDCtxtPes;
	protected SingleLineEdit oDCdatpar;
	protected FixedText oDCtxtDatpar;
	protected SingleLineEdit oDCSumaExekucie;
	protected FixedText oDCFixedText12;
	/// <summary>
	/// The browser whose server row the edit form shows and writes; it is set only in PostInit's
	/// edit branch, and stays null in a list window, which the navigation methods test before
	/// calling NaplnOkno.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// Raised by PreValidate on the edit form and cleared by UpdateOkno, OK and Opustiť; when true,
	/// _Dopredu and _Späť validate and write before moving, and Opustiť asks before rolling back.
	/// </summary>
	protected bool BolaZmena;
	/// <summary>
	/// Timestamp of a placeholder row inserted by InsNedoplOkno_nv; Rôzne_Oprava moves it to the
	/// dialog it opens and clears it here, so only that dialog's Opustiť can delete the row.
	/// </summary>
	public string P_InsertTimestamp = "";
	/// <summary>
	/// True when paramsamo holds hodnota 'A' for kod 'DruhNedopl'; it decides whether the druh
	/// combo and the item amount fields are offered and how an empty popis is defaulted.
	/// </summary>
	protected bool P_JeDruhNedopl = false;

	/// <summary>
	/// Server of the browser that opened this edit form, read late-bound; it is meaningful only
	/// after PostInit set oAktBrowser.
	/// </summary>
	private object AktServer
	{
		get { return __Usual.ToObject(IVarGet(oAktBrowser, "server")); }
	}

	/// <summary>
	/// This window's own Server as a plain object, so the late-bound IVarGet calls can read its
	/// RECNO, EOF, tmst and other fields.
	/// </summary>
	private object ServerObject
	{
		get { return __Usual.ToObject(Server); }
	}

	/// <summary>
	/// Doubles every single quote so the text can sit inside a single-quoted SQL literal, for
	/// example a'b becomes a''b; null gives an empty string.
	/// </summary>
	private static string SqlText(string cText)
	{
		return cText == null ? "" : cText.Replace("'", "''");
	}


	/// <summary>
	/// Each of these properties reads and writes one field of the window's server by symbol through
	/// FIELDGET/FIELDPUT; PRAV, uhrady and zvysok use the symbols ClientRight, Payments and
	/// Remainder rather than ones named after the property.
	/// </summary>
	public virtual __Usual aun
	{
		get { return this.FIELDGET(FormFieldSymbols._aun); }
		set { this.FIELDPUT(FormFieldSymbols._aun, value); }
	}

	public virtual __Usual aup
	{
		get { return this.FIELDGET(FormFieldSymbols._aup); }
		set { this.FIELDPUT(FormFieldSymbols._aup, value); }
	}

	public virtual __Usual byty
	{
		get { return this.FIELDGET(FormFieldSymbols._byty); }
		set { this.FIELDPUT(FormFieldSymbols._byty, value); }
	}

	public virtual __Usual datpar
	{
		get { return this.FIELDGET(FormFieldSymbols._datpar); }
		set { this.FIELDPUT(FormFieldSymbols._datpar, value); }
	}

	public virtual __Usual datstorno
	{
		get { return this.FIELDGET(FormFieldSymbols._datstorno); }
		set { this.FIELDPUT(FormFieldSymbols._datstorno, value); }
	}

	public virtual __Usual datvyrub
	{
		get { return this.FIELDGET(FormFieldSymbols._datvyrub); }
		set { this.FIELDPUT(FormFieldSymbols._datvyrub, value); }
	}

	public virtual __Usual doklad
	{
		get { return this.FIELDGET(FormFieldSymbols._doklad); }
		set { this.FIELDPUT(FormFieldSymbols._doklad, value); }
	}

	public virtual __Usual dovod
	{
		get { return this.FIELDGET(FormFieldSymbols._dovod); }
		set { this.FIELDPUT(FormFieldSymbols._dovod, value); }
	}

	public virtual __Usual druh
	{
		get { return this.FIELDGET(FormFieldSymbols._druh); }
		set { this.FIELDPUT(FormFieldSymbols._druh, value); }
	}

	public virtual __Usual id_mcasti
	{
		get { return this.FIELDGET(FormFieldSymbols._id_mcasti); }
		set { this.FIELDPUT(FormFieldSymbols._id_mcasti, value); }
	}

	public virtual __Usual KS
	{
		get { return this.FIELDGET(FormFieldSymbols._ks); }
		set { this.FIELDPUT(FormFieldSymbols._ks, value); }
	}

	public virtual __Usual NEDOPL
	{
		get { return this.FIELDGET(FormFieldSymbols._nedopl); }
		set { this.FIELDPUT(FormFieldSymbols._nedopl, value); }
	}

	public virtual __Usual pes
	{
		get { return this.FIELDGET(FormFieldSymbols._pes); }
		set { this.FIELDPUT(FormFieldSymbols._pes, value); }
	}

	public virtual __Usual Popis
	{
		get { return this.FIELDGET(FormFieldSymbols._popis); }
		set { this.FIELDPUT(FormFieldSymbols._popis, value); }
	}

	public virtual __Usual povnedopl
	{
		get { return this.FIELDGET(FormFieldSymbols._povnedopl); }
		set { this.FIELDPUT(FormFieldSymbols._povnedopl, value); }
	}

	public virtual __Usual pozemky
	{
		get { return this.FIELDGET(FormFieldSymbols._pozemky); }
		set { this.FIELDPUT(FormFieldSymbols._pozemky, value); }
	}

	public virtual __Usual pozn
	{
		get { return this.FIELDGET(FormFieldSymbols._pozn); }
		set { this.FIELDPUT(FormFieldSymbols._pozn, value); }
	}

	public virtual __Usual PRAV
	{
		get { return this.FIELDGET(FormFieldSymbols.ClientRight); }
		set { this.FIELDPUT(FormFieldSymbols.ClientRight, value); }
	}

	public virtual __Usual preplatok
	{
		get { return this.FIELDGET(FormFieldSymbols._preplatok); }
		set { this.FIELDPUT(FormFieldSymbols._preplatok, value); }
	}

	public virtual __Usual PRIEZVISKO
	{
		get { return this.FIELDGET(FormFieldSymbols._priezvisko); }
		set { this.FIELDPUT(FormFieldSymbols._priezvisko, value); }
	}

	public virtual __Usual RODCIS
	{
		get { return this.FIELDGET(FormFieldSymbols._rodcis); }
		set { this.FIELDPUT(FormFieldSymbols._rodcis, value); }
	}

	public virtual __Usual rodcis1
	{
		get { return this.FIELDGET(FormFieldSymbols._rodcis1); }
		set { this.FIELDPUT(FormFieldSymbols._rodcis1, value); }
	}

	public virtual __Usual rodcis2
	{
		get { return this.FIELDGET(FormFieldSymbols._rodcis2); }
		set { this.FIELDPUT(FormFieldSymbols._rodcis2, value); }
	}

	public virtual __Usual ROK
	{
		get { return this.FIELDGET(FormFieldSymbols._rok); }
		set { this.FIELDPUT(FormFieldSymbols._rok, value); }
	}

	public virtual __Usual stavby
	{
		get { return this.FIELDGET(FormFieldSymbols._stavby); }
		set { this.FIELDPUT(FormFieldSymbols._stavby, value); }
	}

	public virtual __Usual SumaExekucie
	{
		get { return this.FIELDGET(FormFieldSymbols._sumaexekucie); }
		set { this.FIELDPUT(FormFieldSymbols._sumaexekucie, value); }
	}

	public virtual __Usual typ
	{
		get { return this.FIELDGET(FormFieldSymbols._typ); }
		set { this.FIELDPUT(FormFieldSymbols._typ, value); }
	}

	public virtual __Usual uhrady
	{
		get { return this.FIELDGET(FormFieldSymbols.Payments); }
		set { this.FIELDPUT(FormFieldSymbols.Payments, value); }
	}

	public virtual __Usual ulava
	{
		get { return this.FIELDGET(FormFieldSymbols._ulava); }
		set { this.FIELDPUT(FormFieldSymbols._ulava, value); }
	}

	public virtual __Usual zvysok
	{
		get { return this.FIELDGET(FormFieldSymbols.Remainder); }
		set { this.FIELDPUT(FormFieldSymbols.Remainder, value); }
	}


	/// <summary>
	/// Moves the edit form to the next row of the browser's server; pending changes must pass
	/// KontrolaOK and UpdateOkno first, and a failure there leaves the form on the same row.
	/// </summary>
	public virtual __Usual _Dopredu(params __Usual[] x)
	{
		Send(oHodinyOkno, "Info", "     >>", " ");
		if (BolaZmena)
		{
			if (!(bool)KontrolaOK())
			{
				return __Usual._NIL;
			}
			else
			{
				if (!(bool)UpdateOkno())
				{
					Send(oHodinyOkno, "Hide");
					return __Usual._NIL;
				}
				// The menu item is disabled only after a successful write, just before the Owner
				// commits it.
				Send(this.Menu, "DisableItem", 14181);
				Send(this.Owner, "commit");
			}
		}
		// The skip goes through the browser's server, so the list window moves along with this
		// form.
		Send(IVarGet(oAktBrowser, "server"), "skip");
		Send(oHodinyOkno, "Hide");
		if ((bool)IVarGet(AktServer, "EOF"))
		{
			// Stepping past the last row leaves the server at EOF, so it is moved back one row and
			// a tone signals the end; the form keeps showing the last row.
			Send(IVarGet(oAktBrowser, "server"), "skip", -1);
			Tone(100, 3);
		}
		else
		{
			// The controls are refilled from the new current row, and StavRiadok rewrites the
			// browser window's caption with the new position.
			this.NaplnOkno();
			this.StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// Mirror of _Dopredu for the previous row, with the same validate-and-write step when
	/// BolaZmena is set.
	/// </summary>
	public virtual __Usual _Späť(params __Usual[] x)
	{
		Send(oHodinyOkno, "Info", "     <<", " ");
		if (BolaZmena)
		{
			if (!(bool)KontrolaOK())
			{
				return __Usual._NIL;
			}
			else
			{
				if (!(bool)UpdateOkno())
				{
					Send(oHodinyOkno, "Hide");
					return __Usual._NIL;
				}
				Send(this.Menu, "DisableItem", 14182);
				Send(this.Owner, "commit");
			}
		}
		Send(IVarGet(oAktBrowser, "server"), "skip", -1); // posun v okne
		Send(oHodinyOkno, "Hide");
		// At BOF only a tone is given; unlike _Dopredu, there is no corrective skip here.
		if ((bool)IVarGet(AktServer, "BOF"))
		{
			Tone(100, 3);
		}
		else
		{
			this.NaplnOkno();
			this.StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// Opens the storno/relief section. povnedopl takes the current NEDOPL as its base amount, so
	/// PrepocetNedopl can later derive NEDOPL = povnedopl - ulava, for example 100 - 20 = 80.
	/// </summary>
	public virtual __Usual btnstorno(params __Usual[] x)
	{
		this.oDCpovnedopl.Value = this.oDCNEDOPL.Value;
		this.oDCpovnedopl.Show();
		this.oDCulava.Show();
		this.oDCdatstorno.Show();
		this.oDCtxtUlava.Show();
		this.oDCFixedText8.Show();
		this.oDCtxtDna.Show();
		this.oDCulava.ReadOnly = false;
		this.oDCdatstorno.ReadOnly = false;
		// NEDOPL becomes read-only so that from now on its value comes only from the relief
		// calculation, and the button is hidden so the base amount cannot be copied again.
		this.oDCNEDOPL.ReadOnly = true;
		this.oCCbtnstorno.Hide();
		this.oDCdovod.Show();
		this.oDCtxtDovod.Show();
		this.oDCdovod.ReadOnly = false;
		this.oDCdoklad.Show();
		this.oDCtxtDoklad.Show();
		this.oDCdoklad.ReadOnly = false;
		return __Usual._NIL;
	}


	/// <summary>
	/// Unlocks the edit form's controls; Rôzne_Oprava calls it before Show, and the two global
	/// switches below then lock parts of the form again.
	/// </summary>
	public virtual __Usual EnableNedopl(params __Usual[] x)
	{
		this.oDCrodcis1.ReadOnly = false;
		this.oDCROK.ReadOnly = false;
		this.oDCdruh.Enable();
		this.oDCPopis.Enable();
		this.oDCNEDOPL.ReadOnly = false;
		this.oDCSumaExekucie.ReadOnly = false;
		this.oDCdatvyrub.ReadOnly = false;

		// The inexact comparison matches any caption that begins with "[Nedoplatok", which
		// includes the "[Nedoplatok-oprava]" caption set by PostInit; the amount and assessment
		// date are then disabled, not just made read-only.
		if (G_BLOKUJ_NEDOPLATKY && G_DANZNEHN)
		{
			if (__Usual.__InexactEquals(this.Caption, "[Nedoplatok"))
			{
				this.oDCNEDOPL.Disable();
				this.oDCdatvyrub.Disable();
			}
		}

		// At returns the position of the code in G_KODY_ROZNE, so a nonzero result means the code
		// is listed; identifying fields and the amount are then locked again, while the storno
		// fields stay editable.
		if (G_ZRUS_BLOKUJ_NEDOPLATKY && G_DANZNEHN && At("odblokuj storno nedoplatku", G_KODY_ROZNE) != 0)
		{
			this.oDCROK.ReadOnly = true;
			this.oDCPopis.Disable();
			this.oDCdruh.Disable();
			this.oDCNEDOPL.ReadOnly = true;
			this.oDCdatvyrub.ReadOnly = true;
			this.oDCrodcis1.ReadOnly = true;
			this.oDCrodcis2.ReadOnly = true;
		}

		this.oDCtyp.Enable();
		this.oDCbyty.ReadOnly = false;
		this.oDCstavby.ReadOnly = false;
		this.oDCpozemky.ReadOnly = false;
		// The pes, aup and aun amounts are editable only when Val(G_ROK) is at least 2013, the
		// same threshold that NaplnOkno, KontrolaOK and UpdateOkno use for them.
		if (Val(G_ROK) >= 2013)
		{
			this.oDCpes.ReadOnly = false;
			this.oDCaup.ReadOnly = false;
			this.oDCaun.ReadOnly = false;
		}
		this.oDCdatstorno.ReadOnly = false;
		this.oDCdovod.ReadOnly = false;
		this.oDCdoklad.ReadOnly = false;
		this.oDCid_mcasti.ReadOnly = false;
		this.oDCpozn.ReadOnly = false;
		return __Usual._NIL;
	}


	/// <summary>
	/// Inserts a placeholder nv_nedopl row for the payer G_RODCIS and returns its new timestamp; it
	/// returns an empty string if no timestamp or the insert fails, and NIL if the max lookup
	/// fails.
	/// </summary>
	public virtual __Usual InsNedoplOkno_nv(params __Usual[] x)
	{
		__Usual nPocetViet = 0;
		__Usual cTmst;
		string cTm, cSql;
		SQLSelect oSqlSel;
		cTmst = ZistiTimeStamp();
		if (Len(cTmst) == 0)
		{
			return "";
		}
		// Finds the payer's highest rodcis1 under the year and KS conditions, so the new row gets
		// the next number: with existing 1, 2 and 5 it gets 6; with no rows or a NULL max it stays
		// 0.
		cTm = "select POcetViet=Max(rodcis1) from nv_nedopl where " + G_RokPodmienkaNedopl + " and rodcis=" + AllTrim(Str(G_RODCIS));
		// G_KSPodsubor chooses between the main-KS condition and the plain KS condition for the
		// lookup.
		if (G_KSPodsubor)
		{
			cTm += " and " + G_KSPodmienkaHlavny;
		}
		else
		{
			cTm += " and " + G_KSPodmienka;
		}
		oSqlSel = new SQLSelect(cTm, oSpojenie1);
		oSqlSel.Execute();
		if (!(bool)ShowSelError_xide(false, false, oSqlSel))
		{
			OZT("Chyba pri hľadaní max.rodcis1", cTm);
			return __Usual._NIL;
		}
		else
		{
			if (!((bool)oSqlSel.BoF && (bool)oSqlSel.EoF) && !IsNil(oSqlSel.FIELDGET(FormFieldSymbols._pocetviet)))
			{
				nPocetViet = oSqlSel.FIELDGET(FormFieldSymbols._pocetviet) + 1;
			}
			oSqlSel.Close();
		}
		// The VALUES list has no column names, so every value here must stay in the table's column
		// order and count; adding a column to nv_nedopl requires a matching value here.
		cSql = "insert into nv_nedopl Values (";
		cSql = cSql + "'" + SqlText((string)cTmst) + "',";
		cSql += AllTrim(Str(G_RODCIS)) + ",";
		cSql += "' ','";
		cSql += SqlText(G_KSYMBOL) + "','";
		cSql += SqlText(G_PRAV) + "',0,' ',' '";
		// The '_INS' value marks the row as a placeholder: UpdateOkno replaces it with A_ROK on
		// the first write, and Opustiť deletes only rows still carrying it.
		cSql += ",'_INS','";
		cSql += SqlText(AllTrim(G_PRIEZV)) + "',0,";
		cSql += AllTrim(Str(nPocetViet));
		// The row's date is today's date formatted by DToC, so it follows the date format in
		// effect.
		cSql += ",0,0,'" + DToC(Today()) + "'";
		cSql += ",0,0,' ',' ',0,0";
		cSql += ",'',''";
		// From 2013, with property tax, the typ column gets a default chosen by G_ROZDEL. For any
		// other G_ROZDEL an empty value is appended in this branch.
		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			if (G_ROZDEL == 2)
			{
				cSql += ",'Daň z nehnuteľností'";
			}
			else
			{
				if (G_ROZDEL == 31)
				{
					cSql += ",'Pes'";
				}
				else
				{
					if (G_ROZDEL == 23)
					{
						cSql += ",'Automaty predajné'";
					}
					else
					{
						if (G_ROZDEL == 24)
						{
							cSql += ",'Automaty nevýherné'";
						}
						else
						{
							cSql += ",''";
						}
					}
				}
			}
		}
		else
		{
			cSql += ",''";
		}
		cSql += ",''";
		cSql += ",0,0,0,''";
		cSql += ",0,0,0";
		cSql += ",''";
		cSql += ",0";
		cSql += ")";
		// StmtExec runs on oShellOkno; on failure that connection is rolled back and the empty
		// return tells the caller nothing was created.
		if (!(bool)Send(oShellOkno, "StmtExec", cSql))
		{
			Send(oShellOkno, "Rollback");
			return "";
		}
		else
		{
			// A journal entry of kind "N" records the insert before the timestamp is kept in
			// P_InsertTimestamp for Rôzne_Oprava and Opustiť.
			Send(oShellOkno, "P_Zurnal", cTmst, CCODE, G_RODCIS, "N", "M", "nv_nedopl", 0);
			P_InsertTimestamp = (string)cTmst;
			return cTmst;
		}
	}


	/// <summary>
	/// Validates the form; the first failing rule shows an OZT message and returns false, and true
	/// means UpdateOkno may write. The item sum check runs first, then year, popis, dates, typ, and
	/// the druh-based amount check.
	/// </summary>
	public virtual __Usual KontrolaOK(params __Usual[] x)
	{
		__Float fBodyMeranie = 0;
		__Usual cTyp;
		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			// EuroOdsekni is applied only to the byty+stavby+pozemky sum, and pes, aup and aun are
			// added afterwards; for example byty 10, stavby 5, pozemky 0 and pes 3 give
			// EuroOdsekni(15) + 3.
			fBodyMeranie = (__Float)(EuroOdsekni(this.oDCbyty.Value + this.oDCstavby.Value + this.oDCpozemky.Value) + this.oDCpes.Value + this.oDCaup.Value + this.oDCaun.Value);
			// A total of zero means no items were entered, so NEDOPL is compared with the total
			// only when it is positive.
			if (G_DANZNEHN && fBodyMeranie > 0)
			{
				if (this.oDCNEDOPL.Value != fBodyMeranie)
				{
					OZT("Chyba", "Sú zadané položky byty,stavby,pozemky,pes,aut.pred.,aut.nevýh.\r\n ale suma nedoplatku " + Str(this.oDCNEDOPL.Value, 12, 2) + " sa nerovná sume položiek " + Str(fBodyMeranie, 12, 2));
					return false;
				}
			}
		}
		else
		{
			// Before 2013, or without G_DANZNEHN, only byty, stavby and pozemky are summed, with
			// no EuroOdsekni.
			fBodyMeranie = (__Float)(this.oDCbyty.Value + this.oDCstavby.Value + this.oDCpozemky.Value);
			if (G_DANZNEHN && fBodyMeranie > 0)
			{
				if (this.oDCNEDOPL.Value != fBodyMeranie)
				{
					OZT("Chyba", "Sú zadané položky byty,stavby,pozemky \r\n ale suma nedoplatku " + Str(this.oDCNEDOPL.Value, 12, 2) + " sa nerovná sume položiek " + Str(fBodyMeranie, 12, 2));
					return false;
				}
			}
		}
		// Year and popis must be non-blank, and the year must lie between 1990 and Val(G_ROK_OLD)
		// inclusive.
		if (Len(AllTrim((string)this.oDCROK.CurrentText)) == 0)
		{
			OZT("Chyba", "Nezadaný rok");
			return false;
		}
		else if (Len(AllTrim((string)this.oDCPopis.CurrentText)) == 0)
		{
			OZT("Chyba", "Nezadaný popis nedoplatku");
			return false;
		}
		else if (Val((string)this.oDCROK.CurrentText) < 1990 || Val((string)this.oDCROK.CurrentText) > Val(G_ROK_OLD))
		{
			OZT("Chyba", "Chybne zadaný rok (1990 - " + G_ROK_OLD + ")");
			return false;
		}
		else if (__Usual.__InexactEquals(this.oDCdatvyrub.CurrentText, "  .  .    ") || __Usual.__InexactEquals(this.oDCdatvyrub.Value, __Date.NullDate()))
		{
			OZT("Upozornenie", "Nezadaný dátum vyrubenia");
			return false;
		}
		else if (__Usual.__InexactEquals(this.oDCdatstorno.Value, __Date.NullDate()) && this.oDCulava.Value != 0)
		{
			OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
			return false;
		}
		cTyp = this.oDCtyp.CurrentText;
		// From 2013 with G_DANZNEHN the typ must be one of the four entries NaplnOkno offers in
		// that case, and an empty typ is rejected. Otherwise an empty typ is allowed, or one of
		// the five older entries.
		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			if (!__Usual.__InexactEquals(cTyp, "Daň z nehnuteľností") && !__Usual.__InexactEquals(cTyp, "Pes") && !__Usual.__InexactEquals(cTyp, "Automaty predajné") && !__Usual.__InexactEquals(cTyp, "Automaty nevýherné"))
			{
				OZT("Upozornenie", "Nezadaný typ nedoplatku ");
				return false;
			}
		}
		else
		{
			if (!Empty(cTyp) && !__Usual.__InexactEquals(cTyp, "vymožiteľné") && !__Usual.__InexactEquals(cTyp, "nevymožiteľné") && !__Usual.__InexactEquals(cTyp, "v konkurze") && !__Usual.__InexactEquals(cTyp, "Výzva") && !__Usual.__InexactEquals(cTyp, "V exekúcii"))
			{
				OZT("Typ nedoplatku:" + cTyp, "Neznámy typ nedoplatku");
				return false;
			}
		}
		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			// For druh codes starting with "6" or "3" the amount must equal the item total when
			// both are printed with two decimals, even when no items were entered: NEDOPL 12.50
			// with all items 0 fails because "12.50" differs from "0.00".
			fBodyMeranie = (__Float)(EuroOdsekni(this.oDCbyty.Value + this.oDCstavby.Value + this.oDCpozemky.Value) + this.oDCpes.Value + this.oDCaup.Value + this.oDCaun.Value);
			if ((Left((string)this.oDCdruh.CurrentText, 1) == "6" || Left((string)this.oDCdruh.CurrentText, 1) == "3") && Str(this.oDCNEDOPL.Value, 12, 2) != Str(fBodyMeranie, 12, 2))
			{
				OZT("Chyba", "Suma nedoplatku " + Str(this.oDCNEDOPL.Value, 12, 2) + " sa nerovná sume byty+stavby+pozemky+pes+autpred+autnevyh:" + Str(fBodyMeranie, 12, 2));
				return false;
			}
		}
		return true;
	}


	/// <summary>
	/// Reacts to a selection in the druh combo by rebuilding the Popis list, so each druh code
	/// carries its own description.
	/// </summary>
	public override __Usual ListBoxSelect(params __Usual[] x)
	{
		__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oControlEvent);
		Control oControl = oEvent == null ? null : (Control)__Usual.ToObject(IVarGet(oEvent, "Control"));
		// The base handler runs first, so the combo's value already reflects the new selection
		// when it is read below.
		base.ListBoxSelect(oControlEvent);
		if (Upper((string)oControl.Name) == "DRUH")
		{
			this.oDCPopis.Clear();
			// A blank druh offers the full cisnedopl list through NaplnPopisItem. Codes 6, 8, 7, 4
			// and 3 each get one fixed description that becomes both the value and the only item,
			// and any other first character leaves Popis cleared.
			if (Empty(Left((string)this.oDCdruh.Value, 1)))
			{
				this.NaplnPopisItem();
			}
			else if (Left((string)this.oDCdruh.Value, 1) == "6")
			{
				this.oDCPopis.Value = "Nedoplatok dane/poplatku";
				this.oDCPopis.AddItem(this.oDCPopis.Value);
			}
			else if (Left((string)this.oDCdruh.Value, 1) == "8")
			{
				this.oDCPopis.Value = "Nedoplatok pokuty";
				this.oDCPopis.AddItem(this.oDCPopis.Value);
			}
			else if (Left((string)this.oDCdruh.Value, 1) == "7")
			{
				this.oDCPopis.Value = "Nedoplatok sankčného úroku";
				this.oDCPopis.AddItem(this.oDCPopis.Value);
			}
			else if (Left((string)this.oDCdruh.Value, 1) == "4")
			{
				this.oDCPopis.Value = "Nedoplatok úroku";
				this.oDCPopis.AddItem(this.oDCPopis.Value);
			}
			else if (Left((string)this.oDCdruh.Value, 1) == "3")
			{
				this.oDCPopis.Value = "Nedoplatok dovyrubeného predpisu";
				this.oDCPopis.AddItem(this.oDCPopis.Value);
			}
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// Puts the druh choices into the global G_CISELNIK; Rôzne_Oprava calls this before it
	/// constructs the dialog. The leading digit of each entry is what UpdateOkno stores as druh and
	/// what ListBoxSelect and KontrolaOK test.
	/// </summary>
	public virtual __Usual NaplnDruhNedopl(params __Usual[] x)
	{
		G_CISELNIK = new __Array(new __Usual[] { " ", "6-daň", "8-pokuta", "7-sankčný úrok", "4-úrok", "3-dov.predpis" });
		return this;
	}


	/// <summary>
	/// Copies every field of the browser server's current row into the form controls; PostInit and
	/// the navigation methods call it, and OK and UpdateOkno then write back what these controls
	/// show.
	/// </summary>
	public virtual __Usual NaplnOkno(params __Usual[] x)
	{
		this.oDCdatpar.Value = IVarGet(AktServer, "datpar");
		this.oDCRODCIS.Value = IVarGet(AktServer, "rodcis");
		this.oDCrodcis1.Value = IVarGet(AktServer, "rodcis1");
		this.oDCrodcis2.Value = IVarGet(AktServer, "rodcis2");
		this.oDCPRIEZVISKO.Value = IVarGet(AktServer, "priezvisko");
		this.oDCKS.Value = IVarGet(AktServer, "ks");
		// prav is stored as the text ".T." or ".F."; the checkbox is on only for ".T.", and
		// UpdateOkno writes the same two texts back.
		this.oDCPRAV.Value = __Usual.__InexactEquals(IVarGet(AktServer, "prav"), ".T.");
		this.oDCROK.Value = AllTrim((string)IVarGet(AktServer, "rok"));
		this.oDCNEDOPL.Value = IVarGet(AktServer, "nedopl");
		this.oDCSumaExekucie.Value = IVarGet(AktServer, "SumaExekucie");
		this.oDCdatvyrub.Value = IVarGet(AktServer, "datvyrub");
		this.oDCdatstorno.Value = IVarGet(AktServer, "datstorno");
		this.oDCpovnedopl.Value = IVarGet(AktServer, "povnedopl");
		this.oDCulava.Value = IVarGet(AktServer, "ulava");
		this.oDCpreplatok.Value = IVarGet(AktServer, "preplatok");
		this.oDCuhrady.Value = IVarGet(AktServer, "uhrady");
		this.oDCzvysok.Value = IVarGet(AktServer, "zvysok");
		this.oDCPopis.Value = AllTrim((string)IVarGet(AktServer, "popis"));
		this.oDCdruh.Value = AllTrim((string)IVarGet(AktServer, "druh"));
		// An empty popis is defaulted: with P_JeDruhNedopl it becomes druh "6" with its fixed
		// description. Otherwise druh becomes blank and popis is taken from cisnedopl through
		// SelectValueString, in the same tmst order NaplnPopisItem uses.
		if (this.P_JeDruhNedopl)
		{
			if (Len(AllTrim((string)IVarGet(AktServer, "popis"))) == 0)
			{
				this.oDCdruh.Value = "6";
				this.oDCPopis.Value = "Nedoplatok dane/poplatku";
				this.oDCPopis.AddItem(this.oDCPopis.Value);
			}
		}
		else
		{
			if (Len(AllTrim((string)IVarGet(AktServer, "popis"))) == 0)
			{
				this.oDCdruh.Value = " ";
				this.oDCPopis.Value = SelectValueString("cisnedopl", "popis", __Usual._NIL, "convert(datetime,tmst,103),substring(tmst,13,12)");
			}
			this.oDCPopis.AddItem(this.oDCPopis.Value);
		}
		this.oDCtyp.Value = AllTrim((string)IVarGet(AktServer, "typ"));
		this.oDCid_mcasti.Value = IVarGet(AktServer, "id_mcasti");
		this.oDCdovod.Value = AllTrim((string)IVarGet(AktServer, "dovod"));
		this.oDCdoklad.Value = AllTrim((string)IVarGet(AktServer, "doklad"));
		// The typ choices depend on the same year and G_DANZNEHN test as KontrolaOK, so the
		// offered entries are the ones validation accepts; "Daň z nehnuteľností" is added only
		// when G_Telbetec is set.
		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			if (G_Telbetec)
			{
				this.oDCtyp.AddItem("Daň z nehnuteľností");
			}
			this.oDCtyp.AddItem("Pes");
			this.oDCtyp.AddItem("Automaty predajné");
			this.oDCtyp.AddItem("Automaty nevýherné");
		}
		else
		{
			this.oDCtyp.AddItem("");
			this.oDCtyp.AddItem("vymožiteľné");
			this.oDCtyp.AddItem("nevymožiteľné");
			this.oDCtyp.AddItem("v konkurze");
			this.oDCtyp.AddItem("Výzva");
			this.oDCtyp.AddItem("V exekúcii");
		}
		this.oDCbyty.Value = IVarGet(AktServer, "byty");
		this.oDCstavby.Value = IVarGet(AktServer, "stavby");
		this.oDCpozemky.Value = IVarGet(AktServer, "pozemky");
		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			this.oDCpes.Value = IVarGet(AktServer, "pes");
			this.oDCaup.Value = IVarGet(AktServer, "aup");
			this.oDCaun.Value = IVarGet(AktServer, "aun");
		}
		// The item amount fields are shown only with G_DANZNEHN, and pes, aup and aun also need a
		// year of at least 2013, matching the values loaded above.
		if (G_DANZNEHN)
		{
			this.oDCbyty.Show();
			this.oDCtxtByty.Show();
			this.oDCstavby.Show();
			this.oDCtxtStavby.Show();
			this.oDCpozemky.Show();
			this.oDCtxtPozemky.Show();
			if (Val(G_ROK) >= 2013 && G_DANZNEHN)
			{
				this.oDCpes.Show();
				this.oDCtxtPes.Show();
				this.oDCaup.Show();
				this.oDCtxtAup.Show();
				this.oDCaun.Show();
				this.oDCtxtAun.Show();
			}
		}
		// datstorno is assigned a second time, now as trimmed text, and this later value is what
		// the control keeps.
		this.oDCdatstorno.Value = AllTrim((string)IVarGet(AktServer, "datstorno"));
		this.oDCpozn.Value = AllTrim((string)IVarGet(AktServer, "POZN"));
		return __Usual._NIL;
	}


	/// <summary>
	/// Adds every cisnedopl popis whose ks is NULL, empty or equal to G_INDKS[0], ordered by the
	/// date form of tmst and then by its characters from position 13. If the list leaves Popis
	/// without a value, a single default is fetched.
	/// </summary>
	public virtual __Usual NaplnPopisItem(params __Usual[] x)
	{
		string cSql;
		SQLSelect oSqlSel;
		cSql = "select * from cisnedopl where (ks IS NULL or Len(ks)=0 or ks='" + SqlText((string)G_INDKS[0]) + "')";
		cSql += " order by convert(datetime,tmst,103),substring(tmst,13,12)";
		oSqlSel = new SQLSelect(cSql, oSpojenie1);
		oSqlSel.Execute();
		// On a select error no items are added, but the default below is still applied.
		if ((bool)ShowSelError_xide(false, false, oSqlSel))
		{
			if (!((bool)oSqlSel.EoF && (bool)oSqlSel.BoF))
			{
				while (!(bool)oSqlSel.EoF)
				{
					this.oDCPopis.AddItem(oSqlSel.FIELDGET(FormFieldSymbols._popis));
					oSqlSel.Skip();
				}
			}
			oSqlSel.Close();
		}
		if (Empty(this.oDCPopis.Value))
		{
			this.oDCPopis.Value = SelectValueString("cisnedopl", "popis", __Usual._NIL, "convert(datetime,tmst,103),substring(tmst,13,12)");
		}
		return this;
	}


	/// <summary>
	/// Saves the edit form: it validates, writes through UpdateOkno, commits on the Owner,
	/// recalculates the payer's amounts and instalments, closes the form and reopens the browser's
	/// query.
	/// </summary>
	public override __Usual OK(params __Usual[] x)
	{
		POMOCNE.Functions.ZoznamNaRiadokFormy(this);
		// rodcis is read from the server row before the update, and this value drives both
		// recalculations.
		__Usual rodcis = IVarGet(AktServer, "rodcis");
		if (!(bool)KontrolaOK())
		{
			return __Usual._NIL;
		}
		Send(oHodinyOkno, "Info", "OK", IVarGet(AktServer, "Name"));
		if (!(bool)this.UpdateOkno())
		{
			Send(oHodinyOkno, "Hide");
			return __Usual._NIL;
		}
		Send(this.Owner, "Commit");
		// The two Owner recalculations run between SetTrigger(false) and SetTrigger(true), and
		// only after the Commit, so they see the written row.
		SetTrigger(false);
		Send(this.Owner, "AktualizujNedoplatok", rodcis);
		Send(this.Owner, "AktualizujSplatky", AllTrim(Str(rodcis)), false);
		SetTrigger(true);
		Send(oHodinyOkno, "Hide");
		BolaZmena = false;
		this.EndWindow(true);
		// The reopen receives the browser server's RECNO and the browser itself, and it is called
		// after EndWindow.
		POMOCNE.Functions.SP4_ReOpenPomSQL(IVarGet(AktServer, "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
		return __Usual._NIL;
	}


	/// <summary>
	/// Leaves the form; with pending changes the user must confirm, and a placeholder row this form
	/// inserted and still shows is deleted before the list is reopened.
	/// </summary>
	public virtual __Usual Opustiť(params __Usual[] x)
	{
		// These are the Win32 message box values for Yes/No buttons, the question icon and the Yes
		// reply.
		const int BUTTONYESNO = 4;
		const int BOXICONQUESTIONMARK = 32;
		const int BOXREPLYYES = 6;
		string cQry = "";
		TextBox oAkt;
		// The record count is read before any delete so it can be reduced by one afterwards.
		__Usual lastrecord = IVarGet(AktServer, "Reccount");

		if (this.BolaZmena)
		{
			oAkt = new TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oAkt.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
			if (oAkt.Show() == BOXREPLYYES)
			{
				Send(this.Owner, "Rollback");
			}
			else
			{
				return __Usual._NIL;
			}
		}

		// The row is deleted only when its tmst equals the stored placeholder timestamp and its
		// A_ROK is still '_INS'; once UpdateOkno has written the row, A_ROK no longer matches and
		// the delete removes nothing.
		if (!Empty(this.P_InsertTimestamp) && (__Usual)this.P_InsertTimestamp == IVarGet(AktServer, "tmst"))
		{
			cQry = "delete from nv_nedopl where tmst='" + SqlText(this.P_InsertTimestamp) + "' and A_ROK='_INS'";
			if (!(bool)Send(oShellOkno, "StmtExec", cQry))
			{
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				lastrecord = lastrecord - 1;
				Send(oShellOkno, "Commit");
				this.P_InsertTimestamp = "";
				this.BolaZmena = false;
				this.EndWindow(true);
				// A count of zero means the placeholder was the only row, for example 1 - 1 = 0,
				// and the reopen then receives true as its third argument.
				if (lastrecord == 0)
				{
					POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
				}
				else
				{
					POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
				}
			}
		}
		else
		{
			this.EndWindow(true);
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// Sets up the window after construction. Without a fourth argument it becomes a list with the
	/// update menu; with one it becomes the "[Nedoplatok-oprava]" edit form over that browser,
	/// filled from its current row.
	/// </summary>
	public override __Usual PostInit(params __Usual[] x)
	{
		__Usual uExtra = (x != null && x.Length >= 4) ? x[3] : __Usual._NIL;
		// P_JeDruhNedopl is fixed here once per window from paramsamo and is read later by
		// NaplnOkno, PreValidate and Rôzne_Oprava.
		this.P_JeDruhNedopl = __Usual.__InexactEquals(SelectValueString("paramsamo", "hodnota", "kod='DruhNedopl'"), "A");
		if (!this.P_JeDruhNedopl)
		{
			this.oDCdruh.Hide();
			this.oDCtxtDruh.Hide();
			// byty keeps its value for one G_VERSION with format "VEREJ", where PostInit later
			// relabels it as an assessment sum; the other hidden amounts are set to zero.
			if (!(G_VERSION == "Staré Mesto" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ")))
			{
				this.oDCbyty.Value = 0;
			}
			this.oDCbyty.Hide();
			this.oDCtxtByty.Hide();
			this.oDCstavby.Value = 0;
			this.oDCstavby.Hide();
			this.oDCtxtStavby.Hide();
			this.oDCpozemky.Value = 0;
			this.oDCpozemky.Hide();
			this.oDCtxtPozemky.Hide();
			if (Val(G_ROK) >= 2013)
			{
				this.oDCpes.Hide();
				this.oDCtxtPes.Hide();
				this.oDCaup.Value = 0;
				this.oDCaup.Hide();
				this.oDCtxtAup.Hide();
				this.oDCaun.Value = 0;
				this.oDCaun.Hide();
				this.oDCtxtAun.Hide();
			}
			Send(this.Browser, "RemoveColumn", this.oDBDRUH);
		}
		if (G_ZMLUVY_VIAC_SPLATOK)
		{
			this.oDCrodcis2.ReadOnly = false;
		}
		if (IsNil(uExtra))
		{
			Send(this.Browser, "SetStandardStyle", 0);
			if (!G_IbaCitanie)
			{
				// Menu item numbers are removed or disabled as they stand; with G_IbaCitanie no
				// update menu is created.
				this.Menu = new Z5_UPDATEMENU();
				Send(this.Menu, "DeleteItem", 13444);
				Send(this.Menu, "DeleteItem", 13445);
				Send(this.Menu, "DeleteItem", 13446);
				Send(this.Menu, "DeleteItem", 13447);
				Send(this.Menu, "DeleteItem", 13448);
				Send(this.Menu, "DeleteItem", 13449);
				Send(this.Menu, "DeleteItem", 13450);
				Send(this.Menu, "DeleteItem", 13451);
				Send(this.Menu, "DeleteItem", 13452);
				Send(this.Menu, "DeleteItem", 13453);
			}
			if (FORMATNAME == "LISTVYMER")
			{
				Send(this.Menu, "DisableItem", 13420);
				Send(this.Menu, "DisableItem", 13419);
				Send(this.Menu, "DisableItem", 13427);
				Send(this.Menu, "DisableItem", 13428);
			}
			Send(this.Menu, "DisableItem", 13435);
			Send(this.Menu, "DisableItem", 13436);
		}
		else
		{
			oAktBrowser = __Usual.ToObject(uExtra);
			this.ViewAs(FormFieldSymbols._formview);
			this.Menu = new UHRMENU();
			this.Caption = "[Nedoplatok-oprava]";
			this.NaplnOkno();
			// Popis gets the full choice list unless druh is in use and already set, in which case
			// NaplnOkno has supplied its single entry.
			if (this.P_JeDruhNedopl)
			{
				if (Empty(this.oDCdruh.Value))
				{
					this.NaplnPopisItem();
				}
			}
			else
			{
				this.NaplnPopisItem();
			}
			// The storno section opens when a relief or storno date exists. povnedopl is rebuilt
			// as NEDOPL + ulava, for example 80 + 20 = 100, so PrepocetNedopl can recompute from
			// the original amount.
			if (this.oDCulava.Value != 0 || !Empty(this.oDCdatstorno.Value))
			{
				this.oDCpovnedopl.Value = this.oDCNEDOPL.Value + this.oDCulava.Value;
				this.oDCpovnedopl.Show();
				this.oDCulava.Show();
				this.oDCdatstorno.Show();
				this.oDCtxtUlava.Show();
				this.oDCFixedText8.Show();
				this.oDCtxtDna.Show();
				this.oDCNEDOPL.ReadOnly = true;
				this.oDCulava.ReadOnly = false;
				this.oDCdatstorno.ReadOnly = false;
				this.oDCdovod.Show();
				this.oDCtxtDovod.Show();
				this.oDCdovod.ReadOnly = false;
				this.oDCdoklad.Show();
				this.oDCtxtDoklad.Show();
				this.oDCdoklad.ReadOnly = false;
			}
			else
			{
				this.oDCpovnedopl.Hide();
				this.oDCulava.Hide();
				this.oDCdatstorno.Hide();
				this.oDCtxtUlava.Hide();
				this.oDCFixedText8.Hide();
				this.oDCtxtDna.Hide();
				this.oCCbtnstorno.Show();
				this.oDCdovod.Hide();
				this.oDCtxtDovod.Hide();
				this.oDCdoklad.Hide();
				this.oDCtxtDoklad.Hide();
			}
			// pulava keeps the relief as loaded, so PrepocetNedopl can restore it when a new
			// relief is rejected.
			pulava = (__Float)this.oDCulava.Value;
		}
		// For one G_VERSION and formats "VEREJ", "PES" or "ODTAH", the storno fields are
		// relabelled with G_ROK_OLD and always shown; PreValidate repeats this block.
		if (G_VERSION == "Staré Mesto" && (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "PES") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH")))
		{
			this.oDCtxtDna.Value = "Splatnosť " + G_ROK_OLD;
			this.oDCtxtDovod.Value = "Popis " + G_ROK_OLD;
			this.oDCtxtDoklad.Value = "Č.konania " + G_ROK_OLD;
			this.oDCtxtID_MCASTI.Value = "Č.výmeru " + G_ROK_OLD;
			this.oDCdatstorno.Show();
			this.oDCtxtDna.Show();
			this.oDCdovod.Show();
			this.oDCtxtDovod.Show();
			this.oDCdoklad.Show();
			this.oDCtxtDoklad.Show();
			this.oDCid_mcasti.Show();
			this.oDCtxtID_MCASTI.Show();
			this.oDCbyty.Show();
			this.oDCtxtByty.Show();
			this.oDCtxtByty.Value = "Suma výmeru " + G_ROK_OLD;
		}

		return __Usual._NIL;
	}


	/// <summary>
	/// Recomputes NEDOPL from povnedopl and the relief, then uhrady and zvysok; PreValidate calls
	/// it on the edit form.
	/// </summary>
	public virtual __Usual PrepocetNedopl(params __Usual[] x)
	{
		SQLSelect oSel;
		string cSql;
		if ((bool)this.oDCulava.IsVisible())
		{
			if (this.oDCulava.Value != 0)
			{
				// A relief larger in absolute value than the base amount is rejected and the
				// previous relief from pulava is put back; otherwise, for example, 100 - 20 gives
				// NEDOPL 80.
				if (Abs(this.oDCulava.Value) > Abs(this.oDCpovnedopl.Value))
				{
					OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako nedoplatok");
					this.oDCulava.Value = pulava;
				}
				else
				{
					this.oDCNEDOPL.Value = this.oDCpovnedopl.Value - this.oDCulava.Value;
				}
				this.oDCNEDOPL.ReadOnly = true;
			}
			else
			{
				this.oDCNEDOPL.Value = this.oDCpovnedopl.Value;
			}
		}
		else
		{
			// With the section hidden, an earlier nonzero relief sets NEDOPL back to the base
			// amount; otherwise the base amount follows NEDOPL, so it is current if btnstorno
			// opens the section later.
			if (pulava != 0)
			{
				this.oDCNEDOPL.Value = this.oDCpovnedopl.Value;
			}
			else
			{
				this.oDCpovnedopl.Value = this.oDCNEDOPL.Value;
			}
		}
		// pulava is updated after every run, so the next rejection restores the most recently
		// accepted relief.
		pulava = (__Float)this.oDCulava.Value;
		if (G_VERSION == "Dralatix")
		{
			// In Dralatix a nonzero rodcis2 must exist as rodcis1 of the same taxpayer in the
			// G_FORMAT[0] table. A missing match is only reported.
			if (!Empty(this.oDCrodcis2.Value))
			{
				cSql = "select rodcis";
				cSql += " from " + (string)G_FORMAT[0] + " where rodcis=" + AllTrim(Str(this.oDCRODCIS.Value));
				cSql += " and rodcis1=" + AllTrim(Str(this.oDCrodcis2.Value));
				oSel = new SQLSelect(cSql, oSpojenie1);
				oSel.Execute();
				if (!(bool)ShowSelError_xide(false, false, oSel))
				{
					OZT("Chyba pri hľadaní rodcis2 v " + G_FORMAT[0], cSql);
					// On a select error it returns before uhrady and zvysok are recomputed.
					return __Usual._NIL;
				}
				else
				{
					if ((bool)oSel.BoF && (bool)oSel.EoF)
					{
						OZT("Neexistuje v " + G_FORMAT[0], this.oDCrodcis2.Value);
					}
					oSel.Close();
				}
			}
		}
		// uhrady comes from the Owner's SumaUhrad for this rodcis, code "9" and rodcis1, and
		// zvysok = NEDOPL - uhrady, for example 80 - 30 = 50.
		this.oDCuhrady.Value = Send(this.Owner, "SumaUhrad", AllTrim(Str(this.oDCRODCIS.Value)), "9", AllTrim(Str(this.oDCrodcis1.Value)));
		this.oDCzvysok.Value = this.oDCNEDOPL.Value - this.oDCuhrady.Value;
		return __Usual._NIL;
	}


	/// <summary>
	/// Adjusts visibility before validation, recomputes the amounts on the edit form, and marks the
	/// form changed; a RODCIS of 0 or NIL skips everything after the base call.
	/// </summary>
	public override __Usual PreValidate(params __Usual[] x)
	{
		base.PreValidate();
		if (__Usual.__InexactEquals(this.oDCRODCIS.Value, 0) || IsNil(this.oDCRODCIS.Value))
		{
			return this;
		}
		if (this.P_JeDruhNedopl)
		{
			if (G_DANZNEHN)
			{
				this.oDCbyty.Show();
				this.oDCtxtByty.Show();
				this.oDCstavby.Show();
				this.oDCtxtStavby.Show();
				this.oDCpozemky.Show();
				this.oDCtxtPozemky.Show();
				if (Val(G_ROK) >= 2013)
				{
					this.oDCpes.Show();
					this.oDCtxtPes.Show();
					this.oDCaup.Show();
					this.oDCtxtAup.Show();
					this.oDCaun.Show();
					this.oDCtxtAun.Show();
				}
			}
			else
			{
				if (!(G_VERSION == "Staré Mesto" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ")))
				{
					this.oDCbyty.Value = 0;
				}
				this.oDCbyty.Hide();
				this.oDCtxtByty.Hide();
				this.oDCstavby.Value = 0;
				this.oDCstavby.Hide();
				this.oDCtxtStavby.Hide();
				this.oDCpozemky.Value = 0;
				this.oDCpozemky.Hide();
				this.oDCtxtPozemky.Hide();
				if (Val(G_ROK) >= 2013)
				{
					this.oDCpes.Hide();
					this.oDCtxtPes.Hide();
					this.oDCaup.Value = 0;
					this.oDCaup.Hide();
					this.oDCtxtAup.Hide();
					this.oDCaun.Value = 0;
					this.oDCaun.Hide();
					this.oDCtxtAun.Hide();
				}
			}
		}
		// The storno section is shown while a relief or storno date exists and hidden otherwise,
		// so it follows the values the user enters.
		if (this.oDCulava.Value != 0 || !Empty(this.oDCdatstorno.Value))
		{
			this.oDCpovnedopl.Show();
			this.oDCulava.Show();
			this.oDCdatstorno.Show();
			this.oDCtxtUlava.Show();
			this.oDCFixedText8.Show();
			this.oDCtxtDna.Show();
			this.oDCdovod.Show();
			this.oDCtxtDovod.Show();
			this.oDCdoklad.Show();
			this.oDCtxtDoklad.Show();
		}
		else
		{
			this.oDCpovnedopl.Hide();
			this.oDCulava.Hide();
			this.oDCdatstorno.Hide();
			this.oDCtxtUlava.Hide();
			this.oDCFixedText8.Hide();
			this.oDCtxtDna.Hide();
			this.oDCdovod.Hide();
			this.oDCtxtDovod.Hide();
			this.oDCdoklad.Hide();
			this.oDCtxtDoklad.Hide();
		}
		// Each validation on the edit form recomputes and sets BolaZmena, so navigating away
		// afterwards writes the shown values even if nothing was edited.
		if (__Usual.__InexactEquals(this.Caption, "[Nedoplatok-oprava]"))
		{
			this.PrepocetNedopl();
			BolaZmena = true;
		}
		if (G_VERSION == "Staré Mesto" && (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "PES") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH")))
		{
			this.oDCtxtDna.Value = "Splatnosť " + G_ROK_OLD;
			this.oDCtxtDovod.Value = "Popis " + G_ROK_OLD;
			this.oDCtxtDoklad.Value = "Č.konania " + G_ROK_OLD;
			this.oDCtxtID_MCASTI.Value = "Č.výmeru " + G_ROK_OLD;
			this.oDCdatstorno.Show();
			this.oDCtxtDna.Show();
			this.oDCdovod.Show();
			this.oDCtxtDovod.Show();
			this.oDCdoklad.Show();
			this.oDCtxtDoklad.Show();
			this.oDCid_mcasti.Show();
			this.oDCtxtID_MCASTI.Show();
			this.oDCbyty.Show();
			this.oDCtxtByty.Show();
			this.oDCtxtByty.Value = "Suma výmeru " + G_ROK_OLD;
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// Creates a new row through VlozVetuPoplatnikaZoznamu, passing InsNedoplOkno_nv as the
	/// inserting callback and the server's ks; an empty result rolls back the Owner and stops.
	/// </summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		string cPrievozne;
		Send(oHodinyOkno, "Info", "Nedoplatky", "Nová veta");
		cPrievozne = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, IVarGet(ServerObject, "ks"), () => this.InsNedoplOkno_nv());
		if (Len(cPrievozne) == 0)
		{
			Send(oHodinyOkno, "hide");
			Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}
		// After the commit the list is reopened at the new timestamp and Rôzne_Oprava opens the
		// edit form on it. That form receives the P_InsertTimestamp that InsNedoplOkno_nv set on
		// this window.
		Send(this.Owner, "Commit");
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cPrievozne, __Usual._NIL, __Usual._NIL, this);
		this.Rôzne_Oprava();
		Send(oHodinyOkno, "hide");
		return this;
	}


	/// <summary>
	/// Opens an edit form over this list's current row; an empty selection only shows a message.
	/// </summary>
	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		NedoplOkno_nv oDlg;
		if ((bool)IVarGet(ServerObject, "BOF") && (bool)IVarGet(ServerObject, "EOF"))
		{
			OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		if (this.P_JeDruhNedopl)
		{
			NaplnDruhNedopl();
		}
		oDlg = new NedoplOkno_nv(this.Owner, __Usual._NIL, __Usual._NIL, this);
		// The placeholder timestamp is handed to the dialog and cleared here, so the placeholder
		// can be deleted only by the form that edits it.
		oDlg.P_InsertTimestamp = this.P_InsertTimestamp;
		this.P_InsertTimestamp = "";
		oAktualneOkno = oDlg;
		oDlg.Size = G_POPL_SIZE;
		oDlg.Origin = new Point(1, 1);
		oDlg.EnableNedopl();
		oDlg.Show();
		// StavRiadok(this) rewrites this list window's caption with the current position.
		oDlg.StavRiadok(this);
		return this;
	}


	/// <summary>
	/// Deletes the current row after checks, journals it, refreshes the payer's instalments, and
	/// reopens the list on the following row or leaves the window when none remain.
	/// </summary>
	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
	{
		POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
		string cSql = "";
		string cCas = "";
		string cPos = "";
		__Float fNedopl;
		int nRodcis;
		__Usual nRecCount = IVarGet(ServerObject, "RecCount");
		__Usual nRecNo = IVarGet(ServerObject, "RECNO");
		fNedopl = (__Float)IVarGet(ServerObject, "nedopl");
		nRodcis = (int)IVarGet(ServerObject, "rodcis");
		// Deletion is blocked when payments or pairing have reduced the amount: nedopl 100 with
		// zvysok 70 is blocked, nedopl 100 with zvysok 100 is allowed, and a zero amount is always
		// allowed.
		if (fNedopl != 0 && fNedopl != IVarGet(ServerObject, "zvysok"))
		{
			OZT("Vymazanie je blokované", "Zruš úhradu alebo párovanie úhrady (preplatku)");
			return __Usual._NIL;
		}
		if (!(bool)OznamOtazka("Vymazanie", "Skutocne chceš vymazať ?"))
		{
			return __Usual._NIL;
		}
		Send(oHodinyOkno, "Info", "Nedoplatky", "Vymazanie");
		cCas = (string)IVarGet(ServerObject, "tmst");
		// The reopen position is the next row's tmst, or "EOF" when the row is last by RECNO; the
		// server is stepped forward to read it and then back, so the delete still targets the
		// current row.
		if (nRecNo == nRecCount)
		{
			cPos = "EOF";
		}
		else
		{
			Send(Server, "skip");
			if (!(bool)IVarGet(ServerObject, "EOF"))
			{
				cPos = (string)IVarGet(ServerObject, "tmst");
				Send(Server, "skip", -1);
			}
		}
		cSql = "delete from nv_nedopl where tmst='" + SqlText(cCas) + "'";
		if (!(bool)Send(this.Owner, "StmtExec", cSql))
		{
			Send(oHodinyOkno, "hide");
			Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}
		nRecCount = nRecCount - 1;
		// The journal entry of kind "V" carries the deleted amount.
		Send(this.Owner, "P_Zurnal", cCas, CCODE, nRodcis, "V", "M", "nv_nedopl", 0, __Usual._NIL, fNedopl);
		Send(this.Owner, "Commit");
		SetTrigger(false);
		Send(this.Owner, "AktualizujSplatky", AllTrim(Str(nRodcis)));
		SetTrigger(true);
		// A count that drops to zero closes the window through _Návrat instead of reopening an
		// empty list.
		if (nRecCount == 0)
		{
			Send(oHodinyOkno, "hide");
			this._Návrat();
		}
		else
		{
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cPos, __Usual._NIL, __Usual._NIL, this);
			Send(oHodinyOkno, "hide");
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// Writes every form control back into the nv_nedopl row with the browser's current tmst, in
	/// one UPDATE; it returns false after a rollback on failure and true otherwise.
	/// </summary>
	public virtual __Usual UpdateOkno(params __Usual[] x)
	{
		string cSql, cFie = "";
		bool lRetval = false;
		string cRODCIS;
		string cTmstAkt;
		cRODCIS = AllTrim(Str(Val((string)this.oDCRODCIS.CurrentText)));
		// lRetval records whether the amount differs from the stored one, and only that case, with
		// BolaZmena set, produces a journal entry.
		lRetval = IVarGet(AktServer, "nedopl") != this.oDCNEDOPL.Value;
		cTmstAkt = (string)IVarGet(AktServer, "tmst");
		// A_ROK is read first, so the UPDATE can tell whether the row is still an '_INS'
		// placeholder.
		cFie = (string)SelectValueString("nv_nedopl", "A_ROK", "tmst='" + SqlText(cTmstAkt) + "'");
		cSql = "update nv_nedopl set rodcis=" + cRODCIS;
		cSql += ",rodcis1=" + AllTrim(Str(Val((string)this.oDCrodcis1.CurrentText)));
		cSql += ",rodcis2=" + AllTrim(Str(Val((string)this.oDCrodcis2.CurrentText)));
		cSql += ",priezvisko='" + SqlText(AllTrim((string)this.oDCPRIEZVISKO.CurrentText));
		cSql += "',ks='" + SqlText(AllTrim((string)this.oDCKS.CurrentText));
		cSql += "',prav='" + ((bool)this.oDCPRAV.Value ? ".T." : ".F.");
		// Amounts are printed with two decimals and any comma is turned into a dot, so the SQL
		// gets 12.50 even where Str yields "12,50".
		cSql += "',nedopl=" + StrTran(AllTrim(Str(this.oDCNEDOPL.Value, 14, 2)), ",", ".");
		cSql += ",zvysok=" + StrTran(AllTrim(Str(this.oDCzvysok.Value, 14, 2)), ",", ".");
		cSql += ",preplatok=" + StrTran(AllTrim(Str(this.oDCpreplatok.Value, 14, 2)), ",", ".");
		cSql += ",uhrady=" + StrTran(AllTrim(Str(this.oDCuhrady.Value, 14, 2)), ",", ".");
		cSql += ",ulava=" + StrTran(AllTrim(Str(this.oDCulava.Value, 14, 2)), ",", ".");
		cSql += ",povnedopl=" + StrTran(AllTrim(Str(this.oDCpovnedopl.Value, 14, 2)), ",", ".");
		cSql += ",SumaExekucie=" + StrTran(AllTrim(Str(this.oDCSumaExekucie.Value, 14, 2)), ",", ".");
		cSql += ",rok='" + SqlText(AllTrim((string)this.oDCROK.CurrentText));
		// A first character that sorts below "0" (for example the space of an empty date mask) is
		// written as ten spaces instead of the masked text; datstorno and datpar follow the same
		// rule.
		if (string.CompareOrdinal(SubStr(this.oDCdatvyrub.CurrentText, 1, 1), "0") < 0)
		{
			cSql += "',datvyrub='" + Space(10);
		}
		else
		{
			cSql += "',datvyrub='" + SqlText(AllTrim((string)this.oDCdatvyrub.CurrentText));
		}
		if (string.CompareOrdinal(SubStr(this.oDCdatstorno.CurrentText, 1, 1), "0") < 0)
		{
			cSql += "',datstorno='" + Space(10);
		}
		else
		{
			cSql += "',datstorno='" + SqlText(AllTrim((string)this.oDCdatstorno.CurrentText));
		}
		// Only the first character of the druh choice is stored, for example "6" from "6-daň".
		cSql += "',druh='" + SqlText(Left((string)this.oDCdruh.CurrentText, 1));
		cSql += "',popis='" + SqlText(AllTrim((string)this.oDCPopis.CurrentText)) + "'";
		// A placeholder gets the real A_ROK here, which turns it into an ordinary row that Opustiť
		// no longer deletes.
		if (Upper(cFie) == "_INS")
		{
			cSql += ",a_rok='" +
				SqlText(A_ROK)
				+ "'";
		}
		cSql += ",dovod='" + SqlText(AllTrim((string)this.oDCdovod.CurrentText)) + "'";
		cSql += ",doklad='" + SqlText(AllTrim((string)this.oDCdoklad.CurrentText)) + "'";
		cSql += ",typ='" + SqlText(AllTrim((string)this.oDCtyp.CurrentText)) + "'";
		// The item amounts are written with three decimals; pes, aup and aun are written only when
		// Val(G_ROK) is at least 2013.
		cSql += ",byty=" + StrTran(AllTrim(Str(this.oDCbyty.Value, 16, 3)), ",", ".");
		cSql += ",stavby=" + StrTran(AllTrim(Str(this.oDCstavby.Value, 16, 3)), ",", ".");
		cSql += ",pozemky=" + StrTran(AllTrim(Str(this.oDCpozemky.Value, 16, 3)), ",", ".");
		if (Val(G_ROK) >= 2013)
		{
			cSql += ",pes=" + StrTran(AllTrim(Str(this.oDCpes.Value, 16, 3)), ",", ".");
			cSql += ",aup=" + StrTran(AllTrim(Str(this.oDCaup.Value, 16, 3)), ",", ".");
			cSql += ",aun=" + StrTran(AllTrim(Str(this.oDCaun.Value, 16, 3)), ",", ".");
		}
		if (G_VERSION == "Staré Mesto" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ"))
		{
			// id_mcasti is written only for one G_VERSION with format "VEREJ".
			cSql += ",id_mcasti=" + AllTrim(Str(this.oDCid_mcasti.Value));
		}
		cSql += ",pozn='" + SqlText(AllTrim((string)this.oDCpozn.CurrentText)) + "'";
		if (string.CompareOrdinal(SubStr(this.oDCdatpar.CurrentText, 1, 1), "0") < 0)
		{
			cSql += ",datpar='" + Space(10) +
				"'";
		}
		else
		{
			cSql += ",datpar='" + SqlText(AllTrim((string)this.oDCdatpar.CurrentText)) +
				"'";
		}
		cSql += " where tmst='" + SqlText(cTmstAkt) + "'";
		if (!(bool)Send(this.Owner, "StmtExec", cSql))
		{
			Send(this.Owner, "Rollback");
			return false;
		}
		else
		{
			if (BolaZmena && lRetval)
			{
				Send(this.Owner, "P_Zurnal", IVarGet(AktServer, "tmst"), CCODE, this.oDCRODCIS.Value, "U", "M", "nv_nedopl",
					this.oDCNEDOPL.Value,
					__Usual._NIL,
					IVarGet(AktServer, "nedopl"));
			}
			BolaZmena = false;
		}
		return true;
	}


	/// <summary>
	/// The window passed on is the browser when oAktBrowser is a VO.Window, otherwise this window,
	/// together with PreradMedziVymozitelne as the callback.
	/// </summary>
	public virtual __Usual Užívateľ__11(params __Usual[] x) => oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, PreradMedziVymozitelne);	// the list's payer's rows, whom the register may have left since the list opened
	/// <summary>
	/// Moves the current row from nv_nedopl into nedopl by copying it with INSERT ... SELECT * and
	/// then deleting it, both keyed by tmst; it returns early when Val(G_ROK) is below 2014 or
	/// under G_IbaCitanie.
	/// </summary>
	private __Usual PreradMedziVymozitelne()
	{
		__Usual pTmst = Send(Server, "FIELDGET", FormFieldSymbols._tmst);
		string cVyroc = "";
		string cSel = "";
		string cTmstSel = "";
		string dDatStorno = "";
		string cDovodSel = "";

		if (Val(G_ROK) < 2014)
		{
			return this;
		}
		if (G_IbaCitanie)
		{
			return this;
		}

		cTmstSel = (string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
		dDatStorno = (string)Send(Server, "FIELDGET", FormFieldSymbols._datstorno);
		cDovodSel = (string)Send(Server, "FIELDGET", FormFieldSymbols._dovod);

		// The storno date and dovod must both be filled in, which the storno section opened by
		// btnstorno allows; otherwise only a notice is shown.
		if (!(!Empty(dDatStorno) && !Empty(cDovodSel)))
		{
			cVyroc = "Poznámka:K naplneniu položiek dátum a dôvod treba použiť tlačidlo pre storno (tlačidlo S vedľa sumy nedoplatku)";
			OZT("Upozornenie", "Dátum a dôvod prevodu musia byť vyplnené.\r\n\r\n" + cVyroc);
			return this;
		}

		if (!(bool)OznamOtazka("Chceš pokračovať ?", "Preradenie nevymožiteľného nedoplatku medzi vymožiteľné"))
		{
			return __Usual._NIL;
		}

		// SELECT * copies the columns by position, so nedopl must have the same columns in the
		// same order as nv_nedopl.
		cSel = "insert into nedopl select * from nv_nedopl where tmst='" + SqlText(cTmstSel) + "'";
		if (!(bool)Send(oShellOkno, "StmtExec", cSel))
		{
			Send(oShellOkno, "Rollback");
			return "";
		}

		// The delete runs only after a successful copy; either failure rolls back oShellOkno, so
		// the row does not end up removed from nv_nedopl without being copied.
		cSel = "delete from nv_nedopl where tmst='" + SqlText(cTmstSel) + "'";
		if (!(bool)Send(oShellOkno, "StmtExec", cSel))
		{
			Send(oShellOkno, "Rollback");
			return "";
		}
		// The move is journalled as kind "D"/"P", committed on the Owner, and followed by the
		// payer's amount recalculation and a reopen of the list.
		Send(oShellOkno, "P_Zurnal", pTmst, CCODE, G_RODCIS, "D", "P", "nv_nedopl", 0);

		Send(this.Owner, "Commit");

		Send(this.Owner, "AktualizujNedoplatok", G_RODCIS);
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	}


	/// <summary>
	/// Moves to the next row unless the current RECNO already equals RECCOUNT, in which case
	/// nothing happens.
	/// </summary>
	public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
	{
		if (IVarGet(ServerObject, "recno") == IVarGet(ServerObject, "RECCOUNT"))
		{
			return this;
		}
		Send(Server, "Skip");
		this.StavRiadok();
		if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		// In browse view the browser gets the focus back after the move.
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return this;
	}


	public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
	{
		// Goes to the first row, updates the caption, and refreshes the edit form when there is
		// one.
		Send(Server, "GoTop");
		this.StavRiadok();
		if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		return this;
	}


	public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
	{
		// Goes to the last row with the same caption and form refresh as Rôzne_Začiatok_súboru.
		Send(Server, "GoBottom");
		this.StavRiadok();
		if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		return this;
	}


	/// <summary>
	/// Passes an optional first argument on to F_Návrat together with this window.
	/// </summary>
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		__Usual pPocet = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		F_Návrat(pPocet, this);
		return this;
	}


	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		// Switches to the form view; MouseButtonDoubleClick toggles between this and Rôzne_Riadok.
		this.ViewAs(FormFieldSymbols._formview);
		return this;
	}


	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		// With G_DANZNEHN the oInfoKataster window is hidden before switching to the browse view.
		if (G_DANZNEHN)
		{
			Send(oInfoKataster, "hide");
		}
		this.ViewAs(FormFieldSymbols._browseview);
		return this;
	}


	public virtual __Usual Rôzne_Späť(params __Usual[] x)
	{
		// On RECNO 1 no step back is made; the caption and form are refreshed anyway.
		if (!(IVarGet(ServerObject, "RECNO") == 1))
		{
			Send(Server, "Skip", -1);
		}

		this.StavRiadok();
		if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return this;
	}


	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
	{
		// Rows of the G_DBUHRADY table are identified for the work journal by id and all others by
		// tmst; the name comparison ignores case.
		if (Lower((string)IVarGet(ServerObject, "name")) == Lower(G_DBUHRADY))
		{
			Send(oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(ServerObject, "id"));
		}
		else
		{
			Send(oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(ServerObject, "tmst"));
		}
		return __Usual._NIL;
	}

	public virtual __Usual Rôzne_Info(params __Usual[] x)
	{
		// The field passed on is the focused control's name (from EditFocusChange) in form view,
		// and the browser's current column name in browse view.
		InfoSQL(this, oShellOkno, __Usual._NIL, !((__Symbol)CurrentView == FormFieldSymbols._browseview) ? (__Usual)pFokusMenoDBFPrem : IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name"));
		return this;
	}


	public virtual __Usual _Tlač(params __Usual[] x)
	{
		// G_TLACOPRAVA is reset before printing through OpenTalmelorSQL with this window's
		// caption.
		G_TLACOPRAVA = false;
		Send(oHodinyOkno, "Info", "Tlač", "");
		TALMELOR.Functions.OpenTalmelorSQL(this.Caption, this);
		Send(oHodinyOkno, "Hide");
		return this;
	}


	public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
	{
		// The window is reopened for the current RODCIS only when F_Rôzne_Vyplň reports success.
		if ((bool)F_Rôzne_Vyplň(this))
		{
			POMOCNE.Functions.ReopenOkno(this, IVarGet(ServerObject, "RODCIS"));
		}
		return this;
	}


	public virtual __Usual _Index(params __Usual[] x)
	{
		bool lRetVal = (bool)POMOCNE.Functions._POMOCNE_Index(this.Caption, this);
		// The result of _POMOCNE_Index is inverted: true from it returns false here.
		return lRetVal ? false : true;
	}


	public virtual __Usual _Pokračuj(params __Usual[] x)
	{
		DialogUtils.Functions._Pokračuj(this);
		return this;
	}


	/// <summary>
	/// Sums one numeric field over the current selection and shows the total in a SumaDlg; the
	/// field is chosen the same way as in Rôzne_Info.
	/// </summary>
	public virtual __Usual _Suma(params __Usual[] x)
	{
		__Usual nSuma = 0;
		__Usual oP;
		SQLSelect oSuma;
		object oSumaDlg;
		string cSelect = "", cPodm = "";
		int nRecRRR;
		PodmSuma = "";
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			PodmSuma = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
		}
		else
		{
			if ((__Symbol)CurrentView == FormFieldSymbols._formview)
			{
				PodmSuma = pFokusMenoDBFPrem;
			}
		}
		oP = PodmSuma;
		// FIELDInfo type "N" is required, so a text or date field is refused with a notice.
		if (__Usual.__InexactNotEquals(Send(Server, "FIELDInfo", 2, PodmSuma), "N"))
		{
			OZT("Upozornenie", "Nenumerické pole");
			return __Usual._NIL;
		}
		else
		{
			// The total is computed in SQL against the server's table with the Owner's WHERE taken
			// from the server's SQLString, for example select PoplSuma = SUM(nedopl) from ...
			// where ....
			cSelect = "select PoplSuma = SUM(" + (string)oP + ") from ";
			cSelect = cSelect + (string)IVarGet(ServerObject, "NAME");
			cPodm = (string)Send(this.Owner, "ZistiWhere", IVarGet(ServerObject, "SQLString"));
			if (Len(cPodm) != 0)
			{
				cSelect = cSelect + " where " + cPodm;
			}
			Send(oHodinyOkno, "info", "Suma", oP);
			oSuma = new SQLSelect(cSelect, oSpojenie1);
			oSuma.Execute();
			Send(oHodinyOkno, "hide");

			if ((bool)ShowSelError_xide(false, false, oSuma))
			{
				// A NULL sum, as over no rows, leaves the total at 0.
				if (!IsNil(IVarGet(oSuma, "PoplSuma")))
				{
					nSuma = IVarGet(oSuma, "PoplSuma");
				}
			}
			else
			{
				// If the SQL fails, the rows are summed one by one on the server with
				// notifications suspended, and the saved RecNo is restored afterwards.
				nRecRRR = (int)IVarGet(ServerObject, "RecNo"); // garancie, ze se vratim na spravne recno
				Send(Server, "GoTop");
				Send(Server, "SuspendNotification");
				while (!(bool)IVarGet(ServerObject, "EOF"))
				{
					nSuma = nSuma + Send(Server, "GetData", oP);
					Send(Server, "Skip");
				}
				Send(Server, "GoTo", nRecRRR);
				Send(Server, "ResetNotification");
			}

			oSuma.Close();
			oSuma = null;
			oSumaDlg = new SumaDlg(this);
			Send(oSumaDlg, "SetText", nSuma);
			Send(oSumaDlg, "Show");
			this.StavRiadok();
		}
		return this;
	}


	/// <summary>
	/// In form view the focused control must be a data field, not one of the listed helper controls
	/// or a SINGLE_ control; browse view has no such check.
	/// </summary>
	public virtual __Usual _Hľadaj(params __Usual[] x)
	{
		bool lVypadok = (__Symbol)CurrentView == FormFieldSymbols._browseview;
		string cMamVSingle = "SINGLE_";
		__Array cPismena = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		if (!lVypadok)
		{
			if (AScanExact(cPismena, Upper(pFokusMenoDBFPrem)) > 0 || Upper(SubStr(pFokusMenoDBFPrem, 1, 7)) == cMamVSingle)
			{
				OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
				return __Usual._NIL;
			}
		}
		Send(Browser, "SetFocus");
		_Hladaj(this, Server);
		return this;
	}

	/// <summary>
	/// Same focus check as _Hľadaj, but here a wrong focus only warns and sets lViacere, which is
	/// passed to _POMOCNA_Filter.
	/// </summary>
	public virtual __Usual _Filter(params __Usual[] x)
	{
		bool lVypadok = (__Symbol)CurrentView == FormFieldSymbols._browseview;
		string cMamVSingle = "SINGLE_";
		__Array cPismena = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		bool lViacere = false;
		if (!lVypadok)
		{
			if (AScanExact(cPismena, Upper(pFokusMenoDBFPrem)) > 0 || Upper(SubStr(pFokusMenoDBFPrem, 1, 7)) == cMamVSingle)
			{
				OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
				lViacere = true;
			}
		}
		Send(Browser, "SetFocus");
		if ((bool)POMOCNE.Functions._POMOCNA_Filter(this.Caption, __Usual._NIL, lViacere, this))
		{
			// A successful filter closes an open oVymerOkno; InfoDokladyListview is refreshed for
			// G_RODCIS in every case.
			if (oVymerOkno != null)
			{
				Send(oVymerOkno, "EndWindow", true);
				oVymerOkno = null;
			}
		}
		InfoDokladyListview(G_RODCIS);
		return __Usual._NIL;
	}

	public virtual __Usual HelpPreOkno(params __Usual[] x)
	{
		string cRet = "";
		// The help text is the name in G_FORMAT[0] followed by two line breaks, shown in a new
		// InfoPanel that is kept in the global oInfoPanel.
		cRet = (string)G_FORMAT[0] + "\r\n" + "\r\n";
		oInfoPanel = new InfoPanel(oShellOkno);
		Send(oInfoPanel, "napln", "Help", cRet);
		Send(oInfoPanel, "show");
		return this;
	}

	/// <summary>
	/// Rewrites a window's caption with the position of its server; it defaults to this window, and
	/// _Dopredu passes the browser.
	/// </summary>
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		__Usual ppointer = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual cCaption;
		__Usual nPos, nPos1;
		object oPointer;
		object oPointerServer;
		if (IsNil(ppointer))
		{
			ppointer = this;
		}
		oPointer = __Usual.ToObject(ppointer);
		// Only the "[...]" part of the caption is kept, so repeated calls don't pile up:
		// "[Nedoplatok-oprava]  Veta:3/10" becomes "[Nedoplatok-oprava]  Veta:4/10" after a move.
		// A caption without both brackets only gives a warning.
		nPos = At("[", (string)IVarGet(oPointer, "Caption"));
		nPos1 = At("]", (string)IVarGet(oPointer, "Caption"));
		if (nPos == 0 || nPos1 == 0)
		{
			Send(oShellOkno, "WarningMessage", "StavRiadok", IVarGet(oPointer, "Caption") + "-caption nemá tvar [...]");
		}
		else
		{
			oPointerServer = __Usual.ToObject(IVarGet(oPointer, "server"));
			cCaption = SubStr(IVarGet(oPointer, "Caption"), nPos, nPos1 - nPos + 1);
			cCaption = cCaption + "  Veta:" + AllTrim(Str(IVarGet(oPointerServer, "RecNo"), 6));
			cCaption = cCaption + "/";
			cCaption = cCaption + AllTrim(Str(IVarGet(oPointerServer, "RecCount"), 6));
			// The active filter and SQL_BYORDER are appended when they are not empty.
			if (Len(UnicavoFilter) != 0)
			{
				cCaption = cCaption + " Filter:" + UnicavoFilter;
			}
			if (Len(SQL_BYORDER) != 0)
			{
				cCaption = cCaption + " Index:" + SQL_BYORDER;
			}
			IVarPut(oPointer, "Caption", cCaption);
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Records the name of the control that just got the focus in pFokusMenoDBFPrem, which _Suma,
	/// _Hľadaj, _Filter and Rôzne_Info read in form view.
	/// </summary>
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		__Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		base.EditFocusChange(oEditFocusChangeEvent);
		if ((bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			pFokusMenoDBFPrem = (string)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
		}
		return __Usual._NIL;
	}


	/// <summary>
	/// A double click toggles between form view and browse view.
	/// </summary>
	public override __Usual MouseButtonDoubleClick(params __Usual[] x)
	{
		if (!((__Symbol)CurrentView == FormFieldSymbols._browseview))
		{
			this.Rôzne_Riadok();
		}
		else
		{
			this.Rôzne_Obraz();
		}
		return this;
	}
}
