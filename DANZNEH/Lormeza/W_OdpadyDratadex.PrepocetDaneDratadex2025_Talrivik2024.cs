/*
 * Computes the yearly waste fee for one record on the form, with one method for the 2025-and-later
 * rules and one for the 2024 rules. Each method reads the current control values, takes the kind,
 * base rate and default size and seats from the global arrays at the 1-based position poz, and
 * picks a formula by the kind's first letter. The formula gives a fee, an emptying discount and an
 * emptying surcharge. Any relief is then taken off and the difference from the settled tax is
 * worked out. Unless a first argument is passed, all figures are written back to the form and the
 * shown tax is returned; otherwise only the cut-off tax is returned.
 */
using XSharp;
using VO;

	public partial class W_OdpadyDratadex : VO.DataWindow	{
		/// <summary>	
		/// metoda na výpočet dane 2025		
		///<param name="BezZapisu">Ak je .t. tak nedojde k zápisu dane na obrazovku</param></summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
		public virtual __Usual prepocetDaneDratadex2025(params __Usual[] args)
		{
			// The arguments arrive as a Clipper-style array, so a missing argument is NIL rather
			// than an error. Any non-NIL first argument, not only true, suppresses writing to the
			// form; poz must be a valid 1-based index into the global arrays.
			int argCount = (args != null ? args.Length : 0);
			__Usual bezZapisu = (argCount >= 1 ? args[1-1] : __Usual._NIL);
			__Usual poz = (argCount >= 2 ? args[2-1] : __Usual._NIL);
			string wasteType;
			string kind;
			__Float rate;
			__Float relief;
			__Float increasedTax;
			__Float settledTax;
			__Float tax;
			__Float discount;
			__Float baseRate;
			__Float emptyingCount;
			int containerCount;
			int binCount;
			__Date dateTo;
			__Date dateFrom;
			int quantity;
			int seats;
			int days;
			int daysInYear;
			__Float limit;
			__Float fee;
			__Float surcharge;
			int i;
			int sizeIndex;
			__Array thresholds = null;
			__Array discounts = null;
			__Array sizes = null;
			__Array sizeLimits = null;
			__Float step = default(__Float);
			__Float stepFee = default(__Float);
			wasteType = "";
			kind = "";
			// The year picks the parameter tables. "2025" uses two emptying thresholds and a step
			// fee of 3. Any year that sorts at or after "2026" as a string uses three thresholds
			// with discounts 6, 2 and 0 and a step fee of 4.
			if ( XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, "2025") )
			{
				thresholds = new __Array( new __Usual[]{(__Usual)50,(__Usual)100});
				discounts = new __Array( new __Usual[]{(__Usual)new __Float(5.00, 0, 2),(__Usual)new __Float(0.00, 0, 2)});
				sizes = new __Array( new __Usual[]{(__Usual)120,(__Usual)240,(__Usual)1100});
				sizeLimits = new __Array( new __Usual[]{(__Usual)new __Float(100.00, 0, 2),(__Usual)new __Float(200.00, 0, 2),(__Usual)new __Float(900.00, 0, 2)});
				step = new __Float(20.00, 0, 2);
				stepFee = new __Float(3.00, 0, 2);
			}
			else
			{
				if ( XSharp.RT.Functions.__StringCompare(Global.Functions.G_ROK, "2026") >= 0 )
				{
					thresholds = new __Array( new __Usual[]{(__Usual)50,(__Usual)75,(__Usual)100});
					discounts = new __Array( new __Usual[]{(__Usual)new __Float(6.00, 0, 2),(__Usual)new __Float(2.00, 0, 2),(__Usual)new __Float(0.00, 0, 2)});
					sizes = new __Array( new __Usual[]{(__Usual)120,(__Usual)240,(__Usual)1100});
					sizeLimits = new __Array( new __Usual[]{(__Usual)new __Float(100.00, 0, 2),(__Usual)new __Float(200.00, 0, 2),(__Usual)new __Float(900.00, 0, 2)});
					step = new __Float(20.00, 0, 2);
					stepFee = new __Float(4.00, 0, 2);
				}
			}
			discount = new __Float(0.00, 0, 2);
			surcharge = new __Float(0.00, 0, 2);
			quantity = (int)((VO.Control)(this.Quantity)).Value;
			seats = (int)((VO.Control)(this.oDCstolicky)).Value;
			wasteType = (string)((VO.Control)(this.oDCtyp_odpad)).Value;
			rate = (__Float)((VO.Control)(this.Rate)).Value;
			// An empty container field counts as zero here. Kind a later raises zero to one
			// container.
			if ( XSharp.RT.Functions.Empty(((VO.Control)(this.oDCPocetNadob)).Value) )
			{
				containerCount = 0;
			}
			else
			{
				containerCount = (int)((VO.Control)(this.oDCPocetNadob)).Value;
			}
			emptyingCount = (__Float)((VO.Control)(this.oDCpocet25)).Value;
			binCount = (int)((VO.Control)(this.oDCpoc_nadob)).Value;
			relief = (__Float)((VO.Control)(this.oDCulava)).Value;
			increasedTax = (__Float)((VO.Control)(this.IncreasedTax)).Value;
			settledTax = (__Float)((VO.Control)(this.SettledTax)).Value;
			tax = (__Float)((VO.Control)(this.TaxAmount)).Value;
			dateTo = (__Date)((VO.Control)(this.ToDate)).Value;
			dateFrom = (__Date)((VO.Control)(this.FromDate)).Value;
			// The year length comes from the difference between 31 December and 1 January plus
			// one, so it is 365 or 366. The strings are day-first, so CToD has to read that order.
			daysInYear = (int)(XSharp.RT.Functions.CToD("31.12." + Global.Functions.G_ROK) - XSharp.RT.Functions.CToD("01.01." + Global.Functions.G_ROK)) + 1;
			// The period is inclusive of both ends. From 1.1.2025 to 31.3.2025 the difference is
			// 89, giving 90 days.
			days = (int)(dateTo - dateFrom) + 1;
			kind = XSharp.Core.Functions.Lower((string)Global.Functions.G_A_DRUH[(int)poz - 1]);
			baseRate = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];
			// A zero on the form falls back to the catalogue default for this position, and that
			// default is then written back to the form.
			if ( seats == 0 )
			{
				seats = (int)Global.Functions.G_A_PARAM2[(int)poz - 1];
			}
			if ( quantity == 0 )
			{
				quantity = (int)Global.Functions.G_A_PARAM1[(int)poz - 1];
			}
			// Kind z1 keeps the tax already on the form as both fee and tax, with no discount or
			// surcharge. That tax has the relief deducted, so the relief is added back first.
			if ( XSharp.RT.Functions.__StringEquals(kind, "z1") )
			{
				tax = tax + relief;
				fee = tax;
			}
			else
			{
				// Kind a scales with the number of containers. The fee is the full base rate per
				// container for a whole-year period, and otherwise it is prorated by days, e.g.
				// 365 over 73 days gives a fifth.
				if ( XSharp.Core.Functions.Left(kind, 1) == "a" )
				{
					if ( containerCount == 0 )
					{
						containerCount = 1;
					}
					if ( days == daysInYear )
					{
						fee = baseRate * (__Float)containerCount;
					}
					else
					{
						fee = baseRate / (__Float)daysInYear * (__Float)days * (__Float)containerCount;
					}
					if ( emptyingCount > (__Float)0.00 )
					{
						/* rozsah - maxim pocet vypustenia */
						if ( containerCount > 0 )
						{
							// The top threshold times the container count is the free emptying
							// limit; the surcharge starts above it.
							limit = (__Float)(XSharp.RT.Functions.ATail(thresholds) * (__Usual)containerCount);
						}
						else
						{
							limit = (__Float)0.00;
						}
						// Scans thresholds from the highest down and keeps the discount of the
						// lowest threshold the count is still under. In 2025 with 2 containers and
						// 80 emptyings: 80<200 gives 0, then 80<100 gives 5×2=10, and the loop
						// ends at i=0. At 250 emptyings the first test fails and the discount
						// stays 0.
						i = (int)XSharp.RT.Functions.ALen(thresholds);
						while (i >= 1)
						{
							if ( emptyingCount < (__Float)(thresholds[i - 1] * (__Usual)containerCount) )
							{
								discount = (__Float)(discounts[i - 1] * (__Usual)containerCount);
							}
							else
							{
								break;
							}
							i = i - 1;
						}

						i = 0;
						// Each started step of 20 above the limit adds one step fee. With limit
						// 200 and 250 emptyings the loop gives 3, 6 and 9 and then stops at 260,
						// so the surcharge is 9. It is not multiplied by containers, because the
						// limit already is.
						while (emptyingCount > limit + step * (__Float)i)
						{
							surcharge = stepFee * (__Float)(i + 1);
							i = i + 1;
						}
					}
					// The discount lowers the fee and the surcharge raises it before the sum goes
					// through EuroOdsekni.
					tax = (__Float)Utilities.Functions.EuroOdsekni(fee - discount + surcharge);
				}
				else
				{
					if ( XSharp.Core.Functions.Left(kind, 1) == "b" )
					{
						// Kind b always counts as one container, whatever the form holds, and in
						// this method it gets no discount, only the surcharge.
						containerCount = 1;
						if ( days == daysInYear )
						{
							fee = baseRate * (__Float)containerCount;
						}
						else
						{
							fee = baseRate / (__Float)daysInYear * (__Float)days * (__Float)containerCount;
						}
						if ( emptyingCount > (__Float)0.00 )
						{
							/* rozsah - maxim pocet vypustenia */
							if ( containerCount > 0 )
							{
								limit = (__Float)(XSharp.RT.Functions.ATail(thresholds) * (__Usual)containerCount);
							}
							else
							{
								limit = (__Float)0.00;
							}
							i = 0;
							while (emptyingCount > limit + step * (__Float)i)
							{
								surcharge = stepFee * (__Float)(i + 1);
								i = i + 1;
							}
						}
						tax = (__Float)Utilities.Functions.EuroOdsekni(fee - discount + surcharge);
					}
					else
					{
						if ( XSharp.Core.Functions.Left(kind, 1) == "c" )
						{
							// Kind c prorates the base rate by the bin count rather than the
							// container count.
							if ( days == daysInYear )
							{
								fee = baseRate * (__Float)binCount;
							}
							else
							{
								fee = baseRate / (__Float)daysInYear * (__Float)days * (__Float)binCount;
							}
							// AScan returns 0 when quantity is not 120, 240 or 1100. Such a size
							// gets no surcharge, as in the 2023 and 2024 rules.
							sizeIndex = (int)XSharp.RT.Functions.AScan(sizes, (__Usual)quantity);
							if ( emptyingCount > (__Float)0.00 && sizeIndex > 0 )
							{
								/* rozsah - maxim pocet vypustenia */
								if ( binCount > 0 )
								{
									// The limit depends on bin size. A 240 bin is entry 2, so its
									// limit is 200 per bin. One bin with 230 emptyings gives
									// surcharges 3 and 6, then stops at 240, so the surcharge is
									// 6.
									limit = (__Float)(sizeLimits[sizeIndex - 1] * (__Usual)binCount);
								}
								else
								{
									limit = (__Float)0.00;
								}
								i = 0;
								while (emptyingCount > limit + step * (__Float)i)
								{
									surcharge = stepFee * (__Float)(i + 1);
									i = i + 1;
								}
							}
							// No discount applies to kind c.
							tax = (__Float)Utilities.Functions.EuroOdsekni(fee + surcharge);
						}
						else
						{
							// An unrecognised kind, including any z-kind other than z1, zeroes
							// every amount and shows an error message with the kind.
							discount = (__Float)0.00;
							surcharge = (__Float)0.00;
							fee = (__Float)0.00;
							tax = (__Float)0.00;
							Utilities.Functions.OZT("Chyba", "Neznámy druh " + kind);
						}
					}
				}
			}
			// The relief may not exceed the assessed tax in absolute value. If it does, an error
			// is shown and the relief is set to zero, leaving the tax as it was. Otherwise the
			// relief is deducted.
			if ( relief != (__Float)0.00 )
			{
				if ( XSharp.RT.Functions.Abs((__Usual)relief) > XSharp.RT.Functions.Abs((__Usual)tax) )
				{
					Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
					relief = (__Float)0.00;
				}
				else
				{
					tax = tax - relief;
				}
			}
			// The result is the amount still due or overpaid against the tax already settled, e.g.
			// 120 assessed minus 100 settled gives 20.
			increasedTax = tax - settledTax;
			// The period length, the container count and the fallback seats and size are written
			// back too, so the form shows the values actually used.
			if ( XSharp.RT.Functions.IsNil(bezZapisu) )
			{
				((VO.Control)(this.oDCpocet)).Value = (__Usual)days;
				((VO.Control)(this.oDCPocetNadob)).Value = (__Usual)containerCount;
				((VO.Control)(this.oDCpoc_nadob)).Value = (__Usual)binCount;
				((VO.Control)(this.oDCtyp_odpad)).Value = (__Usual)wasteType;
				((VO.Control)(this.Rate)).Value = (__Usual)baseRate;
				((VO.Control)(this.Quantity)).Value = (__Usual)quantity;
				((VO.Control)(this.oDCPocetNadob)).Value = (__Usual)containerCount;
				((VO.Control)(this.oDCpoplatok)).Value = (__Usual)fee;
				((VO.Control)(this.oDCpoplatok1)).Value = (__Usual)discount;
				((VO.Control)(this.oDCpoplatok2)).Value = (__Usual)surcharge;
				((VO.Control)(this.oDCstolicky)).Value = (__Usual)seats;
				((VO.Control)(this.oDCulava)).Value = (__Usual)relief;
				((VO.Control)(this.IncreasedTax)).Value = Utilities.Functions.EuroOdsekni(increasedTax);
				((VO.Control)(this.SettledTax)).Value = (__Usual)settledTax;
				((VO.Control)(this.TaxAmount)).Value = Utilities.Functions.EuroOdsekni(tax);
				((VO.Control)(this.oDCpocet25)).Value = Utilities.Functions.EuroOdsekni(emptyingCount);
				// In writing mode the caller gets the value as stored in the TaxAmount control.
				return ((VO.Control)(this.TaxAmount)).Value;
			}
			// Without writing, only the tax passed through EuroOdsekni is returned and the form is
			// left untouched.
			return Utilities.Functions.EuroOdsekni(tax);
		}

		/// <summary>	
		/// metoda na prepocet dane za odpady 2024		
		///<param name="BezZapisu">Ak je .t. tak nedojde k zapisu dane na obrazovku</param></summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
		public virtual __Usual prepocetDaneTalrivik2024(params __Usual[] args)
		{
			// The arguments and lookups match the 2025 method; the tables below are fixed and do
			// not depend on the year.
			int argCount = (args != null ? args.Length : 0);
			__Usual bezZapisu = (argCount >= 1 ? args[1-1] : __Usual._NIL);
			__Usual poz = (argCount >= 2 ? args[2-1] : __Usual._NIL);
			string wasteType;
			string kind;
			__Float rate;
			__Float relief;
			__Float increasedTax;
			__Float settledTax;
			__Float tax;
			__Float discount;
			__Float baseRate;
			__Float emptyingCount;
			int containerCount;
			int binCount;
			__Date dateTo;
			__Date dateFrom;
			int quantity;
			int seats;
			int days;
			int daysInYear;
			__Float perContainer;
			__Float fee;
			__Float surcharge;
			int i;
			int sizeIndex;
			__Array thresholds = new __Array( new __Usual[]{(__Usual)50,(__Usual)100});
			__Array discounts = new __Array( new __Usual[]{(__Usual)new __Float(5.00, 0, 2),(__Usual)new __Float(0.00, 0, 2)});
			__Array sizes = new __Array( new __Usual[]{(__Usual)120,(__Usual)240,(__Usual)1100});
			__Array sizeLimits = new __Array( new __Usual[]{(__Usual)new __Float(100.00, 0, 2),(__Usual)new __Float(200.00, 0, 2),(__Usual)new __Float(900.00, 0, 2)});
			__Float step = new __Float(20.00, 0, 2);
			__Float stepFee = new __Float(3.00, 0, 2);
			wasteType = "";
			kind = "";
			discount = new __Float(0.00, 0, 2);
			surcharge = new __Float(0.00, 0, 2);
			quantity = (int)((VO.Control)(this.Quantity)).Value;
			seats = (int)((VO.Control)(this.oDCstolicky)).Value;
			wasteType = (string)((VO.Control)(this.oDCtyp_odpad)).Value;
			rate = (__Float)((VO.Control)(this.Rate)).Value;
			if ( XSharp.RT.Functions.Empty(((VO.Control)(this.oDCPocetNadob)).Value) )
			{
				containerCount = 0;
			}
			else
			{
				containerCount = (int)((VO.Control)(this.oDCPocetNadob)).Value;
			}
			emptyingCount = (__Float)((VO.Control)(this.oDCpocet25)).Value;
			binCount = (int)((VO.Control)(this.oDCpoc_nadob)).Value;
			relief = (__Float)((VO.Control)(this.oDCulava)).Value;
			increasedTax = (__Float)((VO.Control)(this.IncreasedTax)).Value;
			settledTax = (__Float)((VO.Control)(this.SettledTax)).Value;
			tax = (__Float)((VO.Control)(this.TaxAmount)).Value;
			dateTo = (__Date)((VO.Control)(this.ToDate)).Value;
			dateFrom = (__Date)((VO.Control)(this.FromDate)).Value;
			daysInYear = (int)(XSharp.RT.Functions.CToD("31.12." + Global.Functions.G_ROK) - XSharp.RT.Functions.CToD("01.01." + Global.Functions.G_ROK)) + 1;
			days = (int)(dateTo - dateFrom) + 1;
			kind = XSharp.Core.Functions.Lower((string)Global.Functions.G_A_DRUH[(int)poz - 1]);
			baseRate = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];
			if ( seats == 0 )
			{
				seats = (int)Global.Functions.G_A_PARAM2[(int)poz - 1];
			}
			if ( quantity == 0 )
			{
				quantity = (int)Global.Functions.G_A_PARAM1[(int)poz - 1];
			}
			// For z1 the form's tax, with the relief restored, becomes both fee and base for the
			// relief step below.
			if ( XSharp.RT.Functions.__StringEquals(kind, "z1") )
			{
				tax = tax + relief;
				fee = tax;
			}
			else
			{
				if ( XSharp.Core.Functions.Left(kind, 1) == "a" )
				{
					if ( containerCount == 0 )
					{
						containerCount = 1;
					}
					if ( days == daysInYear )
					{
						fee = baseRate * (__Float)containerCount;
					}
					else
					{
						fee = baseRate / (__Float)daysInYear * (__Float)days * (__Float)containerCount;
					}
					if ( emptyingCount > (__Float)0.00 )
					{
						if ( containerCount > 0 )
						{
							// Unlike the 2025 rules, the count is turned into emptyings per
							// container and compared with unscaled thresholds.
							perContainer = emptyingCount / (__Float)containerCount;
						}
						else
						{
							perContainer = (__Float)0.00;
						}
						i = (int)XSharp.RT.Functions.ALen(thresholds);
						while (i >= 1)
						{
							// Same downward scan as in 2025 but on the per-container average. With
							// 2 containers and 80 emptyings the average is 40: 40<100 gives 0,
							// then 40<50 gives 5×2=10.
							if ( perContainer < (__Float)thresholds[i - 1] )
							{
								discount = (__Float)(discounts[i - 1] * (__Usual)containerCount);
							}
							else
							{
								break;
							}
							i = i - 1;
						}

						i = 0;
						// Each 20 step above 100 per container adds 3 per container. With 2
						// containers and 250 emptyings the average is 125, giving 6 and then 12
						// before stopping at 140.
						while (perContainer > (__Float)(XSharp.RT.Functions.ATail(thresholds) + (__Usual)(step * (__Float)i)))
						{
							surcharge = stepFee * (__Float)(i + 1) * (__Float)containerCount;
							i = i + 1;
						}
					}
					tax = (__Float)Utilities.Functions.EuroOdsekni(fee - discount + surcharge);
				}
				else
				{
					if ( XSharp.Core.Functions.Left(kind, 1) == "b" )
					{
						// Kind b still counts as one container, but here it does get the threshold
						// discount as well as the surcharge.
						containerCount = 1;
						if ( days == daysInYear )
						{
							fee = baseRate * (__Float)containerCount;
						}
						else
						{
							fee = baseRate / (__Float)daysInYear * (__Float)days * (__Float)containerCount;
						}
						if ( emptyingCount > (__Float)0.00 )
						{
							if ( containerCount > 0 )
							{
								perContainer = emptyingCount / (__Float)containerCount;
							}
							else
							{
								perContainer = (__Float)0.00;
							}
							i = (int)XSharp.RT.Functions.ALen(thresholds);
							while (i >= 1)
							{
								if ( perContainer < (__Float)thresholds[i - 1] )
								{
									discount = (__Float)(discounts[i - 1] * (__Usual)containerCount);
								}
								else
								{
									break;
								}
								i = i - 1;
							}
							i = 0;
							while (perContainer > (__Float)(XSharp.RT.Functions.ATail(thresholds) + (__Usual)(step * (__Float)i)))
							{
								surcharge = stepFee * (__Float)(i + 1) * (__Float)containerCount;
								i = i + 1;
							}
						}
						tax = (__Float)Utilities.Functions.EuroOdsekni(fee - discount + surcharge);
					}
					else
					{
						if ( XSharp.Core.Functions.Left(kind, 1) == "c" )
						{
							// The kind c fee multiplies the base rate by size, seats and bin
							// count. It is not prorated by days.
							fee = baseRate * (__Float)quantity * (__Float)seats * (__Float)binCount;
							sizeIndex = (int)XSharp.RT.Functions.AScan(sizes, (__Usual)quantity);
							if ( emptyingCount > (__Float)0.00 && sizeIndex > 0 )
							{
								if ( binCount > 0 )
								{
									// The size limit applies to the average emptyings per bin, and
									// each step costs the step fee times the bin count.
									perContainer = emptyingCount / (__Float)binCount;
								}
								else
								{
									perContainer = (__Float)0.00;
								}
								i = 0;
								while (perContainer > (__Float)(sizeLimits[sizeIndex - 1] + (__Usual)(step * (__Float)i)))
								{
									surcharge = stepFee * (__Float)(i + 1) * (__Float)binCount;
									i = i + 1;
								}
							}
							// This total is rounded to two decimals with Round, not passed through
							// EuroOdsekni like the other kinds.
							tax = (__Float)XSharp.RT.Functions.Round((__Usual)(fee + surcharge), 2);
						}
						else
						{
							discount = (__Float)0.00;
							surcharge = (__Float)0.00;
							fee = (__Float)0.00;
							tax = (__Float)0.00;
							Utilities.Functions.OZT("Chyba", "Neznámy druh " + kind);
						}
					}
				}
			}
			if ( relief != (__Float)0.00 )
			{
				if ( XSharp.RT.Functions.Abs((__Usual)relief) > XSharp.RT.Functions.Abs((__Usual)tax) )
				{
					Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
					relief = (__Float)0.00;
				}
				else
				{
					tax = tax - relief;
				}
			}
			// Same settlement difference as in the 2025 method, taken after the relief.
			increasedTax = tax - settledTax;
			if ( XSharp.RT.Functions.IsNil(bezZapisu) )
			{
				((VO.Control)(this.oDCpocet)).Value = (__Usual)days;
				((VO.Control)(this.oDCPocetNadob)).Value = (__Usual)containerCount;
				((VO.Control)(this.oDCpoc_nadob)).Value = (__Usual)binCount;
				((VO.Control)(this.oDCtyp_odpad)).Value = (__Usual)wasteType;
				((VO.Control)(this.Rate)).Value = (__Usual)baseRate;
				((VO.Control)(this.Quantity)).Value = (__Usual)quantity;
				((VO.Control)(this.oDCPocetNadob)).Value = (__Usual)containerCount;
				((VO.Control)(this.oDCpoplatok)).Value = (__Usual)fee;
				((VO.Control)(this.oDCpoplatok1)).Value = (__Usual)discount;
				((VO.Control)(this.oDCpoplatok2)).Value = (__Usual)surcharge;
				((VO.Control)(this.oDCstolicky)).Value = (__Usual)seats;
				((VO.Control)(this.oDCulava)).Value = (__Usual)relief;
				((VO.Control)(this.IncreasedTax)).Value = Utilities.Functions.EuroOdsekni(increasedTax);
				((VO.Control)(this.SettledTax)).Value = (__Usual)settledTax;
				((VO.Control)(this.TaxAmount)).Value = Utilities.Functions.EuroOdsekni(tax);
				((VO.Control)(this.oDCpocet25)).Value = Utilities.Functions.EuroOdsekni(emptyingCount);
				return ((VO.Control)(this.TaxAmount)).Value;
			}
			// Returned only when a first argument was passed, so no control is changed.
			return Utilities.Functions.EuroOdsekni(tax);
		}
	}
