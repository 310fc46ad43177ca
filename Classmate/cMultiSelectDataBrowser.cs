/*
 * Extends the data browser so several records can be selected at once, keeping their record
 * numbers in aSelected, an ascending list without duplicates that _SelectRecord maintains and
 * IsSelected binary-searches. Keyboard, mouse and scroll handlers raise lSuspendSelect while the
 * base class moves the cursor, so the navigation overrides (GoTop, Skip, PageUp and the rest) do
 * not add records themselves. Each handler then clears, extends or toggles the selection according
 * to Shift and Ctrl. OnPaint redraws each visible cell from the row cache, choosing highlight
 * colors for selected records. Selection changes are announced by calling base._FireEvent with
 * SelectionChangeEvent directly, because this class's own _FireEvent drops that event.
 */
using System;
using System.Runtime.InteropServices;
using XSharp;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;
using static Classmate_Gui.Functions;

namespace Classmate
{
	public partial class cMultiSelectDataBrowser : cDataBrowser
	{
		/// <summary>
		/// Event number for selection changes; used both to fire the notification and to filter it
		/// out in the _FireEvent override.
		/// </summary>
		private const int SelectionChangeEvent = 0;
		/// <summary>
		/// Values compared against a column's Alignment in OnPaint; any other value is drawn
		/// left-aligned.
		/// </summary>
		private const uint ColumnAlignRight = 1;
		private const uint ColumnAlignCenter = 2;
		/// <summary>
		/// Scroll event type that OnScrollBarChange passes straight to the base class without
		/// touching the selection.
		/// </summary>
		private const int ScrollThumbTrack = 8;

		/// <summary>
		/// Record numbers of the selected rows, kept ascending and unique by _SelectRecord;
		/// IsSelected's binary search depends on that order.
		/// </summary>
		protected __Array aSelected;
		/// <summary>
		/// True while a key, mouse or scroll handler is moving the cursor, so GoTop, GoBottom,
		/// PageUp, PageDown and Skip leave the selection to the handler.
		/// </summary>
		protected bool lSuspendSelect;

		public override bool RowSelect
		{
			// Assignments are ignored; reading uses the inherited getter.
			set
			{
			}
		}

		public virtual __Array Selected
		{
			get
			{
				// Returns a copy so callers cannot reorder or edit the internal list that
				// IsSelected searches.
				return AClone(aSelected);
			}
			set
			{
				// Without a server the assignment is dropped. The incoming array is copied and
				// sorted so the binary search in IsSelected keeps working; duplicates in it are
				// kept as given.
				if (oServer != null)
				{
					aSelected = ASort(AClone(value), __Usual._NIL, __Usual._NIL, __Usual._NIL);
					Repaint();
					base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
				}
			}
		}

		public virtual uint SelectedItems
		{
			get
			{
				return ALen(aSelected);
			}
		}

		/// <summary>
		/// Event 0 arriving through this virtual method is swallowed and reported as handled; this
		/// class fires its own selection notifications through base._FireEvent, which this filter
		/// does not see.
		/// </summary>
		public override int _FireEvent(int nEvent, object oEvent)
		{
			if (nEvent == SelectionChangeEvent)
			{
				return 0;
			}
			return base._FireEvent(nEvent, oEvent);
		}

		/// <summary>
		/// Inserts nRecNo at its sorted place unless it is already present, and returns false only
		/// for record numbers below 1. It finds the first entry not less than nRecNo; if that entry
		/// differs, the array grows by one and AIns shifts the tail right. Example: {3, 7} with 5
		/// finds 7 at position 2, becomes {3, 7, NIL}, then {3, NIL, 7}, then {3, 5, 7}. With no
		/// larger entry, as for 9, the number is appended; with 7 nothing changes.
		/// </summary>
		public virtual bool _SelectRecord(int nRecNo)
		{
			uint nIndex;
			bool lRet;
			if (nRecNo < 1)
			{
				lRet = false;
			}
			else
			{
				nIndex = 0;
				for (uint i = 1; i <= ALen(aSelected); i++)
				{
					if ((int)aSelected[(int)i - 1] >= nRecNo)
					{
						nIndex = i;
						break;
					}
				}
				if (nIndex > 0)
				{
					if ((int)aSelected[(int)nIndex - 1] != nRecNo)
					{
						ASize(aSelected, ALen(aSelected) + 1);
						AIns(aSelected, nIndex);
						aSelected[(int)nIndex - 1] = nRecNo;
					}
				}
				else
				{
					AAdd(aSelected, nRecNo);
				}
				lRet = true;
			}
			return lRet;
		}

