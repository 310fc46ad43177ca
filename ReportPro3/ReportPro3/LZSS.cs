/*
 * Implements LZSS compression over a 1024-byte sliding window with a 65-byte look-ahead. The
 * output is a bit stream packed most significant bit first, made of 9-bit literals (flag 1 plus
 * the byte) and 17-bit matches (flag 0, a 10-bit window index, and the length minus 2 in 6 bits).
 * To find matches, Compress keeps a binary tree of window positions for each first byte, built
 * from preallocated nodes. Each step unlinks the node of the slot about to be overwritten, reads a
 * new byte into that slot, and inserts the node for the new current position while measuring its
 * longest match. Expand rebuilds the same window from the stream. Both methods move
 * cIOInputBuffer/cIOOutputBuffer cursors, where nBitPos counts the bits left in the current byte,
 * and the memory allocated by the constructor is released by Destroy.
 */
using System;
using ReportPro3_Compression;
using static ReportPro3_Compression.LzssConstants;

namespace ReportPro3
{
	/// <summary>
	/// There is one node per window position, and nPos is that position, set once by the
	/// constructor. The links tie the node into its first byte's tree; a null parent means the node
	/// is a root or is in no tree.
	/// </summary>
	public unsafe struct LZSSNode
	{
		public void* sParent;
		public void* sSmallerChild;
		public void* sLargerChild;
		public uint nPos;
	}

	public unsafe class LZSS
	{
		protected byte* pWindow; //This is the whole point of the 'window'. The ability to decode one byte even if all previous bytes are lost (just set to 0 at the start).
		/// <summary>
		/// Holds WINDOW_SIZE node records spaced LZSS_NODE_SIZE bytes apart, so node k belongs to
		/// window slot k.
		/// </summary>
		protected byte* pNodes;
		/// <summary>
		/// Holds 256 tree roots, indexed by the first byte of the strings they hold; a null root
		/// means no such string is in the window.
		/// </summary>
		protected void** pRoots;

		public LZSS()
		{
			this.pWindow = (byte*)XSharp.RT.Functions.MemAlloc(WINDOW_SIZE).ToPointer();
			if (this.pWindow == null)
			{
				this.Destroy();
			}
			XSharp.RT.Functions.MemClear((IntPtr)this.pWindow, WINDOW_SIZE);
			this.pNodes = (byte*)XSharp.RT.Functions.MemAlloc(Functions.LZSS_NODE_SIZE * WINDOW_SIZE).ToPointer();
			if (this.pNodes == null)
			{
				this.Destroy();
			}
			XSharp.RT.Functions.MemClear((IntPtr)this.pNodes, Functions.LZSS_NODE_SIZE * WINDOW_SIZE);
			this.pRoots = (void**)XSharp.RT.Functions.MemAlloc((uint)(sizeof(IntPtr) * 256)).ToPointer();
			if (this.pRoots == null)
			{
				this.Destroy();
			}
			XSharp.RT.Functions.MemClear((IntPtr)this.pRoots, (uint)(sizeof(IntPtr) * 256));

			LZSSNode* pNode = (LZSSNode*)this.pNodes;
			uint dw;

			// Gives node k the nPos k for k from 0 to 1023; the links stay null from the clear
			// above.
			for (dw = 1; dw <= WINDOW_SIZE; dw++)
			{
				pNode->nPos = dw - 1;
				pNode++;
			}
		}

