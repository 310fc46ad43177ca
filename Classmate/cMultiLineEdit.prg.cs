/*
 * Wraps a multi-line edit control, turning line queries, tab stops and scrolling into edit-control
 * messages sent through SendMessage.
 */
using System;
using System.Linq;
using XSharp.RT;
using XSharp.Core;
using XSharp;
namespace Classmate
{
	public partial class cMultiLineEdit : cSingleLineEdit
	{
#region properties
	public virtual int FirstVisibleLine{
		get {
			return SendMessage((uint)EM.GETFIRSTVISIBLELINE,0,0);
		}
	}
	public virtual int LineCount{
		get {
			return SendMessage((uint)EM.GETLINECOUNT,0,0);
		}
	}
	unsafe public virtual __Array TabStops{
		set {
			unsafe {
				// The array is copied into a zeroed native buffer of 4-byte entries and sent with
				// its count; the buffer is then freed and the control repainted. An empty array
				// sends a count of 0.
				var aValue = value;
				UInt32 nTabs;
				nTabs = XSharp.RT.Functions.ALen(aValue);
				var i = 1;
				UInt32* pTabs =(uint*)( XSharp.RT.Functions.MemCAlloc(nTabs,4));
				while (i <= nTabs)
				{
					pTabs[i-1] = (uint)aValue[i - 1];
					i += 1;
				}
				SendMessage((uint)EM.SETTABSTOPS,(int)nTabs,pTabs);
				XSharp.RT.Functions.MemFree((IntPtr)pTabs);
				this.Repaint();
			}
			return;
		}
	}
#endregion
	unsafe public virtual string GetLine(int nLine) {
		unsafe {
			UInt32 nMaxChars;
			void* pPointer;
			IntPtr pBuffer;
			int nChars;
			string cText = "";
			// The buffer holds at least 2 bytes because its first word must carry the buffer size
			// for the line request. The reply is the number of characters copied, and only that
			// many bytes become the result.
			nMaxChars =(uint) (XSharp.RT.Functions.Max(2, GetLineLength(nLine)));
			pBuffer = (IntPtr)XSharp.RT.Functions.MemAlloc(nMaxChars);
			pPointer = pBuffer.ToPointer();
			if (pBuffer == IntPtr.Zero)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
			}
			 (*(ushort*)pPointer) = (ushort) nMaxChars;
			nChars = SendMessage((uint)EM.GETLINE,nLine,pPointer);
			if (nChars > 0)
			{
				cText = XSharp.RT.Functions.Mem2String((IntPtr)pPointer,(uint) nChars);
			}
			XSharp.RT.Functions.MemFree((IntPtr)pPointer);
			return cText;
		}
	}
	public virtual int GetLineFromCharPos(int nCharPos) {
		return SendMessage((uint)EM.LINEFROMCHAR,nCharPos,0);
	}
	public virtual int GetLineIndex(int nLineNo) {
		return SendMessage((uint)EM.LINEINDEX,nLineNo,0);
	}
	public virtual int GetLineLength(int nLine) {
		// LINELENGTH takes a character index, so the line's first index from LINEINDEX is passed
		// to it.
		return SendMessage((uint)EM.LINELENGTH,SendMessage((uint)EM.LINEINDEX,nLine,0),0);
	}
	public virtual int LineDown() {
		// Only the low 16 bits of the scroll reply are kept; the other page and line methods do
		// the same.
		return (int)((ushort)((uint)(SendMessage((uint)EM.SCROLL,(int)LINE_SCROLL.DOWN,0))));
	}
	public virtual int LineUp() {
		return (int)((ushort)((uint)(SendMessage((uint)EM.SCROLL,(int)LINE_SCROLL.UP,0))));
	}
	public virtual int PageDown() {
		return (int)((ushort)((uint)(SendMessage((uint)EM.SCROLL,(int)LINE_SCROLL.PAGEDOWN,0))));
	}
	public virtual int PageUp() {
		return (int)((ushort)((uint)(SendMessage((uint)EM.SCROLL,(int)LINE_SCROLL.PAGEUP,0))));
	}
	public virtual int ScrollHorizontal(int nChars) {
		// Horizontal counts go in the first argument and vertical ones in the second.
		return SendMessage((uint)EM.LINESCROLL,nChars,0);
	}
	public virtual int ScrollVertical(int nLines) {
		return SendMessage((uint)EM.LINESCROLL,0,nLines);
	}
	}
}
