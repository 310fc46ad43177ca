// Part 007's additions to the X# runtime stand-in: an INT or FLOAT on the left of a USUAL, and an OLE
// object passed where a USUAL is expected.
namespace XSharp
{
	public readonly partial struct __Usual
	{
		public static bool operator ==(int a, __Usual b) => b == a;
		public static bool operator !=(int a, __Usual b) => b != a;
		public static __Usual operator *(__Float a, __Usual b) => (__Usual)a * b;
	}

	public partial class OleAutoObject
	{
		public static implicit operator __Usual(OleAutoObject o) => new __Usual((object)o);
	}
}
