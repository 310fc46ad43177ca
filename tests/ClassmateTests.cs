/*
 * Builds small dBASE III files byte by byte with WriteDbf and drives cDBServer through reads,
 * writes, appends, orders, seeks, filters, scopes, deletion and packing, then checks the SQL
 * helpers DToCSQL and SQLSuccess. Each table test writes its own file in the temp folder, closes
 * the server and deletes the file. In the first test a second server reopens the file, which shows
 * that the writes reached the disk.
 */
using System;
using System.IO;
using System.Text;
using Classmate;
using XSharp;
using Xunit;

// Parts 003 and 004: the DBF table server cDBServer and the SQL layer's pure helpers.
public class ClassmateTests
{
	/// <summary>A dBASE III file with NAME C(10), AMOUNT N(8,2), PAID L and the given rows.</summary>
	private static string WriteDbf(params string[] rows)
	{
		string cFile = Path.Combine(Path.GetTempPath(), "cm" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".dbf");
		var fields = new[] { ("NAME", 'C', 10, 0), ("AMOUNT", 'N', 8, 2), ("PAID", 'L', 1, 0) };
		var ms = new MemoryStream();
		ms.Write(new byte[] { 3, 126, 1, 1 }, 0, 4);
		ms.Write(BitConverter.GetBytes(rows.Length), 0, 4);
		// Header length is the 32-byte file header, plus 32 bytes per field descriptor, plus 1
		// terminator byte: 32 + 96 + 1 = 129.
		ms.Write(BitConverter.GetBytes((ushort)(32 + 32 * fields.Length + 1)), 0, 2);
		// Record length 20 is the deletion flag 1 + NAME 10 + AMOUNT 8 + PAID 1.
		ms.Write(BitConverter.GetBytes((ushort)20), 0, 2);
		ms.Write(new byte[20], 0, 20);
		foreach (var f in fields)
		{
			// Each descriptor holds the name from offset 0, zero padded, the type at 11, the
			// length at 16 and the decimals at 17; every other byte stays zero.
			var d = new byte[32];
			Encoding.ASCII.GetBytes(f.Item1).CopyTo(d, 0);
			d[11] = (byte)f.Item2;
			d[16] = (byte)f.Item3;
			d[17] = (byte)f.Item4;
			ms.Write(d, 0, 32);
		}
		ms.WriteByte(0x0D);
		foreach (string r in rows)
		{
			// The leading space is the not-deleted flag, so each row string must give exactly the
			// 19 bytes of NAME, AMOUNT and PAID; a shorter one makes Write throw and a longer one
			// is cut off.
			ms.Write(Encoding.ASCII.GetBytes(" " + r), 0, 20);
		}
		ms.WriteByte(0x1A);
		File.WriteAllBytes(cFile, ms.ToArray());
		return cFile;
	}

	[Fact]
	public void DbServerOpensSkipsReadsWritesAndAppends()
	{
		string cFile = WriteDbf("Novak        12.50T", "Horvath     100.00F", "Kral          0.75F");
		var oServer = new cDBServer();
		Assert.True(oServer.Open(cFile, ""));
		Assert.Equal(3, oServer.LastRec);
		Assert.Equal("Novak     ", (string)oServer.FieldGetSym("NAME"));
		oServer.Skip(1);
		Assert.Equal(2, oServer.RecNo);
		Assert.Equal(100.0, (double)oServer.FieldGet(2));
		Assert.False((bool)oServer.FieldGet(3));
		Assert.True(oServer.FieldPut(3, true));
		// Skipping five from record 2 passes record 3, so the server ends up at end of file before
		// Append adds record 4.
		oServer.Skip(5);
		Assert.True(oServer.Eof);
		Assert.True(oServer.Append(true));
		Assert.True(oServer.FieldPutSym("NAME", "Zelena"));
		Assert.True(oServer.FieldPut(2, 3.5));
		oServer.Close();

		var oAgain = new cDBServer();
		Assert.True(oAgain.Open(cFile, ""));
		Assert.Equal(4, oAgain.LastRec);
		oAgain.Goto(2);
		Assert.True((bool)oAgain.FieldGet(3));
		oAgain.GoBottom();
		Assert.Equal("Zelena    ", (string)oAgain.FieldGet(1));
		Assert.Equal(3.5, (double)oAgain.FieldGet(2));
		Assert.Equal("AMOUNT", oAgain.FieldName(2));
		oAgain.Close();
		File.Delete(cFile);
	}

