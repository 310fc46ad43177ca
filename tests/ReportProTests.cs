using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using ReportPro3;
using XSharp;
using Xunit;

// ReportPro3 library: the formula add-in of part 013 as the report engine calls it, and the
// settings string of part 021's control (no window here: the control and its COM object are not
// constructed, as their constructors make Win32 windows; the COM object only carries the report).
public class ReportProTests
{
	// The engine asks the add-in for its signatures, then calls a function named in a report
	// expression by that name (case-insensitive, as X# names are), passing the expression's arguments.
	private static __Usual CallUdf(string cExpressionName, params __Usual[] args)
	{
		Type tAddIn = typeof(ReportPro3_UDF.Functions);
		var aSignatures = (__Array)tAddIn.GetMethod("rpFunctionList").Invoke(null, null);
		string cSignature = aSignatures.Select(u => (string)(__Usual)u).First(c => c.StartsWith(cExpressionName + "(", StringComparison.OrdinalIgnoreCase));
		string cName = cSignature.Substring(0, cSignature.IndexOf('('));
		MethodInfo m = tAddIn.GetMethod(cName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
		return (__Usual)m.Invoke(null, new object[] { args });
	}

	[Fact]
	public void UdfTestAddsTheExpressionsTwoArguments()
	{
		Assert.Equal(5, (int)CallUdf("test", 2, 3));
		Assert.Equal("Daň 2026", (string)CallUdf("TEST", "Daň ", "2026"));
	}

	[Fact]
	public void UdfTestWithAnOmittedArgumentTakesItAsNil()
	{
		Assert.Equal(7, (int)CallUdf("Test", 7));
	}

	private static rpActiveXControl ControlWithReport(out rpReport oReport)
	{
		var oAX = (cActiveXControl)FormatterServices.GetUninitializedObject(typeof(cActiveXControl));
		GC.SuppressFinalize(oAX);
		oAX.oReport = oReport = new rpReport();
		var oControl = (rpActiveXControl)FormatterServices.GetUninitializedObject(typeof(rpActiveXControl));
		typeof(rpActiveXControl).GetField("oAXControl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oControl, oAX);
		return oControl;
	}

	[Fact]
	public void ControlSettingsStringRoundTripsTheReportAndPrintSettings()
	{
		string cFile = Path.GetTempFileName();
		try
		{
			rpActiveXControl oControl = ControlWithReport(out rpReport oReport);
			oReport.LoadReport(cFile);
			oReport.SetReportStringAttribute(11021, "Daň z nehnuteľností 2026");
			oReport.SetReportStringAttribute(11020, "Tlač výmerov");
			oReport.SetReportStringAttribute(11022, "Vložte papier");
			string cData = oControl.BuildDataString();
			Assert.Equal("0\u0001" + cFile + "\u0001Daň z nehnuteľností 2026\u0001Tlač výmerov\u0001Vložte papier\u0001", cData);

			oReport.CloseReport();
			Assert.True(oControl.ParseDataString(cData));
			string cJob = "", cCaption = "", cMessage = "";
			Assert.True(oReport.IsValid);
			oReport.GetReportStringAttribute(11021, ref cJob);
			oReport.GetReportStringAttribute(11020, ref cCaption);
			oReport.GetReportStringAttribute(11022, ref cMessage);
			Assert.Equal(new[] { "Daň z nehnuteľností 2026", "Tlač výmerov", "Vložte papier" }, new[] { cJob, cCaption, cMessage });
		}
		finally
		{
			File.Delete(cFile);
		}
	}

	[Fact]
	public void ControlWithoutAReportGivesAnEmptySettingsString()
	{
		Assert.Equal("", ControlWithReport(out rpReport oReport).BuildDataString());
	}
}

// The program's report preview (024 PrezeranieZostavy, reached from the payments dialog and the accounting transfers)
// hands the report file to the engine.
public class ReportPreviewTests
{
	[Fact]
	public void PreviewLoadsAnExistingReportIntoTheEngineAndReleasesIt()
	{
		string cFile = Path.Combine(Path.GetTempPath(), "zostava" + Guid.NewGuid().ToString("N") + ".rpt");
		File.WriteAllText(cFile, "report");
		VO.TextBox.Answer = t => 1;	// the stand-in's word that it has no engine to draw the report
		try
		{
			Assert.True((bool)TALMELOR.Functions.PrezeranieZostavy(cFile));
			Assert.Equal(0, ReportPro3_Designer.Functions.nInitCount);
		}
		finally { File.Delete(cFile); VO.TextBox.Answer = null; }
	}
}
