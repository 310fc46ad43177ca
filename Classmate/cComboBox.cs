/*
 * Wraps a Win32 combo box and pairs each list item with a __Usual value. Values live in aValues,
 * and each item's Win32 item data holds the 1-based slot of its value there. AddItem and
 * InsertItem append to aValues and tag the new item, while CurrentItemValue, GetItemValue and
 * DeleteItem translate back through that tag. Every member first checks hWnd: with no window,
 * reads return values saved by Destroy or fixed defaults, and writes do nothing.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Classmate
{
	/// <summary>The cComboBox class</summary>
	public partial class cComboBox : cTextControl
	{
		private const int CB_ERR = -1;
		private const uint CB_ADDSTRING = 0x0143;
		private const uint CB_DELETESTRING = 0x0144;
		private const uint CB_GETCOUNT = 0x0146;
		private const uint CB_GETCURSEL = 0x0147;
		private const uint CB_GETLBTEXT = 0x0148;
		private const uint CB_GETLBTEXTLEN = 0x0149;
		private const uint CB_INSERTSTRING = 0x014A;
		private const uint CB_RESETCONTENT = 0x014B;
		private const uint CB_FINDSTRING = 0x014C;
		private const uint CB_SELECTSTRING = 0x014D;
		private const uint CB_SETCURSEL = 0x014E;
		private const uint CB_SHOWDROPDOWN = 0x014F;
		private const uint CB_GETITEMDATA = 0x0150;
		private const uint CB_SETITEMDATA = 0x0151;
		private const uint CB_GETDROPPEDSTATE = 0x0157;
		private const uint CB_FINDSTRINGEXACT = 0x0158;

		private const uint CBN_SELCHANGE = 1;
		private const uint CBN_DBLCLK = 2;
		private const uint CBN_SETFOCUS = 3;
		private const uint CBN_KILLFOCUS = 4;
		private const uint CBN_EDITCHANGE = 5;

		/// <summary>
		/// An item whose data is n finds its value at aValues[n - 1]. Slots are removed only by
		/// Clear and Destroy, so tags on the remaining items stay valid after a delete.
		/// </summary>
		protected __Array aValues;
		/// <summary>
		/// Snapshot filled by Destroy so the current text, index and value can still be read once
		/// the window is gone.
		/// </summary>
		protected string cSaveCurrentItem;
		protected int nSaveCurrentItemNo;
		protected __Usual xSaveCurrentItemValue;

		/// <exclude />
		public bool Modified;
		/// <exclude />
		public cMaskedEdit Edit;

		/// <summary>The currently selected item in the combo box.</summary>
		public virtual string CurrentItem
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return cSaveCurrentItem;
				}

				int nItem;
				nItem = this.CurrentItemNo;

				return this.GetItemText(nItem);
			}
			set
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return;
				}
				// CB_SELECTSTRING from -1 searches the whole list and selects the first item whose
				// text begins with the value; nothing changes if none matches.
				this.SearchForString(value, -1);
			}
		}

		/// <summary>The index to the currently selected item in the combo box.</summary>
		public virtual int CurrentItemNo
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return nSaveCurrentItemNo;
				}
				return SendMessage(CB_GETCURSEL, 0, 0);
			}
			set
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return;
				}
				SendMessage(CB_SETCURSEL, value, 0);
			}
		}

		/// <summary>The currently selected item value in the combo box.</summary>
		public virtual __Usual CurrentItemValue
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return xSaveCurrentItemValue;
				}

				uint nItemValue;
				int nItem;
				// With no selection CurrentItemNo is -1, the item-data query fails with CB_ERR,
				// and NIL is returned.
				nItem = SendMessage(CB_GETITEMDATA, this.CurrentItemNo, 0);
				nItemValue = (uint)nItem;
				if (nItem == -1)
				{
					return __Usual._NIL;
				}

				// Example: the third value stored gets tag 3, which reads aValues[2].
				return this.aValues[(int)nItemValue - 1];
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
					// Both type and value must match, so a numeric 5 does not select an item whose
					// value is the string "5".
					if (RT.UsualType(this.aValues[nA - 1]) == cType && this.aValues[nA - 1] == uValue)
					{
						nItem = nA;
						break;
					}
				}

				// nItem is the 1-based slot of the first matching value, or 0 when none matched,
				// in which case the selection is cleared.
				if (nItem == 0)
				{
					this.CurrentItemNo = -1;
					return;
				}
				// Scans list positions 0 to ALen - 1 for the item tagged with that slot; positions
				// past the last item return CB_ERR and never match.
				nMax = nMax - 1;
				for (nA = 0; nA <= nMax; nA++)
				{
					if (SendMessage(CB_GETITEMDATA, nA, 0) == nItem)
					{
						this.CurrentItemNo = nA;
						break;
					}
				}
			}
		}

		/// <summary>Shows or hides the list box of the combo box.</summary>
		public virtual bool DroppedDown
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					return false;
				}
				return this.SendMessage(CB_GETDROPPEDSTATE, 0, 0) != 0;
			}
			set
			{
				bool lDrop;
				lDrop = value;
				if (this.hWnd == IntPtr.Zero)
				{
					return;
				}

				this.SendMessage(CB_SHOWDROPDOWN, lDrop ? 1 : 0, 0);
			}
		}

		/// <summary>The number of items in the list portion of the combo box.</summary>
		public virtual int ItemCount
		{
			get
			{
				if (this.hWnd == IntPtr.Zero)
				{
					// -1 tells a missing window apart from an empty list, which returns 0.
					return -1;
				}
				return this.SendMessage(CB_GETCOUNT, 0, 0);
			}
		}

		/// <exclude />
		public override int _ProcessCommandMsg(cEvent oEvent)
		{
			uint nEvent;

			nEvent = Core.HiWord(oEvent.wParam);

			switch (nEvent)
			{
				case CBN_SETFOCUS:
					return this.oParent.OnControlFocusChange(new cControlFocusChangeEvent(new __Usual[] { new __Usual((object)oEvent), true }));

				case CBN_KILLFOCUS:
					return this.oParent.OnControlFocusChange(new cControlFocusChangeEvent(new __Usual[] { new __Usual((object)oEvent), false }));

				case CBN_SELCHANGE:
					// Modified is set by selection and edit changes but is not cleared here.
					this.Modified = true;
					return this.oParent.OnListBoxSelect(new cControlEvent(new __Usual[] { new __Usual((object)oEvent) }));

				case CBN_EDITCHANGE:
					this.Modified = true;
					return this.oParent.OnEditChange(new cControlEvent(new __Usual[] { new __Usual((object)oEvent) }));

				case CBN_DBLCLK:
					return this.oParent.OnControlClick(new cControlClickEvent(new __Usual[] { new __Usual((object)oEvent) }));
			}

			// Unhandled notification codes go to the parent's _Default rather than to the base
			// class.
			return this.oParent._Default(oEvent);
		}

		/// <summary>Adds an item to a combo box.</summary>
		public virtual unsafe int AddItem(string cItem, __Usual uRetValue)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			IntPtr psz;
			int nItem;

			psz = RT.StringAlloc(cItem + "\0");
			nItem = SendMessage(CB_ADDSTRING, 0, (void*)psz);
			RT.MemFree(psz);

			// The value is stored only if the string was added, and the tag is the new array
			// length, which is the slot just appended. Example: with two values stored, the new
			// value lands in slot 3 and the item is tagged 3.
			if (nItem != CB_ERR)
			{
				RT.AAdd(this.aValues, uRetValue);
				SendMessage(CB_SETITEMDATA, nItem, (int)RT.ALen(this.aValues));
			}

			return nItem;
		}

		/// <summary>Clears all items in a combo box.</summary>
		public virtual bool Clear()
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return false;
			}

			// Values and list are emptied together, so no stale tag can point into a shorter
			// array.
			RT.ASize(this.aValues, 0);
			SendMessage(CB_RESETCONTENT, 0, 0);

			return true;
		}

		/// <summary>Clears the selected item in a combo box.</summary>
		public virtual bool ClearSelection()
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return false;
			}

			// Index -1 removes the selection without touching the items.
			SendMessage(CB_SETCURSEL, -1, 0);

			return true;
		}

		/// <summary>Deletes an item in a combo box.</summary>
		public virtual bool DeleteItem(uint nItem)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return false;
			}

			int nResult;
			uint nItemValue;

			nResult = SendMessage(CB_GETITEMDATA, (int)nItem, 0);
			nItemValue = (uint)nResult;
			// CB_ERR means there is no item at that index, so nothing is deleted.
			if (nResult == CB_ERR)
			{
				return false;
			}
			else
			{
				if (SendMessage(CB_DELETESTRING, (int)nItem, 0) == CB_ERR)
				{
					return false;
				}
				else
				{
					// The slot is set to NIL rather than removed, keeping other items' tags in
					// step with aValues.
					aValues[(int)nItemValue - 1] = __Usual._NIL;
				}
			}

			return true;
		}

		public override bool Destroy()
		{
			// The snapshot must be taken while hWnd is still valid, because afterwards every
			// getter returns the saved fields instead.
			cSaveCurrentItem = this.CurrentItem;
			nSaveCurrentItemNo = this.CurrentItemNo;
			xSaveCurrentItemValue = this.CurrentItemValue;

			RT.ASize(this.aValues, 0);
			return base.Destroy();
		}

		/// <summary>Fills a combo box from an indicated VO array.</summary>
		public virtual bool FillUsing(__Array aContents)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return false;
			}

			uint nMax;
			uint nA;
			__Usual uData;
			__Usual uItemValue;
			__Usual uValue;

			// Redraw is held off during the refill and restored after the last item.
			this.SuspendRedraw(true);
			this.Clear();

			nMax = RT.ALen(aContents);
			for (nA = 1; nA <= nMax; nA++)
			{
				uData = aContents[(int)nA - 1];

				// Each element is a string, or an array of {text, value}; a one-element array gets
				// value NIL, and non-string text is skipped. Example: {"Red", 1} adds Red with
				// value 1, "Blue" adds Blue with NIL, and {5} adds nothing.
				if (RT.IsArray(uData))
				{
					__Array aData = (__Array)uData;
					if (RT.ALen(aData) > 1)
					{
						uValue = aData[0];
						uItemValue = aData[1];
					}
					else
					{
						uValue = aData[0];
						uItemValue = __Usual._NIL;
					}
				}
				else
				{
					uValue = uData;
					uItemValue = __Usual._NIL;
				}

				if (RT.IsString(uValue))
				{
					this.AddItem((string)uValue, uItemValue);
				}
			}

			this.SuspendRedraw(false);

			return true;
		}

		/// <summary>Searches for an item (a string) in a combo box.</summary>
		public virtual unsafe int FindString(string cFind, int nStartAt)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			IntPtr pszFind;

			// CB_FINDSTRING looks for the first item after index nStartAt (-1 for the whole list)
			// whose text begins with cFind, and returns its index or CB_ERR.
			pszFind = RT.StringAlloc(cFind);
			int nRet = SendMessage(CB_FINDSTRING, nStartAt, (void*)pszFind);
			RT.MemFree(pszFind);

			return nRet;
		}

		/// <summary>Finds the first item that matches the indicated string exactly.</summary>
		public virtual unsafe int FindStringExact(string cFind, int nStartAt)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			IntPtr pszFind;

			pszFind = RT.StringAlloc(cFind);
			int nRet = SendMessage(CB_FINDSTRINGEXACT, nStartAt, (void*)pszFind);
			RT.MemFree(pszFind);

			return nRet;
		}

		/// <summary>Returns the text stored in an item in a combo box.</summary>
		public virtual unsafe string GetItemText(int nItem)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return "";
			}

			int nTextLength;
			int nLength;
			IntPtr pBuffer;
			string cText;

			nTextLength = this.GetItemTextLength(nItem);
			nLength = nTextLength;
			// A length of 0 or CB_ERR yields an empty string without allocating.
			if (nTextLength < 1)
			{
				return "";
			}

			// One extra byte holds the terminator; the buffer is zeroed before CB_GETLBTEXT fills
			// it, and only nLength bytes are converted.
			pBuffer = RT.MemAlloc((uint)(nLength + 1));
			if (pBuffer == IntPtr.Zero)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
			}

			RT.MemClear(pBuffer, (uint)(nLength + 1));

			SendMessage(CB_GETLBTEXT, nItem, (void*)pBuffer);

			cText = RT.Mem2String(pBuffer, (uint)nLength);

			RT.MemFree(pBuffer);

			return cText;
		}

		/// <summary>Gets the length of the text of an item in a combo box.</summary>
		public virtual int GetItemTextLength(int nItem)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}
			return SendMessage(CB_GETLBTEXTLEN, nItem, 0);
		}

		/// <summary>Returns the value of an item in a combo box.</summary>
		public virtual __Usual GetItemValue(int nItem)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return __Usual._NIL;
			}

			int nResult;
			uint nItemValue;

			nResult = SendMessage(CB_GETITEMDATA, nItem, 0);
			nItemValue = (uint)nResult;
			// CB_ERR, for a bad index, gives NIL; otherwise the tag selects the value as in
			// CurrentItemValue.
			if (nResult == CB_ERR)
			{
				return __Usual._NIL;
			}
			else
			{
				return this.aValues[(int)nItemValue - 1];
			}
		}

		/// <summary>Inserts an item into a specified position in a combo box.</summary>
		public virtual unsafe int InsertItem(string cItem, int nPos, __Usual uRetvalue)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			IntPtr psz;
			int nNewItem;

			psz = RT.StringAlloc(cItem + "\0");
			// nPos -1 appends at the end. Whatever the position, the value is appended to aValues,
			// since items find their value by tag, not by index.
			nNewItem = SendMessage(CB_INSERTSTRING, nPos, (void*)psz);
			RT.MemFree(psz);

			if (nNewItem != CB_ERR)
			{
				RT.AAdd(this.aValues, uRetvalue);
				SendMessage(CB_SETITEMDATA, nNewItem, (int)RT.ALen(this.aValues));
			}

			return nNewItem;
		}

		/// <summary>Matches an item in the list of the combo box with a specified cItem string.</summary>
		public virtual unsafe int SearchForString(string cItem, int nStartAt)
		{
			if (this.hWnd == IntPtr.Zero)
			{
				return -1;
			}

			IntPtr pszRet;

			pszRet = RT.StringAlloc(cItem + "\0");
			// Selects the matched item and returns its index; on CB_ERR the selection is left as
			// it was.
			int nRet = SendMessage(CB_SELECTSTRING, nStartAt, (void*)pszRet);
			RT.MemFree(pszRet);

			return nRet;
		}
	}
}