		/// <summary>
		/// Selects the current record and each record reached by stepping nDirection until nStopRec
		/// or a file boundary, then skips back by the counted steps to put the cursor where it
		/// started. Returns false only when there is no server.
		/// </summary>
		public virtual bool _SelectUntil(int nStopRec, int nDirection)
		{
			int i;
			bool lRet;
			int nRecNo;
			if (oServer == null)
			{
				lRet = false;
			}
			else
			{
				i = 0;
				nRecNo = oServer.RecNo;
				_SelectRecord(nRecNo);
				while (nRecNo != nStopRec)
				{
					oServer.Skip(nDirection);
					if (oServer.Bof || oServer.Eof)
					{
						break;
					}
					i += nDirection;
					nRecNo = oServer.RecNo;
					_SelectRecord(nRecNo);
				}
				oServer.Skip(-i);
				lRet = true;
			}
			return lRet;
		}

		/// <summary>
		/// Empties the list in place, repaints every row and announces the change.
		/// </summary>
		public virtual void ClearSelection()
		{
			ASize(aSelected, 0);
			Repaint();
			base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
		}

		/// <summary>
		/// After a successful delete the record now current is added to the selection;
		/// lSuspendSelect is not consulted here.
		/// </summary>
		public override bool Delete()
		{
			bool lOk;
			lOk = base.Delete();
			if (lOk)
			{
				_SelectRecord(oServer.RecNo);
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return lOk;
		}

		/// <summary>
		/// Outside a handler, moving adds the new current record to the existing selection rather
		/// than replacing it.
		/// </summary>
		public override bool GoBottom()
		{
			bool lOk;
			lOk = base.GoBottom();
			if (lOk && !lSuspendSelect)
			{
				_SelectRecord(oServer.RecNo);
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return lOk;
		}

		/// <summary>
		/// Same rule as GoBottom: the new current record is added unless a handler has suspended
		/// selection.
		/// </summary>
		public override bool GoTop()
		{
			bool lOk;
			lOk = base.GoTop();
			if (lOk && !lSuspendSelect)
			{
				_SelectRecord(oServer.RecNo);
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return lOk;
		}

		/// <summary>
		/// Binary search over the sorted aSelected using 1-based bounds n and m, with the midpoint
		/// at n plus half the span. For {2, 5, 9} and target 9, k is 1 + 3/2 = 2; 5 is smaller, so
		/// n becomes 3, then k is 3 and the record is found. Returns false on an empty list.
		/// </summary>
		public virtual bool IsSelected(int nTarget)
		{
			int n;
			int m;
			int k;
			bool lRet;
			int nRec;
			n = 1;
			m = (int)ALen(aSelected);
			lRet = false;
			while (n <= m)
			{
				k = m - n + 1;
				k = n + k / 2;
				nRec = (int)aSelected[k - 1];
				if (nRec == nTarget)
				{
					lRet = true;
					break;
				}
				else if (nRec > nTarget)
				{
					m = k - 1;
				}
				else
				{
					n = k + 1;
				}
			}
			return lRet;
		}

		/// <summary>
		/// Selected cells use different colors with and without focus, so the grid is repainted
		/// unless the selection is empty or holds only the current record.
		/// </summary>
		public override int OnFocusChange(cFocusChangeEvent oEvent)
		{
			if (oServer != null)
			{
				if (ALen(aSelected) > 1)
				{
					Repaint();
				}
				else if (ALen(aSelected) == 1 && aSelected[0] != oServer.RecNo)
				{
					Repaint();
				}
			}
			return base.OnFocusChange(oEvent);
		}

		public override int OnKeyDown(cKeyEvent oEvent)
		{
			bool lSelectUntil;
			bool lMovedUp;
			bool lMovedDown;
			int nRecNo;
			uint nKey;
			nKey = oEvent.KeyCode;
			// Only these six keys change the selection; every other key goes straight to the base
			// class.
			lMovedUp = (nKey == VK_UP || nKey == VK_PRIOR || nKey == VK_HOME);
			lMovedDown = (nKey == VK_DOWN || nKey == VK_NEXT || nKey == VK_END);
			if (oServer == null || (!lMovedUp && !lMovedDown))
			{
				return base.OnKeyDown(oEvent);
			}
			// Keeps the base navigation from adding records while it moves the cursor.
			lSuspendSelect = true;
			nRecNo = oServer.RecNo;
			lSelectUntil = IsKeyPressed(VK_SHIFT);
			// Without Shift the selection is cleared before moving; a full repaint is needed only
			// if something other than the current record alone was highlighted.
			if (!lSelectUntil)
			{
				if (ALen(aSelected) != 1 || aSelected[0] != nRecNo)
				{
					Repaint();
				}
				ASize(aSelected, 0);
			}
			base.OnKeyDown(oEvent);
			// Moving up leaves the old record below the new one, so the range is filled by walking
			// forward (1) to it; moving down walks back (-1).
			if (lSelectUntil && lMovedUp)
			{
				_SelectUntil(nRecNo, 1);
				Repaint();
			}
			else if (lSelectUntil && lMovedDown)
			{
				_SelectUntil(nRecNo, -1);
				Repaint();
			}
			else if (_SelectRecord(oServer.RecNo))
			{
				// The new record is added and only its cell is redrawn.
				RepaintBoundingBox(CurrentCellBoundingBox);
			}
			// Paints the invalidated area now, before the flag is cleared and the notification
			// goes out.
			UpdateWindow();
			lSuspendSelect = false;
			base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			// Reports the key as handled whatever the base class returned.
			return 0;
		}

		/// <summary>
		/// Ctrl toggles the clicked record, Shift adds the range between the previously current
		/// record and the clicked one, and a plain click replaces the selection with the clicked
		/// record.
		/// </summary>
		public override int OnMouseButtonDown(cMouseEvent oEvent)
		{
			bool lCtrl;
			bool lShift;
			int nRecNo;
			int nOldRow;
			int nRet;
			if (oServer == null)
			{
				return base.OnMouseButtonDown(oEvent);
			}
			lSuspendSelect = true;
			nRecNo = oServer.RecNo;
			// The row that was current before the click decides the direction of a Shift range.
			nOldRow = nCurrentRow;
			lCtrl = IsKeyPressed(VK_CONTROL);
			lShift = IsKeyPressed(VK_SHIFT);
			if (!lCtrl && !lShift)
			{
				if (ALen(aSelected) != 1 || aSelected[0] != nRecNo)
				{
					Repaint();
				}
				ASize(aSelected, 0);
			}
			nRet = base.OnMouseButtonDown(oEvent);
			if (lCtrl)
			{
				if (ToggleSelection(oServer.RecNo))
				{
					RepaintBoundingBox(CurrentCellBoundingBox);
				}
			}
			else if (lShift)
			{
				// Clicking a lower row walks back to the old record and a higher row walks
				// forward; clicking the same row adds nothing.
				if (nCurrentRow > nOldRow)
				{
					if (_SelectUntil(nRecNo, -1))
					{
						Repaint();
					}
				}
				else if (nCurrentRow < nOldRow)
				{
					if (_SelectUntil(nRecNo, 1))
					{
						Repaint();
					}
				}
			}
			else if (_SelectRecord(oServer.RecNo))
			{
				RepaintBoundingBox(CurrentCellBoundingBox);
			}
			UpdateWindow();
			lSuspendSelect = false;
			base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			// Returns the base handler's result, unlike OnKeyDown.
			return nRet;
		}

		/// <summary>
		/// Paints only the rows and columns that intersect the update rectangle. Cells of selected
		/// records get the highlight colors when the browser has focus and the non-focus colors
		/// otherwise.
		/// </summary>
		public override unsafe int OnPaint(cEvent oEvent)
		{
			VO._winPAINTSTRUCT fa;
			VO._winRECT Rect;
			int nFirstRow, nLastBrowserRow;
			int nRow, XX, x;
			int nSkip;
			cDataBrowserColumn oObject;
			bool lDraw;
			void* pOldFont = null;
			IntPtr pszText;

			// Builds the row cache on first paint or after it was marked stale, before any row is
			// read from it.
			if (lNeedCacheInit)
			{
				_InitCache();
				_RefreshCache();
				_InitVertScrollBar();
			}
			BeginPaint((void*)hWnd, &fa);
			if (oServer != null && nLastRow >= 0 && nLastColumn >= 0)
			{
				oDrawInfo.hDC = fa.hdc;
				oDrawInfo.Rect = &Rect;
				// Maps the update rectangle to row indices below the header. Example: header 20,
				// row height 18, top 56 and bottom 110 give rows 2 to 5, with the last row capped
				// at nLastDataRow.
				nFirstRow = (fa.rcPaint.top - nHdrHeight) / nRowHeight;
				nFirstRow = Math.Max(0, nFirstRow);
				nLastBrowserRow = (fa.rcPaint.bottom - nHdrHeight) / nRowHeight;
				nLastBrowserRow = Math.Min(nLastDataRow, nLastBrowserRow);
				for (nRow = nFirstRow; nRow <= nLastBrowserRow; nRow++)
				{
					for (XX = 0; XX <= nLastColumn; XX++)
					{
						// The cell rectangle is computed for every column, so after the loop Rect
						// holds the last column's cell, which the focus rectangle below relies on.
						_GetCellRect(&Rect, nRow, XX);
						if (Rect.right >= fa.rcPaint.left && Rect.left <= fa.rcPaint.right)
						{
							oObject = (cDataBrowserColumn)__Usual.ToObject(aColumns[XX]);
							oDrawInfo.BrowserColumn = oObject;
							oDrawInfo.RowNo = nRow;
							oDrawInfo.ColumnNo = XX;
							// Each cache row holds the column texts, then the record number at
							// nLastColumn + 1 and the deleted flag at nLastColumn + 2.
							oDrawInfo.TextValue = (string)aCache[nRow, XX];
							oDrawInfo.RecNo = (int)aCache[nRow, nLastColumn + 1];
							oDrawInfo.Deleted = (bool)aCache[nRow, nLastColumn + 2];
							if (oObject.Alignment == ColumnAlignRight)
							{
								oDrawInfo.TextAlignment = (int)TA_RIGHT;
							}
							else
							{
								if (oObject.Alignment == ColumnAlignCenter)
								{
									oDrawInfo.TextAlignment = (int)TA_CENTER;
								}
								else
								{
									oDrawInfo.TextAlignment = (int)TA_LEFT;
								}
							}
							oDrawInfo.Font = oFont;
							oDrawInfo.HasFocus = (nCurrentColumn == XX && nCurrentRow == nRow);
							if (IsSelected(oDrawInfo.RecNo))
							{
								if (lHaveFocus)
								{
									oDrawInfo.TextBackGroundColor = oHiLiteBKColor;
									oDrawInfo.TextColor = oHiLiteTextColor;
								}
								else
								{
									oDrawInfo.TextBackGroundColor = oNFBKColor;
									oDrawInfo.TextColor = oNFTextColor;
								}
							}
							else
							{
								oDrawInfo.TextBackGroundColor = oBkGndColor;
								oDrawInfo.TextColor = oTextColor;
							}
							// The parent may change the colors, font, text or alignment in
							// oDrawInfo; a zero result suppresses the text and leaves only the
							// background fill.
							lDraw = oParent.OnDataBrowserCellDraw(oDrawInfo) != 0;
							if (oDrawInfo.TextColor != null)
							{
								SetTextColor(fa.hdc, oDrawInfo.TextColor.ColorRef);
							}
							if (oDrawInfo.TextBackGroundColor != null)
							{
								SetBkColor(fa.hdc, oDrawInfo.TextBackGroundColor.ColorRef);
							}
							if (lDraw && oDrawInfo.TextValue != "")
							{
								// Right-aligned text keeps 2 pixels from the edge, or 12 in the
								// focused cell of a column whose ExtEditMode is nonzero.
								if (oDrawInfo.TextAlignment == TA_RIGHT)
								{
									if (oDrawInfo.HasFocus && oObject.ExtEditMode != 0)
									{
										x = Rect.right - 12;
									}
									else
									{
										x = Rect.right - 2;
									}
								}
								else if (oDrawInfo.TextAlignment == TA_CENTER)
								{
									x = Rect.left + ((Rect.right - Rect.left) / 2);
								}
								else
								{
									x = Rect.left + 2;
								}
								SetTextAlign(fa.hdc, (uint)oDrawInfo.TextAlignment);
								if (oDrawInfo.Font != null)
								{
									pOldFont = SelectObject(fa.hdc, oDrawInfo.Font.Handle());
								}
								nSkip = oDrawInfo.TextValue == null ? 0 : oDrawInfo.TextValue.Length;
								// The text is copied to unmanaged ANSI memory for ExtTextOut and
								// freed even if the call throws.
								pszText = Marshal.StringToHGlobalAnsi(oDrawInfo.TextValue);
								try
								{
									ExtTextOut(fa.hdc, x, Rect.top, (uint)(ETO_OPAQUE | ETO_CLIPPED), &Rect, new __Psz(pszText), (uint)nSkip, null);
								}
								finally
								{
									Marshal.FreeHGlobal(pszText);
								}
								if (oDrawInfo.Font != null)
								{
									SelectObject(fa.hdc, pOldFont);
								}
							}
							else
							{
								// A zero-length opaque draw still fills the cell with the
								// background color.
								ExtTextOut(fa.hdc, Rect.left, Rect.top, (uint)(ETO_OPAQUE | ETO_CLIPPED), &Rect, new __Psz(IntPtr.Zero), 0, null);
							}
							if (oGridPen != null)
							{
								SelectObject(fa.hdc, oGridPen.Handle());
								MoveToEx(fa.hdc, Rect.left, Rect.bottom - 1, null);
								LineTo(fa.hdc, Rect.right, Rect.bottom - 1);
								MoveToEx(fa.hdc, Rect.right - 1, Rect.top, null);
								LineTo(fa.hdc, Rect.right - 1, Rect.bottom - 1);
							}
						}
					}
					if (nRow == nCurrentRow && lHaveFocus)
					{
						// Stretches the last column's rectangle to the left edge so the focus
						// frame spans the whole row, stopping one pixel above the grid line at the
						// bottom.
						Rect.left = 0;
						Rect.bottom = Rect.bottom - 1;
						DrawFocusRect(fa.hdc, &Rect);
					}
				}
			}
			else if (oBkGndBrush != null)
			{
				// With nothing to draw, the whole update area, widened by one pixel right and
				// down, is filled with the background.
				CopyRect(&Rect, &fa.rcPaint);
				Rect.right = Rect.right + 1;
				Rect.bottom = Rect.bottom + 1;
				FillRect(fa.hdc, &Rect, oBkGndBrush.Handle());
			}
			if (oBkGndBrush != null)
			{
				// Fills below the last data row; with header 20, nLastDataRow 4 and row height 18,
				// filling starts at y 110.
				x = nHdrHeight + ((nLastDataRow + 1) * nRowHeight);
				if (x < fa.rcPaint.bottom)
				{
					CopyRect(&Rect, &fa.rcPaint);
					Rect.top = x;
					FillRect(fa.hdc, &Rect, oBkGndBrush.Handle());
				}
				// Also fills right of the last column, or across the whole width when there are no
				// columns.
				if (nLastColumn < 0)
				{
					x = 0;
				}
				else
				{
					_GetCellRect(&Rect, 0, nLastColumn);
					x = Rect.right;
				}
				if (x < fa.rcPaint.right)
				{
					CopyRect(&Rect, &fa.rcPaint);
					Rect.left = x;
					FillRect(fa.hdc, &Rect, oBkGndBrush.Handle());
				}
			}
			EndPaint((void*)hWnd, &fa);
			return 0;
		}

		/// <summary>
		/// Handles vertical scrolls other than thumb tracking. Without Shift the selection is not
		/// cleared when it is wider than one record. Afterwards the new record is selected when
		/// Shift is held or when the selection ended up empty.
		/// </summary>
		public override int OnScrollBarChange(cScrollBarChangeEvent oEvent)
		{
			int nRow;
			int nRecNo;
			bool lRet;
			if (oServer == null || !oEvent.IsVerticalScroll || oEvent.Type == ScrollThumbTrack)
			{
				return base.OnScrollBarChange(oEvent);
			}
			lSuspendSelect = true;
			nRecNo = oServer.RecNo;
			lRet = IsKeyPressed(VK_SHIFT);
			if (!lRet)
			{
				// A selection of exactly the current record is dropped so that it follows the
				// scroll; a larger selection is kept.
				if (ALen(aSelected) == 1 && aSelected[0] == nRecNo)
				{
					ASize(aSelected, 0);
				}
			}
			nRow = base.OnScrollBarChange(oEvent);
			if (lRet || ALen(aSelected) == 0)
			{
				if (_SelectRecord(oServer.RecNo))
				{
					RepaintBoundingBox(CurrentCellBoundingBox);
				}
				UpdateWindow();
				lSuspendSelect = false;
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return nRow;
		}

		public override bool PageDown()
		{
			bool lOk;
			lOk = base.PageDown();
			if (lOk && !lSuspendSelect)
			{
				_SelectRecord(oServer.RecNo);
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return lOk;
		}

		public override bool PageUp()
		{
			bool lOk;
			lOk = base.PageUp();
			if (lOk && !lSuspendSelect)
			{
				_SelectRecord(oServer.RecNo);
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return lOk;
		}

		/// <summary>
		/// The selection is emptied before the base refresh and then reseeded with the current
		/// record; the notification goes out only when that record number is valid.
		/// </summary>
		public override bool Refresh()
		{
			bool lOk;
			ASize(aSelected, 0);
			lOk = base.Refresh();
			if (lOk && oServer != null)
			{
				if (_SelectRecord(oServer.RecNo))
				{
					RepaintBoundingBox(CurrentCellBoundingBox);
					base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
				}
			}
			return lOk;
		}

		/// <summary>
		/// Selects every record by walking back to the start and then forward to the end, restoring
		/// the cursor after each pass; _SelectRecord ignores duplicates, so the starting record is
		/// listed once.
		/// </summary>
		public virtual void SelectAll()
		{
			int nCount;
			if (oServer == null)
			{
				return;
			}
			// The backward count starts at -1. From record 3 the loop selects 3, 2 and 1, leaving
			// nCount at 2 for the Skip(2) that follows.
			nCount = -1;
			while (!oServer.Bof)
			{
				nCount = nCount + 1;
				_SelectRecord(oServer.RecNo);
				oServer.Skip(-1);
			}
			if (nCount > 0)
			{
				oServer.Skip(nCount);
			}
			// The forward pass counts every iteration, including the record it starts on, and
			// skips back by that count.
			nCount = 0;
			while (!oServer.Eof)
			{
				nCount = nCount + 1;
				_SelectRecord(oServer.RecNo);
				oServer.Skip(1);
			}
			if (nCount > 0)
			{
				oServer.Skip(-nCount);
			}
			Repaint();
			base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
		}

		/// <summary>
		/// Like the other navigation overrides, adds the new current record unless a handler has
		/// suspended selection.
		/// </summary>
		public override bool Skip(int nSkip)
		{
			bool lOk;

			lOk = base.Skip(nSkip);
			if (lOk && !lSuspendSelect)
			{
				_SelectRecord(oServer.RecNo);
				base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			}
			return lOk;
		}

		/// <summary>
		/// Removes nRecNo if present, which keeps the order, and otherwise inserts it in sorted
		/// order. Returns false only for record numbers below 1, and fires the change event itself.
		/// </summary>
		public virtual bool ToggleSelection(int nRecNo)
		{
			uint nIndex;
			if (nRecNo < 1)
			{
				return false;
			}
			nIndex = AScan(aSelected, nRecNo);
			if (nIndex > 0)
			{
				ADel(aSelected, nIndex);
				ASize(aSelected, ALen(aSelected) - 1);
			}
			else
			{
				_SelectRecord(nRecNo);
			}
			base._FireEvent(SelectionChangeEvent, new cDataBrowserCellSelectionChangeEvent(new __Usual[] { new __Usual((object)this) }));
			return true;
		}
	}
}
