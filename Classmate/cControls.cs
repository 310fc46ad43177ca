using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using XSharp.Internal;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>A button of a tool bar.</summary>
	public partial class cToolBarItem
	{
		public uint MenuID;
		public int ImageIndex;
		public byte ButtonState = 4;	// TBSTATE_ENABLED
		public byte ButtonStyle;
		public string Caption = "";
		public string ToolTip = "";
		public __Symbol symCommand;

		public cToolBarItem(params __Usual[] args)
		{
		}
	}

	/// <summary>A common-controls tool bar; its buttons send their MenuID as a command.</summary>
	public unsafe partial class cToolbar : cControl
	{
		private const uint TB_ENABLEBUTTON = 0x0401, TB_CHECKBUTTON = 0x0402, TB_ISBUTTONCHECKED = 0x040A, TB_ADDBUTTONS = 0x0414, TB_BUTTONCOUNT = 0x0418, TB_GETITEMRECT = 0x041D, TB_ADDSTRING = 0x041C;
		protected __Array aItems = new __Array();

		public cToolbar(params __Usual[] args) : base(args)
		{
		}

		public virtual int ButtonCount => SendMessage(TB_BUTTONCOUNT, 0, 0);

		[StructLayout(LayoutKind.Sequential)]
		private struct TBBUTTON
		{
			public int iBitmap, idCommand;
			public byte fsState, fsStyle, bReserved1, bReserved2;
			public int dwData, iString;
		}

		public virtual bool AddItem(cToolBarItem oItem)
		{
			aItems.Add(new __Usual(oItem));
			IntPtr pText = XSharp.RT.Functions.StringAlloc((oItem.Caption ?? "") + "\0");
			var sButton = new TBBUTTON { iBitmap = oItem.ImageIndex, idCommand = (int)oItem.MenuID, fsState = oItem.ButtonState, fsStyle = oItem.ButtonStyle, iString = oItem.Caption == "" ? -1 : SendMessage(TB_ADDSTRING, 0, (int)pText) };
			XSharp.RT.Functions.MemFree(pText);
			return SendMessage(TB_ADDBUTTONS, 1, (int)&sButton) != 0;
		}

		public virtual bool CheckItem(uint nID, bool lCheck) => SendMessage(TB_CHECKBUTTON, (int)nID, lCheck ? 1 : 0) != 0;
		public virtual bool EnableItem(uint nID, bool lEnable) => SendMessage(TB_ENABLEBUTTON, (int)nID, lEnable ? 1 : 0) != 0;
		public virtual bool IsChecked(uint nID) => SendMessage(TB_ISBUTTONCHECKED, (int)nID, 0) != 0;

		public virtual cBoundingBox GetItemBoundingBox(uint nItem)
		{
			_winRECT sRect;
			var oBox = new cBoundingBox();
			if (SendMessage(TB_GETITEMRECT, (int)nItem, (int)&sRect) != 0)
			{
				oBox.SetRect(&sRect);
			}
			return oBox;
		}
	}

	/// <summary>A status bar; TemporaryText shows a text in simple mode until it is set to "".</summary>
	public unsafe partial class cStatusBar : cControl
	{
		private const uint SB_SETTEXT = 0x0401, SB_SIMPLE = 0x0409;

		public cStatusBar(params __Usual[] args) : base(args)
		{
		}

		public virtual string TemporaryText
		{
			set
			{
				SendMessage(SB_SIMPLE, string.IsNullOrEmpty(value) ? 0 : 1, 0);
				IntPtr pText = XSharp.RT.Functions.StringAlloc(value ?? "");
				SendMessage(SB_SETTEXT, 255, (int)pText);
				XSharp.RT.Functions.MemFree(pText);
			}
		}
	}

	/// <summary>The tool tip of a window: one tool per control, with the control's ToolTipText.</summary>
	public unsafe partial class cToolTip : cControl
	{
		private const uint TTM_ADDTOOL = 0x0404, TTM_DELTOOL = 0x0405, TTM_RELAYEVENT = 0x0407, TTF_IDISHWND = 0x0001, TTF_SUBCLASS = 0x0010;

		[StructLayout(LayoutKind.Sequential)]
		private struct TOOLINFO
		{
			public uint cbSize, uFlags;
			public void* hwnd;
			public void* uId;
			public _winRECT rect;
			public void* hinst;
			public void* lpszText;
		}

		public cToolTip(params __Usual[] args) : base(args)
		{
		}

		private TOOLINFO Info(cControl oControl) => new TOOLINFO { cbSize = (uint)sizeof(TOOLINFO), uFlags = TTF_IDISHWND | TTF_SUBCLASS, hwnd = (void*)oParent.hWnd, uId = (void*)oControl.hWnd, lpszText = (void*)-1 };

		public virtual bool AddTool(cControl oControl)
		{
			TOOLINFO sInfo = Info(oControl);
			return SendMessage(TTM_ADDTOOL, 0, (int)&sInfo) != 0;
		}

		public virtual void DelTool(cControl oControl)
		{
			TOOLINFO sInfo = Info(oControl);
			SendMessage(TTM_DELTOOL, 0, (int)&sInfo);
		}

		public virtual void RelayMsg(_winMSG* sMsg)
		{
			SendMessage(TTM_RELAYEVENT, 0, (int)sMsg);
		}
	}

	/// <summary>A column of a header control (and of the data browser).</summary>
	public partial class cHeaderControlItem
	{
		public string Caption = "";
		public int Size = -1;
		public int Position = -1;
		public int Alignment;

		public cHeaderControlItem(params __Usual[] args)
		{
		}
	}

	/// <summary>A header control with one item per column.</summary>
	public unsafe partial class cHeaderControl : cControl
	{
		private const uint HDM_GETITEMCOUNT = 0x1200, HDM_INSERTITEM = 0x1201, HDM_DELETEITEM = 0x1202, HDM_GETITEM = 0x1203, HDM_SETITEM = 0x1204, HDM_GETITEMRECT = 0x1207;
		private const uint HDI_WIDTH = 0x0001, HDI_TEXT = 0x0002, HDI_FORMAT = 0x0004, HDF_LEFT = 0, HDF_RIGHT = 1, HDF_CENTER = 2, HDF_STRING = 0x4000;

		[StructLayout(LayoutKind.Sequential)]
		private struct HDITEM
		{
			public uint mask;
			public int cxy;
			public void* pszText;
			public void* hbm;
			public int cchTextMax, fmt, lParam, iImage, iOrder;
		}

		public cHeaderControl(params __Usual[] args) : base(args)
		{
		}

		public virtual int ItemCount => SendMessage(HDM_GETITEMCOUNT, 0, 0);

		/// <summary>Appends the item; returns its index or -1.</summary>
		public virtual int AddItem(cHeaderControlItem oItem)
		{
			IntPtr pText = XSharp.RT.Functions.StringAlloc(oItem.Caption ?? "");
			var sItem = new HDITEM { mask = HDI_WIDTH | HDI_TEXT | HDI_FORMAT, cxy = Math.Max(oItem.Size, 0), pszText = (void*)pText, fmt = (int)(HDF_STRING | (oItem.Alignment == 1 ? HDF_RIGHT : oItem.Alignment == 2 ? HDF_CENTER : HDF_LEFT)) };
			int nIndex = SendMessage(HDM_INSERTITEM, ItemCount, (int)&sItem);
			XSharp.RT.Functions.MemFree(pText);
			return nIndex;
		}

		public virtual bool DeleteItem(int nItem) => SendMessage(HDM_DELETEITEM, nItem, 0) != 0;

		public virtual void DeleteAllItems()
		{
			while (ItemCount > 0 && DeleteItem(0))
			{
			}
		}

		public virtual bool GetItemRect(int nItem, _winRECT* sRect) => SendMessage(HDM_GETITEMRECT, nItem, (int)sRect) != 0;

		public virtual cBoundingBox GetItemBoundingBox(int nItem)
		{
			_winRECT sRect;
			var oBox = new cBoundingBox();
			if (GetItemRect(nItem, &sRect))
			{
				oBox.SetRect(&sRect);
			}
			return oBox;
		}

		public virtual int GetItemWidth(int nItem)
		{
			var sItem = new HDITEM { mask = HDI_WIDTH };
			SendMessage(HDM_GETITEM, nItem, (int)&sItem);
			return sItem.cxy;
		}

		public virtual bool SetItemSize(uint nItem, int nWidth)
		{
			var sItem = new HDITEM { mask = HDI_WIDTH, cxy = nWidth };
			return SendMessage(HDM_SETITEM, (int)nItem, (int)&sItem) != 0;
		}
	}

	/// <summary>The cell editor of the data browser: a masked edit.</summary>
	public partial class cGridEdit : cMaskedEdit
	{
		public cGridEdit(params __Usual[] args) : base(args)
		{
		}
	}

	/// <summary>The drop-down list of the data browser's extended cell edit.</summary>
	public partial class cGridListBox : cListBox
	{
		public cGridListBox(params __Usual[] args) : base(args)
		{
		}
	}

	/// <summary>The splitter between the two pages of the print preview.</summary>
	public partial class cVerticalSplitBar : cControl
	{
		public cVerticalSplitBar(params __Usual[] args) : base(args)
		{
		}
	}

	/// <summary>A child window of an MDI shell.</summary>
	public partial class cMDIChild : cWindow
	{
		public cMDIChild(params __Usual[] args) : base(args)
		{
		}
	}

	/// <summary>A message box with the error icon.</summary>
	public partial class cErrorBox : cTextBox
	{
		public cErrorBox(params __Usual[] args) : base(args)
		{
		}
	}

	/// <summary>A stand-alone scroll bar control (SB_CTL).</summary>
	public partial class cVerticalScrollBar : cScrollBar
	{
		public cVerticalScrollBar(params __Usual[] args) : base(args)
		{
			nType = 2;
		}
	}

	public partial class cHorizontalScrollBar : cScrollBar
	{
		public cHorizontalScrollBar(params __Usual[] args) : base(args)
		{
			nType = 2;
		}
	}

	/// <summary>The vertical scroll bar a window has through WS_VSCROLL (SB_VERT of the owner's handle).</summary>
	public partial class cWindowVerticalScrollBar : cVerticalScrollBar
	{
		public cWindowVerticalScrollBar(params __Usual[] args) : base(args)
		{
			hWnd = oParent == null ? IntPtr.Zero : oParent.hWnd;
			nType = 1;
		}
	}

	/// <summary>The horizontal scroll bar a window has through WS_HSCROLL (SB_HORZ).</summary>
	public partial class cWindowHorizontalScrollBar : cHorizontalScrollBar
	{
		public cWindowHorizontalScrollBar(params __Usual[] args) : base(args)
		{
			hWnd = oParent == null ? IntPtr.Zero : oParent.hWnd;
			nType = 0;
		}
	}

	/// <summary>An item of a tree view: its handle and the value stored for it.</summary>
	public unsafe partial class cTreeViewItem
	{
		public void* hItem;
		public __Usual VALUE;

		public cTreeViewItem(params __Usual[] args)
		{
		}
	}

	/// <summary>A tree view; the values of the items are kept in aValues, their lParam is the index + 1.</summary>
	public unsafe partial class cTreeView : cControl
	{
		private const uint TVM_GETITEM = 0x110C, TVIF_PARAM = 0x0004, TVIF_HANDLE = 0x0010;
		public __Array aValues = new __Array();

		public cTreeView(params __Usual[] args) : base(args)
		{
		}

		public virtual cTreeViewItem _GetItemFromHandle(void* hItem)
		{
			var sItem = new _winTV_ITEM { mask = TVIF_PARAM | TVIF_HANDLE, hItem = hItem };
			if (hItem == null || SendMessage(TVM_GETITEM, 0, (int)&sItem) == 0)
			{
				return null;
			}
			return new cTreeViewItem { hItem = hItem, VALUE = sItem.lParam > 0 && sItem.lParam <= aValues.Length ? aValues[sItem.lParam] : __Usual._NIL };
		}
	}

	/// <summary>An item of a list view.</summary>
	public partial class cListViewItem
	{
		public int ItemIndex;
		public string Text = "";

		public cListViewItem(params __Usual[] args)
		{
		}
	}

	/// <summary>A list view (report or icon view).</summary>
	public unsafe partial class cListView : cControl
	{
		private const uint LVM_GETITEMTEXT = 0x102D;

		public cListView(params __Usual[] args) : base(args)
		{
		}

		public virtual cListViewItem GetItem(uint nItem)
		{
			IntPtr pText = XSharp.RT.Functions.MemAlloc(512);
			var sItem = new _winLV_ITEM { pszText = (void*)pText, cchTextMax = 512 };
			SendMessage(LVM_GETITEMTEXT, (int)nItem, (int)&sItem);
			var oItem = new cListViewItem { ItemIndex = (int)nItem, Text = XSharp.RT.Functions.Psz2String(pText) };
			XSharp.RT.Functions.MemFree(pText);
			return oItem;
		}
	}
}
