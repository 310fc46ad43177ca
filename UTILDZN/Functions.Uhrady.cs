using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

namespace UTILDZN
{
	public partial class Functions
	{
		/// <summary>
		/// RozdelenieDzn2013(lShow, cRodcis, cRodcis1, nSuma, @nByty, @nStavby, @nPozemky, cKod, lDzN): splits a payment of the
		/// tax on real estate over flats, buildings and land in the shares of the payer's tax of the year.
		/// </summary>
		public static __Usual RozdelenieDzn2013(params __Usual[] x)
		{
			var aTab = new[] { G.G_DBBYT, G.G_DBSTAVBY, G.G_DBPOZEMKY };
			var aDan = new double[3];
			double nSpolu = 0, nSuma = (double)x[3];
			for (int i = 0; i < 3; i++)
			{
				if (!Empty(aTab[i]))
				{
					aDan[i] = (double)SelectValueNumeric(aTab[i], "sum(p_dan)", "rodcis=" + Val(AsString(x[1])) + (Empty(x[2]) || Val(AsString(x[2])) == 0 ? "" : " and rodcis1=" + Val(AsString(x[2]))));
					nSpolu += aDan[i];
				}
			}
			double nZvysok = nSuma;
			for (int i = 0; i < 3; i++)
			{
				double n = nSpolu == 0 ? 0 : i == 2 ? nZvysok : System.Math.Round(nSuma * aDan[i] / nSpolu, 2);
				nZvysok -= n;
				x[4 + i] = (__Usual)n;
			}
			return nSpolu != 0;
		}

		/// <summary>Dopln_InsertIntoUhrady(@cSql): the values that the payments table has from 2015 on (the year of the row).</summary>
		public static __Usual Dopln_InsertIntoUhrady(params __Usual[] x)
		{
			if (Val(G.G_ROK) >= 2015)
			{
				x[0] = AsString(x[0]) + ",'" + G.G_ROK + "'";
			}
			return x[0];
		}

		/// <summary>CreateGENRPT(aStru): the temporary DBF of a report; there are no DBF files here, so none is made (NIL).</summary>
		public static __Usual CreateGENRPT(params __Usual[] x) => __Usual._NIL;
	}
}
