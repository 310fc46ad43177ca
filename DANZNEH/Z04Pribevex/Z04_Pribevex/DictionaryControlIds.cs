/*
 * Names two sets of integer constants: CISELNIKDLG_* and DlgBtnOk cover 100 to 105, and
 * CISELNIKPNL_* and PnlBtnVymazat cover 100 to 104. Numbers therefore recur across the sets, such
 * as 102 for DlgBtnOk and PnlBtnVymazat.
 */
namespace Z04_Pribevex
{
	internal static class DictionaryControlIds
	{
		internal const int DlgBtnOk = 102;
		internal const int CISELNIKDLG_BTNOPUSTIT = 103;
		internal const int CISELNIKDLG_POPIS = 100;
		internal const int CISELNIKDLG_POPLATOK = 101;
		internal const int CISELNIKDLG_TXT_POPIS = 104;
		internal const int CISELNIKDLG_TXT_POPLATOK = 105;
		internal const int CISELNIKPNL_BTNOPUSTIT = 101;
		internal const int CISELNIKPNL_BTNPRIDAT = 103;
		internal const int CISELNIKPNL_BTNUPRAVIT = 100;
		internal const int PnlBtnVymazat = 102;
		internal const int CISELNIKPNL_CISELNIKLIST = 104;
	}
}
