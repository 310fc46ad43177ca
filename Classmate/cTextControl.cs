/*
 * Reads and writes a text control's window text by message, copying through an unmanaged buffer
 * that each accessor allocates and frees itself.
 */
using System;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	public unsafe partial class cTextControl : cControl
	{
		/// <summary>The window text of the control.</summary>
		public virtual string TextValue
		{
			get
			{
				int nLen = SendMessage(VOWin32APILibrary.Functions.WM_GETTEXTLENGTH, 0, 0);
				// One extra byte holds the terminating zero, and WM_GETTEXT is told the size
				// including it: 5 characters get a 6-byte buffer.
				IntPtr pText = XSharp.RT.Functions.MemAlloc((uint)nLen + 1);
				SendMessage(VOWin32APILibrary.Functions.WM_GETTEXT, nLen + 1, (int)pText);
				string cText = XSharp.RT.Functions.Psz2String(pText);
				XSharp.RT.Functions.MemFree(pText);
				return cText;
			}
			set
			{
				// Null is sent as an empty string; the buffer is freed once SendMessage returns.
				IntPtr pText = XSharp.RT.Functions.StringAlloc(value ?? "");
				SendMessage(VOWin32APILibrary.Functions.WM_SETTEXT, 0, (int)pText);
				XSharp.RT.Functions.MemFree(pText);
			}
		}

		[ClipperCallingConvention(new string[] { })]
		public cTextControl(params __Usual[] args) : base(args)
		{
		}
	}
}
