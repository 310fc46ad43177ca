// Stand-in for the X# compiler's code-block classes that part 015 names (AScan with a condition block).
namespace XSharp
{
	public delegate TR ValueMapper<T, TR>(T a);

	public partial class ScanCondition : CodeBlock
	{
		public ScanCondition(System.Delegate del, string cSource) : base(del, cSource) { }
	}
}
