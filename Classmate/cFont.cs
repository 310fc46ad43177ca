/*
 * Keeps a font description in an unmanaged LOGFONT block and turns it into a GDI font handle only
 * when one is asked for. Property setters edit the block and set lChanged; Handle() then creates a
 * font, fetches a stock object when StockID is zero or more, or rebuilds the handle after changes.
 * Stock handles are never passed to DeleteObject, while custom handles are deleted before being
 * replaced and in Destroy, which the finalizer also calls. Point sizes are converted to logical
 * heights through the display's vertical pixels per inch.
 */
using System;

namespace Classmate
{
		public unsafe partial class cFont
		{
			/// <summary>
			/// GDI handle, zero until Handle() builds one; deleted only while StockID is negative.
			/// </summary>
			protected unsafe void* hFont;
			/// <summary>
			/// LOGFONT block owned by this instance, allocated in the constructor and freed in
			/// Destroy; every property reads and writes through it.
			/// </summary>
			protected unsafe VO._winLOGFONT* sLogFont;
			/// <summary>
			/// Set when the block may differ from hFont; Handle() rebuilds the font while it is
			/// set, and it makes IsStock false.
			/// </summary>
			protected bool lChanged;
			/// <summary>
			/// Negative means a custom font; zero or more is the stock object number passed to
			/// GetStockObject.
			/// </summary>
			public int StockID;
			/// <summary>
			/// Weight 700 counts as bold; clearing it writes 400, which also replaces any other
			/// weight, such as the 300 set by Light.
			/// </summary>
			public virtual unsafe bool Bold {
				get {
					return (*sLogFont).lfWeight == 700U;
				}
				set {
					uint lSetting = value ? 700U : 400U;
					if ((*sLogFont).lfWeight != lSetting)
					{
						(*sLogFont).lfWeight = (int)lSetting;
						this.lChanged = true;
					}
				}
			}
			public virtual unsafe byte CharSet {
				get {
					return (*sLogFont).lfCharSet;
				}
				// Like Escapement, Height, Orientation and Width, this always writes the value but
				// flags a change only when it differs.
				set {
					byte ldCharSet = value;
					if (ldCharSet != (*sLogFont).lfCharSet)
					{
						lChanged = true;
					}
					(*sLogFont).lfCharSet = ldCharSet;
				}
			}
			public virtual unsafe int Escapement {
				get {
					return (*sLogFont).lfEscapement;
				}
				set {
					int liEscapement = value;
					if (liEscapement != (*sLogFont).lfEscapement)
					{
						lChanged = true;
					}
					(*sLogFont).lfEscapement = liEscapement;
				}
			}
			/// <summary>
			/// Family is the upper six bits of lfPitchAndFamily; the setter keeps the low two pitch
			/// bits and ORs in the value unmasked, e.g. packed 0x22 with Family 0x30 gives 0x32.
			/// </summary>
			public virtual unsafe byte Family {
				get {
					return (byte)((*sLogFont).lfPitchAndFamily & 252);
				}
				set {
					byte ldFamily = value;
					uint ldResult = (byte)((*sLogFont).lfPitchAndFamily & 3);
					ldResult = ldFamily | ldResult;
					if ((*sLogFont).lfPitchAndFamily != ldResult)
					{
						(*sLogFont).lfPitchAndFamily = (byte)ldResult;
						lChanged = true;
					}
				}
			}
			public virtual unsafe int Height {
				get {
					return (*sLogFont).lfHeight;
				}
				set {
					int liHeight = value;
					if (liHeight != (*sLogFont).lfHeight)
					{
						lChanged = true;
					}
					(*sLogFont).lfHeight = liHeight;
				}
			}
			/// <summary>
			/// True only for a stock font that no setter has changed since it was chosen.
			/// </summary>
			public virtual bool IsStock {
				get {
					return this.StockID >= 0 && !this.lChanged;
				}
			}
			/// <summary>
			/// Stored as 255 or 0; the getter treats any nonzero byte as set.
			/// </summary>
			public virtual unsafe bool Italic {
				get {
					return (*sLogFont).lfItalic != 0;
				}
				set {
					uint lSetting = value ? 255U : 0U;
					if ((*sLogFont).lfItalic != lSetting)
					{
						(*sLogFont).lfItalic = (byte)lSetting;
						this.lChanged = true;
					}
				}
			}
			public virtual unsafe bool Light {
				get {
					return (*sLogFont).lfWeight == 300U;
				}
				set {
					uint lSetting = value ? 300U : 400U;
					if ((*sLogFont).lfWeight != lSetting)
					{
						(*sLogFont).lfWeight = (int)lSetting;
						this.lChanged = true;
					}
				}
			}
			/// <summary>
			/// Raw pointer to the internal block, valid until Destroy; _CopyAttributes copies from
			/// it.
			/// </summary>
			public virtual unsafe void* LogFont {
				get {
					return this.sLogFont;
				}
			}
			public virtual unsafe int Orientation {
				get {
					return (*sLogFont).lfOrientation;
				}
				set {
					int liOrientation = value;
					if (liOrientation != (*sLogFont).lfOrientation)
					{
						this.lChanged = true;
					}
					(*sLogFont).lfOrientation = liOrientation;
				}
			}
			/// <summary>
			/// Pitch is the low two bits; e.g. packed 0x32 with Pitch 1 gives 0x30 | 1 = 0x31.
			/// </summary>
			public virtual unsafe byte Pitch {
				get {
					return (byte)((*sLogFont).lfPitchAndFamily & 3);
				}
				set {
					byte ldPitch = value;
					byte ldResult = (byte)((*sLogFont).lfPitchAndFamily & 252);
					ldResult |= ldPitch;
					if ((*sLogFont).lfPitchAndFamily != ldResult)
					{
						(*sLogFont).lfPitchAndFamily = ldResult;
						lChanged = true;
					}
				}
			}
			public virtual unsafe bool Strikethru {
				get {
					return (*sLogFont).lfStrikeOut != 0;
				}
				set {
					uint lSetting = value ? 255U : 0U;
					if ((*sLogFont).lfStrikeOut != lSetting)
					{
						(*sLogFont).lfStrikeOut = (byte)lSetting;
						this.lChanged = true;
					}
				}
			}
			public virtual unsafe bool Underline {
				get {
					return (*sLogFont).lfUnderline != 0;
				}
				set {
					uint lSetting = value ? 255U : 0U;
					if ((*sLogFont).lfUnderline != lSetting)
					{
						(*sLogFont).lfUnderline = (byte)lSetting;
						this.lChanged = true;
					}
				}
			}
			public virtual unsafe int Width {
				get {
					return (*sLogFont).lfWidth;
				}
				set {
					int liWidth = value;
					if (liWidth != (*sLogFont).lfWidth)
					{
						lChanged = true;
					}
					(*sLogFont).lfWidth = liWidth;
				}
			}
			
