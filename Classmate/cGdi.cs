/*
 * Wraps GDI and common-control handles: icons, bitmap or icon images, image lists, pens and a
 * paint device context. Each object owns one handle, created from a resource, an existing handle
 * or constructor arguments. Handle() exposes it, and Destroy releases it and clears the field, so
 * a second Destroy does nothing. cHDC keeps the PAINTSTRUCT between BeginPaint and EndPaint, so
 * the two must be called in that order on the same object.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>An icon, from a handle or loaded from a resource.</summary>
	public unsafe partial class cIcon
	{
		protected void* hIcon;

		/// <summary>(hIcon) or (xResourceID): a handle is taken as it is, a resource id is loaded.</summary>
		[ClipperCallingConvention(new string[] { "xResourceID" })]
		public cIcon(params __Usual[] args)
		{
			// A pointer argument is taken as an existing icon handle; any other non-NIL argument
			// is treated as a resource id, wrapped in a cResourceID unless it already is one. With
			// no argument, hIcon stays null.
			if (args.Length > 0 && args[0].IsPtr)
			{
				hIcon = (void*)args[0];
			}
			else if (args.Length > 0 && !args[0].IsNil)
			{
				var oRes = __Usual.ToObject(args[0]) as cResourceID ?? new cResourceID(args[0]);
				hIcon = Win32.LoadImage(oRes.HInstance, new __Psz((IntPtr)oRes.Address), 1, 0, 0, 0);
			}
		}

		public virtual void* Handle()
		{
			return hIcon;
		}

		public virtual bool Destroy()
		{
			// The handle is cleared after destroying, so Destroy can be called again; it always
			// returns true.
			if (hIcon != null)
			{
				Win32.DestroyIcon(hIcon);
				hIcon = null;
			}
			return true;
		}
	}

	/// <summary>The icons of the print preview's tool bar.</summary>
	public unsafe partial class cPreviewIcon : cIcon
	{
	}

	/// <summary>A bitmap or icon image drawn stretched into a rectangle.</summary>
	public unsafe partial class cImage
	{
		protected void* hImage;
		protected uint nType;

		[ClipperCallingConvention(new string[] { "xResourceID", "nType" })]
		public cImage(params __Usual[] args)
		{
			// Without a second argument nType is 0, which Draw treats as a bitmap.
			nType = args.Length > 1 ? (uint)args[1] : 0;
			if (args.Length > 0 && !args[0].IsNil)
			{
				var oRes = __Usual.ToObject(args[0]) as cResourceID ?? new cResourceID(args[0]);
				hImage = Win32.LoadImage(oRes.HInstance, new __Psz((IntPtr)oRes.Address), nType, 0, 0, 0);
			}
		}

		/// <summary>Draws the image into the rectangle; lStretch scales it, lRetainAspect keeps its proportions.</summary>
		public virtual bool Draw(void* hDC, int nX, int nY, int nWidth, int nHeight, int nSrcX, int nSrcY, bool lStretch, bool lRetainAspect)
		{
			if (nType == 1)
			{
				// Icons are drawn in one call; without stretching, width and height 0 are passed
				// instead of the rectangle's size.
				return Win32.DrawIconEx(hDC, nX, nY, hImage, lStretch ? nWidth : 0, lStretch ? nHeight : 0, 0, null, 3);
			}
			_WINBITMAP sBmp;
			Win32.GetObject(hImage, sizeof(_WINBITMAP), &sBmp);
			// Without stretching, the bitmap's own size is used, and nWidth and nHeight are
			// ignored.
			int nW = lStretch ? nWidth : sBmp.bmWidth, nH = lStretch ? nHeight : sBmp.bmHeight;
			if (lStretch && lRetainAspect && sBmp.bmWidth > 0 && sBmp.bmHeight > 0)
			{
				// Fits the bitmap inside the rectangle without distortion. A 200×100 bitmap in a
				// 150×150 rectangle gives nW = min(150, 150·200/100 = 300) = 150 and nH =
				// 150·100/200 = 75.
				nW = Math.Min(nWidth, nHeight * sBmp.bmWidth / sBmp.bmHeight);
				nH = nW * sBmp.bmHeight / sBmp.bmWidth;
			}
			// The bitmap is selected into a memory DC to serve as the blit source. The old object
			// is selected back before DeleteDC, so the bitmap is not left selected in a deleted
			// DC.
			void* hMem = Win32.CreateCompatibleDC(hDC);
			void* hOld = Win32.SelectObject(hMem, hImage);
			// The source runs from (nSrcX, nSrcY) to the bitmap's bottom-right corner.
			bool lOk = Win32.StretchBlt(hDC, nX, nY, nW, nH, hMem, nSrcX, nSrcY, sBmp.bmWidth - nSrcX, sBmp.bmHeight - nSrcY, 0x00CC0020);
			Win32.SelectObject(hMem, hOld);
			Win32.DeleteDC(hMem);
			return lOk;
		}

		public virtual bool Destroy()
		{
			if (hImage != null)
			{
				Win32.DeleteObject(hImage);
				hImage = null;
			}
			return true;
		}
	}

	/// <summary>A common-controls image list, also used for drag images.</summary>
	public unsafe partial class cImageList
	{
		protected void* hImageList;

		/// <summary>(hImageList) or (nWidth, nHeight, nFlags, nInitial, nGrow).</summary>
		[ClipperCallingConvention(new string[] { "nWidth", "nHeight", "nFlags", "nInitial", "nGrow" })]
		public cImageList(params __Usual[] args)
		{
			// Exactly one pointer argument wraps an existing list. Two or more arguments create
			// one, with flags defaulting to 0 and initial and grow counts to 4. Any other call
			// leaves the handle null.
			if (args.Length == 1 && args[0].IsPtr)
			{
				hImageList = (void*)args[0];
			}
			else if (args.Length >= 2)
			{
				hImageList = Win32.ImageList_Create((int)args[0], (int)args[1], args.Length > 2 ? (uint)args[2] : 0, args.Length > 3 ? (int)args[3] : 4, args.Length > 4 ? (int)args[4] : 4);
			}
		}

		public virtual void* Handle()
		{
			return hImageList;
		}

		public virtual bool BeginDrag(int nImage) => Win32.ImageList_BeginDrag(hImageList, nImage, 0, 0);
		public virtual bool DragEnter(cWindow oWindow, cPoint oPoint) => Win32.ImageList_DragEnter((void*)oWindow.hWnd, oPoint.X, oPoint.Y);
		public virtual bool DragMove(cPoint oPoint) => Win32.ImageList_DragMove(oPoint.X, oPoint.Y);
		public virtual bool DragLeave() => Win32.ImageList_DragLeave(null);
		public virtual void EndDrag() => Win32.ImageList_EndDrag();

		public virtual bool Destroy()
		{
			// Returns true when there was nothing to destroy, otherwise the result of
			// ImageList_Destroy; the handle is cleared either way.
			bool lOk = hImageList == null || Win32.ImageList_Destroy(hImageList);
			hImageList = null;
			return lOk;
		}
	}

	/// <summary>A pen of a style, width and colour.</summary>
	public unsafe partial class cPen
	{
		protected void* hPen;

		[ClipperCallingConvention(new string[] { "oColor", "nWidth", "nStyle" })]
		public cPen(params __Usual[] args)
		{
			var oColor = args.Length > 0 ? __Usual.ToObject(args[0]) as cColor : null;
			// Missing arguments default to style 0, width 1 and colour 0, and a non-cColor first
			// argument also gives colour 0.
			hPen = Win32.CreatePen(args.Length > 2 ? (int)args[2] : 0, args.Length > 1 ? (int)args[1] : 1, oColor == null ? 0 : oColor.ColorRef);
		}

		public virtual void* Handle()
		{
			return hPen;
		}

		public virtual bool Destroy()
		{
			if (hPen != null)
			{
				Win32.DeleteObject(hPen);
				hPen = null;
			}
			return true;
		}
	}

	/// <summary>A device context for painting a window between BeginPaint and EndPaint.</summary>
	public unsafe partial class cHDC
	{
		public void* hDC;
		protected _winPAINTSTRUCT sPS;

		public cHDC(params __Usual[] args)
		{
		}

		public virtual void* BeginPaint(cWindow oWindow)
		{
			// sPS is a field of a managed object, so it is pinned while Windows writes through the
			// pointer.
			fixed (_winPAINTSTRUCT* p = &sPS)
			{
				hDC = Win32.BeginPaint((void*)oWindow.hWnd, p);
			}
			return hDC;
		}

		public virtual bool EndPaint(cWindow oWindow)
		{
			fixed (_winPAINTSTRUCT* p = &sPS)
			{
				// EndPaint is given the same PAINTSTRUCT that BeginPaint filled; hDC is cleared
				// first, because the DC is no longer valid after painting ends.
				hDC = null;
				return Win32.EndPaint((void*)oWindow.hWnd, p);
			}
		}
	}
}
