// Stand-in for XSharp.VO.Functions (the VO dialect's extra functions) and XSharp.VO.Defines.
using System;

namespace XSharp.VO
{
	public static partial class Functions
	{
		/// <summary>The runtime's cipher is not reproduced: strings the program hides stay hidden, so there
		/// is nothing here to encode or decode them with.</summary>
		public static string Crypt(string c, string cKey) => throw new NotSupportedException("Crypt is not available in this runtime stand-in");

		/// <summary>Shows an error to the user; without a GUI in the runtime it goes to the error output.</summary>
		public static void ErrorDialog(object oError) => Console.Error.WriteLine("Error: " + (oError is __Usual u ? __Usual.ToObject(u) : oError));
	}

	/// <summary>The VO constants imported with "using static XSharp.VO.Defines".</summary>
	public static partial class Defines
	{
	}
}
