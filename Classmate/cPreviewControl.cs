/*
 * Shows printed pages in a preview. It keeps a row of cPreviewPage windows separated by vertical
 * split bars, fetches each page's metafile from the printer and keeps the toolbar buttons in step
 * with the page numbers on show. A timer drives the flow. On the first tick in start mode it
 * starts the printer preview and loads from page 1. Later ticks in event mode run a deferred page
 * fetch, retry ending the print or cache the next page. Fetches asked for while the printer is
 * busy or another fetch runs are kept in nPendingFetch. The toolbar handlers switch between one
 * and two pages and move through pages by calling GetMetaPages.
 */
using XSharp;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace Classmate
{
	public partial class cPreviewControl : cCustomControl
	{
		private const uint IDC_PCTOOLBAR_FIRSTPAGE    = 10002;
		private const uint IDC_PCTOOLBAR_PREVPAGE     = 10003;
		private const uint IDC_PCTOOLBAR_LASTPAGE     = 10004;
		private const uint IDC_PCTOOLBAR_NEXTPAGE     = 10005;
		private const uint IDC_PCTOOLBAR_SINGLEPAGE   = 10007;
		private const uint IDC_PCTOOLBAR_DOUBLEPAGE   = 10008;
		private const uint IDC_PCTOOLBAR_SPLITBARLOCK = 10009;
		private const int IS_PREVIEW_START   = 0;
		private const int IS_PREVIEW_EVENT   = 2;
		private const int PE_PRINTINPROGRESS = 536870915;
		private const int SHOW_MODAL         = 1;
		private const int FIN_EXIT           = 1;

		/// <summary>
		/// Static, so it blocks nested fetches across all preview controls, not only this one.
		/// </summary>
		private static bool rentrant;

		protected cPrinter oPrinter;
		protected __Array aPages;
		protected __Array aSplitBars;
		protected cToolbar oPCToolbar;
		/// <summary>
		/// Page to fetch once the printer is free; 0 means none waits and -1 marks a print end to
		/// be retried.
		/// </summary>
		protected int nPendingFetch;

		public override void AlignControls()
		{
			base.AlignControls();
			// Page widths depend on the canvas, so they are worked out again after every
			// realignment.
			this.CalcPageSizes();
		}

		public virtual void CalcPageSizes()
		{
			cBoundingBox oArea;
			cBoundingBox oPrevArea;
			uint nCols, i;
			cPreviewPage oPage;
			cVerticalSplitBar oSplitBar;
			bool lSplit;
			int nPageWidth;

			oArea = this.CanvasArea;
			if (ALen(this.aPages) > 1)
			{
				// With no toolbar the split counts as locked, which gives equal widths.
				lSplit     = (this.oPCToolbar == null) || this.oPCToolbar.IsChecked(IDC_PCTOOLBAR_SPLITBARLOCK);
				oPrevArea  = (cBoundingBox)oArea.Clone();
				// Example: a 1000-pixel canvas with two pages gives 500 per page.
				nPageWidth = (int)(oArea.Width / ALen(this.aPages));

				nCols      = ALen(this.aPages) - 1;
				for (i = 1; i <= nCols; i++)
				{
					// aSplitBars needs at least one bar for each gap between pages, or this index
					// runs past its end.
					oSplitBar    = (cVerticalSplitBar)__Usual.ToObject(this.aSplitBars[(int)i - 1]);
					oPage        = (cPreviewPage)__Usual.ToObject(this.aPages[(int)i - 1]);
					var barPoint = oSplitBar.Origin;
					var barSize  = oSplitBar.Size;
					if (lSplit)
					{
						// Locked: the page ends half a bar before its equal share, e.g. 0 + 500 -
						// 4 = 496 with an 8-pixel bar.
						oPrevArea.Right = oPrevArea.Left + nPageWidth - (barSize.Width / 2);
					}
					else
					{
						// Unlocked: the page ends where the user placed the split bar.
						oPrevArea.Right = barPoint.X;
					}
					oPage.WindowArea = oPrevArea;

					oPage.Repaint();
					oPage.UpdateWindow();

					// The bar takes the next barSize.Width pixels and the next page starts after
					// it, e.g. bar 496 to 504.
					oPrevArea.Left       = oPrevArea.Right;
					oPrevArea.Right      = oPrevArea.Left + barSize.Width;
					oSplitBar.WindowArea = oPrevArea;
					oSplitBar.UpdateWindow();
					oPrevArea.Left       = oPrevArea.Right;
				}

				// It is used a different way to calculate the width of the last column because
				// sometimes the division is wrong (could stay out of the control's area)
				oPage            = (cPreviewPage)__Usual.ToObject(this.aPages[(int)i - 1]);
				// Here i is nCols + 1, so the last page was picked; with two pages on 1000 pixels
				// it spans 504 to 1000.
				oPrevArea.Right  = oArea.Right;
				oPage.WindowArea = oPrevArea;
				oPage.Repaint();
				oPage.UpdateWindow();
			}
			else if (ALen(this.aPages) == 1)
			{
				oPage            = (cPreviewPage)__Usual.ToObject(this.aPages[0]);
				oPage.WindowArea = oArea;
				oPage.Repaint();
				oPage.UpdateWindow();
			}
		}

		public virtual void EnableToolBarButtons()
		{
			cPreviewToolBar oPCToolbar;
			int nPage1, nPage2;

			// The cast requires any toolbar that is present to be a cPreviewToolBar.
			oPCToolbar = (cPreviewToolBar)this.oPCToolbar;
			if (oPCToolbar == null)
			{
				return;
			}

			// Reads the first and last page numbers on show; aPages must not be empty here.
			nPage1 = ((cPreviewPage)__Usual.ToObject(this.aPages[0])).PageNo;
			nPage2 = ((cPreviewPage)__Usual.ToObject(ATail(this.aPages))).PageNo;

			if (nPage1 <= 1)
			{
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_FIRSTPAGE, false);
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_PREVPAGE,  false);
			}
			else
			{
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_FIRSTPAGE, true);
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_PREVPAGE,  true);
			}

			// Example: pages 9 and 10 shown of 10 disables Next and Last.
			if (nPage2 >= this.oPrinter.LastPageNumber)
			{
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_LASTPAGE, false);
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_NEXTPAGE, false);
			}
			else
			{
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_LASTPAGE, true);
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_NEXTPAGE, true);
			}

			// One page ticks single-page mode and forces the split lock on and greyed out.
			if (ALen(this.aPages) < 2)
			{
				oPCToolbar.CheckItem(IDC_PCTOOLBAR_SINGLEPAGE, true);
				oPCToolbar.CheckItem(IDC_PCTOOLBAR_DOUBLEPAGE, false);
				oPCToolbar.CheckItem(IDC_PCTOOLBAR_SPLITBARLOCK, true);
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_SPLITBARLOCK, false);
			}
			else
			{
				oPCToolbar.CheckItem(IDC_PCTOOLBAR_SINGLEPAGE, false);
				oPCToolbar.CheckItem(IDC_PCTOOLBAR_DOUBLEPAGE, true);
				oPCToolbar.EnableItem(IDC_PCTOOLBAR_SPLITBARLOCK, true);
			}

			oPCToolbar.SetPageNo(nPage1, nPage2);
		}

		public virtual void GetMetaPages(int nStartAt)
		{
			int i;
			cPointer pOldCursor;
			cPreviewPage oPage;

			// Lower values are raised to page 1, e.g. going back from page 2 with two pages on
			// show asks for page 0.
			if (nStartAt < 1)
			{
				nStartAt = 1;
			}
			// is printer busy?
			if (rentrant || this.oPrinter.Busy)
			{
				// Only the latest request is kept. It is run after the current fetch or on a later
				// timer tick. A pending print end (-1) is kept in place.
				if (this.nPendingFetch != -1)
				{
					this.nPendingFetch = nStartAt;
				}
			}
			else
			{
				// Set before any window work, so a fetch started from inside this run is queued
				// and does not nest.
				rentrant           = true;
				// This run serves any queued page, so it is cleared; -1 stays for the timer.
				if (this.nPendingFetch != -1)
				{
					this.nPendingFetch = 0;
				}

				// disable pages while GDI is unavailable
				for (i = 1; i <= ALen(this.aPages); i++)
				{
					((cPreviewPage)__Usual.ToObject(this.aPages[i - 1])).Enabled = false;
				}

				pOldCursor   = this.Pointer;
				// A wait cursor is shown while pages load, and the old one is put back afterwards.
				this.Pointer = new cPointer(IDC_WAIT);

				// Page i shows nStartAt + i - 1, e.g. start 5 with two pages loads 5 and 6.
				for (i = 1; i <= ALen(this.aPages); i++)
				{
					((cPreviewPage)__Usual.ToObject(this.aPages[i - 1])).GetMetaPage(nStartAt + i - 1);
				}

				// is nStartAt at end of page?
				// create empty page when needed
				if (((nStartAt + ALen(this.aPages) - 1) > this.oPrinter.LastPageNumber) && (nStartAt > 1))
				{
					// Example: last page 10, two pages, start 10 gives 11 > 10, so pages 9 and 10
					// are fetched again. With start 1 this check is skipped.
					nStartAt = (int)(this.oPrinter.LastPageNumber - ALen(this.aPages) + 1);
					if (nStartAt < 1)
					{
						nStartAt = 1;
					}

					for (i = 1; i <= ALen(this.aPages); i++)
					{
						((cPreviewPage)__Usual.ToObject(this.aPages[i - 1])).GetMetaPage(nStartAt + i - 1);
					}
				}

				for (i = 1; i <= ALen(this.aPages); i++)
				{
					oPage = (cPreviewPage)__Usual.ToObject(this.aPages[i - 1]);
					oPage.CalcPageSize();
					oPage.Enabled = true;
					oPage.Repaint();
					oPage.UpdateWindow();
				}

				this.Pointer = pOldCursor;
				this.EnableToolBarButtons();

				rentrant = false;
				// A request queued during this run is handled at once through OnTimer, which acts
				// on it only in event mode.
				if ((this.nPendingFetch != 0) && (!this.oPrinter.Busy))
				{
					this.OnTimer(null);
				}
			}
		}

		public override int OnDestroy(cEvent oEvent)
		{
			// Stops the timer before the window goes, so no tick reaches a destroyed control.
			this.KillTimer();
			return base.OnDestroy(oEvent);
		}

		public override int OnMouseWheel(cMouseEvent oEvent)
		{
			base.OnMouseWheel(oEvent);

			return 0;
		}

		public override int OnShowWindow(cEvent oEvent)
		{
			base.OnShowWindow(oEvent);
			// A short first timer starts the preview once the control has been shown.
			this.SetTimer(100);
			return 0;
		}

		public override int OnSplitBarChange(cSplitBarChangeEvent oEvent)
		{
			// The layout is redone only when the user finishes dragging a bar, not at every move.
			if (!oEvent.IsChanging)
			{
				this.CalcPageSizes();
			}
			return base.OnSplitBarChange(oEvent);
		}

		public override int OnTimer(cEvent oEvent)
		{
			// this is the message handler for the timer event 
			// used at initialization and for watching up the cache thread

			if (this.oParent == null)
			{
				// Ticks that arrive with no parent do nothing.
				return 0;
			}

			if (this.oPrinter.Mode == IS_PREVIEW_START)
			{
				// The start timer is stopped so the preview starts only once; a new interval is
				// set further down.
				this.KillTimer();
				this.Enabled = false;
				cPointer oldPointer = this.oParent.Pointer;
				this.oParent.Pointer = new cPointer(IDC_WAIT);
				this.oParent.Pointer.SetCursor();

				if (this.oPrinter.Support1ofN)
				{
					cPreviewToolBar oPCToolbar = (cPreviewToolBar)this.ToolBar;
					if (oPCToolbar != null)
					{
						oPCToolbar.SetPageNo(-1, -1); // "..."
					}
				}

				// On failure the printer is terminated and the method returns before the control
				// is enabled again or the cursor put back.
				if (!this.oPrinter._PreviewStart())
				{
					this.oPrinter.Terminate();
					return 0;
				}

				this.Enabled         = true;
				this.oParent.Pointer = oldPointer;
				this.GetMetaPages(1);

				// is caching of pages enabled?
				if (this.oPrinter.CacheUpdateInterval > 0)
				{
					// The cache interval sets the tick rate; without caching the ticks fall back
					// to 1000.
					this.SetTimer((int)this.oPrinter.CacheUpdateInterval);
				}
				else
				{
					this.SetTimer(1000);
				}

				// Quit is checked only after the first pages are loaded.
				if (this.oPrinter.Quit)
				{
					this.oPrinter.Terminate();
					return 0;
				}
			}
			else if (this.oPrinter.Mode == IS_PREVIEW_EVENT)
			{
				// Order on each tick: a queued page first, then a pending print end, then caching
				// the next page.
				if (this.nPendingFetch > 0)
				{
					this.GetMetaPages(this.nPendingFetch);
				}
				else if (this.nPendingFetch == -1)
				{
					this.nPendingFetch = 0;
					// If ending still fails because a print is running, -1 is set again so the
					// next tick retries.
					if (!this.oPrinter._PreviewEnd((ushort)1) && (this.oPrinter.Error == PE_PRINTINPROGRESS))
					{
						this.nPendingFetch = -1;
					}
				}
				else if (this.oPrinter.CacheUpdateInterval > 0)
				{
					this.oPrinter.CacheNextPage();
				}
			}

			return 0;
		}

		public virtual void OnToolbarDoublePage()
		{
			uint i, num;
			cPreviewPage oPage;
			cVerticalSplitBar oSplitBar;

			num = ALen(this.aPages);
			// Pages after the first are closed before one new page and one split bar are added, so
			// the view always ends with exactly two pages and one bar.
			for (i = 2; i <= num; i++)
			{
				oPage = (cPreviewPage)__Usual.ToObject(this.aPages[(int)i - 1]);
				oPage.Hide();
				oPage.EndWindow();
			}

			ASize(this.aPages, 1);

			num = ALen(this.aSplitBars);
			for (i = 1; i <= num; i++)
			{
				oSplitBar = (cVerticalSplitBar)__Usual.ToObject(this.aSplitBars[(int)i - 1]);
				oSplitBar.Hide();
				oSplitBar.EndWindow();
			}

			ASize(this.aSplitBars, 0);
			oPage = new cPreviewPage(this, this.oPrinter);
			AAdd(this.aPages, oPage);

			oSplitBar = new cVerticalSplitBar(this, 100);
			// The new bar can be dragged only when a toolbar exists and its lock is off.
			oSplitBar.Enabled = (this.oPCToolbar == null) ? false : !this.oPCToolbar.IsChecked(IDC_PCTOOLBAR_SPLITBARLOCK);
			AAdd(this.aSplitBars, oSplitBar);

			oPage = (cPreviewPage)__Usual.ToObject(this.aPages[0]);
			// Reloads from the first page's number, so the new second page shows the page after
			// it.
			this.GetMetaPages(oPage.PageNo);
			this.CalcPageSizes();
			this.EnableToolBarButtons();
		}

		public virtual void OnToolbarFirstPage()
		{
			this.GetMetaPages(1);
		}

		public virtual void OnToolbarGotoPage()
		{
			cPrintGoPageDialog oDlg = new cPrintGoPageDialog(this, this.oPrinter);
			oDlg.Show(SHOW_MODAL);
			if (oDlg.Result == FIN_EXIT)
			{
				this.GetMetaPages(oDlg.PageNo);
			}
			return;
		}

		public virtual void OnToolbarLastPage()
		{
			this.GetMetaPages(this.oPrinter.LastPageNumber);
		}

		public virtual void OnToolbarNextPage()
		{
			// Goes on after the last page on show, e.g. 5 and 6 on show lead to 7 and 8.
			cPreviewPage oPCPage = (cPreviewPage)__Usual.ToObject(ATail(this.aPages));
			this.GetMetaPages(oPCPage.PageNo + 1);
		}

		public virtual void OnToolbarPrevPage()
		{
			int nPages = (int)ALen(this.aPages);
			// Example: pages 7 and 8 on show go back to 5 and 6.
			int nNewPage = ((cPreviewPage)__Usual.ToObject(this.aPages[0])).PageNo - nPages;
			this.GetMetaPages(nNewPage);
		}

		public virtual void OnToolbarPrint()
		{
			// If the print cannot end yet because one is running, -1 queues a retry for the timer.
			if (!this.oPrinter._PreviewEnd((ushort)1) && (this.oPrinter.Error == PE_PRINTINPROGRESS))
			{
				this.nPendingFetch = -1;
			}
		}

		public virtual void OnToolbarSinglePage()
		{
			uint i, num;
			cPreviewPage oPage;
			cVerticalSplitBar oSplitBar;


			num = ALen(this.aPages);
			for (i = 2; i <= num; i++)
			{
				oPage = (cPreviewPage)__Usual.ToObject(this.aPages[(int)i - 1]);
				oPage.Hide();
				oPage.EndWindow();
			}

			// Only the first page is kept; its number and metafile stay, so nothing is fetched
			// again.
			ASize(this.aPages, 1);

			num = ALen(this.aSplitBars);
			for (i = 1; i <= num; i++)
			{
				oSplitBar = (cVerticalSplitBar)__Usual.ToObject(this.aSplitBars[(int)i - 1]);
				oSplitBar.Hide();
				oSplitBar.EndWindow();
			}

			ASize(this.aSplitBars, 0);

			this.CalcPageSizes();
			this.EnableToolBarButtons();
		}

		public virtual void OnToolbarSplitbarLock()
		{
			uint i, num;
			bool lSplit;

			num = ALen(this.aSplitBars);
			// Locked means the bars cannot be dragged and CalcPageSizes splits the width equally.
			lSplit = (this.oPCToolbar == null) || this.oPCToolbar.IsChecked(IDC_PCTOOLBAR_SPLITBARLOCK);
			for (i = 1; i <= num; i++)
			{
				cVerticalSplitBar oSB = (cVerticalSplitBar)__Usual.ToObject(this.aSplitBars[(int)i - 1]);
				oSB.Enabled = !lSplit;
			}


			this.CalcPageSizes();
		}

		public virtual bool Terminate()
		{
			return this.oPrinter.Terminate();
		}
	}
}
