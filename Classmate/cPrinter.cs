using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using XSharp.Internal;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>
	/// A print job of a cPrintServer on the default printer: printed straight to the printer DC, or
	/// rendered page by page into enhanced metafiles for the print preview. The server draws on
	/// DeviceContext in its PrintPageHeader, PrintPageBody and PrintPageFooter.
	/// </summary>
	public unsafe partial class cPrinter
	{
		private const int IS_PREVIEW_START = 0, IS_PRINTING = 1, IS_PREVIEW_EVENT = 2, PE_PRINTINPROGRESS = 536870915;
		private const int HORZSIZE = 4, VERTSIZE = 6, LOGPIXELSX = 88, LOGPIXELSY = 90, PHYSICALWIDTH = 110, PHYSICALHEIGHT = 111;

		protected cPrintServer oServer;
		protected void* hPrinterDC;
		protected void* hDC;
		protected int nMode = IS_PREVIEW_EVENT;
		protected int nError;
		protected int nLastPage;
		protected bool lBusy;
		protected bool lQuit;

		public string PreviewCaption = "Print preview";
		public string PrintCaption = "Printing";
		public string PrintMessage1 = "Printing page";
		public string PrintMessage2 = "";
		public uint CacheUpdateInterval;
		public bool Support1ofN;

		/// <summary>(oPrintServer): the server that draws the pages.</summary>
		[ClipperCallingConvention(new string[] { "oPrintServer" })]
		public cPrinter(params __Usual[] args)
		{
			oServer = args.Length > 0 ? __Usual.ToObject(args[0]) as cPrintServer : null;
		}

		public virtual int Mode => nMode;
		public virtual int Error => nError;
		public virtual bool Busy => lBusy;
		public virtual bool Quit => lQuit;
		public virtual int LastPageNumber => nLastPage;
		public virtual void* DeviceContext => hDC;
		public virtual void* PrinterDeviceContext => hPrinterDC;

		/// <summary>A DC of the default printer (PrintDlg with PD_RETURNDEFAULT | PD_RETURNDC).</summary>
		public virtual void* CreatePrinterDC()
		{
			var sPD = new _WINPRINTDLG { lStructSize = (uint)sizeof(_WINPRINTDLG), Flags = 0x00000400 | 0x00000100 };
			if (!Win32.PrintDlg(&sPD))
			{
				return null;
			}
			Win32.GlobalFree(sPD.hDevMode);
			Win32.GlobalFree(sPD.hDevNames);
			return sPD.hDC;
		}

		private int Caps(int nIndex)
		{
			if (hPrinterDC == null)
			{
				hPrinterDC = CreatePrinterDC();
			}
			return hPrinterDC == null ? 0 : Win32.GetDeviceCaps(hPrinterDC, nIndex);
		}

		private int Tenths(int nPixels, int nPerInch) => nPerInch == 0 ? 0 : nPixels * 254 / nPerInch;

		public virtual int _PaperWidth10thMM => Tenths(Caps(PHYSICALWIDTH), Caps(LOGPIXELSX));
		public virtual int _PaperLength10thMM => Tenths(Caps(PHYSICALHEIGHT), Caps(LOGPIXELSY));
		public virtual int _PrintAreaWidth10thMM => Caps(HORZSIZE) * 10;
		public virtual int _PrintAreaLength10thMM => Caps(VERTSIZE) * 10;

		/// <summary>Draws page nPage on hTarget through the server; false when the server has no such page.</summary>
		private bool DrawPage(void* hTarget, int nPage)
		{
			hDC = hTarget;
			bool lPage = oServer.PrintSetPage(nPage) >= 0 | nPage == 1;
			if (lPage)
			{
				oServer.PrintPageHeader();
				lPage = oServer.PrintPageBody() >= 0 | nPage == 1;
				oServer.PrintPageFooter();
			}
			hDC = null;
			return lPage;
		}

		public virtual bool _PreviewStart()
		{
			if (oServer == null || lBusy)
			{
				nError = PE_PRINTINPROGRESS;
				return false;
			}
			nMode = IS_PREVIEW_START;
			lQuit = false;
			nLastPage = 0;
			Caps(LOGPIXELSX);
			oServer.PrintStart();
			nMode = IS_PREVIEW_EVENT;
			return true;
		}

		/// <summary>Renders the next page; LastPageNumber counts the pages rendered so far.</summary>
		public virtual bool CacheNextPage()
		{
			var sPage = new PrintMetaPage { nPageNo = nLastPage + 1 };
			if (!GetPrintMetaPage(&sPage))
			{
				return false;
			}
			Win32.DeleteEnhMetaFile(sPage.hMetaFile);
			nLastPage = sPage.nPageNo;
			return true;
		}

		/// <summary>Renders page nPageNo into a new enhanced metafile that the caller owns.</summary>
		public virtual bool GetPrintMetaPage(PrintMetaPage* sPage)
		{
			if (oServer == null || lQuit)
			{
				return false;
			}
			void* hMeta = Win32.CreateEnhMetaFile(hPrinterDC, null, null, null);
			bool lPage = DrawPage(hMeta, sPage->nPageNo);
			void* hFile = Win32.CloseEnhMetaFile(hMeta);
			if (!lPage)
			{
				Win32.DeleteEnhMetaFile(hFile);
				return false;
			}
			sPage->hMetaFile = hFile;
			sPage->nWidth = _PaperWidth10thMM;
			sPage->nLength = _PaperLength10thMM;
			sPage->nDevPixelsPerInchX = sPage->nLogPixelsPerInchX = Caps(LOGPIXELSX);
			sPage->nDevPixelsPerInchY = sPage->nLogPixelsPerInchY = Caps(LOGPIXELSY);
			nLastPage = Math.Max(nLastPage, sPage->nPageNo);
			return true;
		}

		public virtual bool _PreviewEnd(ushort nReason)
		{
			if (lBusy)
			{
				nError = PE_PRINTINPROGRESS;
				return false;
			}
			oServer?.PrintEnd();
			return true;
		}

		/// <summary>Prints every page the server has on the printer, until Terminate.</summary>
		public virtual bool _PrintStart()
		{
			if (oServer == null || lBusy || Caps(LOGPIXELSX) == 0)
			{
				return false;
			}
			lBusy = true;
			nMode = IS_PRINTING;
			IntPtr pName = XSharp.RT.Functions.StringAlloc(PrintCaption);
			var sDoc = new Win32.DOCINFO { cbSize = sizeof(Win32.DOCINFO), lpszDocName = (void*)pName };
			bool lOk = Win32.StartDoc(hPrinterDC, &sDoc) > 0;
			oServer.PrintStart();
			for (int nPage = 1; lOk && !lQuit; nPage++)
			{
				Win32.StartPage(hPrinterDC);
				bool lPage = DrawPage(hPrinterDC, nPage);
				Win32.EndPage(hPrinterDC);
				if (!lPage || oServer.PrintPageBody() < 0)
				{
					break;
				}
			}
			Win32.EndDoc(hPrinterDC);
			oServer.PrintEnd();
			XSharp.RT.Functions.MemFree(pName);
			lBusy = false;
			nMode = IS_PREVIEW_EVENT;
			return lOk;
		}

		public virtual bool Terminate()
		{
			lQuit = true;
			return true;
		}
	}
}
