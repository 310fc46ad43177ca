using System.Text;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace TALMELOR
{
	public static partial class Functions
	{
		/// <summary>Prints the rows of the window's select: a listing of all its columns, shown for printing.</summary>
		public static __Usual OpenTalmelorSQL(__Usual cNadpis, __Usual oOkno)
		{
			object oServer = __Usual.ToObject(IVarGet(oOkno, "Server"));
			if (oServer == null) return false;
			int nStlpcov = (int)IVarGet(oServer, "FCount");
			var sb = new StringBuilder(AsString(cNadpis) + "\r\n\r\n");
			for (int i = 1; i <= nStlpcov; i++) sb.Append(AsString(Send(oServer, "FieldName", i)) + (i < nStlpcov ? ";" : "\r\n"));
			int nRiadok = (int)IVarGet(oServer, "RecNo");
			Send(oServer, "GoTop");
			while (!(bool)IVarGet(oServer, "EoF"))
			{
				for (int i = 1; i <= nStlpcov; i++) sb.Append((Send(oServer, "FieldGet", i) is var u && IsNil(u) ? "" : AllTrim(AsString(u))) + (i < nStlpcov ? ";" : "\r\n"));	// a NULL column prints empty
				Send(oServer, "Skip");
			}
			Send(oServer, "GoTo", nRiadok);
			return UTILDZN.Functions.ZobrazCezWrite(sb.ToString());
		}
	}
}
