// Stand-in for the X# runtime pieces part 014 needs: the RDD namespaces it imports (they hold nothing it uses), a usual passed by
// reference (@x), and the comparisons and arithmetic of a usual with a literal, float or date that X# resolves without ambiguity.
namespace XSharp.RDD { internal static class Part014 { } }
namespace XSharp.RDD.Enums { internal static class Part014 { } }
namespace XSharp.RDD.Support { internal static class Part014 { } }

namespace XSharp
{
	/// <summary>Comparing a usual with a numeric literal or a date, and subtracting or multiplying a usual and a float (or a literal), pick neither the usual nor the other type's operator.</summary>
	public readonly partial struct __Usual
	{
		/// <summary>A usual passed by reference (@x): arrays and objects are shared, so the callee's changes to them are seen.</summary>
		public __Usual(__Usual u, bool lByRef) { _type = u._type; _value = u._value; }
		public static bool operator ==(__Usual a, int b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, int b) => !ExactEquals(a, b);
		public static bool operator ==(__Usual a, double b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, double b) => !ExactEquals(a, b);
		public static bool operator ==(int a, __Usual b) => ExactEquals(b, a);
		public static bool operator !=(int a, __Usual b) => !ExactEquals(b, a);
		public static bool operator ==(__Usual a, __Date b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, __Date b) => !ExactEquals(a, b);
		public static __Usual operator -(__Float a, __Usual b) => (__Usual)a - b;
		public static __Usual operator -(__Usual a, __Float b) => a - (__Usual)b;
		public static __Usual operator *(__Float a, __Usual b) => (__Usual)a * b;
		public static __Usual operator *(__Usual a, __Float b) => a * (__Usual)b;
		public static __Usual operator -(__Usual a, int b) => a - (__Usual)b;
		public static __Usual operator -(int a, __Usual b) => (__Usual)a - b;
		public static __Usual operator -(__Usual a, long b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, uint b) => a - (__Usual)b;
		public static __Usual operator -(__Usual a, double b) => a - (__Usual)b;
		public static __Usual operator -(double a, __Usual b) => (__Usual)a - b;
		public static __Usual operator *(__Usual a, int b) => a * (__Usual)b;
		public static __Usual operator *(int a, __Usual b) => (__Usual)a * b;
		public static __Usual operator *(__Usual a, double b) => a * (__Usual)b;
		public static __Usual operator *(double a, __Usual b) => (__Usual)a * b;
	}
}
