/*
 * Handles the June action of the window: it takes the selected row of the sixth list view,
 * compares its amount with an amount already booked for that row's category, and exports either
 * the full amount or the difference. The category is checked in order: a constant symbol
 * containing "pokuta", then one containing "penále", otherwise the fee code picks one of four
 * UCT_SUMA6 fields. A nonzero booked amount equal to the row amount blocks the transfer, and a
 * different one needs the user's consent. After ExportPredpisuMes succeeds for month 6,
 * CreatePrenosDoUctovnictva then NastavRozdiel run; if it fails, "Rollback" is sent to the shell
 * window.
 */
using Core=XSharp.Core.Functions;
using RT=XSharp.RT.Functions;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual btnJun([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args)
	{
		// Starts at zero so that a fee code matching none of the four checked codes counts as
		// nothing booked, and the full amount is exported without a prompt.
		XSharp.__Float bookedAmount = default(XSharp.__Float);
		XSharp.__Float amount;
		string constantSymbol = "";
		string feeCode = "";
		string description = "";
		VO.ListViewItem selectedItem;
		// An empty list is reported and ends the action before any selection is read.
		if (XSharp.__Usual.__InexactEquals(this.oDCListViewDan6.ItemCount , 0))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre jún");
			return XSharp.__Usual._NIL;
		}
		// With no selected row, a warning is shown and nothing is exported.
		selectedItem = (VO.ListViewItem) XSharp.__Usual.ToObject(this.oDCListViewDan6.GetSelectedItem());
		if ((object)selectedItem == null)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return XSharp.__Usual._NIL;
		}
		amount = (XSharp.__Float) selectedItem.GetValue(ControlSymbols.Amount);
		constantSymbol = (string) selectedItem.GetValue(ControlSymbols.ConstantSymbol);
		description = (string) selectedItem.GetValue(ControlSymbols._popis);
		feeCode = (string) selectedItem.GetValue(ControlSymbols._kspopl);
		// At returns 0 when the substring is absent, so this branch runs only if the lowercased
		// constant symbol contains "pokuta"; it is tested before "penále".
		if (Core.At("pokuta" , Core.Lower(constantSymbol)) != 0)
		{
			if (this.UCT_POKUTA6 != 0)
			{
				if (amount != this.UCT_POKUTA6)
				{
					// Only the unbooked part is exported. For example, a row amount of 150 with
					// 100 already booked gives 50, which the user must confirm; a row amount of
					// 100 with 100 booked is blocked instead.
					amount = amount - this.UCT_POKUTA6;
					if (UTILDZN.Functions.OznamOtazka((XSharp.__Usual)("Chceš pokračovať ?"), (XSharp.__Usual)("Suma dokladov pokuty "+ Core.AllTrim(RT.Str(selectedItem.GetValue(ControlSymbols.Amount)))+" sa nerovná zaúčtovanej sume "+ Core.AllTrim(RT.Str(this.UCT_POKUTA6))+", chceš zaúčtovať rozdiel "+ Core.AllTrim(RT.Str(amount))+" ?" )) == false)
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty "+ Core.AllTrim(RT.Str(selectedItem.GetValue(ControlSymbols.Amount)))+" sa rovná zaúčtovanej sume "+ Core.AllTrim(RT.Str(this.UCT_POKUTA6))+", zaúčtovanie je blokované." );
					return XSharp.__Usual._NIL;
				}
			}
			// Month 6 is passed as a fixed value, and the amount is either the original row amount
			// or the difference computed above.
			if (this.ExportPredpisuMes((XSharp.__Usual)(int)(6)  , (XSharp.__Usual)(amount)  , (XSharp.__Usual)(constantSymbol)  , (XSharp.__Usual)(description)  ) == false)
			{
				// A failed export skips both follow-up calls, so no transfer is created for this
				// row.
				RT.__InternalSend(Global.Functions.oShellOkno, "Rollback");
				return XSharp.__Usual._NIL;
			}
			// Runs only after a successful export, and before NastavRozdiel.
			this.CreatePrenosDoUctovnictva();
			this.NastavRozdiel();
			return XSharp.__Usual._NIL;
		}
		else
		{
			// Reached only when "pokuta" was not found, and follows the same booked-amount rules
			// using UCT_PENALE6.
			if (Core.At("penále" , Core.Lower(constantSymbol)) != 0)
			{
				if (this.UCT_PENALE6 != 0)
				{
					if (amount != this.UCT_PENALE6)
					{
						amount = amount - this.UCT_PENALE6;
						if (UTILDZN.Functions.OznamOtazka((XSharp.__Usual)("Chceš pokračovať ?"), (XSharp.__Usual)("Suma dokladov penále "+ Core.AllTrim(RT.Str(selectedItem.GetValue(ControlSymbols.Amount)))+" sa nerovná zaúčtovanej sume "+ Core.AllTrim(RT.Str(this.UCT_PENALE6))+", chceš zaúčtovať rozdiel "+ Core.AllTrim(RT.Str(amount))+" ?" )) == false)
						{
							return XSharp.__Usual._NIL;
						}
					}
					else
					{
						UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov penále "+ Core.AllTrim(RT.Str(selectedItem.GetValue(ControlSymbols.Amount)))+" sa rovná zaúčtovanej sume "+ Core.AllTrim(RT.Str(this.UCT_PENALE6))+", zaúčtovanie je blokované." );
						return XSharp.__Usual._NIL;
					}
				}
				if (this.ExportPredpisuMes((XSharp.__Usual)(int)(6)  , (XSharp.__Usual)(amount)  , (XSharp.__Usual)(constantSymbol)  , (XSharp.__Usual)(description)  ) == false)
				{
					RT.__InternalSend(Global.Functions.oShellOkno, "Rollback");
					return XSharp.__Usual._NIL;
				}
				this.CreatePrenosDoUctovnictva();
				this.NastavRozdiel();
				return XSharp.__Usual._NIL;
			}
			else
			{
				// Maps the fee code to its booked June total; any code other than these four
				// leaves bookedAmount at zero.
				if (RT.__StringEquals(feeCode, "02"))
				{
					bookedAmount = this.UCT_SUMA6_02;
				}
				else
				{
					if (RT.__StringEquals(feeCode, "31"))
					{
						bookedAmount = this.UCT_SUMA6_31;
					}
					else
					{
						if (RT.__StringEquals(feeCode, "23"))
						{
							bookedAmount = this.UCT_SUMA6_23;
						}
						else
						{
							if (RT.__StringEquals(feeCode, "24"))
							{
								bookedAmount = this.UCT_SUMA6_24;
							}
						}
					}
				}
				if (bookedAmount != 0)
				{
					if (amount != bookedAmount)
					{
						amount = amount - bookedAmount;
						if (UTILDZN.Functions.OznamOtazka((XSharp.__Usual)("Chceš pokračovať ?"), (XSharp.__Usual)("Suma dokladov dane/poplatku "+ Core.AllTrim(RT.Str(selectedItem.GetValue(ControlSymbols.Amount)))+" sa nerovná zaúčtovanej sume "+ Core.AllTrim(RT.Str(bookedAmount))+", chceš zaúčtovať rozdiel "+ Core.AllTrim(RT.Str(amount))+" ?" )) == false)
						{
							return XSharp.__Usual._NIL;
						}
					}
					else
					{
						UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku "+ Core.AllTrim(RT.Str(selectedItem.GetValue(ControlSymbols.Amount)))+" sa rovná zaúčtovanej sume "+ Core.AllTrim(RT.Str(bookedAmount))+", zaúčtovanie je blokované." );
						return XSharp.__Usual._NIL;
					}
				}
				// Same export, rollback and follow-up sequence as the two branches above.
				if (this.ExportPredpisuMes((XSharp.__Usual)(int)(6)  , (XSharp.__Usual)(amount)  , (XSharp.__Usual)(constantSymbol)  , (XSharp.__Usual)(description)  ) == false)
				{
					RT.__InternalSend(Global.Functions.oShellOkno, "Rollback");
					return XSharp.__Usual._NIL;
				}
				this.CreatePrenosDoUctovnictva();
				this.NastavRozdiel();
			}
		}
		return XSharp.__Usual._NIL;
	}
}
