#pragma warning disable 1591

namespace DialogControlIds {
	internal static class NotificationDialogIds {
		internal const int W_NOTIFIKACIA_RTFNOTIFIKACIA = 100;

		internal const int W_NOTIFIKACIA_BTNOK = 101;

		internal const int W_NOTIFIKACIA_RTFODMIETNUTIE = 102;

		internal const int W_NOTIFIKACIA_BTNODMIETNUTIE = 103;

		internal const int W_NOTIFIKACIA_CHKEDESK = 104;

		internal const int W_NOTIFIKACIA_CHKEDESK1 = 105;

		internal const int W_NOTIFIKACIA_BTNBEZPOTVRDENIA = 106;
	}
}

#pragma warning restore 1591
