/*
 * Paints a frame of up to two 3D borders, outer and inner with a gap between, in the non-client
 * area, and draws nothing in the client area. Dispatch routes non-client paint to OnNCPaint and
 * makes hit tests transparent; OnNCPaint creates pens, builds the box and calls the sunken or
 * raised painter for each border of positive width. The painters draw one-pixel rings inward, plus
 * a black line for widths above one.
 */
using System;

namespace Classmate
{
	public partial class cFrameControl : cTextControl
	{
		private const uint WM_NCHITTEST = 0x0084;
		private const uint WM_NCPAINT = 0x0085;
		private const int HTTRANSPARENT = -1;
		private const int PS_SOLID = 0;
		private const int COLOR_BTNSHADOW = 16;
		private const int COLOR_BTNHIGHLIGHT = 20;
		private const int BLACK_PEN = 7;

		public int OuterBorderStyle;
		public int OuterBorderWidth;
		public int GapWidth;
		public int InnerBorderStyle;
		public int InnerBorderWidth;

		//------------------------------------------------------------
		public override int Dispatch(cEvent oEvent)
		{
			int nRetCode;
			if (oEvent.uMsg == WM_NCPAINT)
			{
				nRetCode = this.OnNCPaint(oEvent);
			}
			else if (oEvent.uMsg == WM_NCHITTEST)
			{
				// HTTRANSPARENT passes mouse input to the window beneath, so the frame does not
				// catch clicks.
				nRetCode = HTTRANSPARENT;
			}
			else
			{
				nRetCode = base.Dispatch(oEvent);
			}

			return nRetCode;
		}

		//------------------------------------------------------------
		public override int OnEraseBackground(cEvent oEvent)
		{
			// Returning 1 reports the background as erased without drawing anything.
			return 1;
		}

		//------------------------------------------------------------
		public virtual unsafe int OnNCPaint(cEvent oEvent)
		{
			void* hDC;
			cDimension oDim;
			cBoundingBox oBB;
			void* hLightPen;
			void* hShadowPen;
			void* hBkgrndPen;

			// The window DC includes the non-client area, so borders start at the outer window
			// edge.
			hDC = VOWin32APILibrary.Functions.GetWindowDC((void*)(IntPtr)this.hWnd);

			hLightPen = VOWin32APILibrary.Functions.CreatePen(PS_SOLID, 1, VOWin32APILibrary.Functions.GetSysColor(COLOR_BTNHIGHLIGHT));
			hShadowPen = VOWin32APILibrary.Functions.CreatePen(PS_SOLID, 1, VOWin32APILibrary.Functions.GetSysColor(COLOR_BTNSHADOW));
			hBkgrndPen = VOWin32APILibrary.Functions.GetStockObject(BLACK_PEN);

			oDim = this.Size;
			oBB = new cBoundingBox();
			// Coordinates are inclusive: a 100 by 50 window gives Right 99 and Bottom 49.
			oBB.Right = oDim.Width - 1;
			oBB.Bottom = oDim.Height - 1;
			// Style 0 draws sunken and any other value raised; a width above 1 adds the black
			// line.
			if (this.OuterBorderWidth > 0)
			{
				if (this.OuterBorderStyle == 0)
				{
					this.PaintSunkenBorder(hDC, OuterBorderWidth, oBB, hLightPen, hShadowPen, hBkgrndPen, (OuterBorderWidth > 1));
				}
				else
				{
					this.PaintRaisedBorder(hDC, OuterBorderWidth, oBB, hLightPen, hShadowPen, hBkgrndPen, (OuterBorderWidth > 1));
				}
			}

			// The gap insets the box on every side before the inner border.
			oBB.Left += this.GapWidth;
			oBB.Top += this.GapWidth;
			oBB.Bottom -= this.GapWidth;
			oBB.Right -= this.GapWidth;

			if (this.InnerBorderWidth > 0)
			{
				if (this.InnerBorderStyle == 0)
				{
					this.PaintSunkenBorder(hDC, InnerBorderWidth, oBB, hLightPen, hShadowPen, hBkgrndPen, (InnerBorderWidth > 1));
				}
				else
				{
					this.PaintRaisedBorder(hDC, InnerBorderWidth, oBB, hLightPen, hShadowPen, hBkgrndPen, (InnerBorderWidth > 1));
				}
			}

			// The stock pen is selected back so the created pens are no longer in the DC when
			// deleted; the stock pen itself is not deleted.
			VOWin32APILibrary.Functions.SelectObject(hDC, hBkgrndPen);
			VOWin32APILibrary.Functions.DeleteObject(hLightPen);
			VOWin32APILibrary.Functions.DeleteObject(hShadowPen);
			VOWin32APILibrary.Functions.ReleaseDC((void*)(IntPtr)this.hWnd, hDC);
			return 0;  // Do not  call def proc method
		}

