// Stand-in for the X# runtime's error object (XSharp.Error) and its generic codes (Gencode).
using System;

namespace XSharp
{
	public enum Gencode : uint
	{
		/// <summary>
		/// Only these six generic codes are defined, while the runtime's enum has many more. Any
		/// other value therefore shows as a bare number in Message and Description.
		/// </summary>
		EG_UNKNOWN = 0, EG_ARG = 1, EG_BOUND = 2, EG_STROVERFLOW = 3, EG_NUMOVERFLOW = 4, EG_ZERODIV = 5
	}

	/// <summary>A runtime error: what failed (function, argument) and why, thrown as an exception.</summary>
	public partial class Error : Exception
	{
		public uint Gencode { get; set; }
		public uint SubCode { get; set; }
		public string SubCodeText { get; set; }
		public string SubSystem { get; set; } = "BASE";
		public string Description { get; set; }
		public string FuncSym { get; set; }
		public string Arg { get; set; }
		public uint ArgNum { get; set; }
		public object[] Args { get; set; }

		public Error() { }
		public Error(string description) { Description = description; }

		public override string Message => (SubSystem + "/" + Gencode + " " + (Description ?? ((Gencode)Gencode).ToString()) + (FuncSym != null ? " (" + FuncSym + (Arg != null ? ", " + Arg : "") + ")" : "")).Trim();

		public static Error VOError(uint nGencode, string cFuncSym, string cArg, uint nArgNum, object[] aArgs)
		{
			return new Error { Gencode = nGencode, FuncSym = cFuncSym, Arg = cArg, ArgNum = nArgNum, Args = aArgs, Description = ((Gencode)nGencode).ToString() };
		}

		public static Error NullArgumentError(string cFuncSym, string cArg, uint nArgNum)
		{
			return new Error { Gencode = (uint)XSharp.Gencode.EG_ARG, FuncSym = cFuncSym, Arg = cArg, ArgNum = nArgNum, Description = "Argument " + cArg + " is NULL" };
		}
	}
}
