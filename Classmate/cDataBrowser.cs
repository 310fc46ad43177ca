/*
 * Shows the records of an IDataServer in a scrolling grid whose column positions and widths come
 * from a header control. The formatted text of each visible row is kept in aCache, so painting
 * reads only the cache and never the server. The navigation methods (Skip, PageUp, PageDown,
 * GoTop, GoBottom and _RefreshCache) move the server's record pointer and the cache together. This
 * keeps the server on the record shown at nCurrentRow and keeps the BOF and EOF flags in step.
 * Editing runs through EditBegin, ExtEditBegin and EditEnd, which create child edit, list or
 * spinner controls and ask the parent window through _FireEvent whether to go on, commit or
 * cancel. Most calls that change state call EditEnd first and stop if it keeps the editor open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XSharp;
using System.Runtime.InteropServices;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static VOWin32APILibrary.Functions;
using static Classmate_Gui.Functions;

namespace Classmate
{
    public unsafe partial class cDataBrowser : cCustomControl
    {
        /// <summary>
        /// Reentrancy flag for EditEnd. It is static, so it is shared by every browser instance.
        /// While any EditEnd runs, nested EditEnd calls return true at once, such as the one
        /// reached through SetColumnData and then Refresh.
        /// </summary>
        internal static Boolean bg;

        /// <summary>
        /// Header control whose item rectangles give each column's horizontal position and width.
        /// _GetCellRect, Pan and the column-visibility properties all read their geometry from it.
        /// </summary>
        protected cHeaderControl oHdr;

        /// <summary>
        /// Button placed at the right edge of the current cell when its column has an extended edit
        /// mode. _ExtEditSetColOptControlIcon sets its icon from that mode.
        /// </summary>
        protected cSpeedButton oExtEditOptBtn;
        protected cIcon oListIcon;        // Drop-Down-List Icon
        protected cIcon oPopupIcon;       // PopUp-Browser Icon
        protected cIcon oLogicIcon;       // Logical Radio Buttons Icon
        protected cIcon oSpinnerIcon;     // Spinner Icon

        /// <summary>
        /// In-place text editor for plain or spinner editing, or null when none is open.
        /// </summary>
        protected cGridEdit oEdit;
        /// <summary>
        /// Extended editor control, such as a list box, a spinner or a control the parent supplies.
        /// nExtEditMode records which mode opened it, and nEditCol is the column being edited, -1
        /// when none.
        /// </summary>
        protected cControl oExtEditControl;
        protected int nExtEditMode;

        protected int nEditCol;
        /// <summary>
        /// Pixel height reserved for the header above row 0; every row's top is offset by this
        /// amount.
        /// </summary>
        protected int nHdrHeight;

        /// <summary>
        /// Horizontal scroll offset in pixels; every cell rectangle is shifted left by it.
        /// </summary>
        protected int nHorzScroll;
        protected IDataServer oServer;

        /// <summary>
        /// Row cache sized (nLastRow + 1) by (nLastColumn + 3). Each row holds one text entry per
        /// column, then the record number at index nLastColumn + 1 and the deleted flag at
        /// nLastColumn + 2. With three columns, each row has five entries and the record number is
        /// at index 3.
        /// </summary>
        protected __Array aCache;

        /// <summary>
        /// Set whenever the column set changes; _InitCache then runs lazily from the next paint or
        /// cache load.
        /// </summary>
        protected Boolean lNeedCacheInit;

        protected int nRowHeight;
        /// <summary>
        /// Zero-based index of the highlighted cache row; the server's record pointer is kept on
        /// this row's record.
        /// </summary>
        protected int nCurrentRow;
        /// <summary>
        /// Index of the last row that fits in the canvas, so VisibleRows is this plus one.
        /// </summary>
        protected int nLastRow;
        /// <summary>
        /// Last cache row that actually holds data, -1 when none; it is below nLastRow when the
        /// data ends early.
        /// </summary>
        protected int nLastDataRow;
        protected int nCurrentColumn;
        /// <summary>
        /// -1 while no columns exist, so ColumnCount is then zero.
        /// </summary>
        protected int nLastColumn;

        protected __Array aColumns;      // The browser columns specifications

        protected Boolean lBOF;         // Beginning of data source reached
        protected Boolean lEOF;         // End of data source reached
        protected Boolean lBOFDisplayed;// BOF is inside the browser cache
        protected Boolean lEOFDisplayed;// EOF is inside the browser cache

        protected cColor oTextColor;
        protected cColor oHiLiteBKColor;
        protected cColor oHiLiteTextColor;
        protected cColor oNFBKColor;    // NF text color (non-focussed)
        protected cColor oNFTextColor;
        protected cFont oFont;
        protected cPen oGridPen;
        /// <summary>
        /// Reused for every cell in OnPaint and handed to the parent's OnDataBrowserCellDraw, which
        /// may change colors, text or alignment before the default drawing.
        /// </summary>
        protected cDataBrowserDrawCellInfo oDrawInfo;

        /// <summary>
        /// When true, the whole current row is highlighted, left and right movement pans instead of
        /// changing the cell, and editing is refused.
        /// </summary>
        protected Boolean lRowSelect;

        /// <summary>
        /// When set, _GetVertScrollRange asks the server for its row count so the vertical thumb
        /// can follow the record position.
        /// </summary>
        public Boolean EnableVScrollBarTracking;
        /// <summary>
        /// Row count behind the vertical scroll range, or -1 when unknown or when tracking is off.
        /// Skip, PageUp, PageDown and thumb tracking move the thumb proportionally only while it is
        /// positive.
        /// </summary>
        protected int nDataSourceRows;

        /// <summary>
        /// Set when the current record has been found to be the first in the data source; Skip and
        /// PageUp refuse to move up while it is set.
        /// </summary>
        public virtual Boolean BOF
        {
            get
            {
                return lBOF;
            }
        }
        /// <summary>
        /// True while the first record of the data source is inside the cached rows, even if it is
        /// not the current row.
        /// </summary>
        public virtual Boolean BOFDisplayed
        {
            get
            {
                return lBOFDisplayed;
            }
        }
        /// <summary>
        /// Reports zero when no columns exist, because nLastColumn is then -1.
        /// </summary>
        public virtual uint ColumnCount
        {
            get
            {
                return (System.UInt32)(nLastColumn + 1);
            }
        }

        /// <summary>
        /// Setting the value moves the current cell to another column, pans horizontally until that
        /// cell is fully in view, and notifies the parent.
        /// </summary>
        public virtual int ColumnNo
        {
            get
            {
                return nCurrentColumn;
            }
            set
            {
                int nNewCol = value;
                cBoundingBox oBox;
                int nHorzPixOffset;

                // Row-select mode has no current cell, so the column can't change.
                if (this.lRowSelect)
                    return;

                // An open editor must close first; if the parent keeps it open, the column stays
                // where it is.
                if (!this.EditEnd(false))
                    return;

                if (nNewCol > nLastColumn || nNewCol == nCurrentColumn)
                    return;

                // Marking no column current makes this repaint draw the old cell without
                // highlight, and UpdateWindow forces that paint before the new index is set.
                oBox = this.CurrentCellBoundingBox;
                nCurrentColumn = -1;

                RepaintBoundingBox(oBox);
                UpdateWindow();

                nCurrentColumn = nNewCol;
                oBox = CurrentCellBoundingBox;
                var oCanvas = CanvasArea;

                // Pans left enough to show the cell's right edge, unless its left edge would then
                // be hidden, in which case it pans to the left edge. With canvas 0..400 and cell
                // 350..500, the offset is 100. With cell -50..30, the offset is -50.
                nHorzPixOffset = 0;
                if (oBox.Right > oCanvas.Right)
                    nHorzPixOffset = (int)(oBox.Right - oCanvas.Right);

                if (oBox.Left - nHorzPixOffset < oCanvas.Left)
                    nHorzPixOffset = (int)oBox.Left;

                // Pan repaints the whole view, so the cell needs its own repaint only when nothing
                // scrolls.
                if (nHorzPixOffset == 0)
                    RepaintBoundingBox(oBox);
                else
                    Pan(nHorzPixOffset);

                // The option button follows the new cell: its icon, then its position, then its
                // visibility.
                _ExtEditSetColOptControlIcon();
                _ExtEditSetColOptControlPos();
                _ExtEditShowColOptControl();

                _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                        new cDataBrowserCellSelectionChangeEvent((
                                __Usual)this));
                return;
            }
        }

        /// <summary>
        /// Bounding box of the current cell from _GetCellRect. It is null when the header has no
        /// item for that column.
        /// </summary>
        public virtual cBoundingBox CurrentCellBoundingBox
        {
            get
            {
                cBoundingBox oBox = GetCellBoundingBox(
                        nCurrentRow, nCurrentColumn);

                // In row-select mode the box is widened from the scrolled-out left edge to 32000
                // pixels beyond it, so repaints cover the whole highlighted row.
                if (lRowSelect && !(oBox == null))
                {
                    oBox.Left = -nHorzScroll;
                    oBox.Right = 32000 + (-nHorzScroll);
                }

                return oBox;
            }
        }

        public virtual int CurrentRowNo
        {
            get
            {
                return nCurrentRow;
            }
        }
        /// <summary>
        /// Reads the deleted flag cached for the current row, not the server's live value. It is
        /// false while the grid has no rows or columns.
        /// </summary>
        public virtual Boolean Deleted
        {
            get
            {
                if (nLastColumn < 0 || nLastRow < 0 || nCurrentRow < 0)
                    return false;

                return (bool)aCache[(System.Int32)nCurrentRow, (System.Int32)nLastColumn + 2];
            }
        }
        public virtual cGridEdit Edit
        {
            get
            {
                return oEdit;
            }
        }

        /// <summary>
        /// Turns the header's position-change style bit on or off; nothing happens before the
        /// header exists.
        /// </summary>
        public virtual Boolean EnableColumnPositionChange
        {
            set
            {
                Boolean lSetting = value;
                int nStyle;

                if (oHdr != null)
                {
                    nStyle = (int)oHdr.WindowStyle;
                    if (lSetting)
                        nStyle |= (int)HeaderControlWindowStyle.PositionChangeEnabled;
                    else
                        nStyle &= ~(int)HeaderControlWindowStyle.PositionChangeEnabled;

                    oHdr.WindowStyle = (uint)nStyle;
                }
            }
        }
        public virtual Boolean EOF
        {
            get
            {
                return lEOF;
            }
        }

        public virtual Boolean EOFDisplayed
        {
            get
            {
                return lEOFDisplayed;
            }
        }
        public virtual cControl ExtEditControl
        {
            get
            {
                return oExtEditControl;
            }
        }

        public virtual int ExtEditMode
        {
            get
            {
                return nExtEditMode;
            }
        }
        public virtual cSpeedButton ExtEditOptionButton
        {
            get
            {
                return oExtEditOptBtn;
            }
        }

        /// <summary>
        /// Finds the leftmost column that is at least partly visible: the first one whose scrolled
        /// rectangle spans x = 0. Row 0 serves only to get horizontal coordinates. Returns -1 when
        /// there are no columns or the header can't give a rectangle.
        /// </summary>
        public virtual int FirstVisibleColumnNo
        {
            get
            {
                int i;
                _winRECT oRect;

                if (nLastColumn < 0)
                    return -1;

                for (i = 0; i <= nLastColumn; i++)
                {
                    if (!this._GetCellRect(&oRect, 0, i))
                        return -1;

                    if (oRect.left <= 0 && oRect.right >= 0)
                        return (int)i;
                }

                return -1;
            }
        }
        /// <summary>
        /// Setting the font derives the row height from the height of a sample text plus 2 pixels.
        /// The RowHeight setter then recomputes the visible rows, rebuilds the cache and refreshes.
        /// </summary>
        public virtual cFont Font
        {
            get
            {
                return oFont;
            }
            set
            {
                cFont oFont = value;

                this.oFont = oFont;
                this.RowHeight = CalcTextHeight((void*)hWnd, "TEST", oFont) + 2;
            }
        }
        public virtual cPen GridPen
        {
            get
            {
                return oGridPen;
            }
            set
            {
                var oPen = value;
                this.oGridPen = oPen;
                Repaint();
            }
        }
        public virtual cHeaderControl HeaderControl
        {
            get
            {
                return oHdr;
            }
        }
        /// <summary>
        /// Resizes the header to the new height and records it as the offset added to every row's
        /// top.
        /// </summary>
        public virtual int HeaderHeight
        {
            set
            {
                int nHeight;
                nHeight = value;

                this.oHdr.Size = new cDimension(this.oHdr.Size.Width, nHeight);
                this.nHdrHeight = nHeight;
            }
        }
        /// <summary>
        /// Null restores the system highlight color. OnPaint uses these colors only while the
        /// browser has focus, so only then is the current cell repainted.
        /// </summary>
        public virtual cColor HilightedBKColor
        {
            get
            {
                return oHiLiteBKColor;
            }
            set
            {
                var oColor = value;

                if (oColor == null)
                    oColor = new cColor(GetSysColor((int)SysColor.CurrentHighlight));

                oHiLiteBKColor = oColor;
                if (lHaveFocus)
                    RepaintBoundingBox(CurrentCellBoundingBox);
            }
        }
        public virtual cColor HilightedTextColor
        {
            get
            {
                return oHiLiteTextColor;
            }
            set
            {
                cColor oColor;
                oColor = value;

                if (oColor == null)
                    oColor = new cColor(GetSysColor((int)SysColor.CurrentHighlightText));
                oHiLiteTextColor = oColor;

                if (lHaveFocus)
                    RepaintBoundingBox(CurrentCellBoundingBox);
            }
        }

        /// <summary>
        /// Finds the column whose scrolled rectangle contains the canvas's right edge. When no
        /// column reaches that edge it returns the last column, and -1 when there are no columns or
        /// a rectangle lookup fails.
        /// </summary>
        public virtual int LastVisibleColumnNo
        {
            get
            {
                int i;
                _winRECT oRect;
                cBoundingBox oCanvas;

                if (nLastColumn < 0)
                    return -1;

                oCanvas = CanvasArea;

                for (i = 0; i <= nLastColumn; i++)
                {
                    if (!this._GetCellRect(&oRect, (int)0, i))
                        return -1;

                    if (oRect.left <= oCanvas.Right && oRect.right >= oCanvas.Right)
                        return i;
                }

                return nLastColumn;
            }
        }
        /// <summary>
        /// OnPaint uses these colors for the current cell while the browser lacks focus. Null
        /// restores a system color.
        /// </summary>
        public virtual cColor NonFocusedBKColor
        {
            get
            {
                return oNFBKColor;
            }
            set
            {
                cColor oColor = value;

                if (oColor == null)
                    oColor = new cColor(GetSysColor((int)SysColor.ButtonFaceColor));

                oNFBKColor = oColor;
                if (!lHaveFocus)
                    RepaintBoundingBox(CurrentCellBoundingBox);
            }
        }
        public virtual cColor NonFocusedTextColor
        {
            get
            {
                return oNFTextColor;
            }
            set
            {
                var oColor = value;

                if (oColor == null)
                    oColor = new cColor(GetSysColor((int)SysColor.CurrentHighlightText));
                oNFTextColor = oColor;

                if (!lHaveFocus)
                    RepaintBoundingBox(CurrentCellBoundingBox);
            }

        }
        /// <summary>
        /// Record number cached for the current row at index nLastColumn + 1, or -1 when the grid
        /// is empty.
        /// </summary>
        public virtual int RecNo
        {
            get
            {
                if (nLastColumn < 0 || nLastRow < 0 || nCurrentRow < 0)
                    return -1;

                return (int)aCache[(System.Int32)nCurrentRow, (System.Int32)nLastColumn + 1];
            }
        }

        /// <summary>
        /// A setting of zero or less, or one made while the editor refuses to close, is ignored.
        /// Otherwise the number of visible rows is recomputed, the current row is clamped into
        /// range, and the cache is rebuilt from the server.
        /// </summary>
        public virtual int RowHeight
        {
            get
            {
                return nRowHeight;
            }
            set
            {
                var nHeight = value;
                cBoundingBox oCanvas;

                if (nHeight <= 0)
                    return;

                if (!EditEnd(false))
                    return;

                nRowHeight = nHeight;

                oCanvas = CanvasArea;

                // Rows below the header that fit entirely. Canvas 220, header 20 and row height 20
                // give (200 / 20) - 1 = 9, so ten rows. At least one row is always kept.
                nLastRow = (oCanvas.Height - nHdrHeight) / nRowHeight - 1;
                nLastRow = (int)(nLastRow < 0 ? 0 : nLastRow);
                if (nCurrentRow > nLastRow)
                    nCurrentRow = nLastRow;

                _InitCache();
                Refresh();
            }
        }
        /// <summary>
        /// Setting the value ends any edit, whatever the parent answers, before switching modes,
        /// then repaints and places the option button again.
        /// </summary>
        public virtual Boolean RowSelect
        {
            get
            {
                return lRowSelect;
            }
            set
            {
                Boolean lRowSelect = value;
                EditEnd(false);

                this.lRowSelect = lRowSelect;

                if (IsVisible())
                    Repaint();
                
                _ExtEditSetColOptControlPos();
                _ExtEditShowColOptControl();
            }
        }
        /// <summary>
        /// Setting the value drops every existing column along with its ServerCol field numbers and
        /// resets the row state to the top. The new server is moved to its first record, but no
        /// rows are cached until columns are added and a paint or load runs.
        /// </summary>
        public virtual IDataServer Server
        {
            get
            {
                return oServer;
            }
            set
            {
                IDataServer oServer = value;

                DeleteAllColumns();
                this.oServer = oServer;
                lBOF = true;
                lBOFDisplayed = true;
                lEOF = false;
                lEOFDisplayed = false;
                nCurrentRow = 0;

                if (oServer == null)
                    return;

                oServer.GoTop();
            }
        }
        public virtual cColor TextColor
        {
            get
            {
                return oTextColor;
            }
            set
            {
                cColor oColor = value;

                oTextColor = oColor;
                Repaint();
            }
        }

        public virtual int VisibleRows
        {
            get
            {
                return nLastRow + 1;
            }
        }

        /// <summary>
        /// Wraps ExtEditBegin for callers that need a usual result; it returns the browser itself.
        /// </summary>
        public virtual __Usual _ExtEditBegin()
        {
            this.ExtEditBegin();
            return (__Usual)this;
        }
        /// <summary>
        /// Picks the option button icon from the current column's extended mode. Modes without an
        /// icon leave the previous icon in place.
        /// </summary>
        public virtual void _ExtEditSetColOptControlIcon()
        {
            if (lRowSelect || nCurrentRow > nLastRow || nCurrentColumn > nLastColumn)
                return;

            int nMode = ((cDataBrowserColumn)__Usual.ToObject(aColumns[nCurrentColumn])).ExtEditMode;

            if (nMode == (int)DataBrowserExtendedEditMode.DROPDOWNLIST)
                oExtEditOptBtn.Icon = oListIcon;
            else if (nMode == (int)DataBrowserExtendedEditMode.LOGICAL)
                oExtEditOptBtn.Icon = oLogicIcon;
            else if (nMode == (int)DataBrowserExtendedEditMode.POPUPBROWSER)
                oExtEditOptBtn.Icon = oPopupIcon;
            else if (nMode == (int)DataBrowserExtendedEditMode.SPINNER)
                oExtEditOptBtn.Icon = oSpinnerIcon;
        }

        /// <summary>
        /// Moves the option button so its left edge is 10 pixels inside the cell's right edge,
        /// level with the cell's top; the button keeps its size. Nothing moves while an extended
        /// editor is open or the column has no extended mode.
        /// </summary>
        public virtual void _ExtEditSetColOptControlPos()
        {
            _winRECT oRect;

            if (lRowSelect || nCurrentRow > nLastRow || nCurrentColumn > nLastColumn || oExtEditControl != null)
                return;

            // Converts to a one-based position to check it against the column array length, so a
            // current column outside the array is skipped.
            if (nCurrentColumn + 1 < 1 || nCurrentColumn + 1 > ALen(aColumns))
                return;

            if (((cDataBrowserColumn)__Usual.ToObject(aColumns[nCurrentColumn])).ExtEditMode < 1)
                return;

            if (!_GetCellRect(&oRect, nCurrentRow, nCurrentColumn))
                return;

            SetWindowPos(oExtEditOptBtn.Handle(0), null, oRect.right - 10, oRect.top, 0, 0,
                    (uint)(SWP.NOSIZE | SWP.NOACTIVATE | SWP.NOOWNERZORDER));

            oExtEditOptBtn.Repaint();
            return;
        }

        /// <summary>
        /// The button is visible only when the current column has an extended mode and neither
        /// editor is open; in every other case it is hidden.
        /// </summary>
        public virtual void _ExtEditShowColOptControl()
        {
            if (lRowSelect || nCurrentRow > nLastRow || nCurrentColumn > nLastColumn)
            {
                oExtEditOptBtn.Hide();
                return;
            }

            if (((cDataBrowserColumn)__Usual.ToObject(aColumns[nCurrentColumn])).ExtEditMode > 0 &&
                    oEdit == null && oExtEditControl == null)
            {
                oExtEditOptBtn.Show(SW_SHOW);
            }
            else
            {
                oExtEditOptBtn.Hide();
            }
        }

        /// <summary>
        /// Routes each event to the matching parent handler and returns its answer; unknown events
        /// give 0. Callers read the answer differently: Append, Delete and column clicks go ahead
        /// on nonzero, while edit start and key handling go ahead on 0.
        /// </summary>
        public virtual int _FireEvent(int nEvent, object oEvent)
        {
            switch ((DataBrowserEvents)(nEvent))
            {
                case DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE:
                    return oParent.OnDataBrowserCellSelectionChange((cDataBrowserCellSelectionChangeEvent)oEvent);
                case DataBrowserEvents.ONDATABROWSERCELLEDIT:
                    return oParent.OnDataBrowserCellEdit((cDataBrowserCellEditEvent)oEvent);
                case DataBrowserEvents.ONDATABROWSERROWAPPEND:
                    return oParent.OnDataBrowserRowAppend((cDataBrowserAppendEvent)oEvent);
                case DataBrowserEvents.ONDATABROWSERROWDELETE:
                    return oParent.OnDataBrowserRowDelete((cDataBrowserDeleteEvent)oEvent);
                case DataBrowserEvents.ONDATABROWSERCOLUMNCLICK:
                    return oParent.OnDataBrowserColumnClick((cHeaderControlItemClickEvent)oEvent);
                case DataBrowserEvents.ONDATABROWSERKEYDOWN:
                    return oParent.OnDataBrowserKeyDown((cDataBrowserKeyEvent)oEvent);
            }
            return 0;
        }

        /// <summary>
        /// Builds a cell rectangle in client coordinates. The horizontal span is the header item
        /// shifted by the scroll offset; the vertical span comes from the row index. With header 20
        /// and row height 18, row 3 runs from 74 to 92. Returns false when the header has no such
        /// item.
        /// </summary>
        public virtual bool _GetCellRect(_winRECT* sRect, int nRow, int nCol)
        {
            if (!oHdr.GetItemRect((int)nCol, sRect))
                return false;

            sRect->left -= (int)nHorzScroll;
            sRect->right -= (int)nHorzScroll;

            sRect->top = (int)nHdrHeight + (int)(nRow * nRowHeight);
            sRect->bottom = (int)sRect->top + (int)nRowHeight;

            return true;
        }

        /// <summary>
        /// The row count is stored inside the condition. When tracking is off, the count is not
        /// queried. When the count's absolute value is below 2, the range falls back to 0..4, and
        /// _InitVertScrollBar then places the thumb at 0, 2 or 4 from the BOF and EOF flags alone.
        /// </summary>
        public virtual void _GetVertScrollRange()
        {
            if (!EnableVScrollBarTracking || Math.Abs(nDataSourceRows = oServer.RowCount) < 2)
            {
                nDataSourceRows = -1;
                oWinVerScrollBar.Range = new cRange(0, 4);
                return;
            }
            // A negative count from the server is used by its absolute value. For 250 rows the
            // range is 0..249.
            nDataSourceRows = Math.Abs(nDataSourceRows);
            oWinVerScrollBar.Range = new cRange(0, nDataSourceRows - 1);
        }

        /// <summary>
        /// Allocates a fresh cache for the current row and column counts and clears the init flag.
        /// Without rows or columns it empties the cache and leaves the flag set, so the next load
        /// tries again.
        /// </summary>
        public virtual void _InitCache()
        {
            if (nLastRow >= 0 && nLastColumn >= 0)
            {
                aCache = ArrayNew(nLastRow + 1, nLastColumn + 3);
                lNeedCacheInit = false;
            }
            else
            {
                ASize(aCache, 0);
            }
        }

        /// <summary>
        /// Horizontal scroll units are a quarter inch. With the last header edge at 1000, the
        /// canvas edge at 600 and 96 pixels per inch, the unit is 24 and the range is round(400 /
        /// 24) = 17. The bar is hidden when all columns fit.
        /// </summary>
        public virtual void _InitHorzScrollBar()
        {
            cBoundingBox oLastHdrBox;
            cBoundingBox oCanvas;
            float nPixPerUnit;

            if (nLastColumn < 0)
            {
                oWinHorScrollBar.Enabled = false;
                oWinHorScrollBar.Hide();
                return;
            }

            oLastHdrBox = oHdr.GetItemBoundingBox((int)nLastColumn);
            oCanvas = CanvasArea;

            if (oLastHdrBox.Right <= oCanvas.Right)
            {
                oWinHorScrollBar.Enabled = false;
                oWinHorScrollBar.Hide();
                return;
            }

            nPixPerUnit = CalcHPixelsPerInch() / 4;

            int nRange = System.Convert.ToInt32(Math.Round((float)(oLastHdrBox.Right - oCanvas.Right) / nPixPerUnit, MidpointRounding.AwayFromZero));

            nRange = System.Convert.ToInt32((int)(nRange < 1 ? 1 : nRange));

            int nPos = System.Convert.ToInt32(Math.Round((float)nHorzScroll / nPixPerUnit, MidpointRounding.AwayFromZero));

            // Keeps the thumb off either end while the view is only partly scrolled. A 10-pixel
            // offset rounds to 0 but becomes 1. A rounded full range is pulled back by one when
            // the last column is not yet fully visible.
            if (nPos == 0 && nHorzScroll > 0)
                nPos = 1;
            else if (nPos == nRange && nHorzScroll + oCanvas.Right < oLastHdrBox.Right)
                nPos = (int)(nRange - 1);

            oWinHorScrollBar.Show(SW_SHOWNORMAL);
            oWinHorScrollBar.Enabled = true;
            oWinHorScrollBar.Range = new cRange(0, nRange);
            oWinHorScrollBar.Position = nPos;
            return;
        }

        /// <summary>
        /// Sets the thumb only at the top or the end of data, or to the middle of the 0..4 fallback
        /// range. With a known row count and neither flag set, the position is left as Skip, PageUp
        /// and PageDown last set it. At the top it disables the bar when the end is also reached.
        /// </summary>
        public virtual void _InitVertScrollBar()
        {
            if (lBOF)
            {
                oWinVerScrollBar.Position = 0;
                oWinVerScrollBar.Enabled = !lEOF;
            }
            else if (lEOF)
            {
                oWinVerScrollBar.Position = oWinVerScrollBar.Range.Max;
                oWinVerScrollBar.Enabled = true;
            }
            else if (nDataSourceRows < 0)
            {
                oWinVerScrollBar.Position = 2; // nowhere
                oWinVerScrollBar.Enabled = true;
            }
        }

        /// <summary>
        /// Formats the server's current record into cache row nRow, using each column's picture or
        /// AsString when the picture is empty, and stores its record number and deleted flag. The
        /// server's record pointer does not move.
        /// </summary>
        public virtual void _LoadCacheRow(int nRow)
        {
            int nCol;
            cDataBrowserColumn oColumn;
            __Usual uValue;
            string cPicture = "";

            if (lNeedCacheInit)
                _InitCache();


            // Columns are walked one-based from the last to the first, so aColumns and aCache are
            // indexed with nCol - 1.
            nRow += 1;
            for (nCol = nLastColumn + 1; nCol >= 1; nCol--)
            {
                oColumn = (cDataBrowserColumn)__Usual.ToObject(aColumns[nCol - 1]);
                uValue = oServer.FieldGet(oColumn.ServerCol);

                cPicture = oColumn.Picture;

                if (cPicture == "")
                {
                    aCache[nRow - 1, nCol - 1] = AsString(uValue);
                }
                else
                {
                    aCache[nRow - 1, (int)nCol - 1] = Transform(uValue, cPicture);
                }
            }

            aCache[nRow - 1, nLastColumn + 1] = oServer.RecNo;
            aCache[nRow - 1, nLastColumn + 2] = oServer.Deleted;
        }

        /// <summary>
        /// Fills the cache downward from row 0, starting at the server's current record. If the
        /// data ends, the server is left on the last record and the index of the last filled row is
        /// returned. Otherwise the result is nLastRow + 1 and the server sits on the record after
        /// the last cached one. With ten rows and four records left, rows 0..3 are filled and 3 is
        /// returned.
        /// </summary>
        public virtual int _LoadNextCacheBlock()
        {
            int nRow;

            if (lNeedCacheInit)
                _InitCache();

            // The old rows beyond the new data are not cleared. nLastDataRow alone marks which
            // rows are valid.
            nLastDataRow = -1;
            lEOF = false;
            lEOFDisplayed = false;
            nRow = 0;

            for (; nRow <= nLastRow; nRow++)
            {
                _LoadCacheRow(nRow);
                nLastDataRow = nRow;

                oServer.Skip(1);

                // Skipping past the last record leaves the server at end-of-file, so it is moved
                // back to the last real record.
                if (oServer.Eof)
                {
                    oServer.GoBottom();
                    lEOF = true;
                    lEOFDisplayed = true;
                    return nRow;
                }
                lBOF = false;
            }

            // The row count is refreshed only when a full screen was loaded.
            this._GetVertScrollRange();
            return nRow;
        }
        /// <summary>
        /// Fills the cache upward from the bottom row, ending at the server's current record. On a
        /// full load it returns nLastRow, sets nLastDataRow to it, and leaves the server one record
        /// before row 0.
        /// </summary>
        public virtual int _LoadPriorCacheBlock()
        {
            int nRow;

            if (lNeedCacheInit)
                _InitCache();

            nLastDataRow = -1;
            lBOF = false;
            lBOFDisplayed = false;

            for (nRow = nLastRow; nRow >= 0; nRow--)
            {
                _LoadCacheRow((int)nRow);

                oServer.Skip(-1);
                // Hitting the top leaves the server on the first record. The result is zero or
                // negative: one less than the number of rows filled, negated. With ten rows and
                // Bof reached after filling row 6, rows 6..9 are filled and -3 is returned.
                // nLastDataRow stays -1 on this path.
                if (oServer.Bof)
                {
                    oServer.GoTop();
                    lBOF = true;
                    lBOFDisplayed = true;
                    return (int)(-(nLastRow - nRow));
                }
                lEOF = false;
            }

            nLastDataRow = nLastRow;

            this._GetVertScrollRange();
            return nLastRow;
        }
        /// <summary>
        /// Rebuilds the cache around the server's current record, keeping it on the same screen row
        /// when enough records lie above it and moving it up when they don't. It ends with the
        /// server on the current record and lBOF and lEOF describing that record rather than the
        /// cache.
        /// </summary>
        public virtual void _RefreshCache()
        {
            int i;
            int nLoaded;

            if ((oServer == null) || (nLastRow < 0) || (nLastColumn < 0))
                return;

            lBOF = false;
            lBOFDisplayed = false;

            // Steps back one more record than the rows above the current one. The extra step
            // checks whether the first record is already on screen. If Bof is hit at step i, only
            // i records lie above, so the current row becomes i.
            for (i = 0; i <= nCurrentRow; i++)
            {
                oServer.Skip(-1);
                if (oServer.Bof)
                {
                    oServer.GoTop();
                    nCurrentRow = (int)i;
                    lBOF = true;
                    lBOFDisplayed = true;
                    break;
                }
            }

            // Undoes the extra probe step, leaving the server on the record for row 0.
            if (!lBOF)
                oServer.Skip(1);

            nLoaded = _LoadNextCacheBlock();
            // The data ended before the screen was full, and the top of the data is not shown, so
            // the screen is filled upward from the last record instead.
            if (nLastDataRow < nLastRow && !lBOFDisplayed)
            {
                // Even the upward fill reached the first record, so all data fits. The rows are
                // reloaded from the top, the current row is moved up by the rows gained, and the
                // server is stepped back from the last record to it.
                if (this._LoadPriorCacheBlock() < 0)
                {
                    this._LoadNextCacheBlock();
                    nCurrentRow -= (int)(nLoaded - nLastDataRow);
                    oServer.Skip(-(nLastDataRow - nCurrentRow));
                }
                else
                {
                    // The screen is now full, ending at the last record, so the current row moves
                    // down by the rows added above it. With ten rows, current row 2 and rows 0..5
                    // first loaded, it becomes 6. The server, which sits one before row 0, then
                    // skips 7 forward to it.
                    nCurrentRow += (int)(nLastRow - nLoaded);
                    oServer.Skip(nCurrentRow + 1);
                }
            }
            else if (nCurrentRow - nLoaded < 0)
            {
                // After the downward load the server sits at row index nLoaded, either one past a
                // full screen or on the last record, so this skip lands on the current row. With
                // nLoaded 10 and current row 3, it skips -7.
                oServer.Skip(nCurrentRow - nLoaded);
            }

            if (nCurrentRow > nLastDataRow)
                nCurrentRow = nLastDataRow;

            // From here on, the flags mean that the current record itself is the first or the last
            // one.
            lBOF = nCurrentRow == 0 && lBOFDisplayed;
            lEOF = nCurrentRow == nLastDataRow && lEOFDisplayed;
        }

        /// <summary>
        /// Appends a copy of the column to the header and the column list and returns its header
        /// index, or -1 when there is no server, the editor won't close, or the header rejects it.
        /// The cache is rebuilt lazily on the next paint.
        /// </summary>
        public virtual int AddColumn(cDataBrowserColumn oColumn)
        {
            int nColumn;
            int i;

            if ((oServer == null) || (!EditEnd(false)))
                return -1;

            // The caller's object is not stored; the copy's position is reset so the header places
            // it.
            oColumn = oColumn.Clone();
            oColumn.Position = -1;

            // A negative size requests automatic width: the larger of the caption plus two
            // characters in the header font, and a run of "A" characters, field width plus 2
            // capped at 50, in the grid font. A field of width 8 is measured as ten characters.
            if (oColumn.Size < 0)
            {
                i = (int)Min(50, oServer.FieldWidth(oColumn.ServerCol) + 2);
                oColumn.Size = (int)CalcTextWidth((void*)hWnd, oColumn.Caption + "AA", oHdr.Font);
                oColumn.Size = (int)Max((float)oColumn.Size,
                        (float)CalcTextWidth((void*)hWnd, Replicate("A", (uint)i), oFont));
            }

            nColumn = oHdr.AddItem(oColumn);

            if (nColumn > -1)
            {
                AAdd(aColumns, oColumn);
                nLastColumn = (int)(ALen(aColumns) - 1);
                lNeedCacheInit = true;

                this._InitHorzScrollBar();
                Repaint();
                _ExtEditSetColOptControlIcon();
                _ExtEditSetColOptControlPos();
                _ExtEditShowColOptControl();
            }
            return nColumn;
        }

        /// <summary>
        /// Appends a blank record when the parent's append handler answers nonzero. The lock is
        /// released, the record is re-read with a zero skip, and the cache is rebuilt around the
        /// new record. Returns false in row-select mode, without a server, or when the editor can't
        /// be closed.
        /// </summary>
        public virtual Boolean Append()
        {
            if ((oServer == null) || lRowSelect || !EditEnd(false))
                return false;

            if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERROWAPPEND,
                    new cDataBrowserAppendEvent((__Usual)this)) != 0)
            {
                if (oServer.Append(true))
                {
                    oServer.Unlock();
                    oServer.Skip(0);

                    Refresh();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces all columns with one column per server field, in field order. Numeric fields
        /// are right-aligned and the rest are left-aligned. Sizes are automatic. Redraw is
        /// suspended during the rebuild, and the view then moves to the first record.
        /// </summary>
        public virtual Boolean AutoLayout()
        {
            int nFields;
            int nField;
            cDataBrowserColumn oColumn;

            if ((oServer == null) || !EditEnd(false))
                return false;

            SuspendRedraw(true);

            DeleteAllColumns();

            nFields = (int)oServer.FCount;

            for (nField = 1; nField <= nFields; nField++)
            {
                oColumn = new cDataBrowserColumn();

                oColumn.Caption = Proper(oServer.FieldName((uint)nField));
                oColumn.DataType = oServer.FieldTypeUsual((uint)nField);
                oColumn.Size = -1;
                oColumn.Position = -1;
                oColumn.ServerCol = (uint)nField;
                oColumn.Picture = "";
                oColumn.ExtEditMode = 0;

                if (oColumn.DataType == (int)__UsualType.Long || oColumn.DataType == (int)__UsualType.Float)
                {
                    oColumn.Alignment = 1; // Right Aligned
                }
                else
                {
                    oColumn.Alignment = 0; // Left Aligned
                }

                AddColumn(oColumn);
            }

            SuspendRedraw(false);
            oHdr.Repaint();
            GoTop();

            return true;
        }


        /// <summary>
        /// Deletes the current record after the parent's delete handler answers nonzero and a
        /// record lock succeeds. Any open edit is cancelled first. Afterwards the server is moved
        /// to a nearby record and the rows from the current one down are reloaded.
        /// </summary>
        public virtual Boolean Delete()
        {
            Boolean result;

            if (oServer == null || !EditEnd(true))
                return false;

            if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERROWDELETE,
                    new cDataBrowserDeleteEvent((__Usual)this)) != 0)
            {
                if (oServer.RLock())
                {
                    result = oServer.Delete();
                    oServer.Unlock();

                    if (result)
                    {
                        // At the top, a forward and back step lands on the record that is now
                        // first. Elsewhere, a back and forward step lands on the record that
                        // followed the deleted one, or on the last record when none follows.
                        if (lBOF)
                        {
                            oServer.Skip(1);
                            oServer.Skip(-1);
                            if (oServer.Bof)
                                oServer.GoTop();
                        }
                        else
                        {
                            oServer.Skip(-1);
                            oServer.Skip(1);
                            if (oServer.Eof == true)
                                oServer.GoBottom();
                        }

                        lEOF = false;
                        lEOFDisplayed = false;

                        // Reloads from the current row downward, counting the successful forward
                        // steps in nItems. Stepping back by that count returns the server to the
                        // current row's record, whether the loop stopped at the end of data or
                        // after the last visible row.
                        nLastDataRow = nCurrentRow - 1;
                        var nItems = 0;
                        int i = (int)nCurrentRow;
                        for (; i <= nLastRow; i = i + 1)
                        {
                            _LoadCacheRow(i);
                            oServer.Skip(1);
                            if (oServer.Eof)
                            {
                                oServer.GoBottom();
                                lEOF = true;
                                lEOFDisplayed = true;
                                break;
                            }
                            nLastDataRow = (int)i;
                            nItems = (int)(nItems + 1);
                        }
                        if (nItems > 0)
                            oServer.Skip(-nItems);

                        // When the data ran out below, _RefreshCache pulls in rows from above to
                        // fill the screen. Otherwise only the current row is clamped to the
                        // remaining data.
                        if (lEOF)
                            _RefreshCache();
                        else if (nCurrentRow > nLastDataRow)
                        {
                            nCurrentRow = nLastDataRow;
                            _GetVertScrollRange();
                        }

                        _InitVertScrollBar();
                        Repaint();
                        UpdateWindow();

                        _ExtEditSetColOptControlPos();

                        _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                                new cDataBrowserCellSelectionChangeEvent((__Usual)this));
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes every column and resets column, scroll and cache state. Any open edit is
        /// cancelled, and the call fails if the edit can't be closed. The header is reset to the
        /// canvas width at scroll position 0, and the horizontal bar and option button are updated
        /// to match.
        /// </summary>
        public virtual Boolean DeleteAllColumns()
        {
            cBoundingBox oCanvas;

            if (!EditEnd(true))
                return false;

            nLastColumn = -1;
            nCurrentColumn = 0;
            nHorzScroll = 0;
            lNeedCacheInit = true;

            ASize(aColumns, 0);
            ASize(aCache, 0);

            oHdr.DeleteAllItems();

            oCanvas = CanvasArea;
            oHdr.WindowArea = new cBoundingBox(
                    new cPoint(0, 0),
                    new cDimension(oCanvas.Right, nHdrHeight));

            _InitHorzScrollBar();
            _ExtEditShowColOptControl();

            Repaint();
            UpdateWindow();

            return true;
        }

        /// <summary>
        /// Removes one column by zero-based index. It fails when the index is past the last column,
        /// the edit can't be cancelled, or the header refuses. The cache is rebuilt lazily on the
        /// next paint.
        /// </summary>
        public virtual Boolean DeleteColumn(uint nColumn)
        {
            if (nColumn > nLastColumn || !EditEnd(true))
                return false;

            if (!oHdr.DeleteItem((int)nColumn))
                return false;

            // ADel is one-based and only shifts the elements, so the array is then shrunk by one.
            ADel(aColumns, nColumn + 1);
            ASize(aColumns, ALen(aColumns) - 1);

            nLastColumn -= 1;
            lNeedCacheInit = true;

            _InitHorzScrollBar();
            _ExtEditSetColOptControlPos();
            Repaint();

            return true;
        }

        /// <summary>
        /// Closes the child windows and the header, destroys the icon handles, and drops every
        /// reference before the base class destroys the window.
        /// </summary>
        public override Boolean Destroy()
        {
            if (oEdit != null)
                oEdit.EndWindow();

            if (oExtEditControl != null)
                oExtEditControl.EndWindow();

            if (oExtEditOptBtn != null)
                oExtEditOptBtn.EndWindow();

            if (oListIcon != null)
                oListIcon.Destroy();

            if (oPopupIcon != null)
                oPopupIcon.Destroy();

            if (oLogicIcon != null)
                oLogicIcon.Destroy();

            if (oSpinnerIcon != null)
                oSpinnerIcon.Destroy();

            if (oHdr != null)
                oHdr.EndWindow();

            oEdit = null;
            oExtEditControl = null;
            oExtEditOptBtn = null;
            oListIcon = null;
            oPopupIcon = null;
            oLogicIcon = null;
            oSpinnerIcon = null;
            oHdr = null;
            oServer = null;

            ASize(aCache, 0);
            ASize(aColumns, 0);
            oTextColor = null;
            oHiLiteBKColor = null;
            oHiLiteTextColor = null;
            oNFBKColor = null;
            oNFTextColor = null;
            oFont = null;
            oGridPen = null;
            oDrawInfo = null;

            return base.Destroy();
        }

        /// <summary>
        /// Opens a text editor over the current cell, loaded with the field's raw value and fully
        /// selected. Picture or text limit comes from the column or from the value type. The
        /// parent's cell-edit handler must answer 0 and leave oEdit unchanged for the editor to be
        /// shown. Otherwise the editor is discarded and false is returned.
        /// </summary>
        public virtual Boolean EditBegin()
        {
            cDataBrowserColumn oColumn;
            cBoundingBox oBox;
            cGridEdit oEdit;
            __Usual uValue;
            int nUValueType;
            string cPattern = "";

            if (lRowSelect || nCurrentRow > nLastRow || nCurrentRow < 0 || nCurrentColumn > nLastColumn)
                return false;

            if (!EditEnd(false))
                return false;

            oColumn = (cDataBrowserColumn)__Usual.ToObject(aColumns[nCurrentColumn]);
            // The editor is 1 pixel wider on each side and 2 pixels taller at the top and bottom
            // than the cell, so its border falls outside the cell text.
            oBox = CurrentCellBoundingBox;
            oBox.Left -= 1;
            oBox.Top -= 2;
            oBox.Right += 1;
            oBox.Bottom += 2;

            oEdit = new cGridEdit((__Usual)this, 4096, oBox.Origin, oBox.Size);
            oEdit.Font = oFont;

            uValue = oServer.FieldGet(oColumn.ServerCol);

            if (oColumn.Picture == "")
            {
                nUValueType = (int)UsualType(uValue);
                if (nUValueType == (int)__UsualType.Date)
                {
                    // Every date part becomes two digit slots, so a format such as "MM/DD/YYYY"
                    // becomes "99/99/9999".
                    cPattern = GetDateFormat();

                    cPattern = cPattern.Replace("MM", "99");
                    cPattern = cPattern.Replace("YY", "99");
                    cPattern = cPattern.Replace("DD", "99");
                    oEdit.Picture = cPattern;
                }
                else if (nUValueType == (int)__UsualType.Float ||
                        nUValueType == (int)__UsualType.Long)
                {
                    // The decimal count comes from the value's text. For "123.45" the separator is
                    // at position 4 of 6, so there are 2 decimals. A field width of 8 then gives
                    // "########" with a dot put at position 6, which is "#####.##".
                    cPattern = AsString(uValue);

                    var nDecPtPos = At2(Chr(SetDecimalSep()), cPattern);
                    int nDecsDigits = (int)nDecPtPos;
                    if ((int)nDecPtPos > 0)
                        nDecsDigits = (int)(cPattern.Length - nDecsDigits);

                    cPattern = Replicate("#", (uint)oServer.FieldWidth(oColumn.ServerCol));
                    if (nDecsDigits > 0)
                        cPattern = Stuff(cPattern, (System.UInt32)(cPattern.Length - nDecsDigits), 1, ".");

                    oEdit.Picture = cPattern;
                }
                else if (nUValueType == (int)__UsualType.Logic)
                {
                    oEdit.Picture = "L";
                }
                else if (nUValueType == (int)__UsualType.String)
                {
                    oEdit.TextLimit = oServer.FieldWidth(oColumn.ServerCol);
                }
            }
            else
            {
                oEdit.Picture = oColumn.Picture;
            }

            // The value is set after the picture so that the picture shapes its display.
            oEdit.Value = oServer.FieldGet(oColumn.ServerCol);
            oEdit.Selection = new cSelection(0, -1);

            this.oEdit = oEdit;
            nEditCol = nCurrentColumn;
            oExtEditControl = null;
            nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;

            // The event carries the new editor, so the parent may adjust it, or start another edit
            // that replaces oEdit, in which case this editor is dropped.
            if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLEDIT,
                    new cDataBrowserCellEditEvent((__Usual)this, (__Usual)true,
                            (__Usual)false, (__Usual)oEdit)) == 0 && this.oEdit == oEdit)
            {
                oExtEditOptBtn.Hide();
                oEdit.Show(SW_SHOWNORMAL);
                return true;
            }

            // Shared state is cleared only if it still refers to this editor; a replacement set by
            // the parent is kept.
            if (this.oEdit == oEdit)
            {
                this.oEdit = null;
                nEditCol = -1;
                oExtEditControl = null;
                nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;
            }

            oEdit.EndWindow();
            return false;
        }

        /// <summary>
        /// Asks the parent how to finish the open edit. An answer of 1 writes the edited value to
        /// the column, 2 keeps editing, and anything else closes the editors. Returns true when
        /// nothing was open, during a nested call, or when the editors were closed. Returns false
        /// only when editing continues.
        /// </summary>
        public virtual bool EditEnd(bool lCancel)
        {
            cGridEdit oEdit;
            cControl oEditBox;
            int nMode;
            int nCol;
            int nResult;
            __Usual uEditValue;
            cGridListBox oListBox;
            cBoundingBox oBox;

            if (bg || this.oEdit == null && oExtEditControl == null)
                return true;

            bg = true;

            // Works on copies, because the parent's handler may change the browser's editor fields
            // while it runs.
            oEdit = this.oEdit;
            oEditBox = this.oExtEditControl;
            nMode = this.nExtEditMode;
            nCol = nEditCol;

            nResult = _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLEDIT,
                    new cDataBrowserCellEditEvent(
                            (__Usual)this, (__Usual)false, (__Usual)lCancel));

            if (nResult == 1)
            {
                uEditValue = __Usual._NIL;

                // A drop-down list yields its item value, or the item text when the value is NIL.
                // Logical and popup modes yield NIL here.
                if (nMode == (int)DataBrowserExtendedEditMode.NONE)
                {
                    if (oEdit != null)
                        uEditValue = oEdit.Value;
                }
                else if (nMode == (int)DataBrowserExtendedEditMode.DROPDOWNLIST)
                {
                    if (oEditBox != null)
                    {
                        oListBox = (cGridListBox)oEditBox;
                        uEditValue = oListBox.CurrentItemValue;
                        if (IsNil(uEditValue))
                            uEditValue = (__Usual)oListBox.CurrentItem;
                    }
                }
                else if (nMode == (int)DataBrowserExtendedEditMode.SPINNER)
                {
                    if (oEdit != null)
                        uEditValue = oEdit.Value;
                }
                // SetColumnData refreshes the whole view; its own EditEnd call returns at once
                // because of the reentrancy flag.
                SetColumnData((uint)nCol, uEditValue);
            }

            // Editing continues only if the parent left the same editors in place; focus returns
            // to the extended control or to the fully selected edit.
            if (nResult == 2 && ReferenceEquals(oEditBox, oExtEditControl) && ReferenceEquals(oEdit, this.oEdit))
            {
                if (oEditBox != null)
                {
                    oEditBox.SetFocus();
                }
                else
                {
                    oEdit.SetFocus();
                    oEdit.Selection = new cSelection(0, -1);
                }
            }
            else
            {
                // Any other case closes the editors and reports success, even when the parent
                // answered 2 but replaced an editor.
                nResult = 0;

                if (ReferenceEquals(oEditBox, oExtEditControl) && ReferenceEquals(oEdit, this.oEdit))
                {
                    this.oEdit = null;
                    oExtEditControl = null;
                    nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;
                    nEditCol = -1;
                }

                // The repaint area is grown by 10 pixels on each side so the borders the editor
                // drew outside the cell are erased.
                if (oEdit != null)
                {
                    oBox = oEdit.WindowArea;
                    oEdit.EndWindow();
                    oBox.Left = oBox.Left - 10;
                    oBox.Top = oBox.Top - 10;
                    oBox.Right = oBox.Right + 10;
                    oBox.Bottom = oBox.Bottom + 10;

                    RepaintBoundingBox(oBox);
                }

                if (oEditBox != null)
                {
                    oBox = oEditBox.WindowArea;
                    oEditBox.EndWindow();
                    oBox.Left = oBox.Left - 10;
                    oBox.Top = oBox.Top - 10;
                    oBox.Right = oBox.Right + 10;
                    oBox.Bottom = oBox.Bottom + 10;

                    RepaintBoundingBox(oBox);
                }

                _ExtEditSetColOptControlPos();
                _ExtEditShowColOptControl();
            }

            bg = false;

            return nResult < 2;
        }

        /// <summary>
        /// Starts the extended edit mode of the current column. This takes focus, then creates a
        /// list box or spinner or lets the parent act, and fires the cell-edit event. List and
        /// spinner modes return true only when shown. Popup and logical modes always return true
        /// once started.
        /// </summary>
        public virtual bool ExtEditBegin()
        {
            cDataBrowserColumn oColumn;
            cBoundingBox oBox, oFullBox;
            cGridListBox oListBox;
            cDataBrowserCellEditEvent oEvent;
            cGridEdit oEdit;
            cVerticalSpinner oSpin;
            __Usual uValue;
            int nMode;
            int nRow, nCol;

            if (lRowSelect || nCurrentRow > nLastRow || nCurrentRow < 0 || nCurrentColumn > nLastColumn)
                return false;

            if (!EditEnd(false))
                return false;

            // The browser takes focus first, so EditEnd's later refocus and the editor's own focus
            // handling start from the grid.
            if ((IntPtr)GetFocus() != hWnd)
                SetFocus();

            nRow = nCurrentRow;
            nCol = nCurrentColumn;
            oFullBox = GetCellBoundingBox(nRow, nCol);
            oBox = oFullBox;

            if (oBox == null)
                return false;

            oColumn = (cDataBrowserColumn)__Usual.ToObject(aColumns[nCurrentColumn]);
            nMode = oColumn.ExtEditMode;
            oEvent = new cDataBrowserCellEditEvent((__Usual)this, (__Usual)true, (__Usual)false);

            if (nMode == (int)DataBrowserExtendedEditMode.DROPDOWNLIST)
            {
                oListBox = new cGridListBox((__Usual)this, 4097,
                        oBox.Origin, oBox.Size);
                oListBox.Font = oFont;

                oExtEditControl = oListBox;
                nExtEditMode = nMode;
                nEditCol = nCol;

                if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLEDIT, oEvent) == 0)
                {
                    // When the parent did not select an item, the item matching the cell's
                    // formatted text is selected, falling back to the first item.
                    if (oListBox.CurrentItemNo < 0)
                    {
                        if (oColumn.Picture == "")
                        {
                            oListBox.CurrentItem = AsString(oServer.FieldGet(oColumn.ServerCol));
                        }
                        else
                        {
                            oListBox.CurrentItem = (string)Transform(oServer.FieldGet(oColumn.ServerCol), oColumn.Picture);
                        }

                        if (oListBox.CurrentItemNo < 0)
                            oListBox.CurrentItemNo = 0;
                    }

                    if (ReferenceEquals(oExtEditControl, oListBox))
                    {
                        oExtEditOptBtn.Hide();
                        oExtEditControl.Show(SW_SHOWNORMAL);
                        return true;
                    }
                }

                if (ReferenceEquals(oExtEditControl, oListBox))
                {
                    oExtEditControl = null;
                    nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;
                    nEditCol = -1;
                }

                oListBox.EndWindow();
            }
            else if (nMode == (int)DataBrowserExtendedEditMode.POPUPBROWSER)
            {
                // The parent handles a popup itself during the event. The edit state stays only if
                // it set oExtEditControl.
                oExtEditControl = null;
                nExtEditMode = nMode;
                nEditCol = nCol;
                this._FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLEDIT, oEvent);
                if (oExtEditControl == null)
                {
                    nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;
                    nEditCol = -1;
                }
                return true;
            }
            else if (nMode == (int)DataBrowserExtendedEditMode.LOGICAL)
            {
                oExtEditControl = null;
                nExtEditMode = nMode;
                nEditCol = nCol;

                // When the parent answers 0 and the field is logical, the value is toggled and
                // saved at once, without an editor control.
                if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLEDIT, oEvent) == 0)
                {
                    uValue = oServer.FieldGet(oColumn.ServerCol);
                    if (UsualType(uValue) == (uint)__UsualType.Logic)
                        SetColumnData((uint)nCol, !(uValue));
                }

                if (oExtEditControl == null)
                {
                    nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;
                    nEditCol = -1;
                }
                return true;
            }
            else if (nMode == (int)DataBrowserExtendedEditMode.SPINNER)
            {
                // The edit box is widened 1 pixel on each side, raised 2 pixels at the top and
                // lowered 1 at the bottom.
                oBox.Left = oBox.Left - 1;
                oBox.Top = oBox.Top - 2;
                oBox.Right = oBox.Right + 1;
                oBox.Bottom = oBox.Bottom + 1;

                oEdit = new cGridEdit((__Usual)this, 4096, oBox.Origin, oBox.Size);
                oEdit.Font = oFont;
                oEdit.Picture = oColumn.Picture;
                oEdit.Value = oServer.FieldGet(oColumn.ServerCol);

                // The spinner is tied to the edit box as its buddy and wraps at its limits. Its
                // position starts from the edit's numeric value, cast to a short within the
                // -10000..10000 range.
                oSpin = new cVerticalSpinner((__Usual)this, 4097,
                        __Usual._NIL, __Usual._NIL, __Usual._NIL,
                        WS_CHILD | WS_BORDER | UDS_NOTHOUSANDS | UDS_ALIGNRIGHT | UDS_SETBUDDYINT | UDS_WRAP);
                oSpin.Buddy = oEdit;
                oSpin.Range = new cRange(-10000, 10000);
                oSpin.Position = (short)oEdit.NumericValue;

                this.oEdit = oEdit;
                oExtEditControl = oSpin;
                nExtEditMode = nMode;
                nEditCol = nCol;

                // Both controls are shown only if the parent answers 0 and keeps this editor.
                // Otherwise both are destroyed and the shared state is cleared if it still refers
                // to them.
                if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLEDIT, oEvent) == 0
                        && ReferenceEquals(this.oEdit, oEdit))
                {
                    oExtEditOptBtn.Hide();
                    oExtEditControl.Show(SW_SHOWNORMAL);
                    oEdit.Show(SW_SHOWNORMAL);
                    oEdit.Selection = new cSelection(0, -1);
                    return true;
                }


                if (ReferenceEquals(this.oEdit, oEdit))
                {
                    this.oEdit = null;
                    oExtEditControl = null;
                    nExtEditMode = (int)DataBrowserExtendedEditMode.NONE;
                    nEditCol = -1;
                }

                oEdit.EndWindow();
                oSpin.EndWindow();
            }
            return false;
        }

        /// <summary>
        /// Converts _GetCellRect's result to a bounding box, or null when the header has no such
        /// column.
        /// </summary>
        public virtual cBoundingBox GetCellBoundingBox(int nRow, int nCol)
        {
            _winRECT oRect;

            if (!this._GetCellRect(&oRect, nRow, nCol))
                return null;

            var oBox = new cBoundingBox();
            oBox.GetRect(&oRect);

            return oBox;
        }

        /// <summary>
        /// Maps a client point to a cell. The row is (y - header) / row height, so y = 75, header
        /// 20 and height 18 give row 3. Points past the last data row fail. The column is the first
        /// one whose scrolled span contains x. A shared edge belongs to the left column.
        /// </summary>
        public virtual bool GetCellFromPoint(cPoint oPoint, ref int nRow, ref int nCol)
        {
            if (nRowHeight == 0)
                return false;

            int y = oPoint.Y;
            var nMouseRelY = y - nHdrHeight;
            int x = nRowHeight;
            nRow = nMouseRelY / x;

            if ((int)nRow > (int)nLastDataRow)
                return false;

            _winRECT oRect;
            nCol = 0;
            while ((0 <= nLastColumn) && ((int)nCol <= nLastColumn))
            {
                if (!this._GetCellRect(&oRect, (int)nRow, (int)nCol))
                {
                    return false;
                }
                if (oPoint.X >= oRect.left && oPoint.X <= oRect.right)
                {
                    return true;
                }
                nCol = (int)((int)nCol + 1);
            }

            return false;
        }

        /// <summary>
        /// Returns the cached display text, not the live field. Out-of-range cells give an empty
        /// string.
        /// </summary>
        public virtual string GetCellText(uint nRow, uint nCol)
        {
            if (nRow > nLastDataRow || nCol > nLastColumn)
                return "";

            return (string)aCache[(int)nRow, (int)nCol];
        }

        public virtual cDataBrowserColumn GetColumn(uint nColumn)
        {
            if (nColumn > nLastColumn)
                return null;

            return (cDataBrowserColumn)__Usual.ToObject(aColumns[(int)nColumn]);
        }
        /// <summary>
        /// Reads the live field value of the server's current record for that column; without a
        /// server or with a bad index it returns the logical false.
        /// </summary>
        public virtual __Usual GetColumnData(uint nBrowserColumn)
        {
            cDataBrowserColumn oColumn;

            if ((oServer == null) || nBrowserColumn > nLastColumn)
                return false;

            oColumn = (cDataBrowserColumn)__Usual.ToObject(aColumns[(int)nBrowserColumn]);

            return oServer.FieldGet(oColumn.ServerCol);
        }

        public virtual int GetColumnWidth(uint nColumn)
        {
            return oHdr.GetItemWidth((int)nColumn);
        }

        /// <summary>
        /// Shows the last screenful of data with the last record current.
        /// </summary>
        public virtual bool GoBottom()
        {
            if ((oServer == null) || !EditEnd(false))
                return false;

            oServer.GoBottom();

            // Stepping back one more than the row count checks whether the data fills a screen. If
            // it doesn't, loading starts at the first record. If it does, one step forward reaches
            // the first record of the last page.
            oServer.Skip(-(nLastRow + 1));
            if (oServer.Bof)
            {
                oServer.GoTop();
                lBOFDisplayed = true;
            }
            else
            {
                oServer.Skip(1);
                lBOF = false;
                lBOFDisplayed = false;
            }

            _LoadNextCacheBlock();
            // _LoadNextCacheBlock leaves the server past or on the last record, so it is placed on
            // the last record explicitly, matching nCurrentRow.
            oServer.GoBottom();
            lEOF = true;
            lEOFDisplayed = true;

            nCurrentRow = nLastDataRow;

            _InitVertScrollBar();
            Repaint();
            UpdateWindow();

            _ExtEditSetColOptControlPos();

            _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                    new cDataBrowserCellSelectionChangeEvent((__Usual)
                            this));
            return true;
        }

        /// <summary>
        /// Loads the first screenful and makes the first record current. The end flag is set only
        /// when the data has a single record.
        /// </summary>
        public virtual bool GoTop()
        {
            if ((oServer == null) || !EditEnd(false))
                return false;

            oServer.GoTop();

            _LoadNextCacheBlock();
            oServer.GoTop();
            lBOF = true;
            lBOFDisplayed = true;
            lEOF = (nLastDataRow == 0);

            nCurrentRow = 0;

            _InitVertScrollBar();
            Repaint();
            UpdateWindow();

            _ExtEditSetColOptControlPos();

            _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                    new cDataBrowserCellSelectionChangeEvent((__Usual)
                            this));
            return true;
        }

        /// <summary>
        /// Reporting the background as erased avoids flicker; OnPaint fills every area it doesn't
        /// draw cells on.
        /// </summary>
        public override int OnEraseBackground(cEvent oEvent)
        {
            return 1;
        }

        /// <summary>
        /// Records the new focus state in lHaveFocus, sends the parent a set-focus or kill-focus
        /// notification, and repaints the current cell so it switches between focused and unfocused
        /// colors.
        /// </summary>
        public override int OnFocusChange(cFocusChangeEvent oEvent)
        {
            VO._winNMHDR sNMHdr = new VO._winNMHDR();
            sNMHdr.hwndFrom = (void*)hWnd;
            sNMHdr.idFrom = (uint)ControlID;

            if (lHaveFocus = oEvent.GotFocus)
                sNMHdr._code = (uint)DataBrowserNotification.SETFOCUS;
            else
                sNMHdr._code = (uint)DataBrowserNotification.KILLFOCUS;

            // The header structure lives on the stack; its address stays valid because SendMessage
            // returns only after the parent has handled it.
            oParent.SendMessage((uint)DataBrowserMessage.NOTIFY, 0, (int)(&sNMHdr));

            RepaintBoundingBox(CurrentCellBoundingBox);
            UpdateWindow();
            return base.OnFocusChange(oEvent);
        }

        /// <summary>
        /// Asks the dialog manager for arrow and character keys. For the one key message tested
        /// here, it asks for all keys, so that key reaches the browser rather than the dialog.
        /// </summary>
        public override int OnGetDlgCode(cEvent oEvent)
        {
            VO._winMSG* oMsg;

            if (oEvent.lParam != 0)
            {
                oMsg = (VO._winMSG*)oEvent.lParam;
                if ((oMsg->message == 256u) && (oMsg->wParam == 13))
                    return DLGC_WANTALLKEYS;
            }

            return DLGC_WANTARROWS | DLGC_WANTCHARS;
        }

        /// <summary>
        /// Runs only when the parent's column-click handler answers nonzero. A double click on a
        /// divider resizes that column to the larger of its caption plus two characters and a run
        /// of characters for the field width plus 2, capped at 128.
        /// </summary>
        public override int OnHeaderControlItemClick(cHeaderControlItemClickEvent oEvent)
        {
            int i, nCol, nChars;
            cDataBrowserColumn oColumn;
            string cBuffer = "";

            if (!EditEnd(false))
                return 0;

            if (this._FireEvent((int)DataBrowserEvents.ONDATABROWSERCOLUMNCLICK, oEvent) != 0)
            {
                if (oEvent.DividerDoubleClick)
                {
                    if ((i = oEvent.ItemIndex) >= 0 && i <= nLastColumn)
                    {
                        oColumn = ((cDataBrowserColumn)__Usual.ToObject(aColumns[i]));
                        nCol = (int)CalcTextWidth((void*)hWnd, oColumn.Caption + "AA", oHdr.Font);

                        if (oServer != null)
                        {
                            nChars = (int)Min(128, oServer.FieldWidth(oColumn.ServerCol) + 2);
                            cBuffer = Replicate("A", (uint)nChars);
                            nCol = (int)Max((float)nCol, (float)CalcTextWidth((void*)hWnd, cBuffer, oFont));
                        }

                        oHdr.SetItemSize((uint)i, nCol);

                        Repaint();
                        _ExtEditSetColOptControlPos();
                    }
                }
            }

            return 0;
        }

        public override int OnKeyChar(cKeyEvent oEvent)
        {
            return 0;
        }

        public override int OnKeyDown(cKeyEvent oEvent)
        {
            uint iKey;
            cBoundingBox oBox, oCanvas;
            int i;

            // The parent's key handler sees each key first; an answer of 0 means the key is taken
            // and nothing else happens.
            if (_FireEvent((int)DataBrowserEvents.ONDATABROWSERKEYDOWN, new cDataBrowserKeyEvent(oEvent, this)) == 0)
                return 0;

            iKey = (uint)oEvent.KeyCode;

            if (iKey == 39)
            {
                // In row-select mode this key pans right until the last visible column is fully
                // shown, or else until the next column is. Otherwise the current cell moves one
                // column right.
                if (lRowSelect)
                {
                    if ((i = LastVisibleColumnNo) <= nLastColumn && i > -1)
                    {
                        oCanvas = CanvasArea;
                        oBox = GetCellBoundingBox(0, i);
                        if (oBox.Right > oCanvas.Right)
                        {
                            Pan(oBox.Right - oCanvas.Right);
                        }
                        else if (i < nLastColumn)
                        {
                            oBox = GetCellBoundingBox(0, (int)(i + 1));
                            if (oBox.Right > oCanvas.Right)
                                Pan(oBox.Right - oCanvas.Right);
                        }
                    }
                }
                else if (nCurrentColumn < nLastColumn)
                    ColumnNo = nCurrentColumn + 1;
            }
            else if (iKey == 37)
            {
                // The mirror of the branch above: pans left to reveal the first visible column or
                // the one before it, or moves the cell one column left.
                if (lRowSelect)
                {
                    if ((i = FirstVisibleColumnNo) >= 0)
                    {
                        oBox = GetCellBoundingBox(0, i);
                        if (oBox.Left < 0)
                        {
                            Pan((int)oBox.Left);
                        }
                        else if (i > 0)
                        {
                            oBox = GetCellBoundingBox(0, i - 1);
                            if (oBox.Left < 0)
                                Pan((int)oBox.Left);
                        }
                    }
                }
                else if (nCurrentColumn > 0)
                    ColumnNo = nCurrentColumn - 1;
            }
            else if (iKey == 40)
            {
                Skip(1);
            }
            else if (iKey == 38)
            {
                Skip(-1);
            }
            else if (iKey == 33)
            {
                // With the IsKeyPressed(17) modifier held, these page keys jump to the first or
                // last record instead of paging.
                if (IsKeyPressed(17))
                    GoTop();
                else
                    PageUp();
            }
            else if (iKey == 34)
            {
                if (IsKeyPressed(17))
                    GoBottom();
                else
                    PageDown();
            }
            else if (iKey == 36)
            {
                // Jumps to the first record in row-select mode. Otherwise it goes to the first
                // column, and also to the first record when the modifier is held.
                if (lRowSelect)
                {
                    GoTop();
                }
                else
                {
                    if (IsKeyPressed(17))
                        GoTop();
                    if (nCurrentColumn > 0)
                        ColumnNo = 0;
                }
            }
            else if (iKey == 35)
            {
                // The mirror of the branch above, for the last record and the last column.
                if (lRowSelect)
                {
                    GoBottom();
                }
                else
                {
                    if (IsKeyPressed(17))
                        GoBottom();
                    if (nCurrentColumn < nLastColumn)
                        ColumnNo = nLastColumn;
                }
            }

            return 0;
        }

        public override int OnKeyUp(cKeyEvent oEvent)
        {
            return 0;
        }

        /// <summary>
        /// Sends the parent a double-click notification for the left or right button, but only when
        /// the point falls on a data cell.
        /// </summary>
        public override int OnMouseButtonDoubleClick(cMouseEvent oEvent)
        {
            int nRow = default, nCol = default;
            VO._winNMHDR sNMHdr;

            if (!GetCellFromPoint(oEvent.Position, ref nRow, ref nCol))
                return 0;

            sNMHdr.hwndFrom = (void*)hWnd;
            sNMHdr.idFrom = (uint)ControlID;

            if (oEvent.IsLeftButton)
            {
                sNMHdr._code = (uint)DataBrowserNotification.LEFTDOUBLECLICK;
                oParent.SendMessage((uint)(int)DataBrowserMessage.NOTIFY, 0, (int)(&sNMHdr));
            }
            else if (oEvent.IsRightButton)
            {
                sNMHdr._code = (uint)DataBrowserNotification.RIGHTDOUBLECLICK;
                oParent.SendMessage((uint)DataBrowserMessage.NOTIFY, 0, (int)(&sNMHdr));
            }

            return 0;
        }

        /// <summary>
        /// Takes focus, then selects the clicked cell by setting the column and skipping rows
        /// relative to the current one, and then notifies the parent. Clicks outside data cells and
        /// buttons other than left and right only take focus.
        /// </summary>
        public override int OnMouseButtonDown(cMouseEvent oEvent)
        {
            int nRow = default, nCol = default;
            _winNMHDR sNMHdr;

            if ((IntPtr)GetFocus() != hWnd)
                SetFocus();

            if (!GetCellFromPoint(oEvent.Position, ref nRow, ref nCol))
                return 0;

            sNMHdr.hwndFrom = (void*)hWnd;
            sNMHdr.idFrom = (uint)ControlID;

            if (oEvent.IsLeftButton)
            {
                sNMHdr._code = (uint)DataBrowserNotification.LEFTBUTTONDOWN;
            }
            else
            {
                if (oEvent.IsRightButton)
                {
                    sNMHdr._code = (uint)DataBrowserNotification.RIGHTBUTTONDOWN;
                }
                else
                    return 0;
            }

            ColumnNo = nCol;

            // Moving by the row difference makes the server follow, so the clicked row's record
            // becomes current.
            var int_ = nRow - nCurrentRow;
            if (int_ != 0)
                Skip(int_);

            oParent.SendMessage((uint)DataBrowserMessage.NOTIFY, 0, (int)(&sNMHdr));

            return 0;
        }

        /// <summary>
        /// Paints only the data rows and columns that meet the update rectangle, using cached text.
        /// The parent may adjust each cell through OnDataBrowserCellDraw. The area below the last
        /// data row and right of the last column is filled with the background brush. The ANSI text
        /// buffers are freed in the finally block, even on failure.
        /// </summary>
        public override int OnPaint(cEvent oEvent)
        {
            _winPAINTSTRUCT sPaint;
            void* hOldFont = null;
            List<IntPtr> gchList = new List<IntPtr>();
            try
            {
                int nRow = 0;
                int nCol = 0;
                int nLast = 0;
                int nX = 0;

                _winRECT sRect = new _winRECT();
                _winRECT rect = new _winRECT();

                // A pending column change is applied here: the cache is rebuilt from the server
                // before anything is drawn.
                if (lNeedCacheInit)
                {
                    _InitCache();
                    _RefreshCache();
                    _InitVertScrollBar();
                    _ExtEditSetColOptControlPos();
                    _ExtEditShowColOptControl();
                }

                BeginPaint((void*)hWnd, &sPaint);

                if ((oServer != null) && nLastRow >= 0 && nLastColumn >= 0)
                {
                    oDrawInfo.hDC = sPaint.hdc;
                    oDrawInfo.Rect = &sRect;

                    // Converts the update rectangle to row indices, clamped to the data rows. With
                    // header 20, row height 18 and an update area from y 60 to 120, rows 2 to 5
                    // are drawn.
                    nRow = (sPaint.rcPaint.top - nHdrHeight) / nRowHeight;
                    if (nRow < 0)
                        nRow = 0;

                    nLast = (sPaint.rcPaint.bottom - nHdrHeight) / nRowHeight;
                    if (nLast > nLastDataRow)
                        nLast = (int)nLastDataRow;

                    for (; nRow <= nLast; nRow = nRow + 1)
                    {
                        for (nCol = 0; nCol <= nLastColumn; nCol++)
                        {
                            _GetCellRect(&sRect, (int)nRow, (int)nCol);
                            if (sRect.right < sPaint.rcPaint.left || sRect.left > sPaint.rcPaint.right)
                                continue;

                            cDataBrowserColumn oColumn = (cDataBrowserColumn)__Usual.ToObject(aColumns[(int)nCol]);

                            oDrawInfo.BrowserColumn = oColumn;
                            oDrawInfo.RowNo = (int)nRow;
                            oDrawInfo.ColumnNo = (int)nCol;
                            oDrawInfo.TextValue = (string)aCache[(int)nRow, nCol];
                            oDrawInfo.RecNo = (int)aCache[(int)nRow, (int)nLastColumn + 1];
                            oDrawInfo.Deleted = (bool)aCache[(int)nRow, (int)nLastColumn + 2];

                            if (oColumn.Alignment == (int)DataBrowserTextAlignment.RIGHT)
                                oDrawInfo.TextAlignment = (int)DataBrowserInternalTextAlignment.TRIGHT;
                            else if (oColumn.Alignment == (int)DataBrowserTextAlignment.CENTER)
                                oDrawInfo.TextAlignment = (int)DataBrowserInternalTextAlignment.TCENTER;
                            else
                                oDrawInfo.TextAlignment = (int)DataBrowserInternalTextAlignment.TLEFT;

                            oDrawInfo.Font = oFont;

                            // The current cell is highlighted, or the whole current row in
                            // row-select mode. HasFocus marks only the exact current cell, and the
                            // colors depend on whether the browser has focus.
                            if ((nCurrentColumn == nCol || lRowSelect) && nCurrentRow == nRow)
                            {
                                oDrawInfo.HasFocus = nCurrentColumn == nCol;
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
                                oDrawInfo.HasFocus = false;
                                oDrawInfo.TextBackGroundColor = oBkGndColor;
                                oDrawInfo.TextColor = oTextColor;
                            }

                            // A nonzero answer from the parent asks for default text drawing; the
                            // color changes still apply either way.
                            var lDefaultDraw = oParent.OnDataBrowserCellDraw(oDrawInfo) != 0;

                            if (oDrawInfo.TextColor != null)
                                SetTextColor(sPaint.hdc, oDrawInfo.TextColor.ColorRef);

                            if (oDrawInfo.TextBackGroundColor != null)
                                SetBkColor(sPaint.hdc, oDrawInfo.TextBackGroundColor.ColorRef);

                            if (lDefaultDraw && !(oDrawInfo.TextValue == ""))
                            {
                                // Right-aligned text stops 12 pixels before the edge when the
                                // focused cell shows the option button, otherwise 2 pixels.
                                // Centered text is anchored at the cell's middle, and left-aligned
                                // text starts 2 pixels in.
                                if (oDrawInfo.TextAlignment == (int)DataBrowserInternalTextAlignment.TRIGHT)
                                {
                                    if (oDrawInfo.HasFocus && oColumn.ExtEditMode != (int)DataBrowserExtendedEditMode.NONE)
                                        nX = (int)sRect.right - 12;
                                    else
                                        nX = (int)sRect.right - 2;
                                }
                                else if (oDrawInfo.TextAlignment == (int)DataBrowserInternalTextAlignment.TCENTER)
                                    nX = (int)sRect.left + (int)(((int)sRect.right - (int)sRect.left) / 2);
                                else
                                    nX = (int)sRect.left + 2;

                                SetTextAlign(sPaint.hdc, (uint)oDrawInfo.TextAlignment);

                                if (oDrawInfo.Font != null)
                                    hOldFont = SelectObject(sPaint.hdc, oDrawInfo.Font.Handle());

                                // Each converted string is kept in the list until the finally
                                // block frees it, since ExtTextOut needs a native ANSI buffer.
                                IntPtr pszText = Marshal.StringToHGlobalAnsi(oDrawInfo.TextValue);
                                gchList.Add(pszText);

                                ExtTextOut(sPaint.hdc, (int)nX, (int)sRect.top, (uint)6, &sRect, new __Psz(pszText), (uint)(string.IsNullOrEmpty(oDrawInfo.TextValue) ? 0 : oDrawInfo.TextValue.Length), null);

                                if (oDrawInfo.Font != null)
                                    SelectObject(sPaint.hdc, hOldFont);
                            }
                            else
                            {
                                // Empty or parent-drawn cells still get their background filled
                                // through the rectangle passed to ExtTextOut.
                                ExtTextOut(sPaint.hdc, (int)sRect.left, (int)sRect.top, (uint)6, &sRect, new __Psz(IntPtr.Zero), 0, null);
                            }

                            // The grid pen draws a line along each cell's bottom and right edges,
                            // one pixel inside the rectangle.
                            if (oGridPen != null)
                            {
                                SelectObject(sPaint.hdc, oGridPen.Handle());
                                MoveToEx(sPaint.hdc, (int)sRect.left, (int)sRect.bottom - 1, null);
                                LineTo(sPaint.hdc, (int)sRect.right, (int)sRect.bottom - 1);

                                MoveToEx(sPaint.hdc, (int)sRect.right - 1, (int)sRect.top, null);
                                LineTo(sPaint.hdc, (int)sRect.right - 1, (int)sRect.bottom - 1);
                            }
                        }
                    }
                }
                else if (!(oBkGndBrush == null))
                {
                    CopyRect(&rect, &sPaint.rcPaint);
                    rect.right = rect.right + 1;
                    rect.bottom = rect.bottom + 1;

                    FillRect(sPaint.hdc, &rect, oBkGndBrush.Handle());
                }

                if (oBkGndBrush != null)
                {
                    // Fills below the last data row, so rows left over from a longer earlier view
                    // are cleared.
                    nX = (int)(nHdrHeight + (nLastDataRow + 1) * nRowHeight);
                    if (nX < sPaint.rcPaint.bottom)
                    {
                        CopyRect(&rect, &sPaint.rcPaint);
                        rect.top = nX;
                        FillRect(sPaint.hdc, &rect, oBkGndBrush.Handle());
                    }

                    // Fills right of the last column's scrolled edge, or the whole width when
                    // there are no columns.
                    if (nLastColumn < 0)
                        nX = 0;
                    else
                    {
                        _GetCellRect(&sRect, (int)0, (int)nLastColumn);
                        nX = (int)sRect.right;
                    }

                    if (nX < sPaint.rcPaint.right)
                    {
                        CopyRect(&rect, &sPaint.rcPaint);
                        rect.left = nX;
                        FillRect(sPaint.hdc, &rect, oBkGndBrush.Handle());
                    }
                }

                EndPaint((void*)hWnd, &sPaint);

                return 0;
            }
            finally
            {
                foreach (var pszText in gchList)
                {
                    Marshal.FreeHGlobal(pszText);
                }
            }
        }

        /// <summary>
        /// Vertical events move by rows or pages, or jump by thumb. Horizontal events pan by a
        /// quarter inch per line, a full inch per page, or to the thumb position in quarter-inch
        /// units.
        /// </summary>
        public override int OnScrollBarChange(cScrollBarChangeEvent oEvent)
        {
            int type, ToPosition;
            cRange oRange;

            if (!EditEnd(false))
                return 0;

            type = oEvent.Type;

            if (oEvent.IsVerticalScroll)
            {
                if (type == (int)ScrollBarEvents.LINEUP)
                {
                    Skip(-1);
                }
                else if (type == (int)ScrollBarEvents.PAGEUP)
                {
                    PageUp();
                }
                else if (type == (int)ScrollBarEvents.LINEDOWN)
                {
                    Skip(1);
                }
                else if (type == (int)ScrollBarEvents.PAGEDOWN)
                {
                    PageDown();
                }
                else if (type == (int)ScrollBarEvents.THUMBTRACK)
                {
                    // Dragging to either end jumps to the first or last record. In between, moves
                    // happen only when the row count is known, by the difference from the current
                    // thumb position.
                    oRange = oWinVerScrollBar.Range;
                    if (oEvent.ToPosition == oRange.Min)
                    {
                        if (!lBOF)
                            GoTop();
                    }
                    else if (oEvent.ToPosition == oRange.Max)
                    {
                        if (!lEOF)
                            GoBottom();
                    }
                    else if (nDataSourceRows > 0)
                    {
                        ToPosition = oEvent.ToPosition - oWinVerScrollBar.Position;
                        if (ToPosition > 0 && !lEOF || ToPosition < 0 && !lBOF)
                        {
                            // Short moves go through Skip, which scrolls the screen. Longer ones
                            // move the server directly and rebuild the cache around the new
                            // record.
                            if (Math.Abs(ToPosition) < 2 * nLastRow)
                            {
                                Skip(ToPosition);
                            }
                            else
                            {
                                oServer.Skip(ToPosition);
                                _RefreshCache();
                                Repaint();
                            }
                        }
                        // The thumb is set to where it was dragged, whatever movement took place.
                        oWinVerScrollBar.Position = oEvent.ToPosition;
                    }
                }
                else if (type == (int)ScrollBarEvents.THUMBPOSITION)
                {
                    _InitVertScrollBar();
                    _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE, new cDataBrowserCellSelectionChangeEvent((__Usual)this));
                }

            }
            else
            {
                if (type == (int)ScrollBarEvents.LINEUP)
                {
                    Pan(-(CalcHPixelsPerInch() / 4));
                }
                else if (type == (int)ScrollBarEvents.PAGEUP)
                {
                    Pan(-CalcHPixelsPerInch());
                }
                else if (type == (int)ScrollBarEvents.LINEDOWN)
                {
                    Pan(CalcHPixelsPerInch() / 4);
                }
                else if (type == (int)ScrollBarEvents.PAGEDOWN)
                {
                    Pan(CalcHPixelsPerInch());
                }
                else if (type == (int)ScrollBarEvents.THUMBTRACK)
                {
                    // Converts the thumb position to a pixel offset and pans by the difference
                    // from the current offset.
                    ToPosition = oEvent.ToPosition * (CalcHPixelsPerInch() / 4) - nHorzScroll;
                    Pan(ToPosition);
                }
            }

            return 0;
        }

        /// <summary>
        /// Moves to the last visible row first. A second press loads the next screenful so the last
        /// row of the new page becomes current. Refused at the end of data, without a server, or
        /// while editing can't end.
        /// </summary>
        public virtual bool PageDown()
        {
            if ((oServer == null) || lEOF || !EditEnd(false))
                return false;

            if (nCurrentRow < nLastRow)
            {
                Skip(nLastRow - nCurrentRow);
            }
            else
            {
                // The server is on the last row's record, so one step forward reaches the first
                // record of the next page.
                oServer.Skip(1);

                _LoadNextCacheBlock();
                // The next page was short, so the screen is refilled upward from the last record,
                // showing a full final page.
                if (nLastDataRow < nLastRow)
                {
                    _LoadPriorCacheBlock();
                    oServer.GoBottom();
                    lEOF = true;
                    lEOFDisplayed = true;
                }
                else if (lEOF == false)
                {
                    // A full load leaves the server one past the last cached row; stepping back
                    // puts it on that row's record, which becomes current.
                    oServer.Skip(-1);
                    if (nDataSourceRows > 0)
                        oWinVerScrollBar.Position = oWinVerScrollBar.Position + nLastRow + 1;
                }

                lBOFDisplayed = false;

                nCurrentRow = nLastDataRow;

                _InitVertScrollBar();
                Repaint();
                UpdateWindow();

                _ExtEditSetColOptControlPos();

                _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                        new cDataBrowserCellSelectionChangeEvent((__Usual)
                                this));
            }
            return true;
        }

        /// <summary>
        /// Moves to the first visible row first. A second press loads the previous screenful ending
        /// just above the old top, or goes to the first record when fewer than a screenful remain.
        /// Refused at the top, without a server, or while editing can't end.
        /// </summary>
        public virtual bool PageUp()
        {
            if ((oServer == null) || lBOF || !EditEnd(false))
                return false;

            if (nCurrentRow > 0)
            {
                Skip((int)-nCurrentRow);
            }
            else
            {
                oServer.Skip(-1);

                // A result of zero or less means the upward fill reached the first record, so
                // GoTop lays out the page from the top instead.
                if (_LoadPriorCacheBlock() <= 0)
                {
                    GoTop();
                }
                else
                {
                    // After a full upward load the server sits one record before row 0; stepping
                    // forward puts it on row 0, which stays current.
                    if (!lBOF)
                        oServer.Skip(1);
                    lEOFDisplayed = false;

                    if (nDataSourceRows > 0)
                        oWinVerScrollBar.Position = oWinVerScrollBar.Position - (nLastRow + 1);

                    _InitVertScrollBar();
                    Repaint();
                    UpdateWindow();

                    _ExtEditSetColOptControlPos();

                    this._FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                            new cDataBrowserCellSelectionChangeEvent((__Usual)this));
                }
            }
            return true;
        }

        /// <summary>
        /// Scrolls the columns horizontally by nPixels and returns the old offset minus the new
        /// one, or 0 when nothing moved or the editor won't close. The header is moved with the
        /// grid, and the horizontal thumb is set from the new offset.
        /// </summary>
        public virtual int Pan(int nPixels)
        {
            int nOldOffset, nThumbPos, nOffset;
            cBoundingBox oLastHdrBox;
            cBoundingBox oCanvas;
            cRange oRange;
            if (nLastColumn < 0)
                return 0;

            oLastHdrBox = oHdr.GetItemBoundingBox((int)nLastColumn);
            oCanvas = CanvasArea;
            nOffset = nHorzScroll + nPixels;

            // Near either end, the offset snaps to that end. At 96 pixels per inch the unit is 24,
            // so a pan that would stop within 12 pixels of the right end goes to the exact end,
            // and a left pan ending below 12 goes to 0.
            float nFloat = CalcHPixelsPerInch() / 4;
            if (nPixels > 0 && nOffset + oCanvas.Right > oLastHdrBox.Right - (int)(nFloat / 2f))
                nOffset = (int)(oLastHdrBox.Right - oCanvas.Right);
            else if (nPixels < 0 && nOffset < (int)(nFloat / 2f))
                nOffset = 0;

            nOldOffset = nHorzScroll - nOffset;
            if (nOldOffset == 0)
                return 0;

            if (!EditEnd(false))
                return 0;

            // The header is placed at -offset and widened by the same amount, so its items line up
            // with the scrolled cells.
            oHdr.WindowArea = new cBoundingBox(
                        new cPoint(-nOffset, 0),
                        new cDimension(oCanvas.Right + nOffset, nHdrHeight));
            // When part of the old view stays visible, the client area below the header is
            // scrolled by the shift and only the current cell is repainted. Larger jumps repaint
            // everything.
            if (Math.Abs(nOldOffset) < oCanvas.Right)
            {
                oExtEditOptBtn.Hide();
                UpdateWindow();

                nHorzScroll = nOffset;
                oCanvas.Top = oCanvas.Top + nHdrHeight;
                ScrollDC(nOldOffset, 0, oCanvas);
                RepaintBoundingBox(CurrentCellBoundingBox);
            }
            else
            {
                nHorzScroll = nOffset;
                Repaint();
            }

            UpdateWindow();

            // The thumb position is the offset in quarter-inch units, kept at least 1 whenever the
            // view is scrolled at all.
            nThumbPos = System.Convert.ToInt32(Math.Round((float)nHorzScroll / nFloat, MidpointRounding.AwayFromZero));
            oRange = oWinHorScrollBar.Range;
            if (nThumbPos == 0 && nHorzScroll > 0)
                nThumbPos = 1;
            else if (nThumbPos == oRange.Max && nHorzScroll + oCanvas.Right < oCanvas.Right)
                nThumbPos = oRange.Max - 1;

            oWinHorScrollBar.Position = nThumbPos;

            _ExtEditSetColOptControlPos();
            _ExtEditShowColOptControl();

            return nOldOffset;
        }

        /// <summary>
        /// Rebuilds the cache around the server's current record and repaints. It tells the parent
        /// the selection may have changed, but only when data and columns exist.
        /// </summary>
        public virtual Boolean Refresh()
        {
            if (!EditEnd(false))
                return false;

            _RefreshCache();
            _InitVertScrollBar();
            Repaint();
            UpdateWindow();
            _ExtEditSetColOptControlPos();
            _ExtEditShowColOptControl();

            if ((oServer != null) && nLastRow >= 0 && nLastColumn >= 0)
            {
                _FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                        new cDataBrowserCellSelectionChangeEvent((__Usual)
                                this));
            }
            return true;
        }

        /// <summary>
        /// Writes a value into the field behind a browser column under a record lock, then
        /// refreshes the whole view. Returns false without a server, with a bad column index, or
        /// when the lock fails.
        /// </summary>
        public virtual bool SetColumnData(uint nBrowserColumn, __Usual xValue)
        {
            cDataBrowserColumn oColumn;

            if ((oServer == null) || (nBrowserColumn > nLastColumn))
                return false;

            oColumn = (cDataBrowserColumn)__Usual.ToObject(aColumns[(int)nBrowserColumn]);

            if (oServer.RLock())
            {
                oServer.FieldPut(oColumn.ServerCol, xValue);
                oServer.Unlock();
                // Skipping by zero makes the server re-read the current record before the view is
                // rebuilt.
                oServer.Skip(0);

                Refresh();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Changes a column's extended edit mode and updates the option button when that column is
        /// current; refused for a bad index or while an edit can't end.
        /// </summary>
        public virtual bool SetColumnExtEditOption(uint nCol, int nExtEditOption)
        {
            if (nCol >= ALen(aColumns) || !EditEnd(false))
                return false;

            ((cDataBrowserColumn)__Usual.ToObject(aColumns[(int)nCol])).ExtEditMode = nExtEditOption;

            if (nCurrentColumn == nCol)
            {
                _ExtEditSetColOptControlIcon();
                _ExtEditSetColOptControlPos();
                _ExtEditShowColOptControl();
            }
            return true;
        }

        /// <summary>
        /// Moves the current row by nSkip records, moving the server the same way. When the cursor
        /// leaves the screen, the cache is rotated one row per step and the pixels are scrolled
        /// instead of reloading. Refused without a server or rows, when moving toward an end
        /// already reached, or while an edit can't end.
        /// </summary>
        public virtual bool Skip(int nSkip)
        {
            cBoundingBox oBox;
            int nStart, nOldRow, nRow;
            int nRows;
            if ((oServer == null) || (nLastRow < 0) || (nSkip < 0 && lBOF) || (nSkip > 0 && lEOF) || !EditEnd(false))
                return false;

            nRows = nSkip;
            oBox = CurrentCellBoundingBox;
            nOldRow = nCurrentRow;

            oExtEditOptBtn.Hide();

            // With no row current, the repaint draws the old cell unhighlighted before any row
            // changes.
            nCurrentRow = -1;
            this.RepaintBoundingBox(oBox);
            UpdateWindow();

            nCurrentRow = nOldRow;
            nStart = 0;

            // Row count of the cache, so nRow - 1 is the index of the last cached row.
            nRow = nLastRow + 1;

            if (nSkip > 0 && !lEOF)
            {

                // Each step past the last visible row drops the first cache row, reuses its array
                // as the last row and reloads it. nStart counts these scrolled rows as a negative
                // number.
                for (; nSkip > 0; nSkip = (int)(nSkip - 1))
                {
                    oServer.Skip(1);
                    if (oServer.Eof == true)
                    {
                        oServer.GoBottom();
                        lEOF = true;
                        lEOFDisplayed = true;
                        break;
                    }
                    lBOF = false;

                    nCurrentRow++;
                    if (nCurrentRow > nLastRow)
                    {
                        nCurrentRow = (int)nLastRow;
                        lBOFDisplayed = false;
                        nStart--;
                        var array = (__Array)__Usual.ToObject(aCache[0]);
                        ADel(aCache, 1);
                        aCache[nRow - 1] = array;
                        _LoadCacheRow((int)nLastRow);
                        nLastDataRow = nCurrentRow;
                    }
                    else if (nCurrentRow > nLastDataRow)
                    {
                        _LoadCacheRow((int)nCurrentRow);
                        nLastDataRow = nCurrentRow;
                    }
                }

                // On the last data row, one step ahead checks for the end of data, so EOF is known
                // before the next move; otherwise the server steps back.
                if (!lEOF && nCurrentRow == nLastDataRow)
                {
                    oServer.Skip(1);
                    if (oServer.Eof == true)
                    {
                        oServer.GoBottom();
                        lEOF = true;
                        lEOFDisplayed = true;
                    }
                    else
                        oServer.Skip(-1);
                }
            }
            else if (nSkip < 0 && !lBOF)
            {
                // Each step above row 0 moves the last cache row's array to the front and reloads
                // it, counting scrolled rows in nStart as a positive number.
                for (; nSkip < 0; nSkip = nSkip + 1)
                {
                    oServer.Skip(-1);
                    if (oServer.Bof == true)
                    {
                        // Reaching the top while a row above is still shown means the cached
                        // layout doesn't match the data, so GoTop redraws from the first record.
                        if (nCurrentRow == 0)
                        {
                            oServer.GoTop();
                            lBOF = true;
                            lBOFDisplayed = true;
                            break;
                        }
                        else
                        {
                            this.GoTop();
                            return true;
                        }
                    }

                    lEOF = false;

                    nCurrentRow -= 1;
                    if (nCurrentRow < 0)
                    {
                        lEOFDisplayed = false;
                        nCurrentRow = 0;
                        nStart += 1;
                        var array = (__Array)__Usual.ToObject(aCache[nRow - 1]);
                        AIns(aCache, 1);
                        aCache[0] = array;
                        _LoadCacheRow(0);
                    }
                }

                // On row 0, one step back checks whether this is the first record, so BOF is set
                // before the next upward move.
                if (!lBOF && nCurrentRow == 0)
                {
                    oServer.Skip(-1);
                    if (oServer.Bof)
                    {
                        oServer.GoTop();
                        lBOF = true;
                        lBOFDisplayed = true;
                    }
                    else
                        oServer.Skip(1);
                }
            }

            // With no scrolling, only the new current cell is repainted. Scrolling by a screenful
            // or more repaints everything. Smaller shifts scroll the row area by nStart rows and
            // repaint the full current row.
            if (nStart == 0)
            {
                RepaintBoundingBox(CurrentCellBoundingBox);
                UpdateWindow();
            }
            else if (Math.Abs(nStart) >= nLastRow)
            {
                Repaint();
                UpdateWindow();
            }
            else
            {
                oBox = CanvasArea;
                oBox.Top = nHdrHeight;
                oBox.Bottom = oBox.Top + (nLastRow + 1) * nRowHeight;
                ScrollDC(0, nStart * nRowHeight, oBox);
                oBox = CurrentCellBoundingBox;
                oBox.Left = 0;
                oBox.Right = 32000;
                RepaintBoundingBox(oBox);
                UpdateWindow();
            }
            // With a known row count, the thumb advances by the requested step count.
            if (nDataSourceRows > 0)
                oWinVerScrollBar.Position = oWinVerScrollBar.Position + nRows;

            this._InitVertScrollBar();
            this._ExtEditSetColOptControlPos();
            this._ExtEditShowColOptControl();
            this._FireEvent((int)DataBrowserEvents.ONDATABROWSERCELLSELECTIONCHANGE,
                    new cDataBrowserCellSelectionChangeEvent((__Usual)
                            this));
            return true;
        }
    }
}
