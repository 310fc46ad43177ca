namespace TaxForms
{
internal static class ReviewFieldIds {
		public const int PREHLADDZN1_DODATOCNE = 108;

		public const int PREHLADDZN1_FIXEDTEXT1 = 102;

		public const int PREHLADDZN1_FIXEDTEXT2 = 103;

		public const int PREHLADDZN1_ROZHODNUTIE = 107;

		public const int PREHLADDZN1_SPOLU = 109;

		public const int PREHLADDZN1_SUB_BSPPA = 100;

		public const int PREHLADDZN1_SUB_BSPPA1 = 101;

		public const int PREHLADDZN1_TXTROZHODNUTIESPOLU = 104;

		public const int PREHLADDZN1_TXTROZHODNUTIESPOLU1 = 105;

		public const int PREHLADDZN1_TXTROZHODNUTIESPOLU2 = 106;

		public const int SUB_BSPPA_DRUH = 105;

		public const int SUB_BSPPA_PREDPIS = 100;

		public const int SUB_BSPPA_PRIEZVISKO = 102;

		public const int SUB_BSPPA_RIADOK = 106;

		public const int SUB_BSPPA_RODCIS = 103;

		public const int SUB_BSPPA_SADZBA = 101;

		public const int SUB_BSPPA_TYP = 104;

		public const int SUB_BSPPA1_DRUH = 105;

		public const int SUB_BSPPA1_PREDPIS = 100;

		public const int SUB_BSPPA1_PRIEZVISKO = 102;

		public const int SUB_BSPPA1_RODCIS = 103;

		public const int SUB_BSPPA1_SADZBA = 101;

		public const int SUB_BSPPA1_SPLATKA = 106;

		public const int SUB_BSPPA1_TYP = 104;
	}
}
