/*
 * Inserts one record, keyed by a fresh timestamp, into the table named by G_FORMAT[0], then logs
 * that insert through P_Zurnal on the shell window object. InsUbyt builds the SQL text from shared
 * globals, runs it with StmtExec and returns the timestamp, or "" if no timestamp is available or
 * execution fails.
 */
using System;
using XSharp;

namespace Accommodation
{
	public static partial class Functions
	{
		#region ENUMERATORS
		#endregion

		#region CONSTANTS
		#endregion

		#region GLOBALS
		#endregion

		public static void ReservedOne()
		{
			return;
		}
		public static void ReservedTwo()
		{
			return;
		}
		private static string Quote(string value)
		{
			// Doubling single quotes keeps values valid inside SQL literals, so "a'b" becomes
			// "a''b"; null becomes "".
			return value == null ? "" : value.Replace("'", "''");
		}
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static __Usual WUbyt(params __Usual[] args)
		{
			return new W_Ubyt(Global.Functions.oShellOkno);
		}
		[XSharp.Internal.ClipperCallingConvention(new string[] { "maxrodcis1" })]
		public static __Usual InsUbyt(params __Usual[] args)
		{
			int argCount = args == null ? 0 : args.Length;
			// A missing argument is treated as NIL.
			var maxrodcis1 = argCount < 1 ? __Usual._NIL : args[0];
			string itxt;
			__Usual cTimeStamp;
			bool lOk;
			try
			{
				itxt = "";
				cTimeStamp = UTILDZN.Functions.ZistiTimeStamp();
				// A NIL argument becomes 0, so Str below receives a number.
				if (maxrodcis1==__Usual._NIL) { maxrodcis1=0;}
				// Without a timestamp there is no key, so the database is not touched.
				if (XSharp.RT.Functions.Len(cTimeStamp) == 0)  { return "";}
				itxt = "insert into " + Global.Functions.G_FORMAT[0] + " Values ("; //INSERT INTO
				itxt = itxt + "'" + cTimeStamp + "'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + ",' ','"+Quote(Global.Functions.G_KSYMBOL)+"','";
				itxt = itxt + Quote(Global.Functions.G_PRAV) + "',0,0,0,' ','"+Quote(Global.Functions.G_ROK)+"','";
				itxt = itxt + Quote(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "',' ',' ',' '," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(maxrodcis1)) + ",0,' ',' ',0,0,0,0,0,0";
				// This version's table takes one extra trailing column.
				if (Global.Functions.G_VERSION=="Zalmezo"){ itxt = itxt +",'.F.'";} 
				itxt = itxt + ")";
				lOk = (bool)XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "StmtExec", new __Usual[]{itxt});
				// On failure the journal entry is skipped.
				if(!lOk) return ""; 
				XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "P_Zurnal", new __Usual[]{cTimeStamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", Global.Functions.G_FORMAT[0], 0}); // INSERTUBYT
				return cTimeStamp;
			}
			finally
			{
				// Writing the value back lets a caller that passed by reference see the defaulted
				// 0.
				if(argCount >= 1) args[0] = maxrodcis1;
			}
		}
	}
}
