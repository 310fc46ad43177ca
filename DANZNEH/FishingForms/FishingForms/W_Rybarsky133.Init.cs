/*
 * The fishing-permit fee window has two roles. Without a server or extra argument it opens its own
 * fee data as a browse list; otherwise it is the edit form for the record of the list window in
 * oAktBrowser. UpdRybarsky writes the form back in one transaction and journals a changed tax.
 * EnableRybarske unlocks the edit fields and StavRiadok shows the record position in the caption.
 * EditFocusChange keeps the global pFokusMenoDBFPrem set to the name of the focused control.
 */
using Usual = XSharp.__Usual;
using RT = XSharp.RT.Functions;
using Glob = Global.Functions;

namespace FishingForms
{
	public partial class W_Rybarsky133
	{
		protected VO.SingleLineEdit oDCRODCIS, oDCrodcis1, oDCPRIEZVISKO, oDCKS;
		protected VO.CheckBox oDCprav;
		protected VO.SingleLineEdit oDCciskon, oDCevc_zaznam_D;
		protected VO.ComboBox oDCComboPopis;
		protected VO.SingleLineEdit oDCdatum, oDCPoplatok, oDCulava, oDCulavaperc, oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan, oDCPokuty, oDCuhrpok, oDCzvyspok, oDCspolu, oDCPOZN;
		protected VO.SingleLineEdit oDCSadzba, oDCcislo, oDCcspisu, oDCdatplatod, oDCdatplatdo, oDCcis_op, oDCrok, oDCvydal;
		protected VO.CheckBox oDCchkStraz, oDCchkDieta;
		protected VO.SingleLineEdit oDCdieta;
		protected VO.GroupBox oDCGroupUpvs;
		protected VO.SingleLineEdit oDCpopis_ws;
		protected VO.FixedText oDCtxttyp_ws;
		protected VO.SingleLineEdit oDCtyp_ws;
		protected VO.FixedText oDCtxtid_upvs;
		protected VO.SingleLineEdit oDCid_upvs;
		protected VO.FixedText oDCtxtDatumPodania;
		protected VO.SingleLineEdit oDCDatumPodania;
		protected VO.FixedText oDCtxtCasPodania;
		protected VO.SingleLineEdit oDCCasPodania;
		protected VO.FixedText oDCtxtFormaVystupu;
		protected VO.SingleLineEdit oDCFormaVystupu;
		protected VO.FixedText oDCtxtDatumPrevzatia;
		protected VO.SingleLineEdit oDCDatumPrevzatia;
		protected VO.FixedText oDCtxtDatumNotifikacie;
		protected VO.SingleLineEdit oDCDatumNotifikacie;
		protected VO.FixedText oDCtxtPocetPriloh;
		protected VO.SingleLineEdit oDCPocetPriloh, oDCSC_KS;
		protected VO.PushButton oCCbtnZobrazPrilohy;
		/// <summary>The list window whose record this edit window shows (the list itself in the list).</summary>
		protected object oAktBrowser;
		public bool BolaZmena;

		/// <summary>W_Rybarsky133(oOwner, iCtlID, oServer, oListWindow): the list over the fishing-permit fees of the year
		/// (its own SELECT when none is given), or, with the list window, the edit form of its record.</summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
		/// <summary>The field that gets the focus is the one PrepocetDane asks about (the period combo), as in the other fee windows.</summary>
		public override Usual EditFocusChange(params Usual[] x)
		{
			base.EditFocusChange(x);
			// Only a GotFocus event updates the global, so losing focus leaves the last name in
			// place.
			if (x.Length > 0 && (bool)RT.IVarGet(x[0], "GotFocus")) Glob.pFokusMenoDBFPrem = (string)RT.IVarGet(x[0], "Name");
			return Usual._NIL;
		}

		public W_Rybarsky133(params Usual[] x) : base(x)
		{
			__CreateControls();
			Caption = "Správne poplatky";
			// Both validity dates get a date FieldSpec of length 10, so their Value is a date,
			// which UpdRybarsky turns into text with DToC.
			oDCdatplatod.FieldSpec = new VO.FieldSpec(Usual._NIL, "D", 10);
			oDCdatplatdo.FieldSpec = new VO.FieldSpec(Usual._NIL, "D", 10);
			oDCComboPopis.FillUsing(new XSharp.__Array("trojročný", "ročný", "mesačný", "týždenný"));
			// Arg indices 2 and 3 are oServer and uExtra. Only when both are NIL does the window
			// fetch its own data through OtvorPoplatok and switch to the browse view.
			if (RT.IsNil(VO.Window.Arg(x, 2)) && RT.IsNil(VO.Window.Arg(x, 3)))
			{
				Use(Glob.OtvorPoplatok("rybarsky", "133"));
				ViewAs(new XSharp.__Symbol("BROWSEVIEW"));
			}
			PostInit(x);
		}

