using XSharp;
using static XSharp.RT.Functions;

namespace DialogControlIds
{
	/// <summary>The utility functions as this part calls them, and the shell's contract list.</summary>
	public class Functions : UTILDZN.Functions
	{
		/// <summary>Fills G_ZMLUVY through the shell's NaplnG_Zmluvy.</summary>
		public static __Usual NaplnG_Zmluvy(params __Usual[] x)
		{
			if (!IsMethod(new __Usual(Global.Functions.oShellOkno), "NaplnG_Zmluvy"))
			{
				return OZT("NaplnG_Zmluvy", "Zoznam zmlúv nie je v tejto inštalácii");
			}
			return Send(Global.Functions.oShellOkno, "NaplnG_Zmluvy");
		}

		public static __Usual ShowError(object oErrInfo) => UTILDZN.Functions.ShowError(new __Usual(oErrInfo));

		/// <summary>ozttwrite(cText, nLevel): a line of the monitor trace.</summary>
		public static __Usual ozttwrite(params __Usual[] x) => debugwrite(x.Length > 1 ? x[1] : __Usual._NIL, "MONITOR", "", x.Length > 0 ? x[0] : __Usual._NIL);
	}
}
