/*
 * Fills the PenaleOkno list views for an interest calculation. ZobrazViewPopl handles a fee read
 * by SQL, and ZobrazViewSplatky handles instalments through NaplSplView. Both methods then call
 * NaplnUhrView with a mode string and NaplnPreplatkyView. A NIL show argument counts as true; when
 * it is false, the list views are left as they are but the globals are still set.
 */
using XSharp;
using VO;

using static Global.Functions;

/// <summary>
/// The PenaleOkno class.
/// </summary>
public partial class PenaleOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "Show", "IndIbaZostava" })]
	public virtual __Usual ZobrazViewPopl(params __Usual[] x)
	{
		__Usual Show = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		ListViewItem cfItem = null;
		SQLSelect sel;
		string citajspl, pom1;
		string DATSPL = "";

		citajspl = "";
		pom1 = "";

		DATSPL = G_DATUM_SANKCNY_UROK;

		if (__Usual.__InexactEquals(Show, __Usual._NIL))
		{
			Show = true;
		}

		if ((bool)Show)
		{
			cfItem = new ListViewItem();
		}

		if ((bool)Show)
		{
			oDCsplview.DeleteAll();
		}

		// Resets G_SUMASPL to a single zero element, which stays zero if the read fails.
		G_SUMASPL = new __Array(new __Usual[] { 0 });

		// The error text is built before the query so it can be used for both a failed query and
		// an empty result.
		pom1 = "VS:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS.Value)) + "/" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCpov_rodcis.Value)) + " Chyba pri čítaní sumy poplatku, povolený je iba manuálny výpočet sankčného úroku" + "\r\n";

		// Selects from the table named in G_FORMAT[0], filtered by the two form numbers and the
		// extra condition in G_KSPodmienka.
		citajspl = (string)("select * from " + G_FORMAT[0] + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS.Value)));
		citajspl += " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCpov_rodcis.Value));
		citajspl += " and " + G_KSPodmienka;

		sel = new SQLSelect(citajspl, new __Usual(oSpojenie1));
		sel.Execute();

		// On failure the error text is appended to P_BUF, and it is shown only if manual
		// recalculation is off.
		if (!DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(sel)))
		{
			P_BUF += pom1;
			if (!oDCmanprepocet.Value)
			{
				DialogUtils.Functions.OZT("Sankčný úrok", pom1);
			}
			return false;
		}

		// BoF and EoF both true means the query returned no rows.
		if ((bool)sel.BoF && (bool)sel.EoF)
		{
			P_BUF += pom1;
			if (!oDCmanprepocet.Value)
			{
				DialogUtils.Functions.OZT("Sankčný úrok", pom1);
			}
			return false;
		}

		// A fee counts as one instalment; its date is G_DATUM_SANKCNY_UROK and its amount is p_dan
		// from the first row.
		G_PocetSpl = "1";

		if ((bool)Show)
		{
			cfItem.SetValue("I.", FormFieldSymbols._a1);
			cfItem.SetValue(sel.FIELDGET(FormFieldSymbols._p_dan), FormFieldSymbols._spl);
			cfItem.SetValue(DATSPL, FormFieldSymbols._datspl);
			oDCsplview.AddItem(new __Usual(cfItem));
		}

		G_SUMASPL[0] = sel.FIELDGET(FormFieldSymbols._p_dan);
		P_DATSPL1 = DATSPL;
		sel.Close();

		// Payments are loaded in fee mode only after the fee sum and date are in place.
		this.NaplnUhrView(Show, "popl");

		this.NaplnPreplatkyView(Show);

		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "show", "IndIbaZostava", "ShowOznam" })]
	public virtual __Usual ZobrazViewSplatky(params __Usual[] x)
	{
		__Usual show = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

		// Treats a missing show argument as true, the same way ZobrazViewPopl does.
		if (__Usual.__InexactEquals(show, __Usual._NIL))
		{
			show = true;
		}
		this.NaplSplView(show);
		this.NaplnUhrView(show, "splatky");
		this.NaplnPreplatkyView(show);

		return true;
	}
}