		/// <summary>Writes the edited record back to its row (by tmst) and journals a changed fee.</summary>
		public virtual Usual UpdRybarsky(params Usual[] args)
		{
			object oServer = Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));
			// The tax is read before the update so that a change can be detected for the journal.
			Usual nStaraDan = RT.IVarGet(oServer, "p_dan");
			string[] aPolia = { "priezvisko", "ks", "ciskon", "evc_zaznam_D", "combopopis", "datum", "pozn", "cspisu", "datplatod", "datplatdo", "cis_op", "rok", "vydal", "dieta",
				"poplatok", "ulavaperc", "ulava", "p_dan", "uhrp_dan", "zvysp_dan", "pokuty", "uhrpok", "zvyspok", "spolu", "sadzba", "cislo" };
			// aOvladace must keep the order of aPolia, because value i goes to column i. From
			// index 14 (poplatok) onward, the columns are numeric.
			VO.Control[] aOvladace = { oDCPRIEZVISKO, oDCKS, oDCciskon, oDCevc_zaznam_D, oDCComboPopis, oDCdatum, oDCPOZN, oDCcspisu, oDCdatplatod, oDCdatplatdo, oDCcis_op, oDCrok, oDCvydal, oDCdieta,
				oDCPoplatok, oDCulavaperc, oDCulava, oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan, oDCPokuty, oDCuhrpok, oDCzvyspok, oDCspolu, oDCSadzba, oDCcislo };
			var aHodnoty = new System.Collections.Generic.List<Usual>();
			for (int i = 0; i < aOvladace.Length; i++)
			{
				Usual u = aOvladace[i].Value;
				// Numeric columns take Val of the text, so 12.50 gives 12.5. Dates become DToC
				// text, and everything else is trimmed text.
				aHodnoty.Add(i >= 14 ? RT.Val(RT.AsString(u)) : u.IsDate ? (Usual)RT.DToC(u) : XSharp.Core.Functions.AllTrim(RT.AsString(u)));
			}
			// The three check boxes are stored as the texts .T. and .F.
			aHodnoty.Add((bool)oDCprav.Value ? ".T." : ".F.");
			aHodnoty.Add((bool)oDCchkStraz.Value ? ".T." : ".F.");
			aHodnoty.Add((bool)oDCchkDieta.Value ? ".T." : ".F.");
			aHodnoty.Add(RT.IVarGet(oServer, "tmst"));
			Glob.oSpojenie1.BeginTransaction();
			// Parameters bind by position: 26 field values, then prav, chkstraz and chkdieta, then
			// tmst for the WHERE. That makes 30 in all, in the order aHodnoty was filled. The
			// table name is the first item of G_FORMAT.
			var oStmt = new VO.SQLStatement("update " + Glob.G_FORMAT[0] + " set " + string.Join(", ", System.Linq.Enumerable.Select(aPolia, c => c + "=?")) + ", prav=?, chkstraz=?, chkdieta=? where tmst=?", Glob.oSpojenie1);
			bool lOk = oStmt.Execute(aHodnoty.ToArray());
			// The error text is taken before FreeStmt releases the statement.
			string cChyba = oStmt.ErrInfo?.ErrorMessage ?? "";
			oStmt.FreeStmt(1);
			// A journal entry is written only after a successful update whose p_dan differs from
			// the old value. A failed journal write turns the whole change into a rollback.
			if (lOk && !Usual.__InexactEquals(nStaraDan, oDCP_DAN.Value))
			{
				lOk = (bool)Glob.oShellOkno.P_Zurnal(RT.IVarGet(oServer, "tmst"), Glob.CCODE, oDCRODCIS.Value, "U", "M", Glob.G_FORMAT[0], oDCP_DAN.Value);
			}
			if (lOk)
			{
				Glob.oShellOkno.Commit();
			}
			else
			{
				Glob.oShellOkno.Rollback();
				UTILDZN.Functions.OZT("Chyba", "Záznam sa nepodarilo zapísať " + cChyba);
			}
			return lOk;
		}
		/// <summary>Opens the edit form's entry fields for writing.</summary>
		public virtual Usual EnableRybarske(params Usual[] args)
		{
			// Reflection finds every non-public instance field of this type that holds a
			// SingleLineEdit and unlocks it, so new edit fields are covered without being listed.
			// Check boxes and combo boxes are left as they are.
			foreach (var f in typeof(W_Rybarsky133).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				if (f.GetValue(this) is VO.SingleLineEdit o)
				{
					o.ReadOnly = false;
				}
			}
			return Usual._NIL;
		}

		/// <summary>Shows "[caption]  Veta:n/count" of the list window (this one when none is given) in this caption.</summary>
		public virtual Usual StavRiadok(params Usual[] args)
		{
			object oOkno = args != null && args.Length > 0 && !RT.IsNil(args[0]) ? Usual.ToObject(args[0]) : this;
			object oServer = Usual.ToObject(RT.IVarGet(oOkno, "server"));
			string cCaption = Caption;
			// Keeping the caption up to its first ] drops the counter from an earlier call:
			// [Poplatky]  Veta:3/10 becomes [Poplatky]  Veta:4/10. Without a ], the counter is
			// appended to the whole caption on each call.
			int nKoniec = cCaption.IndexOf(']');
			Caption = (nKoniec >= 0 ? cCaption.Substring(0, nKoniec + 1) : cCaption) + "  Veta:" + RT.AsString(RT.IVarGet(oServer, "RecNo")) + "/" + RT.AsString(RT.IVarGet(oServer, "RecCount"));
			return Usual._NIL;
		}
	}
}
