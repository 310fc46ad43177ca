using XSharp;
using static XSharp.RT.Functions;

namespace TALMELOR
{
	public static partial class Functions
	{
		/// <summary>Prints the rows of a window's query: a text listing of its server in G_TEMP_TXT, opened for printing.</summary>
		public static __Usual OpenTalmelorSQL(__Usual cCaption, __Usual oWindow)
		{
			object oServer = __Usual.ToObject(IVarGet(oWindow, "Server"));
			if (oServer == null) return false;
			var oText = new System.Text.StringBuilder(AsString(cCaption) + "\n");
			int nPolia = (int)IVarGet(oServer, "FCount");
			Send(oServer, "GoTop");
			while (!(bool)IVarGet(oServer, "EoF"))
			{
				for (int i = 1; i <= nPolia; i++) oText.Append(XSharp.Core.Functions.AllTrim(AsString(Send(oServer, "FieldGet", i)))).Append(i < nPolia ? ";" : "\n");
				Send(oServer, "Skip");
			}
			string cSubor = System.IO.Path.Combine(Global.Functions.G_TEMP_TXT, "talmelor.txt");
			System.IO.File.WriteAllText(cSubor, oText.ToString());
			return UTILDZN.Functions.FileOpen(cSubor);
		}
	}
}
