#pragma warning disable 1591

namespace DialogControlIds {
	internal static class InstallmentCalendarIds {
		internal const int SPLATKOVYKALENDAR_POPIS = 100;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT1 = 101;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT10 = 122;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT11 = 123;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT12 = 124;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT13 = 125;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT2 = 114;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT3 = 115;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT4 = 116;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT5 = 117;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT6 = 118;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT7 = 119;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT8 = 120;

		internal const int SPLATKOVYKALENDAR_FIXEDTEXT9 = 121;

		internal const int SPLATKOVYKALENDAR_DATSPL1 = 102;

		internal const int SPLATKOVYKALENDAR_DATSPL10 = 111;

		internal const int SPLATKOVYKALENDAR_DATSPL11 = 112;

		internal const int SPLATKOVYKALENDAR_DATSPL12 = 113;

		internal const int SPLATKOVYKALENDAR_DATSPL2 = 103;

		internal const int SPLATKOVYKALENDAR_DATSPL3 = 104;

		internal const int SPLATKOVYKALENDAR_DATSPL4 = 105;

		internal const int SPLATKOVYKALENDAR_DATSPL5 = 106;

		internal const int SPLATKOVYKALENDAR_DATSPL6 = 107;

		internal const int SPLATKOVYKALENDAR_DATSPL7 = 108;

		internal const int SPLATKOVYKALENDAR_DATSPL8 = 109;

		internal const int SPLATKOVYKALENDAR_DATSPL9 = 110;
	}
}

#pragma warning restore 1591
