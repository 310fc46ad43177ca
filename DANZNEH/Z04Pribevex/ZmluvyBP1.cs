public partial class ZmluvyBP1 : VO.DataWindow
{
	/// <summary>
	/// Fills the form's controls from one record source. Each field is read late-bound by name
	/// through IVarGet, so a field the source lacks only fails at run time. Character fields are
	/// passed through AllTrim before display, while other fields are assigned exactly as returned.
	/// The Korekcia control gets a logical: the result of an inexact comparison of that field with
	/// the text ".T.". The method uses the Clipper calling convention, so its argument arrives in
	/// an array and is handled as a by-reference parameter.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pserver" })]
	public virtual XSharp.__Usual NaplnZmluvy1(params XSharp.__Usual[] args)
	{
		// A call with no arguments may pass a null array, so a null counts as length zero rather
		// than being dereferenced.
		int __arrayLen = args != null ? args.Length : 0;
		// Only the first argument is used and any extras are ignored; with no arguments the server
		// starts as null and is resolved below.
		object pserver = __arrayLen >= 1 ? XSharp.__Usual.ToObject(args[0]) : null;
		// The try/finally makes the write-back of the resolved server run on every exit, including
		// when reading a field or setting a control throws partway through.
		try
		{
			// When no server object was given, the source falls back to the server of the current
			// browser, oAktBrowser. This resolved object is the one that the finally block hands
			// back to the caller.
			if (pserver == null) { pserver = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")); };
			((VO.Control)oDCRODCIS).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "rodcis");
			((VO.Control)oDCRODCIS1).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "rodcis1");
			((VO.Control)oDCPRIEZVISKO).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "priezvisko");
			((VO.Control)oDCKs).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "ks");
			((VO.Control)oDCprav).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "prav");
			((VO.Control)oDCEVC).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "evc"))));
			// The purpose field gets a default: if the trimmed value is empty, the first element
			// of G_ZMLUVY is shown instead. Otherwise the trimmed stored text is shown, so a field
			// holding only blanks also counts as empty and gets the default.
			if	(XSharp.RT.Functions.Empty(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pov_ucel")))))
			{
				((VO.Control)oDCpov_ucel).Value = Global.Functions.G_ZMLUVY[0]; 
			}
			else
			{
				((VO.Control)oDCpov_ucel).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pov_ucel"))));
			}
			((VO.Control)oDCpredmet).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "predmet"))));
			((VO.Control)oDCPLATNOD).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "platnod");
			((VO.Control)oDCPLATNDO).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "platndo");
			((VO.Control)oDCAKTOD).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "aktod");
			((VO.Control)oDCAKTDO).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "aktdo");
			((VO.Control)oDCp_dan).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "p_dan");
			((VO.Control)oDCnajom1).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom1");
			((VO.Control)oDCsluzby1).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby1");
			((VO.Control)oDCmesiac1).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac1");
			((VO.Control)oDCnajom2).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom2");
			((VO.Control)oDCsluzby2).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby2");
			((VO.Control)oDCmesiac2).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac2");
			((VO.Control)oDCnajom3).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom3");
			((VO.Control)oDCsluzby3).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby3");
			((VO.Control)oDCmesiac3).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac3");
			((VO.Control)oDCnajom4).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom4");
			((VO.Control)oDCsluzby4).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby4");
			((VO.Control)oDCmesiac4).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac4");
			((VO.Control)oDCnajom5).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom5");
			((VO.Control)oDCsluzby5).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby5");
			((VO.Control)oDCmesiac5).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac5");
			((VO.Control)oDCnajom6).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom6");
			((VO.Control)oDCsluzby6).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby6");
			((VO.Control)oDCmesiac6).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac6");
			((VO.Control)oDCnajom7).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom7");
			((VO.Control)oDCsluzby7).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby7");
			((VO.Control)oDCmesiac7).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac7");
			((VO.Control)oDCnajom8).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom8");
			((VO.Control)oDCsluzby8).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby8");
			((VO.Control)oDCmesiac8).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac8");
			((VO.Control)oDCnajom9).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom9");
			((VO.Control)oDCsluzby9).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby9");
			((VO.Control)oDCmesiac9).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac9");
			((VO.Control)oDCnajom10).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom10");
			((VO.Control)oDCsluzby10).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby10");
			((VO.Control)oDCmesiac10).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac10");
			((VO.Control)oDCnajom11).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom11");
			((VO.Control)oDCsluzby11).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby11");
			((VO.Control)oDCmesiac11).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac11");
			((VO.Control)oDCnajom12).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "najom12");
			((VO.Control)oDCsluzby12).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "sluzby12");
			((VO.Control)oDCmesiac12).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "mesiac12");
			((VO.Control)oDCuhrp_dan).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "uhrp_dan");
			((VO.Control)oDCzvysp_dan).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "zvysp_dan");
			((VO.Control)oDCpokuty).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "pokuty");
			((VO.Control)oDCuhrpok).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "uhrpok");
			((VO.Control)oDCzvyspok).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "zvyspok");
			((VO.Control)oDCspolu).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "spolu");
			((VO.Control)oDCpozn).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn"))));
			((VO.Control)oDCulava).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "ulava");
			((VO.Control)oDCulava_perc).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "ulava_perc");
			((VO.Control)oDCKorekcia).Value = (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet((object)(pserver), "Korekcia"), ".T."));
			((VO.Control)oDCVS).Value = XSharp.RT.Functions.IVarGet((object)(pserver), "VS");
			((VO.Control)oDCmeno_naj).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_naj"))));
			((VO.Control)oDCdatnar_n).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_n"))));
			((VO.Control)oDCpozn_naj).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_naj"))));
			((VO.Control)oDCmeno_naj1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_naj1"))));
			((VO.Control)oDCdatnar_n1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_n1"))));
			((VO.Control)oDCpozn_naj1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_naj1"))));
			((VO.Control)oDCmeno_naj2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_naj2"))));
			((VO.Control)oDCdatnar_n2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_n2"))));
			((VO.Control)oDCpozn_naj2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_naj2"))));
			((VO.Control)oDCmeno_naj3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_naj3"))));
			((VO.Control)oDCdatnar_n3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_n3"))));
			((VO.Control)oDCpozn_naj3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_naj3"))));
			((VO.Control)oDCmeno_naj4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_naj4"))));
			((VO.Control)oDCdatnar_n4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_n4"))));
			((VO.Control)oDCpozn_naj4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_naj4"))));
			((VO.Control)oDCmeno_byt).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_byt"))));
			((VO.Control)oDCdatnar_b).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_b"))));
			((VO.Control)oDCvztah_byt).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "vztah_byt"))));
			((VO.Control)oDCpozn_byt).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_byt"))));
			((VO.Control)oDCmeno_byt1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_byt1"))));
			((VO.Control)oDCdatnar_b1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_b1"))));
			((VO.Control)oDCvztah_byt1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "vztah_byt1"))));
			((VO.Control)oDCpozn_byt1).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_byt1"))));
			((VO.Control)oDCmeno_byt2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_byt2"))));
			((VO.Control)oDCdatnar_b2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_b2"))));
			((VO.Control)oDCvztah_byt2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "vztah_byt2"))));
			((VO.Control)oDCpozn_byt2).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_byt2"))));
			((VO.Control)oDCmeno_byt3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_byt3"))));
			((VO.Control)oDCdatnar_b3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_b3"))));
			((VO.Control)oDCvztah_byt3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "vztah_byt3"))));
			((VO.Control)oDCpozn_byt3).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_byt3"))));
			((VO.Control)oDCmeno_byt4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "meno_byt4"))));
			((VO.Control)oDCdatnar_b4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "datnar_b4"))));
			((VO.Control)oDCvztah_byt4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "vztah_byt4"))));
			((VO.Control)oDCpozn_byt4).Value = (XSharp.__Usual)(XSharp.Core.Functions.AllTrim((string)(XSharp.RT.Functions.IVarGet((object)(pserver), "pozn_byt4"))));
			// The three euro controls are not read from the source. They are computed from the
			// values just placed in the p_dan, uhrp_dan and spolu controls, so this block must
			// stay after those assignments. Each value is cast to a float, multiplied by GEuroKurz
			// and rounded by ZaokrDualSk. For example, p_dan 100 with a rate of 2 gives
			// ZaokrDualSk(200). When GEuro is false, these controls keep whatever they held
			// before.
			if	(Global.Functions.GEuro)
			{
				((VO.Control)oDCep_dan).Value = UTILDZN.Functions.ZaokrDualSk((XSharp.__Usual)((XSharp.__Float)((VO.Control)oDCp_dan).Value * (XSharp.__Float)Global.Functions.GEuroKurz));
				((VO.Control)oDCeuhrp_dan).Value = UTILDZN.Functions.ZaokrDualSk((XSharp.__Usual)((XSharp.__Float)((VO.Control)oDCuhrp_dan).Value * (XSharp.__Float)Global.Functions.GEuroKurz));
				((VO.Control)oDCespolu).Value = UTILDZN.Functions.ZaokrDualSk((XSharp.__Usual)((XSharp.__Float)((VO.Control)oDCspolu).Value * (XSharp.__Float)Global.Functions.GEuroKurz));
			}
			// The method always returns NIL; its useful effects are the control values and the
			// server written back to the argument.
			return XSharp.__Usual._NIL;
		}
		finally
		{
			// This gives by-reference behaviour: a caller who passed a slot, even a NIL one, gets
			// back the server object actually used. With no arguments there is no slot, so nothing
			// is written.
			if (__arrayLen >= 1) args[0] = new XSharp.__Usual(pserver);
		}
	}
	/// <summary>
	/// OK saves the form and closes it, then reopens the calling window on the same record. It
	/// takes its record from the browser's server and does not use any argument.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public override XSharp.__Usual OK(params XSharp.__Usual[] args)
	{
		// The record number is captured first, while the browser server is still at hand. It is
		// needed after EndWindow to reopen the window on that record.
		XSharp.__Usual nRec = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
		// The oHodinyOkno window is sent Info with "OK" and the server's Name before saving, so it
		// is shown while UpdZmluvy runs.
		XSharp.RT.Functions.__InternalSend((object)Global.Functions.oHodinyOkno, "Info", new XSharp.__Usual[] { "OK", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Name") });
		// UpdZmluvy does the actual write; everything after it assumes the save has finished.
		this.UpdZmluvy();
		// The info window is hidden only after the update returns. If UpdZmluvy throws, it stays
		// shown and the steps below do not run.
		XSharp.RT.Functions.__InternalSend((object)Global.Functions.oHodinyOkno, "hide");
		// The change flag is cleared before the window ends, so after a save the form counts as
		// unchanged. Opustiť reads the same flag to decide whether to prompt.
		BolaZmena = false;
		// The window closes before the reopen call, so SP4_ReOpenPoplatokOkno runs with this form
		// already ended.
		this.EndWindow();
		// The captured record number and oAktBrowser are passed on, and the four middle arguments
		// are left NIL.
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRec, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, oAktBrowser);
	// Like the other handlers, OK returns NIL whatever happened.
	return XSharp.__Usual._NIL; 
	}
	/// <summary>
	/// Opustiť leaves the form without saving. If BolaZmena marks unsaved changes, it asks for
	/// confirmation first, and it can either discard the changes or stay in the form.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual Opustiť(params XSharp.__Usual[] args)
	{
		// As in OK, the record number is read before the window ends so the calling window can be
		// reopened on it.
		XSharp.__Usual nRec = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO");
		// With no recorded changes the prompt and rollback are skipped, and the form closes
		// straight away.
		if	(BolaZmena)
		{
			// The warning box is owned by this window's owner and opened with type 36. Only a Show
			// result of 6 goes on to discard; any other answer keeps the form open.
			if (new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?") { Type=(XSharp.__Usual)36 }.Show() == (XSharp.__Usual)6)
			{
				// Rollback is sent to the owner, not to this window, to undo the pending changes
				// before closing.
				XSharp.RT.Functions.__InternalSend((object)this.Owner, "Rollback");
			}
			else
			{
				// This early return leaves the form open with its edits and BolaZmena unchanged,
				// and the calling window is not reopened.
				return XSharp.__Usual._NIL;
			}
		}
		// Unlike OK, this path passes true to EndWindow. It is reached both when nothing changed
		// and after a confirmed rollback.
		this.EndWindow(true);
		// The calling window is reopened on the record captured at entry, with the same arguments
		// as the OK path.
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRec, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, oAktBrowser);
		// Returns NIL whether the form closed or not.
		return XSharp.__Usual._NIL;
	}
}
