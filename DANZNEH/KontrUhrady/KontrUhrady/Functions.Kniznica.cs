using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace KontrUhrady
{
	/// <summary>The library's own helpers: messages, and one-value SELECTs on its connection spojenie1.</summary>
	public static partial class Functions
	{
		public static string G_Zakaznik { get => CurrentCustomer; set => CurrentCustomer = value; }

		public static __Usual OZT1(params __Usual[] x) => UTILDZN.Functions.OZT(x);

		public static __Usual OznamOtazka(params __Usual[] x) => UTILDZN.Functions.OznamOtazka(x);

		public static __Usual ShowError(params __Usual[] x) => UTILDZN.Functions.ShowError(x);

		public static __Usual ShowError(object oErrInfo) => UTILDZN.Functions.ShowError(new __Usual(oErrInfo));

		public static __Usual SQLO(params __Usual[] x) => x.Length > 0 ? x[0] : (__Usual)"";

		public static __Usual SQLSel(params __Usual[] x)
		{
			var oSel = new SQLSelect(AsString(x[0]), spojenie1);
			oSel.Execute();
			return new __Usual(oSel);
		}

		/// <summary>SQLnajdi1(cTable, cColumn, cWhere): the column of the first row, "" when none.</summary>
		public static __Usual SQLnajdi1(params __Usual[] x)
		{
			var oSel = (SQLSelect)__Usual.ToObject(SQLSel("select " + AsString(x[1]) + " from " + AsString(x[0]) + " where " + AsString(x[2])));
			__Usual u = oSel.EoF || !IsNil(oSel.Status) ? (__Usual)"" : oSel.FieldGet(1);
			oSel.Close();
			return IsNil(u) ? "" : u.IsString ? AllTrim((string)u) : u;
		}

		public static __Usual SelectPocet1(params __Usual[] x)
		{
			var oSel = (SQLSelect)__Usual.ToObject(SQLSel("select count(*) from " + AsString(x[0]) + " where " + AsString(x[1])));
			int n = oSel.EoF || !IsNil(oSel.Status) ? 0 : (int)oSel.FieldGet(1);
			oSel.Close();
			return n;
		}

		/// <summary>The constant symbols whose payments are split over the taxes of one decision since 2013, as an SQL list.</summary>
		public static __Usual Nastav_G_KSUHRADYDZN2013(params __Usual[] x) => "('02','23','24','31')";

		/// <summary>NaplnPopisNedopl(cPopis, cRok, cFormat, lDzN): the text of a payment of arrears.</summary>
		public static __Usual NaplnPopisNedopl(params __Usual[] x) =>
			"Nedoplatok " + ((bool)x[3] ? "DzN" : AllTrim(AsString(x[2]))) + " za rok " + AsString(x[1]) + (Empty(x[0]) ? "" : " " + AllTrim(AsString(x[0])));

		/// <summary>Opens (or refills) the panel of a payer's prescriptions for the payments window oOwner.</summary>
		public static __Usual InfoBrowserUhrInit(params __Usual[] x)
		{
			spojenie1 = __Usual.ToObject(x[0]);
			DbYear = AsString(x[1]);
			DBPOPL1 = AsString(x[3]);
			if (oInfoBrowserUhr == null)
			{
				oInfoBrowserUhr = new InfoBrowserUhr(x[7], __Usual._NIL, x[0]);
			}
			return Send(oInfoBrowserUhr, "InfoDokladyListview", x[2], x[1], x[3], false, x[5], x[6]);
		}

		public static __Usual InfoBrowserUhrEndwindow(params __Usual[] x)
		{
			if (oInfoBrowserUhr != null)
			{
				Send(oInfoBrowserUhr, "EndWindow");
			}
			oInfoBrowserUhr = null;
			return __Usual._NIL;
		}
	}
}
