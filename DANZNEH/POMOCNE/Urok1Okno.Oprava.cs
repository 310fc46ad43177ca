/*
 * Handles the add, edit and delete menu actions and the penalty calculation of a late-interest
 * window. Rôzne_Nová_veta inserts a row through a shared helper, reopens the list on the new
 * timestamp and hands it to Rôzne_Oprava, which opens a second Urok1Okno linked back to this one.
 * Rôzne_Vymaž_vetu deletes the current urok1 or penale1 row (P_UROK1_PENALE1 chooses which),
 * clears its browser rows through SP4_NulujPenale and reopens the list on the next row.
 * SP4_ManPrepocet checks manually entered dates and amounts before calling VypocetPenale, and
 * Splatka1 matches one instalment against payments, recording late stretches with ZapisPenale.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class Urok1Okno : DataWindow
{
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
	{
		string istmst = "";

		// The hourglass window stays visible until a hide is sent, so every exit path below sends
		// one.
		Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Úrok", "Nová veta");

		// The helper returns the new row's timestamp; an empty result means the insert failed, and
		// the transaction on Owner is rolled back.
		istmst = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, IVarGet(__Usual.ToObject(Server), "KS"), () => InsUrok1Okno());
		if (string.IsNullOrEmpty(istmst))
		{
			Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
			Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		else
		{
			// Committing before the reopen lets the new row show up in the list query, which is
			// then positioned on istmst so Rôzne_Oprava edits that row.
			Send(Owner, "Commit");
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, istmst, __Usual._NIL, __Usual._NIL, new __Usual(this));
			Rôzne_Oprava();
			Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
			return new __Usual(this);
		}
	}

	public virtual __Usual Rôzne_Oprava(params __Usual[] args)
	{
		// The selection counts as empty only when both BOF and EOF are set; a list positioned on
		// its first row has BOF without EOF.
		bool prazdny = IVarGet(__Usual.ToObject(Server), "BOF");
		if (prazdny)
		{
			prazdny = IVarGet(__Usual.ToObject(Server), "EOF");
		}
		if (prazdny)
		{
			DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		Send(new __Usual(Global.Functions.oShellOkno), "NaplnCiselnik", "cispenale", "popis");
		// The new form gets this window as its last argument, and StavRiadok below passes it
		// again, so the edit form can work with the list that opened it.
		Urok1Okno Pointerik = new Urok1Okno(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
		// The pending insert timestamp moves to the edit form and is cleared here, so only one
		// window holds it.
		Pointerik.P_InsertTimestamp = P_InsertTimestamp;
		P_InsertTimestamp = "";
		IVarPut(Pointerik, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
		IVarPut(Pointerik, "Origin", new __Usual(new Point(1, 1)));
		oDCindurok.Enable();
		bool manualne = oDCmanprepocet.Value;
		// With manual recalculation checked, EnablePenale is sent without an argument; otherwise
		// it is sent with true.
		if (manualne)
		{
			Send(new __Usual(Pointerik), "EnablePenale");
		}
		else
		{
			Send(new __Usual(Pointerik), "EnablePenale", true);
		}
		Send(new __Usual(Pointerik), "show");
		Send(new __Usual(Pointerik), "StavRiadok", new __Usual(this));
		return new __Usual(this);
	}

	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
	{
		POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
		string Dotaz = "";
		string pomtmst = "";
		string overtmst = "";
		__Float puvsumapen;

		// Values needed after the delete are read now, while the server is still on the row:
		// rodcis and sumapen go to the journal, and RecCount and RECNO pick the row to show
		// afterwards.
		__Usual pomrodcis = IVarGet(__Usual.ToObject(Server), "rodcis");
		int citfrom = IVarGet(__Usual.ToObject(Server), "RecCount");
		int recpuvodne = IVarGet(__Usual.ToObject(Server), "RECNO");
		// When sumapen differs from zvysok, part of the penalty has been paid or paired, and
		// deletion is refused.
		if (__Usual.__InexactNotEquals(IVarGet(__Usual.ToObject(Server), "sumapen"), IVarGet(__Usual.ToObject(Server), "zvysok")))
		{
			DialogUtils.Functions.OZT("Vymazanie je blokované", "Zruš úhradu alebo párovanie úhrady");
			return __Usual._NIL;
		}
		TextBox PomOkno = new TextBox(Owner, "Vymazanie", "Skutocne chceš vymazať ?");
		// yes/no buttons with a question mark icon
		IVarPut(PomOkno, "Type", 36);
		// 6 = answer yes
		if (__Usual.__InexactNotEquals(Send(new __Usual(PomOkno), "show"), 6))
		{
			return __Usual._NIL;
		}
		Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Sankčný úrok", "Vymazanie");
		puvsumapen = IVarGet(__Usual.ToObject(Server), "sumapen");
		pomtmst = IVarGet(__Usual.ToObject(Server), "tmst");
		// overtmst names the row to show after the delete: "EOF" for the last record, otherwise
		// the next row's tmst, found by skipping forward and back so the current row stays
		// selected.
		if (recpuvodne == citfrom)
		{
			overtmst = "EOF";
		}
		else
		{
			Send(Server, "skip");
			bool koniec = IVarGet(__Usual.ToObject(Server), "EOF");
			if (!koniec)
			{
				overtmst = IVarGet(__Usual.ToObject(Server), "tmst");
				Send(Server, "skip", -1);
			}
		}
		if (__StringEquals(P_UROK1_PENALE1, "penale1"))
		{
			Dotaz = "delete from penale1 where tmst='";
		}
		else
		{
			Dotaz = "delete from urok1 where tmst='";
		}
		// Doubling single quotes keeps a quote in tmst from ending the SQL literal early.
		Dotaz += (pomtmst ?? "").Replace("'", "''") + "'";
		bool vykonane = Send(Owner, "StmtExec", Dotaz);
		if (!vykonane)
		{
			Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
			Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		citfrom = citfrom - 1;
		// SP4_NulujPenale removes the browser rows of this record and sends its own Commit or
		// Rollback to Owner before the journal entry is written.
		SP4_NulujPenale();
		Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
		// The journal entry records the deleted timestamp, the table name and the sumapen read
		// before the delete.
		Send(Owner, "P_Zurnal", pomtmst, Global.Functions.CCODE, pomrodcis, "V", "M", __StringEquals(P_UROK1_PENALE1, "penale1") ? "penale1" : "urok1", 0, __Usual._NIL, puvsumapen);
		Send(Owner, "Commit");

		// citfrom is now the row count after the delete; at zero there is nothing to reposition
		// on, so the form returns to its list instead.
		if (citfrom != 0)
		{
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, overtmst, __Usual._NIL, __Usual._NIL, new __Usual(this));
			Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
		}
		else
		{
			Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
			DialogUtils.Functions.F_Návrat(__Usual._NIL, this);	// an edit form's list reads its rows again
		}
		return __Usual._NIL;
	}

	public virtual __Usual SP4_ManPrepocet(params __Usual[] args)
	{
		int Pocet1;
		__Date datum_splatky;
		__Date datum_uhrady;
		__Float uhr_suma2, zo_sumy;
		__Float sumamen = 0, sumavyssia = 0, sumaurok = 0;

		// The first manual recalculation shows the instalment fields and browser buttons, hides OK
		// and Opustit, and resets the browser through btnBrowserNuluj.
		bool viditelne = oDCdatspl.IsVisible();
		if (!viditelne)
		{
			oDCi_splatka.Show();
			oDCzo_sumy.Show();
			oDCdatspl.Show();
			oDCuhrspl.Show();
			PaymentDateEdit.Show();
			DaysEdit.Show();
			DoubleRateEdit.Show();
			HigherRateEdit.Show();
			oDCurok.Show();
			oCCbtnBrowserPridat.Show();
			oCCbtnBrowserVymazat.Show();
			oCCbtnBrowserUpravit.Show();
			oCCbtnBrowserOK.Hide();
			oCCbtnBrowserOpustit.Hide();
			btnBrowserNuluj();
		}
		datum_splatky = oDCdatspl.Value;
		datum_uhrady = PaymentDateEdit.Value;
		uhr_suma2 = oDCuhrspl.Value;
		zo_sumy = oDCzo_sumy.Value;
		// Without a payment date or a positive payment amount, the recalculation date is used as
		// the end of the overdue period.
		if (datum_uhrady.IsEmpty || uhr_suma2 <= (__Float)0)
		{
			datum_uhrady = oDCDATPREP.Value;
		}
		// A missing due date or a zero amount leaves the fields unchanged and returns without a
		// message.
		if (datum_splatky.IsEmpty || zo_sumy == (__Float)0)
		{
			return new __Usual(this);
		}
		else if (!datum_uhrady.IsEmpty && datum_uhrady <= datum_splatky)
		{
			DialogUtils.Functions.OZT(DToC(datum_uhrady), "Dátum úhrady/prepočtu nemôže byť menší ako dátum splatnosti");
			return __Usual._NIL;
		}
		else if (uhr_suma2 > zo_sumy)
		{
			DialogUtils.Functions.OZT(Str(uhr_suma2), "Suma úhrady nemôže byť väčšia ako nedoplatok");
			return __Usual._NIL;
		}
		else if (Empty(oDCDATPREP.Value))
		{
			DialogUtils.Functions.OZT(DToC(oDCDATPREP.Value), "Nezadaný dátum prepočtu");
			return __Usual._NIL;
		}
		else if (oDCdatspl.Value >= oDCDATPREP.Value)
		{
			DialogUtils.Functions.OZT(DToC(oDCdatspl.Value), "Dátum splatnosti " + DToC(oDCdatspl.Value) + " je väčší ako dátum prepočtu " + DToC(oDCDATPREP.Value) + "- počet dní omeškania je 0");
			return __Usual._NIL;
		}
		else
		{
			if (!datum_splatky.IsEmpty && zo_sumy > (__Float)0)
			{
				// Date subtraction gives days: due 10 Jan and payment 25 Jan give Pocet1 = 15,
				// reduced to GMaxPocetDniPreUrok when larger.
				Pocet1 = datum_uhrady - datum_splatky;
				if (Pocet1 > Global.Functions.GMaxPocetDniPreUrok)
				{
					Pocet1 = Global.Functions.GMaxPocetDniPreUrok;
				}
				// Elements 3 to 5 are passed by reference, so VypocetPenale writes its three
				// results back into the array, where they are read right after the call.
				__Usual[] parametre = { datum_splatky, Pocet1, zo_sumy, new __Usual(sumamen, true), new __Usual(sumavyssia, true), new __Usual(sumaurok, true), datum_splatky };
				VypocetPenale(parametre);
				sumamen = parametre[3];
				sumavyssia = parametre[4];
				sumaurok = parametre[5];
			}
			else
			{
				sumamen = 0;
				sumaurok = 0;
				Pocet1 = 0;
			}
			oDCurok.Value = sumaurok;
			DoubleRateEdit.Value = sumamen;
			HigherRateEdit.Value = sumavyssia;
			DaysEdit.Value = Pocet1;
		}
		return __Usual._NIL;
	}

	public virtual __Usual SP4_NulujPenale(params __Usual[] args)
	{
		string PomSQLDotaz = "";
		string pomtmst = TimestampEdit.Value;
		// Only the browser table matching P_UROK1_PENALE1 is cleared, for rows whose vla_tmst
		// equals the timestamp in TimestampEdit.
		PomSQLDotaz = "delete from " + (__StringEquals(P_UROK1_PENALE1, "penale1") ? Global.Functions.G_PENALE_BROWSER : Global.Functions.G_UROK_BROWSER);
		PomSQLDotaz += " where vla_tmst='" + (pomtmst ?? "").Replace("'", "''") + "'";
		bool vykonane = Send(Owner, "StmtExec", PomSQLDotaz);
		if (!vykonane)
		{
			Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		Send(Owner, "Commit");
		// The browser is refilled after the commit, so it shows the emptied state.
		NaplnBrowser("nulujpenale");
		return __Usual._NIL;
	}

	public virtual __Usual Splatka1(params __Usual[] args)
	{
		// Arguments are read by position and missing ones become NIL; the fifth and sixth are
		// written back in the finally block.
		int pocetArg = args != null ? args.Length : 0;
		__Usual ppoc = pocetArg >= 1 ? args[0] : __Usual._NIL;
		__Usual pspl = pocetArg >= 2 ? args[1] : __Usual._NIL;
		__Usual SUMA_UHRADY = pocetArg >= 3 ? args[2] : __Usual._NIL;
		__Usual DATUM_UHRADY = pocetArg >= 4 ? args[3] : __Usual._NIL;
		__Usual spl1 = pocetArg >= 5 ? args[4] : __Usual._NIL;
		__Usual ldatspl1 = pocetArg >= 6 ? args[5] : __Usual._NIL;
		__Usual lact_dat = pocetArg >= 7 ? args[6] : __Usual._NIL;
		__Usual lpov_datspl = pocetArg >= 8 ? args[7] : __Usual._NIL;

		try
		{
			DialogUtils.Functions.MONITOR("**********************Splatka1(...datspl1...)", ldatspl1);
			// The third argument is used as an array of payment amounts and the fourth as their
			// dates, both 1-based and kept the same length.
			__Array datspl1 = SUMA_UHRADY;
			__Array pocdni = DATUM_UHRADY;
			int IC;
			int i;
			int suma_spl;
			// The loop covers at most 8 or 24 positions, chosen by G_DANZNEHN.
			if (Global.Functions.G_DANZNEHN)
			{
				suma_spl = 8;
			}
			else
			{
				suma_spl = 24;
			}

			for (i = ppoc; i <= suma_spl; i++)
			{
				// A payment larger than the remaining instalment is split: its element becomes
				// spl1 and the remainder goes into a new element after it with the same date.
				// Example: amounts {100}, spl1 = 60 gives {60, 40}, and position 1 then takes the
				// equal branch.
				if (ALen(datspl1) >= i && datspl1[i - 1] > spl1)
				{
					if (ALen(datspl1) > i)
					{
						AAdd(datspl1, 0); //doplňa posledný prvok a všetky ostatné o 1
						AAdd(pocdni, 0);
						AIns(datspl1, (uint)(i + 1)); //vloží na pozíciu i+1
						datspl1[i] = datspl1[i - 1] - spl1; //zapisuje úplnú splátku do vektora
						AIns(pocdni, (uint)(i + 1));
						pocdni[i] = pocdni[i - 1];
					}
					else
					{
						AAdd(datspl1, datspl1[i - 1] - spl1);
						AAdd(pocdni, pocdni[i - 1]);
					}
					datspl1[i - 1] = spl1;
				}
				// Past the last payment, the unpaid rest spl1 is recorded as late from ldatspl1 up
				// to lact_dat, unless only paid items are wanted.
				if (i > ALen(datspl1))
				{
					bool ibaUhradene = oDCIbaUhradene.Value;
					if (ibaUhradene)
					{
						break;
					}
					if (Empty(ldatspl1))
					{
						IC = 0;
					}
					else
					{
						IC = lact_dat - ldatspl1;
					}
					ZapisPenale(IC, spl1, pspl, Space(10), ldatspl1, 0, lpov_datspl, lact_dat);
					break;
				}
				else if (datspl1[i - 1] < spl1)
				{
					// A payment dated after lact_dat ends the run, and i is returned as the
					// position where processing stopped.
					if (lact_dat < pocdni[i - 1])
					{
						return i;
					}
					else
					{
						// Example: spl1 = 100, a payment of 30 on day D after ldatspl1: a segment
						// of D - ldatspl1 days is recorded, spl1 becomes 70 and counting restarts
						// from D.
						if (pocdni[i - 1] > ldatspl1)
						{
							if (Empty(ldatspl1))
							{
								IC = 0;
							}
							else
							{
								IC = pocdni[i - 1] - ldatspl1;
							}
							ZapisPenale(IC, spl1, pspl, pocdni[i - 1], ldatspl1, datspl1[i - 1], lpov_datspl, lact_dat);
							spl1 -= datspl1[i - 1];
							ldatspl1 = pocdni[i - 1];
						}
						else
						{
							// A payment dated on or before ldatspl1 reduces the instalment without
							// recording any late days.
							spl1 -= datspl1[i - 1];
						}
					}
				}
				else if (__Usual.__InexactEquals(datspl1[i - 1], spl1))
				{
					// An exact match settles the instalment: one segment is recorded (zero days if
					// paid on time), and spl1 is set to 0 to show nothing is left.
					if (lact_dat < pocdni[i - 1])
					{
						return i;
					}
					else
					{
						if (pocdni[i - 1] > ldatspl1)
						{
							if (Empty(ldatspl1))
							{
								IC = 0;
							}
							else
							{
								IC = pocdni[i - 1] - ldatspl1;
							}
							ZapisPenale(IC, spl1, pspl, pocdni[i - 1], ldatspl1, datspl1[i - 1], lpov_datspl, lact_dat);
							spl1 = 0;
							break;
						}
						else
						{
							ZapisPenale(0, spl1, pspl, pocdni[i - 1], ldatspl1, datspl1[i - 1], lpov_datspl, lact_dat);
							spl1 = 0;
							break;
						}
					}
				}
			}
			// If the loop is never left early, i ends one past the upper bound.
			return i;
		}
		finally
		{
			// The remaining amount and the new start date are copied into the caller's argument
			// array, even when the method returns early from inside the loop.
			if (pocetArg >= 5)
			{
				args[4] = spl1;
				if (pocetArg >= 6)
				{
					args[5] = ldatspl1;
				}
			}
		}
	}
}
