using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>The cAnimationControl class</summary>
	public partial class cAnimationControl : cControl
	{
		/// <summary>
		/// Animation notifications arrive in the high word of wParam, the same way as other
		/// WM_COMMAND codes.
		/// </summary>
		private const uint ACN_START = 1;
		private const uint ACN_STOP = 2;
		private const uint ACM_OPEN = 0x0464;

		/// <exclude />
		public override int _ProcessCommandMsg(cEvent oEvent)
		{
			uint eCode;

			eCode = Core.HiWord(oEvent.wParam);
			if (eCode == ACN_START || eCode == ACN_STOP)
			{
				// Start and stop both reach the parent as the same event type.
				return this.oParent.OnAnimationChange(new cAnimationChangeEvent(new __Usual[] { new __Usual((object)oEvent) }));
			}
			else
			{
				return base._ProcessCommandMsg(oEvent);
			}
		}

		/// <summary>Closes the currently opened file for playing.</summary>
		public virtual unsafe bool Close()
		{
			return Win32.Animate_Close((void*)hWnd);
		}

		/// <exclude />
		public override bool Destroy()
		{
			// The clip is closed first because Close still needs the window handle.
			this.Close();
			return base.Destroy();
		}

		/// <summary>Loads and opens the indicated AVI file.</summary>
		public virtual unsafe bool LoadFromFile(string cFile)
		{
			bool lSuccess;
			IntPtr pszFile;

			lSuccess = false;
			// The path is copied to native memory, which is freed as soon as Animate_Open returns.
			// A failed allocation returns false.
			if ((pszFile = RT.StringAlloc(cFile)) != IntPtr.Zero)
			{
				lSuccess = Win32.Animate_Open((void*)this.hWnd, new __Psz(pszFile));
				RT.MemFree(pszFile);
			}
			return lSuccess;
		}

		/// <summary>Loads and opens AVI clip from the VO.Resources file.</summary>
		public virtual unsafe bool LoadFromResource(cResourceID oResourceID)
		{
			// A nonzero result means the clip was opened.
			return SendMessage(ACM_OPEN, oResourceID.HInstance, oResourceID.Address) != 0;
		}

		/// <summary>Plays a segment of the indicated AVI file.</summary>
		public virtual unsafe bool Play(int nFrom, int nTo, int nRepeatCount)
		{
			// Frame numbers are cut to 16 bits, so 70000 becomes 4464. A repeat count of -1
			// becomes 0xFFFFFFFF, which means repeat indefinitely.
			return Win32.Animate_Play((void*)this.hWnd, (ushort)nFrom, (ushort)nTo, (uint)nRepeatCount);
		}

		/// <summary>Seeks to a specific frame in the AVI file and displays that frame.</summary>
		public virtual unsafe bool Seek(ushort nFrame)
		{
			return Win32.Animate_Seek((void*)this.hWnd, nFrame);
		}

		/// <summary>Stops playing an AVI clip.</summary>
		public virtual unsafe bool Stop()
		{
			return Win32.Animate_Stop((void*)this.hWnd);
		}
	}
}
