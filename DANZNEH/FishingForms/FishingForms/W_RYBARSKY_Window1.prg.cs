/*
 * Backs a fee window that runs in one of two modes, chosen in PostInit: a list, where oAktBrowser
 * is the window itself, or an edit form that Rôzne_Oprava opens with the list as its fourth
 * argument. The form fills its controls from the list's server through NaplnRybarsky. On each
 * PreValidate it recomputes fee, relief and balances in PrepocetDane and sets BolaZmena. OK saves
 * through UpdRybarsky and reopens the list on the saved record, while Opustiť asks before
 * discarding changes. Members are reached late-bound through RT.IVarGet and RT.Send, so names are
 * matched only at run time.
 */
using Usual = XSharp.__Usual;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;

namespace FishingForms
{
	public partial class W_Rybarsky133 : VO.DataWindow
	{
		/// <summary>
		/// Wraps an object as a Usual so that it can be passed to the late-bound RT.Send and
		/// RT.IVarPut calls.
		/// </summary>
		private static Usual AsUsual(object value)
		{
			return new Usual(value);
		}

		public virtual Usual NaplnRybarsky(params Usual[] args)
		{
			// The server is optional: when it is missing or NIL, the server of oAktBrowser is
			// used, so PostInit must set oAktBrowser before this runs.
			Usual pserver = (args == null || args.Length < 1) ? Usual._NIL : args[0];
			if (RT.IsNil(pserver))
			{
				pserver = RT.IVarGet(oAktBrowser, "server");
			}
			object oServer = Usual.ToObject(pserver);

			oDCRODCIS.Value = RT.IVarGet(oServer, "rodcis");
			oDCrodcis1.Value = RT.IVarGet(oServer, "rodcis1");
			oDCPRIEZVISKO.Value = RT.IVarGet(oServer, "priezvisko");
			oDCKS.Value = RT.IVarGet(oServer, "ks");
			// The prav field is compared with the text ".T.", and the result goes into the control
			// as a logical value.
			oDCprav.Value = Usual.__InexactEquals(RT.IVarGet(oServer, "prav"), ".T.");
			oDCciskon.Value = Core.AllTrim((string)RT.IVarGet(oServer, "ciskon"));
			oDCevc_zaznam_D.Value = Core.AllTrim((string)RT.IVarGet(oServer, "evc_zaznam_D"));
			oDCComboPopis.Value = Core.AllTrim((string)RT.IVarGet(oServer, "combopopis"));
			oDCdatum.Value = Core.AllTrim((string)RT.IVarGet(oServer, "datum"));
			oDCPoplatok.Value = RT.IVarGet(oServer, "poplatok");
			oDCulavaperc.Value = RT.IVarGet(oServer, "ulavaperc");
			oDCulava.Value = RT.IVarGet(oServer, "ulava");
			oDCP_DAN.Value = RT.IVarGet(oServer, "p_dan");
			oDCuhrp_dan.Value = RT.IVarGet(oServer, "uhrp_dan");
			oDCzvysp_dan.Value = RT.IVarGet(oServer, "zvysp_dan");
			// The fine fields are loaded only for this G_VERSION; in every other version those
			// controls keep whatever they already held.
			if (RT.__StringEquals(Glob.G_VERSION, "Staré Mesto"))
			{
				oDCPokuty.Value = RT.IVarGet(oServer, "pokuty");
				oDCuhrpok.Value = RT.IVarGet(oServer, "uhrpok");
				oDCzvyspok.Value = RT.IVarGet(oServer, "zvyspok");
			}
			oDCspolu.Value = RT.IVarGet(oServer, "spolu");
			oDCPOZN.Value = Core.AllTrim((string)RT.IVarGet(oServer, "pozn"));
			oDCSadzba.Value = RT.IVarGet(oServer, "sadzba");
			oDCcislo.Value = RT.IVarGet(oServer, "cislo");
			oDCcspisu.Value = Core.AllTrim((string)RT.IVarGet(oServer, "cspisu"));
			oDCdatplatod.Value = Core.AllTrim((string)RT.IVarGet(oServer, "datplatod"));
			oDCdatplatdo.Value = Core.AllTrim((string)RT.IVarGet(oServer, "datplatdo"));
			oDCcis_op.Value = Core.AllTrim((string)RT.IVarGet(oServer, "cis_op"));
			oDCrok.Value = Core.AllTrim((string)RT.IVarGet(oServer, "rok"));
			oDCvydal.Value = Core.AllTrim((string)RT.IVarGet(oServer, "vydal"));

			oDCchkStraz.Value = Core.AllTrim((string)RT.IVarGet(oServer, "chkStraz"));
			oDCchkDieta.Value = Core.AllTrim((string)RT.IVarGet(oServer, "chkDieta"));
			oDCdieta.Value = Core.AllTrim((string)RT.IVarGet(oServer, "dieta"));

			// The shell window fills the shared submission controls from the same server, so both
			// calls read one record.
			RT.Send(AsUsual(Glob.oShellOkno), "NaplnUpvs", pserver, AsUsual(oDCpopis_ws), AsUsual(oDCtyp_ws), AsUsual(oDCtxttyp_ws), AsUsual(oDCid_upvs), AsUsual(oDCtxtid_upvs), AsUsual(oDCDatumPodania), AsUsual(oDCtxtDatumPodania), AsUsual(oDCCasPodania), AsUsual(oDCtxtCasPodania), AsUsual(oDCFormaVystupu), AsUsual(oDCtxtFormaVystupu), AsUsual(oDCGroupUpvs), AsUsual(oDCDatumPrevzatia), AsUsual(oDCtxtDatumPrevzatia), AsUsual(oDCDatumNotifikacie), AsUsual(oDCtxtDatumNotifikacie));

			return Usual._NIL;
		}

