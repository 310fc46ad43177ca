// Stand-in for the ReportPro engine's report object (rpReport): LoadReport takes a report file that
// exists and keeps the report's attributes by number; Preview, Print and PrintExport render nothing:
// they tell the user which report file they were given and that this machine has no report engine to
// draw it, and tell the owner window that the report started and ended.
using System.Collections.Generic;
using System.IO;
using XSharp;

namespace ReportPro3
{
	public class rpReport
	{
		private readonly Dictionary<int, object> aAttributes = new Dictionary<int, object>();
		private readonly object oOwner;

		/// <summary>Clipper style: the owner window that gets OnReportStart/OnReportEnd.</summary>
		public rpReport(params __Usual[] args)
		{
			oOwner = args != null && args.Length > 0 ? __Usual.ToObject(args[0]) : null;
		}

		public bool IsValid { get; private set; }

		/// <summary>Attribute 10002 holds the report file.</summary>
		public bool LoadReport(string cFile)
		{
			CloseReport();
			if (string.IsNullOrEmpty(cFile) || !File.Exists(cFile))
			{
				return false;
			}
			aAttributes[10002] = cFile;
			IsValid = true;
			return true;
		}

		public bool CloseReport()
		{
			aAttributes.Clear();
			IsValid = false;
			return true;
		}

		public bool GetReportStringAttribute(int nAttribute, ref string cValue)
		{
			if (!IsValid)
			{
				return false;
			}
			cValue = aAttributes.TryGetValue(nAttribute, out object o) ? o as string ?? "" : "";
			return true;
		}

		public bool SetReportStringAttribute(int nAttribute, string cValue)
		{
			if (IsValid)
			{
				aAttributes[nAttribute] = cValue ?? "";
			}
			return IsValid;
		}

		public bool GetReportIntAttribute(int nAttribute, ref int nValue)
		{
			if (!IsValid)
			{
				return false;
			}
			nValue = aAttributes.TryGetValue(nAttribute, out object o) && o is int n ? n : 0;
			return true;
		}

		public bool SetReportIntAttribute(int nAttribute, int nValue)
		{
			if (IsValid)
			{
				aAttributes[nAttribute] = nValue;
			}
			return IsValid;
		}

		/// <summary>No printer dialog here: answers as if the user confirmed, when a report is loaded.</summary>
		public bool ShowPrintDlg(int nFlags)
		{
			return IsValid;
		}

		public bool Preview()
		{
			return Run("zobraziť");
		}

		public bool Print()
		{
			return Run("vytlačiť");
		}

		public bool PrintExport()
		{
			return Run("vyexportovať");
		}

		private bool Run(string cCo)
		{
			if (!IsValid)
			{
				return false;
			}
			new VO.InfoBox(oOwner == null ? __Usual._NIL : new __Usual(oOwner), "Zostava", "Zostava " + aAttributes[10002]
				+ "\r\nNa tomto počítači nie je program zostáv ReportPro, ktorý by ju vedel " + cCo + ".").Show();
			if (oOwner != null)
			{
				XSharp.RT.Functions.Send(oOwner, "OnReportStart", new __Usual(this));
				XSharp.RT.Functions.Send(oOwner, "OnReportEnd", new __Usual(this));
			}
			return true;
		}
	}
}
