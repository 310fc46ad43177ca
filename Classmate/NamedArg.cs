using XSharp;

namespace Classmate
{
	/// <summary>
	/// Structure to set and get Properties of a Control like the XPP's Property and PropertyEx.
	/// </summary>
	/// <seealso cref='Property()'>Property()</seealso>
	public class NamedArg
	{
		public string ArgName;	// Name of the Named Argument.
		public __Usual Value;	// The Named Argument

		public NamedArg(string symArgName, __Usual uValue)
		{
			// Both fields are overwritten just below, so these defaults never survive
			// construction.
			this.ArgName = this.ArgName ?? "";
			this.Value = __Usual._NIL;

			this.ArgName = symArgName;
			this.Value = uValue;
		}

		public override string ToString()
		{
			string cRetVal = "";

			try
			{
				// Concatenating through a usual lets any value type be appended; a failed
				// conversion gives an empty string.
				cRetVal = (string)((__Usual)("NamedArg{ " + ArgName + ": ") + this.Value + (__Usual)" }");
			}
			catch
			{
				cRetVal = "";
			}
			return cRetVal;
		}
	}
}
