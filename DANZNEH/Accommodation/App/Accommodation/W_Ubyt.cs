using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using G = Global.Functions;
using Ids = Accommodation.AccommodationControlIds;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

/// <summary>
/// The accommodation-capacity fee window over G_FORMAT[0] (UBYTKAP&lt;rok&gt;): without uExtra the browser of the rows that
/// Accommodation.Functions.F_OpenPoplatokOkno gives it, with uExtra (that browser) the edit form of its current row.
/// F1_CaseFormat_ubytkap fills and saves it from a row ("napln" Naplnubyt, "update" Updubyt).
/// </summary>
public partial class W_Ubyt : DataWindow
{
	protected FixedText oDCSC_RODCIS, oDCSC_NAZOV, oDCSC_KS, oDCSC_UBYTKAP, oDCSC_SADZBA, oDCSC_SALDO1;
	protected SingleLineEdit oDCRODCIS, oDCRODCIS1, oDCPRIEZVISKO, oDCKS, oDCtyp, oDCzariadenie, oDCciskon, oDCziadulav, oDCsplatnost,
		oDCubytkap, oDCsadzba, oDCulava, oDCpozn, oDCznak20, oDCp_dan, oDCuhrp_dan, oDCzvysp_dan, oDCpokuty, oDCuhrpok, oDCzvyspok, oDCspolu;
	protected CheckBox oDCprav;
	protected object oAktBrowser;
	public bool BolaZmena;

	// the columns of the table that the form shows, as text and as numbers (prav is the logical '.T.'/'.F.')
	private static readonly string[] aText = { "priezvisko", "ks", "typ", "zariadenie", "ciskon", "ziadulav", "splatnost", "znak20", "pozn" };
	private static readonly string[] aCisla = { "rodcis", "rodcis1", "ubytkap", "sadzba", "ulava", "p_dan", "uhrp_dan", "zvysp_dan", "pokuty", "uhrpok", "zvyspok", "spolu" };

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_Ubyt(params __Usual[] x) : base(x)
	{
		oDCSC_RODCIS = new FixedText(this, Ids.W_UBYT_SC_RODCIS, __Usual._NIL, __Usual._NIL, "VS");
		oDCRODCIS = new SingleLineEdit(this, Ids.W_UBYT_RODCIS);
		oDCRODCIS1 = new SingleLineEdit(this, Ids.W_UBYT_RODCIS1);
		oDCSC_NAZOV = new FixedText(this, Ids.W_UBYT_SC_NAZOV, __Usual._NIL, __Usual._NIL, "Názov");
		oDCPRIEZVISKO = new SingleLineEdit(this, Ids.W_UBYT_PRIEZVISKO);
		oDCSC_KS = new FixedText(this, Ids.W_UBYT_SC_KS, __Usual._NIL, __Usual._NIL, "KS");
		oDCKS = new SingleLineEdit(this, Ids.W_UBYT_KS);
		oDCprav = new CheckBox(this, Ids.W_UBYT_PRAV);
		oDCtyp = new SingleLineEdit(this, Ids.W_UBYT_TYP);
		oDCzariadenie = new SingleLineEdit(this, Ids.W_UBYT_ZARIADENIE);
		oDCciskon = new SingleLineEdit(this, Ids.W_UBYT_CISKON);
		oDCziadulav = new SingleLineEdit(this, Ids.W_UBYT_ZIADULAV);
		oDCsplatnost = new SingleLineEdit(this, Ids.W_UBYT_SPLATNOST);
		oDCSC_UBYTKAP = new FixedText(this, Ids.W_UBYT_SC_UBYTKAP, __Usual._NIL, __Usual._NIL, "Ubytovacia kapacita");
		oDCubytkap = new SingleLineEdit(this, Ids.W_UBYT_UBYTKAP);
		oDCSC_SADZBA = new FixedText(this, Ids.W_UBYT_SC_SADZBA, __Usual._NIL, __Usual._NIL, "Sadzba");
		oDCsadzba = new SingleLineEdit(this, Ids.W_UBYT_SADZBA);
		oDCulava = new SingleLineEdit(this, Ids.W_UBYT_ULAVA);
		oDCznak20 = new SingleLineEdit(this, Ids.W_UBYT_ZNAK20);
		oDCpozn = new SingleLineEdit(this, Ids.W_UBYT_POZN);
		oDCSC_SALDO1 = new FixedText(this, Ids.W_UBYT_SC_SALDO1, __Usual._NIL, __Usual._NIL, "Saldo");
		oDCp_dan = new SingleLineEdit(this, Ids.W_UBYT_P_DAN);
		oDCuhrp_dan = new SingleLineEdit(this, Ids.W_UBYT_UHRP_DAN);
		oDCzvysp_dan = new SingleLineEdit(this, Ids.W_UBYT_ZVYSP_DAN);
		oDCpokuty = new SingleLineEdit(this, Ids.W_UBYT_POKUTY);
		oDCuhrpok = new SingleLineEdit(this, Ids.W_UBYT_UHRPOK);
		oDCzvyspok = new SingleLineEdit(this, Ids.W_UBYT_ZVYSPOK);
		oDCspolu = new SingleLineEdit(this, Ids.W_UBYT_SPOLU);
		Caption = "[Ubytovanie]";
		PostInit(x);
	}

