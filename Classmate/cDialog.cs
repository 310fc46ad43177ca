/*
 * Runs a dialog as an ordinary window and makes it modal by hand. Show disables the owning
 * top-level window and, where different, an outer window found by walking up its parents. Show
 * then pumps messages in _ModalExec until lModalExec is cleared. OnClose calls
 * _EnableParents(true), which re-enables only what was disabled, using nModal as the record.
 * OnCreate sizes the window so its client area fits the controls built from the resource.
 */
using System;
using XSharp;
#pragma warning disable 1591
namespace Classmate
{
	public partial class cDialog : cBaseDialog
	{
		private const int GWL_STYLE = -16;
		private const int WS_CHILD = 0x40000000;

		protected int nModal;
		protected bool lModalExec;

		public virtual bool IsModal
		{
			get
			{
				return nModal > 0;
			}
		}

		/// <summary>
		/// nModal records what was disabled: 1 means nothing, 2 means hPform, and 3 means hPform
		/// and hForm. Re-enabling undoes exactly that.
		/// </summary>
		public virtual unsafe bool _EnableParents(bool lEnable)
		{
			void* hPform, hTmp, hForm;

			// This is set before the early return, so a dialog with no parent still enters the
			// message loop in Show.
			lModalExec = !lEnable;

			hPform = ParenthWnd;

			if (hPform == null)
			{
				return true;
			}

			// Skips child windows, so hPform becomes the first ancestor without the WS_CHILD
			// style.
			while (hPform != null &&
				(VOWin32APILibrary.Functions.GetWindowLong(hPform, GWL_STYLE) & WS_CHILD) == WS_CHILD)
			{
				hPform = VOWin32APILibrary.Functions.GetParent(hPform);
			}

			hTmp = hPform;
			hForm = hPform;

			// Walks upward from hPform and stops at the window whose parent has an empty client
			// rectangle.
			while (hTmp != null)
			{
				hForm = hTmp;
				hTmp = VOWin32APILibrary.Functions.GetParent(hForm);
				VO._winRECT rc;
				VOWin32APILibrary.Functions.GetClientRect(hTmp, &rc);
				if (VOWin32APILibrary.Functions.IsRectEmpty(&rc))
				{
					break;
				}
			}

			if (lEnable)
			{
				if (nModal > 1 && hPform != null)
				{
					VOWin32APILibrary.Functions.EnableWindow(hPform, true);
					if (nModal > 2 && hForm != null && hForm != hPform)
					{
						VOWin32APILibrary.Functions.EnableWindow(hForm, true);
					}
				}

				// Resetting nModal to 1 keeps IsModal true for a later Show.
				Hide();

				nModal = 1;
			}
			else
			{
				nModal = 1;
				// A window that is already disabled is left alone and not counted, so closing
				// never enables a window that was disabled before this dialog opened.
				if (hPform != null && VOWin32APILibrary.Functions.IsWindowEnabled(hPform))
				{
					VOWin32APILibrary.Functions.EnableWindow(hPform, false);
					nModal = 2;
					if (hForm != null && hForm != hPform && VOWin32APILibrary.Functions.IsWindowEnabled(hForm))
					{
						VOWin32APILibrary.Functions.EnableWindow(hForm, false);
						nModal = 3;
					}
				}
			}

			return true;
		}

		public virtual unsafe int _ModalExec()
		{
			// The active window's _PreProcessMessage can consume a message before it is translated
			// and dispatched.
			while (lModalExec)
			{
				VO._winMSG Msg;
				cWindow oWin;
				// GetMessage fails on WM_QUIT; posting it again lets the outer loop see the quit
				// too.
				if (!VOWin32APILibrary.Functions.GetMessage(&Msg, null, 0, 0))
				{
					VOWin32APILibrary.Functions.PostQuitMessage((int)Msg.wParam);
					return (int)Msg.wParam;
				}

				oWin = Classmate_Gui.Functions.oApplication.ActiveWindow;

				if (oWin == null || !oWin._PreProcessMessage(&Msg))
				{
					VOWin32APILibrary.Functions.TranslateMessage(&Msg);
					VOWin32APILibrary.Functions.DispatchMessage(&Msg);
				}
			}

			return 0;
		}

		public override int OnClose(cEvent oEvent)
		{
			if (lModalExec)
			{
				_EnableParents(true);
			}

			return base.OnClose(oEvent);
		}

		public override unsafe int OnCreate(cEvent oEvent)
		{
			nMaxX = 0;
			nMaxY = 0;
			nScrolledX = 0;
			nScrolledY = 0;
			AutoScrollBars = true;
			ScrollOnControlFocus = true;

			if (oResourceID != null)
			{
				VO._winRECT rcDlg;
				if (!Classmate_Gui.Functions.CreateControlsFromResource(this, oResourceID, &rcDlg))
				{
					VOWin32APILibrary.Functions.GetClientRect((void*)hWnd, &rcDlg);
				}
				nMaxX = rcDlg.right - rcDlg.left;
				nMaxY = rcDlg.bottom - rcDlg.top;
				cBoundingBox oWinArea = WindowArea;
				cBoundingBox oCanvasArea = CanvasArea;

				// Adds the frame size to the content size: content 400 wide, window 416 and canvas
				// 400 give a window width of 416.
				oWinArea.Width = nMaxX + oWinArea.Width - oCanvasArea.Width;
				oWinArea.Height = nMaxY + oWinArea.Height - oCanvasArea.Height;
				Size = oWinArea.Size;
				Repaint();
				UpdateWindow();
			}

			return base.OnCreate(oEvent);
		}

		public override unsafe bool Show(int nShowState)
		{
			void* hDlgFocus;

			if (hWnd == IntPtr.Zero)
			{
				return false;
			}

			if (IsModal)
			{
				_EnableParents(false);
			}

			AlignControls();

			// Focus is saved, moved to the dialog while it is shown, then restored.
			hDlgFocus = VOWin32APILibrary.Functions.GetFocus();
			VOWin32APILibrary.Functions.SetFocus((void*)hWnd);

			base.Show(nShowState);

			if (hDlgFocus != null)
			{
				VOWin32APILibrary.Functions.SetFocus(hDlgFocus);
			}

			// For a modal dialog, Show returns only after the loop ends.
			if (lModalExec)
			{
				_ModalExec();
			}

			return true;
		}
	}
}