		public override Usual OK(params Usual[] args)
		{
			// RECNO is read before the save so that the list can be reopened on the same record
			// afterwards.
			Usual Rekord = RT.IVarGet(Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO");

			RT.Send(AsUsual(Glob.oHodinyOkno), "Info", "OK", RT.IVarGet(Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "Name"));
			// If the save fails, the hourglass is hidden and the window stays open with its edits,
			// so the user can correct them.
			if (!(bool)UpdRybarsky())
			{
				RT.Send(AsUsual(Glob.oHodinyOkno), "hide");
				return Usual._NIL;
			}
			RT.Send(AsUsual(Glob.oHodinyOkno), "hide");

			// BolaZmena is cleared before the window closes, so that no leave-without-saving
			// prompt is raised.
			BolaZmena = false;
			this.EndWindow();

			Util.SP4_ReOpenPoplatokOkno(Rekord, Usual._NIL, Usual._NIL, Usual._NIL, Usual._NIL, AsUsual(oAktBrowser));

			return Usual._NIL;
		}

		public virtual Usual Opustiť(params Usual[] args)
		{
			// These are the standard message-box codes: 4 + 32 = 36 gives Yes/No buttons with a
			// question icon, and 6 is the value returned for Yes.
			const int BUTTONYESNO = 4;
			const int BOXICONQUESTIONMARK = 32;
			const int BOXREPLYYES = 6;

			Usual Rekord = RT.IVarGet(Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO");

			if (BolaZmena)
			{
				VO.TextBox oTextBox = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
				oTextBox.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
				// Yes rolls back the owner's pending changes and then closes. No returns at once,
				// so the window stays open.
				if (oTextBox.Show() == (Usual)BOXREPLYYES)
				{
					RT.Send(this.Owner, "Rollback");
				}
				else
				{
					return Usual._NIL;
				}
			}

			this.EndWindow(true);

			// Passing NIL as the record reopens the list without pointing it at a chosen record.
			Util.SP4_ReOpenPoplatokOkno(Usual._NIL, Usual._NIL, Usual._NIL, Usual._NIL, Usual._NIL, AsUsual(oAktBrowser));

			return Usual._NIL;
		}

		public override Usual PostInit(params Usual[] args)
		{
			// The fourth constructor argument selects the mode: NIL gives the list, and a window
			// object gives the edit form bound to that window.
			Usual uExtra = (args == null || args.Length < 4) ? Usual._NIL : args[3];

			if (RT.IsNil(uExtra))
			{
				RT.Send(this.Browser, "SetStandardStyle", 0);
				this.Menu = AsUsual(new Z_UPDATEMENU());
				oAktBrowser = this;	// the list is the browser its own Opustiť works on
			}
			else
			{
				this.Background = AsUsual(new VO.Brush(AsUsual(new VO.Color(190, 190, 190))));
				oAktBrowser = Usual.ToObject(uExtra);
				this.ViewAs(new XSharp.__Symbol("FORMVIEW"));
				this.Menu = AsUsual(new UHRMENU());
				this.Caption = "[Správne poplatky - oprava]";

				// This runs after oAktBrowser is set, because NaplnRybarsky reads its server from
				// there.
				this.NaplnRybarsky();
			}

			return Usual._NIL;
		}

		public virtual Usual PrepocetDane(params Usual[] args)
		{
			string cPopisDoby = "";
			string cDatPlatOd = "";
			string cDatPlatDo = "";

			cPopisDoby = Core.AllTrim((string)oDCComboPopis.CurrentText);
			// The dates are handled as text. The code assumes they read day.month.four-digit year,
			// since it takes the left 6 and right 4 characters.
			cDatPlatOd = RT.DToC((XSharp.__Date)oDCdatplatod.Value);
			cDatPlatDo = RT.DToC((XSharp.__Date)oDCdatplatdo.Value);

			// The end date is recomputed only when the focused field is the period combo, so edits
			// to other fields leave the dates alone.
			if (RT.__StringEquals(Core.Lower(Glob.pFokusMenoDBFPrem), "combopopis"))
			{
				if (RT.__StringEquals(Core.Lower(cPopisDoby), "trojročný"))
				{
					// For example, "15.03.2024" keeps "15.03." and adds 3 to 2024, which gives
					// "15.03.2027".
					cDatPlatDo = Core.Left(cDatPlatOd, 6u) + Core.AllTrim(RT.Str(RT.Val(Core.Right(cDatPlatOd, 4u)) + (Usual)3));
				}
				else if (RT.__StringEquals(Core.Lower(cPopisDoby), "ročný"))
				{
					cDatPlatDo = Core.Left(cDatPlatOd, 6u) + Core.AllTrim(RT.Str(RT.Val(Core.Right(cDatPlatOd, 4u)) + (Usual)1));
				}
				else if (RT.__StringEquals(Core.Lower(cPopisDoby), "mesačný"))
				{
					// Month 12 rolls over to January of the next year. The month is written
					// without a leading zero, so "15.12.2024" becomes "15.1.2025".
					int nMesiac = (int)RT.Val(RT.SubStr(cDatPlatOd, 4, 2)) + 1;
					int nRok = (int)RT.Val(Core.Right(cDatPlatOd, 4u));
					if (nMesiac > 12)
					{
						nMesiac = 1;
						nRok++;
					}
					cDatPlatDo = Core.Left(cDatPlatOd, 3u) + Core.AllTrim(RT.Str(nMesiac)) + "." + Core.AllTrim(RT.Str(nRok));
				}
				else if (RT.__StringEquals(Core.Lower(cPopisDoby), "týždenný"))
				{
					// A weekly period converts the text to a date and adds seven days, so ends of
					// months and years roll over correctly.
					cDatPlatDo = RT.DToC(RT.CToD(cDatPlatOd) + 7);
				}
				else
				{
					Util.OZT("Upozornenie", "Doba platnosti:" + cPopisDoby + " je neplatná, po prevzatí podania nastav správny druh rybárskeho lístka");
				}
			}

			oDCPoplatok.Value = Util.EuroOdsekni(oDCSadzba.Value);

			// Ak je úľava, tak prepočítaj
			if (oDCulavaperc.Value > (Usual)0)
			{
				// For example, a fee of 20 with 50 percent relief gives a relief of 20/100*50 =
				// 10, and so a tax of 10.
				oDCulava.Value = oDCPoplatok.Value / (Usual)100 * oDCulavaperc.Value;
			}
			oDCP_DAN.Value = Util.EuroOdsekni(oDCPoplatok.Value - oDCulava.Value);

			// The tax still due is the tax minus the amount already paid. The fines balance below
			// is computed the same way, but only for this version.
			oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;

			if (RT.__StringEquals(Glob.G_VERSION, "Staré Mesto"))
			{
				oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
			}

			// The total adds both balances. Outside this version, zvyspok keeps its loaded value.
			oDCspolu.Value = Util.EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);

			oDCdatplatod.Value = cDatPlatOd;
			oDCdatplatdo.Value = cDatPlatDo;

			// The tax is returned so that callers can use it. The date controls are written back
			// as text.
			return oDCP_DAN.Value;
		}

		public override Usual PreValidate(params Usual[] args)
		{
			base.PreValidate();

			RT.Send(AsUsual(Glob.oShellOkno), "ShowUpvs", AsUsual(oDCpopis_ws), AsUsual(oDCtyp_ws), AsUsual(oDCtxttyp_ws), AsUsual(oDCid_upvs), AsUsual(oDCtxtid_upvs), AsUsual(oDCDatumPodania), AsUsual(oDCtxtDatumPodania), AsUsual(oDCCasPodania), AsUsual(oDCtxtCasPodania), AsUsual(oDCFormaVystupu), AsUsual(oDCtxtFormaVystupu), AsUsual(oDCGroupUpvs), AsUsual(oDCDatumPrevzatia), AsUsual(oDCtxtDatumPrevzatia), AsUsual(oDCDatumNotifikacie), AsUsual(oDCtxtDatumNotifikacie), AsUsual(oDCPocetPriloh), AsUsual(oDCtxtPocetPriloh), AsUsual(oCCbtnZobrazPrilohy), AsUsual(oDCRODCIS), AsUsual(oDCSC_KS));

			// Only the edit form carries this caption. It is recomputed and marked changed here,
			// so leaving it with Opustiť asks for confirmation.
			if (Usual.__InexactEquals(this.Caption, "[Správne poplatky - oprava]"))
			{
				this.PrepocetDane();
				this.BolaZmena = true;
			}

			return Usual._NIL;
		}

		public virtual Usual Rôzne_Nová_veta(params Usual[] args)
		{
			RT.Send(AsUsual(Glob.oHodinyOkno), "Info", Glob.G_FORMAT[0], "Nová veta");

			// The list's payer's row (InsRybarsky133 numbers it), committed; the list reopens on it and its form opens (the edit form
			// shows it itself, which its OK writes).
			if (Util.NovaVetaZoznamu(this, n => Functions.InsRybarsky133()).Length > 0)
			{
				// In the list, the new row is opened in a new edit form. In a form, the form is
				// refilled from the list and its status line is updated.
				if (oAktBrowser == this) this.Rôzne_Oprava(); else { this.NaplnRybarsky(); this.StavRiadok(AsUsual(oAktBrowser)); }
				RT.Send(AsUsual(Glob.oHodinyOkno), "hide");
			}

			return Usual._NIL;
		}

		public virtual Usual Rôzne_Oprava(params Usual[] args)
		{
			object oServer = Usual.ToObject(this.Server);

			// When BOF and EOF are both true the selection holds no rows, so no form is opened.
			if ((bool)RT.IVarGet(oServer, "BOF") && (bool)RT.IVarGet(oServer, "EOF"))
			{
				Util.OZT("Oznam", "Prázdny výber");
			}
			else
			{
				// Passing this list as the fourth argument makes the new window's PostInit open it
				// as an edit form bound to the list.
				object oW_Popl = new W_Rybarsky133(this.Owner, Usual._NIL, Usual._NIL, AsUsual(this));
				RT.IVarPut(oW_Popl, "Size", AsUsual(Glob.G_POPL_SIZE));
				RT.IVarPut(oW_Popl, "Origin", AsUsual(new VO.Point(1, 1)));
				RT.Send(AsUsual(oW_Popl), "EnableRybarske");
				RT.Send(AsUsual(oW_Popl), "show");

				RT.Send(AsUsual(oW_Popl), "StavRiadok", AsUsual(this));
			}

			return Usual._NIL;
		}
	}
}