	[Fact]
	public void DbServerSeeksOnAnOrderAndDeletesUnderLock()
	{
		string cFile = WriteDbf("Novak        12.50T", "Horvath     100.00F", "Kral          0.75F");
		var oServer = new cDBServer();
		Assert.True(oServer.Open(cFile, ""));
		// The NAME order sorts the rows as 2, 3, 1, so its top is record 2.
		Assert.True(oServer.OrdCreate("", "NAME", "NAME", __Usual._NIL, false, null));
		oServer.GoTop();
		Assert.Equal(2, oServer.RecNo);
		Assert.False(oServer.Seek("Zz", false));
		Assert.True(oServer.Eof);
		Assert.True(oServer.Seek("Kral", false));
		Assert.Equal(3, oServer.RecNo);
		// Delete only marks record 3; Goto still reaches it and Deleted shows the mark until Pack
		// removes it and LastRec drops to 2.
		Assert.True(oServer.Delete());
		oServer.Goto(3);
		Assert.True(oServer.Deleted);
		Assert.True(oServer.Pack());
		Assert.Equal(2, oServer.LastRec);
		oServer.Close();
		Assert.False(oServer.Used);
		File.Delete(cFile);
	}

	[Fact]
	public void DbServerSkipsUnderAFilterAndAScopeToTheEnd()
	{
		string cFile = WriteDbf("Novak        12.50T", "Horvath     100.00F", "Kral          0.75T", "Zelena        3.00T");
		var oServer = new cDBServer();
		Assert.True(oServer.Open(cFile, ""));
		// The filter block reads PAID from whatever record the server is on at the time, through
		// the closure over oServer; rows 1, 3 and 4 are paid.
		Assert.True(oServer.SetFilter(new __Usual(new __Codeblock((Func<__Usual[], __Usual>)(a => oServer.FieldGetSym("PAID")))), "PAID"));
		oServer.GoTop();
		var aVisited = new System.Collections.Generic.List<int>();
		for (int i = 0; i < 10 && !oServer.Eof; i++, oServer.Skip(1)) aVisited.Add(oServer.RecNo);
		Assert.Equal(new[] { 1, 3, 4 }, aVisited);
		Assert.True(oServer.ClearFilter());
		Assert.True(oServer.OrdCreate("", "NAME", "NAME", __Usual._NIL, false, null));
		// Scope 0 sets the top key and scope 1 the bottom key of the NAME order 2, 3, 1, 4, so
		// only records 3 and 1 fall between them.
		oServer.OrdScope(0, "Kral");
		oServer.OrdScope(1, "Novak");
		oServer.GoTop();
		aVisited.Clear();
		for (int i = 0; i < 10 && !oServer.Eof; i++, oServer.Skip(1)) aVisited.Add(oServer.RecNo);
		Assert.Equal(new[] { 3, 1 }, aVisited);
		oServer.Close();
		File.Delete(cFile);
	}

	[Fact]
	public void DbServerDoesNotOpenAMissingFile()
	{
		Assert.False(new cDBServer().Open(Path.Combine(Path.GetTempPath(), "missing-cm.dbf"), ""));
	}

	[Fact]
	public void UniqueAliasesAreDistinctWhileTablesAreOpen()
	{
		string cFile = WriteDbf("Novak        12.50T");
		// The alias is requested before the open, and the server then gets that same one; a
		// different alias comes back only while a table holds the first.
		string cFirst = Classmate_Rdd.Functions.GetUniqueAlias();
		var oServer = new cDBServer();
		Assert.True(oServer.Open(cFile, ""));
		Assert.Equal(cFirst, oServer.Alias);
		string cSecond = Classmate_Rdd.Functions.GetUniqueAlias();
		Assert.NotEqual(cFirst, cSecond);
		Assert.StartsWith("_XYZ", cSecond);
		oServer.Close();
		File.Delete(cFile);
	}

	[Fact]
	public void SqlDatesAreIsoAndTheDateFormatStays()
	{
		string cFormat = XSharp.RT.Functions.GetDateFormat();
		Assert.Equal("2024-03-07", Classmate_Sql.Functions.DToCSQL(new __Date(2024, 3, 7)));
		Assert.Equal(cFormat, XSharp.RT.Functions.GetDateFormat());
	}

	[Fact]
	public void SqlSuccessAcceptsSuccessWithInfoOnly()
	{
		Assert.True(Classmate_Sql.Functions.SQLSuccess(0));
		Assert.True(Classmate_Sql.Functions.SQLSuccess(1));
		Assert.False(Classmate_Sql.Functions.SQLSuccess(-1));
		Assert.False(Classmate_Sql.Functions.SQLSuccess(100));
	}
}
