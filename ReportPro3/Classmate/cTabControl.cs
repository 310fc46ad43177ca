using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>
	/// Tab control (SysTabControl32) whose tabs each carry a page window: the page of the selected
	/// tab is shown and the others are hidden. Used by ReportPro's configuration dialog (021).
	/// </summary>
	public unsafe class cTabControl : cControl
	{
		private const uint TCM_GETCURSEL = 0x130B;
		private const uint TCM_INSERTITEMW = 0x133E;
		private const uint TCIF_TEXT = 1;
		private const uint TCN_SELCHANGE = unchecked((uint)-551);

		[StructLayout(LayoutKind.Sequential)]
		private struct _winTCITEM
		{
			public uint mask, dwState, dwStateMask;
			public IntPtr pszText;
			public int cchTextMax, iImage;
			public IntPtr lParam;
		}

		protected readonly List<cWindow> aPages = new List<cWindow>();

		public cTabControl(params __Usual[] args) : base(args)
		{
		}

		public virtual int TabCount => aPages.Count;

		public virtual cWindow GetPageFromIndex(uint nIndex)
		{
			return nIndex < aPages.Count ? aPages[(int)nIndex] : null;
		}

		/// <summary>Adds a tab at the end; the first page added is the one shown.</summary>
		public virtual bool AddTab(string cCaption, cWindow oPage)
		{
			_winTCITEM sItem = default(_winTCITEM);
			sItem.mask = TCIF_TEXT;
			sItem.pszText = Marshal.StringToHGlobalUni(cCaption ?? "");
			int nIndex = Win32.SendMessage((void*)hWnd, TCM_INSERTITEMW, (void*)aPages.Count, &sItem);
			Marshal.FreeHGlobal(sItem.pszText);
			if (nIndex < 0 && hWnd != IntPtr.Zero)
			{
				return false;
			}
			aPages.Add(oPage);
			ShowPage(aPages.Count == 1 ? 0 : SendMessage(TCM_GETCURSEL, 0, 0));
			return true;
		}

		protected virtual void ShowPage(int nIndex)
		{
			for (int i = 0; i < aPages.Count; i++)
			{
				if (i == nIndex)
				{
					aPages[i]?.Show(5);		// SW_SHOW
				}
				else
				{
					aPages[i]?.Hide();
				}
			}
		}

		public override int _ProcessNotifyMsg(cControlNotifyEvent oEvent)
		{
			if (oEvent.NotifyCode == TCN_SELCHANGE)
			{
				ShowPage(SendMessage(TCM_GETCURSEL, 0, 0));
				return 0;
			}
			return base._ProcessNotifyMsg(oEvent);
		}
	}
}
