/*
 * Opens one row of a record's child table as a form, or deletes it without ever showing the form.
 * The constructor finds the row by tmst and nId and, for add or copy, appends a new buffered row.
 * Each column in aStlpce gets its own label and edit field. Only a successful commit in OK, or a
 * confirmed delete, runs fPotom.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using G = Global.Functions;

/// <summary>One row of a record's list (a dog of sub_PES, a machine of sub_AUTPRED/AUTNEVYH) as a form: cCinnost "Pridaj" adds
/// one, "Kopia"/"Dodatočné" copies the row nId, "Zmena"/"Zánik" changes it, "Vymazanie" deletes it. OK saves, then fPotom
/// shows the record's list again and recalculates it. oZaznam is the server on the record (its rodcis, rodcis1, priezvisko).</summary>
public class PolozkaOkno : DataWindow
{
	private readonly System.Action fPotom;
	protected PushButton oCCOK, oCCOpustiť;

	public PolozkaOkno(string cTabulka, string cTmst, __Usual nId, string cCinnost, __Usual oZaznam, string[] aStlpce, System.Action fPotom)
		: base(G.oShellOkno)
	{
		this.fPotom = fPotom;
		Caption = "[" + cTabulka + "-" + cCinnost + "]";
		var oSel = new SQLSelect("select * from " + cTabulka + " where tmst=? order by porcis,id", G.oSpojenie1);
		oSel.Execute(cTmst);
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel)) return;
		int nPorcis = 0;
		// Stops on the row whose id is nId, or at EoF when there is none; nPorcis keeps the
		// highest porcis of the rows passed before it.
		while (!oSel.EoF && oSel.FIELDGET(new __Symbol("id")) != nId)
		{
			nPorcis = System.Math.Max(nPorcis, (int)oSel.FIELDGET(new __Symbol("porcis")));
			oSel.Skip();
		}
		if (cCinnost == "Vymazanie")
		{
			// Deletes only when the row was found and the answer was Yes; fPotom runs only after a
			// successful delete, and the form is never shown on this path.
			if (!oSel.EoF && (int)new TextBox(G.oShellOkno, "Vymazanie", "Skutočne chceš vymazať ?") { Type = 36 }.Show() == 6 && oSel.Delete())
			{
				G.oShellOkno.Commit();
				fPotom();
			}
			return;
		}
		if (cCinnost == "Pridaj" || cCinnost.StartsWith("Kop") || cCinnost.StartsWith("Dodato"))
		{
			var aRiadok = new __Usual[oSel.FCount];
			// Pridaj, or a copy whose row was not found, starts from an all-NIL row.
			for (int i = 1; i <= oSel.FCount; i++) aRiadok[i - 1] = cCinnost == "Pridaj" || oSel.EoF ? __Usual._NIL : oSel.FIELDGET(i);
			// Extends the maximum over the remaining rows. With porcis 1, 3 and 2, Pridaj gets 4.
			while (!oSel.EoF) { nPorcis = System.Math.Max(nPorcis, (int)oSel.FIELDGET(new __Symbol("porcis"))); oSel.Skip(); }
			oSel.Append();
			for (int i = 1; i <= oSel.FCount; i++)
				if (oSel.FieldName(i) != "ID") oSel.FieldPut(i, aRiadok[i - 1].IsNil ? (oSel.FieldType(i) == "N" ? (__Usual)0 : "") : aRiadok[i - 1]);
			oSel.FieldPut(new __Symbol("tmst"), cTmst);
			foreach (string c in new[] { "rodcis", "rodcis1", "priezvisko" }) oSel.FieldPut(new __Symbol(c), Send(oZaznam, "FIELDGET", new __Symbol(c)));
			// Copies keep the copied porcis and instead set chkdodvymer.
			if (cCinnost == "Pridaj") oSel.FieldPut(new __Symbol("porcis"), nPorcis + 1);
			else oSel.FieldPut(new __Symbol("chkdodvymer"), ".T.");
		}
		foreach (string c in aStlpce)
		{
			new FixedText(this, 0, __Usual._NIL, __Usual._NIL, c);
			new SingleLineEdit(this, c);
		}
		oCCOK = new PushButton(this, "OK", __Usual._NIL, __Usual._NIL, "OK");
		oCCOpustiť = new PushButton(this, "Opustiť", __Usual._NIL, __Usual._NIL, "Opustiť");
		Use(oSel);
		ViewAs(new __Symbol("FORMVIEW"));
		Show();
	}

	public override __Usual OK(params __Usual[] x)
	{
		if (!(bool)Send(Server, "Commit"))
		{
			Send(IVarGet(Server, "ErrInfo"), "ShowErrorMsg");
			return G.oShellOkno.Rollback();
		}
		G.oShellOkno.Commit();
		EndWindow();
		fPotom();
		return true;
	}

	public virtual __Usual Opustiť(params __Usual[] x) => EndWindow();
}
