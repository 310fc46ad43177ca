using XSharp;

namespace TALMELOR
{
	public static partial class Functions
	{
		/// <summary>PrezeranieZostavy(cZostava, ...): the preview of a report file. The report engine (ReportPro) is not here,
		/// so the file is handed to the system's viewer; a missing file is reported and gives false.</summary>
		public static __Usual PrezeranieZostavy(params __Usual[] x)
		{
			string cZostava = x.Length > 0 ? XSharp.RT.Functions.AsString(x[0]) : "";
			if (!System.IO.File.Exists(cZostava.Replace('\\', System.IO.Path.DirectorySeparatorChar)))
			{
				UTILDZN.Functions.OZT("Chyba", "Neexistuje zostava " + cZostava);
				return false;
			}
			return UTILDZN.Functions.FileOpen(cZostava);
		}
	}
}
