// Stand-in for the X# runtime's USUAL operators with typed operands: C# finds `usual op literal` ambiguous
// between the USUAL and FLOAT forms where X# does not, so each typed form is given once here.
namespace XSharp
{
	public readonly partial struct __Usual
	{
		/// <summary>A usual passed by reference (@x): arrays and objects are shared, so the callee's changes to them are seen.</summary>
		public __Usual(__Usual u, bool lByRef) { _type = u._type; _value = u._value; }

		public static bool operator ==(__Usual a, int b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, int b) => !ExactEquals(a, b);
		public static bool operator ==(int a, __Usual b) => ExactEquals(b, a);
		public static bool operator !=(int a, __Usual b) => !ExactEquals(b, a);
		public static bool operator ==(__Usual a, long b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, long b) => !ExactEquals(a, b);
		public static bool operator ==(__Usual a, double b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, double b) => !ExactEquals(a, b);
		public static bool operator ==(__Usual a, __Date b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, __Date b) => !ExactEquals(a, b);

		public static __Usual operator +(__Usual a, int b) => a + (__Usual)b;
		public static __Usual operator +(__Usual a, long b) => a + (__Usual)b;
		public static __Usual operator +(__Usual a, uint b) => a + (__Usual)b;
		public static __Usual operator +(__Usual a, double b) => a + (__Usual)b;
		public static __Usual operator +(__Usual a, __Float b) => a + (__Usual)b;
		public static __Usual operator -(__Usual a, int b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, long b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, uint b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, double b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, __Float b) => a - (__Usual)b;
		public static __Usual operator -(int a, __Usual b) => (__Usual)a - b;
		public static __Usual operator -(double a, __Usual b) => (__Usual)a - b;
		public static __Usual operator -(__Float a, __Usual b) => (__Usual)a - b;
		public static __Usual operator *(__Usual a, int b) => a * (__Usual)b;
		public static __Usual operator *(__Usual a, long b) => a * (__Usual)b;
		public static __Usual operator *(__Usual a, uint b) => a * (__Usual)b;
		public static __Usual operator *(__Usual a, double b) => a * (__Usual)b;
		public static __Usual operator *(__Usual a, __Float b) => a * (__Usual)b;
		public static __Usual operator *(int a, __Usual b) => (__Usual)a * b;
		public static __Usual operator *(double a, __Usual b) => (__Usual)a * b;
		public static __Usual operator *(__Float a, __Usual b) => (__Usual)a * b;
	}
}
