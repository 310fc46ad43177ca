/*
 * Shows three amounts: one from an earlier decision, one from an additional assessment, and their
 * total, each as a label plus an edit control. NastavSpolu copies P_Rozhodnutie and P_Dodatocne
 * into the edits, computes P_Spolu, and hides every row whose amount is zero. It must run only
 * after both inputs are set. Sub_Bsppa's PostInit writes its grand total by name into its owner's
 * P_Rozhodnutie, which matches the public field here.
 */
using XSharp;
#pragma warning disable RS0016

public partial class PrehladDzn1 : VO.DataDialog
{
	protected VO.FixedText oDCFixedText1;
	protected VO.FixedText oDCFixedText2;
	protected VO.FixedText oDCtxtRozhodnutieSpolu;
	protected VO.FixedText oDCtxtRozhodnutieSpolu1;
	protected VO.FixedText oDCtxtRozhodnutieSpolu2;
	protected VO.SingleLineEdit oDCRozhodnutie;
	protected VO.SingleLineEdit oDCDodatocne;
	protected VO.SingleLineEdit oDCSpolu;
	protected Sub_Bsppa oSFSub_Bsppa;
	protected Sub_Bsppa1 oSFSub_Bsppa1;

	/// <summary>
	/// Public so callers can assign them before NastavSpolu; NastavSpolu reads the first two and
	/// always overwrites P_Spolu.
	/// </summary>
	public XSharp.__Float P_Rozhodnutie;
	public XSharp.__Float P_Dodatocne;
	public XSharp.__Float P_Spolu;

	/// <summary>
	/// Reads and writes the bound record's column through FIELDGET/FIELDPUT, not the P_ fields.
	/// </summary>
	public virtual XSharp.__Usual Dodatocne
	{
		get { return this.FIELDGET(ColumnSymbols._dodatocne); }
		set { this.FIELDPUT(ColumnSymbols._dodatocne, value); }
	}

	public virtual XSharp.__Usual Rozhodnutie
	{
		get { return this.FIELDGET(ColumnSymbols._rozhodnutie); }
		set { this.FIELDPUT(ColumnSymbols._rozhodnutie, value); }
	}

	public virtual XSharp.__Usual Spolu
	{
		get { return this.FIELDGET(ColumnSymbols._spolu); }
		set { this.FIELDPUT(ColumnSymbols._spolu, value); }
	}

	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Drives only the screen; nothing here writes back to the record columns.
	/// </summary>
	public virtual XSharp.__Usual NastavSpolu(params XSharp.__Usual[] args)
	{
		oDCRozhodnutie.Value = P_Rozhodnutie;
		oDCDodatocne.Value = P_Dodatocne;
		// The comparison is exact after the cast, so a value such as 0.001 keeps its row visible.
		if ((double)P_Rozhodnutie == 0)
		{
			oDCtxtRozhodnutieSpolu.Hide();
			oDCRozhodnutie.Hide();
		}
		if ((double)P_Dodatocne == 0)
		{
			oDCtxtRozhodnutieSpolu1.Hide();
			oDCDodatocne.Hide();
		}
		// For example, 12.50 and 0 give 12.50, so the total row stays and only the additional row
		// is hidden.
		P_Spolu = P_Rozhodnutie + P_Dodatocne;
		oDCSpolu.Value = P_Spolu;
		if ((double)P_Spolu == 0)
		{
			oDCtxtRozhodnutieSpolu2.Hide();
			oDCSpolu.Hide();
		}
		// Returns the dialog itself so the call can be chained.
		return new XSharp.__Usual((object)this);
	}
}
