/*
 * Checks an entered payment against the fee records of one payer and returns 999 to accept it or
 * -1 to reject it. The check runs in two stages. First, the payer's rows are read without an
 * order-number filter; a single row whose order number and amount both match is accepted at once.
 * Otherwise the rows are read again, filtered by the entered order number, and the amounts are
 * compared at two decimals. On every path the rebuilt description is written back into the
 * caller's thirteenth argument.
 */
using System.Collections.Generic;
using XSharp;
using VO;

namespace KontrUhrady
{
	public static partial class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "p_zmena", "lpopis", "lpopis1", "lformat", "ldruh", "lkspopl", "lskratka", "pPopisNedoplatku", "rok" })]
		public static __Usual xxxKontrUhrady34789(params __Usual[] __params)
		{
			// A null argument array counts as zero arguments, so every parameter below falls back
			// to NIL.
			int nParams = __params == null ? 0 : __params.Length;
			__Usual p_vs = nParams > 0 ? __params[0] : __Usual._NIL;
			__Usual p_vs1 = nParams > 1 ? __params[1] : __Usual._NIL;
			__Usual p_druh = nParams > 2 ? __params[2] : __Usual._NIL;
			__Usual p_ksuct = nParams > 3 ? __params[3] : __Usual._NIL;
			__Usual p_suma = nParams > 4 ? __params[4] : __Usual._NIL;
			__Usual p_zmena = nParams > 5 ? __params[5] : __Usual._NIL;
			__Usual lpopis = nParams > 6 ? __params[6] : __Usual._NIL;
			__Usual lpopis1 = nParams > 7 ? __params[7] : __Usual._NIL;
			__Usual lformat = nParams > 8 ? __params[8] : __Usual._NIL;
			__Usual ldruh = nParams > 9 ? __params[9] : __Usual._NIL;
			__Usual lkspopl = nParams > 10 ? __params[10] : __Usual._NIL;
			__Usual lskratka = nParams > 11 ? __params[11] : __Usual._NIL;
			__Usual pPopisNedoplatku = nParams > 12 ? __params[12] : __Usual._NIL;
			string cOZ = "";
			string npc = "";
			string c_popis = "";
			string v_popis = "";
			__Float nUrok = default(__Float);
			__Float nUrokPC = default(__Float);
			SQLSelect sqlSUC;
			try
			{
				// First stage: this query matches only the payer and the fee code, so it can
				// return several rows, one per order number.
				sqlSUC = RunPaymentQuery(ldruh, p_vs, lkspopl, false, p_vs1);
				// A non-null Status means the query failed; the error object shows its own message
				// through a late-bound call.
				if (sqlSUC.Status != null)
				{
					XSharp.RT.Functions.__InternalSend(new __Usual((object)sqlSUC.ErrInfo), "ShowErrorMsg", new __Usual[0]);
					sqlSUC = null;
					return -1;
				}
				// BoF and EoF are both true only when the result set has no rows.
				if ((bool)sqlSUC.BoF && (bool)sqlSUC.EoF)
				{
					sqlSUC.Close();
					cOZ = JoinText("Úhrada ", lpopis1, " ( druh=", p_druh, " )", "\r\n", "\r\n");
					cOZ = JoinText(cOZ, "Poplatník ", p_vs, " nemá žiaden záznam v tabuľke ", lpopis, "\r\n", "\r\n");
					cOZ = cOZ + "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
					OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", cOZ);
					return -1;
				}
				// A fast decision is made only when the payer has exactly one row; with more rows,
				// control goes on to the second query.
				if (sqlSUC.RecCount == 1)
				{
					// p_zmena chooses which amount is checked: the prescribed amount when it is
					// true, the remaining balance when it is false.
					if ((bool)p_zmena)
					{
						nUrok = PrescribedAmount(sqlSUC, p_druh);
					}
					else
					{
						nUrok = RemainingAmount(sqlSUC, p_druh);
					}
					ReadDescriptions(sqlSUC, p_druh, ref c_popis, ref v_popis);
					// The returned description replaces pPopisNedoplatku, and the finally block
					// copies it back to the caller.
					pPopisNedoplatku = SpecUpravaPopisu(p_druh, lformat, c_popis, lskratka, v_popis, p_zmena);

					// The order number is turned into trimmed text, for example 3 becomes "3", so
					// it can be compared with the entered p_vs1.
					npc = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sqlSUC.FIELDGET(ColumnSymbols._rodcis1)));
					sqlSUC.Close();
					if (__Usual.__InexactEquals(npc, p_vs1) && __Usual.__InexactEquals(nUrok, p_suma))
					{
						return 999;
					}
					if (__Usual.__InexactNotEquals(npc, p_vs1) && __Usual.__InexactEquals(nUrok, p_suma))
					{
						cOZ = JoinText("Poplatník ", p_vs, " má v tabuľke ", lpopis, " jeden záznam ",
							(bool)p_zmena ? "s predpisom" : "so zvyškom", " rovným zadanej sume ",
							XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_suma, 15, 2)), "\r\n");
						cOZ = JoinText(cOZ, ", ale jeho poradové číslo PC=" + npc + " sa nezhoduje so zadaným PC=", p_vs1, ".", "\r\n", "\r\n");
						cOZ = cOZ + "Je nutné opraviť PC alebo zadať prázdny druh platby.";
						OZT1("Oprav PC alebo zadaj prázdny druh platby", cOZ);
						return -1;
					}
					// A matching order number with a different amount is only a warning, so the
					// user may still accept the payment.
					if (__Usual.__InexactEquals(npc, p_vs1) && __Usual.__InexactNotEquals(nUrok, p_suma))
					{
						cOZ = JoinText("Poplatník ", p_vs, " má v tabuľke ", lpopis, " jeden záznam", "\r\n");
						cOZ = JoinText(cOZ, "s poradovým číslom PC=" + npc + " zhodným so zadaným PC=", p_vs1, "\r\n");
						cOZ = cOZ + " ale jeho " + ((bool)p_zmena ? "predpis " : "zvyšok ")
							+ XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nUrok, 15, 2))
							+ " sa nezhoduje so zadanou sumou "
							+ XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_suma, 15, 2)) + "\r\n\r\n";
						cOZ = JoinText(cOZ, " Yes - záznam sa zapíše s druhom platby ", p_druh, "\r\n");
						cOZ = cOZ + " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
						if (!OznamOtazka("Chceš naozaj zapísať túto sumu ?", cOZ))
						{
							return -1;
						}
						return 999;
					}
				}
				// Reached when there are several rows, or when one row matches neither the order
				// number nor the amount.
				sqlSUC.Close();

				// Second stage: the same query, filtered by the entered order number.
				sqlSUC = RunPaymentQuery(ldruh, p_vs, lkspopl, true, p_vs1);
				if (sqlSUC.Status != null)
				{
					XSharp.RT.Functions.__InternalSend(new __Usual((object)sqlSUC.ErrInfo), "ShowErrorMsg", new __Usual[0]);
					sqlSUC = null;
					return -1;
				}
				if ((bool)sqlSUC.BoF && (bool)sqlSUC.EoF)
				{
					sqlSUC.Close();
					cOZ = JoinText("Úhrada ", lpopis1, " ( druh=", p_druh, " )", "\r\n", "\r\n");
					cOZ = JoinText(cOZ, "Poplatník ", p_vs, " nemá záznam PC=", p_vs1, " v tabuľke ", lpopis, "\r\n", "\r\n");
					cOZ = cOZ + "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
					OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", cOZ);
					return -1;
				}

				// The description is rebuilt from the filtered row, because the first stage may
				// have skipped it or read a different row.
				ReadDescriptions(sqlSUC, p_druh, ref c_popis, ref v_popis);
				pPopisNedoplatku = SpecUpravaPopisu(p_druh, lformat, c_popis, lskratka, v_popis, p_zmena);

				cOZ = JoinText("Úhrada ", lpopis1, " ( druh=", p_druh, " )", "\r\n", "\r\n");
				if ((bool)p_zmena)
				{
					nUrokPC = PrescribedAmount(sqlSUC, p_druh);
					sqlSUC.Close();
					// The amounts are compared as 15-wide, 2-decimal strings, so 10.004 and 10.00
					// both format as "10.00" and count as equal.
					if (XSharp.RT.Functions.Str(nUrokPC, 15, 2) != XSharp.RT.Functions.Str(p_suma, 15, 2))
					{
						cOZ = JoinText(cOZ, "Poplatník ", p_vs, " nemá záznam PC=", p_vs1, " v tabuľke ", lpopis, " v poplatku ", lformat);
						cOZ = cOZ + " s predpisom rovnajúcim sa zadanej sume "
							+ XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_suma, 15, 2)) + "\r\n\r\n";
						cOZ = JoinText(cOZ, " Yes - záznam sa zapíše s druhom platby ", p_druh, "\r\n");
						cOZ = cOZ + " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
						if (!OznamOtazka("Chceš naozaj zapísať túto sumu ?", cOZ))
						{
							return -1;
						}
					}
					return 999;
				}

				// For fee kind "3" with a zero prescribed amount and an account starting "379",
				// the remaining-balance check is skipped and the payment is accepted.
				if (__Usual.__InexactEquals(p_druh, "3")
					&& __Usual.__InexactEquals(sqlSUC.FIELDGET(ColumnSymbols._dovpredpis), 0)
					&& XSharp.Core.Functions.Left((string)p_ksuct, 3) == "379")
				{
					sqlSUC.Close();
				}
				else
				{
					nUrokPC = RemainingAmount(sqlSUC, p_druh);
					sqlSUC.Close();
					if (XSharp.RT.Functions.Str(nUrokPC, 15, 2) != XSharp.RT.Functions.Str(p_suma, 15, 2))
					{
						cOZ = JoinText(cOZ, "Poplatník ", p_vs, " nemá záznam PC=", p_vs1, " v tabuľke ", lpopis, " v poplatku ", lformat);
						cOZ = cOZ + " so zvyškom rovnajúcim sa zadanej sume "
							+ XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_suma, 15, 2)) + "\r\n\r\n";
						cOZ = JoinText(cOZ, " Yes - záznam sa zapíše s druhom platby ", p_druh, "\r\n");
						cOZ = cOZ + " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
						if (!OznamOtazka("Chceš naozaj zapísať túto sumu ?", cOZ))
						{
							return -1;
						}
					}
				}
				return 999;
			}
			finally
			{
				// The description is copied back only when the caller passed at least 13
				// arguments; the write runs on every return path, including the rejections.
				if (nParams >= 13)
				{
					__params[12] = pPopisNedoplatku;
				}
			}
		}

		/// <summary>
		/// Builds a parameterized select on the table named in ldruh, executes it, and returns it
		/// open; the caller must check Status and close it.
		/// </summary>
		private static SQLSelect RunPaymentQuery(__Usual ldruh, __Usual p_vs, __Usual lkspopl, bool byOrderNumber, __Usual p_vs1)
		{
			List<__Usual> queryArgs = new List<__Usual>();
			// The table name is joined into the SQL text; only the values are bound as parameters.
			string cSQLString = (string)((__Usual)"select * from " + ldruh + (__Usual)" where ");
			// The a_rok filter is added only for DbYear "2011" and later. It carries its own
			// trailing " and", so the year filter must stay ahead of the other conditions.
			if (string.CompareOrdinal(DbYear, "2011") >= 0)
			{
				cSQLString = cSQLString + "a_rok=? and ";
				queryArgs.Add(DbYear);
			}
			// Arguments are added in the same order as their placeholders, because binding is by
			// position.
			cSQLString = cSQLString + "rodcis=? and ks=?";
			queryArgs.Add(p_vs);
			queryArgs.Add(lkspopl);
			if (byOrderNumber)
			{
				cSQLString = cSQLString + " and rodcis1=?";
				queryArgs.Add(p_vs1);
			}
			SQLSelect sqlSUC = new SQLSelect(SQLO(cSQLString), new __Usual(spojenie1));
			sqlSUC.Execute(queryArgs.ToArray());
			return sqlSUC;
		}

		/// <summary>
		/// Picks the prescribed-amount column for the fee kind. For kind "4", the column depends on
		/// the year: from 2013 it reads sumapen, for earlier years urokcelkom. An unlisted kind
		/// yields the default zero amount.
		/// </summary>
		private static __Float PrescribedAmount(SQLSelect sqlSUC, __Usual p_druh)
		{
			if (__Usual.__InexactEquals(p_druh, "4"))
			{
				if (XSharp.RT.Functions.Val(DbYear) >= 2013)
				{
					return (__Float)sqlSUC.FIELDGET(ColumnSymbols._sumapen);
				}
				return (__Float)sqlSUC.FIELDGET(ColumnSymbols._urokcelkom);
			}
			if (__Usual.__InexactEquals(p_druh, "7"))
			{
				return (__Float)sqlSUC.FIELDGET(ColumnSymbols._sumapen);
			}
			if (__Usual.__InexactEquals(p_druh, "8"))
			{
				return (__Float)sqlSUC.FIELDGET(ColumnSymbols._pokuta);
			}
			if (__Usual.__InexactEquals(p_druh, "9"))
			{
				return (__Float)sqlSUC.FIELDGET(ColumnSymbols._nedopl);
			}
			if (__Usual.__InexactEquals(p_druh, "3"))
			{
				return (__Float)sqlSUC.FIELDGET(ColumnSymbols._dovpredpis);
			}
			return default(__Float);
		}

		/// <summary>
		/// Returns the remaining balance: urokzvysok for kind "4" before 2013, and zvysok in every
		/// other case.
		/// </summary>
		private static __Float RemainingAmount(SQLSelect sqlSUC, __Usual p_druh)
		{
			if (__Usual.__InexactEquals(p_druh, "4"))
			{
				if (XSharp.RT.Functions.Val(DbYear) >= 2013)
				{
					return (__Float)sqlSUC.FIELDGET(ColumnSymbols._zvysok);
				}
				return (__Float)sqlSUC.FIELDGET(ColumnSymbols._urokzvysok);
			}
			return (__Float)sqlSUC.FIELDGET(ColumnSymbols._zvysok);
		}

		/// <summary>
		/// Fills the descriptions only for kinds "9" and "3"; for other kinds, the caller's values
		/// stay as they were. NIL fields become empty strings, and only popis is trimmed.
		/// </summary>
		private static void ReadDescriptions(SQLSelect sqlSUC, __Usual p_druh, ref string c_popis, ref string v_popis)
		{
			if (__Usual.__InexactEquals(p_druh, "9") || __Usual.__InexactEquals(p_druh, "3"))
			{
				if (!sqlSUC.FIELDGET(ColumnSymbols._rok).IsNil)
				{
					c_popis = (string)sqlSUC.FIELDGET(ColumnSymbols._rok);
				}
				else
				{
					c_popis = "";
				}
				if (!sqlSUC.FIELDGET(ColumnSymbols._popis).IsNil)
				{
					v_popis = XSharp.Core.Functions.AllTrim((string)sqlSUC.FIELDGET(ColumnSymbols._popis));
				}
				else
				{
					v_popis = "";
				}
			}
		}

		/// <summary>
		/// Joins the parts with the runtime's usual-typed +, starting from the first part, so at
		/// least one part must be passed; the result is cast to string at the end.
		/// </summary>
		private static string JoinText(params __Usual[] parts)
		{
			__Usual result = parts[0];
			for (int i = 1; i < parts.Length; i++)
			{
				result = result + parts[i];
			}
			return (string)result;
		}
	}
}