		public virtual uint Compress(cIOInputBuffer oInput, cIOOutputBuffer oOutPut)
		{
			uint dwBytesToWrite, dwMatchLen, dwMatchPos, dwWindowPos, dwBitCount;
			uint dwTmp1, dwShift, dwMask, dwTmp2, dwBits;
			int dwBytesToCmp;
			LZSSNode* pNode, pRoot, pParent, pSmallerChild, pLargerChild;
			void** pRootSlot;
			int nPos = 0;
			uint n2;
			uint n1;
			byte bFirst;

			// The look-ahead is at most 65 bytes, the longest length 6 bits can carry (63 + 2). A
			// 10-byte input makes it 10, and an empty input skips the loop, so the flush returns
			// 0.
			dwBytesToWrite = Math.Min(oInput.nBytesUsed, (uint)LOOK_AHEAD_SIZE);

			XSharp.RT.Functions.MemCopy((IntPtr)this.pWindow, (IntPtr)oInput.pBuffer, dwBytesToWrite);
			oInput.nPos = oInput.nPos + dwBytesToWrite;

			dwWindowPos = 0;
			dwMatchLen = 0;
			dwMatchPos = 0;

			while (dwBytesToWrite > 0)
			{
				// If the match length is 0 or 1, encode a single byte instead of
				// a possibly larger match.
				if (dwMatchLen <= BREAK_EVEN)
				{
					// A literal sets bit 8 as its flag and puts the byte in the low 8 bits; for
					// example, 'A' (0x41) becomes 0x141.
					dwTmp1 = (uint)WRITE_CHAR_MASK | this.pWindow[dwWindowPos];
					dwBytesToCmp = 1;
					dwBitCount = 9;
				}
				else
				{
					// The index goes in bits 6-15, the length minus 2 in bits 0-5, and bit 16
					// stays 0 as the flag; index 5 with length 4 gives (5 << 6) | 2 = 0x142.
					dwTmp1 = (dwMatchPos << LENGTH_BIT_COUNT) | (dwMatchLen - MATCH_LEN_ADJUST);
					dwBytesToCmp = (int)dwMatchLen;
					dwBitCount = RUN_BIT_LENGTH;
				}

				// Emits the low dwBitCount bits, as many per pass as fit in the current byte. With
				// nBitPos 8, the literal 0x141 first ORs in 0x141 >> 1 = 0xA0, then its last bit
				// becomes 0x80 in the next byte.
				while (dwBitCount > 0)
				{
					dwTmp2 = 32 - dwBitCount;
					dwMask = uint.MaxValue >> (int)dwTmp2;
					if (dwBitCount < oOutPut.nBitPos)
					{
						dwShift = dwBitCount;
						dwTmp2 = oOutPut.nBitPos - dwBitCount;
						dwBits = (dwTmp1 & dwMask) << (int)dwTmp2;
					}
					else if (dwBitCount > oOutPut.nBitPos)
					{
						dwShift = oOutPut.nBitPos;
						dwTmp2 = dwBitCount - oOutPut.nBitPos;
						dwBits = (dwTmp1 & dwMask) >> (int)dwTmp2;
					}
					else
					{
						dwShift = dwBitCount;
						dwBits = dwTmp1 & dwMask;
					}
					// OR is enough only because output blocks start cleared, both at construction
					// and after each file flush.
					oOutPut.pBuffer[oOutPut.nPos] |= (byte)dwBits;

					dwBitCount = dwBitCount - dwShift;
					oOutPut.nBitPos = oOutPut.nBitPos - dwShift;
					if (oOutPut.nBitPos <= 0)
					{
						oOutPut.nBitPos = 8;
						oOutPut.nPos = oOutPut.nPos + 1;
						if (oOutPut.nPos >= oOutPut.nBufferSize)
						{
							oOutPut.FlushBuffer();
						}
					}
				}

				// Slides the window once per input byte the token covers: once for a literal, and
				// L times for a match of length L.
				while (--dwBytesToCmp >= 0)
				{
					// Delete old strings and read new bytes
					n1 = (dwWindowPos + LOOK_AHEAD_SIZE) & WINDOW_POS_MASK;
					// n1 is the slot 65 past the old position, which holds the oldest byte of the
					// window and is about to be overwritten. Starting from position 0, n1 is 65
					// and the new position is 1.
					dwWindowPos = (dwWindowPos + 1) & WINDOW_POS_MASK;

					// Delete node
					pNode = (LZSSNode*)(this.pNodes + Functions.LZSS_NODE_SIZE * n1);
					// pRoot becomes whatever takes node n1's place: its only child if it has just
					// one, or null if it has none.
					pLargerChild = (LZSSNode*)pNode->sLargerChild;
					pSmallerChild = (LZSSNode*)pNode->sSmallerChild;

					if (pLargerChild == null)
					{
						pRoot = pSmallerChild;
					}
					else if (pSmallerChild == null)
					{
						pRoot = pLargerChild;
					}
					else
					{
						// When node n1 has two children, its replacement is the largest node of
						// its smaller subtree. That node is cut out of its own spot, with its
						// smaller child moving up, and then it takes both of n1's children.
						pRoot = pSmallerChild;
						while (pRoot->sLargerChild != null)
						{
							pRoot = (LZSSNode*)pRoot->sLargerChild;
						}

						pParent = (LZSSNode*)pRoot->sParent;
						pSmallerChild = (LZSSNode*)pRoot->sSmallerChild;

						if (pSmallerChild != null)
						{
							pSmallerChild->sParent = pParent;
						}

						if (pParent->sSmallerChild == pRoot)
						{
							pParent->sSmallerChild = pRoot->sSmallerChild;
						}
						else
						{
							pParent->sLargerChild = pRoot->sSmallerChild;
						}

						pSmallerChild = (LZSSNode*)pNode->sSmallerChild;
						pRoot->sSmallerChild = pSmallerChild;
						if (pSmallerChild != null)
						{
							pSmallerChild->sParent = pRoot;
						}

						pLargerChild = (LZSSNode*)pNode->sLargerChild;
						pRoot->sLargerChild = pLargerChild;
						if (pLargerChild != null)
						{
							pLargerChild->sParent = pRoot;
						}
					}

					// The replacement, or null, hangs from n1's old parent on the side where n1
					// was.
					pParent = (LZSSNode*)pNode->sParent;

					if (pRoot != null)
					{
						pRoot->sParent = pParent;
					}
					// A parentless node is a root, filed under the old byte at n1, unless it is in no
					// tree at all (never inserted, or replaced): then that byte's tree stays. Deletion
					// must come before the new byte is read.
					if (pParent == null)
					{
						bFirst = this.pWindow[n1];
						if (this.pRoots[bFirst] == pNode)
						{
							this.pRoots[bFirst] = pRoot;
						}
					}
					else if (pParent->sSmallerChild == pNode)
					{
						pParent->sSmallerChild = pRoot;
					}
					else
					{
						pParent->sLargerChild = pRoot;
					}

					// Read new byte
					if (oInput.nPos >= oInput.nBytesUsed && !oInput.FetchData())
					{
						dwBytesToWrite = dwBytesToWrite - 1;
						if (dwBytesToWrite == 0)
						{
							break;
						}
					}
					else
					{
						this.pWindow[n1] = oInput.pBuffer[oInput.nPos];
						oInput.nPos = oInput.nPos + 1;
					}

					dwMatchLen = 0;
					dwMatchPos = 0;

					// Insert Node
					pNode = (LZSSNode*)(this.pNodes + Functions.LZSS_NODE_SIZE * dwWindowPos);
					pNode->sLargerChild = null;
					pNode->sSmallerChild = null;
					pRootSlot = this.pRoots + this.pWindow[dwWindowPos];
					pRoot = (LZSSNode*)*pRootSlot;
					if (pRoot == null)
					{
						*pRootSlot = pNode;
						pNode->sParent = null;
					}
					else
					{
						n2 = pNode->nPos;
						while (true)
						{
							uint n3, n4;
							n3 = pRoot->nPos;
							// The comparison starts at the second byte, because the first byte
							// matches by choice of tree. On exit, n4 counts the equal leading
							// bytes, or is dwBytesToWrite + 1 when the whole look-ahead agrees.
							for (n4 = 1; n4 <= dwBytesToWrite; n4++)
							{
								// nPos is the byte difference wrapped to 0-255; 0 means the bytes
								// agree.
								nPos = (byte)(this.pWindow[(n2 + n4) & WINDOW_POS_MASK] - this.pWindow[(n3 + n4) & WINDOW_POS_MASK]);
								if (nPos != 0)
								{
									break;
								}
							}

							// Because the test is >=, a node later on the path wins a tie. A match
							// that covers the whole look-ahead is capped to its length, and the
							// new node takes the old node's place, so the tree keeps the newer
							// position.
							if (n4 >= dwMatchLen)
							{
								dwMatchPos = pRoot->nPos;
								dwMatchLen = n4;
								if (dwMatchLen >= dwBytesToWrite)
								{
									dwMatchLen = dwBytesToWrite;
									LzssConstants._ReplaceNode(this.pWindow, this.pRoots, pRoot, pNode);
									break;
								}
							}
							if (nPos > 0)
							{
								if (pRoot->sLargerChild == null)
								{
									pRoot->sLargerChild = pNode;
									pNode->sParent = pRoot;
									break;
								}
								pRoot = (LZSSNode*)pRoot->sLargerChild;
							}
							else
							{
								if (pRoot->sSmallerChild == null)
								{
									pRoot->sSmallerChild = pNode;
									pNode->sParent = pRoot;
									break;
								}
								pRoot = (LZSSNode*)pRoot->sSmallerChild;
							}
						}
					}
				}
			}

			// flush the output buffer...
			oOutPut.FlushBuffer();

			// This is the sum that FlushBuffer added up over every flush.
			return oOutPut.nBytesUsed;
		}

