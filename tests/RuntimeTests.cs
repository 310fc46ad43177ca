/*
 * Checks the runtime rules the program's jobs depend on: inexact string equality under SetExact,
 * round trips of amounts through Str and Val, day.month.year date text, one-based array positions
 * against a zero-based indexer, and case-blind late-bound calls.
 */
using XSharp;
using Xunit;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

// Rules of the X# runtime stand-in that the program's jobs rest on.
public class RuntimeTests
{
	[Fact]
	public void StringEqualsWithExactOffComparesUpToTheRightSide()
	{
		// With exactness off, the left string only has to begin with the right one, so trailing
		// text and an empty right side match, but a shorter left side never does.
		Assert.True(__Usual.__InexactEquals("8110 ", "8110"));
		Assert.True(__Usual.__InexactEquals("najom2015", ""));
		Assert.False(__Usual.__InexactEquals("81", "8110"));
		Assert.False(__Usual.__InexactEquals("8110", "8120"));
		// SetExact returns the previous setting, and the finally block restores it so the global
		// switch does not leak into other tests. With exactness on, only trailing spaces are
		// ignored.
		bool old = RT.SetExact(true);
		try
		{
			Assert.False(__Usual.__InexactEquals("8110 ", "81"));
			Assert.True(__Usual.__InexactEquals("81  ", "81"));
		}
		finally
		{
			RT.SetExact(old);
		}
	}

	[Fact]
	public void AmountsGoThroughStrAndValUnchanged()
	{
		Assert.Equal("        1234.56", RT.Str(1234.56, 15, 2));
		Assert.Equal("-0.50", Core.AllTrim(RT.Str(-0.5, 8, 2)));
		Assert.Equal("1.01", Core.AllTrim(RT.Str(1.005, 10, 2)));
		Assert.Equal(1234.56, (double)RT.Val(Core.AllTrim(RT.Str(1234.56, 15, 2))));
		Assert.Equal("N", RT.ValType(RT.Val("abc")));
		Assert.Equal(0.0, (double)RT.Val("abc"));
		Assert.Equal(2.68, (double)RT.Round(2.675, 2));
	}

	[Fact]
	public void DatesReadAndWriteAsDayMonthYear()
	{
		__Date d = RT.CToD("05.03.2024");
		Assert.Equal(2024, d.Year);
		Assert.Equal(3, d.Month);
		Assert.Equal(5, d.Day);
		Assert.Equal("05.03.2024", RT.DToC(d));
		Assert.Equal("20240305", RT.DToS(d));
		Assert.True(RT.CToD("31.02.2024").IsEmpty);
		Assert.Equal("          ", RT.DToC(__Date.NullDate()));
		Assert.True(RT.Empty(RT.CToD("")));
	}

	[Fact]
	public void ArrayPositionsAreOneBasedWhileTheIndexerIsZeroBased()
	{
		__Array a = new __Array("8110", "8120", "8130");
		Assert.Equal(2u, RT.AScan(a, "8120"));
		Assert.Equal("8120", (string)a[2 - 1]);
		Assert.Equal(0u, RT.AScan(a, "9"));
		// ADel shifts the later elements down and leaves the last slot NIL without shrinking the
		// array.
		RT.ADel(a, 1);
		Assert.Equal("8120", (string)a[0]);
		Assert.True(a[2].IsNil);
		__Usual u = a;
		Assert.Equal("8130", (string)((IIndexer)u)[1]);
	}

	private class Payer
	{
		public string Meno = "Novák";
		public int Calls;
		public __Usual Zaplat(__Usual nSuma) { Calls++; return nSuma * 2; }
		/// <summary>
		/// Send calls this for a name no member matches, passing the name upper-cased as the first
		/// argument, as the Odhlas call shows.
		/// </summary>
		public __Usual NoMethod(params __Usual[] args) => "no " + args[0].ToString();
	}

	[Fact]
	public void LateBoundNamesIgnoreCase()
	{
		var p = new Payer();
		Assert.Equal(20, (int)RT.Send(p, "ZAPLAT", 10));
		Assert.Equal(1, p.Calls);
		Assert.Equal("Novák", (string)RT.IVarGet(p, "meno"));
		RT.IVarPut(p, "MENO", "Kováč");
		Assert.Equal("Kováč", p.Meno);
		Assert.Equal("no ODHLAS", (string)RT.Send(p, "Odhlas"));
	}
}
