// Part 007's addition to the X# runtime stand-in: an OLE object passed where a USUAL is expected.
namespace XSharp
{
	public partial class OleAutoObject
	{
		public static implicit operator __Usual(OleAutoObject o) => new __Usual((object)o);
	}
}
