// Compresses the file named on the command line to <file>.lzs, then expands that to <file>.out.
using System;
using ReportPro3_Compression;

public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length != 1) { Console.WriteLine("usage: lzss <file>"); return 1; }
		if (!System.IO.File.Exists(args[0])) { Console.Error.WriteLine($"lzss: {args[0]}: no such file"); return 1; }
		uint nPacked = Functions.LZSSCompressFile(args[0], args[0] + ".lzs");
		uint nRestored = Functions.LZSSExpandFile(args[0] + ".lzs", args[0] + ".out");
		Console.WriteLine($"{args[0]}.lzs: {nPacked} bytes; {args[0]}.out: {nRestored} bytes");
		return 0;
	}
}
