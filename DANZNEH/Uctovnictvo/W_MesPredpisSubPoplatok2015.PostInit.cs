/*
 * Sets up a data window and fills its per-month difference fields. PostInit calls
 * PridajColumnListView, then CreatePrenosDoUctovnictva, then NastavRozdiel. NastavRozdiel sets the
 * owner's SumaRozdiel total, then works out a difference for each month from PrenosDoUctovnictva
 * and updates only the months whose value changed. NaplnP_KS_Pre_DEF_TXT reads cispopl rows for
 * G_ROK into the parallel P_A_ arrays, and EscapeSqlText doubles quotes in its string arguments
 * before they are put into the SQL.
 */
using System;

public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow
{
	public virtual XSharp.__Usual NaplnP_KS_Pre_DEF_TXT(params XSharp.__Usual[] args)
	{
		// A null or short args array is allowed, and any missing argument becomes NIL.
		int argCount = args == null ? 0 : args.Length;
		XSharp.__Usual pdef_txt = argCount < 1 ? XSharp.__Usual._NIL : args[0];
		XSharp.__Usual pkspopl = argCount < 2 ? XSharp.__Usual._NIL : args[1];
		VO.SQLSelect oSel;
		string cSQL = "";

		cSQL = "select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.cispopl where rok='" + Global.Functions.G_ROK + "'";
		cSQL = (string)((XSharp.__Usual)cSQL + ((XSharp.__Usual)" and kspopl='" + EscapeSqlText(pkspopl) + (XSharp.__Usual)"'"));
		// ks must equal pdef_txt joined to pkspopl, so "A" and "12" give ks='A12'. Both values are
		// escaped first, and non-string values are joined through __Usual addition.
		cSQL = (string)((XSharp.__Usual)cSQL + ((XSharp.__Usual)" and ks='" + EscapeSqlText(pdef_txt) + EscapeSqlText(pkspopl) + (XSharp.__Usual)"'"));
		cSQL += " order by kspopl";
		oSel = new VO.SQLSelect((XSharp.__Usual)cSQL, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSel)))
		{
			return XSharp.__Usual._NIL;
		}
		// An empty result closes the select and returns without adding anything to the arrays.
		if ((bool)oSel.EoF)
		{
			oSel.Close();
			return XSharp.__Usual._NIL;
		}

		// Each row adds one element to every P_A_ array, so position n in all of them belongs to
		// the same row. The arrays are never cleared here, so calling this again adds rows after
		// the ones already there.
		while (!(bool)oSel.EoF)
		{
			XSharp.RT.Functions.AAdd(P_A_KS, XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(new XSharp.__Symbol("ks"))));
			XSharp.RT.Functions.AAdd(P_A_KSPOPL, XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(new XSharp.__Symbol("kspopl"))));
			XSharp.RT.Functions.AAdd(P_A_POPIS, XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(new XSharp.__Symbol("popis"))));
			XSharp.RT.Functions.AAdd(P_A_UDAL, oSel.FIELDGET(new XSharp.__Symbol("p_udal")));
			XSharp.RT.Functions.AAdd(P_A_UMD, oSel.FIELDGET(new XSharp.__Symbol("p_umd")));
			// P_A_HSDAL gets one space for each row so it stays the same length as the other
			// arrays.
			XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
			XSharp.RT.Functions.AAdd(P_A_EK, oSel.FIELDGET(new XSharp.__Symbol("pol")));
			XSharp.RT.Functions.AAdd(P_A_ZDROJ, oSel.FIELDGET(new XSharp.__Symbol("zdroj")));
			XSharp.RT.Functions.AAdd(P_A_PROG, oSel.FIELDGET(new XSharp.__Symbol("prog")));
			XSharp.RT.Functions.AAdd(P_A_HS, oSel.FIELDGET(new XSharp.__Symbol("hsro")));
			XSharp.RT.Functions.AAdd(P_A_ANA, oSel.FIELDGET(new XSharp.__Symbol("ana")));
			oSel.Skip();
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// Doubles every apostrophe, so "ab'c" becomes "ab''c" and cannot close the SQL literal. Values
	/// that are not strings are returned unchanged.
	/// </summary>
	private static XSharp.__Usual EscapeSqlText(XSharp.__Usual value)
	{
		if (XSharp.RT.Functions.IsString(value))
		{
			return (XSharp.__Usual)((string)value).Replace("'", "''");
		}
		return value;
	}

	public virtual XSharp.__Usual NastavRozdiel(params XSharp.__Usual[] args)
	{
		// The owner's fields are read and written by name at run time, and SumaRozdiel becomes
		// sumadan minus sumauct.
		XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(Owner), "SumaRozdiel", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Owner), "sumadan") - XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Owner), "sumauct"));

		for (int i = 1; i <= 12; i++)
		{
			// mesiac is compared as text. Str pads the number, so AllTrim is needed to get "1"
			// through "12".
			XSharp.__Float sumaDan = (XSharp.__Float)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(suma) as sumadan", "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "'");
			XSharp.__Float sumaUct = (XSharp.__Float)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct) as sumauct", "mesiac='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)) + "'");
			XSharp.__Float rozdiel = sumaDan - sumaUct;

			// A month is skipped when its new difference loosely equals the value already stored
			// for it. For example, if jan_rozdiel is 0 and January sums to 100 and 80, the
			// difference of 20 does not match, so that month is updated and shown.
			if (i == 1)
			{
				if (XSharp.__Usual.__InexactEquals(jan_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 2)
			{
				if (XSharp.__Usual.__InexactEquals(feb_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 3)
			{
				if (XSharp.__Usual.__InexactEquals(mar_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 4)
			{
				if (XSharp.__Usual.__InexactEquals(apr_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 5)
			{
				if (XSharp.__Usual.__InexactEquals(maj_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 6)
			{
				if (XSharp.__Usual.__InexactEquals(jun_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 7)
			{
				if (XSharp.__Usual.__InexactEquals(jul_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 8)
			{
				if (XSharp.__Usual.__InexactEquals(aug_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 9)
			{
				if (XSharp.__Usual.__InexactEquals(sep_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 10)
			{
				if (XSharp.__Usual.__InexactEquals(okt_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 11)
			{
				if (XSharp.__Usual.__InexactEquals(nov_rozdiel, rozdiel))
				{
					continue;
				}
			}
			else if (i == 12)
			{
				if (XSharp.__Usual.__InexactEquals(dec_rozdiel, rozdiel))
				{
					continue;
				}
			}

			// Runs before the field is stored, so this call only happens for months whose
			// difference changed.
			Uctovnictvo.Functions.UpdateWordPoplatok(i, rozdiel, "", "", "", true);

			if (i == 1)
			{
				jan_rozdiel = rozdiel;
				oDCjan_rozdiel.Show();
			}
			else if (i == 2)
			{
				feb_rozdiel = rozdiel;
				oDCfeb_rozdiel.Show();
			}
			else if (i == 3)
			{
				mar_rozdiel = rozdiel;
				oDCmar_rozdiel.Show();
			}
			else if (i == 4)
			{
				apr_rozdiel = rozdiel;
				oDCapr_rozdiel.Show();
			}
			else if (i == 5)
			{
				maj_rozdiel = rozdiel;
				oDCmaj_rozdiel.Show();
			}
			else if (i == 6)
			{
				jun_rozdiel = rozdiel;
				oDCjun_rozdiel.Show();
			}
			else if (i == 7)
			{
				jul_rozdiel = rozdiel;
				oDCjul_rozdiel.Show();
			}
			else if (i == 8)
			{
				aug_rozdiel = rozdiel;
				oDCaug_rozdiel.Show();
			}
			else if (i == 9)
			{
				sep_rozdiel = rozdiel;
				oDCsep_rozdiel.Show();
			}
			else if (i == 10)
			{
				okt_rozdiel = rozdiel;
				oDCokt_rozdiel.Show();
			}
			else if (i == 11)
			{
				nov_rozdiel = rozdiel;
				oDCnov_rozdiel.Show();
			}
			else if (i == 12)
			{
				dec_rozdiel = rozdiel;
				oDCdec_rozdiel.Show();
			}
		}
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// NastavRozdiel runs last, after CreatePrenosDoUctovnictva, because it sums data from
	/// PrenosDoUctovnictva.
	/// </summary>
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		PridajColumnListView();
		CreatePrenosDoUctovnictva();
		NastavRozdiel();

		return XSharp.__Usual._NIL;
	}
}
