using XSharp;
using VO;
using static XSharp.RT.Functions;

namespace Poplatnik
{
	public static class Functions
	{
		/// <summary>
		/// ZmenaPriezviska(nRodcisOld, nRodcisNew, lOznam, cPriezvisko): carries a payer's new surname (and a new
		/// number) into the rows of the fee table of the year and of the instalments; the caller commits.
		/// </summary>
		public static __Usual ZmenaPriezviska(params __Usual[] x)
		{
			__Usual Arg(int i) => x.Length > i ? x[i] : __Usual._NIL;
			bool lOk = true;
			foreach (string cTabulka in new[] { Global.Functions.G_FORMAT[0], "splatky" })
			{
				if (Empty(cTabulka) || !(bool)UTILDZN.Functions.ExistujeVTabulke(cTabulka, "priezvisko"))
				{
					continue;
				}
				Global.Functions.oSpojenie1.BeginTransaction();
				var oStmt = new SQLStatement("update " + cTabulka + " set priezvisko=?, rodcis=? where rodcis=?", Global.Functions.oSpojenie1);
				oStmt.Execute(XSharp.Core.Functions.AllTrim(AsString(Arg(3))), Val(AsString(Arg(1))), Val(AsString(Arg(0))));
				lOk = lOk && IsNil(oStmt.Status);
			}
			if (Arg(2).IsLogic && (bool)Arg(2))
			{
				UTILDZN.Functions.OZT("Zmena priezviska", AsString(Arg(0)) + ": " + AsString(Arg(3)));
			}
			return lOk;
		}
	}
}
