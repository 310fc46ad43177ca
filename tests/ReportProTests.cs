using System;
using System.Linq;
using System.Reflection;
using XSharp;
using Xunit;

// ReportPro3 library: the formula add-in of part 013 as the report engine calls it.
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
}
