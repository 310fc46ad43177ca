/*
 * Fills global lookup arrays from SQL code tables, loads a coefficient code before opening fee
 * windows, and inserts a new payer row for the accommodation or waste fee. Each lookup method
 * resets its global arrays, runs a SQLSelect over oSpojenie1, copies one or two fields per row
 * until EoF and closes the select; when ShowSelError_xide reports false, those arrays stay empty.
 * Each insert method builds one positional INSERT into G_FORMAT[0] keyed by a fresh timestamp,
 * runs it with StmtExec and journals it with P_Zurnal only on success. Text taken from globals is
 * quoted through SqlEscape.
 */
#pragma warning disable 1591

using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnComboPopis(params __Usual[] x)
	{
		// Both arrays are rebuilt side by side, so index i of G_CIS_ROZNE and of G_FLIMIT comes
		// from the same row; a failed select leaves both empty.
		Global.Functions.G_CIS_ROZNE = new __Array(new __Usual[0]);
		Global.Functions.G_FLIMIT = new __Array(new __Usual[0]);
		// Year 2011 reads the bare SpravPop_cisel table, and any other G_ROK is appended, so
		// "2012" reads SpravPop_cisel2012. Rows are limited to the escaped G_KSYMBOL and sorted by
		// popis.
		SQLSelect oSelect = new SQLSelect("select * from SpravPop_cisel" +
			(__StringEquals(Global.Functions.G_ROK, "2011") ? "" : Global.Functions.G_ROK) + " where ks='" +
			SqlEscape(Global.Functions.G_KSYMBOL) + "' order by popis",
			Global.Functions.oSpojenie1);
		oSelect.Execute();
		if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSelect))
		{
			// Failure returns NIL while success returns this, so a caller can tell the two apart.
			return __Usual._NIL;
		}
		while (!(bool)oSelect.EoF)
		{
			AAdd(Global.Functions.G_CIS_ROZNE, oSelect.FIELDGET(FieldSymbols._popis));
			AAdd(Global.Functions.G_FLIMIT, oSelect.FIELDGET(FieldSymbols._poplatok));
			oSelect.Skip();
		}
		oSelect.Close();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnG_Zmluvy(params __Usual[] x)
	{
		__Usual cq;
		Global.Functions.G_ZMLUVY = new __Array(new __Usual[0]);
		Global.Functions.G_CIS_ROZNE = new __Array(new __Usual[0]);
		// Both tables take the suffix G_INDKS[0]. The second query runs even when the first fails,
		// and the method returns NIL either way.
		cq = (__Usual)"select * from ciszml" + Global.Functions.G_INDKS[0];
		SQLSelect oSelect = new SQLSelect(cq, Global.Functions.oSpojenie1);
		oSelect.Execute();
		if ((bool)Utilities.Functions.ShowSelError_xide(false, false, oSelect))
		{
			while (!(bool)oSelect.EoF)
			{
				AAdd(Global.Functions.G_ZMLUVY, oSelect.FIELDGET(FieldSymbols._popis));
				oSelect.Skip();
			}
			oSelect.Close();
		}
		cq = (__Usual)"select * from cispredmet" + Global.Functions.G_INDKS[0];
		oSelect = new SQLSelect(cq, Global.Functions.oSpojenie1);
		oSelect.Execute();
		if ((bool)Utilities.Functions.ShowSelError_xide(false, false, oSelect))
		{
			while (!(bool)oSelect.EoF)
			{
				AAdd(Global.Functions.G_CIS_ROZNE, oSelect.FIELDGET(FieldSymbols._popis));
				oSelect.Skip();
			}
			oSelect.Close();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ShowDogWindow(params __Usual[] x)
	{
		// NaplnKoef runs with the code before the window is opened.
		NaplnKoef("PES");
		return PesOkno();
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ShowCarsNotVat(params __Usual[] x)
	{
		NaplnKoef("AUV");
		return W_AutNevyh();
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual W_AutPred(params __Usual[] x)
	{
		// Only a G_VERSION equal to Rohožník loads HRO; every other version loads AUZ.
		if (__StringEquals(Global.Functions.G_VERSION, "Rohožník"))
		{
			NaplnKoef("HRO");
		}
		else
		{
			NaplnKoef("AUZ");
		}
		return W_Autpred2013();
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual W_Reklama(params __Usual[] x)
	{
		// G_CISPOPIS is emptied first, so a failed select leaves no stale descriptions behind.
		Global.Functions.G_CISPOPIS = new __Array(new __Usual[0]);
		string cq = "select * from cisrekl";
		SQLSelect oSelect = new SQLSelect(cq, Global.Functions.oSpojenie1);
		oSelect.Execute();
		if ((bool)Utilities.Functions.ShowSelError_xide(false, false, oSelect))
		{
			while (!(bool)oSelect.EoF)
			{
				AAdd(Global.Functions.G_CISPOPIS, oSelect.FIELDGET(FieldSymbols._popis));
				oSelect.Skip();
			}
			oSelect.Close();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "maxrodcis1" })]
	public virtual __Usual InsUbytCytatia(params __Usual[] x)
	{
		// maxrodcis1 acts as a by-reference Clipper argument: it is read from x[0], and the
		// finally block writes its final value back, so a NIL passed in comes back as 0.
		int argCount = x != null ? x.Length : 0;
		__Usual maxrodcis1 = argCount >= 1 ? x[0] : __Usual._NIL;
		try
		{
			string cpriesl2;
			__Usual cpriesl = Utilities.Functions.ZistiTimeStamp();
			if (IsNil(maxrodcis1))
			{
				maxrodcis1 = 0;
			}
			// The timestamp is both the row's key and the return value; an empty one ends the call
			// with "" and no insert.
			if (Len(cpriesl) == 0)
			{
				return "";
			}
			// The VALUES list is positional, so its order and count must match the columns of the
			// G_FORMAT[0] table. Numbers go in unquoted, and text goes through SqlEscape.
			cpriesl2 = (string)((__Usual)"insert into " + Global.Functions.G_FORMAT[0] + " Values (");
			cpriesl2 = cpriesl2 + "'" + (string)cpriesl + "',";
			// A G_RODCIS of 42 gives Str(42,5) = "   42", which is trimmed to 42.
			cpriesl2 = cpriesl2 + AllTrim(Str(Global.Functions.G_RODCIS, 5)) + ",";
			cpriesl2 += "' ',";
			cpriesl2 += "'" + SqlEscape(Global.Functions.G_KSYMBOL) + "',";
			cpriesl2 += "'" + SqlEscape(Global.Functions.G_PRAV) + "',";
			cpriesl2 += "0,0,0,' ',' ',0,' ',";
			cpriesl2 += "'" + SqlEscape(Global.Functions.A_ROK) + "',";
			cpriesl2 += "'" + SqlEscape(AllTrim(Global.Functions.G_PRIEZV)) + "'";
			cpriesl2 += ",' ',' ',' '";
			cpriesl2 += "," + AllTrim(Str(maxrodcis1));
			cpriesl2 += ",0,' ',' ',0,0,0,0,0,0";
			cpriesl2 += ",' ',' ',0,0,0,0,'.F.')";
			bool lnValf = (bool)StmtExec(cpriesl2);
			// A failed statement returns "" and writes no journal entry.
			if (!lnValf)
			{
				return "";
			}
			// Only a stored row is journalled, under ubytkap, and its timestamp is returned.
			P_Zurnal(cpriesl, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "ubytkap", 0);
			return cpriesl;
		}
		finally
		{
			if (argCount >= 1)
			{
				x[0] = maxrodcis1;
			}
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual W_UbytCytatia(params __Usual[] x)
	{
		// the payer's rows of the accommodation fee, selected as UBYTKAP selects them (its opener without a window gives the select)
		var oOkno = new W_UbytCytatia(this);
		Z04_Pribevex.Functions.OtvorFormat("UBYTKAP", a => { a[2] = false; return oOkno.Use(Accommodation.Functions.F_OpenPoplatokOkno(a)); });
		// The window is shown as a browse view and sized by G_POPL_SIZE.
		oOkno.ViewAs(new __Symbol("BROWSEVIEW"));
		oOkno.Size = Global.Functions.G_POPL_SIZE;
		return oOkno;
	}

	[ClipperCallingConvention(new string[] { "maxrodcis1" })]
	public virtual __Usual InsOdpadyCytatia(params __Usual[] x)
	{
		int argCount = x != null ? x.Length : 0;
		__Usual maxrodcis1 = argCount >= 1 ? x[0] : __Usual._NIL;
		try
		{
			string cpriesl2;
			__Usual cpriesl = Utilities.Functions.ZistiTimeStamp();
			if (IsNil(maxrodcis1))
			{
				maxrodcis1 = 0;
			}
			// As in InsUbytCytatia, an empty timestamp aborts before the insert.
			if (Len(cpriesl) == 0)
			{
				return "";
			}
			cpriesl2 = (string)((__Usual)"insert into " + Global.Functions.G_FORMAT[0] + " Values (");
			cpriesl2 = cpriesl2 + "'" + (string)cpriesl + "',";
			// The row has the same shape as in InsUbytCytatia, but maxrodcis1 comes sixth, G_ULICA
			// is added and the journal tag is odpady.
			cpriesl2 = cpriesl2 + AllTrim(Str(Global.Functions.G_RODCIS, 5)) + ",' ',";
			cpriesl2 += "'" + SqlEscape(Global.Functions.G_KSYMBOL) + "',";
			cpriesl2 += "'" + SqlEscape(Global.Functions.G_PRAV) + "',";
			cpriesl2 += AllTrim(Str(maxrodcis1)) + ",'" + SqlEscape(Global.Functions.A_ROK) + "',";
			cpriesl2 += "'" + SqlEscape(Global.Functions.G_ULICA) + "',0,' ',0,";
			cpriesl2 += "0,0,0,0,0,0,0,";
			cpriesl2 += "'" + SqlEscape(AllTrim(Global.Functions.G_PRIEZV)) + "'";
			cpriesl2 += ",' ',' ',0,0,' ',' ',0,0,' ',0,0,0";
			cpriesl2 += ",' ','.F.',0,0,0,0)";
			bool lnValf = (bool)StmtExec(cpriesl2);
			if (!lnValf)
			{
				return "";
			}
			P_Zurnal(cpriesl, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "odpady", 0);
			return cpriesl;
		}
		finally
		{
			if (argCount >= 1)
			{
				x[0] = maxrodcis1;
			}
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual W_OdpadyCytatia(params __Usual[] x)
	{
		// the payer's rows of the waste fee with the SMK rates, as the other waste windows open
		return OtvorPoplatok("W_OdpadyCytatia", "odpady", "SMK");
	}

	private static string SqlEscape(string value)
	{
		// Doubles each single quote so the text stays inside its SQL literal: a'b becomes a''b,
		// and null gives an empty string.
		return value == null ? "" : value.Replace("'", "''");
	}
}

/// <summary>The accommodation window of Cytatia: W_Ubyt over G_FORMAT[0] (its insert InsUbytCytatia fills more columns, W_Ubyt reads its own by name).</summary>
public class W_UbytCytatia : W_Ubyt
{
	/// <summary>
	/// Passes its four named arguments unchanged to W_Ubyt.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_UbytCytatia(params __Usual[] x) : base(x) { }
}

/// <summary>The waste window of Cytatia: the common odpady row and SMK rates of W_OdpadyDratadex.</summary>
public class W_OdpadyCytatia : W_OdpadyDratadex
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyCytatia(params __Usual[] x) : base(x) { }
}
