// Stand-in for the X# runtime's by-reference USUAL (a value passed with @): here a plain copy; the callee hands
// the new value back in the argument array.
namespace XSharp
{
	public readonly partial struct __Usual
	{
		public __Usual(__Usual u, bool lByRef)
		{
			_type = u._type;
			_value = u._value;
		}
	}
}
