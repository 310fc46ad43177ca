public partial class JpdfDetailWindow : VO.DataWindow
{
	protected VO.DataColumn oDBRODCIS;
	protected VO.DataColumn oDBPRIEZVISKO;
	protected VO.DataColumn oDBRozhodnutie;
	protected VO.DataColumn oDBDat_jpd;
	protected VO.DataColumn oDBZaklCislo;
	protected VO.DataColumn oDBPravoplatnost;
	protected VO.DataColumn oDBdavkaspolu;
	protected VO.DataColumn oDBdavkaHot;
	protected VO.DataColumn oDBdavkaUcet;
	protected VO.DataColumn oDBdavkaTovar;
	protected VO.DataColumn oDBdavkaStravovanie;
	protected VO.DataColumn oDBdavkaNajom;
	protected VO.DataColumn oDBdavkaIne;
	protected VO.DataColumn oDBuhrp_dan;
	protected VO.DataColumn oDBspolu;
	/// <summary>
	/// NaplnJPDFV loads these edits from a server row, PrepocetDane recomputes the totals among
	/// them and UpdJPDFV writes them back. A field added here must be handled in all three.
	/// </summary>
	protected VO.SingleLineEdit oDCRODCIS;
	protected VO.SingleLineEdit oDCRODCIS1;
	protected VO.SingleLineEdit oDCPRIEZVISKO;
	protected VO.SingleLineEdit oDCKs;
	protected VO.CheckBox oDCprav;
	protected VO.ComboBox oDCzamestnanie;
	protected VO.ComboBox oDCstav;
	protected VO.SingleLineEdit oDCDat_jpd;
	protected VO.SingleLineEdit oDCRozhodnutie;
	protected VO.SingleLineEdit oDCZaklCislo;
	protected VO.SingleLineEdit oDCPravoplatnost;
	protected VO.SingleLineEdit oDCPocetOsob;
	protected VO.SingleLineEdit oDCztohodeti;
	protected VO.ComboBox oDCvybavuje;
	protected VO.ComboBox oDCspecifikacia;
	protected VO.SingleLineEdit oDCdavkaHot;
	protected VO.SingleLineEdit oDCdavkaUcet;
	protected VO.SingleLineEdit oDCdavkaTovar;
	protected VO.SingleLineEdit oDCdavkaStravovanie;
	protected VO.SingleLineEdit oDCdavkaNajom;
	protected VO.SingleLineEdit oDCdavkaIne;
	protected VO.SingleLineEdit oDCpokuty;
	protected VO.SingleLineEdit oDCdavkaspolu;
	protected VO.SingleLineEdit oDCpozn;
	protected VO.SingleLineEdit oDCuhrp_dan;
	protected VO.SingleLineEdit oDCspolu;
	protected VO.SingleLineEdit oDCzvysp_dan;
	protected VO.SingleLineEdit oDCuhrpok;
	protected VO.SingleLineEdit oDCzvyspok;
	protected VO.FixedText oDCFixedText26;
	protected VO.FixedText oDCSC_NAZOV1;
	protected VO.FixedText oDCSC_RODCIS1;
	protected VO.GroupBox oDCGroupBox16;
	protected VO.FixedText oDCtxtrozhodnutie;
	protected VO.FixedText oDCtxtpozn;
	protected VO.FixedText oDCtxtDatvystav;
	protected VO.FixedText oDCtxtdavka;
	protected VO.FixedText oDCtxtuhr;
	protected VO.FixedText oDCtxtsaldo;
	protected VO.SingleLineEdit oDCp_dan;
	protected VO.SingleLineEdit oDCfree2;
	protected VO.SingleLineEdit oDCfree1;
	protected VO.FixedText oDCFixedText9;
	protected VO.FixedText oDCFixedText10;
	protected VO.FixedText oDCFixedText11;
	protected VO.FixedText oDCFixedText12;
	protected VO.FixedText oDCFixedText13;
	protected VO.FixedText oDCFixedText14;
	protected VO.FixedText oDCFixedText15;
	protected VO.FixedText oDCFixedText16;
	protected VO.FixedText oDCFixedText17;
	protected VO.FixedText oDCFixedText18;
	protected VO.FixedText oDCFixedText19;
	protected VO.FixedText oDCFixedText20;
	protected VO.FixedText oDCFixedText21;
	protected VO.FixedText oDCFixedText22;
	protected VO.GroupBox oDCGroupBox2;
	protected VO.GroupBox oDCGroupBox3;
	protected VO.FixedText oDCFixedText23;
	/// <summary>
	/// The list whose server the commands use. It is this window when opened as a list, or the list
	/// passed as uExtra when this is an edit form (set in PostInit). Many methods compare it with
	/// this to tell the two roles apart.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// NaplnJPDFV sets it from the loaded row's tmst each time it fills the form.
	/// </summary>
	protected XSharp.__Usual P_TmstFormy;	// the row the edit form shows (its fill): its OK writes it, wherever the list stands since
	/// <summary>
	/// Set by PreValidate in the edit form. While true, the step commands write the form before
	/// moving, Opustiť asks before discarding, and UpdJPDFV journals a changed p_dan. UpdJPDFV
	/// clears it after a successful write.
	/// </summary>
	protected bool BolaZmena;

	/// <summary>
	/// Standard Windows message box values: a Yes/No box with a question icon, and the result
	/// returned when Yes is pressed.
	/// </summary>
	private const int MB_YESNO = 4;
	private const int MB_ICONQUESTION = 32;
	private const int IDYES = 6;

	/// <summary>
	/// Wraps any object into a __Usual for the late-bound Send, IVarGet and IVarPut calls used
	/// throughout.
	/// </summary>
	private static XSharp.__Usual AsUsual(object value)
	{
		return new XSharp.__Usual(value);
	}

	/// <summary>
	/// Trims the text and doubles each single quote so it can sit between the quotes the caller
	/// adds: "O'Hara " gives "O''Hara". A null trim result is passed on as null.
	/// </summary>
	private static string SqlText(XSharp.__Usual value)
	{
		string text = XSharp.Core.Functions.AllTrim((string)value);
		return text == null ? text : text.Replace("'", "''");
	}

	/// <summary>
	/// Formats the value with two decimals in the given width, trims it and turns a decimal comma
	/// into a dot. Width counts sign, digits, point and decimals, so width 8 holds up to 99999.99,
	/// and 12.5 gives "12.50".
	/// </summary>
	private static string SqlNumber(XSharp.__Usual value, int length)
	{
		return XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(value, length, 2)), ",", ".");
	}

	/// <summary>
	/// Each of these properties binds one form field to the server column named by its FormSymbols
	/// symbol through FIELDGET and FIELDPUT. They give the data window its field bindings.
	/// </summary>
	virtual public XSharp.__Usual Dat_jpd
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._dat_jpd);
		}
		set
		{
			FIELDPUT(FormSymbols._dat_jpd, value);
		}
	}
	virtual public XSharp.__Usual davkaHot
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkahot);
		}
		set
		{
			FIELDPUT(FormSymbols._davkahot, value);
		}
	}
	virtual public XSharp.__Usual davkaIne
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkaine);
		}
		set
		{
			FIELDPUT(FormSymbols._davkaine, value);
		}
	}
	virtual public XSharp.__Usual davkaNajom
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkanajom);
		}
		set
		{
			FIELDPUT(FormSymbols._davkanajom, value);
		}
	}
	virtual public XSharp.__Usual davkaspolu
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkaspolu);
		}
		set
		{
			FIELDPUT(FormSymbols._davkaspolu, value);
		}
	}
	virtual public XSharp.__Usual davkaStravovanie
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkastravovanie);
		}
		set
		{
			FIELDPUT(FormSymbols._davkastravovanie, value);
		}
	}
	virtual public XSharp.__Usual davkaTovar
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkatovar);
		}
		set
		{
			FIELDPUT(FormSymbols._davkatovar, value);
		}
	}
	virtual public XSharp.__Usual davkaUcet
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._davkaucet);
		}
		set
		{
			FIELDPUT(FormSymbols._davkaucet, value);
		}
	}
	virtual public XSharp.__Usual free1
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._free1);
		}
		set
		{
			FIELDPUT(FormSymbols._free1, value);
		}
	}
	virtual public XSharp.__Usual free2
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._free2);
		}
		set
		{
			FIELDPUT(FormSymbols._free2, value);
		}
	}
	virtual public XSharp.__Usual Ks
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._ks);
		}
		set
		{
			FIELDPUT(FormSymbols._ks, value);
		}
	}
	virtual public XSharp.__Usual p_dan
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._p_dan);
		}
		set
		{
			FIELDPUT(FormSymbols._p_dan, value);
		}
	}
	virtual public XSharp.__Usual PocetOsob
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._pocetosob);
		}
		set
		{
			FIELDPUT(FormSymbols._pocetosob, value);
		}
	}
	virtual public XSharp.__Usual pokuty
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._pokuty);
		}
		set
		{
			FIELDPUT(FormSymbols._pokuty, value);
		}
	}
	virtual public XSharp.__Usual pozn
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._pozn);
		}
		set
		{
			FIELDPUT(FormSymbols._pozn, value);
		}
	}
	virtual public XSharp.__Usual prav
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._prav);
		}
		set
		{
			FIELDPUT(FormSymbols._prav, value);
		}
	}
	virtual public XSharp.__Usual Pravoplatnost
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._pravoplatnost);
		}
		set
		{
			FIELDPUT(FormSymbols._pravoplatnost, value);
		}
	}
	virtual public XSharp.__Usual PRIEZVISKO
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._priezvisko);
		}
		set
		{
			FIELDPUT(FormSymbols._priezvisko, value);
		}
	}
	virtual public XSharp.__Usual RODCIS
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._rodcis);
		}
		set
		{
			FIELDPUT(FormSymbols._rodcis, value);
		}
	}
	virtual public XSharp.__Usual RODCIS1
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._rodcis1);
		}
		set
		{
			FIELDPUT(FormSymbols._rodcis1, value);
		}
	}
	virtual public XSharp.__Usual Rozhodnutie
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._rozhodnutie);
		}
		set
		{
			FIELDPUT(FormSymbols._rozhodnutie, value);
		}
	}
	virtual public XSharp.__Usual specifikacia
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._specifikacia);
		}
		set
		{
			FIELDPUT(FormSymbols._specifikacia, value);
		}
	}
	virtual public XSharp.__Usual spolu
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._spolu);
		}
		set
		{
			FIELDPUT(FormSymbols._spolu, value);
		}
	}
	virtual public XSharp.__Usual stav
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._stav);
		}
		set
		{
			FIELDPUT(FormSymbols._stav, value);
		}
	}
	virtual public XSharp.__Usual uhrp_dan
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._uhrp_dan);
		}
		set
		{
			FIELDPUT(FormSymbols._uhrp_dan, value);
		}
	}
	virtual public XSharp.__Usual uhrpok
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._uhrpok);
		}
		set
		{
			FIELDPUT(FormSymbols._uhrpok, value);
		}
	}
	virtual public XSharp.__Usual vybavuje
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._vybavuje);
		}
		set
		{
			FIELDPUT(FormSymbols._vybavuje, value);
		}
	}
	virtual public XSharp.__Usual ZaklCislo
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._zaklcislo);
		}
		set
		{
			FIELDPUT(FormSymbols._zaklcislo, value);
		}
	}
	virtual public XSharp.__Usual zamestnanie
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._zamestnanie);
		}
		set
		{
			FIELDPUT(FormSymbols._zamestnanie, value);
		}
	}
	virtual public XSharp.__Usual ztohodeti
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._ztohodeti);
		}
		set
		{
			FIELDPUT(FormSymbols._ztohodeti, value);
		}
	}
	virtual public XSharp.__Usual zvysp_dan
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._zvysp_dan);
		}
		set
		{
			FIELDPUT(FormSymbols._zvysp_dan, value);
		}
	}
	virtual public XSharp.__Usual zvyspok
	{
		get
		{
			return (XSharp.__Usual)FIELDGET(FormSymbols._zvyspok);
		}
		set
		{
			FIELDPUT(FormSymbols._zvyspok, value);
		}
	}

	/// <summary>
	/// Steps the edit form forward over oAktBrowser's server and does nothing on the last row
	/// (RECNO equal to RECCOUNT). Pending edits are written before the skip, because UpdJPDFV
	/// without an argument targets the list's current row by its tmst. The form is then refilled
	/// from the new row and the list's caption status is rebuilt.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Dopredu(params XSharp.__Usual[] x)
	{
		object server = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"));
		if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(server, "RECNO"), XSharp.RT.Functions.IVarGet(server, "RECCOUNT")))
		{
		}
		else
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Info", "     >>", " ");
			if (BolaZmena == true)
			{
				UpdJPDFV();
				XSharp.RT.Functions.Send(this.Menu, "DisableItem", 14181);
			}
			XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
			NaplnJPDFV();
			this.StavRiadok(AsUsual(oAktBrowser));
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Späť(params XSharp.__Usual[] x)
	{
		object server = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"));
		// The guard tests the row count, so a server holding one row is never stepped.
		if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(server, "RECCOUNT"), 1))
		{
		}
		else
		{
			// As in _Dopredu, changes are written to the row being left before the skip back.
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Info", "     <<", " ");
			if (BolaZmena == true)
			{
				UpdJPDFV();
				XSharp.RT.Functions.Send(this.Menu, "DisableItem", 14182);
			}
			XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
			NaplnJPDFV();
			this.StavRiadok(AsUsual(oAktBrowser));
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Unlocks the edit form's editable fields after Rôzne_Oprava shows it. The payer number, name,
	/// Ks, prav, the computed totals and free1 and free2 are not touched here.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual EnableJPDFV(params XSharp.__Usual[] x)
	{
		oDCRODCIS1.ReadOnly = false;
		oDCzamestnanie.Enable();
		oDCstav.Enable();
		oDCDat_jpd.ReadOnly = false;
		oDCRozhodnutie.ReadOnly = false;
		oDCZaklCislo.ReadOnly = false;
		oDCPravoplatnost.ReadOnly = false;
		oDCPocetOsob.ReadOnly = false;
		oDCztohodeti.ReadOnly = false;
		oDCvybavuje.Enable();
		oDCspecifikacia.Enable();
		oDCdavkaHot.ReadOnly = false;
		oDCdavkaUcet.ReadOnly = false;
		oDCdavkaTovar.ReadOnly = false;
		oDCdavkaStravovanie.ReadOnly = false;
		oDCdavkaNajom.ReadOnly = false;
		oDCdavkaIne.ReadOnly = false;
		oDCpokuty.ReadOnly = false;
		oDCpozn.ReadOnly = false;
		oDCzamestnanie.Enable();
		oDCstav.Enable();
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Loads every row of the list's SQL query into the form in turn and recomputes its tax. With
	/// Upd true every row is written back. Otherwise rows whose p_dan changed are collected into
	/// kontrola.txt under G_TEMP_TXT, and that file is opened. A select error ends the run before
	/// any row is handled.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "Upd" })]
	virtual public XSharp.__Usual Kontrola(params XSharp.__Usual[] x)
	{
		XSharp.__Usual Upd = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		XSharp.__Usual povDan = 0;
		XSharp.__Usual novaDan = 0;
		XSharp.__Usual SQLString = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "SQLString");
		string ss = "Kontrola prepočtu";
		if ((bool)Upd)
		{
			ss = "Celkový prepočet";
		}
		string ff = "JPDFV-" + ss;
		string ii = "";
		VO.SQLSelect oq = new VO.SQLSelect(SQLString, AsUsual(Global.Functions.oSpojenie1));
		oq.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, AsUsual(oq)))
		{
			return XSharp.__Usual._NIL;
		}
		while (!(bool)oq.EoF)
		{
			NaplnJPDFV(AsUsual(oq));
			// The stored tax is read before PrepocetDane overwrites the p_dan edit, so the later
			// comparison is old tax against new tax.
			povDan = oDCp_dan.Value;
			novaDan = PrepocetDane();
			// The info window shows the record number and the new tax, for example "12/150.00".
			Global.Functions.oInfoOkno.info(XSharp.RT.Functions.Str(oq.RecNo) + "/" + XSharp.RT.Functions.Str(novaDan), ff);
			if ((bool)Upd)
			{
				// Passing oq makes UpdJPDFV use this row's tmst, so the write goes to the row just
				// loaded and not to the list's current row.
				UpdJPDFV(AsUsual(oq));
			}
			else if (povDan != oDCp_dan.Value)
			{
				ii += "V.symbol=" + XSharp.RT.Functions.Str(oq.FIELDGET(FormSymbols._rodcis), 5) + " Pov.daň/Nová daň:" + XSharp.RT.Functions.Str(povDan) + "/" + XSharp.RT.Functions.Str(oDCp_dan.Value);
				ii += "\r\n";
			}
			oq.Skip();
		}
		oq.Close();
		((VO.Window)Global.Functions.oInfoOkno).Hide();
		if ((bool)Upd)
		{
			UTILDZN.Functions.OZT(ff, "Koniec");
		}
		else
		{
			// With differences found, the report is the title line followed by one line per row.
			// With none, the file gets a single "-bez závad" line and only a message is shown,
			// without opening it.
			if (ii.Length != 0)
			{
				ii += "$$$";
				ii = ff + "\r\n" + ii;
				XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", ii);
			}
			else
			{
				ii = ff + "-bez závad$$$";
				UTILDZN.Functions.OZT("Kontrola", "Bez závad");
				XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", ii);
				return XSharp.__Usual._NIL;
			}
			UTILDZN.Functions.FileOpen(Global.Functions.G_TEMP_TXT + "\\kontrola.txt");
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	override public XSharp.__Usual ListBoxSelect(params XSharp.__Usual[] x)
	{
		XSharp.__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		base.ListBoxSelect(oControlEvent);
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Copies one row into the edit controls, from pserver or, when it is omitted, from the list's
	/// server at its current row. Character columns are cast to string and trimmed before display.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pserver" })]
	virtual public XSharp.__Usual NaplnJPDFV(params XSharp.__Usual[] x)
	{
		XSharp.__Usual pserver = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		if (pserver.IsNil)
		{
			pserver = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
		}
		object srv = XSharp.__Usual.ToObject(pserver);
		// Stored first so that OK and Rôzne_Vymaž_vetu can bring the list back to this row through
		// SP4_ReOpenNaRiadokFormy, even after the list has moved.
		P_TmstFormy = XSharp.RT.Functions.IVarGet(srv, "tmst");
		oDCRODCIS.Value = XSharp.RT.Functions.IVarGet(srv, "rodcis");
		oDCRODCIS1.Value = XSharp.RT.Functions.IVarGet(srv, "rodcis1");
		oDCPRIEZVISKO.Value = XSharp.RT.Functions.IVarGet(srv, "priezvisko");
		oDCKs.Value = XSharp.RT.Functions.IVarGet(srv, "ks");
		oDCprav.Value = XSharp.RT.Functions.IVarGet(srv, "prav");
		oDCzamestnanie.Value = XSharp.RT.Functions.IVarGet(srv, "zamestnanie");
		oDCstav.Value = XSharp.RT.Functions.IVarGet(srv, "stav");
		oDCDat_jpd.Value = XSharp.RT.Functions.IVarGet(srv, "Dat_jpd");
		oDCRozhodnutie.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "rozhodnutie"));
		oDCZaklCislo.Value = XSharp.RT.Functions.IVarGet(srv, "ZaklCislo");
		oDCPravoplatnost.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "pravoplatnost"));
		oDCPocetOsob.Value = XSharp.RT.Functions.IVarGet(srv, "pocetosob");
		oDCztohodeti.Value = XSharp.RT.Functions.IVarGet(srv, "ztohodeti");
		oDCvybavuje.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "vybavuje"));
		oDCspecifikacia.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "Specifikacia"));
		oDCdavkaHot.Value = XSharp.RT.Functions.IVarGet(srv, "davkaHot");
		oDCdavkaUcet.Value = XSharp.RT.Functions.IVarGet(srv, "davkaUcet");
		oDCdavkaTovar.Value = XSharp.RT.Functions.IVarGet(srv, "davkaTovar");
		oDCdavkaStravovanie.Value = XSharp.RT.Functions.IVarGet(srv, "davkaStravovanie");
		oDCdavkaNajom.Value = XSharp.RT.Functions.IVarGet(srv, "davkaNajom");
		oDCdavkaIne.Value = XSharp.RT.Functions.IVarGet(srv, "davkaIne");
		oDCdavkaspolu.Value = XSharp.RT.Functions.IVarGet(srv, "davkaspolu");
		oDCp_dan.Value = XSharp.RT.Functions.IVarGet(srv, "p_dan");
		oDCpozn.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "pozn"));
		oDCpokuty.Value = XSharp.RT.Functions.IVarGet(srv, "pokuty");
		oDCuhrp_dan.Value = XSharp.RT.Functions.IVarGet(srv, "uhrp_dan");
		oDCspolu.Value = XSharp.RT.Functions.IVarGet(srv, "spolu");
		oDCuhrpok.Value = XSharp.RT.Functions.IVarGet(srv, "uhrpok");
		oDCzvysp_dan.Value = XSharp.RT.Functions.IVarGet(srv, "zvysp_dan");
		oDCzvyspok.Value = XSharp.RT.Functions.IVarGet(srv, "zvyspok");
		oDCfree1.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "free1"));
		oDCfree2.Value = XSharp.RT.Functions.IVarGet(srv, "free2");
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Checks Právoplatnosť as text with the month in characters 1–2 and the year in 4–5. "03.24"
	/// gives month 3 and year 24, and the year must lie between 0 and the last two digits of G_ROK,
	/// so G_ROK "2024" allows up to 24. Empty text gives month 0 and is refused. Specification N
	/// with a positive davkaspolu is refused too. A failed write leaves the form open; a successful
	/// one closes it and reopens the list.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	override public XSharp.__Usual OK(params XSharp.__Usual[] x)
	{
		UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// a Nová veta made from this form moved the list to the new row
		// Read after the list is put back on the form's row, so the reopened list lands on that
		// record.
		XSharp.__Usual polh_selrec = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
		int mesiac = (int)XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(oDCPravoplatnost.CurrentText, 1, 2));
		int rok = (int)XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(oDCPravoplatnost.CurrentText, 4, 2));
		if (mesiac > 12 || mesiac < 1)
		{
			UTILDZN.Functions.OZT("Právoplatnosť:" + oDCPravoplatnost.CurrentText, "Neplatný zadaný mesiac");
			return XSharp.__Usual._NIL;
		}
		else if ((XSharp.__Usual)rok > XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(Global.Functions.G_ROK, 3, 2)) || rok < 0)
		{
			UTILDZN.Functions.OZT("Právoplatnosť:" + oDCPravoplatnost.CurrentText, "Neplatný zadaný rok");
			return XSharp.__Usual._NIL;
		}
		else if (XSharp.__Usual.__InexactEquals(oDCspecifikacia.Value, "N") && oDCdavkaspolu.Value > 0)
		{
			UTILDZN.Functions.OZT("Chyba", "Pre špecifikáciu N-Nepriznaná nemôže byť zadaná suma dávky");
			return XSharp.__Usual._NIL;
		}
		else
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Info", "OK", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Name"));
			if (!(bool)UpdJPDFV())
			{
				XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
				return XSharp.__Usual._NIL;
			}
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
			BolaZmena = false;
			base.EndWindow();
			UTILDZN.Functions.SP4_ReOpenPoplatokOkno(polh_selrec, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(oAktBrowser));
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Closes the edit form. When there are unsaved changes it asks first: Yes rolls back the
	/// owner's transaction and closes, No keeps the form open. The list is reopened on the record
	/// number read before the question.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Opustiť(params XSharp.__Usual[] x)
	{
		XSharp.__Usual polh_selrec = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
		if (BolaZmena == true)
		{
			VO.TextBox box = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			box.Type = MB_YESNO | MB_ICONQUESTION;
			if (box.Show() == IDYES)
			{
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
			}
			else
			{
				return XSharp.__Usual._NIL;
			}
		}
		base.EndWindow(true);
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(polh_selrec, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(oAktBrowser));
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Picks the window's role from uExtra. NIL makes it a list with the update menu. Anything else
	/// makes it an edit form over the list passed in: form view, grey background, payment menu, the
	/// "[Soc.dávky-oprava]" caption that PreValidate and MouseButtonDoubleClick look for, and
	/// fields filled from the list's current row.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	override public XSharp.__Usual PostInit(params XSharp.__Usual[] x)
	{
		XSharp.__Usual uExtra = (x != null && x.Length >= 4) ? x[3] : XSharp.__Usual._NIL;
		if (uExtra.IsNil)
		{
			XSharp.RT.Functions.Send(Browser, "SetStandardStyle", 0);
			this.Menu = AsUsual(new Z_UPDATEMENU());
			oAktBrowser = this;	// the list is the browser its own form view's commands (Opustiť, the steps) work on
		}
		else
		{
			this.Background = AsUsual(new VO.Brush(AsUsual(new VO.Color(190, 190, 190))));
			oAktBrowser = XSharp.__Usual.ToObject(uExtra);
			this.ViewAs(FormSymbols._formview);
			this.Menu = AsUsual(new PaymentMenu());
			this.Caption = "[Soc.dávky-oprava]";
			// Has to follow the assignment of oAktBrowser, because NaplnJPDFV reads that window's
			// server.
			NaplnJPDFV();
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// p_dan is the six benefit amounts plus pokuty, passed through EuroOdsekni; davkaspolu copies
	/// it. zvysp_dan is p_dan minus uhrp_dan, and spolu is zvysp_dan passed through EuroOdsekni
	/// again. For example, amounts 10, 20 and 5 with pokuty 1 pass 36 in; with uhrp_dan 30,
	/// zvysp_dan is that result minus 30. The new p_dan is returned so callers can compare it with
	/// the stored value.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual PrepocetDane(params XSharp.__Usual[] x)
	{
		oDCp_dan.Value = UTILDZN.Functions.EuroOdsekni(oDCdavkaHot.Value + oDCdavkaUcet.Value + oDCdavkaTovar.Value + oDCdavkaStravovanie.Value + oDCdavkaNajom.Value + oDCdavkaIne.Value + oDCpokuty.Value);
		oDCdavkaspolu.Value = oDCp_dan.Value;
		oDCzvysp_dan.Value = oDCp_dan.Value - oDCuhrp_dan.Value;
		oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(oDCzvysp_dan.Value);
		return oDCp_dan.Value;
	}

	/// <summary>
	/// Only the edit form recomputes the totals here and marks the record changed, so any
	/// validation in it counts as an edit. The inexact compare matches while the caption starts
	/// with the right-hand text, so it still holds after StavRiadok appends the record status.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	override public XSharp.__Usual PreValidate(params XSharp.__Usual[] x)
	{
		base.PreValidate();
		if (XSharp.__Usual.__InexactEquals(this.Caption, "[Soc.dávky-oprava]"))
		{
			PrepocetDane();
			BolaZmena = true;
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Nová_veta(params XSharp.__Usual[] x)
	{
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Info", "JPDFV", "Nová veta");
		// NovaVetaZoznamu inserts the row through InsJPDFV. A non-empty result opens the edit form
		// over the list, now standing on the new row.
		if (UTILDZN.Functions.NovaVetaZoznamu(this, n => Z04_Pribevex.Functions.InsJPDFV(n)).Length > 0)
		{
			this.Rôzne_Oprava();
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Opens the edit form over this list by passing this window as uExtra, unless the selection is
	/// empty (BOF and EOF both true). The sent StavRiadok gets this list as its target, so it is
	/// this list's caption that is rebuilt.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Oprava(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		if ((bool)XSharp.RT.Functions.IVarGet(srv, "BOF") && (bool)XSharp.RT.Functions.IVarGet(srv, "EOF"))
		{
			UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
		}
		else
		{
			object oDlg = new JpdfDetailWindow(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
			XSharp.RT.Functions.IVarPut(oDlg, "Size", AsUsual(Global.Functions.G_POPL_SIZE));
			XSharp.RT.Functions.IVarPut(oDlg, "Origin", AsUsual(new VO.Point(1, 1)));
			XSharp.RT.Functions.Send(AsUsual(oDlg), "show");
			XSharp.RT.Functions.Send(AsUsual(oDlg), "EnableJPDFV");
			XSharp.RT.Functions.Send(AsUsual(oDlg), "StavRiadok", AsUsual(this));
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Writes every form field, in one UPDATE on table G_FORMAT[0], to the row whose tmst ppointer
	/// holds; the default is the list's server. Text goes through SqlText inside quotes and numbers
	/// through SqlNumber. prav becomes '.T.' or '.F.'. On failure the owner rolls back and false is
	/// returned; otherwise the change is committed and true is returned.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
	virtual public XSharp.__Usual UpdJPDFV(params XSharp.__Usual[] x)
	{
		XSharp.__Usual ppointer = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		string q = "";
		if (ppointer.IsNil)
		{
			ppointer = XSharp.RT.Functions.IVarGet(oAktBrowser, "server");
		}
		object pp = XSharp.__Usual.ToObject(ppointer);
		// Compares the stored p_dan, read before the update, with the form's value. The journal
		// entry below is written only when the tax actually changed.
		bool pr_spolu = !(XSharp.RT.Functions.IVarGet(pp, "p_dan") == oDCp_dan.Value);
		q = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS.Value));
		q += ",rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS1.Value));
		q += ",priezvisko='" + SqlText(oDCPRIEZVISKO.Value);
		q += "',ks='" + SqlText(oDCKs.Value);
		q += "',prav='" + ((bool)oDCprav.Value ? ".T." : ".F.");
		q += "',zamestnanie='" + SqlText(oDCzamestnanie.Value);
		q += "',stav='" + SqlText(oDCstav.Value);
		// An empty date is written as ten spaces; any other date goes in DToC text form.
		if (((XSharp.__Date)oDCDat_jpd.Value).IsEmpty)
		{
			q += "',Dat_jpd='" + XSharp.Core.Functions.Space(10);
		}
		else
		{
			q += "',Dat_jpd='" + XSharp.RT.Functions.DToC((XSharp.__Date)oDCDat_jpd.Value);
		}
		q += "',rozhodnutie='" + SqlText(oDCRozhodnutie.Value);
		q += "',ZaklCislo='" + SqlNumber(oDCZaklCislo.Value, 6);
		// Commas become dots, so "03,24" is stored as "03.24".
		q += "',pravoplatnost='" + SqlText(XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim((string)oDCPravoplatnost.Value), ",", "."));
		q += "',pocetosob=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCPocetOsob.Value));
		q += ",ztohodeti=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCztohodeti.Value));
		q += ",vybavuje='" + SqlText(oDCvybavuje.Value);
		q += "',Specifikacia='" + SqlText(oDCspecifikacia.Value);
		q += "',davkaHot=" + SqlNumber(oDCdavkaHot.Value, 8);
		q += ",davkaUcet=" + SqlNumber(oDCdavkaUcet.Value, 8);
		q += ",davkaTovar=" + SqlNumber(oDCdavkaTovar.Value, 8);
		q += ",davkaStravovanie=" + SqlNumber(oDCdavkaStravovanie.Value, 8);
		q += ",davkaNajom=" + SqlNumber(oDCdavkaNajom.Value, 8);
		q += ",davkaIne=" + SqlNumber(oDCdavkaIne.Value, 8);
		q += ",pokuty=" + SqlNumber(oDCpokuty.Value, 8);
		q += ",davkaSpolu=" + SqlNumber(oDCdavkaspolu.Value, 8);
		q += ",pozn='" + SqlText(oDCpozn.Value);
		q += "',p_dan=" + SqlNumber(oDCp_dan.Value, 8);
		q += ",uhrp_dan=" + SqlNumber(oDCuhrp_dan.Value, 13);
		q += ",spolu=" + SqlNumber(oDCspolu.Value, 13);
		q += ",uhrpok=" + SqlNumber(oDCuhrpok.Value, 13);
		q += ",zvysp_dan=" + SqlNumber(oDCzvysp_dan.Value, 13);
		q += ",zvyspok=" + SqlNumber(oDCzvyspok.Value, 13);
		q += " where tmst='" + (string)XSharp.RT.Functions.IVarGet(pp, "tmst") + "'";
		if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", q))
		{
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return false;
		}
		if (BolaZmena == true)
		{
			if (pr_spolu)
			{
				// Journals the update as "U"/"M" with the new tax and, as its last argument, the
				// old tax.
				XSharp.RT.Functions.Send(this.Owner, "P_Zurnal", XSharp.RT.Functions.IVarGet(pp, "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "JPDFV", oDCp_dan.Value, XSharp.__Usual._NIL, XSharp.RT.Functions.IVarGet(pp, "p_dan"));
			}
			BolaZmena = false;
		}
		XSharp.RT.Functions.Send(this.Owner, "Commit");
		return true;
	}

	/// <summary>
	/// Builds an edit form over this list only to run CelkPrepocet with the list's SQL and the mode
	/// dialog. The form is never shown, and the list is reopened afterwards.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Užívateľ__1(params XSharp.__Usual[] x)
	{
		object oDlg = new JpdfDetailWindow(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
		XSharp.RT.Functions.IVarPut(oDlg, "Size", AsUsual(Global.Functions.G_POPL_SIZE));
		XSharp.RT.Functions.IVarPut(oDlg, "Origin", AsUsual(new VO.Point(1, 1)));
		XSharp.RT.Functions.Send(AsUsual(oDlg), "CelkPrepocet", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"));
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Užívateľ__2(params XSharp.__Usual[] x)
	{
		object oDlg = new JpdfDetailWindow(this.Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
		XSharp.RT.Functions.IVarPut(oDlg, "Size", AsUsual(Global.Functions.G_POPL_SIZE));
		XSharp.RT.Functions.IVarPut(oDlg, "Origin", AsUsual(new VO.Point(1, 1)));
		// The extra true is IbaKontrola: the dialog hides the "all" choice and no row is written.
		XSharp.RT.Functions.Send(AsUsual(oDlg), "CelkPrepocet", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "SQLString"), true);
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Moves the current row to another payer, seeded with the form's payer number, which
	/// PoplZmenaVlastnika does not read.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Užívateľ__7(params XSharp.__Usual[] x)
	{
		this.PoplZmenaVlastnika(oDCRODCIS.Value);
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Rebuilds the caption of ppointer's window (default this) as its bracketed part plus the
	/// record status. "[Soc.dávky]  Veta:2/9" at row 3 of 10 becomes "[Soc.dávky]  Veta:3/10", with
	/// " Filter:" and " Index:" parts added when those globals are set. Text outside the brackets
	/// is dropped, so repeated calls do not pile up. A caption missing either bracket gets a
	/// warning and stays as it is.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
	virtual public XSharp.__Usual StavRiadok(params XSharp.__Usual[] x)
	{
		XSharp.__Usual ppointer = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		if (ppointer.IsNil)
		{
			ppointer = AsUsual(this);
		}
		object okno = XSharp.__Usual.ToObject(ppointer);
		XSharp.__Usual s;
		XSharp.__Usual l = XSharp.Core.Functions.At("[", (string)XSharp.RT.Functions.IVarGet(okno, "Caption"));
		XSharp.__Usual r = XSharp.Core.Functions.At("]", (string)XSharp.RT.Functions.IVarGet(okno, "Caption"));
		if (l == 0 || r == 0)
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "WarningMessage", "StavRiadok", XSharp.RT.Functions.IVarGet(okno, "Caption") + "-caption nemá tvar [...]");
			return XSharp.__Usual._NIL;
		}
		object server = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(okno, "server"));
		s = XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(okno, "Caption"), l, r - l + 1);
		s += "  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(server, "RecNo"), 6));
		s += "/";
		s += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(server, "RecCount"), 6));
		if (XSharp.RT.Functions.Len(Global.Functions.UnicavoFilter) != 0)
		{
			s += " Filter:" + Global.Functions.UnicavoFilter;
		}
		if (XSharp.RT.Functions.Len(Global.Functions.SQL_BYORDER) != 0)
		{
			s += " Index:" + Global.Functions.SQL_BYORDER;
		}
		XSharp.RT.Functions.IVarPut(okno, "Caption", s);
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Moves the current row to another payer. It asks for the payer's number (empty cancels) and
	/// checks that the payer exists in evidpopl with a ks entry for the first G_INDKS. It then
	/// rewrites rodcis, priezvisko, prav and rodcis1 by tmst, journals "U"/"Z" and commits through
	/// the shell window. Under the G_VERSION tested here with format ODPADY, the container is
	/// confirmed first and the linked container and property rows are moved to a new tmst
	/// afterwards.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pov_rodcis" })]
	virtual public XSharp.__Usual PoplZmenaVlastnika(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		int id_nadoba = 0, id_ulica = 0;
		string priezv = "", prav = "", qq = "", q = "", tmstStary = "", tmstNovy = "";
		int rod_c;
		int viet_recount = (int)XSharp.RT.Functions.IVarGet(srv, "RecCount");
		Dialog d = new Dialog(AsUsual(this));
		d.Origin = AsUsual(new VO.Point(70, 65));
		d.Show();
		if (XSharp.RT.Functions.Empty(d.P_RODCIS))
		{
			return XSharp.__Usual._NIL;
		}
		rod_c = (int)d.P_RODCIS;
		qq = "select priezvisko,prav from evidpopl where rodcis=" + XSharp.RT.Functions.Str(rod_c);
		qq += " and rodcis in (select rodcis from " + Global.Functions.G_DBESKRATKA + " where ks='" + (string)Global.Functions.G_INDKS[0] + "')";
		VO.SQLSelect oq = new VO.SQLSelect(qq, AsUsual(Global.Functions.oSpojenie1));
		oq.Execute();
		UTILDZN.Functions.ShowSelError_xide(false, false, AsUsual(oq));
		if ((bool)oq.BoF && (bool)oq.EoF)
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "WarningMessage", XSharp.RT.Functions.Str(rod_c, 5), "Var.symbol neexistuje v poplatku" + (string)Global.Functions.G_FORMAT[0]);
			oq.Close();
			return XSharp.__Usual._NIL;
		}
		priezv = (string)oq.FIELDGET(FormSymbols._priezvisko);
		prav = (string)oq.FIELDGET(FormSymbols._prav);
		oq.Close();
		tmstStary = (string)XSharp.RT.Functions.IVarGet(srv, "tmst");
		// The new stamp keeps the first 21 characters and ends in "111", or in "222" when the old
		// stamp already ends in "111", so the two always differ.
		tmstNovy = XSharp.Core.Functions.Left(tmstStary, 21u) + "111";
		if (XSharp.RT.Functions.__StringEquals(tmstNovy, tmstStary))
		{
			tmstNovy = XSharp.Core.Functions.Left(tmstStary, 21u) + "222";
		}
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY"))
		{
			id_ulica = (int)XSharp.RT.Functions.IVarGet(srv, "id_ulica");
			id_nadoba = (int)UTILDZN.Functions.SelectValueNumeric("ODPADY" + Global.Functions.G_ROK, "lozkokap", "tmst='" + tmstStary + "'");
			if (!(bool)UTILDZN.Functions.OznamOtazka("Prevod nádoby", "Chceš naozaj preniesť nádobu " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(id_nadoba)) + " na poplatníka " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)) + "/" + XSharp.Core.Functions.AllTrim(priezv) + " ? "))
			{
				return XSharp.__Usual._NIL;
			}
		}
		q = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c));
		q = q + ",priezvisko='" + SqlText(priezv) + "'";
		q = q + ",prav='" + prav + "'";
		// Computed by the database during the update: a payer holding rodcis1 values 0 and 1 gets
		// 2, and a payer with no rows gets 0.
		q = q + ",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + (string)Global.Functions.G_FORMAT[0] + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)) + ")";
		q = q + " where tmst='" + (string)XSharp.RT.Functions.IVarGet(srv, "tmst") + "'";
		if (!(bool)XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "StmtExec", q))
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "Rollback");
			return false;
		}
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY"))
		{
			// Rows linked by the old stamp are moved to the new stamp, and the container and
			// property are marked with stav 'Z'.
			UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY1", "tmstOdpady='" + tmstNovy + "'", "tmstOdpady='" + tmstStary + "'", true);
			UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY", "stav='Z'", "IdOdpadovaNadoba=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(id_nadoba)), true);
			UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI1", "tmstOdpady='" + tmstNovy + "'", "tmstOdpady='" + tmstStary + "'", true);
			UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI", "stav='Z'", "IdNehnutelnost=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(id_ulica)), true);
		}
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "P_Zurnal", XSharp.RT.Functions.IVarGet(srv, "tmst"), Global.Functions.CCODE, XSharp.RT.Functions.IVarGet(srv, "rodcis"), "U", "Z", Global.Functions.G_FORMAT[0], rod_c);
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "Commit");
		// When the moved row was the list's only row and the command ran from the list, _Návrat
		// takes over instead of a reopen.
		if (viet_recount == 1 && oAktBrowser == this)
		{
			_Návrat();
		}
		else
		{
			if (oAktBrowser != this) EndWindow(true);	// run from the edit form: it closes without writing (as its Opustiť does), its list (the form's server) shows the payer's remaining rows
			UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "pPocet" })]
	virtual public XSharp.__Usual _Návrat(params XSharp.__Usual[] x)
	{
		XSharp.__Usual pPocet = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		UTILDZN.Functions.F_Návrat(pPocet, AsUsual(this));
		return AsUsual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
	override public XSharp.__Usual MouseButtonDoubleClick(params XSharp.__Usual[] x)
	{
		// In a list window, whose caption does not contain "oprava", a double click switches
		// between form view and browse view. The edit form ignores double clicks.
		bool mouseevnt = (XSharp.__Symbol)CurrentView == FormSymbols._browseview;
		if (XSharp.Core.Functions.At("oprava", (string)this.Caption) < 1)
		{
			if (!mouseevnt)
			{
				this.Rôzne_Riadok();
			}
			else
			{
				this.Rôzne_Obraz();
			}
		}
		return AsUsual(this);
	}

	/// <summary>
	/// Deletes the current row after a Yes. Before deleting, it works out where the list should
	/// land: "EOF" on the last row, otherwise the next row's tmst, found by skipping forward and
	/// back. If that skip reaches EOF, the target stays empty and the server is not moved back. The
	/// row is deleted by tmst, journalled as "V"/"M" with the old tax and committed.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Vymaž_vetu(params XSharp.__Usual[] x)
	{
		UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// from the edit form: the row it shows, where a Nová veta made from it moved the list away
		object srv = XSharp.__Usual.ToObject(Server);
		XSharp.__Usual NewPathRec = XSharp.RT.Functions.IVarGet(srv, "RECNO");
		string aa = "";
		XSharp.__Usual rod_c = XSharp.RT.Functions.IVarGet(srv, "rodcis");
		XSharp.__Usual p_dan_pred = XSharp.RT.Functions.IVarGet(srv, "p_dan");
		string tmst = "";
		string NewPathParu = "";
		XSharp.__Usual RecCount = XSharp.RT.Functions.IVarGet(srv, "reccount");
		VO.TextBox box = new VO.TextBox(this.Owner, "Vymazanie", "Skutocne chceš vymazať ?");
		box.Type = MB_YESNO | MB_ICONQUESTION;
		if (box.Show() != IDYES)
		{
			return XSharp.__Usual._NIL;
		}
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Info", Global.Functions.G_FORMAT[0], "Vymazanie vety");
		tmst = (string)XSharp.RT.Functions.IVarGet(srv, "tmst");
		// On the last row, for example record 5 of 5, the list should reopen at its end.
		if (NewPathRec == RecCount)
		{
			NewPathParu = "EOF";
		}
		else
		{
			XSharp.RT.Functions.Send(Server, "skip");
			if (!(bool)XSharp.RT.Functions.IVarGet(srv, "EOF"))
			{
				NewPathParu = (string)XSharp.RT.Functions.IVarGet(srv, "tmst");
				XSharp.RT.Functions.Send(Server, "skip", -1);
			}
		}
		aa = "delete from " + (string)Global.Functions.G_FORMAT[0] + " where tmst='" + tmst + "'";
		if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", aa))
		{
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		else
		{
			RecCount = RecCount - 1;
			XSharp.RT.Functions.Send(this.Owner, "P_Zurnal", tmst, Global.Functions.CCODE, rod_c, "V", "M", Global.Functions.G_FORMAT[0], 0, XSharp.__Usual._NIL, p_dan_pred);
			XSharp.RT.Functions.Send(this.Owner, "Commit");
			// Once the last row is gone, _Návrat(-1) runs instead of reopening an empty list.
			if (RecCount == 0)
			{
				XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
				this._Návrat(-1);
			}
			else
			{
				XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
				UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, NewPathParu, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
				if (oAktBrowser != this) NaplnJPDFV();	// the edit form shows the record moved to (its OK writes what it shows there)
				return AsUsual(this);
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Recalculates every row of pstring. The mode comes from DialogPrepocet unless BezDialogu
	/// forces "Vsetky". Each row is loaded into a separate form made by F2_CaseFormat "init", so
	/// this window's controls are untouched. A row is handled when its old and new tax differ, or
	/// always in "Vsetky". Unless IbaKontrola is set, each handled row is written, journalled and
	/// committed one by one. No handled rows ends with "Bez závad".
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pstring", "IbaKontrola", "BezDialogu" })]
	virtual public XSharp.__Usual CelkPrepocet(params XSharp.__Usual[] x)
	{
		x = UTILDZN.Functions.SelectOkna(this, x);	// the menu item passes no select: the window's rows
		XSharp.__Usual pstring = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		XSharp.__Usual IbaKontrola = (x != null && x.Length >= 2) ? x[1] : XSharp.__Usual._NIL;
		XSharp.__Usual BezDialogu = (x != null && x.Length >= 3) ? x[2] : XSharp.__Usual._NIL;
		XSharp.__Float povDan, novaDan;
		int rod_c;
		int chyby = 0;
		string nadpis = "";
		string hlasenie = "";
		string vypis = "";
		int poradie, pocet;
		string rezim = "";
		vypis = "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n";
		vypis = vypis + "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
		povDan = 0;
		novaDan = 0;
		object formular = XSharp.__Usual.ToObject(Z04_Pribevex.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "init"));
		nadpis = (string)(Global.Functions.G_FORMAT[0] + "- celkový prepočet");
		if (!BezDialogu.IsNil && (bool)BezDialogu)
		{
			rezim = "Vsetky";
		}
		else
		{
			object dlg = new DialogPrepocet(AsUsual(this), Global.Functions.G_FORMAT[0]);
			if (!IbaKontrola.IsNil && (bool)IbaKontrola)
			{
				XSharp.RT.Functions.Send(AsUsual(dlg), "IbaKontrola");
			}
			XSharp.RT.Functions.Send(AsUsual(dlg), "show");
			if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(dlg, "eDialogprepocet"), "Navrat"))
			{
				return XSharp.__Usual._NIL;
			}
			rezim = (string)XSharp.RT.Functions.IVarGet(dlg, "eDialogprepocet");
		}
		VO.SQLSelect oq = new VO.SQLSelect(pstring, AsUsual(Global.Functions.oSpojenie1));
		oq.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, AsUsual(oq)))
		{
			return XSharp.__Usual._NIL;
		}
		poradie = 0;
		pocet = (int)oq.RecCount;
		object info = new TestOznam(AsUsual(Global.Functions.oShellOkno));
		XSharp.RT.Functions.Send(AsUsual(info), "Info", XSharp.RT.Functions.Str(poradie, 6) + "/" + XSharp.RT.Functions.Str(pocet, 6), nadpis);
		XSharp.RT.Functions.Send(AsUsual(info), "show");
		while (!(bool)oq.EoF)
		{
			poradie++;
			rod_c = (int)oq.FIELDGET(FormSymbols._rodcis);
			Z04_Pribevex.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "napln", AsUsual(formular), AsUsual(oq));
			povDan = (XSharp.__Float)oq.FIELDGET(FormSymbols._p_dan);
			novaDan = (XSharp.__Float)XSharp.RT.Functions.Send(AsUsual(formular), "PrepocetDane", IbaKontrola);
			// Progress is refreshed every 20 rows, for example "20/135" and then "40/135".
			if (poradie % 20 == 0)
			{
				XSharp.RT.Functions.Send(AsUsual(info), "Info", XSharp.RT.Functions.Str(poradie, 6) + "/" + XSharp.RT.Functions.Str(pocet, 6), nadpis);
			}
			// Both taxes are compared as text with two decimals, so 10.004 and 10.001 both print
			// as "10.00" and count as equal.
			if (XSharp.RT.Functions.Str(povDan, 15, 2) != XSharp.RT.Functions.Str(novaDan, 15, 2) || XSharp.RT.Functions.__StringEquals(rezim, "Vsetky"))
			{
				// The number read before filling is compared with the row again after it. A
				// mismatch reports an error and stops the whole run.
				if (XSharp.__Usual.__InexactNotEquals(rod_c, oq.FIELDGET(FormSymbols._rodcis)))
				{
					hlasenie = "VS databázy:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)) + "  VS okna:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oq.FIELDGET(FormSymbols._rodcis))) + "\n";
					UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", hlasenie);
					chyby++;
					break;
				}
				if (!(!IbaKontrola.IsNil && (bool)IbaKontrola))
				{
					Z04_Pribevex.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "update", AsUsual(formular), AsUsual(oq));
					XSharp.RT.Functions.Send(this.Owner, "P_Zurnal", oq.FIELDGET(FormSymbols._tmst), Global.Functions.CCODE, oq.FIELDGET(FormSymbols._rodcis), "U", "M", Global.Functions.G_FORMAT[0], novaDan, XSharp.__Usual._NIL, povDan);
					XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "commit");
				}
				// Without G_PRIVILEG every handled row counts as an error and goes into the
				// report. The columns are the number, old tax, new tax and old minus new. The
				// report is shown unless BezDialogu is set.
				if (!Global.Functions.G_PRIVILEG)
				{
					chyby++;
					vypis = vypis + XSharp.RT.Functions.Str(oq.FIELDGET(FormSymbols._rodcis), 7) + "  " + XSharp.RT.Functions.Str(povDan, 15, 2) + "  " + XSharp.RT.Functions.Str(novaDan, 15, 2) + "  " + XSharp.RT.Functions.Str(povDan - novaDan, 15, 2);
					vypis = vypis + "\r\n";
				}
			}
			oq.Skip();
		}
		oq.Close();
		XSharp.RT.Functions.Send(AsUsual(info), "EndWindow", true);
		if (chyby == 0)
		{
			UTILDZN.Functions.OZT("Kontrola", "Bez závad");
			return XSharp.__Usual._NIL;
		}
		if (!(!BezDialogu.IsNil && (bool)BezDialogu))
		{
			UTILDZN.Functions.ZobrazCezWrite(vypis);
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Obraz(params XSharp.__Usual[] x)
	{
		this.ViewAs(FormSymbols._formview);
		return AsUsual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Riadok(params XSharp.__Usual[] x)
	{
		// When G_DANZNEHN is set, the cadastre info window is hidden before switching to the
		// browse view.
		if (Global.Functions.G_DANZNEHN)
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oInfoKataster), "hide");
		}
		this.ViewAs(FormSymbols._browseview);
		return AsUsual(this);
	}

	/// <summary>
	/// Steps back unless on the first row, then rebuilds the caption. An edit form reloads its
	/// fields, and a browse view gets the focus back.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Späť(params XSharp.__Usual[] x)
	{
		if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RECNO"), 1))
		{
		}
		else
		{
			XSharp.RT.Functions.Send(Server, "Skip", -1);
		}
		this.StavRiadok();
		if (oAktBrowser != this) NaplnJPDFV();	// the edit form shows the record moved to (its OK writes what it shows there)
		if ((XSharp.__Symbol)CurrentView == FormSymbols._browseview)
		{
			XSharp.RT.Functions.Send(Browser, "SetFocus");
		}
		return AsUsual(this);
	}

	/// <summary>
	/// Moves to the first row. Like the other steps, it refreshes the caption and, in an edit form,
	/// reloads the fields.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Začiatok_súboru(params XSharp.__Usual[] x)
	{
		XSharp.RT.Functions.Send(Server, "GoTop");
		this.StavRiadok();
		if (oAktBrowser != this) NaplnJPDFV();	// the edit form shows the record moved to (its OK writes what it shows there)
		return AsUsual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Koniec_súboru(params XSharp.__Usual[] x)
	{
		XSharp.RT.Functions.Send(Server, "GoBottom");
		this.StavRiadok();
		if (oAktBrowser != this) NaplnJPDFV();	// the edit form shows the record moved to (its OK writes what it shows there)
		return AsUsual(this);
	}

	/// <summary>
	/// On the last row it returns without moving and without refreshing the caption.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Dopredu(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(srv, "recno"), XSharp.RT.Functions.IVarGet(srv, "RECCOUNT")))
		{
			return AsUsual(this);
		}
		else
		{
			XSharp.RT.Functions.Send(Server, "Skip");
			this.StavRiadok();
			if (oAktBrowser != this) NaplnJPDFV();	// the edit form shows the record moved to (its OK writes what it shows there)
			if ((XSharp.__Symbol)CurrentView == FormSymbols._browseview)
			{
				XSharp.RT.Functions.Send(Browser, "SetFocus");
			}
			return AsUsual(this);
		}
	}

	/// <summary>
	/// The field shown is the current column in browse view, or otherwise the last focused edit
	/// recorded by EditFocusChange.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Info(params XSharp.__Usual[] x)
	{
		XSharp.__Usual pole;
		if ((XSharp.__Symbol)CurrentView == FormSymbols._browseview)
		{
			pole = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Browser), "CurrentColumn")), "Name");
		}
		else
		{
			pole = Global.Functions.pFokusMenoDBFPrem;
		}
		UTILDZN.Functions.InfoSQL(AsUsual(this), AsUsual(Global.Functions.oShellOkno), XSharp.__Usual._NIL, pole);
		return AsUsual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Žurnál_práce(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		// The payments table is journalled by its id column; every other table by tmst.
		if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)XSharp.RT.Functions.IVarGet(srv, "name")), XSharp.Core.Functions.Lower(Global.Functions.G_DBUHRADY)))
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(srv, "id"));
		}
		else
		{
			XSharp.RT.Functions.Send(AsUsual(Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(srv, "tmst"));
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Fills one column with an expression for every row matched by the list's WHERE, in one
	/// UPDATE. The payments table is refused, as are RODCIS, PRIEZVISKO, KS and POCET; P_DAN asks
	/// first. "Euro" divides the column by 30.126: M rounds to the chosen places, D truncates and H
	/// rounds up. D and H build a formula only for 2, 3 or 4 places.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual Rôzne_Vyplň(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		string ff = "";
		string aa = "";
		XSharp.__Usual symbol = (XSharp.__Symbol)CurrentView == FormSymbols._browseview;
		string vyraz = "";
		XSharp.__Usual SQLString = XSharp.RT.Functions.IVarGet(srv, "SQLString");
		string WhereString = "";
		XSharp.__Usual oldcaption = this.Caption;
		Global.Functions.VyplnBUTTON = "END";
		ff = (string)UTILDZN.Functions.ZistiMenoPola(AsUsual(this));
		XSharp.__Usual ext_vypoc;
		object dlg;
		VO.TextBox dlg1;
		bool ok;
		if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(srv, "Name")), XSharp.Core.Functions.Upper(Global.Functions.G_DBUHRADY)))
		{
			UTILDZN.Functions.OZT(ff, "Tabuľku " + XSharp.RT.Functions.IVarGet(srv, "Name") + " nie je možné meniť príkazom Vyplň");
			return XSharp.__Usual._NIL;
		}
		if (ff == "RODCIS" || ff == "PRIEZVISKO" || ff == "KS" || ff == "POCET")
		{
			UTILDZN.Functions.OZT(ff, "Položku nie je možné meniť príkazom Vyplň");
			return XSharp.__Usual._NIL;
		}
		if (ff == "P_DAN")
		{
			if (!(bool)UTILDZN.Functions.OznamOtazka(ff, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
			{
				return XSharp.__Usual._NIL;
			}
		}
		ext_vypoc = XSharp.RT.Functions.Send(Server, "FIELDInfo", 2, ff);
		dlg = new VyplnOkno(AsUsual(Global.Functions.oShellOkno));
		XSharp.RT.Functions.Send(AsUsual(dlg), "SetText", ff);
		XSharp.RT.Functions.Send(AsUsual(dlg), "show");
		// "END" means the dialog was cancelled or closed with an empty expression.
		if (Global.Functions.VyplnBUTTON == "END")
		{
			return XSharp.__Usual._NIL;
		}
		if (XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 1, 1) == "&")
		{
			// A leading "&" evaluates the rest as a macro expression and uses its result as the
			// text to set.
			vyraz = (string)XSharp.RT.Functions.Evaluate(XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2));
		}
		else
		{
			if (XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 1, 1) == "(")
			{
				// A leading "(" keeps the text up to the first ")": "(abc)*2" gives "abc", and
				// "(abc" with no closing bracket gives "abc".
				vyraz = XSharp.Core.Functions.At(")", Global.Functions.PodmVypln) > 0 ? XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2, checked(XSharp.Core.Functions.At(")", Global.Functions.PodmVypln) - 2u)) : XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2);
			}
			else
			{
				vyraz = Global.Functions.PodmVypln;
			}
		}
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.PodmVypln, "Euro"))
		{
			dlg1 = new VO.TextBox(AsUsual(Global.Functions.oShellOkno), "Prepočet pola " + ff + " na Euro", "Zaokrúhlenie:" + XSharp.RT.Functions.IVarGet(dlg, "E_Zaokruhlenie") + " Počet miest:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(dlg, "E_PocetMiest"))) + " - Pokračovať ?");
		}
		else
		{
			dlg1 = new VO.TextBox(AsUsual(Global.Functions.oShellOkno), "Vyplnenie poľa výrazom " + vyraz, "Pokračovať ?");
		}
		dlg1.Type = MB_YESNO | MB_ICONQUESTION;
		if (dlg1.Show() != IDYES)
		{
			return XSharp.__Usual._NIL;
		}
		aa = (string)("UPDATE " + XSharp.RT.Functions.IVarGet(srv, "NAME") + " set ");
		aa += ff;
		aa += "=";
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.PodmVypln, "Euro"))
		{
			XSharp.__Usual zaokruhlenie = XSharp.RT.Functions.IVarGet(dlg, "E_Zaokruhlenie");
			XSharp.__Usual pocetMiest = XSharp.RT.Functions.IVarGet(dlg, "E_PocetMiest");
			if (XSharp.__Usual.__InexactEquals(zaokruhlenie, "M"))
			{
				// With 2 places the column becomes round(x/30.126,2).
				aa += "round(" + ff + "/30.126," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pocetMiest)) + ")";
			}
			else if (XSharp.__Usual.__InexactEquals(zaokruhlenie, "D"))
			{
				if (XSharp.__Usual.__InexactEquals(pocetMiest, 2))
				{
					aa += "convert(int,(" + ff + "/30.126)*100)/100.00";
				}
				else if (XSharp.__Usual.__InexactEquals(pocetMiest, 3))
				{
					aa += "convert(int,(" + ff + "/30.126)*1000)/1000.00";
				}
				else if (XSharp.__Usual.__InexactEquals(pocetMiest, 4))
				{
					aa += "convert(int,(" + ff + "/30.126)*10000)/10000.00";
				}
			}
			else if (XSharp.__Usual.__InexactEquals(zaokruhlenie, "H"))
			{
				if (XSharp.__Usual.__InexactEquals(pocetMiest, 2))
				{
					aa += "ceiling((" + ff + "/30.126)*100)/100.00";
				}
				else if (XSharp.__Usual.__InexactEquals(pocetMiest, 3))
				{
					aa += "ceiling((" + ff + "/30.126)*1000)/1000.00";
				}
				else if (XSharp.__Usual.__InexactEquals(pocetMiest, 4))
				{
					aa += "ceiling((" + ff + "/30.126)*10000)/10000.00";
				}
			}
		}
		else
		{
			// Character columns get the expression wrapped in single quotes; other types take it
			// as raw SQL.
			if (XSharp.__Usual.__InexactEquals(ext_vypoc, "C"))
			{
				aa += "'";
			}
			aa += vyraz;
			if (XSharp.__Usual.__InexactEquals(ext_vypoc, "C"))
			{
				aa += "'";
			}
		}
		aa += " ";
		// The WHERE comes from the list's SQLString through the owner's ZistiWhere. When it is
		// empty, no WHERE is added and every row of the table is updated.
		WhereString = (string)XSharp.RT.Functions.Send(this.Owner, "ZistiWhere", SQLString);
		if (XSharp.RT.Functions.Len(WhereString) != 0)
		{
			aa += "where " + WhereString;
		}
		Global.Functions.oInfoOkno.info("Vyplň:" + ff, "[" + vyraz + "]");
		ok = (bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", aa, false);
		((VO.Window)Global.Functions.oInfoOkno).Hide();
		if (!ok)
		{
			XSharp.RT.Functions.Send(this.Owner, "WarningMessage", "Chybný výraz", aa);
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		XSharp.RT.Functions.Send(this.Owner, "Commit");
		((VO.Window)Global.Functions.oInfoOkno).Hide();
		// A helper window, recognised by its old caption, is reopened for its RODCIS. Otherwise
		// this window closes, and the list is reopened unless the shell already holds an object
		// named after the lower-cased format.
		if (!XSharp.RT.Functions.Empty(UTILDZN.Functions.JePomocna(oldcaption)))
		{
			XSharp.RT.Functions.Send(this.Owner, "ReopenOkno", AsUsual(this), XSharp.RT.Functions.IVarGet(srv, "RODCIS"));
			return XSharp.__Usual._NIL;
		}
		this.EndWindow(true);
		if ((bool)XSharp.RT.Functions.Send(AsUsual(Global.Functions.oShellOkno), "JeObjekt", XSharp.Core.Functions.Lower((string)Global.Functions.G_FORMAT[0])))
		{
		}
		else
		{
			Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, symbol, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// In form view the search is refused while the focus sits on a search helper field or on a
	/// field whose name starts with "SINGLE_". The browse view is always allowed.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Hľadaj(params XSharp.__Usual[] x)
	{
		bool symbol = (XSharp.__Symbol)CurrentView == FormSymbols._browseview;
		XSharp.__Array NaznPole = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		if (!symbol && (XSharp.RT.Functions.AScanExact(NaznPole, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			UTILDZN.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
			return XSharp.__Usual._NIL;
		}
		XSharp.RT.Functions.Send(Browser, "SetFocus");
		UTILDZN.Functions._Hladaj(AsUsual(this), Server);
		return AsUsual(this);
	}

	/// <summary>
	/// Same focus check as _Hľadaj, but a refused field only shows the message. The filter still
	/// runs, with pomoc set to true. After a filter is applied, the area window is closed and the
	/// list reopened. The document list always refreshes for G_RODCIS.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Filter(params XSharp.__Usual[] x)
	{
		bool symbol = (XSharp.__Symbol)CurrentView == FormSymbols._browseview;
		XSharp.__Array NaznPole = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		bool pomoc = false;
		if (!symbol && (XSharp.RT.Functions.AScanExact(NaznPole, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			UTILDZN.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
			pomoc = true;
		}
		XSharp.RT.Functions.Send(Browser, "SetFocus");
		if ((bool)UTILDZN.Functions._Filter(this.Caption, XSharp.__Usual._NIL, pomoc, AsUsual(this)))
		{
			if ((object)Global.Functions.oVymerOkno != null)
			{
				XSharp.RT.Functions.Send(AsUsual(Global.Functions.oVymerOkno), "EndWindow", true);
				Global.Functions.oVymerOkno = null;
			}
			Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, symbol, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
		}
		UTILDZN.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Sums the current column (browse view) or the focused field (form view); non-numeric fields
	/// are refused. SQL SUM runs over the list's WHERE, and a NIL result from no rows or only nulls
	/// leaves 0. If the select fails, the rows are summed by walking the server with notifications
	/// suspended, and the record position is restored afterwards.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Suma(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		XSharp.__Usual su = 0;
		XSharp.__Usual ff;
		string yy = "";
		string ew = "";
		Global.Functions.PodmSuma = "";
		int rrr;
		if ((XSharp.__Symbol)CurrentView == FormSymbols._browseview)
		{
			Global.Functions.PodmSuma = (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Browser), "CurrentColumn")), "Name");
		}
		else if ((XSharp.__Symbol)CurrentView == FormSymbols._formview)
		{
			Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
		}
		ff = Global.Functions.PodmSuma;
		if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(Server, "FIELDInfo", 2, Global.Functions.PodmSuma), "N"))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Nenumerické pole");
			return XSharp.__Usual._NIL;
		}
		ew = (string)("select PoplSuma = SUM(" + ff + ") from ");
		ew = (string)(ew + XSharp.RT.Functions.IVarGet(srv, "NAME"));
		yy = (string)XSharp.RT.Functions.Send(this.Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(srv, "SQLString"));
		if (XSharp.RT.Functions.Len(yy) != 0)
		{
			ew = ew + " where " + yy;
		}
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "info", "Suma", ff);
		VO.SQLSelect q = new VO.SQLSelect(ew, AsUsual(Global.Functions.oSpojenie1));
		q.Execute();
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "hide");
		if ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, AsUsual(q)))
		{
			if (!XSharp.RT.Functions.IVarGet(q, "PoplSuma").IsNil)
			{
				su = XSharp.RT.Functions.IVarGet(q, "PoplSuma");
			}
		}
		else
		{
			rrr = (int)XSharp.RT.Functions.IVarGet(srv, "REcNO");
			XSharp.RT.Functions.Send(Server, "gotop");
			XSharp.RT.Functions.Send(Server, "SuspendNotification");
			while (!(bool)XSharp.RT.Functions.IVarGet(srv, "EOF"))
			{
				su = su + XSharp.RT.Functions.Send(Server, "GetData", ff);
				XSharp.RT.Functions.Send(Server, "skip");
			}
			XSharp.RT.Functions.Send(Server, "goto", rrr);
			XSharp.RT.Functions.Send(Server, "ResetNotification");
		}
		q.Close();
		object yt = new SumaDlg(AsUsual(this));
		XSharp.RT.Functions.Send(AsUsual(yt), "SetText", su);
		XSharp.RT.Functions.Send(AsUsual(yt), "show");
		this.StavRiadok();
		return AsUsual(this);
	}

	/// <summary>
	/// Same focus check as _Hľadaj. It returns false when refused and true otherwise, and reopens
	/// the list only when F_Index reports a change.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Index(params XSharp.__Usual[] x)
	{
		bool symbol = (XSharp.__Symbol)CurrentView == FormSymbols._browseview;
		XSharp.__Array NaznPole = new XSharp.__Array(new XSharp.__Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		if (!symbol && (XSharp.RT.Functions.AScanExact(NaznPole, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			UTILDZN.Functions.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
			return false;
		}
		XSharp.RT.Functions.Send(Browser, "SetFocus");
		if ((bool)UTILDZN.Functions.F_Index(this.Caption, AsUsual(this)))
		{
			Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, symbol, Z04_Pribevex.Functions.F_OpenPoplatokOkno);
		}
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Pokračuj(params XSharp.__Usual[] x)
	{
		UTILDZN.Functions._Pokračuj(AsUsual(this));
		return AsUsual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual _Tlač(params XSharp.__Usual[] x)
	{
		// G_TLACOPRAVA is cleared before the print opens.
		Global.Functions.G_TLACOPRAVA = false;
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Info", "Tlač", "");
		TALMELOR.Functions.OpenTalmelorSQL(this.Caption, AsUsual(this));
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oHodinyOkno), "Hide");
		return AsUsual(this);
	}

	/// <summary>
	/// Records the name of the control gaining focus. Info, Suma, Hľadaj, Filter and Index read it
	/// in form view.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	override public XSharp.__Usual EditFocusChange(params XSharp.__Usual[] x)
	{
		XSharp.__Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		base.EditFocusChange(oEditFocusChangeEvent);
		object udalost = XSharp.__Usual.ToObject(oEditFocusChangeEvent);
		if ((bool)XSharp.RT.Functions.IVarGet(udalost, "GotFocus"))
		{
			Global.Functions.pFokusMenoDBFPrem = (string)XSharp.RT.Functions.IVarGet(udalost, "Name");
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual HelpPreOkno(params XSharp.__Usual[] x)
	{
		string hh = "";
		hh = (string)Global.Functions.G_FORMAT[0] + "\r\n" + "\r\n";
		// The panel is kept in the global oInfoPanel and shows only the format name under a "Help"
		// title.
		Global.Functions.oInfoPanel = new InfoPanel(AsUsual(Global.Functions.oShellOkno));
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oInfoPanel), "napln", "Help", hh);
		XSharp.RT.Functions.Send(AsUsual(Global.Functions.oInfoPanel), "show");
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Copies a row as a new row of the same payer through a scratch table G_FORMAT[0]_KOPIA. The
	/// row is selected into it, given a fresh tmst, a positive rodcis, rodcis1 set one above the
	/// payer's highest and notes where those columns exist. It is then inserted back and the
	/// scratch table dropped. Under the G_VERSION tested here with format VEREJDK, the source is
	/// the payer's row in the previous year's table, and the payer's empty placeholder rows are
	/// deleted first.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	virtual public XSharp.__Usual KopiaZaznamu(params XSharp.__Usual[] x)
	{
		object srv = XSharp.__Usual.ToObject(Server);
		int rod_c, rod_cp, rr, aa;
		string del = "";
		string novyTmst = "";
		string _tmst = "";
		string priezv = "";
		string rodzn = "";
		string _g_rok = "";
		string _grok_ll = "";
		_g_rok = Global.Functions.G_ROK_PREDCH;
		_grok_ll = Global.Functions.G_ROK_LAST;
		// If G_ROK_PREDCH equals G_ROK, say both are N, the source becomes year N−1 and the new
		// validity dates cover year N.
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, _g_rok))
		{
			_grok_ll = _g_rok;
			_g_rok = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Val(_g_rok) - 1));
		}
		rod_c = (int)XSharp.RT.Functions.Abs(XSharp.RT.Functions.IVarGet(srv, "RODCIS"));
		rod_cp = (int)XSharp.RT.Functions.IVarGet(srv, "rodcis1");
		_tmst = (string)XSharp.RT.Functions.IVarGet(srv, "tmst");
		priezv = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(srv, "priezvisko"));
		rodzn = priezv + ",VS=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)) + ",VS1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_cp));
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			_tmst = (string)UTILDZN.Functions.SelectValueString("VEREJDK" + _g_rok, "tmst", "abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)));
			if (XSharp.RT.Functions.Empty(_tmst))
			{
				UTILDZN.Functions.OZT("Upozornenie", "Daňovník " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)) + " nemá záznam v roku " + _g_rok);
				return AsUsual(this);
			}
			priezv = (string)UTILDZN.Functions.SelectValueString("VEREJDK" + _g_rok, "priezvisko", "abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)));
			rodzn = priezv + ",VS=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c));
			if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + _g_rok + " - " + rodzn))
			{
				return XSharp.__Usual._NIL;
			}
			del = "delete from " + (string)Global.Functions.G_FORMAT[0] + " where abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0";
			if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", del))
			{
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
				return XSharp.__Usual._NIL;
			}
			XSharp.RT.Functions.Send(this.Owner, "commit");
		}
		else
		{
			if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + rodzn))
			{
				return XSharp.__Usual._NIL;
			}
		}
		novyTmst = (string)UTILDZN.Functions.ZistiTimeStamp();
		// The highest existing rodcis1 is read before the copy is inserted: a payer holding 0 and
		// 1 gives the copy 2.
		rr = (int)UTILDZN.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)));
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			del = "select * into dbo." + (string)Global.Functions.G_FORMAT[0] + "_KOPIA from VEREJDK" + _g_rok + " where tmst='" + _tmst + "'";
			if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", del))
			{
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
				return XSharp.__Usual._NIL;
			}
		}
		else
		{
			del = "select * into dbo." + (string)Global.Functions.G_FORMAT[0] + "_KOPIA from " + (string)Global.Functions.G_FORMAT[0] + " where tmst='" + _tmst + "'";
			if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", del))
			{
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
				return XSharp.__Usual._NIL;
			}
		}
		del = "update dbo." + (string)Global.Functions.G_FORMAT[0] + "_KOPIA set tmst='" + novyTmst + "'";
		del += ", rodcis=abs(rodcis)";
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			aa = (int)UTILDZN.Functions.SelectPocet(Global.Functions.G_FORMAT[0], "abs(rodcis)=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_c)));
			if (aa == 0)
			{
				// After the placeholder delete, a payer with no rows left gets rodcis1 0 instead
				// of one more than the old highest.
				del += ", rodcis1=0";
			}
			else
			{
				del += ", rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rr + 1));
			}
		}
		else
		{
			del += ", rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rr + 1));
		}
		// A NIL from FIELDInfo means the column is missing, so only columns that exist are
		// rewritten.
		if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(Server, "FIELDInfo", 1, "RODCIS_DODV"), XSharp.__Usual._NIL))
		{
			del += ", rodcis_dodv=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_cp));
		}
		if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(Server, "FIELDInfo", 1, "POZN"), XSharp.__Usual._NIL))
		{
			del += ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_cp)) + "'";
		}
		if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(Server, "FIELDInfo", 1, "POZNAMKA"), XSharp.__Usual._NIL))
		{
			del += ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rod_cp)) + "'";
		}
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
		{
			del += ",datumod='01.01." + _grok_ll + "',datumdo='31.12." + _grok_ll + "'";
		}
		if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", del))
		{
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		del = "insert into " + (string)Global.Functions.G_FORMAT[0] + " select * from dbo." + (string)Global.Functions.G_FORMAT[0] + "_KOPIA";
		if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", del))
		{
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		del = "drop table dbo." + (string)Global.Functions.G_FORMAT[0] + "_KOPIA";
		if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", del))
		{
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		XSharp.RT.Functions.Send(this.Owner, "commit");
		// The list reopens positioned on the copy's new tmst.
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL, novyTmst, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, AsUsual(this));
		if (oAktBrowser != this) NaplnJPDFV();	// the edit form shows the copy (its OK writes what it shows there)
		return AsUsual(this);
	}
}
