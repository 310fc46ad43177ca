using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace UTILDZN
{
	public partial class Functions
	{
		/// <summary>TransformTypWS(cTyp, nMode): the form type code as the e-government service names it (the trimmed code).</summary>
		public static __Usual TransformTypWS(params __Usual[] x) => AllTrim(AsString(Arg(x, 0)));

		/// <summary>Napln_EO_ULICA(nIdNehnutelnost): the property's address {street, house no., street no., municipality,
		/// postcode, municipal part, kind, house no. suffix}; empty texts when the property is unknown.</summary>
		public static __Usual Napln_EO_ULICA(params __Usual[] x)
		{
			var aAdresa = new __Array();
			var oSel = new SQLSelect("select ulica, oc, sc, obec, psc, cast_obce, typ, oc_pismeno from eo_ulica where id=?", Global.Functions.oSpojenie1);
			oSel.Execute(Val(AsString(Arg(x, 0))));
			bool lNajdena = (bool)ShowSelError_xide(false, false, new __Usual(oSel)) && !oSel.EoF;
			for (int i = 1; i <= 8; i++)
			{
				aAdresa.Add(lNajdena ? AllTrim(AsString(oSel.FieldGet(i))) : "");
			}
			oSel.Close();
			return aAdresa;
		}
	}
}
