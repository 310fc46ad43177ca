namespace TaxForms
{
internal static class DeliveryReasonFieldIds {
		public const int W_DOVODUHRYZ_DOVOD = 100;

		public const int W_DOVODUHRYZ_TXTDOVOD = 101;

		public const int W_DOVODUHRYZ2013_DOVOD = 100;

		public const int W_DOVODUHRYZ2013_TXTDOVOD = 101;
	}
}
