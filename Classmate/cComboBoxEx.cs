using System;
using XSharp;
using RT = XSharp.RT.Functions;

namespace Classmate
{
	/// <summary>
	/// The cComboBoxEx class represents an extended Win32 combo box common control.<br/>
	/// cComboBoxEx provides you with the following features not available in a standard combo box:	<br/>
	/// 1. Native images.	<br/>
	/// 2. A One-to-one correspondence between the items in the control and the items in the control's underlying data. Each item can maintain a pointer or value, called an item's lParam, with each combo box item.	<br/>
	/// 3. Application of indents to specified items.	<br/>
	/// 4. Application of overlay images to specified items.	<br/>
	/// <br/>
	/// </summary>
	public partial class cComboBoxEx : cComboBox
	{
		/// <summary>
		/// Declared again because the base class constants are private.
		/// </summary>
		private const int CB_ERR = -1;
		private const uint CB_DELETESTRING = 0x0144;
		private const uint CBEM_SETIMAGELIST = 0x0402;
		private const uint CBEM_GETEXTENDEDSTYLE = 0x0409;
		private const uint CBEM_SETEXTENDEDSTYLE = 0x040E;

		#region Fields
		protected cImageList oImageList;
		#endregion

		/// <summary>Returns the current item in a cComboBoxEx control or sets it according to a specified return value.</summary>
		public override __Usual CurrentItemValue
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return this.xSaveCurrentItemValue;
				}

