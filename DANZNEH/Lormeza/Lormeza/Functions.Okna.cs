using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

namespace Lormeza
{
	public static partial class Functions
	{
		/// <summary>
		/// The window class of a fee table for the installation: W_ + the table's kind (Odpady, Stocne, Zmluvy,
		/// Opatruj) + the version whose code it holds (Talrivik is calculated in the Dratadex window, Malé
		/// Leváre and Šaštín-Stráže in the Dravelin one).
		/// </summary>
		/// <summary>The window class that the shell's menu chose for the fee (it takes precedence over the version's).</summary>
		public static string cTriedaOkna;

		public static Type TriedaOkna(string cFormat)
		{
			string cDruh = new[] { "odpady", "stocne", "zmluvy", "opatruj" }.FirstOrDefault(k => Lower(AllTrim(cFormat)).StartsWith(k));
			if (cDruh == null) return null;
			string cVerzia = G.G_VERSION == "Talrivik" ? "Dratadex" : G.G_VERSION == "Malé Leváre" || G.G_VERSION == "Šaštín-Stráže" ? "Dravelin" : G.G_VERSION;
			string cMeno = cTriedaOkna != null && (cTriedaOkna.StartsWith("W_" + cDruh, StringComparison.OrdinalIgnoreCase) || cDruh == "zmluvy" && cTriedaOkna == nameof(ContractWindow)) ? cTriedaOkna : "W_" + cDruh + cVerzia;
			return typeof(Functions).Assembly.GetTypes().FirstOrDefault(t => string.Equals(t.Name, cMeno, StringComparison.OrdinalIgnoreCase) && typeof(DataWindow).IsAssignableFrom(t))
				?? (cDruh == "opatruj" ? typeof(W_OpatrujDS) : null);
		}

