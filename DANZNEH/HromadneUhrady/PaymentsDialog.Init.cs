/*
 * Builds the bulk payment entry window and handles its buttons. The constructor creates the
 * controls in order: labelled edits, combo boxes and check boxes first, then a column of command
 * buttons, then the embedded payment list. The edit mode is not held per window. It lives in the
 * static HromadneUhrady.Functions.novy_edit and is reached through the novy_edit property. Nový
 * and Nuluj set that mode, clear the fields and re-enable buttons and fields. Vymaž deletes the
 * list's current row and journals it inside one transaction, then refreshes. The print button
 * writes the rows of the current query to a text file and opens it.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

public partial class PaymentsDialog
{
	protected SingleLineEdit PaymentDateEdit, oDCDatPrev, PaymentTypeCodeField, CompanyIdEdit, ContractCodeEdit, oDCPoplatnik, oDCUlica, oDCPSCMesto,
		BirthNumberEdit, AmountField, OtherAmountField, DescriptionField, oDCEVCm, oDCSUMAUHRAD, oDCByty, oDCStavby, LandField, oDCpes, oDCaup, oDCaun;
	protected ComboBox PaymentTypeComboBox, oDCden, oDCmesiac, KsCombo, DdCombo;
	protected CheckBox LegalEntityCheckBox, oDCPamatajDruh, oDCbtnAll, oDCcbOpakovany, oDCcbPokladna;
	protected RadioButton oCCrbZAPIS, oCCrbDATUM, oCCrbSUMA, oCCrbICO, oCCrbMENO;
	protected FixedText PesLabel, AupLabel, AunLabel, oDCTextByty, oDCTextStavby, oDCTextPozemky;
	protected GroupBox oDCGroupRozdel;
	protected PushButton NewButton, SearchButton, oCCbtnZapis, oCCbtnZMENA, oCCbtnVYMAZ, oCCbtnNULL, oCCbtnNEZNAMY, oCCbtnStorno, oCCbtnPredpis,
		oCCbtnTALMELOR, oCCbtnNulujHladaj, oCCbtnOpusti;
	/// <summary>
	/// The embedded list. Vymaž reads its Server, the list's current row, to learn which payment to
	/// delete and whether it may be deleted.
	/// </summary>
	protected W_UHRADY_SUB oSFW_UHRADY_SUB;
	protected SQLSelect PaymentsSelect;
	protected string KSint = "";
	protected bool zmenena;

	/// <summary>
	/// Forwards to a static, so every dialog instance and any other code reading
	/// HromadneUhrady.Functions.novy_edit sees the same mode.
	/// </summary>
	protected string novy_edit { get => HromadneUhrady.Functions.novy_edit; set => HromadneUhrady.Functions.novy_edit = value; }
	/// <summary>
	/// Each read goes straight to the control, so these return what is shown at that moment rather
	/// than a stored copy.
	/// </summary>
	protected __Usual ConstantSymbol => KsCombo.Value;
	protected __Usual cbPokladna => oDCcbPokladna.Value;
	/// <summary>
	/// Unlike the two above, this one can also be assigned, which ticks or clears the check box.
	/// </summary>
	protected __Usual cbOpakovany { get => oDCcbOpakovany.Value; set => oDCcbOpakovany.Value = value; }

	/// <summary>W_UHRADY: the payments of the year keyed in one after another, above the list of them (W_UHRADY_SUB).</summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PaymentsDialog(params __Usual[] x) : base(x)
	{
		Caption = "Hromadné úhrady";
		// Sle puts a caption label before each edit and sets the spec from the type. "N" is 14
		// wide with 2 decimals and starts at 0. "D" starts at today's date. Any other type is 10
		// characters wide and starts empty.
		SingleLineEdit Sle(string cName, string cText, string cType = "C")
		{
			new FixedText(this, 0, __Usual._NIL, __Usual._NIL, cText);
			var o = new SingleLineEdit(this, cName);
			o.FieldSpec = new FieldSpec(__Usual._NIL, cType, cType == "N" ? 14 : 10, cType == "N" ? 2 : 0);
			o.Value = cType == "N" ? (__Usual)0 : cType == "D" ? (__Usual)Today() : (__Usual)"";
			return o;
		}
		// Cmb only adds the caption and an empty combo box; items are filled separately where
		// needed.
		ComboBox Cmb(string cName, string cText)
		{
			new FixedText(this, 0, __Usual._NIL, __Usual._NIL, cText);
			return new ComboBox(this, cName);
		}
		// the buttons stand in a column right of the fields, reached without scrolling
		int nTlacidlo = 0;
		// Each call places the next button 28 pixels below the last at x 420, because nTlacidlo
		// increments after use. The first button sits at y 8 and the fifth at 8 + 28 * 4 = 120.
		PushButton Btn(string cName, string cText) => new PushButton(this, cName, new Point(420, 8 + 28 * nTlacidlo++), new Dimension(160, 22), cText);
		oDCden = Cmb("DEN", "Deň prevodu");
		oDCmesiac = Cmb("MESIAC", "Mesiac prevodu");
		KsCombo = Cmb("KS", "Konštantný symbol");
		DdCombo = Cmb("DD", "Bankový doklad");
		oDCbtnAll = new CheckBox(this, "BTNALL", __Usual._NIL, __Usual._NIL, "Všetky");
		oDCcbPokladna = new CheckBox(this, "CBPOKLADNA", __Usual._NIL, __Usual._NIL, "Pokladňa");
		oDCcbOpakovany = new CheckBox(this, "CBOPAKOVANY", __Usual._NIL, __Usual._NIL, "Opakovaný export");
		PaymentDateEdit = Sle("DATUHR", "Dátum úhrady", "D");
		oDCDatPrev = Sle("DATPREV", "Dátum prevodu", "D");
		PaymentTypeComboBox = Cmb("DRUHUHR", "Druh úhrady");
		// The list is a static in HromadneUhrady.Functions, so each new dialog replaces the shared
		// array before filling the combo. Every entry starts with its code digit except the first,
		// which starts with a space.
		HromadneUhrady.Functions.Pole_DRUHUhr = new __Array(" Úhrada", "3 Dodatočný predpis", "4 Úrok", "6 Predpis", "7 Penále", "8 Pokuta", "9 Nedoplatok");
		PaymentTypeComboBox.FillUsing(HromadneUhrady.Functions.Pole_DRUHUhr);
		PaymentTypeCodeField = Sle("DRUHM", "Druh");
		oDCPamatajDruh = new CheckBox(this, "PAMATAJDRUH", __Usual._NIL, __Usual._NIL, "Pamätaj druh");
		CompanyIdEdit = Sle("ICOM", "Variabilný symbol", "N");
		ContractCodeEdit = Sle("PCM", "Poradové číslo", "N");
		// Sle gave these two a 14.2 spec. They are respecified to 10 digits with no decimals and
		// reset to 0, and one FieldSpec instance is shared by both edits.
		CompanyIdEdit.FieldSpec = ContractCodeEdit.FieldSpec = new FieldSpec(__Usual._NIL, "N", 10, 0);
		CompanyIdEdit.Value = ContractCodeEdit.Value = 0;
		BirthNumberEdit = Sle("RC", "Rodné číslo");
		oDCPoplatnik = Sle("POPLATNIK", "Poplatník");
		LegalEntityCheckBox = new CheckBox(this, "CBPO", __Usual._NIL, __Usual._NIL, "Právnická osoba");
		oDCUlica = Sle("ULICA", "Ulica");
		oDCPSCMesto = Sle("PSCMESTO", "PSČ, mesto");
		AmountField = Sle("SUMAM", "Suma", "N");
		OtherAmountField = Sle("ESUMAM", "Suma v inej mene", "N");
		DescriptionField = Sle("POPISM", "Popis");
		oDCEVCm = Sle("EVCM", "Evidenčné číslo");
		oDCGroupRozdel = new GroupBox(this, "GROUPROZDEL", __Usual._NIL, __Usual._NIL, "Rozdelenie");
		oDCTextByty = new FixedText(this, "TEXTBYTY", __Usual._NIL, __Usual._NIL, "Byty");
		oDCByty = new SingleLineEdit(this, "BYTY");
		oDCTextStavby = new FixedText(this, "TEXTSTAVBY", __Usual._NIL, __Usual._NIL, "Stavby");
		oDCStavby = new SingleLineEdit(this, "STAVBY");
		oDCTextPozemky = new FixedText(this, "TEXTPOZEMKY", __Usual._NIL, __Usual._NIL, "Pozemky");
		LandField = new SingleLineEdit(this, "POZEMKY");
		PesLabel = new FixedText(this, "TXTPES", __Usual._NIL, __Usual._NIL, "Pes");
		oDCpes = new SingleLineEdit(this, "PES");
		AupLabel = new FixedText(this, "TXTAUP", __Usual._NIL, __Usual._NIL, "Automaty predajné");
		oDCaup = new SingleLineEdit(this, "AUP");
		AunLabel = new FixedText(this, "TXTAUN", __Usual._NIL, __Usual._NIL, "Automaty nevýherné");
		oDCaun = new SingleLineEdit(this, "AUN");
		// The six breakdown amounts are created directly rather than through Sle, so they get
		// their own 16 wide, 3 decimal numeric spec and a starting value of 0 here.
		foreach (var o in new[] { oDCByty, oDCStavby, LandField, oDCpes, oDCaup, oDCaun })
		{
			o.FieldSpec = new FieldSpec(__Usual._NIL, "N", 16, 3);
			o.Value = 0;
		}
		// The total field is created after the breakdown group, but Sle still gives it the usual
		// 14.2 numeric spec and 0.
		oDCSUMAUHRAD = Sle("SUMAUHRAD", "Spolu", "N");
		oCCrbZAPIS = new RadioButton(this, "RBZAPIS", __Usual._NIL, __Usual._NIL, "Poradie zápisu");
		oCCrbDATUM = new RadioButton(this, "RBDATUM", __Usual._NIL, __Usual._NIL, "Dátum");
		oCCrbSUMA = new RadioButton(this, "RBSUMA", __Usual._NIL, __Usual._NIL, "Suma");
		oCCrbICO = new RadioButton(this, "RBICO", __Usual._NIL, __Usual._NIL, "VS");
		oCCrbMENO = new RadioButton(this, "RBMENO", __Usual._NIL, __Usual._NIL, "Meno");
		NewButton = Btn("BTNNOVY", "Nový");
		oCCbtnZapis = Btn("BTNZAPIS", "Zápis");
		oCCbtnZMENA = Btn("BTNZMENA", "Zmena");
		oCCbtnVYMAZ = Btn("BTNVYMAZ", "Vymaž");
		oCCbtnNULL = Btn("BTNNULL", "Nuluj");
		oCCbtnNEZNAMY = Btn("BTNNEZNAMY", "Neznámy");
		oCCbtnStorno = Btn("BTNSTORNO", "Storno");
		oCCbtnPredpis = Btn("BTNPREDPIS", "Predpis");
		oCCbtnTALMELOR = Btn("BTNTALMELOR", "Tlač");
		SearchButton = Btn("BTNHLAEP", "Hľadaj");
		oCCbtnNulujHladaj = Btn("BTNNULUJHLADAJ", "Zruš hľadanie");
		// These two buttons take their place in the column but are not kept in a field, so no code
		// here can reach them after creation.
		Btn("BTNEXPUCT", "Export do účtovníctva");
		Btn("BTNKONTROLAEXPORTU", "Kontrola exportu");
		oCCbtnOpusti = Btn("BTNOPUSTI", "Opusti");
		SearchButton.Hide();
		oSFW_UHRADY_SUB = new W_UHRADY_SUB(this, "W_UHRADY_SUB");
		__Embed(oSFW_UHRADY_SUB, 260);
		oSFW_UHRADY_SUB.ViewAs(new __Symbol("BROWSEVIEW"));
		Size = new Dimension(760, 720);
		// PostInit receives the same argument array the constructor got.
		PostInit(x);
	}

	/// <summary>The field gaining focus is the one PreValidate checks when it is left (pFokusMenoDBFPrem).</summary>
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		// The base handler runs first. x[0] is the focus event, and its GotFocus tells entering a
		// field from leaving it.
		base.EditFocusChange(x);
		if ((bool)IVarGet(__Usual.ToObject(x[0]), "GotFocus"))
		{
			// The name is stored only on gaining focus, so while a field is being left
			// pFokusMenoDBFPrem still names that field.
			Global.Functions.pFokusMenoDBFPrem = (string)IVarGet(__Usual.ToObject(x[0]), "Name");
		}
		return __Usual._NIL;
	}

	/// <summary>Nový: an empty payment to key in (BtnZAPIS inserts it).</summary>
	public virtual __Usual btnNovy(params __Usual[] x)
	{
		// The mode is set before the reset and enable calls below, so they run with "N" in place.
		// The old values are cleared first and keying starts in the VS field.
		novy_edit = "N";
		NulujPolia();
		EnDisableBtn();
		EnDisablePolia();
		CompanyIdEdit.SetFocus();
		return this;
	}

	/// <summary>Nuluj: leaves the new or changed payment unsaved.</summary>
	public virtual __Usual btnNULL(params __Usual[] x)
	{
		// Here the order is the reverse of Nový: the fields are cleared while the old mode still
		// holds, and the mode then becomes "DIS" before buttons and fields are re-enabled and
		// focus returns to Nový.
		NulujPolia();
		novy_edit = "DIS";
		EnDisableBtn();
		EnDisablePolia();
		NewButton.SetFocus();
		return this;
	}

	/// <summary>Vymaž: deletes the chosen payment not yet exported (an exported one is reversed by Storno).</summary>
	public virtual __Usual btnVYMAZ(params __Usual[] x)
	{
		// No server, or a server with zero records, leaves nothing to delete, so only a notice is
		// shown.
		object oServer = __Usual.ToObject(oSFW_UHRADY_SUB.Server);
		if (oServer == null || IVarGet(oServer, "RECCOUNT") == 0)
		{
			return UtilityFunctions.Functions.OZT("Upozornenie", "Nie je označená žiadna úhrada");
		}
		// Only a row whose STAV starts with "N" may be deleted; any other first letter, including
		// an empty STAV, gives the notice instead.
		if (XSharp.Core.Functions.Left(AsString(IVarGet(oServer, "STAV")), 1) != "N")
		{
			return UtilityFunctions.Functions.OZT("Upozornenie", "Úhrada už bola exportovaná, možno ju len stornovať.");
		}
		string cId = AsString(IVarGet(oServer, "ID"));
		// The question shows the VS and the sum formatted 12.2 and trimmed. Declining returns
		// before the database is touched.
		if (!(bool)UtilityFunctions.Functions.OznamOtazka("Vymazanie úhrady", "Poplatník " + XSharp.Core.Functions.AllTrim(Str(IVarGet(oServer, "RODCIS"))) + ", suma " + XSharp.Core.Functions.AllTrim(Str(IVarGet(oServer, "SUMA"), 12, 2)) + ", vymazať?"))
		{
			return this;
		}
		// The delete and its journal entry form one transaction. The statement takes the id as its
		// parameter. Because && stops at the first false, P_Zurnal runs only when the delete
		// succeeded.
		Global.Functions.oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("delete from " + Global.Functions.G_DBUHRADY + " where id=?", Global.Functions.oSpojenie1);
		bool lOk = oStmt.Execute(cId) && (bool)Global.Functions.oShellOkno.P_Zurnal(cId, Global.Functions.CCODE, IVarGet(oServer, "RODCIS"), "D", "M", "uhrady", IVarGet(oServer, "SUMA"));
		oStmt.FreeStmt(1);
		// lOk chooses whether Commit or Rollback is sent by name to oShellOkno.
		Send(Global.Functions.oShellOkno, lOk ? "Commit" : "Rollback");
		// The list is refreshed whether the deletion succeeded or not.
		MetRefres();
		return this;
	}

	/// <summary>Neznámy: the payment is keyed in for the unknown payer 99999 (F_KontrUhrady's "zapísať ako neznámy").</summary>
	public virtual __Usual btnNEZNAMY(params __Usual[] x)
	{
		// Only the payer fields change: VS 99999, order number 0, the fixed name and an empty
		// address. Amount and the other fields keep their values, and focus goes to the amount.
		CompanyIdEdit.Value = 99999;
		ContractCodeEdit.Value = 0;
		oDCPoplatnik.Value = "Neznámy poplatník";
		oDCUlica.Value = "";
		oDCPSCMesto.Value = "";
		AmountField.SetFocus();
		return this;
	}

	/// <summary>The list of the payments shown (from 2013 too), written to a text file and opened.</summary>
	public virtual __Usual btnTalmelor2013(params __Usual[] x)
	{
		// The statement text is AktSelect followed by AktOrder, joined by a space, both taken from
		// HromadneUhrady.Functions.
		var oSel = new SQLSelect(HromadneUhrady.Functions.AktSelect + " " + HromadneUhrady.Functions.AktOrder, Global.Functions.oSpojenie1);
		oSel.Execute();
		// On a query error the method returns false and no file is written.
		if (!(bool)UtilityFunctions.Functions.ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		string cText = "Zostava úhrad " + Global.Functions.G_ROK + "\r\nVS    PČ Daňovník                            Dátum úhr. Dátum prev.         Suma  Popis\r\n";
		__Usual nSuma = 0;
		while (!oSel.EoF)
		{
			// One line per row: VS in 5 characters, PČ in 2, the name padded to 35, both dates,
			// the sum in 12.2, then the trimmed description. For example, VS 123 is written as "
			// 123".
			cText += Str(oSel.FIELDGET("RODCIS"), 5) + " " + Str(oSel.FIELDGET("RODCIS1"), 2) + " " + UtilityFunctions.Functions.leftJustify(oSel.FIELDGET("PODNIK"), 35) + " "
				+ AsString(oSel.FIELDGET("DATUHR")) + " " + AsString(oSel.FIELDGET("DATPREV")) + " " + Str(oSel.FIELDGET("SUMA"), 12, 2) + "  " + XSharp.Core.Functions.AllTrim(AsString(oSel.FIELDGET("POPIS"))) + "\r\n";
			// nSuma adds up SUMA row by row for the closing "Spolu" line.
			nSuma += oSel.FIELDGET("SUMA");
			oSel.Skip();
		}
		oSel.Close();
		// The name is fixed, so each printout overwrites the previous one in G_TEMP_TXT.
		string cSubor = System.IO.Path.Combine(Global.Functions.G_TEMP_TXT, "zostavauhrad.txt");
		System.IO.File.WriteAllText(cSubor, cText + "Spolu: " + Str(nSuma, 12, 2) + "\r\n");
		return TALMELOR.Functions.RunWord("write ", cSubor, "write");
	}
}
