/*
 * Assigns a taxpayer to a document whose variable symbol is still the placeholder G_NEZNAMY_8. The
 * user is prompted repeatedly for a symbol, which is looked up in the taxpayer register within the
 * user's access scope. On a match, the document row, addressed by its Tmst value, gets the symbol,
 * surname and right, and the change is committed. Then any remaining placeholder documents of the
 * year are opened in a helper list.
 */
using XSharp;
using VO;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class DokladOkno : VO.DataWindow
{
	public virtual XSharp.__Usual Užívateľ__1(params XSharp.__Usual[] x) => oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, PriradPoplatnikovi);	// it makes the VS typed the current payer; the register's payer is the current one again after
	private XSharp.__Usual PriradPoplatnikovi()
	{
		string _cSql = "", _tmst = "", _cpriezvisko = "", _cprav = "";
		bool _lOK;
		VO.SQLSelect sel1;
		string _rodcis = Core.AllTrim(RT.Str(RT.Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
		if (G_IbaCitanie)
		{
			return XSharp.__Usual._NIL;
		}
		if (XSharp.__Usual.__InexactNotEquals(_rodcis, G_NEZNAMY_8))
		{
			RT.Send(Owner, "WarningMessage", _rodcis, "Variabilný symbol dokladu nie je " + G_NEZNAMY_8);
			return XSharp.__Usual._NIL;
		}
		// The loop ends either on a found taxpayer or when the prompt yields nothing or the
		// placeholder itself, which counts as cancelling.
		while (true)
		{
			object oDialog = new Dialog(this);
			// G_RODCIS is cleared before each prompt so that a value from an earlier pass is not
			// read as a new entry after Show.
			G_RODCIS = 0;
			// The timestamp is kept to address this row in the later update.
			_tmst = (string)RT.Send(Server, "FIELDGET", FormFieldSymbols._tmst);
			RT.Send(oDialog, "SetText", G_NEZNAMY_8);
			RT.IVarPut(oDialog, "Origin", new VO.Point(70, 65));
			RT.Send(oDialog, "Show");
			if (RT.Empty(G_RODCIS) || XSharp.__Usual.__InexactEquals(G_RODCIS, RT.Val(G_NEZNAMY_8)))
			{
				break;
			}
			oInfoOkno.info(new XSharp.__Usual[] { "Var.symbol:" + RT.Str(G_RODCIS),
							"Hľadám v tvojej evidencii poplatníkov" });
			_cSql = "select * from evidpopl";
			_cSql = _cSql + " where rodcis=" + Core.AllTrim(RT.Str(G_RODCIS));
			if (G_DANZNEHN)
			{
				// With G_ROZDEL 3 this adds "and rodcis in (select rodcis from <table> where
				// <condition> and rozdel=3)".
				_cSql = _cSql + " and rodcis in (select rodcis from " + G_DBESKRATKA + " where " + G_KSPodmienka;
				if (G_ROZDEL > 0)
				{
					_cSql = _cSql + " and rozdel=" + Core.AllTrim(RT.Str(G_ROZDEL));
				}
				_cSql = _cSql + ")";
			}
			else
			{
				_cSql = _cSql + " and (";
				// One such subquery is added per element of G_PRISTUP, joined with or; two
				// elements give "and (rodcis in (...) or rodcis in (...))".
				for (uint i = 1; i <= RT.Len(G_PRISTUP); i++)
				{
					_cSql = _cSql + "rodcis in (select rodcis from " + G_DBESKRATKA + " where " + G_KSPodmienka;
					if (G_ROZDEL > 0)
					{
						_cSql = _cSql + " and rozdel=" + Core.AllTrim(RT.Str(G_ROZDEL));
					}
					_cSql = _cSql + ")";
					if (i < RT.Len(G_PRISTUP))
					{
						_cSql = _cSql + " or ";
					}
				}
				_cSql = _cSql + ")";
			}
			sel1 = new VO.SQLSelect(_cSql, oSpojenie1);
			sel1.Execute();
			oInfoOkno.Hide();

			// A failed select or one with no row means no accessible taxpayer has this symbol, so
			// the prompt is shown again.
			if (!DialogUtils.Functions.ShowSelError_xide(false, false, sel1) || (bool)sel1.EoF)
			{
				RT.Send(Owner, "WarningMessage", RT.Str(G_RODCIS, 6), "Var.symbol neexistuje v tvojej evidencii");
				sel1.Close();
				sel1 = null;
			}
			else
			{
				_cpriezvisko = (string)sel1.FIELDGET(FormFieldSymbols._priezvisko);
				_cprav = (string)sel1.FIELDGET(FormFieldSymbols.ClientRight);
				sel1.Close();
				sel1 = null;
				break;
			}
		}
		// A cancelled prompt ends here without touching the document.
		if (G_RODCIS == 0 || XSharp.__Usual.__InexactEquals(G_RODCIS, RT.Val(G_NEZNAMY_8)))
		{
			return XSharp.__Usual._NIL;
		}
		_cSql = "update doklady set rodcis=" + Core.AllTrim(RT.Str(G_RODCIS));
		// Single quotes in the copied values are doubled so they stay inside the SQL literals.
		_cSql = _cSql + ", priezvisko='" + (_cpriezvisko ?? "").Replace("'", "''") + "',prav='" + (_cprav ?? "").Replace("'", "''") + "'";
		_cSql = _cSql + " where Tmst='" + (_tmst ?? "").Replace("'", "''") + "'";
		_lOK = (bool)RT.Send(Owner, "StmtExec", _cSql);
		if (!_lOK)
		{
			RT.Send(Owner, "Rollback");
			return XSharp.__Usual._NIL;
		}
		RT.Send(Owner, "Commit");
		_cSql = "select * from doklady";
		_cSql = _cSql + " where " + G_RokPodmienka + " and rodcis=" + G_NEZNAMY_8;
		_cSql = _cSql + " and " + G_KSPodmienka;
		sel1 = new VO.SQLSelect(_cSql, oSpojenie1);
		sel1.Execute();
		if (!DialogUtils.Functions.ShowSelError_xide(false, false, sel1))
		{
			return XSharp.__Usual._NIL;
		}
		// The window closes first, and the list opens only if placeholder documents remain.
		this.EndWindow(true);
		if (!(bool)sel1.BoF && !(bool)sel1.EoF)
		{
			POMOCNE.Functions.OpenPomSQL(RT.Val(G_NEZNAMY_8), "doklady", true);
		}
		return XSharp.__Usual._NIL;
	}
}
