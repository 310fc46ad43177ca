public partial class UrokOkno : VO.DataWindow
{
	public virtual XSharp.__Usual PrepocetDane()
	{
		int i;
		XSharp.__Float xRetVal = default;
		XSharp.__Float PercSaz = default;
		XSharp.__Float ZakladDane = default;
		XSharp.__Float RatePercSadzba;
		XSharp.__Float mRateDPH;
		XSharp.__Date mdatod = default, mdatdo = default;
		int pDNi, PocDni;
		// When the correction box is ticked, the twelve rows are not recalculated: the total below
		// is summed from the row amounts as they stand, which PreValidate unlocks for editing in
		// that mode.
		if (!(bool)oDCkorekcia.Value)
		{
			// Rows are handled in order 1 to 12, and the loop stops after the first row whose
			// interest comes out as zero, so later rows keep their previous values.
			for (i = 1; i <= 12; i++)
			{
				switch (i)
				{
				case 1:
					mdatod  = (XSharp.__Date)oDCdatod1.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL1.Value;
					PercSaz = (XSharp.__Float)oDCUPERC1.Value;
					ZakladDane = (XSharp.__Float)oDCODL1.Value;
					break;
				case 2:
					mdatod  = (XSharp.__Date)oDCdatod2.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL2.Value;
					PercSaz = (XSharp.__Float)oDCUPERC2.Value;
					ZakladDane = (XSharp.__Float)oDCODL2.Value;
					break;
				case 3:
					mdatod  = (XSharp.__Date)oDCdatod3.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL3.Value;
					PercSaz = (XSharp.__Float)oDCUPERC3.Value;
					ZakladDane = (XSharp.__Float)oDCODL3.Value;
					break;
				case 4:
					mdatod  = (XSharp.__Date)oDCdatod4.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL4.Value;
					PercSaz = (XSharp.__Float)oDCUPERC4.Value;
					ZakladDane = (XSharp.__Float)oDCODL4.Value;
					break;
				case 5:
					mdatod  = (XSharp.__Date)oDCdatod5.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL5.Value;
					PercSaz = (XSharp.__Float)oDCUPERC5.Value;
					ZakladDane = (XSharp.__Float)oDCODL5.Value;
					break;
				case 6:
					mdatod  = (XSharp.__Date)oDCdatod6.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL6.Value;
					PercSaz = (XSharp.__Float)oDCUPERC6.Value;
					ZakladDane = (XSharp.__Float)oDCODL6.Value;
					break;
				case 7:
					mdatod  = (XSharp.__Date)oDCdatod7.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL7.Value;
					PercSaz = (XSharp.__Float)oDCUPERC7.Value;
					ZakladDane = (XSharp.__Float)oDCODL7.Value;
					break;
				case 8:
					mdatod  = (XSharp.__Date)oDCdatod8.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL8.Value;
					PercSaz = (XSharp.__Float)oDCUPERC8.Value;
					ZakladDane = (XSharp.__Float)oDCODL8.Value;
					break;
				case 9:
					mdatod  = (XSharp.__Date)oDCdatod9.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL9.Value;
					PercSaz = (XSharp.__Float)oDCUPERC9.Value;
					ZakladDane = (XSharp.__Float)oDCODL9.Value;
					break;
				case 10:
					mdatod  = (XSharp.__Date)oDCdatod10.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL10.Value;
					PercSaz = (XSharp.__Float)oDCUPERC10.Value;
					ZakladDane = (XSharp.__Float)oDCODL10.Value;
					break;
				case 11:
					mdatod  = (XSharp.__Date)oDCdatod11.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL11.Value;
					PercSaz = (XSharp.__Float)oDCUPERC11.Value;
					ZakladDane = (XSharp.__Float)oDCODL11.Value;
					break;
				case 12:
					mdatod  = (XSharp.__Date)oDCdatod12.Value;
					mdatdo  = (XSharp.__Date)oDCDATODL12.Value;
					PercSaz = (XSharp.__Float)oDCUPERC12.Value;
					ZakladDane = (XSharp.__Float)oDCODL12.Value;
					break;
				}
				// A start date whose text form sorts before "0" gives zero days, so that row
				// yields no interest.
				if (string.CompareOrdinal(XSharp.Core.Functions.Left(XSharp.RT.Functions.DToC(mdatod), 1u), "0") < 0 || string.CompareOrdinal(XSharp.Core.Functions.Left(XSharp.RT.Functions.DToC(mdatod), 1u), "0") < 0)
				{
					PocDni = 0;
				}
				else
				{
					// Day count includes both ends: 01.03 to 10.03 gives 9 + 1 = 10 days.
					PocDni = mdatdo - mdatod + 1;
				}
				if (PocDni > 0 && ZakladDane != 0)
				{
					// Used as the divisor for the D2, D3 and D4 types, whose rates are annual
					// percentages: base 1000, ECB rate 2, 73 days under D2 gives 1000 * 2 * 2 * 73
					// / 36500 = 8.
					pDNi = 36500;
					if (PocDni > 0)
					{
						// Type "O" applies the row's own percentage per day, falling back to
						// RateCoefficient when the row has none: base 1000, 0.05 %, 10 days gives
						// 1000 * 0.05 / 100 * 10 = 5.00.
						if (XSharp.Core.Functions.Left((string)oDCindurok.Value, 1u) == "O")
						{
							if (RateCoefficient > 0 && PercSaz == 0)
							{
								PercSaz = RateCoefficient;
							}
							xRetVal = (XSharp.__Float)XSharp.RT.Functions.Round(ZakladDane * PercSaz / 100 * PocDni, 2);
						}
						else if (XSharp.Core.Functions.Left((string)oDCindurok.Value, 2u) == "D2")
						{
							// The ECB rate is looked up for the row's start date, so each row can
							// use a different rate.
							RatePercSadzba = (XSharp.__Float)POMOCNE.Functions.ZistiSadzbuECB(mdatod);
							xRetVal = (XSharp.__Float)DialogUtils.Functions.ZaokrSamo(Global.Functions.GZaokrSankcnyUrokRiadok, ZakladDane * 2 * RatePercSadzba * PocDni / pDNi);
						}
						else if (XSharp.Core.Functions.Left((string)oDCindurok.Value, 2u) == "D3")
						{
							RatePercSadzba = (XSharp.__Float)POMOCNE.Functions.ZistiSadzbuECB(mdatod);
							// D3 uses a floor of 10 %: an ECB rate of 2 gives 6, which is below
							// 10, so 10 is used and stored as the row's rate.
							if (RatePercSadzba * 3 < 10)
							{
								xRetVal = (XSharp.__Float)DialogUtils.Functions.ZaokrSamo(Global.Functions.GZaokrSankcnyUrokRiadok, ZakladDane * 10 * PocDni / pDNi);
								PercSaz = 10;
							}
							else
							{
								xRetVal = (XSharp.__Float)DialogUtils.Functions.ZaokrSamo(Global.Functions.GZaokrSankcnyUrokRiadok, ZakladDane * 3 * RatePercSadzba * PocDni / pDNi);
								PercSaz = RatePercSadzba;
							}
						}
						else if (XSharp.Core.Functions.Left((string)oDCindurok.Value, 2u) == "D4")
						{
							RatePercSadzba = (XSharp.__Float)POMOCNE.Functions.ZistiSadzbuECB(mdatod);
							mRateDPH = RatePercSadzba * 4;
							// From 01.01.2010 on, D4 uses a floor of 15 %: an ECB rate of 1 gives
							// 4 * 1 = 4, below 15, so 15 is used and the rate is set to 15 / 4 =
							// 3.75.
							if (mdatod >= XSharp.RT.Functions.CToD("01.01.2010") && mRateDPH < 15)
							{
								mRateDPH = 15;
								RatePercSadzba = 3.75;
								PercSaz = 15;
								xRetVal = (XSharp.__Float)DialogUtils.Functions.ZaokrSamo(Global.Functions.GZaokrSankcnyUrokRiadok, ZakladDane * mRateDPH * PocDni / pDNi);
								PercSaz = 15;
							}
							else
							{
								xRetVal = (XSharp.__Float)DialogUtils.Functions.ZaokrSamo(Global.Functions.GZaokrSankcnyUrokRiadok, ZakladDane * 4 * RatePercSadzba * PocDni / pDNi);
								PercSaz = RatePercSadzba;
							}
						}
						else
						{
							// An unknown type is reported and the row gets zero days and zero
							// interest, which also ends the loop.
							DialogUtils.Functions.OZT((XSharp.__Usual)"Typ úroku:" + oDCindurok.Value, "Neplatný typ úroku");
							PocDni = 0;
							xRetVal = 0;
						}
					}
				}
				else
				{
					xRetVal = 0;
				}
				// The row is written back even when its interest is zero, before the loop may
				// stop.
				NaplnUrokCezPoc(i, mdatod, mdatdo, PocDni, xRetVal, PercSaz, ZakladDane);

				if (xRetVal == 0)
				{
					break;
				}
			}
		}
		// All twelve row fields are summed, including rows the loop did not reach this time.
		oDCurokcelkom.Value = oDCUROK1.Value + oDCUROK2.Value + oDCUROK3.Value + oDCUROK4.Value + oDCUROK5.Value + oDCUROK6.Value + oDCUROK7.Value + oDCUROK8.Value + oDCUROK9.Value + oDCUROK10.Value + oDCUROK11.Value + oDCUROK12.Value;
		// With no relief entered, the relief date is cleared.
		if (oDCurokulava.Value == 0)
		{
			oDCurokdatstorno.Value = "";
		}
		else
		{
			// The pre-relief total is kept in its own field so that the relief is subtracted from
			// the full interest.
			oDCpovurok.Value = oDCurokcelkom.Value;
			if (XSharp.RT.Functions.Abs(oDCurokulava.Value) > XSharp.RT.Functions.Abs(oDCpovurok.Value))
			{
				// A relief larger in absolute value than the interest is rejected and reset to
				// zero, leaving the total at the unreduced sum.
				DialogUtils.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako úrok");
				oDCurokulava.Value = 0;
			}
			else
			{
				oDCurokcelkom.Value = oDCpovurok.Value - oDCurokulava.Value;
			}
		}
		// Payments are asked from the owner window by the trimmed text of RODCIS with the code
		// "4"; the remainder is the total minus these payments.
		oDCurokuhrady.Value = XSharp.RT.Functions.Send(Owner, "SumaUhrad", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS.Value)), "4");
		InterestRemainderEdit.Value = oDCurokcelkom.Value - oDCurokuhrady.Value;
		if (Global.Functions.GEuro)
		{
			// Euro fields are filled only when GEuro is set, each converted with GEuroKurz and
			// rounded by ZaokrDualSk.
			oDCeurokcelkom.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)oDCurokcelkom.Value * Global.Functions.GEuroKurz);
			oDCeurokuhrady.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)oDCurokuhrady.Value * Global.Functions.GEuroKurz);
			EuroInterestRemainderEdit.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)InterestRemainderEdit.Value * Global.Functions.GEuroKurz);
		}

		// The returned value is the total after any relief.
		return oDCurokcelkom.Value;
	}

	public override XSharp.__Usual PreValidate(params XSharp.__Usual[] args)
	{
		base.PreValidate();
		// With RODCIS zero or NIL, nothing is checked or refreshed and the window itself is
		// returned.
		if (!(oDCRODCIS.Value == 0 || oDCRODCIS.Value == XSharp.__Usual._NIL))
		{
			// Leaving the relief date field with a date set but no relief amount warns and returns
			// before the show/hide and recalculation below.
			if (XSharp.Core.Functions.Lower(Global.Functions.pFokusMenoDBFPrem) == "urokdatstorno" && oDCurokdatstorno.Value != XSharp.__Date.NullDate() && oDCurokulava.Value == 0)
			{
				DialogUtils.Functions.OZT("Upozornenie", "Zadaj sumu úľavy");
				return XSharp.__Usual._NIL;
			}

			// The pre-relief total, relief, relief date and their three captions are shown only
			// while a relief amount exists.
			if (oDCurokulava.Value != 0)
			{
				oDCpovurok.Show();
				oDCurokulava.Show();
				oDCurokdatstorno.Show();
				oDCFixedText30.Show();
				oDCFixedText31.Show();
				oDCFixedText32.Show();
			}
			else
			{
				oDCpovurok.Hide();
				oDCurokulava.Hide();
				oDCurokdatstorno.Hide();
				oDCFixedText30.Hide();
				oDCFixedText31.Hide();
				oDCFixedText32.Hide();
			}

			// Only the correction window unlocks the row amounts and recalculates. Other captions
			// just refresh the euro values. X#'s = on strings: the caption begins so (StavRiadok adds "  Veta:n/m" after it).
			if (XSharp.__Usual.__InexactEquals(Caption, "[Úrok-oprava]"))
			{
				// The correction checkbox decides whether the user may type the twelve row amounts
				// directly.
				if ((bool)oDCkorekcia.Value)
				{
					oDCUROK1.ReadOnly	= false;
					oDCUROK2.ReadOnly	= false;
					oDCUROK3.ReadOnly	= false;
					oDCUROK4.ReadOnly	= false;
					oDCUROK5.ReadOnly	= false;
					oDCUROK6.ReadOnly	= false;
					oDCUROK7.ReadOnly	= false;
					oDCUROK8.ReadOnly	= false;
					oDCUROK9.ReadOnly	= false;
					oDCUROK10.ReadOnly 	= false;
					oDCUROK11.ReadOnly 	= false;
					oDCUROK12.ReadOnly 	= false;
				}
				else
				{
					oDCUROK1.ReadOnly	= true;
					oDCUROK2.ReadOnly	= true;
					oDCUROK3.ReadOnly	= true;
					oDCUROK4.ReadOnly	= true;
					oDCUROK5.ReadOnly	= true;
					oDCUROK6.ReadOnly	= true;
					oDCUROK7.ReadOnly	= true;
					oDCUROK8.ReadOnly	= true;
					oDCUROK9.ReadOnly	= true;
					oDCUROK10.ReadOnly 	= true;
					oDCUROK11.ReadOnly 	= true;
					oDCUROK12.ReadOnly 	= true;
				}
				// The change flag is set before recalculating, so every pass through here in the
				// correction window counts as a change.
				BolaZmena = true;
				PrepocetDane();
			}
			else
			{
				// Other windows only convert the stored totals to euro without recalculating.
				if (Global.Functions.GEuro)
				{
					oDCeurokcelkom.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)oDCurokcelkom.Value * Global.Functions.GEuroKurz);
					oDCeurokuhrady.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)oDCurokuhrady.Value * Global.Functions.GEuroKurz);
					EuroInterestRemainderEdit.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)InterestRemainderEdit.Value * Global.Functions.GEuroKurz);
				}
			}
		}
		else
		{
			return this;
		}
		return XSharp.__Usual._NIL;
	}

	public virtual XSharp.__Usual Rôzne_Nová_veta()
	{
		string cPS = "";

		// The info window stays visible until the insert finishes, and it is hidden on both the
		// success and the failure path.
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "Úrok", "Nová veta");
		// The new record is created through the shared list-insert helper, given the server's "ks"
		// value and a factory that builds the insert window; an empty result means nothing was
		// inserted.
		cPS = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "ks"), () => InsUrokOkno());
		if (string.IsNullOrEmpty(cPS))
		{
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
			// Nothing was inserted, so the owner's pending work is rolled back and NIL is
			// returned.
			XSharp.RT.Functions.Send(Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		else
		{
			// The owner commits first; the query is then reopened on the returned key so that the
			// edit window opens on the new record.
			XSharp.RT.Functions.Send(Owner, "Commit");
			POMOCNE.Functions.SP4_ReOpenPomSQL(XSharp.__Usual._NIL, cPS, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
			Rôzne_Oprava();
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
		}
		return this;
	}

	public virtual XSharp.__Usual Rôzne_Oprava()
	{
		object oServer = XSharp.__Usual.ToObject(Server);
		// BOF and EOF together mean the selection has no records, so no edit window is opened.
		if ((bool)XSharp.RT.Functions.IVarGet(oServer, "BOF") && (bool)XSharp.RT.Functions.IVarGet(oServer, "EOF"))
		{
			DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
			return XSharp.__Usual._NIL;
		}

		// The edit window is built with this window passed as its last argument, and StavRiadok is
		// later given this window as well.
		UrokOkno loRiOk = new UrokOkno(Owner, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);
		loRiOk.P_InsertTimestamp = P_InsertTimestamp;
		// The insert timestamp is handed to the new window and cleared here, so only the new
		// window keeps it.
		P_InsertTimestamp = "";
		loRiOk.Size = Global.Functions.G_POPL_SIZE;
		loRiOk.Origin = new VO.Point(1, 1);
		// EnableUrok runs before Show, and the status line is set afterwards from this window's
		// position.
		loRiOk.EnableUrok();
		loRiOk.Show();
		loRiOk.StavRiadok(this);

		return this;
	}
}