				// Values here come from the lParam of COMBOBOXEXITEM, not from CB_GETITEMDATA.
				return this.GetItemValue(this.CurrentItemNo);
			}
			set
			{
				__Usual uValue;
				uValue = value;
				uint cType;
				int nItem;
				int nMax;
				int nA;
				if (this.hWnd == IntPtr.Zero)
				{
					return;
				}

				cType = RT.UsualType(uValue);

				nItem = 0;
				nMax = (int)RT.ALen(this.aValues);
				for (nA = 1; nA <= nMax; nA++)
				{
					if (RT.UsualType(this.aValues[nA - 1]) == cType && this.aValues[nA - 1] == uValue)
					{
						nItem = nA;
						break;
					}
				}

				if (nItem == 0)
				{
					this.CurrentItemNo = -1;
					return;
				}
				nMax = nMax - 1;
				for (nA = 0; nA <= nMax; nA++)
				{
					// Finds the item whose lParam holds the 1-based index of the matching value.
					if (this._GetlParam((uint)nA) == nItem)
					{
						this.CurrentItemNo = nA;
						break;
					}
				}
			}
		}

		/// <summary>Sets or retrieves the extended combo box styles for a combo box.</summary>
		public virtual uint ExtendedComboBoxStyle
		{
			get
			{
				return (uint)this.SendMessage(CBEM_GETEXTENDEDSTYLE, 0, 0);
			}
			set
			{
				uint nStyle;
				nStyle = value;
				SendMessage(CBEM_SETEXTENDEDSTYLE, 0, (int)nStyle);
			}
		}

		/// <summary>Returns or sets the image list of a combo box.</summary>
		public virtual unsafe cImageList ImageList
		{
			get
			{
				return this.oImageList;
			}
			set
			{
				cImageList oIL;
				oIL = value;
				this.oImageList = oIL;
				// The control keeps only the handle. oImageList holds a reference to the object.
				this.SendMessage(CBEM_SETIMAGELIST, 0, oIL.Handle());
			}
		}

		/// <summary>Retrieves the long value associated with a combo box item.</summary>
		public virtual unsafe int _GetlParam(uint nItem)
		{
			void* pItem;
			_winCOMBOBOXEXITEM* pItemStruct;
			int nItemValue;

			pItem = this._GetItem(nItem);
			pItemStruct = (_winCOMBOBOXEXITEM*)pItem;

			// The pointer is checked for null before any field is read.
			if (pItem == null)
			{
				return -1;
			}

			nItemValue = pItemStruct->lParam;

			// The structure from _GetItem is freed after its field is copied. Every getter below
			// follows this read-then-free order.
			this._FreeItemStruct(pItemStruct);

			return nItemValue;
		}

		/// <summary>Adds an item to the end of a combo box control</summary>
		public override int AddItem(string cItem, __Usual uRetValue)
		{
			// An index of -1 means no image or overlay, and indent 0 means no indentation.
			return this.AddItemEx(cItem, -1, -1, -1, 0, uRetValue);
		}

		/// <summary>Adds an item with extended capability to a combo box.</summary>
		public virtual int AddItemEx(string cItem,		// The string to be added to or inserted into the combobox.
							int nImage,			// The index of item's type icon in the icon list.	(-1 = None)
							int nSelectedImage,	// The index of the selected item's type icon in the icon list.(-1 = NONE)
							int nOverlay,		// The index of the overlay type icon in the icon list.	(-1 = None)
							int nIndent,		// The indentation level for the item (Indent value * 10 pixels)
							__Usual uRetValue	// Your own information to be saved concerning the item
							)
		{
			// Position -1 appends at the end.
			return this.InsertItemEx(cItem, -1, nImage, nSelectedImage, nOverlay, nIndent, uRetValue);
		}

		/// <summary>Deletes an item from a combo box.</summary>
		public override bool DeleteItem(uint nItem)
		{
			int nItemValue;

			if (this.hWnd == IntPtr.Zero)
			{
				return false;
			}

			// The lParam must be read before the item is deleted, while the item still exists.
			nItemValue = this._GetlParam(nItem);

			if (this.SendMessage(CB_DELETESTRING, (int)nItem, 0) == CB_ERR)
			{
				return false;
			}
			else
			{
				// The slot becomes NIL so the other items' indices stay valid.
				aValues[nItemValue - 1] = __Usual._NIL;
			}

			return true;
		}

		/// <exclude />
		public override bool Destroy()
		{
			// Only drops the reference. The image list itself is not destroyed here.
			this.oImageList = null;
			return base.Destroy();
		}

		/// <summary>Returns the index of the item image for a combo box item.</summary>
		public virtual unsafe int GetItemImageIndex(int nItem)
		{
			void* pItem;
			_winCOMBOBOXEXITEM* pItemStruct;
			int nItemInfo;

			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			pItem = this._GetItem((uint)nItem);
			pItemStruct = (_winCOMBOBOXEXITEM*)pItem;

			if (pItem == null)
			{
				return -1;
			}

			nItemInfo = pItemStruct->iImage;

			this._FreeItemStruct(pItemStruct);

			return nItemInfo;
		}

		/// <summary>Returns the indent level of a combo box item.</summary>
		public virtual unsafe int GetItemIndent(int nItem)
		{
			void* pItem;
			_winCOMBOBOXEXITEM* pItemStruct;
			int nItemInfo;

			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			pItem = this._GetItem((uint)nItem);
			pItemStruct = (_winCOMBOBOXEXITEM*)pItem;

			if (pItem == null)
			{
				return -1;
			}

			nItemInfo = pItemStruct->iIndent;

			this._FreeItemStruct(pItemStruct);

			return nItemInfo;
		}

		/// <summary>Returns the index of the item overlay image for a combo box item.</summary>
		public virtual unsafe int GetItemOverlayImageIndex(int nItem)
		{
			void* pItem;
			_winCOMBOBOXEXITEM* pItemStruct;
			int nItemInfo;

			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			pItem = this._GetItem((uint)nItem);
			pItemStruct = (_winCOMBOBOXEXITEM*)pItem;

			if (pItem == null)
			{
				return -1;
			}

			nItemInfo = pItemStruct->iOverlay;

			this._FreeItemStruct(pItemStruct);

			return nItemInfo;
		}

		/// <summary>Returns the index of the selected-state item image for a combo box item.</summary>
		public virtual unsafe int GetItemSelectedImageIndex(int nItem)
		{
			void* pItem;
			_winCOMBOBOXEXITEM* pItemStruct;
			int nItemInfo;

			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			pItem = this._GetItem((uint)nItem);
			pItemStruct = (_winCOMBOBOXEXITEM*)pItem;

			if (pItem == null)
			{
				return -1;
			}

			nItemInfo = pItemStruct->iSelectedImage;

			this._FreeItemStruct(pItemStruct);

			return nItemInfo;
		}

		/// <summary>Returns the text of a cComboBoxEx item.</summary>
		public override unsafe string GetItemText(int nItem)
		{
			void* pItem;
			_winCOMBOBOXEXITEM* pItemStruct;
			string cText;

			pItem = this._GetItem((uint)nItem);
			pItemStruct = (_winCOMBOBOXEXITEM*)pItem;

			if (pItem == null)
			{
				return "";
			}

			// The text is copied before the structure is freed.
			cText = RT.Psz2String(pItemStruct->pszText);

			this._FreeItemStruct(pItemStruct);

			return cText;
		}

		/// <summary>Returns the value of an item from the COMBOBOXEXITEM structure.</summary>
		public override __Usual GetItemValue(int nItem)
		{
			int nItemValue;

			if (this.hWnd == IntPtr.Zero)
			{
				return __Usual._NIL;
			}

			nItemValue = this._GetlParam((uint)nItem);
			// An lParam of 0 or less, including -1 when the item cannot be read, gives NIL.
			if (nItemValue > 0)
			{
				return this.aValues[nItemValue - 1];
			}

			return __Usual._NIL;
		}

		/// <summary>Inserts an item into a combo box.</summary>
		public override int InsertItem(string cItem, int nPos, __Usual uRetvalue)
		{
			return this.InsertItemEx(cItem, nPos, -1, -1, -1, 0, uRetvalue);
		}
	}
}