	public virtual __Usual PostInit(params __Usual[] x)
	{
		__Usual uExtra = x != null && x.Length > 3 ? x[3] : __Usual._NIL;
		if (uExtra.IsNil)
		{
			Send(Browser, "SetStandardStyle", 0);
			Menu = new Z_UPDATEMENU();
			return __Usual._NIL;
		}
		oAktBrowser = __Usual.ToObject(uExtra);
		ViewAs(FormFieldSymbols._formview);
		Menu = new PaymentMenu();
		Caption = "[Ubytovanie-oprava]";
		Naplnubyt();
		return __Usual._NIL;
	}

	private __Usual AktServer(__Usual pServer) => pServer.IsNil ? IVarGet(oAktBrowser, "server") : pServer;

	/// <summary>Naplnubyt([oServer]): the form shows the current row of oServer (of the browser when NIL).</summary>
	public virtual __Usual Naplnubyt(params __Usual[] x)
	{
		__Usual pServer = AktServer(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		foreach (string c in aText)
		{
			__Usual u = IVarGet(pServer, c);
			GetControl(c).Value = u.IsNil ? "" : AllTrim(AsString(u));
		}
		foreach (string c in aCisla)
		{
			__Usual u = IVarGet(pServer, c);
			GetControl(c).Value = u.IsNil ? (__Usual)0 : u;
		}
		oDCprav.Value = __StringEquals(AllTrim(AsString(IVarGet(pServer, "prav"))), ".T.");
		return __Usual._NIL;
	}

	/// <summary>The fee: capacity times the rate less the relief (not below zero); the balances of the fee and of the fines.</summary>
	public virtual __Usual PrepocetDane(params __Usual[] x)
	{
		__Usual nDan = UTILDZN.Functions.EuroOdsekni(oDCubytkap.Value * oDCsadzba.Value) - oDCulava.Value;
		oDCp_dan.Value = nDan < 0 ? (__Usual)0 : nDan;
		oDCzvysp_dan.Value = oDCp_dan.Value - oDCuhrp_dan.Value;
		oDCzvyspok.Value = oDCpokuty.Value - oDCuhrpok.Value;
		oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
		return oDCp_dan.Value;
	}

	public override __Usual PreValidate(params __Usual[] x)
	{
		base.PreValidate();
		if (__Usual.__InexactEquals(Caption, "[Ubytovanie-oprava]"))
		{
			PrepocetDane();
			BolaZmena = true;
		}
		return __Usual._NIL;
	}

	/// <summary>Updubyt([oServer]): writes the form into the row of oServer (of the browser when NIL); journals a fee changed in the form (the whole recalculation journals its own rows).</summary>
	public virtual __Usual Updubyt(params __Usual[] x)
	{
		__Usual pServer = AktServer(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
		__Usual nPovodna = IVarGet(pServer, "p_dan");
		var aHodnoty = aText.Select(c => (__Usual)AllTrim(AsString(GetControl(c).Value))).Concat(aCisla.Select(c => GetControl(c).Value)).ToList();
		aHodnoty.Add((bool)oDCprav.Value ? ".T." : ".F.");
		aHodnoty.Add(IVarGet(pServer, "tmst"));
		G.oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("update " + G.G_FORMAT[0] + " set " + string.Join(", ", aText.Concat(aCisla).Select(c => c + "=?")) + ", prav=? where tmst=?", G.oSpojenie1);
		oStmt.Execute(aHodnoty.ToArray());
		bool lOk = IsNil(oStmt.Status);
		if (!lOk)
		{
			oStmt.ErrInfo?.ShowErrorMsg();
		}
		oStmt.FreeStmt(1);
		if (lOk && BolaZmena && nPovodna != oDCp_dan.Value)
		{
			Send(Owner, "P_Zurnal", IVarGet(pServer, "tmst"), G.CCODE, oDCRODCIS.Value, "U", "M", G.G_FORMAT[0], oDCp_dan.Value, __Usual._NIL, nPovodna);
		}
		return lOk;
	}

	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		if ((bool)IVarGet(Server, "BOF") && (bool)IVarGet(Server, "EOF"))
		{
			UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		var oOprava = new W_Ubyt(Owner, __Usual._NIL, __Usual._NIL, this);
		oOprava.Size = G.G_POPL_SIZE;
		oOprava.Origin = new Point(1, 1);
		oOprava.Show();
		oOprava.StavRiadok(this);
		return oOprava;
	}

	public override __Usual OK(params __Usual[] x)
	{
		__Usual nRecNo = IVarGet(IVarGet(oAktBrowser, "server"), "RECNO");
		if ((bool)Updubyt())
		{
			Send(Owner, "Commit");
		}
		else
		{
			Send(Owner, "Rollback");
		}
		BolaZmena = false;
		EndWindow();
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);
		return __Usual._NIL;
	}

	public virtual __Usual Opustiť(params __Usual[] x)
	{
		if (BolaZmena)
		{
			var oBox = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oBox.Type = MB_YESNO + MB_ICONQUESTION;
			if (oBox.Show() != IDYES)
			{
				return __Usual._NIL;
			}
			Send(Owner, "Rollback");
		}
		EndWindow(true);
		return __Usual._NIL;
	}

	/// <summary>StavRiadok([oWindow]): the caption's [title] with the row number, the count, the filter and the order.</summary>
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		__Usual pp = x != null && x.Length > 0 && !x[0].IsNil ? x[0] : (__Usual)this;
		string cCaption = AsString(IVarGet(pp, "Caption"));
		int nEnd = cCaption.IndexOf(']');
		string cText = (nEnd >= 0 ? cCaption.Substring(0, nEnd + 1) : cCaption) + "  Veta:" + AllTrim(Str(IVarGet(IVarGet(pp, "server"), "RecNo"), 6))
			+ "/" + AllTrim(Str(IVarGet(IVarGet(pp, "server"), "RecCount"), 6));
		if (Len(G.UnicavoFilter) != 0)
		{
			cText += " Filter:" + G.UnicavoFilter;
		}
		IVarPut(pp, "Caption", cText);
		return __Usual._NIL;
	}

