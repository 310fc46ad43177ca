// Stand-in for the ReportPro engine's function classes: ReportPro3_Designer.Functions (engine start
// and end) and ReportPro3_Rdd.Functions (rpLangString, the engine's texts by number; here only the
// texts that part 021's code names by its controls, else the number itself).
using System.Collections.Generic;

namespace ReportPro3_Designer
{
	public static class Functions
	{
		/// <summary>How many ReportProInit calls are not yet matched by ReportProUnInit.</summary>
		public static int nInitCount;

		public static void ReportProInit()
		{
			nInitCount++;
		}

		public static void ReportProUnInit()
		{
			if (nInitCount > 0)
			{
				nInitCount--;
			}
		}
	}
}

namespace ReportPro3_Rdd
{
	public static class Functions
	{
		private static readonly Dictionary<int, string> aTexts = new Dictionary<int, string>
		{
			{ 4002, "Cancel" }, { 4005, "OK" }, { 4285, "Configuration" }, { 4286, "Report" }, { 4287, "Print" },
			{ 4288, "Preview" }, { 4289, "Export" }, { 4290, "Report file" }, { 4291, "Report title" },
			{ 4292, "Report description" }, { 4293, "Open report" }, { 4294, "Report files" }, { 4295, "*.rpt" },
			{ 4296, "Error" }, { 4297, "The report cannot be closed" }, { 4298, "Error" }, { 4299, "The file is not a valid report" },
			{ 4300, "Print job" }, { 4301, "Dialog caption" }, { 4302, "Dialog message" },
			{ 4303, "Copies" }, { 4304, "Dialog caption" }, { 4305, "Zoom mode" }, { 4306, "Zoom" }, { 4307, "Two page" },
			{ 4308, "Whole page" }, { 4309, "Page width" }, { 4310, "Zoom percent" },
			{ 4311, "File name" }, { 4312, "Save dialog caption" }, { 4313, "Save dialog message" },
		};

		public static string rpLangString(int nId)
		{
			return aTexts.TryGetValue(nId, out string c) ? c : nId.ToString();
		}
	}
}
