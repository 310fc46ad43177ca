/*
 * Button that can show a bitmap or an icon and forwards its command notifications to the parent,
 * either to a method named by InvokeMethod or to the parent's click and focus handlers.
 */
using XSharp;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace Classmate
{
	public partial class cPushButton : cTextControl
	{
		protected object oImage;
		public bool Modified;
		public __Symbol InvokeMethod;

		public virtual unsafe cBitmap Bitmap
		{
			set
			{
				cBitmap oBmp;
				uint dwStyle;
				oBmp = value;
				dwStyle = WindowStyle;
				// Clears both image style bits before setting one, so the button never carries
				// both; the Icon setter does the same.
				dwStyle &= ~(uint)(BS_ICON | BS_BITMAP);
				dwStyle |= (uint)BS_BITMAP;
				WindowStyle = dwStyle;
				oImage = oBmp;
				SendMessage(BM_SETIMAGE, (int)IMAGE_BITMAP, oBmp.Handle());
			}
		}

		public virtual unsafe cIcon Icon
		{
			set
			{
				cIcon oIcon;
				uint dwStyle;
				oIcon = value;
				dwStyle = WindowStyle;
				dwStyle &= ~(uint)(BS_ICON | BS_BITMAP);
				dwStyle |= (uint)BS_ICON;
				WindowStyle = dwStyle;
				oImage = oIcon;
				SendMessage(BM_SETIMAGE, (int)IMAGE_ICON, oIcon.Handle());
			}
		}

		public virtual object Image
		{
			get
			{
				return oImage;
			}
		}

		public override int _ProcessCommandMsg(cEvent oEvent)
		{
			uint dwNotify;
			// The notification code is in the high word of wParam; 0 is BN_CLICKED.
			dwNotify = XSharp.Core.Functions.HiWord(oEvent.wParam);
			if (dwNotify == 0 || dwNotify == BN_DBLCLK)
			{
				Modified = true;
				// A parent method named by InvokeMethod takes precedence over OnControlClick.
				if (IsMethod((object)oParent, (string)InvokeMethod))
				{
					Send(new __Usual((object)oParent), InvokeMethod, new __Usual[0]);
					return 0;
				}
				return oParent.OnControlClick(new cControlClickEvent(new __Usual[] { new __Usual((object)oEvent) }));
			}
			if (dwNotify == BN_KILLFOCUS || dwNotify == BN_SETFOCUS)
			{
				// The second argument tells the parent whether focus was gained.
				return oParent.OnControlFocusChange(new cControlFocusChangeEvent(new __Usual[] { new __Usual((object)oEvent), dwNotify == BN_SETFOCUS }));
			}
			return oParent._Default(oEvent);
		}
	}
}