		/// <summary>
		/// The pointers are nulled after freeing, so a second call does nothing.
		/// </summary>
		public virtual void Destroy()
		{
			if (this.pWindow != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.pWindow);
			}
			if (this.pNodes != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.pNodes);
			}
			if (this.pRoots != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.pRoots);
			}
			this.pWindow = null;
			this.pNodes = null;
			this.pRoots = null;
		}

		public virtual uint Expand(cIOInputBuffer oInput, cIOOutputBuffer oOutput)
		{
			uint dwLoop, dwPosition, dwBit, dwNBits, dwMask, dwTmp1, dwTmp2;
			uint dwMatchPos, dwMatchLen, dwEntry;
			byte bCharacter;

			dwLoop = 0;
			dwPosition = 0;
			// Expand
			while (true)
			{
				// Fetch another buffer of data, if necessary
				if (oInput.nPos >= oInput.nBytesUsed)
				{
					if (!oInput.FetchData())
					{
						oOutput.FlushBuffer();
						return oOutput.nBytesUsed;
					}
				}

				// Get the flag bit directly
				dwNBits = oInput.nBitPos - 1;
				dwMask = 1u << (int)dwNBits;
				dwBit = oInput.pBuffer[oInput.nPos] & dwMask;

				oInput.nBitPos--;
				if (oInput.nBitPos <= 0)
				{
					oInput.nPos++;
					oInput.nBitPos = 8;
				}

				if (dwBit != 0)
				{
					dwNBits = 8;
				}
				else
				{
					dwNBits = INDEX_BIT_COUNT + LENGTH_BIT_COUNT;
				}

				dwEntry = 0;

				// Collects bits most significant first across byte edges. If 16 bits are needed
				// and 3 remain, it takes those 3 shifted left by 13, then a whole byte shifted
				// left by 5, then the top 5 bits of the next byte.
				while (dwNBits > 0)
				{
					// Fetch another buffer of data, if necessary
					if (oInput.nPos >= oInput.nBytesUsed)
					{
						// Running out of input, even in the middle of a token, ends expansion.
						// Compress pads its last byte with fewer than 8 zero bits; these read as a
						// match flag whose 16 bits never arrive, so nothing extra is written.
						if (!oInput.FetchData())
						{
							oOutput.FlushBuffer();
							return oOutput.nBytesUsed;
						}
					}

					dwTmp1 = 32 - dwNBits;
					dwMask = uint.MaxValue >> (int)dwTmp1;

					if (dwNBits > oInput.nBitPos)
					{
						dwTmp1 = oInput.nBitPos;
						dwTmp2 = dwNBits - oInput.nBitPos;
						dwMask = dwMask >> (int)dwTmp2;
						dwEntry = dwEntry | ((dwMask & oInput.pBuffer[oInput.nPos]) << (int)dwTmp2);
					}
					else
					{
						if (dwNBits < oInput.nBitPos)
						{
							dwTmp1 = dwNBits;
							dwTmp2 = oInput.nBitPos - dwNBits;
							dwMask = dwMask << (int)dwTmp2;
							dwEntry = dwEntry | ((dwMask & oInput.pBuffer[oInput.nPos]) >> (int)dwTmp2);
						}
						else
						{
							dwTmp1 = dwNBits;
							dwEntry = dwEntry | (dwMask & oInput.pBuffer[oInput.nPos]);
						}
					}

					dwNBits = dwNBits - dwTmp1;
					oInput.nBitPos = oInput.nBitPos - dwTmp1;

					if (oInput.nBitPos <= 0)
					{
						oInput.nPos++;
						oInput.nBitPos = 8;
					}
				}

				if (dwBit != 0)
				{
					bCharacter = (byte)dwEntry;
					// dwPosition starts at 0, like Compress's window position, so a match index
					// names the same slot in both.
					this.pWindow[dwPosition] = bCharacter;
					dwPosition = (dwPosition + 1) & WINDOW_POS_MASK;
					oOutput.pBuffer[oOutput.nPos] = bCharacter;
					oOutput.nPos++;
					if (oOutput.nPos >= oOutput.nBufferSize)
					{
						oOutput.FlushBuffer();
					}
				}
				else
				{
					// Adds 1 here, and the loop below runs one time more than that, so a stored 2
					// copies 4 bytes.
					dwMatchLen = (dwEntry & ((1 << LENGTH_BIT_COUNT) - 1)) + 1;
					dwMatchPos = dwEntry >> LENGTH_BIT_COUNT;

					// Copies one byte at a time, so if the source overlaps dwPosition, bytes just
					// written are repeated.
					for (dwLoop = 0; dwLoop <= dwMatchLen; dwLoop++)
					{
						uint dwI;

						dwI = (dwMatchPos + dwLoop) & WINDOW_POS_MASK;

						bCharacter = this.pWindow[dwI];
						this.pWindow[dwPosition] = bCharacter;
						dwPosition = (dwPosition + 1) & WINDOW_POS_MASK;
						oOutput.pBuffer[oOutput.nPos] = bCharacter;
						oOutput.nPos++;
						if (oOutput.nPos >= oOutput.nBufferSize)
						{
							oOutput.FlushBuffer();
						}
					}
				}
			}
		}
	}
}