		/// <summary>
		/// The fee window of a table: "init" creates it (over oSel), "napln" shows the current row of oSel in it,
		/// "update" saves it into that row, "insert" adds an empty row for the payer and gives its tmst.
		/// </summary>
		public static __Usual F2_CaseFormat(__Usual pFormat, __Usual pAkcia, object oOkno = null, object oSel = null)
		{
			__Usual uSel = oSel is __Usual u ? u : new __Usual(oSel);
			oOkno = oOkno is __Usual w ? __Usual.ToObject(w) : oOkno;
			string cAkcia = Lower(AsString(pAkcia));
			if (cAkcia == "insert")
			{
				return InsPoplatok(__Usual._NIL);
			}
			switch (cAkcia)
			{
				case "init":
					Type oTrieda = TriedaOkna(AsString(pFormat));
					if (oTrieda == null)
					{
						UTILDZN.Functions.OZT("Poplatok", "Pre " + AsString(pFormat) + " a verziu " + G.G_VERSION + " nie je okno");
						return __Usual._NIL;
					}
					return new __Usual(Activator.CreateInstance(oTrieda, new object[] { new __Usual[] { new __Usual(G.oShellOkno), __Usual._NIL, uSel.IsNil ? new __Usual(oOkno) : uSel } }));
				case "napln":
					Send(oOkno, "Use", uSel);
					return true;
				case "update":
					string cUloz = new[] { "UpdOdpady", "UpdateStockRecord", "SaveMeterReadings", "SaveContract", "UlozZaznam" }.FirstOrDefault(m => IsMethod(new __Usual(oOkno), m));
					return cUloz == null ? UlozPoplatok((DataWindow)oOkno, uSel) : Send(oOkno, cUloz, uSel);
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// The save of a fee window that has no UpdOdpady of its own: its fields (bound to the row) go into the row of oServer
		/// (else the list's) and are committed, the fee journaled when the form was edited, as the siblings' UpdOdpady do.
		/// </summary>
		public static __Usual UlozPoplatok(DataWindow oOkno, __Usual oServer)
		{
			if (oServer.IsNil) oServer = IVarGet(oOkno.oAktBrowser, "server");
			__Usual nPovodna = IVarGet(__Usual.ToObject(oServer), "p_dan");
			if (__Usual.ToObject(oServer) != __Usual.ToObject(oOkno.Server)) oOkno.Use(oServer);
			foreach (__Usual u in oOkno.GetAllChildren()) if (__Usual.ToObject(u) is Edit o) oOkno.FIELDPUT(o.Name, o.Value);
			if (!(bool)Send(oServer, "Commit") || oOkno.BolaZmena && !(bool)G.oShellOkno.P_Zurnal(IVarGet(__Usual.ToObject(oServer), "tmst"), G.CCODE, IVarGet(__Usual.ToObject(oServer), "rodcis"), "U", "M", G.G_FORMAT_BEZ_ROK[0], oOkno.FIELDGET(new __Symbol("p_dan")), __Usual._NIL, nPovodna))
			{
				G.oShellOkno.Rollback();
				return false;
			}
			oOkno.BolaZmena = false;
			return G.oShellOkno.Commit();
		}

		/// <summary>Opens the fee window of the current format (see Y4_VEREJNE.Functions.F_OpenPoplatokOkno).</summary>
		public static __Usual F_OpenPoplatokOkno(params __Usual[] x) => Y4_VEREJNE.Functions.F_OpenPoplatokOkno(x);

		/// <summary>Inserts an empty fee row of the payer G_RODCIS (number nRodcis1, else the next one) into G_FORMAT[0]; its tmst, "" on failure.</summary>
		public static __Usual InsPoplatok(__Usual nRodcis1)
		{
			string cTmst = AsString(UTILDZN.Functions.ZistiTimeStamp());
			if (Len(cTmst) == 0) return "";
			int n = IsNil(nRodcis1) ? (int)Val(AsString(UTILDZN.Functions.SelectValueNumeric(G.G_FORMAT[0], "max(rodcis1)", "rodcis=" + AllTrim(Str(Val(AsString(G.G_RODCIS))))))) + 1
				: nRodcis1.IsNumeric ? (int)nRodcis1 : (int)Val(AsString(nRodcis1));
			bool lOk = Vykonaj("insert into " + G.G_FORMAT[0] + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ulica) values (?, ?, ?, ?, ?, ?, ?)",
				cTmst, Val(AsString(G.G_RODCIS)), n, G.G_PRIEZV, G.G_KSYMBOL, G.G_PRAV, G.G_ULICA);
			if (!lOk || !(bool)G.oShellOkno.P_Zurnal(cTmst, G.CCODE, G.G_RODCIS, "N", "M", G.G_FORMAT[0], 0)) return "";
			return cTmst;
		}

		/// <summary>Runs one statement with parameters in the shell's open transaction; false (error shown) when it fails.</summary>
		internal static bool Vykonaj(string cSql, params __Usual[] aPar)
		{
			G.oSpojenie1.BeginTransaction();
			var oStmt = new SQLStatement(cSql, G.oSpojenie1);
			oStmt.Execute(aPar);
			bool lOk = IsNil(oStmt.Status);
			if (!lOk) oStmt.ErrInfo?.ShowErrorMsg();
			oStmt.FreeStmt(1);
			return lOk;
		}

		/// <summary>Moves the fee row shown in the window from its payer (the row's rodcis) to the payer chosen in the register (G_RODCIS), with his name, prav, street and his next row number (a contract with its VS); an edit form closes with the move.</summary>
		public static __Usual PoplZmenaVlastnika(DataWindow oOkno, __Usual nRodcis)
		{
			nRodcis = oOkno.FIELDGET(new __Symbol("rodcis"));	// the payer of the row shown (the server's where the form is its client, whose RODCIS is NIL once the list is read again), none in a list left empty
			__Usual nNovy = Val(AsString(G.G_RODCIS));
			if (Empty(nNovy) || Empty(nRodcis) || nNovy == Val(AsString(nRodcis)))
			{
				UTILDZN.Functions.OZT("Zmena vlastníka", "Vyberte v evidencii nového poplatníka");
				return false;
			}
			string cTmst = AllTrim(AsString(oOkno.FIELDGET(new __Symbol("tmst"))));	// the row the window shows (an edit form that only shows it keeps it when its list moves)
			if (!(bool)UTILDZN.Functions.OznamOtazka("Zmena vlastníka", "Previesť poplatok poplatníka " + AllTrim(AsString(nRodcis)) + " na poplatníka " + AllTrim(AsString(nNovy)) + "?"))
			{
				return false;
			}
			// the fee stored for the row is journaled: a recount leaves the list's p_dan as the list read it
			var oDan = new SQLSelect("select p_dan from " + G.G_FORMAT[0] + " where tmst=?", G.oSpojenie1);
			if (!(bool)G.oShellOkno.ZistiIdentUdaje() || !oDan.Execute(cTmst)
				|| !Vykonaj("update " + G.G_FORMAT[0] + " set rodcis=?, priezvisko=?, prav=?, ulica=?, rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + G.G_FORMAT[0] + " where rodcis=?) where tmst=?", nNovy, G.G_PRIEZV, G.G_PRAV, G.G_ULICA, nNovy, cTmst)
				// a contract's VS follows its rule (W_ZmluvyTorrolin's PreValidate: 6 + KS + rodcis1 + rodcis, padded with zeros, not cut)
				|| G.G_FORMAT_BEZ_ROK[0] == "zmluvy" && !Vykonaj("update " + G.G_FORMAT[0] + " set vs='6'||lpad(trim(ks),greatest(2,length(trim(ks))),'0')||lpad(rodcis1::text,greatest(2,length(rodcis1::text)),'0')||lpad(rodcis::text,greatest(5,length(rodcis::text)),'0') where tmst=?", cTmst)
				|| !(bool)G.oShellOkno.P_Zurnal(cTmst, G.CCODE, nNovy, "U", "V", G.G_FORMAT[0], oDan.FIELDGET(1)))
			{
				G.oShellOkno.Rollback();
				return false;
			}
			G.oShellOkno.Commit();
			object oZoznam = oOkno.oAktBrowser ?? __Usual.ToObject(oOkno.uExtra) as Window;
			if (oZoznam != null) oOkno.EndWindow(true);	// an edit form closes with the move, without writing (as its Opustiť): its list shows the payer's rows left
			return UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam ?? oOkno);
		}

