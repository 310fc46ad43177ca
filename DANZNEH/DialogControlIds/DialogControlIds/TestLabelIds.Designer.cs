#pragma warning disable 1591

namespace DialogControlIds {
	internal static class TestLabelIds {
		internal const int TESTOZNAM_TEXT1 = 100;

		internal const int TESTOZNAM_TEXT2 = 101;
	}
}

#pragma warning restore 1591
