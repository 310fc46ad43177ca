/*
 * Loads a cursor from a resource and wraps its handle, with helpers that move, confine, show and
 * hide the system cursor. The constructor turns its argument into a cResourceID and passes that
 * object's instance and address to LoadCursor. Position and Confine act on the global cursor
 * whatever handle is loaded, while SetCursor and Show make the loaded cursor current. Destroy,
 * also called by the finalizer, nulls the handle.
 */
using System;
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using VO;
using XSharp;
using global::Classmate_Gui;
namespace Classmate {	
	public class cPointer {	
		protected unsafe void* hPointer;	
		public virtual unsafe cPoint Position
		  { 	get
						{
							_winPOINT point;
							VOWin32APILibrary.Functions.GetCursorPos(&point);
							return new cPoint(new XSharp.__Usual[] {point.x, point.y});
						}

					set
						{
							cPoint pos = value;
							VOWin32APILibrary.Functions.SetCursorPos((int)pos.X,(int)pos.Y);

						}
		  }	


		[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "xResourceID" })]
		public unsafe cPointer(params XSharp.__Usual[] args)
		{
			// A cResourceID is used as given. A bare pointer is wrapped with a zero instance,
			// which makes LoadCursor pick from the system's predefined cursors. Any other value
			// becomes a cResourceID on the default module instance.
			XSharp.__Usual xResourceID = (args != null ? args.Length : 0)>=1?args[0]:XSharp.__Usual._NIL;
			cResourceID oCursor;
			if (global::XSharp.RT.Functions.IsObject(xResourceID))
			    {
			      oCursor = (cResourceID) __Usual.ToObject(xResourceID);
			    }

			    else if (global::XSharp.RT.Functions.IsPtr(xResourceID))
			    {
			      oCursor = new cResourceID(new XSharp.__Usual[] { xResourceID, System.IntPtr.Zero });
			    }

			    else
			    {
			      oCursor = new cResourceID(new XSharp.__Usual[] { xResourceID });
			    }
			hPointer = global::VOWin32APILibrary.Functions.LoadCursor(oCursor.HInstance, new XSharp.__Psz((System.IntPtr)oCursor.Address));
		}	

		~cPointer() 
		{	this.Destroy();		} 	

		/// <summary>
		/// A null box releases any confinement. Otherwise the cursor is first moved to the box
		/// origin and then clipped to the box's rectangle.
		/// </summary>
		public virtual unsafe bool Confine(cBoundingBox oBB)
		{
			if (oBB == null)
			{
				return global::VOWin32APILibrary.Functions.ClipCursor((_winRECT*) null);
			}
			_winRECT RectUnconfine;
			oBB.SetRect(&RectUnconfine);
			this.Position = oBB.Origin;
			return global::VOWin32APILibrary.Functions.ClipCursor(&RectUnconfine);
		}	


		public virtual unsafe bool Destroy() 
		{
			if (this.hPointer != null)
			{
				VOWin32APILibrary.Functions.DeleteObject(this.hPointer);
			}
			this.hPointer = null;
			return true;
		}	

		public virtual unsafe void* Handle()
		{
			return this.hPointer;
		}	

		public virtual int Hide()
		{
			// ShowCursor changes a display counter and returns the new count; the cursor stays
			// hidden while the count is below zero.
			return VOWin32APILibrary.Functions.ShowCursor(false);
		}	

		public virtual unsafe bool SetCursor()
		{
			global::VOWin32APILibrary.Functions.SetCursor(this.hPointer);
			return true;
		}	

		public virtual unsafe int Show()
		{
			// The loaded cursor is made current before the counter is raised, so the shape shown
			// is this one.
			VOWin32APILibrary.Functions.SetCursor(this.hPointer);
			return VOWin32APILibrary.Functions.ShowCursor(true);
		}	 
	
	}
	
}
