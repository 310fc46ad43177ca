/*
 * Exposes a cWindow to COM as an in-place UI window. Each IOleWindow and IOleInPlaceUIWindow call
 * is forwarded to the window's handler, and the handler's result is returned as the COM result.
 * Border pointers are cast to _winRECT, and the active-object and name pointers pass through
 * untyped.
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
    public class cIOleInPlaceUIWindow : global::Classmate.xIOleInPlaceUIWindow
    {	
	
	// Protected Variables Declaration */

		protected cWindow oWindow;	 



		/// <summary>
		/// oWindow is dereferenced by every method without a check, so the window passed here must
		/// not be null.
		/// </summary>
		public cIOleInPlaceUIWindow(cWindow oWnd)
		{
			this.oWindow = oWnd;
			return;
		}	

		~cIOleInPlaceUIWindow() 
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
	}
	}  