		/// <summary>
		/// HideShow of the waste windows: the kind of the waste (G_A_DRUH of the rate named in oTyp, else its first letter) decides
		/// whether the fields aNadoby show - kinds a and b are charged by persons and hide them, kinds c (bins) and m (bags) show them;
		/// with no kind chosen (a new row) they stay as they are.
		/// </summary>
		public static __Usual HideShow(Control oTyp, params Control[] aNadoby)
		{
			if (Empty(oTyp.Value)) return __Usual._NIL;
			uint n = AScan(G.G_A_POPIS, oTyp.Value);
			string cDruh = Lower(Left(AllTrim(AsString(n > 0 ? G.G_A_DRUH[(int)n - 1] : oTyp.Value)), 1));
			foreach (Control o in aNadoby)
			{
				if (cDruh == "a" || cDruh == "b") o.Hide();
				else if (cDruh == "c" || cDruh == "m") o.Show();
			}
			return __Usual._NIL;
		}

		/// <summary>PostInit of the fee windows that have none, as their siblings': a list of the rows with the update menu, or with uExtra (the list) the edit form of its record.</summary>
		public static __Usual PostInitPoplatku(DataWindow oOkno, __Usual[] x, string cCaption)
		{
			if (x.Length < 4 || x[3].IsNil)
			{
				Send(oOkno.Browser, "SetStandardStyle", 0);
				oOkno.Menu = new Z_UPDATEMENU();
				return false;
			}
			oOkno.Background = new Brush(new Color(190, 190, 190));
			oOkno.oAktBrowser = __Usual.ToObject(x[3]);
			oOkno.ViewAs(new __Symbol("FORMVIEW"));
			oOkno.Menu = new UHRMENU();
			oOkno.Caption = cCaption;
			return true;
		}

		/// <summary>Rôzne_Oprava of the waste windows: opens the window's edit form over the list's current record.</summary>
		public static __Usual OtvorOpravu(DataWindow oZoznam)
		{
			if ((bool)IVarGet(oZoznam.Server, "BOF") && (bool)IVarGet(oZoznam.Server, "EOF"))
			{
				UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
				return __Usual._NIL;
			}
			var oForm = (DataWindow)Activator.CreateInstance(oZoznam.GetType(), new object[] { new __Usual[] { oZoznam.Owner, __Usual._NIL, __Usual._NIL, new __Usual(oZoznam) } });
			oForm.Size = G.G_POPL_SIZE;
			oForm.Origin = new Point(1, 1);
			oForm.Show();
			return new __Usual(oZoznam);
		}

		/// <summary>PreValidate of the fee edit forms ([Odpady-oprava], [Zmluvy-oprava]): on leaving a field the fee is recalculated (when lPrepocet) and the
		/// record marked changed, so OK journals it.</summary>
		public static __Usual PreValidateOpravy(DataWindow oOkno, bool lPrepocet)
		{
			if (oOkno.Caption == "[Odpady-oprava]" || oOkno.Caption == "[Zmluvy-oprava]")
			{
				if (lPrepocet) Send(oOkno, "PrepocetDane");
				oOkno.BolaZmena = true;
			}
			return true;
		}

		/// <summary>Okno > OK of the fee edit forms that have none, as W_OdpadyWeldator's: the window's save (F2_CaseFormat "update"), then the list again at the row written
		/// (the form's row: a Nová veta made from the form moved the list to the new row).</summary>
		public static __Usual OK(DataWindow oOkno)
		{
			object oZoznam = oOkno.oAktBrowser ?? __Usual.ToObject(oOkno.uExtra);
			__Usual oServer = IVarGet(oZoznam, "server"), cTmst = oOkno.FIELDGET(FieldSymbols._tmst);
			F2_CaseFormat(G.G_FORMAT[0], "update", oOkno, oServer);
			oOkno.BolaZmena = false;
			oOkno.EndWindow();
			return UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam);
		}

