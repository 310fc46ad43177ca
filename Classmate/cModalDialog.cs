/*
 * Runs the dialog through DialogBoxParam, which builds it from the resource template and blocks
 * until EndDialog; sSelf is passed as the init parameter. Choosing Close on the system menu ends
 * it with result 0.
 */
using System;
using XSharp;
using System.Runtime.InteropServices;
#pragma warning disable 1591
namespace Classmate
{
	public partial class cModalDialog : cBaseDialog
	{
		private const uint SC_CLOSE = 0xF060;

		public override unsafe bool EndWindow()
		{
			return VOWin32APILibrary.Functions.EndDialog((void*)hWnd, nResult);
		}

		public override int OnSysCommand(cEvent oEvent)
		{
			if ((oEvent.wParam & 0xFFF0) == SC_CLOSE)
			{
				EndDialog(0);
				return 1;
			}

			return base.OnSysCommand(oEvent);
		}

		public override unsafe bool Show(int nShowState)
		{
			IntPtr dlgProc;
			dlgProc = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(Classmate_Gui.Functions.delDialog);

			nResult = VOWin32APILibrary.Functions.DialogBoxParam(oResourceID.HInstance, new __Psz((IntPtr)oResourceID.Address), ParenthWnd, (void*)dlgProc, (int)sSelf);

			// DialogBoxParam reports failure as -1.
			return nResult > -1;
		}
	}
}
