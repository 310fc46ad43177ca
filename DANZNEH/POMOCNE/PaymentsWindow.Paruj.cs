/*
 * Pairs the payment row currently selected in Server with a receivable, then writes the result
 * back to the payments table named by G_DBUHRADY, using Owner's StmtExec, Commit and Rollback.
 * Arguments arrive by position through a Clipper-style call, and several of them default to zero.
 * The code first rejects a row that is already paired or a call with no due amount. When the
 * amounts differ, Dialog1 asks the user for the part to pair; a smaller part splits the row into
 * an updated original and a new inserted row. Otherwise one update sets the kind, description,
 * state, tax shares and constant-symbol columns, chosen by year, kind and tax type, and then the
 * view is reopened and refreshed.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

#pragma warning disable 1591

public partial class PaymentsWindow : VO.DataWindow
{
	/// <summary>
	/// The attribute gives the names of the 17 positional parameters. Callers may pass fewer, and
	/// Arg returns NIL for any position that was not supplied. The finally block writes the
	/// adjusted payer and tax-share values back into the same array slots.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "psumapopl", "psumazvysok", "pdruh", "ppopis", "prodcis1", "pdan1", "pdan2", "pdan3", "pdan4", "pbyty", "pstavby", "ppozemky", "ppes", "paup", "paun", "pks", "ptyp" })]
	public virtual __Usual Paruj(params __Usual[] args)
	{
		// A null args array counts as zero arguments, so every Arg call then returns NIL instead
		// of throwing.
		int argCount = args == null ? 0 : args.Length;

		__Usual Arg(int index) => argCount > index ? args[index] : __Usual._NIL;
		// Reads a named instance variable from Server by late binding. Each call is a fresh read,
		// so suma, stav and the other fields are read again at every use.
		__Usual ServerVar(string name) => RT.IVarGet(__Usual.ToObject(Server), name);
		string ServerText(string name) => (string)ServerVar(name);
		// Formats a number with the given width and decimals, trims it, and turns any comma into a
		// dot so the SQL literal is always dot-separated; for example, a formatted "  12,50"
		// becomes "12.50".
		string Amount(__Usual value, int length, int decimals) => RT.StrTran(Core.AllTrim(RT.Str(value, length, decimals)), ",", ".");
		// Doubles single quotes so text can sit inside a quoted SQL literal, for example O'Neil
		// becomes O''Neil.
		string SqlText(__Usual value) => RT.StrTran(value, "'", "''");
		// Returns the trimmed KS column of the first CISPOPL row, in the database named by
		// SQL_UCTZDROJ, that matches the given condition.
		string LookupKs(string condition) => Core.AllTrim((string)DialogUtils.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.CISPOPL", "KS", condition));

		__Usual amountDue = Arg(0);
		__Usual remainder = Arg(1);
		__Usual kind = Arg(2);
		__Usual description = Arg(3);
		__Usual payerId = Arg(4);
		__Usual tax1 = Arg(5);
		__Usual tax2 = Arg(6);
		__Usual tax3 = Arg(7);
		__Usual tax4 = Arg(8);
		__Usual flats = Arg(9);
		__Usual buildings = Arg(10);
		__Usual land = Arg(11);
		__Usual dog = Arg(12);
		__Usual vendingMachines = Arg(13);
		__Usual gameMachines = Arg(14);
		__Usual taxType = Arg(16);

		try
		{
			string sql;
			bool ok;
			string ks02 = "", ks31 = "", ks23 = "", ks24 = "";

			// idBadc, rodCis and recNo are captured before any write, because they are later used
			// for the WHERE clauses, the payer totals and reopening the view at the same record.
			string idBadc = Core.AllTrim((string)RT.Send(Server, "FIELDGET", FormFieldSymbols._idbadc));
			string rodCis = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
			__Usual recNo = ServerVar("RECNO");
			bool amountDiffers = false;

			// Missing tax shares become zero so the sums, the proportional split and the Amount
			// formatting below work on numbers.
			if (__Usual.__InexactEquals(flats, __Usual._NIL)) flats = 0;
			if (__Usual.__InexactEquals(buildings, __Usual._NIL)) buildings = 0;
			if (__Usual.__InexactEquals(land, __Usual._NIL)) land = 0;
			if (__Usual.__InexactEquals(dog, __Usual._NIL)) dog = 0;
			if (__Usual.__InexactEquals(vendingMachines, __Usual._NIL)) vendingMachines = 0;
			if (__Usual.__InexactEquals(gameMachines, __Usual._NIL)) gameMachines = 0;

			string id;
			// The same flag later decides whether the WHERE clause matches idIdent or id, so id
			// must come from the matching field.
			if (Global.Functions.GUhradyCezIdent)
				id = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", FormFieldSymbols._idident)));
			else
				id = Core.AllTrim((string)RT.Send(Server, "FIELDGET", FormFieldSymbols.RecordId));

			__Float amount = 0;

			if (__Usual.__InexactEquals(payerId, __Usual._NIL)) payerId = 0;

			// Any druh other than a single blank means the row is already paired, so the user is
			// told to undo that first and nothing is written.
			if (__Usual.__InexactNotEquals(ServerVar("druh"), " "))
			{
				DialogUtils.Functions.OZT(ServerVar("druh"), "Úhrada už bola spárovaná, zruš párovanie");
				return __Usual._NIL;
			}
			if (amountDue == __Usual._NIL)
			{
				DialogUtils.Functions.OZT(description, "Poplatník nemá zadaný druh pohľadávky");
				return __Usual._NIL;
			}

			string ksPopl = Core.AllTrim(ServerText("kspopl"));

			// For kind "6" the amount counts as matching if suma equals the due amount or any one
			// of the four tax amounts. Every other kind compares with the due amount only.
			if (__Usual.__InexactEquals(kind, "6"))
			{
				if (__Usual.__InexactNotEquals(amountDue, ServerVar("suma")) && __Usual.__InexactNotEquals(tax1, ServerVar("suma")) && __Usual.__InexactNotEquals(tax2, ServerVar("suma")) && __Usual.__InexactNotEquals(tax3, ServerVar("suma")) && __Usual.__InexactNotEquals(tax4, ServerVar("suma")))
					amountDiffers = true;
			}
			else
			{
				if (__Usual.__InexactNotEquals(amountDue, ServerVar("suma")))
					amountDiffers = true;
			}

			if (amountDiffers)
			{
				object dialog = new Dialog1(this);

				// The dialog's default value is chosen here. With suma 100, a due amount of 80 and
				// a remainder of 30, the remainder 30 is offered. A zero remainder, or a due
				// amount larger in absolute value than suma, offers suma. A negative remainder
				// offers the due amount.
				if (__Usual.__InexactEquals(remainder, 0) || RT.Abs(amountDue) > RT.Abs(ServerVar("suma")))
					RT.Send(dialog, "SetValue", RT.Str(ServerVar("suma"), 14, 2));
				else if (remainder < 0)
					RT.Send(dialog, "SetValue", RT.Str(amountDue, 14, 2));
				else
					RT.Send(dialog, "SetValue", RT.Str(remainder, 14, 2));

				RT.IVarPut(dialog, "caption", "Párovanie");
				RT.IVarPut(dialog, "Origin", new VO.Point(70, 65));
				RT.Send(dialog, "show");

				// The sentinel "_NAVRAT" in P_DIALOG1 means the dialog was left without a value.
				// It is cleared so the next use of the dialog starts empty, and the method ends
				// without writing.
				if (__Usual.__InexactEquals(RT.IVarGet(dialog, "P_DIALOG1"), "_NAVRAT"))
				{
					RT.IVarPut(dialog, "P_DIALOG1", "");
					return __Usual._NIL;
				}

				// Val of the entered text gives zero for text that is not a number, so both bad
				// input and an explicit zero are rejected by the next check.
				amount = (__Float)RT.Val((string)RT.IVarGet(dialog, "P_DIALOG1"));

				if (amount == 0)
				{
					DialogUtils.Functions.OZT(RT.IVarGet(dialog, "P_DIALOG1"), "Nesprávne zadaná alebo nulová suma");
					return __Usual._NIL;
				}

				if (RT.Abs(amount) > RT.Abs(ServerVar("suma")))
				{
					DialogUtils.Functions.OZT(RT.Str(ServerVar("suma"), 14, 2), "Zadaná suma je väčšia ako suma párovanej úhrady");
					return __Usual._NIL;
				}

				// The entered amount must carry the same sign as the payment; a zero suma skips
				// both sign checks. A due amount of the opposite sign only needs confirmation from
				// the user.
				if (ServerVar("suma") < 0)
				{
					if (amount > 0)
					{
						DialogUtils.Functions.OZT(RT.Str(ServerVar("suma"), 14, 2), "Párovaná suma úhrady je záporná - zadaná suma musí byť tiež záporná");
						return __Usual._NIL;
					}
					if (amountDue > 0)
					{
						if (!(bool)DialogUtils.Functions.OznamOtazka(RT.Str(ServerVar("suma"), 14, 2), "Naozaj chceš párovať zápornú sumu úhrady ku kladnej sume ?"))
							return __Usual._NIL;
					}
				}
				else if (ServerVar("suma") > 0)
				{
					if (amount < 0)
					{
						DialogUtils.Functions.OZT(RT.Str(ServerVar("suma"), 14, 2), "Párovaná suma úhrady je kladná - zadaná suma musí byť tiež kladná");
						return __Usual._NIL;
					}
					if (amountDue < 0)
					{
						if (!(bool)DialogUtils.Functions.OznamOtazka(RT.Str(ServerVar("suma"), 14, 2), "Naozaj chceš párovať kladnú sumu úhrady k zápornej sume ?"))
							return __Usual._NIL;
					}
				}

				// From 2013 on, ksPopl decides which share receives the amount; before 2013, the
				// three property shares are only scaled down when their total exceeds the amount.
				if (Global.Functions.G_DANZNEHN)
				{
					if (RT.Val(Global.Functions.G_ROK) >= 2013)
					{
						if (RT.__StringEquals(ksPopl, "02"))
						{
							__Float taxTotal = (__Float)DialogUtils.Functions.EuroOdsekni(flats + buildings + land);
							// If no property shares were given, the whole amount goes to flats.
							if (taxTotal == 0)
							{
								flats = amount;
								buildings = 0;
								land = 0;
							}
							else if (taxTotal != amount)
							{
								// With amount 50 and shares of 60, 30 and 10 (total 100), flats
								// becomes Integer(50/100*60*100)/100 = 30 and buildings becomes
								// 15. Land takes 50-30-15 = 5, so the truncation remainder always
								// lands in land and the three shares add up exactly to the amount.
								flats = RT.Integer(amount / taxTotal * (__Float)flats * 100) / 100;
								buildings = RT.Integer(amount / taxTotal * (__Float)buildings * 100) / 100;
								land = amount - flats - buildings;
							}
						}
						else if (RT.__StringEquals(ksPopl, "31"))
						{
							dog = amount;
						}
						else if (RT.__StringEquals(ksPopl, "23"))
						{
							vendingMachines = amount;
						}
						else if (RT.__StringEquals(ksPopl, "24"))
						{
							gameMachines = amount;
						}
					}
					else
					{
						__Float taxTotal = (__Float)(flats + buildings + land);
						if (taxTotal > amount)
						{
							flats = RT.Integer(amount / taxTotal * (__Float)flats * 100) / 100;
							buildings = RT.Integer(amount / taxTotal * (__Float)buildings * 100) / 100;
							land = amount - flats - buildings;
						}
					}
				}

				// A split happens only when the entered amount is smaller in absolute value than
				// suma, as compared at two decimals. If the two amounts are equal, the code falls
				// through to the single update at the end.
				if (RT.Str(RT.Abs(amount), 15, 2) != RT.Str(RT.Abs(ServerVar("suma")), 15, 2) && RT.Abs(amount) < RT.Abs(ServerVar("suma")))
				{
					// The payer's payment total is taken before the split so it can be compared
					// with the total after the split.
					__Float sumBefore = (__Float)RT.Send(Global.Functions.oShellOkno, "SumaUhrad", rodCis, __Usual._NIL, __Usual._NIL, true);

					if (!(bool)KontrolaSumyPredParovanim(id, idBadc))
						return __Usual._NIL;

					sql = "update " + Global.Functions.G_DBUHRADY + " set ";
					// With suma 100 and amount 40, the original row keeps 60. A negative amount
					// such as -40 is written as "suma = suma + 40.00", which is the same as
					// subtracting -40.
					if (amount >= 0)
						sql += " suma = suma - " + Amount(amount, 14, 2);
					else
						sql += " suma = suma + " + RT.StrTran(Amount(amount, 14, 2), "-", "");

					// The original row keeps the first character of stav and is marked UP; the
					// inserted row below gets the same first character and UR.
					sql += ",stav='" + SqlText(RT.SubStr(ServerVar("stav"), 1, 1)) + "  UP'";

					if (Global.Functions.GUhradyCezIdent)
					{
						sql += " where idIdent='" + SqlText(id) + "'";
					}
					else
					{
						sql += " where id='" + SqlText(id) + "'";
						if (!RT.Empty(idBadc))
							sql += "and IDBADC='" + SqlText(idBadc) + "'";
					}

					// If the update fails, the work is rolled back and the insert is never
					// attempted.
					ok = (bool)RT.Send(Owner, "StmtExec", sql);
					if (!ok)
					{
						RT.Send(Owner, "Rollback");
						return __Usual._NIL;
					}

					string timeStamp = (string)DialogUtils.Functions.ZistiTimeStamp();

					// The values are positional, so their order must follow the column order of
					// the payments table. The insert copies the source row's fields, but uses the
					// entered amount, the new kind, the description trimmed to 40 and 24
					// characters, and the adjusted tax shares.
					sql = "insert into " + Global.Functions.G_DBUHRADY + " Values ('";
					sql += timeStamp + "','";
					sql += SqlText(ServerText("datuhr")) + "','" + SqlText(ServerText("datprev")) + "','" + SqlText(ServerText("evc")) + "','";
					sql += SqlText(ServerText("varsym")) + "','";
					sql += SqlText(ServerText("ks"));
					sql += "'," + Amount(amount, 14, 2) + ",'" + SqlText(ServerText("ico")) + "','";
					sql += SqlText(ServerVar("podnik")) + "','" + SqlText(RT.SubStr(description, 1, 40)) + "','";
					sql += SqlText(ServerText("prav")) + "','" + SqlText(id) + "','" + SqlText(RT.SubStr(ServerVar("stav"), 1, 1)) + "  UR" + "','";
					sql += SqlText(ServerText("okruh")) + "','" + SqlText(ServerText("dd")) + "','" + SqlText(kind) + "',";
					sql += Core.AllTrim(RT.Str(ServerVar("RODCIS"))) + ",'" + SqlText(RT.SubStr(description, 1, 24)) + "',";
					sql += Core.AllTrim(RT.Str(payerId));
					sql += "," + Amount(flats, 16, 3);
					sql += "," + Amount(buildings, 16, 3);
					sql += "," + Amount(land, 16, 3);
					sql += ",'" + SqlText(Core.RTrim(ServerText("kspopl")));
					sql += "','" + SqlText(ServerText("IDBADC")) + "'";
					// The dog and machine shares are appended only from 2013 on, the same
					// condition that governs the update at the end.
					if (RT.Val(Global.Functions.G_ROK) >= 2013)
					{
						sql += "," + Amount(dog, 13, 2);
						sql += "," + Amount(vendingMachines, 13, 2);
						sql += "," + Amount(gameMachines, 13, 2);
					}

					// The statement is passed as a by-reference value so Dopln_InsertIntoUhrady
					// can extend it. The text is read back before the closing parenthesis is
					// added.
					__Usual[] refArgs = new __Usual[] { new __Usual((__Usual)sql, true) };
					DialogUtils.Functions.Dopln_InsertIntoUhrady(refArgs);
					sql = (string)refArgs[0];

					sql += ")";

					ok = (bool)RT.Send(Owner, "StmtExec", sql);
					if (!ok)
					{
						RT.Send(Owner, "Rollback");
						return __Usual._NIL;
					}

					RT.Send(Owner, "Commit");

					// A mismatch between the totals before and after only shows a message; the
					// split has already been committed at this point.
					__Float sumAfter = (__Float)RT.Send(Global.Functions.oShellOkno, "SumaUhrad", rodCis, __Usual._NIL, __Usual._NIL, true);

					if (RT.Str(sumBefore, 15, 2) != RT.Str(sumAfter, 15, 2))
						DialogUtils.Functions.OZT("Chyba párovania úhrady- informujte dodávateľa", "Počiatočná suma " + RT.Str(sumBefore, 15, 2) + " sa nerovná sume po párovaní " + RT.Str(sumAfter, 15, 2));

					RT.Send(Owner, "Commit");
					// The view is reopened on the saved record and identifiers so the list shows
					// both rows of the split.
					POMOCNE.Functions.SP4_ReOpenPomSQL(recNo, id, __Usual._NIL, idBadc, this);

					PridajListBoxy();
					return __Usual._NIL;
				}

				// The full-amount case resets amount and continues to the plain update of the
				// whole row.
				amount = 0;
			}

			sql = "update " + Global.Functions.G_DBUHRADY + " set druh='" + SqlText(kind) + "'";
			sql += ",popis='" + SqlText(RT.SubStr(description, 1, 40)) + "'";
			// The new state keeps the first and fifth characters of the old stav and puts U
			// between them.
			sql += ",stav='" + SqlText(RT.SubStr(ServerVar("stav"), 1, 1)) + "  U" + SqlText(RT.SubStr(ServerVar("stav"), 5, 1)) + "'";
			sql += ",rodcis1=" + Core.AllTrim(RT.Str(payerId));
			sql += ",byty=" + Amount(flats, 16, 3);
			sql += ",stavby=" + Amount(buildings, 16, 3);
			sql += ",pozemky=" + Amount(land, 16, 3);

			if (RT.Val(Global.Functions.G_ROK) >= 2013)
			{
				sql += ",pes=" + Amount(dog, 13, 2);
				sql += ",aup=" + Amount(vendingMachines, 13, 2);
				sql += ",aun=" + Amount(gameMachines, 13, 2);
			}

			// For kind "6", payerId values 1 to 4 choose kspopl and its KS for the year. A larger
			// payerId, when G_ROZDEL is 2 or 31, is decided by whether any dog amount is recorded
			// in splatky for this payer.
			if (Global.Functions.G_DANZNEHN && RT.Val(Global.Functions.G_ROK) >= 2013 && __Usual.__InexactEquals(kind, "6"))
			{
				ks02 = LookupKs("KSPOPL='02' and ROK='" + Global.Functions.G_ROK + "'");
				ks31 = LookupKs("KSPOPL='31' and ROK='" + Global.Functions.G_ROK + "'");
				ks23 = LookupKs("KSPOPL='23' and ROK='" + Global.Functions.G_ROK + "'");
				ks24 = LookupKs("KSPOPL='24' and ROK='" + Global.Functions.G_ROK + "'");

				if (__Usual.__InexactEquals(payerId, 1))
				{
					sql += ",kspopl='02',ks='" + ks02 + "'";
				}
				else if (__Usual.__InexactEquals(payerId, 2))
				{
					sql += ",kspopl='31',ks='" + ks31 + "'";
				}
				else if (__Usual.__InexactEquals(payerId, 3))
				{
					sql += ",kspopl='23',ks='" + ks23 + "'";
				}
				else if (__Usual.__InexactEquals(payerId, 4))
				{
					sql += ",kspopl='24',ks='" + ks24 + "'";
				}
				else if (payerId > 4 && (Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31))
				{
					__Float dogSum = (__Float)DialogUtils.Functions.SelectValueNumeric("splatky", "sum(suma_pes) as sumapes", "a_rok='" + Global.Functions.G_ROK + "' and ks='02' and rodcis=" + rodCis + " and pov_rodcis=" + Core.AllTrim(RT.Str(payerId)));
					if (dogSum != 0)
						sql += ",kspopl='31',ks='" + ks31 + "'";
					else
						sql += ",kspopl='02',ks='" + ks02 + "'";
				}
			}

			// For kind "9" from 2015 on, only kspopl1 is set here, from the tax-type text. The
			// block at the end sets kspopl and ks for the same kind, so both sets of columns are
			// written.
			if (Global.Functions.G_DANZNEHN && RT.Val(Global.Functions.G_ROK) >= 2015 && __Usual.__InexactEquals(kind, "9"))
			{
				if (!RT.Empty(taxType))
				{
					if (__Usual.__InexactEquals(taxType, "Pes"))
						sql += ",kspopl1='31'";
					else if (__Usual.__InexactEquals(taxType, "Daň z nehnuteľností"))
						sql += ",kspopl1='02'";
					else if (__Usual.__InexactEquals(taxType, "Automaty predajné"))
						sql += ",kspopl1='23'";
					else if (__Usual.__InexactEquals(taxType, "Automaty nevýherné"))
						sql += ",kspopl1='24'";
					else
						sql += ",kspopl1=''";
				}
				else
				{
					sql += ",kspopl1=''";
				}
			}

			// Kind "7" takes a numeric code instead of text; a code of "2" maps to '02'. Any other
			// code clears only kspopl1.
			if (Global.Functions.G_DANZNEHN && RT.Val(Global.Functions.G_ROK) >= 2015 && __Usual.__InexactEquals(kind, "7"))
			{
				if (!RT.Empty(taxType))
				{
					ks02 = LookupKs("KSPOPL='02' and ROK='" + Global.Functions.G_ROK + "'");
					ks31 = LookupKs("KSPOPL='31' and ROK='" + Global.Functions.G_ROK + "'");
					ks23 = LookupKs("KSPOPL='23' and ROK='" + Global.Functions.G_ROK + "'");
					ks24 = LookupKs("KSPOPL='24' and ROK='" + Global.Functions.G_ROK + "'");

					if (taxType == "31")
					{
						sql += ",kspopl='31'";
						sql += ",kspopl1='31'";
						sql += ",ks='" + ks31 + "'";
					}
					else if (taxType == "2")
					{
						sql += ",kspopl='02'";
						sql += ",kspopl1='02'";
						sql += ",ks='" + ks02 + "'";
					}
					else if (taxType == "23")
					{
						sql += ",kspopl='23'";
						sql += ",kspopl1='23'";
						sql += ",ks='" + ks23 + "'";
					}
					else if (taxType == "24")
					{
						sql += ",kspopl='24'";
						sql += ",kspopl1='24'";
						sql += ",ks='" + ks24 + "'";
					}
					else
					{
						sql += ",kspopl1=''";
					}
				}
				else
				{
					sql += ",kspopl1=''";
				}
			}

			// Kind "4" from 2019 on uses the same code mapping as kind "7".
			if (Global.Functions.G_DANZNEHN && RT.Val(Global.Functions.G_ROK) >= 2019 && __Usual.__InexactEquals(kind, "4"))
			{
				if (!RT.Empty(taxType))
				{
					ks02 = LookupKs("KSPOPL='02' and ROK='" + Global.Functions.G_ROK + "'");
					ks31 = LookupKs("KSPOPL='31' and ROK='" + Global.Functions.G_ROK + "'");
					ks23 = LookupKs("KSPOPL='23' and ROK='" + Global.Functions.G_ROK + "'");
					ks24 = LookupKs("KSPOPL='24' and ROK='" + Global.Functions.G_ROK + "'");

					if (taxType == "31")
					{
						sql += ",kspopl='31'";
						sql += ",kspopl1='31'";
						sql += ",ks='" + ks31 + "'";
					}
					else if (taxType == "2")
					{
						sql += ",kspopl='02'";
						sql += ",kspopl1='02'";
						sql += ",ks='" + ks02 + "'";
					}
					else if (taxType == "23")
					{
						sql += ",kspopl='23'";
						sql += ",kspopl1='23'";
						sql += ",ks='" + ks23 + "'";
					}
					else if (taxType == "24")
					{
						sql += ",kspopl='24'";
						sql += ",kspopl1='24'";
						sql += ",ks='" + ks24 + "'";
					}
					else
					{
						sql += ",kspopl1=''";
					}
				}
				else
				{
					sql += ",kspopl1=''";
				}
			}

			// For kind "9", an empty tax type falls back on G_ROZDEL. A G_ROZDEL value outside 2,
			// 31, 23 and 24 adds no constant-symbol columns at all.
			if (RT.Val(Global.Functions.G_ROK) >= 2013 && __Usual.__InexactEquals(kind, "9"))
			{
				if (Global.Functions.G_DANZNEHN)
				{
					ks02 = LookupKs("KSPOPL='02' and ROK='" + Global.Functions.G_ROK + "'");
					string condition = "KSPOPL='31' and ROK='" + Global.Functions.G_ROK + "'";
					// In the Dralatix version the constant symbol is narrowed by interest or
					// penalty wording in the description. If no row matches, ks becomes an empty
					// string.
					if (RT.__StringEquals(Global.Functions.G_VERSION, "Dralatix"))
					{
						// The interest and penalty filters can both apply, and then the
						// description must contain both words.
						if (Core.At("úrok", Core.Lower((string)description)) != 0)
							condition += " and popis like '%úrok%'";
						if (Core.At("pokut", Core.Lower((string)description)) != 0)
							condition += " and popis like '%pokut%'";
					}
					ks31 = LookupKs(condition);
					ks23 = LookupKs("KSPOPL='23' and ROK='" + Global.Functions.G_ROK + "'");
					ks24 = LookupKs("KSPOPL='24' and ROK='" + Global.Functions.G_ROK + "'");

					if (!RT.Empty(taxType))
					{
						if (__Usual.__InexactEquals(taxType, "Pes"))
							sql += ",kspopl='31',ks='" + ks31 + "'";
						else if (__Usual.__InexactEquals(taxType, "Daň z nehnuteľností"))
							sql += ",kspopl='02',ks='" + ks02 + "'";
						else if (__Usual.__InexactEquals(taxType, "Automaty predajné"))
							sql += ",kspopl='23',ks='" + ks23 + "'";
						else if (__Usual.__InexactEquals(taxType, "Automaty nevýherné"))
							sql += ",kspopl='24',ks='" + ks24 + "'";
						else
							sql += ",kspopl1=''";
					}
					else
					{
						if (Global.Functions.G_ROZDEL == 2)
							sql += ",kspopl='02',ks='" + ks02 + "'";
						else if (Global.Functions.G_ROZDEL == 31)
							sql += ",kspopl='31',ks='" + ks31 + "'";
						else if (Global.Functions.G_ROZDEL == 23)
							sql += ",kspopl='23',ks='" + ks23 + "'";
						else if (Global.Functions.G_ROZDEL == 24)
							sql += ",kspopl='24',ks='" + ks24 + "'";
					}
				}
				else if (RT.__StringEquals(Global.Functions.G_VERSION, "Dralatix") && RT.__StringEquals(ksPopl, "13"))
				{
					string condition = "KSPOPL='13' and ROK='" + Global.Functions.G_ROK + "'";
					if (Core.At("úrok", Core.Lower((string)description)) != 0)
						condition += " and popis like '%úrok%'";
					if (Core.At("pokut", Core.Lower((string)description)) != 0)
						condition += " and popis like '%pokut%'";

					string ks13 = LookupKs(condition);
					sql += ",kspopl='13',ks='" + ks13 + "'";
				}
			}

			// This WHERE clause matches the one used in the split update, so the same row is found
			// whichever identifier mode is active.
			if (Global.Functions.GUhradyCezIdent)
			{
				sql += " where idIdent='" + SqlText(id) + "'";
			}
			else
			{
				sql += " where id='" + SqlText(id) + "'";
				if (!RT.Empty(idBadc))
					sql += " and IDBADC='" + SqlText(idBadc) + "'";
			}

			// A failed update is rolled back and the method returns without reopening the view or
			// refreshing it.
			ok = (bool)RT.Send(Owner, "StmtExec", sql);
			if (!ok)
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}

			RT.Send(Owner, "Commit");

			POMOCNE.Functions.SP4_ReOpenPomSQL(recNo, id, __Usual._NIL, idBadc, this);
			PridajListBoxy();
			return __Usual._NIL;
		}
		finally
		{
			// The defaulted and redistributed values are written back into the argument array on
			// every exit, including the early returns, so the caller sees them. Positions that
			// were not passed are left alone.
			if (argCount >= 5) args[4] = payerId;
			if (argCount >= 10) args[9] = flats;
			if (argCount >= 11) args[10] = buildings;
			if (argCount >= 12) args[11] = land;
			if (argCount >= 13) args[12] = dog;
			if (argCount >= 14) args[13] = vendingMachines;
			if (argCount >= 15) args[14] = gameMachines;
		}
	}
}
