/*
 * Routes the dialog-initialization and dialog-color messages to overridable handlers, and keeps a
 * result code. EndDialog stores that code before closing through EndWindow, so a subclass can
 * change how the dialog closes by overriding EndWindow.
 */
using XSharp;
#pragma warning disable 1591
namespace Classmate
{
	public partial class cBaseDialog : cWindow
	{
		private const uint WM_INITDIALOG = 0x0110;
		private const uint WM_CTLCOLORDLG = 0x0136;

		protected cResourceID oResourceID;
		protected int nResult;
		protected int nMaxX;
		protected int nMaxY;
		protected int nScrolledX;
		protected int nScrolledY;

		public bool AutoScrollBars;
		public bool ScrollOnControlFocus;

		public override int _Default(cEvent oEvent)
		{
			// Because this returns 0, OnCtlColorDlg also returns 0 unless a subclass overrides one
			// of the two methods.
			return 0;
		}

		public override int Dispatch(cEvent oEvent)
		{
			switch (oEvent.uMsg)
			{
				case WM_INITDIALOG:
					return OnInitDialog(oEvent);
				case WM_CTLCOLORDLG:
					return OnCtlColorDlg(oEvent);
			}
			return base.Dispatch(oEvent);
		}

		public virtual int Result
		{
			get
			{
				return nResult;
			}
		}

		public virtual bool EndDialog(int nResult)
		{
			this.nResult = nResult;
			return EndWindow();
		}

		public virtual int OnCtlColorDlg(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnInitDialog(cEvent oEvent)
		{
			return 1;
		}
	}
}