namespace ReportPro3_Compression
{
	internal static partial class LzssConstants
	{
		/// <summary>
		/// Must be a power of two so that &amp; WINDOW_POS_MASK wraps positions; 1024 slots fit the
		/// 10-bit index.
		/// </summary>
		internal const int WINDOW_SIZE = 1024;
		internal const int WINDOW_POS_MASK = 1023;
		internal const int WRITE_RUN_MASK = 65536;
		// (0x100 | pWindow[nIndex])
		internal const int WRITE_CHAR_MASK = 256;
		/// <summary>
		/// Length of a match token: 1 flag bit + 10 index bits + 6 length bits.
		/// </summary>
		internal const int RUN_BIT_LENGTH = 17;
		internal const int RUN_READ_MASK = 32768;
		internal const int READ_RUN_MASK = 32768;
		internal const int BYTE_READ_MASK = 128;
		internal const int READ_CHAR_MASK = 128;
		/// <summary>
		/// Lengths of 1 or less go out as literals; a 2-byte match costs 17 bits, against 18 for
		/// two literals.
		/// </summary>
		internal const int BREAK_EVEN = 1;
		internal const int LOOK_AHEAD_SIZE = 65;
		internal const int LOOK_AHEAD_SIZE_LOOP = 64;

		internal const int INDEX_BIT_COUNT = 10;
		internal const int LENGTH_BIT_COUNT = 6;
		internal const int MAX_LOOK_AHEAD_SIZE = 64;
		/// <summary>
		/// Storing the length minus 2 lets 6 bits cover lengths 2 to 65, which equals
		/// LOOK_AHEAD_SIZE.
		/// </summary>
		internal const int MATCH_LEN_ADJUST = 2;

