using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;

namespace Classmate
{
	public partial class cMenu
	{
		/// <summary>The menu object of a popup item, kept in the item's extra block; null when there is none.</summary>
		public virtual unsafe cMenu GetSubMenu(uint nItem, bool lByPosition)
		{
			_winMENUITEMEXTRA* sItemExtra = (_winMENUITEMEXTRA*)this._GetMenuItemExtra(nItem, lByPosition);
			if (sItemExtra == null || (*sItemExtra).ChildMenu == null)
			{
				return null;
			}
			return GCHandle.FromIntPtr((IntPtr)(*sItemExtra).ChildMenu).Target as cMenu;
		}

		/// <summary>
		/// Sends the item's command symbol to its InvokeOn object, else to the menu's parent window.
		/// Returns 1 when a command was sent, 0 when the id is not an item of this menu.
		/// </summary>
		public virtual unsafe int _ProcessCommandMsg(cEvent oEvent)
		{
			uint nID = oEvent.wParam & 0xFFFF;
			_winMENUITEMEXTRA* sItemExtra;
			object oTarget;

			if (nID == 0 || (sItemExtra = (_winMENUITEMEXTRA*)this._GetMenuItemExtra(nID, false)) == null)
			{
				return 0;
			}
			string cCommand = ((__Symbol)(*sItemExtra).symCommand).ToString();
			if (cCommand == "")
			{
				return 0;
			}
			oTarget = (*sItemExtra).InvokeOn != null ? GCHandle.FromIntPtr((IntPtr)(*sItemExtra).InvokeOn).Target : this.oParent;
			if (oTarget == null || !XSharp.RT.Functions.IsMethod(new __Usual(oTarget), cCommand))
			{
				return 0;
			}
			XSharp.RT.Functions.Send(oTarget, cCommand);
			return 1;
		}

		/// <summary>A menu bar cannot be shown as a popup; cPopupMenu can.</summary>
		public virtual bool ShowAsPopup(cWindow oParent, cPoint oPoint)
		{
			return false;
		}
	}

	public partial class cWindow
	{
		/// <summary>Hands WM_NOTIFY to the control that sent it.</summary>
		public virtual unsafe int OnNotify(cControlNotifyEvent oEvent)
		{
			cControl oCntl;
			VO._winNMHDR* sHdr = (VO._winNMHDR*)oEvent.lParam;

			if (sHdr != null && (oCntl = Classmate_Gui.Functions.WindowObjectFromHandle((IntPtr)(*sHdr).hwndFrom) as cControl) != null)
			{
				return oCntl._ProcessNotifyMsg(oEvent);
			}
			return _Default(oEvent);
		}

		/// <summary>Hands WM_MEASUREITEM of an owner-drawn control to that control.</summary>
		public virtual unsafe int OnMeasureItem(cEvent oEvent)
		{
			VO._winMEASUREITEMSTRUCT* sMIS = (VO._winMEASUREITEMSTRUCT*)oEvent.lParam;
			cControl oCntl;

			if (sMIS != null && (*sMIS).CtlType != VOWin32APILibrary.Functions.ODT_MENU && (oCntl = Classmate_Gui.Functions.WindowObjectFromHandle(VOWin32APILibrary.Functions.GetDlgItem((void*)hWnd, (int)(*sMIS).CtlID)) as cControl) != null)
			{
				return oCntl.OnOwnerDraw_MeasureItem(oEvent);
			}
			return _Default(oEvent);
		}

		/// <summary>The frame puts no menus of its own into the shared OLE menu.</summary>
		public virtual unsafe int OnIOleInPlaceFrame_InsertMenus(void* hmenuShared, _winOLEMENUGROUPWIDTHS* sMenuWidths)
		{
			return 0;
		}
	}

	public partial class cControl
	{
		/// <summary>The default for a WM_NOTIFY of this control: the parent's default handling.</summary>
		public virtual int _ProcessNotifyMsg(cControlNotifyEvent oEvent)
		{
			return oParent._Default(oEvent);
		}

		/// <summary>Whether the control's window procedure is subclassed when it is created.</summary>
		public virtual bool SubClass()
		{
			return false;
		}
	}
}
