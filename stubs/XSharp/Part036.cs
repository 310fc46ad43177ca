// Stand-in for X# usual arithmetic and comparison with integer literals and int variables (as the fee
// windows of parts 036-038 write them), which are otherwise ambiguous between the usual and float forms.
namespace XSharp
{
	public partial struct __Usual
	{
		public static __Usual operator +(__Usual a, int b) => a + (__Usual)b;
		public static __Usual operator -(__Usual a, int b) => a - (__Usual)b;
		public static __Usual operator +(__Usual a, __Float b) => a + (__Usual)b;
		public static __Usual operator -(__Usual a, __Float b) => a - (__Usual)b;
		public static __Usual operator +(__Usual a, long b) => a + (__Usual)b;
		public static __Usual operator +(__Usual a, uint b) => a + (__Usual)b;
		public static __Usual operator -(__Usual a, long b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, uint b) => a - (__Usual)b;
	}
}