			/// <summary>
			/// Arguments are positional and optional; any that are missing are treated as NIL.
			/// </summary>
			[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "nFont", "oSize", "cFace" })]
			public unsafe cFont([System.Runtime.CompilerServices.CompilerGenerated()] params  XSharp.__Usual[] arg)
			{
				XSharp.__Usual nFont = arg != null && arg.Length >= 1 ? arg[0] : XSharp.__Usual._NIL;
				XSharp.__Usual oSize = arg != null && arg.Length >= 2 ? arg[1] : XSharp.__Usual._NIL;
				XSharp.__Usual cFace = arg != null && arg.Length >= 3 ? arg[2] : XSharp.__Usual._NIL;
				this.sLogFont = ((VO._winLOGFONT*)((System.IntPtr)XSharp.RT.Functions.MemAlloc((uint)sizeof(VO._winLOGFONT))));
				if ((System.IntPtr)((void*)this.sLogFont) == System.IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
				// Zeroes the block so fields not set below start at zero; a negative lfHeight
				// means a character height, here 12 logical units.
				XSharp.RT.Functions.MemClear((System.IntPtr)((void*)this.sLogFont), (uint)sizeof(VO._winLOGFONT));
				(*this.sLogFont).lfHeight = -12;
				(*this.sLogFont).lfWeight = 400;
				(*this.sLogFont).lfCharSet = 0;
				(*this.sLogFont).lfOutPrecision = 4;
				(*this.sLogFont).lfClipPrecision = 0;
				(*this.sLogFont).lfQuality = 0;
				this.StockID = -1;
				this.lChanged = true;
				// A positive number selects a stock font and returns early, so size and face are
				// ignored; zero falls through as a custom font.
				if (XSharp.RT.Functions.IsNumeric(nFont) && nFont > (XSharp.__Usual)0)
				{
					this.StockID = (int)nFont;
					this.lChanged = false;
					return ;
				}
				// A pointer is copied as a whole LOGFONT; StockID stays -1, so the first Handle()
				// creates a custom font from it.
				if (XSharp.RT.Functions.IsPtr(nFont))
				{
					XSharp.RT.Functions.MemCopy((System.IntPtr)((void*)this.sLogFont), (System.IntPtr)nFont, (uint)sizeof(VO._winLOGFONT));
					return ;
				}
				// A number is taken as points; an object is read as a cDimension whose height and
				// width go in unchanged as logical units.
				if (XSharp.RT.Functions.IsNumeric(oSize))
				{
					this.SetPointSize((XSharp.__Float)oSize, (void*)System.IntPtr.Zero);
				}
				else
				{
					if (XSharp.RT.Functions.IsObject(oSize))
					{
						(*this.sLogFont).lfHeight = ((cDimension)XSharp.__Usual.ToObject(oSize)).Height;
						(*this.sLogFont).lfWidth = ((cDimension)XSharp.__Usual.ToObject(oSize)).Width;
					}
				}
				if (XSharp.RT.Functions.IsString(cFace))
				{
					FaceName = (string)cFace;
				}
			}
			
			~cFont()
			{
				this.Destroy();
			}
			/// <summary>
			/// The handle is freed first, so the next Handle() builds a new one either way;
			/// lChanged here mainly decides IsStock, which is false for a copy of a stock font.
			/// </summary>
			public virtual unsafe bool _CopyAttributes(cFont oFromFont)
			{
				this._FreeResource();
				XSharp.RT.Functions.MemCopy((System.IntPtr)((void*)this.sLogFont), (System.IntPtr)oFromFont.LogFont, (uint)sizeof(VO._winLOGFONT));
				if ((this.StockID = oFromFont.StockID) < 0)
				{
					this.lChanged = false;
				}
				else
				{
					this.lChanged = true;
				}
				return true;
			}
			
			/// <summary>
			/// Marks the result as custom, so _FreeResource will delete it later; returns false if
			/// CreateFontIndirect gave no handle.
			/// </summary>
			public virtual unsafe bool _CreateFont()
			{
				this._FreeResource();
				this.hFont = VOWin32APILibrary.Functions.CreateFontIndirect(this.sLogFont);
				this.StockID = -1;
				this.lChanged = false;
				return (System.IntPtr)this.hFont != System.IntPtr.Zero;
			}
			
			/// <summary>
			/// Stock objects are only dropped, not deleted; hFont is cleared in both cases.
			/// </summary>
			public virtual unsafe void _FreeResource()
			{
				if ((System.IntPtr)this.hFont != System.IntPtr.Zero)
				{
					if (this.StockID < 0)
					{
						VOWin32APILibrary.Functions.DeleteObject(this.hFont);
					}
					this.hFont = ((void*)System.IntPtr.Zero);
				}
			}
			
			/// <summary>
			/// GetObject fills the block from the stock font, so the properties report its real
			/// values; a later edit sets lChanged and Handle() then replaces it with a custom font.
			/// </summary>
			public virtual unsafe bool _GetStockFont(int nFont)
			{
				this._FreeResource();
				this.hFont = VOWin32APILibrary.Functions.GetStockObject(nFont);
				this.StockID = nFont;
				this.lChanged = false;
				VOWin32APILibrary.Functions.GetObject(this.hFont, sizeof(VO._winLOGFONT), (void*)this.sLogFont);
				return (System.IntPtr)this.hFont != System.IntPtr.Zero;
			}
			
			/// <summary>
			/// Releases both the handle and the block, then resets the state so that a new handle
			/// would be built as a custom font.
			/// </summary>
			public virtual unsafe bool Destroy()
			{
				if ((System.IntPtr)this.hFont != System.IntPtr.Zero)
				{
					if (this.StockID < 0)
					{
						VOWin32APILibrary.Functions.DeleteObject(this.hFont);
					}
					this.hFont = ((void*)System.IntPtr.Zero);
				}
				if ((System.IntPtr)this.sLogFont != System.IntPtr.Zero)
				{
					XSharp.RT.Functions.MemFree((System.IntPtr)((void*)this.sLogFont));
					this.sLogFont = ((VO._winLOGFONT*)(void*)System.IntPtr.Zero);
				}
				this.lChanged = true;
				this.StockID = -1;
				return true;
			}
			
			/// <summary>
			/// Positive lfHeight is a cell height, so the internal leading from the selected font's
			/// metrics is removed first; negative is already a character height. For example, -16
			/// at 96 pixels per inch gives 16 * 72 / 96 = 12 points.
			/// </summary>
			public virtual unsafe XSharp.__Float GetPointSize(void* hDC)
			{
				void* hdcReference = hDC;
				if ((System.IntPtr)hdcReference == System.IntPtr.Zero)
				{
					hdcReference = VOWin32APILibrary.Functions.GetDC((void*)System.IntPtr.Zero);
				}
				int logY = VOWin32APILibrary.Functions.GetDeviceCaps(hdcReference, 90);
				int idHeight;
				if ((idHeight = (*this.sLogFont).lfHeight) > 0)
				{
					void* hFontOld = VOWin32APILibrary.Functions.SelectObject(hdcReference, Handle());
					VO._WINTEXTMETRIC lWinTextMetric;
					VOWin32APILibrary.Functions.GetTextMetrics(hdcReference, &lWinTextMetric);
					VOWin32APILibrary.Functions.SelectObject(hdcReference, hFontOld);
					idHeight = (*this.sLogFont).lfHeight - lWinTextMetric.tmInternalLeading;
				}
				else
				{
					idHeight *= -1;
				}
				XSharp.__Float result = (XSharp.__Float)idHeight * (XSharp.__Float)72d / (XSharp.__Float)logY;
				// Only a screen DC borrowed here is released; a caller's DC is left alone.
				if ((System.IntPtr)hDC == System.IntPtr.Zero)
				{
					VOWin32APILibrary.Functions.ReleaseDC((void*)System.IntPtr.Zero, hdcReference);
				}
				return result;
			}
			
			/// <summary>
			/// Builds the handle lazily: stock or custom when none exists, and rebuilt when a
			/// setter has flagged a change.
			/// </summary>
			public virtual unsafe void* Handle()
			{
				if ((System.IntPtr)this.hFont == System.IntPtr.Zero)
				{
					if (this.StockID < 0)
					{
						this._CreateFont();
					}
					else
					{
						this._GetStockFont(this.StockID);
					}
				}
				else
				{
					if (this.lChanged)
					{
						this._CreateFont();
					}
				}
				return this.hFont;
			}
			/// <summary>
			/// Stores a negative character height; e.g. 12 points at 96 pixels per inch gives
			/// -round(12 * 96 / 72) = -16. The sign of nSize is dropped, and the absolute size is
			/// returned.
			/// </summary>
			public virtual unsafe XSharp.__Float SetPointSize(XSharp.__Float nSize, void* hDC)
			{
				nSize = (XSharp.__Float)XSharp.RT.Functions.Abs((XSharp.__Usual)nSize);
				int logY;
				if ((System.IntPtr)hDC == System.IntPtr.Zero)
				{
					hDC = VOWin32APILibrary.Functions.GetDC((void*)System.IntPtr.Zero);
					logY = VOWin32APILibrary.Functions.GetDeviceCaps(hDC, 90);
					VOWin32APILibrary.Functions.ReleaseDC((void*)System.IntPtr.Zero, hDC);
				}
				else
				{
					logY = VOWin32APILibrary.Functions.GetDeviceCaps(hDC, 90);
				}
				int idHeight = (int)(-XSharp.RT.Functions.Round((XSharp.__Usual)(nSize * (XSharp.__Float)logY / (XSharp.__Float)72d), 0));
				if ((*this.sLogFont).lfHeight != idHeight)
				{
					(*this.sLogFont).lfHeight = idHeight;
					this.lChanged = true;
				}
				return nSize;
			}
		}
}
