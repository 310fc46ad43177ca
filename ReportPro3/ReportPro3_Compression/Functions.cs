/*
 * Wires memory blocks or files into input and output buffer objects and runs a new LZSS Compress
 * or Expand over them once. It then frees the coder and closes both ends, returning the byte count
 * the output received.
 */
using System;
using ReportPro3;
using XSharp;

namespace ReportPro3_Compression
{
	public static class Functions
	{
		public const int DEFAULT_BUFFER_SIZE = 16384;

		/// <summary>
		/// Serves as the byte stride through pNodes. It is computed with sizeof because the pointer
		/// fields make it depend on pointer size.
		/// </summary>
		public static readonly unsafe uint LZSS_NODE_SIZE = (uint)sizeof(LZSSNode);

		public static void InitializeModule()
		{
		}

		public static void ShutdownModule()
		{
		}

		/// <summary>
		/// The caller owns both blocks; the output block is cleared before use, and the result is
		/// the compressed length.
		/// </summary>
		public static unsafe uint LZSSCompressBuffer(void* pSource, uint nSourceSize, void* pCompressBuffer, uint nCompressBufferSize)
		{
			cIOInputBuffer oInput;
			cIOOutputBuffer oOutput;
			LZSS oCmp;
			uint nReturn;

			oInput = new cIOInputBuffer((__Usual)new IntPtr(pSource), (__Usual)nSourceSize);
			oOutput = new cIOOutputBuffer((__Usual)new IntPtr(pCompressBuffer), (__Usual)nCompressBufferSize);

			oCmp = new LZSS();

			nReturn = oCmp.Compress(oInput, oOutput);

			// Destroy frees only the coder's window and trees; closing the memory buffers leaves
			// the caller's blocks untouched.
			oCmp.Destroy();
			oInput.Close();
			oOutput.Close();

			return nReturn;
		}

		public static uint LZSSCompressFile(string cSourceFile, string cCmpFile)
		{
			cIOInputFile oInput;
			cIOOutputFile oOutput;
			LZSS oCmp;
			uint nReturn;

			oInput = new cIOInputFile((__Usual)cSourceFile);
			oOutput = new cIOOutputFile((__Usual)cCmpFile);

			oCmp = new LZSS();

			nReturn = oCmp.Compress(oInput, oOutput);

			oCmp.Destroy();
			oInput.Close();
			// Closing the output file flushes any buffered bytes before the handle is closed.
			oOutput.Close();

			return nReturn;
		}

		public static unsafe uint LZSSExpandBuffer(void* pCompressedBuffer, uint nCompressedBufferSize, void* pExpandBuffer, uint nExpandBufferSize)
		{
			cIOInputBuffer oInput;
			cIOOutputBuffer oOutput;
			LZSS oCmp;
			uint nReturn;

			oInput = new cIOInputBuffer((__Usual)new IntPtr(pCompressedBuffer), (__Usual)nCompressedBufferSize);
			oOutput = new cIOOutputBuffer((__Usual)new IntPtr(pExpandBuffer), (__Usual)nExpandBufferSize);

			oCmp = new LZSS();

			nReturn = oCmp.Expand(oInput, oOutput);

			oCmp.Destroy();
			oInput.Close();
			oOutput.Close();

			return nReturn;
		}

		/// <summary>
		/// Reads cCmpFile and writes the expanded bytes to cSourceFile.
		/// </summary>
		public static uint LZSSExpandFile(string cCmpFile, string cSourceFile)
		{
			cIOInputFile oInput;
			cIOOutputFile oOutput;
			LZSS oCmp;
			uint nReturn;

			oInput = new cIOInputFile((__Usual)cCmpFile);
			oOutput = new cIOOutputFile((__Usual)cSourceFile);

			oCmp = new LZSS();

			nReturn = oCmp.Expand(oInput, oOutput);

			oCmp.Destroy();
			oInput.Close();
			oOutput.Close();

			return nReturn;
		}
	}
}
