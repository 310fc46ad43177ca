/*
 * Exposes a cWindow to COM as an in-place frame by forwarding each call to the window's matching
 * On... handler and returning its result unchanged as the COM result. The handlers cover
 * IOleWindow, IOleInPlaceUIWindow and IOleInPlaceFrame. Pointers arrive from COM untyped. Border
 * arguments are cast to _winRECT, the InsertMenus widths to _winOLEMENUGROUPWIDTHS and the
 * accelerator message to _winMSG, while menu, window and object handles pass through as void*.
 * ClassInterface None keeps COM callers on the implemented interface instead of a generated class
 * interface.
 */
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using VO;
using XSharp;
using global::Classmate_Gui;
using System.Runtime.InteropServices;

namespace Classmate {	
	[ClassInterface(ClassInterfaceType.None)]
    public class cIOleInPlaceFrame : global::Classmate.xIOleInPlaceFrame {
	
	// Protected Variables Declaration */

		protected cWindow oWindow;	 



		/// <summary>
		/// Every method dereferences oWindow, so oWnd must not be null when COM starts calling in.
		/// </summary>
		public cIOleInPlaceFrame(cWindow oWnd)
		{
			this.oWindow = oWnd;
			return;
		}	

		~cIOleInPlaceFrame() 
		{  
			this.oWindow = null;
		} 	

		public virtual unsafe int GetWindow(void** pHWnd)
		{
			return this.oWindow.OnIOleWindow_GetWindow(pHWnd);
		}	

		public virtual int ContextSensitiveHelp(bool lEnterMode)
		{
			return this.oWindow.OnIOleWindow_ContextSensitiveHelp(lEnterMode);
		}	
	   
		/// <summary>
		/// The rectangle pointer is cast to _winRECT so that the window's handler can fill in the
		/// frame's border area.
		/// </summary>
		public virtual unsafe int GetBorder(void* sRectBorder)
		{
			return this.oWindow.OnIOleInPlaceUIWindow_GetBorder((_winRECT*)(sRectBorder));
		}	

		public virtual unsafe int RequestBorderSpace(void* sBorderWidths)
		{
			return this.oWindow.OnIOleInPlaceUIWindow_RequestBorderSpace((_winRECT*)(sBorderWidths));
		}	

		public virtual unsafe int SetBorderSpace(void* sBorderWidths)
		{
			return this.oWindow.OnIOleInPlaceUIWindow_SetBorderSpace((_winRECT*)(sBorderWidths));
		}	

		public virtual unsafe int SetActiveObject(void* oActiveObject, void* pszObjName)
		{
			return this.oWindow.OnIOleInPlaceUIWindow_SetActiveObject(oActiveObject, pszObjName);
		}	

		/// <summary>
		/// hmenuShared stays untyped, while the group-widths pointer is cast to
		/// _winOLEMENUGROUPWIDTHS for the handler.
		/// </summary>
		public virtual unsafe int InsertMenus(void* hmenuShared, void* sMenuWidths)
		{
			return this.oWindow.OnIOleInPlaceFrame_InsertMenus(hmenuShared, (_winOLEMENUGROUPWIDTHS*)(sMenuWidths));
		}	

		public virtual unsafe int SetMenu(void* hMenuShared, void* hOleMenu, void* hwndActiveObject)
		{
			return this.oWindow.OnIOleInPlaceFrame_SetMenu(hMenuShared, hOleMenu, hwndActiveObject);
		}	

		public virtual unsafe int RemoveMenus(void* hMenuShared)
		{
			return this.oWindow.OnIOleInPlaceFrame_RemoveMenus(hMenuShared);
		}	

		public virtual unsafe int SetStatusText(void* pszStatusText)
		{
			return this.oWindow.OnIOleInPlaceFrame_SetStatusText(pszStatusText);
		}	

		public virtual int EnableModeless(bool lEnable)
		{
			return this.oWindow.OnIOleInPlaceFrame_EnableModeless(lEnable);
		}	

		/// <summary>
		/// The message pointer is cast to _winMSG and passed on with wID.
		/// </summary>
		public virtual unsafe int TranslateAccelerator(void* sMsg, ushort wID)
		{
			return this.oWindow.OnIOleInPlaceFrame_TranslateAccelerator((_winMSG*)(sMsg), wID);
		}	
	
	}
	
}
