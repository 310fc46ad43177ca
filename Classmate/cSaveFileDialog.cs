/*
 * Shows the blocking system save-file box with a hook callback that finds this object through a
 * GCHandle stored in sSelf. After the call returns, the window property is removed and the handle
 * is freed. On failure or cancel, the extended error code goes to nError.
 */
using System;
using XSharp;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace Classmate
{
	public partial class cSaveFileDialog : cOpenFileDialog
	{
		private const uint OFN_ENABLEHOOK = 0x20;

		public override unsafe bool Show(int nShowState)
		{
			(*sOFN).Flags |= OFN_ENABLEHOOK;
			(*sOFN).lCustData = (int)sSelf;
			(*sOFN).lpfnHook = (void*)Marshal.GetFunctionPointerForDelegate(Classmate_Gui.Functions.delCommonFileDlg);

			nError = 0;
			gch = System.Runtime.InteropServices.GCHandle.Alloc(this);
			(*sSelf).pSelf = GCHandle.ToIntPtr(gch);

			bool lRet;

			lRet = VOWin32APILibrary.Functions.GetSaveFileName(sOFN);

			if (!lRet)
			{
				nError = VOWin32APILibrary.Functions.CommDlgExtendedError();
			}

			VOWin32APILibrary.Functions.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)Classmate_Gui.Functions.nWindowObjectProp));

			gch.Free();
			return lRet;
		}
	}
}
