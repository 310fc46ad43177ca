/*
 * Wraps a native Win32 menu handle and gives each item an unmanaged _winMENUITEMEXTRA block, whose
 * address is stored in the item's dwItemData. _InitMenuItem builds both the MENUITEMINFO and that
 * block from a cMenuItem, holding the item's bitmaps, InvokeOn target and child menu through
 * GCHandles. InsertItem, AddItem and SetItemAttributes then hand the struct to Windows.
 * _GetMenuItemExtra reads the block back, and _FreeMenuItemExtra releases its strings and handles.
 * DeleteItem, SetItemAttributes and _DestroyMenu call it before an item is removed or replaced.
 * Check and enable changes by command ID are repeated on the parent's toolbar when
 * AutoUpdateToolbar is set.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using global::Classmate_Function;
using global::VOWin32APILibrary.Error;
using global::VOWin32APILibrary;
using global::VOWin32APILibrary.File;
using global::VOWin32APILibrary.Resource;
using VO;
using XSharp;
using global::Classmate_Gui;
namespace Classmate {	
    public partial class cMenu : global::Classmate.cBaseMenu {
	
	// Protected Variables Declaration */
		protected object oParent;	
		/// <summary>
		/// Handle to this menu that owner-drawn items record in the Menu field of their extra
		/// blocks; the finalizer frees it after Destroy.
		/// </summary>
		protected System.Runtime.InteropServices.GCHandle gch;	
		/// <summary>
		/// Destroy tears down the native menu and its items' blocks only when this is true;
		/// otherwise it only drops its references.
		/// </summary>
		protected bool lDestroy;	

		public object EventHandler;	
		/// <summary>
		/// Native menu handle used by every method; Destroy sets it to null.
		/// </summary>
		public unsafe void* hMenu;	
		/// <summary>
		/// This handle and the view and window handles below are set only through the matching
		/// ...MenuPos setters. Each is null when that position holds no popup.
		/// </summary>
		public unsafe void* hFileMenu;	
		public unsafe void* hViewMenu;	
		public unsafe void* hWindowMenu;	

		/// <summary>
		/// When true, CheckItem and EnableItem called by command ID repeat the change on the parent
		/// window's toolbar.
		/// </summary>
		public bool AutoUpdateToolbar; 


	// Public Properties Declaration */
		public virtual unsafe int FileMenuPos
		  { 
						set {
							int nPos = value;
							// The position is zero-based; a position without a popup, or beyond
							// the last item, stores null.
							this.hFileMenu = this._GetSubMenuHandle((uint)nPos);
						}
		  }	 
		 
		public virtual unsafe int ItemCount
		  { 	get
						{
							return VOWin32APILibrary.Functions.GetMenuItemCount(hMenu);
						}
		  }	

		public virtual cWindow Parent
		  { 	get { return (cWindow)this.oParent;}
		  }	 

		public virtual cToolbar ToolBar
		  { 	get {
						// Without a parent there is no toolbar to mirror, so the check and enable
						// calls skip it.
						if (this.oParent == null)
						{
							return null;
						}
						return ((cWindow)this.oParent).ToolBar;
					}
		  }	 

		 
		public virtual unsafe int ViewMenuPos
		  { 
						set {
							int nPos = value;
							this.hViewMenu = this._GetSubMenuHandle((uint)nPos);
						}
		  }	 

		 
		public virtual unsafe int WindowMenuPos
		  { 
						set {
							int nPos = value;
							this.hWindowMenu = this._GetSubMenuHandle((uint)nPos);
						}
		  }	

		/// <summary>
		/// Destroy runs first, and gch is freed only afterwards.
		/// </summary>
		~cMenu() 
		{	this.Destroy();
			this.gch.Free();
		} 	

		public virtual unsafe void _DestroyMenu()
		{
			// Visits positions 0 through count-1: a menu of 3 items sets i to 2, and positions 0,
			// 1 and 2 are visited. The count check stops i-- from wrapping below zero on an empty
			// menu.
			int nItemCount = this.ItemCount;
			uint i = (uint)nItemCount;
			if ((uint)nItemCount > 0)
			{
				i--;
				for (uint nPos = 0; nPos <= i; nPos++)
				{
					cMenu oSubMenu;
					// A popup wrapper returned by GetSubMenu is destroyed before this item's own
					// block is released.
					if ((oSubMenu = this.GetSubMenu(nPos, true)) != null)
					{
						oSubMenu.Destroy();					
					}
					// _GetMenuItemExtra gives null for an MDI child's system menu at position 0,
					// so that popup's item data is not freed here.
					void* pszItemExtra = this._GetMenuItemExtra(nPos, true);
					_winMENUITEMEXTRA* sItemExtra = (_winMENUITEMEXTRA*)pszItemExtra;
					if (pszItemExtra != null)
					{
						this._FreeMenuItemExtra(sItemExtra);
					}
				} 
			}
		}	

		/// <summary>
		/// Releases what a block built by _InitMenuItem holds. The caption and description go back
		/// through MemFree, and the bitmaps, InvokeOn and child menu are released through their
		/// GCHandles. Each field is nulled after freeing, and the block itself is freed last
		/// because the fields are read from it.
		/// </summary>
		public virtual unsafe void _FreeMenuItemExtra(_winMENUITEMEXTRA* sItemExtra)
		{
			// A null block is accepted, so callers can pass _GetMenuItemExtra's result straight
			// in.
			if (sItemExtra == null)
			{
     return;
			}
			// Menu is the menu's own gch, shared by all its owner-drawn items and freed by the
			// finalizer, so it is only cleared here.
			if ((*sItemExtra).Menu != null)
			{
				(*sItemExtra).Menu = null;
			}
			if ((*sItemExtra).pszCaption != null)
			{
				global::XSharp.RT.Functions.MemFree((System.IntPtr)(*sItemExtra).pszCaption);
				(*sItemExtra).pszCaption = null;
			}
			if ((*sItemExtra).pszDescription != null)
			{
				global::XSharp.RT.Functions.MemFree((System.IntPtr)(*sItemExtra).pszDescription);
				(*sItemExtra).pszDescription = null;
			}
			if ((*sItemExtra).Bitmap != null)
			{
				System.Runtime.InteropServices.GCHandle.FromIntPtr((IntPtr)(*sItemExtra).Bitmap).Free();
				(*sItemExtra).Bitmap = null;
			}
			if ((*sItemExtra).CheckedBmp != null)
			{
				System.Runtime.InteropServices.GCHandle.FromIntPtr((IntPtr)(*sItemExtra).CheckedBmp).Free();
				(*sItemExtra).CheckedBmp = null;
			}
			if ((*sItemExtra).UncheckedBmp != null)
			{
				System.Runtime.InteropServices.GCHandle.FromIntPtr((IntPtr)(*sItemExtra).UncheckedBmp).Free();
				(*sItemExtra).UncheckedBmp = null;
			}
			if ((*sItemExtra).InvokeOn != null)
			{
				System.Runtime.InteropServices.GCHandle.FromIntPtr((IntPtr)(*sItemExtra).InvokeOn).Free();
				(*sItemExtra).InvokeOn = null;
			}
			if ((*sItemExtra).ChildMenu != null)
			{
				System.Runtime.InteropServices.GCHandle.FromIntPtr((IntPtr)(*sItemExtra).ChildMenu).Free();
				(*sItemExtra).ChildMenu = null;
			}
			global::XSharp.RT.Functions.MemFree((System.IntPtr)sItemExtra);
			return;
		}	

		/// <summary>
		/// Returns the item's dwItemData, which for items built by _InitMenuItem is the address of
		/// their extra block, or null when the item cannot be read.
		/// </summary>
		public virtual unsafe void* _GetMenuItemExtra(uint nItem, bool lByPosition)
		{
			_winMENUITEMINFO sMenuItem = default(_winMENUITEMINFO);
			sMenuItem.cbSize = (uint)sizeof(_winMENUITEMINFO);
			sMenuItem.fMask  = 36;
			if (!VOWin32APILibrary.Functions.GetMenuItemInfo(this.hMenu, nItem, lByPosition, &sMenuItem))
			{
				return null;
			}
			// When an MDI child is maximized, Windows shows its system menu as the first popup of
			// the frame menu. Position 0 is therefore compared with the system menu of the shell's
			// active child, or with the parent's own system menu when the parent is an MDI child.
			// On a match, null is returned, so that popup is not treated as carrying an extra
			// block.
			if ((lByPosition)&&(nItem == 0)&&(this.oParent != null)&&(sMenuItem.hSubMenu != null))
			{
				if (global::XSharp.RT.Functions.IsInstanceOf(this.oParent, "_CMDISHELL"))
				{
					cMDIChild oChild;
					if ((oChild=((cMDIShell)this.oParent).GetActiveMDIChild())!=null)
					{
						if (sMenuItem.hSubMenu == VOWin32APILibrary.Functions.GetSystemMenu(oChild.Handle(0), false))
						{
							return null;							
						}
					}
				} else
				if (global::XSharp.RT.Functions.IsInstanceOf(this.oParent, "_CMDICHILD"))
				{
					if (sMenuItem.hSubMenu == VOWin32APILibrary.Functions.GetSystemMenu(((cBaseWindow)this.oParent).Handle(0), false))
					{
						return null;
					}
				}
			}
			return (void*)sMenuItem.dwItemData;
		}	

		/// <summary>
		/// Returns the popup handle at zero-based position nPos, or null when the item has none or
		/// the lookup fails.
		/// </summary>
		public virtual unsafe void* _GetSubMenuHandle(uint nPos)
		{
			_winMENUITEMINFO sMenuItem = default(_winMENUITEMINFO);
			sMenuItem.cbSize = (uint)sizeof(_winMENUITEMINFO);
			sMenuItem.fMask  = 4; 
			if (VOWin32APILibrary.Functions.GetMenuItemInfo(this.hMenu, nPos, true, &sMenuItem))
			{
				return sMenuItem.hSubMenu; // beinhaltet nur den PopUp-Handle bzw. NULLPTR
			}
			return null;
		}	
	   
			        
	   /// <summary>
	   /// Fills the caller's MENUITEMINFO from oItem and allocates a new extra block whose address
	   /// becomes dwItemData. From then on the block goes with the native item and is released by
	   /// _FreeMenuItemExtra when that item is deleted, replaced or destroyed.
	   /// </summary>
	   public virtual unsafe void _InitMenuItem(_winMENUITEMINFO* sMenuItem, cMenuItem oItem)
	   {
		   void* psMenuItemExtra = (void*)(System.IntPtr) global::XSharp.RT.Functions.MemAlloc((uint)sizeof(_winMENUITEMEXTRA));
		   _winMENUITEMEXTRA* sMenuItemExtra = (_winMENUITEMEXTRA*) psMenuItemExtra;
		   // ThrowOutOfMemoryError is raised when MemAlloc returns null.
		   if (psMenuItemExtra == null)
		   {
			   global::Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
		   }
		   // Zeroing first means every field not set below, such as the bitmap fields of a
		   // separator, reads as null when _FreeMenuItemExtra checks it.
		   global::XSharp.RT.Functions.MemClear((System.IntPtr)sMenuItemExtra,(uint)sizeof(_winMENUITEMEXTRA));
		   if ((oItem.Type & VOWin32APILibrary.Constants.MFT_OWNERDRAW)==VOWin32APILibrary.Constants.MFT_OWNERDRAW)
		   {
			   (*sMenuItemExtra).Menu = (void*) System.Runtime.InteropServices.GCHandle.ToIntPtr(this.gch);
		   }
           (*sMenuItem).cbSize = (uint)sizeof(_winMENUITEMINFO);
		   (*sMenuItem).fMask  = (uint)(VOWin32APILibrary.Constants.MIIM_STATE|VOWin32APILibrary.Constants.MIIM_ID|VOWin32APILibrary.Constants.MIIM_DATA|VOWin32APILibrary.Constants.MIIM_SUBMENU|VOWin32APILibrary.Constants.MIIM_CHECKMARKS|VOWin32APILibrary.Constants.MIIM_TYPE);
		   (*sMenuItem).fType  = oItem.Type;
		   (*sMenuItem).fState = oItem.State;
		   (*sMenuItem).wID    = oItem.MenuID;
		   (*sMenuItem).dwItemData = (uint) sMenuItemExtra;	

		   // Separators carry no text, bitmap or submenu, so those struct fields are cleared, and
		   // the block keeps only what was set above.
		   if (((*sMenuItem).fType & VOWin32APILibrary.Constants.MFT_SEPARATOR)==VOWin32APILibrary.Constants.MFT_SEPARATOR)
		   {
			   (*sMenuItem).hSubMenu  = null;
			   (*sMenuItem).hbmpChecked  = null;          
			   (*sMenuItem).hbmpUnchecked  = null;	
			   (*sMenuItem).dwTypeData = default(__Psz);
			   (*sMenuItem).cch = 0;
			   return;
		   }
		   // A bitmap wins over a caption. The item gets MFT_BITMAP, and dwTypeData carries the
		   // bitmap handle, while a GCHandle in the block keeps the cBitmap reachable. Otherwise a
		   // non-empty caption gives an MFT_STRING item whose cch is the caption length, for
		   // example 4 for "Open", and the block stores its own copy of the caption.
		   if (oItem.Bitmap != null)
		   {
			   oItem.BitmapGCh = System.Runtime.InteropServices.GCHandle.Alloc(oItem.Bitmap);
			   (*sMenuItemExtra).Bitmap = (void*) System.Runtime.InteropServices.GCHandle.ToIntPtr(oItem.BitmapGCh);
			   (*sMenuItemExtra).pszCaption = null;
			   (*sMenuItem).dwTypeData = new __Psz((System.IntPtr)oItem.Bitmap.Handle());
			   (*sMenuItem).cch = 0;
			   (*sMenuItem).fType = (*sMenuItem).fType | (uint)VOWin32APILibrary.Constants.MFT_BITMAP;
		   }
		   else if (oItem.Caption != "")
		   {
			   (*sMenuItemExtra).Bitmap = null;
			   (*sMenuItemExtra).pszCaption = (void*) global::XSharp.RT.Functions.StringAlloc(oItem.Caption);
			   (*sMenuItem).dwTypeData = global::XSharp.RT.Functions.StringAlloc(oItem.Caption);
			   (*sMenuItem).cch = (uint)(oItem.Caption == null ? 0 : oItem.Caption.Length);
			   (*sMenuItem).fType = (*sMenuItem).fType | (uint)VOWin32APILibrary.Constants.MFT_STRING;
		   } else {
			   (*sMenuItemExtra).pszCaption = null;
			   (*sMenuItemExtra).Bitmap = null;
			   (*sMenuItem).dwTypeData = default(__Psz);
			   (*sMenuItem).cch = 0;
		   }
		   // The description is kept only in the block and is not passed to Windows; an empty
		   // string leaves the field null.
		   if (oItem.Description == "")
		   {
			   (*sMenuItemExtra).pszDescription  = null;
		   }  else {
			   (*sMenuItemExtra).pszDescription  = (void*) global::XSharp.RT.Functions.StringAlloc(oItem.Description);
		   } 
		   // Each check-mark bitmap follows one pattern: the GCHandle is kept on oItem and in the
		   // block, and the native handle goes into the struct.
		   if (oItem.CheckedBmp == null)
		   {
			   (*sMenuItem).hbmpChecked  = null;
			   (*sMenuItemExtra).CheckedBmp  = null;
		   }
		   else {
			   oItem.CheckedBmpGCh  = System.Runtime.InteropServices.GCHandle.Alloc(oItem.CheckedBmp);
			   (*sMenuItemExtra).CheckedBmp  = (void*) System.Runtime.InteropServices.GCHandle.ToIntPtr(oItem.CheckedBmpGCh);
			   (*sMenuItem).hbmpChecked  = oItem.CheckedBmp.Handle();
		   }
		   if (oItem.UncheckedBmp == null)
		   {
			   (*sMenuItem).hbmpUnchecked  = null;
			   (*sMenuItemExtra).UncheckedBmp  = null;
		   } else {
			   oItem.UncheckedBmpGCh  = System.Runtime.InteropServices.GCHandle.Alloc(oItem.UncheckedBmp);
			   (*sMenuItemExtra).UncheckedBmp  = (void*) System.Runtime.InteropServices.GCHandle.ToIntPtr(oItem.UncheckedBmpGCh);
			   (*sMenuItem).hbmpUnchecked  = oItem.UncheckedBmp.Handle();
		   }
		   // InvokeOn and symCommand are recorded only in the block; Windows never receives them.
		   if (oItem.InvokeOn == null)
		   {
			   (*sMenuItemExtra).InvokeOn  = null;
		   } else {
			   oItem.InvokeOnGCh  = System.Runtime.InteropServices.GCHandle.Alloc(oItem.InvokeOn);
			   (*sMenuItemExtra).InvokeOn  = (void*) System.Runtime.InteropServices.GCHandle.ToIntPtr(oItem.InvokeOnGCh);
		   }
		   (*sMenuItemExtra).symCommand = oItem.symCommand;
		   // A child menu becomes the item's popup through its Handle(), and the GCHandle kept in
		   // the block is what _FreeMenuItemExtra later frees.
		   if (oItem.ChildMenu == null)
		   {
			   (*sMenuItem).hSubMenu  = null;
			   (*sMenuItemExtra).ChildMenu  = null;
		   } else {
			   oItem.ChildMenuGCh  = System.Runtime.InteropServices.GCHandle.Alloc(oItem.ChildMenu);
			   (*sMenuItemExtra).ChildMenu  = (void*) System.Runtime.InteropServices.GCHandle.ToIntPtr(oItem.ChildMenuGCh);
			   (*sMenuItem).hSubMenu  = oItem.ChildMenu.Handle();
		   }
	   }	    


		/// <summary>
		/// Appends by using the current count as the position, so a menu with 4 items receives the
		/// new one at position 4, the end.
		/// </summary>
		public virtual bool AddItem(cMenuItem oItem)
		{
			int nInsertBefore = this.ItemCount;
			return this.InsertItem(oItem, (uint)nInsertBefore, true);
		}	

		public virtual unsafe bool CheckItem(uint nMenuID, bool lCheck, [XSharp.Internal.DefaultParameterValueAttribute(false, 0)] bool lByPosition)
		{
			// The check state and the by-position or by-command flag are combined into one
			// CheckMenuItem argument.
			uint nCheck = lCheck?(uint)VOWin32APILibrary.Constants.MF_CHECKED:(uint)(VOWin32APILibrary.Constants.MF_UNCHECKED);
			nCheck |= lByPosition ? (uint)VOWin32APILibrary.Constants.MF_BYPOSITION : (uint)(VOWin32APILibrary.Constants.MF_BYCOMMAND);
			// CheckMenuItem returns 0xFFFFFFFF when the item does not exist; false is then
			// returned before the toolbar is touched.
			if (VOWin32APILibrary.Functions.CheckMenuItem(this.hMenu, nMenuID, nCheck) == 0xFFFFFFFF)
			{
				return false;				
			}
			// Toolbar mirroring needs a command ID, so calls by position skip it.
			if (!lByPosition)
			{
				cToolbar oToolbar; 
				if (this.AutoUpdateToolbar)
				{
					if ((oToolbar = this.ToolBar)!=null)
					{
						oToolbar.CheckItem(nMenuID, lCheck);
					} 
				} 
			}
			return true;
		}	

		public virtual unsafe bool DeleteItem(uint nMenuID, [XSharp.Internal.DefaultParameterValueAttribute(false, 0)] bool lByPosition)
		{
			// The item's popup wrapper and extra block are released before DeleteMenu, while the
			// item can still be looked up.
			cMenu oSubMenu;
			if ((oSubMenu = this.GetSubMenu(nMenuID, lByPosition))!=null)
			{
				oSubMenu.Destroy();
			}
			void* pszItemExtra = this._GetMenuItemExtra(nMenuID, lByPosition);
			_winMENUITEMEXTRA* sItemExtra = (_winMENUITEMEXTRA*) pszItemExtra;
			if (pszItemExtra != null)
			{
				this._FreeMenuItemExtra(sItemExtra);
			}
			// Passing 0 instead of MF_BYPOSITION selects lookup by command ID.
			return VOWin32APILibrary.Functions.DeleteMenu(this.hMenu, nMenuID, lByPosition ? (uint)VOWin32APILibrary.Constants.MF_BYPOSITION : 0 );
		}	

		public virtual unsafe bool Destroy() 
		{
			// IsMenu skips a handle that Windows no longer recognizes as a menu. The references
			// below are cleared in every case, so a second call finds hMenu null and destroys
			// nothing.
			if ((this.lDestroy)&&(this.hMenu != null)&&(VOWin32APILibrary.Functions.IsMenu(this.hMenu)==true))
			{
				this._DestroyMenu();
				VOWin32APILibrary.Functions.DestroyMenu(this.hMenu);
			}
			this.oParent = null;
			this.EventHandler = null;
			this.hMenu = null;
			return true;
		}	

		public virtual unsafe bool EnableItem(uint nMenuID, bool lEnable, [XSharp.Internal.DefaultParameterValueAttribute(false, 0)] bool lByPosition)
		{
			// Enabling passes 0 and disabling passes MF_GRAYED, each combined with the lookup
			// flag.
			uint nEnable = lEnable?(uint)0 : (uint)VOWin32APILibrary.Constants.MF_GRAYED;
			nEnable |= lByPosition ? (uint)VOWin32APILibrary.Constants.MF_BYPOSITION : (uint)VOWin32APILibrary.Constants.MF_BYCOMMAND;
			// EnableMenuItem returns -1 for a missing item; false is then returned and the toolbar
			// is left unchanged.
			if (VOWin32APILibrary.Functions.EnableMenuItem(this.hMenu, nMenuID, nEnable) == -1)
			{
				return false;
			}
			if (!lByPosition)
			{
				cToolbar oToolbar; 
				if (this.AutoUpdateToolbar)
				{
					if ((oToolbar = this.ToolBar)!=null)
					{
						oToolbar.EnableItem(nMenuID, lEnable);
					} 
				} 
			}
			return true;
		}	

		public virtual unsafe void* Handle()
		{
			return this.hMenu;
		}	

		public virtual unsafe bool InsertItem(cMenuItem oItem, uint nInsertBefore, [XSharp.Internal.DefaultParameterValueAttribute(false, 0)] bool lByPosition)
		{
			_winMENUITEMINFO sMenuItem;
			// _InitMenuItem allocates the item's extra block, which the native item keeps through
			// dwItemData. _FreeMenuItem then runs on the local struct whether or not
			// InsertMenuItem succeeded.
			this._InitMenuItem(&sMenuItem, oItem);
			bool oOk = VOWin32APILibrary.Functions.InsertMenuItem(this.hMenu, nInsertBefore, lByPosition, &sMenuItem);
			_FreeMenuItem(&sMenuItem);			
			return oOk;
		}	

		public virtual unsafe bool IsChecked(uint nMenuID, [XSharp.Internal.DefaultParameterValueAttribute(false, 0)] bool lByPosition)
		{
			// Only the MF_CHECKED bit of GetMenuState's result is tested; IsDisabled below does
			// the same with MF_GRAYED.
			return (VOWin32APILibrary.Functions.GetMenuState(this.hMenu, nMenuID, lByPosition ? (uint)VOWin32APILibrary.Constants.MF_BYPOSITION : (uint)VOWin32APILibrary.Constants.MF_BYCOMMAND) & VOWin32APILibrary.Constants.MF_CHECKED) == (uint)VOWin32APILibrary.Constants.MF_CHECKED;
		}	

		public virtual unsafe bool IsDisabled(uint nMenuID, [XSharp.Internal.DefaultParameterValueAttribute(false, 0)] bool lByPosition)
		{
			return (VOWin32APILibrary.Functions.GetMenuState(this.hMenu, nMenuID, lByPosition ? (uint)VOWin32APILibrary.Constants.MF_BYPOSITION : (uint)VOWin32APILibrary.Constants.MF_BYCOMMAND) & VOWin32APILibrary.Constants.MF_GRAYED) == (uint)VOWin32APILibrary.Constants.MF_GRAYED;
		}	

		/// <summary>
		/// True only when the item's popup is the system menu of the active MDI child under an MDI
		/// shell parent, or of the parent itself when it is an MDI child. A missing parent, failed
		/// lookup, item without popup, absent active child or other parent type all give false.
		/// </summary>
		public virtual unsafe bool IsSystemMenu(uint nMenuID, bool lByPosition)
		{
			if (this.oParent == null)
			{
				return false;
			}
			_winMENUITEMINFO sMenuItem = default(_winMENUITEMINFO);
			sMenuItem.cbSize = (uint)sizeof(_winMENUITEMINFO);
			sMenuItem.fMask  = 36;
			if (!VOWin32APILibrary.Functions.GetMenuItemInfo(this.hMenu, nMenuID, lByPosition, &sMenuItem))
			{
				return false;
			}
			if (sMenuItem.hSubMenu == null)
			{
				return false;
			}
			if (global::XSharp.RT.Functions.IsInstanceOf(this.oParent, "_CMDISHELL"))
			{
				cMDIChild oChild;
				if ((oChild=((cMDIShell)this.oParent).GetActiveMDIChild())!=null)
				{
					return sMenuItem.hSubMenu == VOWin32APILibrary.Functions.GetSystemMenu(oChild.Handle(0), false);
				}
			} else
			if (global::XSharp.RT.Functions.IsInstanceOf(this.oParent, "_CMDICHILD"))
			{
				return sMenuItem.hSubMenu == VOWin32APILibrary.Functions.GetSystemMenu(((cBaseWindow)this.oParent).Handle(0), false);
			}
			return false;
		}	


		public virtual unsafe bool SetItemAttributes(cMenuItem oItem, uint nMenuID, bool lByPosition)
		{
			// System menu items are refused. Otherwise the old block's strings and handles are
			// released before a new block is built and stored over it.
			if (this.IsSystemMenu(nMenuID, lByPosition))
			{
				return false;
			}
			this._FreeMenuItemExtra((_winMENUITEMEXTRA*)this._GetMenuItemExtra(nMenuID,lByPosition));
			_winMENUITEMINFO sMenuItem;
			this._InitMenuItem(&sMenuItem, oItem);
			bool oOk = VOWin32APILibrary.Functions.SetMenuItemInfo (this.hMenu, nMenuID, lByPosition, &sMenuItem);			
			_FreeMenuItem(&sMenuItem);			
			return oOk;			
		}	

		public virtual unsafe bool SetRadioButtonItems(uint nFirstItem, uint nLastItem, uint nSetItem, bool lByPosition)
		{
			// CheckMenuRadioItem checks nSetItem and clears the other items from nFirstItem to
			// nLastItem.
			return VOWin32APILibrary.Functions.CheckMenuRadioItem(this.hMenu, nFirstItem, nLastItem, nSetItem, lByPosition ? (uint)VOWin32APILibrary.Constants.MF_BYPOSITION : (uint)VOWin32APILibrary.Constants.MF_BYCOMMAND);
		}	
	
	}
	
}
