/*
 * Packs data with the LZSS functions and expands it again, both in memory through pointers to
 * pinned arrays and through files in a throwaway temp folder. Each case must give back exactly the
 * original bytes at a smaller packed size.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ReportPro3_Compression;
using Xunit;

// Part 022: LZSS compression of memory blocks and files, as ReportPro3_Compression.Functions offers it.
public unsafe class LzssTests
{
	/// <summary>
	/// Seed 7 makes the text the same on every run; the cut is counted in characters, so the UTF-8
	/// result is longer than n wherever letters with diacritics occur.
	/// </summary>
	private static byte[] Sample(int n)
	{
		var sb = new StringBuilder();
		var rnd = new Random(7);
		while (sb.Length < n)
		{
			sb.Append("Poplatník " + rnd.Next(1000) + " zaplatil daň z nehnuteľností. ");
		}
		return Encoding.UTF8.GetBytes(sb.ToString().Substring(0, n));
	}

	[Fact]
	public void BufferRoundTripGivesTheBytesBackSmaller()
	{
		// text, a run of one byte, a short pattern repeated: each packs to the share given
		foreach (var (source, nShare) in new[] { (Sample(20000), 2), (new byte[200000], 10), (Encoding.ASCII.GetBytes(new StringBuilder().Insert(0, "abc", 50000).ToString()), 10) })
		{
			// The packed buffer gets twice the input size as room to grow; restored is exactly the
			// input length, which the expand count must reach.
			byte[] packed = new byte[source.Length * 2];
			byte[] restored = new byte[source.Length];
			uint nPacked, nRestored;
			fixed (byte* pSource = source, pPacked = packed, pRestored = restored)
			{
				nPacked = Functions.LZSSCompressBuffer(pSource, (uint)source.Length, pPacked, (uint)packed.Length);
				nRestored = Functions.LZSSExpandBuffer(pPacked, nPacked, pRestored, (uint)restored.Length);
			}
			Assert.True(nPacked < source.Length / nShare, "repetitive input gets smaller: " + nPacked);
			Assert.Equal((uint)source.Length, nRestored);
			Assert.Equal(source, restored);
		}
	}

	[Fact]
	public void FileRoundTripGivesTheBytesBack()
	{
		string dir = Path.Combine(Path.GetTempPath(), "lzss" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			// larger than one 16 KB block, and random bytes at the end that do not compress
			byte[] source = new byte[70000];
			// Only the first 60000 bytes of the longer UTF-8 sample are copied.
			Array.Copy(Sample(60000), source, 60000);
			var tail = new byte[10000];
			new Random(3).NextBytes(tail);
			Array.Copy(tail, 0, source, 60000, 10000);
			string src = Path.Combine(dir, "in.bin"), cmp = Path.Combine(dir, "in.lzs"), back = Path.Combine(dir, "out.bin");
			File.WriteAllBytes(src, source);

			uint nPacked = Functions.LZSSCompressFile(src, cmp);
			uint nRestored = Functions.LZSSExpandFile(cmp, back);

			Assert.Equal(new FileInfo(cmp).Length, (long)nPacked);
			Assert.True(nPacked < source.Length);
			Assert.Equal((uint)source.Length, nRestored);
			Assert.Equal(source, File.ReadAllBytes(back));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}
}
