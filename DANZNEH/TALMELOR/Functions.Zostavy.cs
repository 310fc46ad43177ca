using XSharp;

namespace TALMELOR
{
	public static partial class Functions
	{
		/// <summary>PrezeranieZostavy(cZostava, ...): the preview of a report file in the report engine (rpReport, as part 021
		/// previews); a file that does not load is reported and gives false.</summary>
		public static __Usual PrezeranieZostavy(params __Usual[] x)
		{
			string cZostava = x.Length > 0 ? XSharp.RT.Functions.AsString(x[0]) : "";
			var oReport = new ReportPro3.rpReport();
			if (!oReport.LoadReport(cZostava.Replace('\\', System.IO.Path.DirectorySeparatorChar)))
			{
				UTILDZN.Functions.OZT("Chyba", "Neexistuje zostava " + cZostava);
				return false;
			}
			ReportPro3_Designer.Functions.ReportProInit();
			try { return oReport.Preview(); }
			finally { oReport.CloseReport(); ReportPro3_Designer.Functions.ReportProUnInit(); }
		}
	}
}
