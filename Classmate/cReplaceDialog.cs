/*
 * Shows the system find-and-replace box without blocking. It hooks the box with a shared callback
 * and stores a GCHandle to this object in sSelf, so the callback can reach it. ReplaceText reads
 * and writes the replacement buffer inside sFR.
 */
using System;
using XSharp;
using System.Runtime.InteropServices;
using System.Linq;
#pragma warning disable 1591
namespace Classmate
{
	public partial class cReplaceDialog : cFindDialog
	{
		private const uint FR_ENABLEHOOK = 0x100;

		/// <summary>Assign this string to specifiy the replace text. (see also <see cref="ReplaceText"/>)</summary>
		public virtual unsafe string ReplaceText
		{
			get
			{
				return XSharp.RT.Functions.Psz2String((*sFR).lpstrReplaceWith);
			}
			set
			{
				// Copies the smaller of wReplaceWithLen and the text length plus terminator; for
				// example, "hello" with a length of 10 copies 6.
				XSharp.RT.Functions.MemCopyString((IntPtr)(*sFR).lpstrReplaceWith, value + "\0", (uint)XSharp.RT.Functions.Min((__Usual)(*sFR).wReplaceWithLen, (__Usual)(uint)((value == null ? 0 : value.Length) + 1)));
			}
		}

		public override unsafe bool Show(int nShowState)
		{
			(*sFR).Flags |= FR_ENABLEHOOK;
			(*sFR).lCustData = (int)sSelf;
			(*sFR).lpfnHook = (void*)Marshal.GetFunctionPointerForDelegate(Classmate_Gui.Functions.delCommonFindTextDlg);

			nError = 0;
			gch = System.Runtime.InteropServices.GCHandle.Alloc(this);
			(*sSelf).pSelf = GCHandle.ToIntPtr(gch);
			hWnd = (IntPtr)VOWin32APILibrary.Functions.ReplaceText(sFR);

			// A zero handle means the box was not created, and nError then holds the extended
			// error code.
			if (hWnd == IntPtr.Zero)
			{
				nError = VOWin32APILibrary.Functions.CommDlgExtendedError();
				return false;
			}

			return true;
		}
	}
}