		//------------------------------------------------------------
		public override unsafe int OnPaint(cEvent oEvent)
		{
			VO._winPAINTSTRUCT sPS;

			// BeginPaint and EndPaint with nothing between validate the update region without
			// drawing.
			VOWin32APILibrary.Functions.BeginPaint((void*)(IntPtr)this.hWnd, &sPS);
			VOWin32APILibrary.Functions.EndPaint((void*)(IntPtr)this.hWnd, &sPS);

			return 0;
		}

		public virtual unsafe void PaintRaisedBorder(void* hDC, int nWidth, cBoundingBox oBB, void* hLightPen, void* hShadowPen, void* hBKPen, bool lDrawBlackBDR)
		{
			void* hPen1;
			void* hPen2;

			// The black line takes the outermost bottom and right pixels and one unit of width.
			if (lDrawBlackBDR)
			{
				VOWin32APILibrary.Functions.SelectObject(hDC, hBKPen);
				VOWin32APILibrary.Functions.MoveToEx(hDC, oBB.Left + 1, oBB.Bottom, (VO._winPOINT*)null);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Bottom);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Top);
				oBB.Right--;
				oBB.Bottom--;
				nWidth--;
			}

			hPen1 = hLightPen;
			hPen2 = hShadowPen;

			// Each pass draws a ring, light on left and top, shadow on bottom and right, then
			// insets by one; width 3 with black gives two rings.
			while (nWidth-- > 0)
			{
				VOWin32APILibrary.Functions.SelectObject(hDC, hPen1);
				VOWin32APILibrary.Functions.MoveToEx(hDC, oBB.Left, oBB.Bottom, (VO._winPOINT*)null);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Left, oBB.Top);
				// Right + 1 because LineTo stops before its end point.
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right + 1, oBB.Top);
				VOWin32APILibrary.Functions.SelectObject(hDC, hPen2);

				VOWin32APILibrary.Functions.MoveToEx(hDC, oBB.Left + 1, oBB.Bottom, (VO._winPOINT*)null);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Bottom);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Top);

				oBB.Left++;
				oBB.Top++;
				oBB.Right--;
				oBB.Bottom--;
			}

			return;
		}

		public virtual unsafe void PaintSunkenBorder(void* hDC, int nWidth, cBoundingBox oBB, void* hLightPen, void* hShadowPen, void* hBKPen, bool lDrawBlackBDR)
		{
			void* hPen1 = hShadowPen;
			void* hPen2 = hLightPen;

			// The black line costs one unit of width but is drawn inside the rings, after the
			// loop.
			if (lDrawBlackBDR)
			{
				nWidth--;
			}

			// Shadow on left and top, light on bottom and right, the reverse of the raised border.
			while (nWidth-- > 0)
			{
				VOWin32APILibrary.Functions.SelectObject(hDC, hPen1);
				VOWin32APILibrary.Functions.MoveToEx(hDC, oBB.Left, oBB.Bottom, (VO._winPOINT*)null);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Left, oBB.Top);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right + 1, oBB.Top);

				VOWin32APILibrary.Functions.SelectObject(hDC, hPen2);
				VOWin32APILibrary.Functions.MoveToEx(hDC, oBB.Left, oBB.Bottom, (VO._winPOINT*)null);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Bottom);
				// Top - 1 carries the right edge through the top row, since LineTo excludes its
				// end point.
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Top - 1);

				oBB.Left++;
				oBB.Top++;
				oBB.Right--;
				oBB.Bottom--;
			}

			// The black line runs along the inner left and top edges.
			if (lDrawBlackBDR)
			{
				VOWin32APILibrary.Functions.SelectObject(hDC, hBKPen);
				VOWin32APILibrary.Functions.MoveToEx(hDC, oBB.Left, oBB.Bottom - 1, (VO._winPOINT*)null);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Left, oBB.Top);
				VOWin32APILibrary.Functions.LineTo(hDC, oBB.Right, oBB.Top);
				oBB.Left++;
				oBB.Top++;
				oBB.Right--;
				oBB.Bottom--;
			}
			return;
		}
	}
}
