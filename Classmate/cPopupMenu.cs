/*
 * Shows a menu as a context menu at a point and dispatches the chosen command before returning.
 */
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using global::VOWin32APILibrary.File;
using global::VOWin32APILibrary.Resource;
using VO;
using XSharp;
using global::Classmate_Gui;
namespace Classmate {
    public class cPopupMenu : global::Classmate.cMenu {	 

		/// <summary>
		/// With TPM_RETURNCMD, TrackPopupMenuEx returns the chosen item's ID, or 0 when the menu is
		/// dismissed, instead of posting a command message. That value becomes wParam of a fresh
		/// cEvent handed to _ProcessCommandMsg. The window's ActiveContextMenu points at this menu
		/// only while tracking and dispatch run. Without a window argument the stored parent is
		/// used, and false is returned when both are null. A given window is stored as parent only
		/// if none is set. A null point means the current cursor position.
		/// </summary>
		public override unsafe bool ShowAsPopup(cWindow oParent, cPoint oPoint)
		{
			_winPOINT sPoint;
			if (oParent == null)
			{
				if ((object)(oParent=(global::Classmate.cWindow)this.oParent)==null)
				{
					return false;
				}
			} else if (this.oParent == null)
			{
				this.oParent = oParent;
			}
			if (oPoint == null)
			{
				VOWin32APILibrary.Functions.GetCursorPos(&sPoint);
			} else {			
				sPoint.x = (int)oPoint.X;
				sPoint.y = (int)oPoint.Y;
			}
			oParent.ActiveContextMenu = this; 
			cEvent oEvent;
			(oEvent=new cEvent()).wParam  = Classmate_Gui.Functions.TrackPopupMenuEx(this.hMenu, (uint)VOWin32APILibrary.Constants.TPM_RETURNCMD, sPoint.x, sPoint.y, 0, oParent.Handle(0), (_winRECT*) null);
			this._ProcessCommandMsg(oEvent);
			oParent.ActiveContextMenu = null;
			return true;
		}	


	}
	
}
