/*
 * Drives a data-bound record window. A block of properties maps named values to fields of the
 * window's server, and protected fields hold the columns and controls. Three menu handlers move
 * through records or delete one. Navigation uses the server held by oAktBrowser: it saves pending
 * edits with UpdHrob when BolaZmena is set, then refills the form with NaplnHrob and updates the
 * status with StavRiadok. Deletion works on the window's own Server: it removes the current row by
 * its tmst value, writes a journal entry through the owner, commits, and then closes the window or
 * reopens it on the neighbouring row.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static Global.Functions;


public partial class W_Hroby : DataWindow
{

#region DBServer



	/// <summary>
	/// Each property in this region follows one pattern: the getter returns FIELDGET and the setter
	/// calls FIELDPUT with a symbol from ControlSymbols, so the value lives in the data window's
	/// field access rather than in a backing field.
	/// </summary>
	public virtual __Usual a_rok
	{
		get
		{
			return FIELDGET(ControlSymbols._a_rok);
		}
		set
		{
			FIELDPUT(ControlSymbols._a_rok, value);
		}
	}

	public virtual __Usual c_hrobu
	{
		get
		{
			return FIELDGET(ControlSymbols._c_hrobu);
		}
		set
		{
			FIELDPUT(ControlSymbols._c_hrobu, value);
		}
	}

	public virtual __Usual cintorin
	{
		get
		{
			return FIELDGET(ControlSymbols._cintorin);
		}
		set
		{
			FIELDPUT(ControlSymbols._cintorin, value);
		}
	}

	public virtual __Usual datnar1
	{
		get
		{
			return FIELDGET(ControlSymbols._datnar1);
		}
		set
		{
			FIELDPUT(ControlSymbols._datnar1, value);
		}
	}

	public virtual __Usual DATSPLAT
	{
		get
		{
			return FIELDGET(ControlSymbols._datsplat);
		}
		set
		{
			FIELDPUT(ControlSymbols._datsplat, value);
		}
	}

	public virtual __Usual datuloz1
	{
		get
		{
			return FIELDGET(ControlSymbols._datuloz1);
		}
		set
		{
			FIELDPUT(ControlSymbols._datuloz1, value);
		}
	}

	public virtual __Usual datumdo
	{
		get
		{
			return FIELDGET(ControlSymbols._datumdo);
		}
		set
		{
			FIELDPUT(ControlSymbols._datumdo, value);
		}
	}

	public virtual __Usual datumod
	{
		get
		{
			return FIELDGET(ControlSymbols._datumod);
		}
		set
		{
			FIELDPUT(ControlSymbols._datumod, value);
		}
	}

	public virtual __Usual datuzatvor
	{
		get
		{
			return FIELDGET(ControlSymbols._datuzatvor);
		}
		set
		{
			FIELDPUT(ControlSymbols._datuzatvor, value);
		}
	}

	public virtual __Usual datvypoved
	{
		get
		{
			return FIELDGET(ControlSymbols._datvypoved);
		}
		set
		{
			FIELDPUT(ControlSymbols._datvypoved, value);
		}
	}

	public virtual __Usual DATVYST
	{
		get
		{
			return FIELDGET(ControlSymbols._datvyst);
		}
		set
		{
			FIELDPUT(ControlSymbols._datvyst, value);
		}
	}

	public virtual __Usual datzosn1
	{
		get
		{
			return FIELDGET(ControlSymbols._datzosn1);
		}
		set
		{
			FIELDPUT(ControlSymbols._datzosn1, value);
		}
	}

	public virtual __Usual eP_DAN
	{
		get
		{
			return FIELDGET(ControlSymbols._ep_dan);
		}
		set
		{
			FIELDPUT(ControlSymbols._ep_dan, value);
		}
	}

	public virtual __Usual espolu
	{
		get
		{
			return FIELDGET(ControlSymbols._espolu);
		}
		set
		{
			FIELDPUT(ControlSymbols._espolu, value);
		}
	}

	public virtual __Usual euhrp_dan
	{
		get
		{
			return FIELDGET(ControlSymbols._euhrp_dan);
		}
		set
		{
			FIELDPUT(ControlSymbols._euhrp_dan, value);
		}
	}

	public virtual __Usual Choroba
	{
		get
		{
			return FIELDGET(ControlSymbols._choroba);
		}
		set
		{
			FIELDPUT(ControlSymbols._choroba, value);
		}
	}

	public virtual __Usual jedcena
	{
		get
		{
			return FIELDGET(ControlSymbols._jedcena);
		}
		set
		{
			FIELDPUT(ControlSymbols._jedcena, value);
		}
	}

	public virtual __Usual KS
	{
		get
		{
			return FIELDGET(ControlSymbols._ks);
		}
		set
		{
			FIELDPUT(ControlSymbols._ks, value);
		}
	}

	public virtual __Usual meno1
	{
		get
		{
			return FIELDGET(ControlSymbols._meno1);
		}
		set
		{
			FIELDPUT(ControlSymbols._meno1, value);
		}
	}

	public virtual __Usual miestoNar
	{
		get
		{
			return FIELDGET(ControlSymbols._miestonar);
		}
		set
		{
			FIELDPUT(ControlSymbols._miestonar, value);
		}
	}

	public virtual __Usual MiestoZosn
	{
		get
		{
			return FIELDGET(ControlSymbols._miestozosn);
		}
		set
		{
			FIELDPUT(ControlSymbols._miestozosn, value);
		}
	}

	public virtual __Usual P_DAN
	{
		get
		{
			return FIELDGET(ControlSymbols._p_dan);
		}
		set
		{
			FIELDPUT(ControlSymbols._p_dan, value);
		}
	}

	public virtual __Usual Pokuty
	{
		get
		{
			return FIELDGET(ControlSymbols._pokuty);
		}
		set
		{
			FIELDPUT(ControlSymbols._pokuty, value);
		}
	}

	public virtual __Usual POZN
	{
		get
		{
			return FIELDGET(ControlSymbols._pozn);
		}
		set
		{
			FIELDPUT(ControlSymbols._pozn, value);
		}
	}

	public virtual __Usual Prav
	{
		get
		{
			return FIELDGET(ControlSymbols._prav);
		}
		set
		{
			FIELDPUT(ControlSymbols._prav, value);
		}
	}

	public virtual __Usual priezv1
	{
		get
		{
			return FIELDGET(ControlSymbols._priezv1);
		}
		set
		{
			FIELDPUT(ControlSymbols._priezv1, value);
		}
	}

	public virtual __Usual PRIEZVISKO
	{
		get
		{
			return FIELDGET(ControlSymbols._priezvisko);
		}
		set
		{
			FIELDPUT(ControlSymbols._priezvisko, value);
		}
	}

	public virtual __Usual rad
	{
		get
		{
			return FIELDGET(ControlSymbols._rad);
		}
		set
		{
			FIELDPUT(ControlSymbols._rad, value);
		}
	}

	public virtual __Usual rc
	{
		get
		{
			return FIELDGET(ControlSymbols._rc);
		}
		set
		{
			FIELDPUT(ControlSymbols._rc, value);
		}
	}

	public virtual __Usual RODCIS
	{
		get
		{
			return FIELDGET(ControlSymbols._rodcis);
		}
		set
		{
			FIELDPUT(ControlSymbols._rodcis, value);
		}
	}

	public virtual __Usual RODCIS1
	{
		get
		{
			return FIELDGET(ControlSymbols._rodcis1);
		}
		set
		{
			FIELDPUT(ControlSymbols._rodcis1, value);
		}
	}

	public virtual __Usual rodena1
	{
		get
		{
			return FIELDGET(ControlSymbols._rodena1);
		}
		set
		{
			FIELDPUT(ControlSymbols._rodena1, value);
		}
	}

	public virtual __Usual rokov
	{
		get
		{
			return FIELDGET(ControlSymbols._rokov);
		}
		set
		{
			FIELDPUT(ControlSymbols._rokov, value);
		}
	}

	public virtual __Usual rozloha
	{
		get
		{
			return FIELDGET(ControlSymbols._rozloha);
		}
		set
		{
			FIELDPUT(ControlSymbols._rozloha, value);
		}
	}

	public virtual __Usual spec_hrobu
	{
		get
		{
			return FIELDGET(ControlSymbols._spec_hrobu);
		}
		set
		{
			FIELDPUT(ControlSymbols._spec_hrobu, value);
		}
	}

	public virtual __Usual spolu
	{
		get
		{
			return FIELDGET(ControlSymbols._spolu);
		}
		set
		{
			FIELDPUT(ControlSymbols._spolu, value);
		}
	}

	public virtual __Usual strana1
	{
		get
		{
			return FIELDGET(ControlSymbols._strana1);
		}
		set
		{
			FIELDPUT(ControlSymbols._strana1, value);
		}
	}

	/// <summary>
	/// Unlike the other properties, this name differs from its symbol: Timestamp reads and writes
	/// the tmst field, which is the value the delete handler uses to pick the row.
	/// </summary>
	public virtual __Usual Timestamp
	{
		get
		{
			return FIELDGET(ControlSymbols._tmst);
		}
		set
		{
			FIELDPUT(ControlSymbols._tmst, value);
		}
	}

	public virtual __Usual tmstUprav
	{
		get
		{
			return FIELDGET(ControlSymbols._tmstuprav);
		}
		set
		{
			FIELDPUT(ControlSymbols._tmstuprav, value);
		}
	}

	public virtual __Usual uhrp_dan
	{
		get
		{
			return FIELDGET(ControlSymbols._uhrp_dan);
		}
		set
		{
			FIELDPUT(ControlSymbols._uhrp_dan, value);
		}
	}

	public virtual __Usual uhrpok
	{
		get
		{
			return FIELDGET(ControlSymbols._uhrpok);
		}
		set
		{
			FIELDPUT(ControlSymbols._uhrpok, value);
		}
	}

	public virtual __Usual zvysp_dan
	{
		get
		{
			return FIELDGET(ControlSymbols._zvysp_dan);
		}
		set
		{
			FIELDPUT(ControlSymbols._zvysp_dan, value);
		}
	}

	public virtual __Usual zvyspok
	{
		get
		{
			return FIELDGET(ControlSymbols._zvyspok);
		}
		set
		{
			FIELDPUT(ControlSymbols._zvyspok, value);
		}
	}



#endregion

#region DataFields
/// <summary>
/// Column objects for some of the fields; only a subset of the properties above has a matching
/// column here.
/// </summary>
protected DataColumn oDBRODCIS;
protected DataColumn oDBPRIEZVISKO;
protected DataColumn oDBc_hrobu;
protected DataColumn oDBjedcena;
protected DataColumn oDBrokov;
protected DataColumn oDBP_DAN;
protected DataColumn oDBuhrp_dan;
protected DataColumn oDBspolu;
protected DataColumn oDBcintorin;
protected DataColumn oDBPOZN;
protected DataColumn oDBeP_DAN;
protected DataColumn oDBeuhrp_dan;
protected DataColumn oDBespolu;
#endregion

#region Controls
	/// <summary>
	/// Control references, with an oDC prefix for edits, texts and boxes and an oCC prefix for push
	/// buttons; most edits share their names with the properties above.
	/// </summary>
	protected FixedText oDCSC_UBYTKAP;
protected FixedText oDCSC_SADZBA;
  protected FixedText oDCSC_OD1;
protected FixedText oDCSC_DO1;
protected FixedText oDCSC_POZN;
 protected SingleLineEdit oDCRODCIS;
protected SingleLineEdit oDCRODCIS1;
  protected CheckBox oDCPrav;
protected SingleLineEdit oDCPRIEZVISKO;
protected SingleLineEdit oDCKS;
protected SingleLineEdit oDCc_hrobu;
protected SingleLineEdit oDCrad;
protected SingleLineEdit oDCcintorin;
protected ComboBox oDCspec_hrobu;
  protected SingleLineEdit oDCrozloha;
protected SingleLineEdit oDCP_DAN;
protected SingleLineEdit oDCuhrp_dan;
protected SingleLineEdit oDCspolu;
protected SingleLineEdit oDCdatumod;


protected SingleLineEdit oDCrokov;
protected SingleLineEdit oDCdatumdo;


  protected SingleLineEdit oDCjedcena;
protected SingleLineEdit oDCdatuzatvor;
protected SingleLineEdit oDCdatvypoved;
protected SingleLineEdit oDCa_rok;
protected SingleLineEdit oDCDATVYST;
protected SingleLineEdit oDCDATSPLAT;
protected GroupBox oDCGroupBox1;
protected GroupBox oDCGroupBox2;

protected GroupBox oDCGroupBox4;
protected FixedText oDCFixedText9;
protected FixedText oDCFixedText10;
protected FixedText oDCFixedText11;
protected FixedText oDCFixedText12;
protected FixedText oDCFixedText13;
protected FixedText oDCFixedText14;
protected SingleLineEdit oDCrc;
protected SingleLineEdit oDCpriezv1;
protected SingleLineEdit oDCmeno1;
protected SingleLineEdit oDCrodena1;
protected SingleLineEdit oDCdatnar1;
protected SingleLineEdit oDCmiestoNar;
protected SingleLineEdit oDCdatzosn1;
protected SingleLineEdit oDCMiestoZosn;
protected SingleLineEdit oDCdatuloz1;
  protected SingleLineEdit oDCChoroba;
protected SingleLineEdit oDCstrana1;
protected PushButton oCCbtnPridat;
protected GroupBox oDCGroupBox3;
  protected FixedText oDCSC_RODCIS2;
protected FixedText oDCSC_RODCIS1;
protected GroupBox oDCGroupBox5;
protected FixedText oDCSC_RODCIS3;
protected FixedText oDCSC_SALDO1;
protected SingleLineEdit oDCzvyspok;
protected SingleLineEdit oDCzvysp_dan;
  protected FixedText oDCFixedText27;
protected SingleLineEdit oDCuhrpok;
protected SingleLineEdit oDCPokuty;
protected FixedText oDCcelkom;
protected GroupBox oDCGroupBox6;
protected GroupBox oDCGroupBox7;
protected SingleLineEdit oDCPOZN;
protected FixedText oDCFixedText15;
protected ListView oDCZoznamView;
protected SingleLineEdit oDCtmst;

protected PushButton oCCbtnNuluj;
protected PushButton oCCbtnUpravit;
protected PushButton oCCbtnVymazat;
protected PushButton oCCbtnOK;
protected PushButton oCCbtnOpustit;
protected FixedText oDCFixedTextpriezv;
protected FixedText oDCFixedTextmeno;
protected FixedText oDCFixedTextrodena;
protected FixedText oDCFixedTextdatnar;
protected FixedText oDCFixedTextdatzosn;


  protected SingleLineEdit oDCtmstUprav;
protected FixedText oDCFixedTextdatuloz;
protected FixedText oDCTextRad1;
  protected FixedText oDCtxtMiestoNar;
protected FixedText oDCtxtMiestoZosn;
protected FixedText oDCtxtRC;
protected FixedText oDCFixedTextstr;
protected FixedText oDCtxtChoroba;
protected FixedText oDCtxtuzat;
protected FixedText oDCtxtuzat1;

protected PushButton oCCbtnFilter;
 protected FixedText oDCtxteur;
protected SingleLineEdit oDCespolu;
 protected SingleLineEdit oDCeuhrp_dan;
protected SingleLineEdit oDCeP_DAN;
#endregion

/// <summary>
/// Browser whose "server" member the navigation handlers read; it is typed object, so every access
/// is resolved by name at run time through IVarGet and Send.
/// </summary>
protected object oAktBrowser;
/// <summary>
/// When true, navigation writes the form back with UpdHrob before leaving the current record.
/// </summary>
protected bool BolaZmena;

// MB_YESNO | MB_ICONQUESTION
private const int YesNoQuestionBox = 36;
// IDYES
private const int ReplyYes = 6;

/// <summary>
/// Moves to the next record. The guard compares RECNO with RECCOUNT, so on record 7 of 7 nothing
/// happens and NIL is returned, while on record 3 of 7 the server skips to record 4.
/// </summary>
public virtual __Usual _Dopredu(params __Usual[] _ExParameters)
{
	if (IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO") != IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECCOUNT"))
	{
  Send(oHodinyOkno, "Info", "     >>", " ");
// UpdHrob runs before the skip so that it saves while the server still sits on the record that was
// edited.
if (BolaZmena)
{
	this.UpdHrob();
	Send(this.Menu, "DisableItem", 14181);
}
  Send(IVarGet(oAktBrowser, "server"), "skip");
  Send(oHodinyOkno, "hide");
	// After the skip and hiding the info window, the form is refilled from the new current record
	// and the status line is updated from the browser.
	this.NaplnHrob();
	this.StavRiadok(oAktBrowser);
	}
	return __Usual._NIL;
}

/// <summary>
/// Moves to the previous record by skipping -1, with the same save, skip, refill and status order
/// as _Dopredu.
/// </summary>
public virtual __Usual _Späť(params __Usual[] _ExParameters)
{
	// Runs whenever RECCOUNT differs from 1; with exactly one record the handler returns NIL at
	// once without touching the server.
	if (IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECCOUNT") != 1)
	{
  Send(oHodinyOkno, "Info", "     <<", " ");
if (BolaZmena)
{
	this.UpdHrob();
	Send(this.Menu, "DisableItem", 14182);
}
    Send(IVarGet(oAktBrowser, "server"), "skip", -1);
  Send(oHodinyOkno, "hide");
    this.NaplnHrob();
	this.StavRiadok(oAktBrowser);
	}
	return __Usual._NIL;
}

/// <summary>
/// Deletes the current record of Server after a yes/no prompt. Returns NIL when the prompt is
/// declined, when the statement fails, or when the last row was removed; otherwise it returns this
/// after reopening the window.
/// </summary>
public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] _ExParameters)
{
 // Record number, rodcis, p_dan and count are read before the prompt, so they describe the row
 // that was current when the handler started.
 __Usual recvymaz = IVarGet(__Usual.ToObject(Server), "RECNO");
 string sqlvymaz = "";
 __Usual rodcisvymaz = IVarGet(__Usual.ToObject(Server), "rodcis");
 __Usual dajz = IVarGet(__Usual.ToObject(Server), "p_dan");
 string tmstvymaz = "";
 string rck = "";
 __Usual reccount = IVarGet(__Usual.ToObject(Server), "reccount");
 TextBox oBox = new TextBox(this.Owner, "Vymazanie", "Skutočne chceš vymazať?");
 oBox.Type = YesNoQuestionBox;
 if (oBox.Show() != ReplyYes)
 {
  return __Usual._NIL;
 }
      Send(oHodinyOkno, "Info", "hroby", "Vymazanie vety");
   tmstvymaz = (string)IVarGet(__Usual.ToObject(Server), "tmst");

  // Picks the row to reopen on. For record 5 of 5 there is no next row, so rck is the literal
  // "EOF". For record 2 of 5 the server steps to record 3, takes its tmst and steps back, so the
  // delete still targets record 2.
  if (recvymaz == reccount)
  {
rck = "EOF";
  }
else
{
    Send(Server, "skip");
  if (!(bool)IVarGet(__Usual.ToObject(Server), "EOF"))
  {
  rck = (string)IVarGet(__Usual.ToObject(Server), "tmst");
Send(Server, "skip", -1);
  }
}
// The row is matched by its tmst string, with single quotes doubled so that a value like a'b
// becomes a''b inside the literal. The table name comes from the first element of G_FORMAT.
sqlvymaz = (string)("delete from " + G_FORMAT[0] + " where tmst='" + (tmstvymaz ?? "").Replace("'", "''") + "'");
  // If StmtExec reports failure, the owner rolls back and the handler returns without a journal
  // entry or a commit.
  if (!(bool)Send(this.Owner, "StmtExec", sqlvymaz))
  {
  Send(this.Owner, "Rollback");
  return __Usual._NIL;
  }
  else
  {
// Only the local copy of the count is lowered. With 1 record before the delete it reaches 0, and
// the window is closed with _Návrat(-1).
reccount = reccount - 1;
// The journal call receives the deleted tmst together with the rodcis and p_dan captured at the
// start, and it runs before Commit.
Send(this.Owner, "P_Zurnal", tmstvymaz, CCODE, rodcisvymaz, "V", "M", "hroby", 0, __Usual._NIL, dajz);  //logovanie zmien
   Send(this.Owner, "Commit");

  if (reccount == 0)
  {
   Send(oHodinyOkno, "hide");
this._Návrat(-1);
 return __Usual._NIL;
  }
  else
  {
Send(oHodinyOkno, "hide");
 // The window is reopened through SP4_ReOpenPoplatokOkno with rck, which is either the next row's
 // tmst or "EOF", and with this passed as the last argument.
 UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL,
rck, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
 return this;
  }
  }
}
}
