/*
 * Turns a resource identifier given as a string, symbol, number or pointer into the address and
 * module instance that Win32 resource loaders take. Text forms are copied into unmanaged,
 * null-terminated memory held in pValue; numeric and pointer forms are kept in nValue. Address
 * returns the text pointer when there is one, otherwise nValue cast to a pointer. Destroy, also
 * run by the finalizer, frees the text copy and resets every field.
 */
using System;
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using VO;
using XSharp;
using global::Classmate_Gui;
using System.Runtime.InteropServices;
namespace Classmate {	
	public class cResourceID {	
		public static implicit operator XSharp.__Usual(cResourceID o) => new XSharp.__Usual((object)o);
		protected unsafe void* pValue;	
		protected uint nValue;	
		protected unsafe void* hInst;	
		public virtual unsafe void* Address
		  { 	get {
						if (this.pValue == null)
						{
							// A numeric ID such as 101 comes back as the pointer value 101, the
							// integer-resource form Win32 loaders accept.
							return (void*)this.nValue;
						}
						return this.pValue;
					}
		  }	

		public virtual unsafe void* HInstance 
		{
			get { return this.hInst;}
		}	 

		public virtual int ID
		  { 	get {
						return (int)this.nValue;
					}
		  }	


		[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "xID","hInstance" })]
		public unsafe cResourceID(params XSharp.__Usual[] args)
		{
			int parameterCount = args != null ? args.Length : 0;
			XSharp.__Usual xID = parameterCount>=1?args[0]:XSharp.__Usual._NIL;
			XSharp.__Usual hInstance = parameterCount>=2?args[1]:XSharp.__Usual._NIL;
			try {

			if (global::XSharp.RT.Functions.IsString(xID)) 
			{
				// A terminating zero is appended before copying, so the unmanaged string is
				// null-terminated.
				this.pValue = (void*)global::XSharp.RT.Functions.StringAlloc((string)(xID + "\0"));			}

			else if (global::XSharp.RT.Functions.IsNumeric(xID)) {
				this.nValue = (uint)xID;			}

			else if (global::XSharp.RT.Functions.IsSymbol(xID)) {
				// A symbol is turned into its name and stored like a string.
				xID = global::XSharp.RT.Functions.Symbol2String((XSharp.__Symbol)xID);
				this.pValue = (void*)global::XSharp.RT.Functions.StringAlloc((string)(xID + "\0"));			}

			else if (global::XSharp.RT.Functions.IsPtr(xID)) {
				this.nValue = (uint)xID;			}
			if (global::XSharp.RT.Functions.IsPtr(hInstance))
			{
				this.hInst = (void*)hInstance;			}

			else { 
				// Without a pointer hInstance, the instance of the module that holds
				// Classmate_Gui.Functions is used.
				this.hInst = (void*)global::System.Runtime.InteropServices.Marshal.GetHINSTANCE(typeof(global::Classmate_Gui.Functions).@Module);			}
			} finally {
				// xID is written back to the caller's argument array, so a symbol argument is seen
				// as its string afterwards.
				if ( parameterCount >=  1) args[0] = xID;
			}

			return;
		}	

		~cResourceID() 
		{	this.Destroy();		} 	

		public virtual unsafe bool Destroy() 
		{
			if (this.pValue != null)
			{
				global::XSharp.RT.Functions.MemFree((System.IntPtr)this.pValue);
			}
			this.pValue = null;
			this.nValue = 0;
			this.hInst = null;
			return true;
		}	
	
	}
	
}
