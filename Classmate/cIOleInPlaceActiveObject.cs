/*
 * Exposes a cWindow to COM as an in-place active object. GetWindow and ContextSensitiveHelp pass
 * straight through to the window's IOleWindow handlers. Every other method does nothing and
 * answers 0, the COM success code.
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
    public class cIOleInPlaceActiveObject : global::Classmate.xIOleInPlaceActiveObject {
	
	// Protected Variables Declaration */

		protected cWindow oWindow;	 

		/// <summary>
		/// A null oWnd leaves oWindow null, so a window must be passed here before COM calls
		/// GetWindow or ContextSensitiveHelp.
		/// </summary>
		public cIOleInPlaceActiveObject(cWindow oWnd)
		{
			if (oWnd != null)
			{
				this.oWindow = oWnd;
			}
			return;
		}	

		~cIOleInPlaceActiveObject() 
		{ 
			if (this.oWindow != null)
			{
				this.oWindow = null;
			}		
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
		/// Accelerators are not handled here, and 0 is returned for every message.
		/// </summary>
		public virtual unsafe int TranslateAccelerator(void* sMsg)
		{
			return 0; 
		}	

		public virtual int OnFrameWindowActivate(bool lActivate)
		{
			return 0;
		}	

		public virtual int OnDocWindowActivate(bool lActivate)
		{
			return 0;
		}	

		public virtual unsafe int ResizeBorder(void* sBorder, void* oUIWindow, bool lFrameWindow)
		{
			return 0;
		}	

		public virtual int EnableModeless(bool lEnable)
		{
			return 0;
		}	
	
	}
	
}