	// ---- the list's commands that its menus (Z_UPDATEMENU, PaymentMenu) offer, as the other fee windows have them ----
	private __Usual Znova(__Usual cTmst)
	{
		if (oAktBrowser == null)
		{
			return UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		}
		// the edit form: its list read again on the form's row (or the copy made, or the row the list moved to after a delete) and the
		// form shows that row, which OK writes; no row left: the form closes
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, Empty(cTmst) ? IVarGet(AktServer(Server), "tmst") : cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);
		return (bool)IVarGet(AktServer(Server), "EoF") ? EndWindow() : Naplnubyt();
	}

	/// <summary>A blank row of the current payer (the next rodcis1), journaled; the list shows it and its edit form opens (the edit form shows it, which its OK writes).</summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		__Usual cTmst = G.oShellOkno.ZaPoplatnikaOkna(this, () =>	// the new row is the list's payer's, whom the register may have left since the list opened
		{
			Send(Owner, "ZistiIdentUdaje", G.KsPoplatku("UBYTKAP"));	// its own fee's code (a fee window opened after the list made another the one shown)
			return Accommodation.Functions.InsUbyt((int)UTILDZN.Functions.SelectValueNumeric(G.G_FORMAT[0], "max(rodcis1)", "rodcis=" + AllTrim(Str(G.G_RODCIS))) + 1);
		});
		if (Empty(cTmst))
		{
			return Send(Owner, "Rollback");
		}
		Send(Owner, "Commit");
		Znova(cTmst);
		return oAktBrowser == null ? Rôzne_Oprava() : __Usual._NIL;
	}

	/// <summary>Deletes the current row after a question, journaled; the list is read again.</summary>
	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
	{
		if (!(bool)UTILDZN.Functions.OznamOtazka("Vymazanie", "Skutocne chceš vymazať?"))
		{
			return __Usual._NIL;
		}
		__Usual oServer = AktServer(Server);	// the edit form's: its list's current row
		__Usual cTmst = IVarGet(oServer, "tmst");
		G.oSpojenie1.BeginTransaction();
		if (!new SQLStatement("delete from " + G.G_FORMAT[0] + " where tmst=?", G.oSpojenie1).Execute(cTmst)
			|| !(bool)Send(Owner, "P_Zurnal", cTmst, G.CCODE, IVarGet(oServer, "rodcis"), "V", "M", G.G_FORMAT[0], 0, __Usual._NIL, IVarGet(oServer, "p_dan")))
		{
			return Send(Owner, "Rollback");
		}
		Send(Owner, "Commit");
		return Znova(__Usual._NIL);
	}

	/// <summary>A copy of the current row as the payer's next row (rodcis1), with a new tmst; the list shows it.</summary>
	public virtual __Usual KopiaZaznamu(params __Usual[] x)
	{
		__Usual oServer = AktServer(Server);	// the edit form's: its list's current row
		__Usual nRodcis = Abs(IVarGet(oServer, "rodcis"));
		if (!(bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + AllTrim(AsString(IVarGet(oServer, "priezvisko"))) + ",VS=" + AllTrim(Str(nRodcis))))
		{
			return __Usual._NIL;
		}
		string cKopia = "dbo." + G.G_FORMAT[0] + "_KOPIA";
		__Usual cTmst = UTILDZN.Functions.ZistiTimeStamp();
		__Usual nRodcis1 = UTILDZN.Functions.SelectValueNumeric(G.G_FORMAT[0], "max(rodcis1)", "abs(rodcis)=" + AllTrim(Str(nRodcis))) + 1;
		G.oSpojenie1.BeginTransaction();
		bool lOk = new SQLStatement("select * into " + cKopia + " from " + G.G_FORMAT[0] + " where tmst=?", G.oSpojenie1).Execute(IVarGet(oServer, "tmst"))
			&& new SQLStatement("update " + cKopia + " set tmst=?, rodcis=abs(rodcis), rodcis1=?", G.oSpojenie1).Execute(cTmst, nRodcis1)
			&& new SQLStatement("insert into " + G.G_FORMAT[0] + " select * from " + cKopia, G.oSpojenie1).Execute()
			&& new SQLStatement("drop table " + cKopia, G.oSpojenie1).Execute();
		Send(Owner, lOk ? "Commit" : "Rollback");
		return lOk ? Znova(cTmst) : __Usual._NIL;
	}

	/// <summary>CelkPrepocet(cSelect, lIbaKontrola, lBezDialogu): every row of the select recomputed through this window (JpdfDetailWindow's run).</summary>
	public virtual __Usual CelkPrepocet(params __Usual[] x)
	{
		new JpdfDetailWindow(Owner).CelkPrepocet(UTILDZN.Functions.SelectOkna(oAktBrowser ?? this, x));	// the edit form's: its list's rows
		return oAktBrowser != null && (x == null || x.Length == 0) ? Znova(__Usual._NIL) : __Usual._NIL;	// the edit form's menu item: the form shows its row recounted, which OK writes
	}
	public virtual __Usual Užívateľ__1(params __Usual[] x)
	{
		CelkPrepocet(IVarGet(AktServer(Server), "SQLString"));
		return Znova(__Usual._NIL);
	}
	public virtual __Usual Užívateľ__2(params __Usual[] x) => CelkPrepocet(IVarGet(AktServer(Server), "SQLString"), true);
	public virtual __Usual Užívateľ__6(params __Usual[] x)
	{
		var oDlg = new DlgUhrady(this);	// the payments of the row
		oDlg.NaplnView(IVarGet(Server, "rodcis"), IVarGet(Server, "rodcis1"));
		return oDlg.Show();
	}
	/// <summary>Moves the row (the form's: its list's current row, the form closing) to another payer asked for.</summary>
	public virtual __Usual Užívateľ__7(params __Usual[] x) => UTILDZN.Functions.F_ZmenaVlastnikaDzn(G.G_FORMAT[0], IVarGet(AktServer(Server), "rodcis"), this, Server);
}
