/*
 * Holds the data cMenu needs to build one menu item: the Win32 type, state and ID, texts, bitmaps,
 * an InvokeOn target, a command symbol and a child menu. Each GCHandle field is set by cMenu when
 * the matching object is placed in the item's extra block.
 */
using System;
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using System.Runtime.InteropServices;
using VO;
using XSharp;

namespace Classmate
{	
	public class cMenuItem 
	{	
		public uint Type;	
		public uint State;	
		public uint MenuID;	 


		public string Caption; 
		public string Description;	 

		public cBitmap Bitmap; 
		public GCHandle BitmapGCh; 
		public cBitmap CheckedBmp; 
		public GCHandle CheckedBmpGCh; 
		public cBitmap UncheckedBmp; 
		public GCHandle UncheckedBmpGCh;	 

		public object InvokeOn; 
		public GCHandle InvokeOnGCh;	 
		public __Symbol symCommand; 

		public cMenu ChildMenu; 
		public GCHandle ChildMenuGCh;	 



		public cMenuItem() 
		{
			// The texts start as empty strings, which cMenu reads as no caption and no
			// description.
			this.Caption = this.Caption ?? "";
			this.Description = this.Description ?? "";
		}

	}
	
}
