/*
 * Supplies cDBServer.Open with a generator for unused alias names and ready-made RDD arrays.
 */
using XSharp;

namespace Classmate_Rdd
{
	public static class Functions
	{

		public static string GetUniqueAlias()
		{
			int i;
			string sAlias = "";

			i = 1;

			// Str pads the number to width 5 and AllTrim removes the spaces, so i = 1 gives
			// "_XYZ1".
			sAlias = "_XYZ" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i, 5, 0));

			// Select returns a positive area number while some open area uses the alias, so the
			// loop counts up, e.g. returning "_XYZ3" when _XYZ1 and _XYZ2 are open.
			while (XSharp.RT.Functions.Select(sAlias) > 0)
			{

				i += 1;
				sAlias = "_XYZ" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i, 5, 0));

			}

			return sAlias;
		}

		/// <summary>
		/// One-element arrays name an RDD known to the runtime; two-element arrays give an assembly
		/// file and type name that Open loads by reflection.
		/// </summary>
		public static __Usual DBFCDX = new __Array(new __Usual[] { "DBFCDX" } );
		public static __Usual DBFMDX = new __Array(new __Usual[] { "DBFMDX" });
		public static __Usual DBFNTX = new __Array(new __Usual[] { "DBFNTX" });
		public static __Usual ADSADT = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.ADSADT" } );
		public static __Usual AXDBFCDX = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXDBFCDX" } );
		public static __Usual AXDBFNTX = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXDBFNTX" } );
		public static __Usual AXDBFVFP = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXDBFVFP" });
		public static __Usual AXSQLADT = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXSQLADT" } );
		public static __Usual AXSQLCDX = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXSQLCDX" } );
		public static __Usual AXSQLNTX = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXSQLNTX" } );
		public static __Usual AXSQLVFP = new __Array(new __Usual[] { "AdvantageRDD.dll", "Advantage.AXSQLVFP" });

	}
}