		/// <summary>Rôzne_Nová_veta of the waste windows that have none, as W_OdpadyElberel's: an empty row of the list's payer with his next number, shown in the list (its Filter dropped) and opened in the edit form.</summary>
		public static __Usual NovaVeta(DataWindow oZoznam)
		{
			if (UTILDZN.Functions.NovaVetaZoznamu(oZoznam, n => InsPoplatok(n)).Length == 0) return __Usual._NIL;
			return OtvorOpravu(oZoznam);
		}

		/// <summary>
		/// A sibling window's fee rule on the fields of oOkno (for a window whose own rule no file holds): a form of the
		/// class oTrieda gets the values of the fields both have, runs cPravidlo, and without an argument gives its results back.
		/// </summary>
		public static __Usual PravidloSurodenca(DataWindow oOkno, Type oTrieda, string cPravidlo, __Usual[] x)
		{
			var oSurodenec = (DataWindow)Activator.CreateInstance(oTrieda, new object[] { new __Usual[] { oOkno.Owner } });
			var aPary = oSurodenec.GetAllChildren().Select(u => (Control)__Usual.ToObject(u)).Where(c => c.Name != "").Select(c => (c, oOkno.GetControl(c.Name))).Where(p => p.Item2 != null).ToList();
			foreach (var p in aPary) p.Item1.Value = p.Item2.Value;
			oSurodenec.P_poz = oOkno.P_poz;
			bool lTyp = IsAccess(new __Usual(oOkno), "P_TYP");	// the kind the rule last saw stays with the form (the sibling is new each call), so only a change of kind resets the count
			if (lTyp) IVarPut(oSurodenec, "P_TYP", IVarGet(oOkno, "P_TYP"));
			__Usual nDan = Send(oSurodenec, cPravidlo, x.Length > 0 ? x[0] : __Usual._NIL);
			if (lTyp) IVarPut(oOkno, "P_TYP", IVarGet(oSurodenec, "P_TYP"));
			if (x.Length == 0 || x[0].IsNil) foreach (var p in aPary) p.Item2.Value = p.Item1.Value;
			oSurodenec.Destroy();
			return nDan;
		}

		/// <summary>Offers the waste kinds of the rate table (G_A_POPIS, loaded by NaplnKoef) in the combo box; other text may be typed.</summary>
		public static __Usual NaplnOdpady(ComboBox oCombo)
		{
			((System.Windows.Forms.ComboBox)oCombo.__Control).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			return oCombo.FillUsing(G.G_A_POPIS);
		}

		public static __Usual InsOdpadyElberel(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);
		public static __Usual InsStocneDratadex(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);
		public static __Usual InsStocneDravelin(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);
		public static __Usual InsStocneElberel(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);
		public static __Usual InsStocneEvlaDor(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);
		public static __Usual InsZmluvyTorroLin(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);
		public static __Usual InsOpatrujDS(params __Usual[] x) => InsPoplatok(x.Length > 0 ? x[0] : __Usual._NIL);

		/// <summary>Lists the household members of the fee row cTmst (odpady_zoznam of the year, their stay too) in the list view.</summary>
		public static __Usual NaplnZoznam(__Usual cTmst, __Usual oZoznam)
		{
			var oLv = (ListView)__Usual.ToObject(oZoznam);
			oLv.DeleteAll();
			var oSel = new SQLSelect("select * from odpady_zoznam" + (G.G_ROK == "2011" ? "" : G.G_ROK) + " where vla_tmst=? order by idzoznam", G.oSpojenie1);
			oSel.Execute(AllTrim(AsString(cTmst)));
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel)) return false;
			while (!oSel.EoF)
			{
				var oPolozka = new ListViewItem();
				foreach (string c in new[] { "rc", "priezv", "meno", "datnar", "ulica", "poznamka", "idzoznam", "datumod1", "datumdo1" })
				{
					__Usual u = oSel.FIELDGET(new __Symbol(c));
					oPolozka.SetText(IsNil(u) ? "" : AllTrim(AsString(u)), new __Symbol(c));	// an empty (NULL) column shows empty
				}
				oLv.AddItem(oPolozka);
				oSel.Skip();
			}
			oSel.Close();
			return true;
		}

		/// <summary>Makes the fields of the form editable.</summary>
		public static __Usual Odomkni(Window oOkno)
		{
			foreach (__Usual u in oOkno.GetAllChildren())
			{
				if (__Usual.ToObject(u) is Edit oEdit) oEdit.ReadOnly = false;
			}
			return __Usual._NIL;
		}

		/// <summary>Empties the member fields of the household list.</summary>
		public static __Usual btnNuluj(params __Usual[] x)
		{
			foreach (__Usual u in x)
			{
				if (IsObject(u)) IVarPut(u, "Value", "");
			}
			return __Usual._NIL;
		}
	}
}
