/*
 * Runs the Win32 message loop for the application and tracks its active window. Exec blocks in
 * GetMessage until WM_QUIT and returns its exit code. ExecWhileEvents only drains messages already
 * queued, and stops early when TerminateExecWhileEvents clears lLoop. Both loops let the active
 * window claim a message through _PreProcessMessage before translation and dispatch. Quit hands
 * each window of the current thread to EnumThreadWndProc, then posts the quit message.
 */
using System;
using System.Runtime.InteropServices;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>The cApp class</summary>
	public class cApp
	{
		private const uint PM_NOREMOVE = 0;

		protected cWindow oWindow;
		protected bool lLoop;
		protected string cAppName;

		/// <exclude />
		public virtual cWindow ActiveWindow
		{
			get
			{
				return this.oWindow;
			}
			set
			{
				oWindow = value;
			}
		}

		/// <exclude />
		public virtual unsafe void* AppInstance
		{
			get
			{
				return (void*)Marshal.GetHINSTANCE(typeof(Classmate_Gui.Functions).Module);
			}
		}

		/// <exclude />
		public virtual string AppName
		{
			get
			{
				// An empty name reads as "Standard Application"; the constructor turns null into
				// "" so this comparison holds.
				if (this.cAppName == "")
				{
					return "Standard Application";
				}
				return this.cAppName;
			}
			set
			{
				this.cAppName = value;
			}
		}

		/// <exclude />
		public cApp()
		{
			this.cAppName = this.cAppName ?? "";
		}

		/// <summary>Executes a Windows application.</summary>
		public virtual unsafe int Exec()
		{
			VO._winMSG oMsg;
			try
			{
				while (Win32.GetMessage(&oMsg, null, 0, 0))
				{
					// A true result means the window consumed the message, so it is neither
					// translated nor dispatched.
					if (this.oWindow != null && this.oWindow._PreProcessMessage(&oMsg))
					{
						continue;
					}
					Win32.TranslateMessage(&oMsg);
					Win32.DispatchMessage(&oMsg);
				}

				return (int)oMsg.wParam;
			}
			catch (Exception exc)
			{
				XSharp.VO.Functions.ErrorDialog(exc);
			}
			return 0;
		}

		/// <summary>Executes a Windows application while Windows events exist.</summary>
		public virtual unsafe int ExecWhileEvents()
		{
			VO._winMSG oMsg;
			lLoop = true;

			try
			{
				while (lLoop)
				{
					// PM_NOREMOVE only peeks, so an empty queue ends the call with 0 and the
					// following GetMessage cannot block.
					if (!Win32.PeekMessage(&oMsg, null, 0, 0, PM_NOREMOVE))
					{
						return 0;
					}
					if (!Win32.GetMessage(&oMsg, null, 0, 0))
					{
						// GetMessage has just taken WM_QUIT off the queue, so it is posted again
						// for an enclosing loop such as Exec to see.
						Win32.PostQuitMessage((int)oMsg.wParam);
						return (int)oMsg.wParam;
					}
					else
					{
						if (this.oWindow != null && this.oWindow._PreProcessMessage(&oMsg))
						{
							continue;
						}
						else
						{
							Win32.TranslateMessage(&oMsg);
							Win32.DispatchMessage(&oMsg);
						}
					}
				}
			}
			catch (Exception exc)
			{
				XSharp.VO.Functions.ErrorDialog(exc);
			}
			return 0;
		}

		/// <summary>Terminates the application.</summary>
		public virtual unsafe void Quit(int nResult = 0)
		{
			int nThreadID;
			IntPtr pEnumFunc;

#pragma warning disable 618
			nThreadID = AppDomain.GetCurrentThreadId();
#pragma warning restore 618
			EnumThreadWndProcDelegate oEnumProc = new EnumThreadWndProcDelegate(Classmate_Gui.Functions.EnumThreadWndProc);
			// KeepAlive stops the delegate from being collected while native code still calls
			// through its function pointer.
			pEnumFunc = Marshal.GetFunctionPointerForDelegate(oEnumProc);
			Win32.EnumThreadWindows((uint)nThreadID, (void*)pEnumFunc, 0);
			GC.KeepAlive(oEnumProc);

			Win32.PostQuitMessage(nResult);
		}

		/// <summary>Terminates the ExecWhileEvents method.</summary>
		public virtual void TerminateExecWhileEvents()
		{
			lLoop = false;
		}
	}
}
