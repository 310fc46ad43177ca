/*
 * Lays out and navigates a print preview of one page held as an enhanced metafile. GetMetaPage
 * loads a page from the printer object and converts its size to screen pixels. CalcPageSize then
 * places the page rectangle oPgBdr and the scroll bars for zoom mode 0 (whole page), 1 (full
 * width, vertical scrolling) or 2 (full scale, both directions). Clicks, the wheel and scroll bar
 * events change nZoomMode or the offsets nPixels2Left and nPixels2Top, then repaint.
 * OnEraseBackground paints only around the page and draws its frame.
 */
using System;

using XSharp;
using XSharp.VO;
using static VOWin32APILibrary.Functions;
namespace Classmate
{
public unsafe partial class cPreviewPage : cCustomControl
{
		/// <summary>
		/// Win32 values used with Show, CombineRgn, GetStockObject and PatBlt.
		/// </summary>
		private const int SW_SHOW = 1;
		private const int RGN_DIFF = 4;
		private const int NULL_BRUSH = 5;
		private const int BLACK_PEN = 7;
		private const uint BLACKNESS = 0x00000042;

		protected cPrinter oPrinter;
		/// <summary>
		/// Screen rectangle, in canvas coordinates, where the page is drawn; set by CalcPageSize
		/// and used for hit tests, erasing and scroll limits.
		/// </summary>
		protected cBoundingBox oPgBdr;
		protected int nVPixelsPerInch;
		protected int nHPixelsPerInch;
		/// <summary>
		/// Page size in screen pixels at full scale, computed by GetMetaPage from the metapage
		/// size.
		/// </summary>
		protected int nPageWidth;
		protected int nPageLength;
		/// <summary>
		/// Scroll offsets in full-scale page pixels, giving the page pixel at the rectangle's top
		/// left corner; one scroll bar step is a quarter inch (pixels per inch / 4).
		/// </summary>
		protected int nPixels2Left;
		protected int nPixels2Top;
		/// <summary>
		/// 0 = whole page, 1 = page width fills the canvas, 2 = full scale with both bars; ZoomIn
		/// and ZoomOut keep it within 0..2.
		/// </summary>
		protected uint nZoomMode;
		/// <summary>
		/// Set by CalcPageSize when the whole page fits at full scale; ZoomIn, ZoomOut and
		/// MouseZoom then do nothing.
		/// </summary>
		protected bool lNoZoom;
		protected cVerticalScrollBar oVScrollBar;
		protected cHorizontalScrollBar oHScrollBar;
		protected cPointer oNormalPointer;
		protected cPointer oZoomPointer;
		/// <summary>
		/// Unmanaged block owned by this control; Destroy deletes its metafile and frees it.
		/// </summary>
		protected PrintMetaPage* sMetaPage;
		public virtual bool NoZoom { get { return lNoZoom; } }
		public virtual int PageNo { get { return sMetaPage->nPageNo; } }
		public virtual uint ZoomMode { get { return nZoomMode; } }
	 	public virtual void CalcPageSize()
		{
			cBoundingBox oCA;
			int nWidth;
			int nHeight;
			int X, Y;
			int nPgWidth, nPgHeight;
			int nPixels;
			double nFactor;
			cDimension oDim;
			cRange oRange;
			oCA = this.CanvasArea;
			nWidth = oCA.Width;
			nHeight = oCA.Height;
			// The fit cases keep a 5-pixel margin on each side, so X and Y are the usable width
			// and height.
			X = nWidth - 10; Y = nHeight - 10;
			if (nPageWidth <= X && nPageLength <= Y)			// The page fits totally into the Window
			{
				// Centred at full scale inside the margin; zooming is switched off and the mode
				// forced back to 0.
				oPgBdr.Left   = ((X - nPageWidth) / 2) + 5;
				oPgBdr.Top    = ((Y - nPageLength) / 2) + 5;
				oPgBdr.Right  = oPgBdr.Left + nPageWidth;
				oPgBdr.Bottom = oPgBdr.Top + nPageLength;
				nPixels2Left  = 0;
				nPixels2Top   = 0;
				lNoZoom       = true;
				nZoomMode     = 0;
				oHScrollBar.Hide();
				oVScrollBar.Hide();
				return;
			}
			if (nZoomMode == 0)
			{
				//-------------------------------------------------
				// fit the whole page into the Window
				//-------------------------------------------------
				nPgWidth = Math.Min(nPageWidth, X);
				// Scale to the width first, then to the height if still too tall. Example: canvas
				// 800x600 (X 790, Y 590), page 600x800: height 800 > 590, so height 590 and width
				// (int)(600*590/800) = 442, Left (790-442)/2+5 = 179, Top 5.
				nPgHeight = (int)(nPageLength * ((double)nPgWidth / nPageWidth));
				if (nPgHeight > Y)
				{
					nPgHeight = Y;
					nPgWidth = (int)(nPageWidth * ((double)nPgHeight / nPageLength));
				}
				oPgBdr.Left   = ((X - nPgWidth) / 2) + 5;
				oPgBdr.Top    = ((Y - nPgHeight) / 2) + 5;
				oPgBdr.Right  = oPgBdr.Left + nPgWidth;
				oPgBdr.Bottom = oPgBdr.Top + nPgHeight;
				nPixels2Left  = 0;
				nPixels2Top   = 0;
				lNoZoom       = false;
				oHScrollBar.Hide();
				oVScrollBar.Hide();
				return;
			}
			if (nZoomMode == 1 || nPageWidth <= X)
			{
				//-------------------------------------------------
				// Scroll in y direction
				//-------------------------------------------------
				oHScrollBar.Hide();
				// The page first gets the full canvas width; room for the vertical bar is made
				// only if it is then taller than the canvas.
				nPgWidth = nWidth;
				nFactor = (double)nPgWidth / nPageWidth;
				nPgHeight = (int)(nPageLength * nFactor);
				if (nPgHeight > nHeight)
				{
					oDim = oVScrollBar.Size;
					nPgWidth = nWidth - oDim.Width;
					nPgHeight = nHeight;
					// From here nFactor is inverted to page pixels per screen pixel, so nPixels is
					// the number of page rows visible at once.
					nFactor = (double)nPageWidth / nPgWidth;
					nPixels = (int)Math.Round(nPgHeight * nFactor, MidpointRounding.AwayFromZero);
					oVScrollBar.Origin = new cPoint(nWidth - oDim.Width, 0);
					oVScrollBar.Size = new cDimension(oDim.Width, nHeight);
					// Positions count quarter-inch steps; e.g. page 800 rows, 460 visible, 96
					// pixels per inch: (800-460)/24 = 14 positions, never below 1.
					oVScrollBar.Range = new cRange(1, Math.Max(1, (nPageLength - nPixels) / (nVPixelsPerInch / 4)));
					oVScrollBar.Position = (nPixels2Top / (nVPixelsPerInch / 4)) + 1;
					oRange = oVScrollBar.Range;
					// The bar's end positions pin the offset to the top or bottom of the page;
					// positions in between keep the current offset.
					if (oVScrollBar.Position == 1)
					{
						nPixels2Top = 0;
					}
					else if (oVScrollBar.Position == oRange.Max)
					{
						nPixels2Top = nPageLength - nPixels;
					}
					oVScrollBar.Show(SW_SHOW);
				}
				else
				{
					oVScrollBar.Hide();
				}
				oPgBdr.Left   = 0;
				// Centred vertically when the scaled page is shorter than the canvas, otherwise
				// placed at the top.
				oPgBdr.Top    = Math.Max(0, (nHeight - nPgHeight) / 2);
				oPgBdr.Right  = oPgBdr.Left + nPgWidth;
				oPgBdr.Bottom = oPgBdr.Top + nPgHeight;
				nPixels2Left  = 0;
				return;
			}
			//------------------------------------------------
			// Scroll in X and Y directions
			//------------------------------------------------
			oDim = oVScrollBar.Size;
			// In mode 2 the page rectangle is the canvas less both scroll bars, and the offsets
			// select which part of the full-scale page shows.
			nPgWidth = nWidth - oDim.Width - 1;
			oDim = oHScrollBar.Size;
			nPgHeight = nHeight - oDim.Height;
			oPgBdr.Left   = 0;
			oPgBdr.Top    = 0;
			oPgBdr.Right  = oPgBdr.Left + nPgWidth;
			oPgBdr.Bottom = oPgBdr.Top + nPgHeight;
			oDim = oVScrollBar.Size;
			oVScrollBar.Origin = new cPoint(nWidth - oDim.Width, 0);
			// Each bar is shortened by a bar's thickness so the two do not overlap at the bottom
			// right corner.
			oVScrollBar.Size = new cDimension(oDim.Width, nHeight - oDim.Width);
			oDim = oHScrollBar.Size;
			oHScrollBar.Origin = new cPoint(0, nHeight - oDim.Height);
			oHScrollBar.Size = new cDimension(nWidth - oDim.Height, oDim.Height);
			// Ranges count the quarter-inch steps of page lying beyond the usable window.
			oHScrollBar.Range = new cRange(1, (nPageWidth - X) / (nHPixelsPerInch / 4));
			oVScrollBar.Range = new cRange(1, (nPageLength - Y) / (nVPixelsPerInch / 4));
			oHScrollBar.Position = (nPixels2Left / (nHPixelsPerInch / 4)) + 1;
			oVScrollBar.Position = (nPixels2Top / (nVPixelsPerInch / 4)) + 1;
			oRange = oHScrollBar.Range;
			if (oHScrollBar.Position == 1)
			{
				nPixels2Left = 0;
			}
			else if (oHScrollBar.Position == oRange.Max)
			{
				// At the last position the page's right edge meets the rectangle's right edge.
				nPixels2Left = nPageWidth - nPgWidth;
			}
			oRange = oVScrollBar.Range;
			if (oVScrollBar.Position == 1)
			{
				nPixels2Top = 0;
			}
			else if (oVScrollBar.Position == oRange.Max)
			{
				nPixels2Top = nPageLength - nPgHeight;
			}
			oHScrollBar.Show(SW_SHOW);
			oVScrollBar.Show(SW_SHOW);
		}
	public override bool Destroy()
	{
			bool Rslt;
			// The null check and reset make a second Destroy skip the release; the metafile handle
			// is deleted before the block holding it is freed.
			if (sMetaPage != null)
			{
				if (sMetaPage->hMetaFile != null)
				{
					DeleteEnhMetaFile(sMetaPage->hMetaFile);
				}
				XSharp.RT.Functions.MemFree((IntPtr)sMetaPage);
				sMetaPage = null;
			}
			Rslt = base.Destroy();
			return Rslt;
	}
	public virtual void GetMetaPage(int nPage)
	{
	PrintMetaPage* sPrintMetaPage;
	sPrintMetaPage = this.sMetaPage;
			// Requires sMetaPage to be allocated; the previous page's metafile is deleted before
			// the printer object is asked to fill the block for nPage.
			if (sPrintMetaPage->hMetaFile != null)
			{
				DeleteEnhMetaFile(sPrintMetaPage->hMetaFile);
				sPrintMetaPage->hMetaFile = null;
			}
			sPrintMetaPage->nPageNo = nPage;
			if (!oPrinter.GetPrintMetaPage(sPrintMetaPage))
			{
				/* if the PrintServer Object does not handle the Preview directly
				   a default MetaPage is created. */
				sPrintMetaPage->nWidth                 = oPrinter._PaperWidth10thMM;
				sPrintMetaPage->nLength                = oPrinter._PaperLength10thMM;
				sPrintMetaPage->nDevPixelsPerInchX     = 300;
				sPrintMetaPage->nDevPixelsPerInchY     = 300;
				sPrintMetaPage->nLogPixelsPerInchX     = 300;
				sPrintMetaPage->nLogPixelsPerInchY     = 300;
			}
			// Sizes are divided by 254, tenths of a millimetre per inch, and scaled by the
			// screen's pixels per inch; e.g. 2100 * 96 / 254 = 793 pixels.
			nPageWidth = ( sPrintMetaPage->nWidth  * nHPixelsPerInch ) / 254;
			nPageLength = ( sPrintMetaPage->nLength * nVPixelsPerInch ) / 254;
	}
	/// <summary>
	/// Left click inside the page zooms in one step and right click zooms out, keeping the page row
	/// (and from mode 1 to 2 also the column) under the cursor; does nothing when zoom is off or
	/// the click misses the page.
	/// </summary>
	public virtual void MouseZoom(cMouseEvent oEvent)
	{
	cPoint oPoint;
	double nFctr;
	int x, y;
		if (lNoZoom)
		{
			return;
		}
		oPoint = oEvent.Position;
		if (oPgBdr.PointInside(oPoint))
		{
	        if (oEvent.IsLeftButton)
			{
				//
				//	ZOOM IN
				//
				if (nZoomMode == 0)
				{
					//	we are in Whole  Page View mode
					nFctr = Math.Max(1, ((double)nPageWidth / oPgBdr.Width));
					// nFctr, at least 1, is page pixels per screen pixel, so screen row y maps to
					// page row y*nFctr.
					y = oPoint.Y - oPgBdr.Top;
					x = (int)Math.Round(y * nFctr, MidpointRounding.AwayFromZero);		// x= PixelY unzoomed
					// Repaint is deferred so the offset can be set first; ZoomIn recalculates
					// oPgBdr, so nFctr and y are computed again for the new layout.
					this.ZoomIn(false);
					nFctr = Math.Max(1, ((double)nPageWidth / oPgBdr.Width));
					y = oPoint.Y - oPgBdr.Top;
					// The offset puts the same page row under the cursor, then is clamped so the
					// view stays within the page.
					nPixels2Top = x - (int)Math.Round(y * nFctr, MidpointRounding.AwayFromZero);
					nPixels2Top = Math.Min (nPixels2Top, nPageLength - (int)(oPgBdr.Height * nFctr));
					nPixels2Top = Math.Max (0, nPixels2Top);
					//	Set the ScollBar Value (the positions should not be changed)
					oVScrollBar.Position = (nPixels2Top / (nVPixelsPerInch / 4)) + 1;
					this.Repaint();
					this.UpdateWindow();
					return;
				}
				if (nZoomMode == 1)
				{
					//	we are in Barise View mode
					nFctr = Math.Max(1, ((double)nPageWidth / oPgBdr.Width));
					x = (int)Math.Round((oPoint.X - oPgBdr.Left) * nFctr, MidpointRounding.AwayFromZero);		// x= PixelX unzoomed
					y = (int)Math.Round((oPoint.Y - oPgBdr.Top) * nFctr, MidpointRounding.AwayFromZero) + nPixels2Top;
					this.ZoomIn(false);
					// Mode 2 is full scale with the rectangle at the canvas origin, so offset =
					// page position minus cursor position.
					nPixels2Left = Math.Max(0, x - oPoint.X);
					nPixels2Top  = Math.Max(0, y - oPoint.Y);
					//	Set the ScollBar Values (the positions should not be changed)
					oHScrollBar.Position = (nPixels2Left / (nHPixelsPerInch / 4)) + 1;
					oVScrollBar.Position = (nPixels2Top / (nVPixelsPerInch / 4)) + 1;
					this.Repaint();
					this.UpdateWindow();
					return;
				}
				//	ZOOMING FINISHED
			}
			else if (oEvent.IsRightButton)
			{
				//
				//	ZOOM OUT
				//
				if (nZoomMode == 2)
				{
					//	we are in ExacteView mode
					y = oPoint.Y - oPgBdr.Top;
					// At full scale the page row under the cursor is its screen row plus the
					// current offset.
					x = y + nPixels2Top;
					this.ZoomOut(false);
					nFctr = Math.Max(1, ((double)nPageWidth / oPgBdr.Width));
					nPixels2Top = x - (int)Math.Round(y * nFctr, MidpointRounding.AwayFromZero);
					nPixels2Top = (int)Math.Min (nPixels2Top, nPageLength - Math.Round(oPgBdr.Height * nFctr, MidpointRounding.AwayFromZero));
					nPixels2Top = Math.Max (0, nPixels2Top);
					oVScrollBar.Position = (nPixels2Top / (nVPixelsPerInch / 4)) + 1;
					this.Repaint();
					this.UpdateWindow();
					return;
				}
				// Zooming out of mode 1 reaches the whole page view, which has no offset to keep,
				// so ZoomOut repaints by itself.
				if (nZoomMode == 1)
				{
					//	we are in Barise View mode
					this.ZoomOut(true);
				}
			}
		}
		return;
	}
	public override int OnEraseBackground(cEvent oEvent)
	{
			// wParam is used as the device context for every GDI call below.
			void* WindowHandle = (void*)oEvent.wParam;
			void* WindowRgn, BoundRgn, DrawRgn;
			cBoundingBox oBounds;
			oBounds = this.CanvasArea;
			WindowRgn = CreateRectRgn(oBounds.Left, oBounds.Top, oBounds.Right, oBounds.Bottom);
			// A page rectangle under 2 pixels is treated as absent and the whole canvas is filled.
			if (oPgBdr.Width < 2 || oPgBdr.Height < 2)
			{
				FillRgn(WindowHandle, WindowRgn, oBkGndBrush.Handle());
				DeleteObject(WindowRgn);
				return 1;
			}
			BoundRgn = CreateRectRgn(oPgBdr.Left, oPgBdr.Top, oPgBdr.Right, oPgBdr.Bottom);
			DrawRgn  = CreateRectRgn(0, 0, 0, 0);
			// Only the canvas minus the page rectangle is filled, so the page area itself is not
			// erased; each region is deleted afterwards.
			CombineRgn(DrawRgn, WindowRgn, BoundRgn, RGN_DIFF);
			FillRgn(WindowHandle, DrawRgn, oBkGndBrush.Handle());
			DeleteObject(WindowRgn);
			DeleteObject(BoundRgn);
			DeleteObject(DrawRgn);

			// The null brush makes Rectangle draw only the one-pixel black frame just outside the
			// page rectangle.
			SelectObject(WindowHandle, GetStockObject(NULL_BRUSH));
			SelectObject(WindowHandle, GetStockObject(BLACK_PEN));
			Rectangle(WindowHandle, oPgBdr.Left -1, oPgBdr.Top -1, oPgBdr.Right +1, oPgBdr.Bottom +1);
			// The two-pixel shadow is drawn only in whole page mode, where margins surround the
			// page.
			if (nZoomMode == 0)
			{
				// Shadow Bottom
				PatBlt(WindowHandle, oPgBdr.Left + 2, oPgBdr.Bottom + 1, oPgBdr.Right - oPgBdr.Left + 1, 2, BLACKNESS);
				// Shadow Right
				PatBlt(WindowHandle, oPgBdr.Right + 1, oPgBdr.Top + 1, 2, oPgBdr.Bottom - oPgBdr.Top + 1, BLACKNESS);
			}
			// Returning 1 reports the background as erased.
			return 1;
	}
	public override int OnMouseButtonDoubleClick(cMouseEvent oEvent)
	{
		// Single and double clicks both zoom before the base handler runs.
		this.MouseZoom(oEvent);
		return base.OnMouseButtonDoubleClick(oEvent);
	}
	public override int OnMouseButtonDown(cMouseEvent oEvent)
	{
		this.MouseZoom(oEvent);
		return base.OnMouseButtonDown(oEvent);
	}
	public override int OnMouseMove(cMouseEvent oEvent)
	{
		// The zoom pointer shows over the page, where clicks zoom.
		if (oPgBdr.PointInside(oEvent.Position))
		{
			this.Pointer = oZoomPointer;
		}
		else
		{
			this.Pointer = oNormalPointer;
		}
		return base.OnMouseMove(oEvent);
	}
	public override int OnMouseWheel(cMouseEvent oEvent)
	{
	int nDelta;
		// The high word is the signed wheel delta read as 0..65535; e.g. 65416 becomes -120, and
		// dividing by 120 gives whole notches, here -1.
		nDelta = XSharp.Core.Functions.HiWord((uint)oEvent.wParam);
		if (nDelta > 32767)
		{
			nDelta = (65536 - nDelta) * -1;
		}
		nDelta = nDelta / 120;
		// A negative delta raises the bar position by one per notch; deltas under 120 truncate to
		// 0. The position is set before ScrollVertical, whose end checks read it.
		oVScrollBar.Position = oVScrollBar.Position - nDelta;
		this.ScrollVertical(-nDelta);
		return base.OnMouseWheel(oEvent);
	}
	/// <summary>
	/// Moves nPixels2Top by nScrolled quarter-inch steps, clamps it to the page, snaps it at the
	/// bar's ends and repaints the page rectangle only if it changed.
	/// </summary>
	public virtual void ScrollVertical(int nScrolled)
	{
	int nHoldVal;
	double nFactor;
	cRange oRange;
		nHoldVal = nPixels2Top;
		if (nZoomMode == 1)
		{
			//	have to calculate a factor, else scrolling is too fast
			nFactor = (double)nPageWidth / oPgBdr.Width;
		}
		else
		{
			nFactor = 1;
		}
		nPixels2Top = (int)Math.Max (0, nPixels2Top + Math.Round((nVPixelsPerInch / 4) * (double)nScrolled, MidpointRounding.AwayFromZero));
		// The upper bound is the page length less the visible page rows, e.g. 800 - round(600 *
		// 0.766) = 340.
		nPixels2Top = (int)Math.Min (nPageLength - Math.Round(oPgBdr.Height * nFactor, MidpointRounding.AwayFromZero), nPixels2Top);
		oRange = oVScrollBar.Range;
		if (oVScrollBar.Position == 1)
		{
			nPixels2Top = 0;
		}
		else if (oVScrollBar.Position == oRange.Max)
		{
			nPixels2Top = (int)(nPageLength - Math.Round(oPgBdr.Height * nFactor, MidpointRounding.AwayFromZero));
		}
		//	do nothing if the same values were set
		if (nPixels2Top != nHoldVal)
		{
    		this.RepaintBoundingBox(oPgBdr);
		}
		return;
	}
	public override int OnScrollBarChange(cScrollBarChangeEvent oEvent)
	{
		int n, nHoldVal;
		cRange oRange;
		if (oEvent.IsVerticalScroll)
		{
			// Steps requested, measured against the old position before the base handler moves the
			// bar.
			n = oEvent.ToPosition - oVScrollBar.Position;
			// The base runs before ScrollVertical so its end checks see the new scroll position.
			base.OnScrollBarChange(oEvent);
			this.ScrollVertical(n);
		}
		else
		{
			n = oEvent.ToPosition - oHScrollBar.Position;
			nHoldVal  = nPixels2Left;
			// The horizontal bar shows only in mode 2, at full scale, so steps convert straight to
			// page pixels and the limit is page width minus rectangle width.
			nPixels2Left = Math.Max(0, nPixels2Left + nHPixelsPerInch / 4 * n);
			nPixels2Left = Math.Min (nPageWidth-oPgBdr.Width, nPixels2Left);
			base.OnScrollBarChange(oEvent);
			oRange = oHScrollBar.Range;
			if (oHScrollBar.Position == 1)
			{
				nPixels2Left = 0;
			}
			else if (oHScrollBar.Position == oRange.Max)
			{
				nPixels2Left = nPageWidth-oPgBdr.Width;
			}
			//	do nothing if the same values were set
			if (nPixels2Left != nHoldVal)
			{
				this.RepaintBoundingBox(oPgBdr);
			}
		}
		return 0;
	}
	public override int OnSize(cSizeEvent oEvent)
	{
		// Layout is recalculated on every resize before the base handler runs.
		this.CalcPageSize();
		return base.OnSize(oEvent);
	}
	/// <summary>
	/// Advances one zoom step up to mode 2 and redoes the layout; returns false when zoom is off or
	/// already at the limit. Passing false lets the caller adjust offsets before repainting.
	/// </summary>
	public virtual bool ZoomIn(bool lRepaint)
	{
			if (!lNoZoom && nZoomMode < 2)
			{
				nZoomMode++;
				this.CalcPageSize();
				if (lRepaint)
				{
					this.Repaint();
					this.UpdateWindow();
				}
				return true;
			}
			return false;
	}
	/// <summary>
	/// Same as ZoomIn, stepping down to mode 0.
	/// </summary>
	public virtual bool ZoomOut(bool lRepaint)
	{
			if (!lNoZoom && nZoomMode > 0)
			{
				nZoomMode--;
				this.CalcPageSize();
				if (lRepaint)
				{
					this.Repaint();
					this.UpdateWindow();
				}
				return true;
			}
			return false;
	}
}
}
