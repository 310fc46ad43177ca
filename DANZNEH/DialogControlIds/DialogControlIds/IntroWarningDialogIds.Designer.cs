#pragma warning disable 1591

namespace DialogControlIds {
	internal static class IntroWarningDialogIds {
		internal const int W_UVODNEUPOZORNENIE_RTFUPOZORNENIE = 100;

		internal const int W_UVODNEUPOZORNENIE_CHKNEZOBRAZOVAT = 101;
	}
}

#pragma warning restore 1591
