/*
 * Declares an abstract partial window base whose virtual members give do-nothing defaults: getters
 * yield null, zero or false, setters discard the value, and the control, handle, paint and message
 * methods return false, null or zero, so a derived class overrides only what it supports.
 */
using XSharp;

namespace Classmate {
	public abstract partial class cBaseWindow {
		public int AlignMode;
//	PUBLIC:
		virtual public cPoint 	StartOrigin { get { return null; } }
		virtual public cDimension StartSize { get { return null; } }
		virtual public cPoint 	Origin { get { return null; } set { } }
		virtual public cDimension Size { get { return null; } set { } }
		virtual public uint 	PopupID { get { return 0; } set { } }
		virtual public uint 	TopicID { get { return 0; } set { } }
		virtual public bool 	Editable { get { return false; } set { } }
		/// <summary>
		/// Unlike the other getters, this builds a new symbol on every read instead of returning
		/// null.
		/// </summary>
		virtual public __Symbol	HyperLabel { get { return new __Symbol(""); } set {} }

		virtual public bool AddControl(cBaseWindow oControl)  { return false; }
		virtual public bool EditControl(cBaseWindow oControl) { return false; }
		virtual public bool DeleteControl(cBaseWindow oControl) { return false; }
		virtual public bool GetControl(cBaseWindow oControl, ref cPoint oOrigin, ref cDimension oSize) { return false; }
		virtual public unsafe void * Handle(uint nHandle)	{ return null; }
		virtual public bool Repaint()			{ return false; }
		virtual public int	SendMessage(uint nMsg, int wParam, int lParam){ return 0; }
		virtual public bool UpdateWindow()		{ return false; }
	}
}