		/// <summary>
		/// Puts pNew in pOld's place in its tree: same parent (or root slot) and same children.
		/// pOld leaves the tree.
		/// </summary>
		internal static unsafe void _ReplaceNode(byte* pWindow, void** pRoots, ReportPro3.LZSSNode* pOld, ReportPro3.LZSSNode* pNew)
		{
			// When pOld has no parent it is a root; its slot is indexed by its first byte, which
			// pNew shares.
			ReportPro3.LZSSNode* pParent = (ReportPro3.LZSSNode*)pOld->sParent;

			if (pParent == null)
			{
				pRoots[pWindow[pOld->nPos]] = pNew;
			}
			else if (pParent->sSmallerChild == pOld)
			{
				pParent->sSmallerChild = pNew;
			}
			else
			{
				pParent->sLargerChild = pNew;
			}
			pNew->sParent = pParent;
			pNew->sSmallerChild = pOld->sSmallerChild;
			pNew->sLargerChild = pOld->sLargerChild;
			if (pNew->sSmallerChild != null)
			{
				((ReportPro3.LZSSNode*)pNew->sSmallerChild)->sParent = pNew;
			}
			if (pNew->sLargerChild != null)
			{
				((ReportPro3.LZSSNode*)pNew->sLargerChild)->sParent = pNew;
			}
			// With these links cleared, a later delete of pOld in Compress finds nothing to
			// unhook.
			pOld->sParent = null;
			pOld->sSmallerChild = null;
			pOld->sLargerChild = null;
		}
	}
}
