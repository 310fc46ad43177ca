using System;
using XSharp;

namespace ReportPro3
{
	/// <summary>
	/// Byte cursor with bit granularity over a raw block. nBitPos counts the bits still free in
	/// pBuffer[nPos], filled from the most significant bit down; 8 means the byte is untouched.
	/// </summary>
	public unsafe class cIOBuffer
	{
		public byte* pBuffer;
		public uint nBufferSize;
		public uint nBytesUsed;
		public uint nPos;
		public uint nBitPos;

		/// <summary>
		/// Argument one is the block pointer and argument two its size; missing arguments become
		/// NIL.
		/// </summary>
		public cIOBuffer(params __Usual[] x)
		{
			int nCount = x != null ? x.Length : 0;
			__Usual uBuffer = nCount >= 1 ? x[0] : __Usual._NIL;
			__Usual uSize = nCount >= 2 ? x[1] : __Usual._NIL;
			this.pBuffer = (byte*)((IntPtr)uBuffer).ToPointer();
			this.nBufferSize = (uint)uSize;
			this.nBytesUsed = 0;
			this.nPos = 0;
			this.nBitPos = 8;
		}

		public virtual void Close()
		{
		}
	}

	public partial class cIOInputBuffer : cIOBuffer
	{
		/// <summary>
		/// A memory input holds all its data from the start: the whole block counts as used.
		/// </summary>
		public cIOInputBuffer(params __Usual[] x) : base(x)
		{
			this.nBytesUsed = this.nBufferSize;
		}

		/// <summary>
		/// A memory input already holds all its data, so there is never more to fetch.
		/// </summary>
		public virtual bool FetchData()
		{
			return false;
		}
	}

	public unsafe partial class cIOOutputBuffer : cIOBuffer
	{
		/// <summary>
		/// Compress ORs bits into the block, so it starts cleared.
		/// </summary>
		public cIOOutputBuffer(params __Usual[] x) : base(x)
		{
			if (this.pBuffer != null)
			{
				XSharp.RT.Functions.MemClear((IntPtr)this.pBuffer, this.nBufferSize);
			}
		}

		/// <summary>
		/// Adds the bytes filled so far, a half-filled one included, to the total and restarts the
		/// bit cursor on a fresh byte.
		/// </summary>
		public virtual bool FlushBuffer()
		{
			this.nBytesUsed = this.nBytesUsed + this.nPos + (this.nBitPos < 8 ? 1u : 0u);
			this.nPos = 0;
			this.nBitPos = 8;
			return true;
		}
	}

	public unsafe partial class cIOInputFile : cIOInputBuffer
	{
		protected void* hFile;

		/// <summary>
		/// Opens the file for reading and fetches its first block.
		/// </summary>
		public cIOInputFile(params __Usual[] x) : base(XSharp.RT.Functions.MemAlloc(ReportPro3_Compression.Functions.DEFAULT_BUFFER_SIZE), ReportPro3_Compression.Functions.DEFAULT_BUFFER_SIZE)
		{
			IntPtr h = XSharp.Core.Functions.FOpen2(x.Length > 0 ? (string)x[0] : null, XSharp.Core.Functions.FO_READ);
			this.hFile = h == XSharp.Core.Functions.F_ERROR ? null : h.ToPointer();
			this.nBytesUsed = 0;
			if (this.hFile != null)
			{
				this.FetchData();
			}
		}

		public override void Close()
		{
			if (hFile != null)
			{
				XSharp.Core.Functions.FClose((IntPtr)hFile);
			}
			if (pBuffer != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pBuffer);
			}
			hFile = null;
			pBuffer = null;
			base.Close();
		}

		public override bool FetchData()
		{
			// FRead3 returns the number of bytes read; zero ends the input.
			this.nBytesUsed = XSharp.RT.Functions.FRead3((IntPtr)hFile, (IntPtr)pBuffer, nBufferSize);
			this.nPos = 0;
			this.nBitPos = 8;
			return this.nBytesUsed != 0;
		}
	}

	public unsafe partial class cIOOutputFile : cIOOutputBuffer
	{
		protected void* hFile;

		/// <summary>
		/// Creates the file, or empties it, and gives it a cleared block to fill.
		/// </summary>
		public cIOOutputFile(params __Usual[] x) : base(XSharp.RT.Functions.MemAlloc(ReportPro3_Compression.Functions.DEFAULT_BUFFER_SIZE), ReportPro3_Compression.Functions.DEFAULT_BUFFER_SIZE)
		{
			IntPtr h = XSharp.Core.Functions.FCreate2(x.Length > 0 ? (string)x[0] : null, 0);
			this.hFile = h == XSharp.Core.Functions.F_ERROR ? null : h.ToPointer();
		}

		public override void Close()
		{
			if (hFile != null)
			{
				// Flush first so pending bytes, including a half-filled one, reach the file.
				this.FlushBuffer();
				XSharp.Core.Functions.FClose((IntPtr)hFile);
			}
			if (pBuffer != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pBuffer);
			}
			hFile = null;
			pBuffer = null;
			base.Close();
		}

		public override bool FlushBuffer()
		{
			if (this.nBitPos < 8)
			{
				// The byte at nPos already holds some bits, so it is written too.
				this.nBytesUsed = this.nBytesUsed + XSharp.RT.Functions.FWrite3((IntPtr)hFile, (IntPtr)pBuffer, this.nPos + 1);
			}
			else if (this.nPos > 0)
			{
				this.nBytesUsed = this.nBytesUsed + XSharp.RT.Functions.FWrite3((IntPtr)hFile, (IntPtr)pBuffer, this.nPos);
			}
			// Cleared because Compress ORs bits into these bytes, which must start at zero.
			XSharp.RT.Functions.MemClear((IntPtr)this.pBuffer, this.nBufferSize);
			this.nPos = 0;
			this.nBitPos = 8;
			return true;
		}
	}
}
