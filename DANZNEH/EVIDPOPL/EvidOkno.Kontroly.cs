using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;

/// <summary>The checks of the register's menu: instalments against their totals and assessments, assessments against the tax.</summary>
public partial class EvidOkno
{
	/// <summary>Each row of cSql (rodcis[, pov_rodcis]) is a finding: x[0] (ind) becomes true, x[1] (buf) gets "cText VS/pov".</summary>
	protected virtual bool Nalez(__Usual[] x, string cSql, string cText)
	{
		var oSel = new SQLSelect(cSql, Glob.oSpojenie1);
		oSel.Execute();
		if (!(bool)Util.ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		for (; !oSel.EoF; oSel.Skip())
		{
			x[0] = true;
			x[1] = (string)x[1] + cText + RT.Str(oSel.FieldGet(1), 6) + (oSel.FCount > 1 ? "/" + Core.AllTrim(RT.Str(oSel.FieldGet(2))) : "") + "\r\n";
		}
		oSel.Close();
		return true;
	}

	private static string Splatky(string cPodm) => "select rodcis,pov_rodcis from splatky where " + Glob.G_RokPodmienka + " and " + Glob.G_KSPodmienka + " and rodcis in (" + Glob.EvidStmt + ")" + cPodm;

	/// <summary>Payers with a non-zero tax of the year and no instalments.</summary>
	public virtual __Usual KontrolaNeexSplatok(params __Usual[] x) => Nalez(x, "select rodcis from " + Glob.G_FORMAT[0] + " where p_dan<>0 and rodcis in (" + Glob.EvidStmt + ") and rodcis not in (select rodcis from splatky where " + Glob.G_RokPodmienka + " and " + Glob.G_KSPodmienka + ") group by rodcis", "Neexistujú splátky pre VS:");

	/// <summary>Instalment plans whose instalments do not add up to their total.</summary>
	public virtual __Usual KontrolaSplatokPo2013(params __Usual[] x) => Nalez(x, Splatky(" and suma<>spl1+spl2+spl3+spl4+spl5+spl6+spl7+spl8+spl9+spl10+spl11+spl12"), "Súčet splátok sa nerovná sume pre VS:");

	public virtual __Usual KontrolaSplatokPred2013(params __Usual[] x) => Nalez(x, Splatky(" and suma<>spl1+spl2+spl3+spl4"), "Súčet splátok sa nerovná sume pre VS:");

	/// <summary>For a fee: the plans that disagree with their total, and the payers of the fee table whose tax differs from the plan.</summary>
	public virtual __Usual KontrolaSplatokPoplatok(params __Usual[] x)
	{
		return (bool)KontrolaSplatokPo2013(x) && Nalez(x, Splatky(" and suma<>(select coalesce(sum(p_dan),0) from " + Glob.G_FORMAT[0] + " p where p.rodcis=splatky.rodcis)"), "Suma splátok sa nerovná dani pre VS:");
	}

	/// <summary>Payers whose tax (non-zero only when lNenulova) has no assessment document of the year.</summary>
	public virtual __Usual Kontrola_vymerov_neex(bool lNenulova)
	{
		var x = new __Usual[] { false, "" };
		Nalez(x, "select rodcis from " + Glob.G_FORMAT[0] + " where rodcis in (" + Glob.EvidStmt + ")" + (lNenulova ? " and p_dan<>0" : "")
			+ " and rodcis not in (select rodcis from doklady where " + Glob.G_RokPodmienka + " and ks='" + Glob.G_INDKS[0] + "') group by rodcis", "Neexistuje výmer pre VS:");
		return ZapisKontrolu(x, "Existencia výmeru");
	}

	/// <summary>Assessment documents (non-zero tax only when lNenulova) whose sum differs from the payer's tax.</summary>
	public virtual __Usual Kontrola_vymerov_rozdiel(bool lNenulova)
	{
		var x = new __Usual[] { false, "" };
		Nalez(x, "select rodcis,rodcis1 from doklady d where " + Glob.G_RokPodmienka + " and ks='" + Glob.G_INDKS[0] + "' and coalesce(druhpredpisu,'')='' and rodcis in (" + Glob.EvidStmt + ")"
			+ " and sumadokl<>(select coalesce(sum(p_dan),0) from " + Glob.G_FORMAT[0] + " p where p.rodcis=d.rodcis)" + (lNenulova ? " and sumadokl<>0" : ""), "Rozdielna suma výmeru a dane pre VS:");
		return ZapisKontrolu(x, "Suma výmeru a dane");
	}

	/// <summary>The rodcis1 columns of the payer tables over 999 (Rôzne_Kontrola_Rodcis1 per table), into kontrola.txt.</summary>
	public virtual __Usual Rôzne_Kontrola_Rodcis1_tabuliek(params __Usual[] x)
	{
		buf = "";
		Ind = false;
		foreach (string cTab in new[] { Glob.G_FORMAT[0], "doklady", "nedopl", "splatky" })
		{
			Rôzne_Kontrola_Rodcis1(cTab, cTab == "splatky" ? "pov_rodcis" : "rodcis1", "rok");
		}
		return ZapisKontrolu(new __Usual[] { Ind, buf }, "Kontrola rodcis1");
	}

	/// <summary>Findings go to kontrola.txt in G_TEMP_TXT, which is opened; none gives "Bez závad".</summary>
	protected virtual __Usual ZapisKontrolu(__Usual[] x, string cNazov)
	{
		if (!(bool)x[0])
		{
			Util.OZT(cNazov, "Bez závad");
			return true;
		}
		Core.MemoWrit(Glob.G_TEMP_TXT + "\\kontrola.txt", "---------- " + cNazov + " - " + RT.DToC(RT.Today()) + "\r\n" + (string)x[1]);
		Util.FileOpen(Glob.G_TEMP_TXT + "\\kontrola.txt");
		return false;
	}
}
