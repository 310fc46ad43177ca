/*
 * Wraps two printer dialogs, a print-preview host in both dialog and MDI-child form, and the
 * Windows common dialogs for folder browsing, color, find, font, open file, page setup, print and
 * print setup. Each common dialog keeps its native struct behind a pointer, and its property
 * setters write straight into that struct. The color, open-file, page-setup, print and print-setup
 * Show methods share one path: set the hook flag and hook pointer, put sSelf into lCustData, clear
 * nError, and pin this object with a GCHandle stored in sSelf->pSelf. They then call the API,
 * record CommDlgExtendedError on failure, remove the window property and free the handle. Find and
 * folder dialogs vary that path. Each subclass Destroy frees its own struct first and then calls
 * cCommonDialog.Destroy, which frees sSelf.
 */
using System;
using System.Runtime.InteropServices;
using XSharp;
using RT = XSharp.RT.Functions;
using Win32 = VOWin32APILibrary.Functions;
using GuiFunctions = Classmate_Gui.Functions;

namespace Classmate
{
	// PrintGoPageDialog: Print Go Page Dialog Class
	public partial class cPrintGoPageDialog : cDialog
	{
		protected cTextControl oDCFixedText;
		protected cMaskedEdit oDCPageNoEdit;
		protected cPushButton oCCOkBtn;
		protected cPushButton oCCCancelBtn;

		/// <summary>
		/// Holds the accepted page number, clamped to 1..64000; it is left unchanged when the edit
		/// is empty.
		/// </summary>
		public int PageNo;

		public virtual __Usual CancelBtn()
		{
			EndDialog(0);

			return __Usual._NIL;
		}

		public virtual __Usual OkBtn()
		{
			if (!RT.Empty(oDCPageNoEdit.TextValue))
			{
				// Text that Val reads as zero or less becomes 1, and larger values are capped; for
				// example "0" gives 1 and "70000" gives 64000.
				PageNo = (int)RT.Val(oDCPageNoEdit.TextValue);
				if (PageNo < 1)
				{
					PageNo = 1;
				}
				else if (PageNo > 64000)
				{
					PageNo = 64000;
				}
				EndDialog(1);
			}
			else
			{
				// An empty edit ends the dialog with 0, the same result as CancelBtn.
				EndDialog(0);
			}

			return __Usual._NIL;
		}

		public override cWindow PostInit(cWindow oParent, __Usual uExtra)
		{
			this.Caption = GuiFunctions.LanguageString(1038u);
			this.oDCFixedText.Caption = GuiFunctions.LanguageString(1039u);
			this.oCCOkBtn.Caption = GuiFunctions.LanguageString(1037u);
			this.oCCCancelBtn.Caption = GuiFunctions.LanguageString(1000u);

			return this;
		}
	}

	// PrintMsgDialog: Print Message Dialog Class
	public partial class cPrintMsgDialog : cDialog
	{
		protected cAnimationControl oDCPrinterAnimation;
		protected cTextControl oDCMessage1;
		protected cTextControl oDCPageNo;
		protected cTextControl oDCMessage2;
		protected cPushButton oCCCancelBtn;

		/// <summary>
		/// Taken from uExtra in PostInit; every handler below dereferences it, so the dialog has to
		/// be created with a cPrinter as its extra argument.
		/// </summary>
		protected cPrinter oPrinter;

		/// <summary>
		/// Cancelling does not end the dialog here; it asks the printer to stop.
		/// </summary>
		public virtual void CancelBtn()
		{
			oPrinter.Terminate();
		}

		public override int OnSysCommand(cEvent oEvent)
		{
			// The low four bits of a WM_SYSCOMMAND wParam are masked off before the compare.
			if ((oEvent.wParam & 0xFFF0u) == 0xF060u)	// SC_CLOSE
			{
				oPrinter.Terminate();

				// The close request goes to the printer instead of the base handler.
				return 1;
			}

			return base.OnSysCommand(oEvent);
		}

		public override int OnTimer(cEvent oEvent)
		{
			// Killing the timer first makes the print job start only once, on the first tick after
			// Show.
			KillTimer();							// we only need this one time
			// When _PrintStart reports failure, the printer is terminated just as on Cancel.
			if (!oPrinter._PrintStart())
			{
				oPrinter.Terminate();
			}

			return 0;
		}

		public override cWindow PostInit(cWindow oParent, __Usual uExtra)
		{
			oPrinter = (cPrinter)__Usual.ToObject(uExtra);

			this.Caption = oPrinter.PrintCaption;
			this.oDCMessage1.Caption = oPrinter.PrintMessage1;
			this.oDCMessage2.Caption = oPrinter.PrintMessage2;
			this.oCCCancelBtn.Caption = GuiFunctions.LanguageString(1000u);

			return this;
		}

		public virtual void SetPageNo(params __Usual[] args)
		{
			__Usual nPage = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

			oDCPageNo.Caption = Classmate_Function.Functions.Int2Str((int)nPage);
			// UpdateWindow paints the new page number at once instead of waiting for a later
			// WM_PAINT.
			oDCPageNo.UpdateWindow();
		}

		public override bool Show(int nShowState)
		{
			// Printing is deferred to OnTimer so that the dialog is visible before the job starts.
			SetTimer(100);

			return base.Show(nShowState);
		}
	}

	// PrintPreviewDialog: Print Preview Dialog Class
	public partial class cPrintPreviewDialog : cDialog
	{
		/// <summary>
		/// Must be set before the dialog initializes, because OnInitDialog reads PreviewCaption
		/// from it and hands it to the preview control.
		/// </summary>
		protected cPrinter oPrinter;
		protected cPreviewControl oPreviewControl;

		public override int OnClose(cEvent oEvent)
		{
			// When the preview control refuses to terminate, 2 is returned without calling the
			// base handler, and both references are kept.
			if (oPreviewControl != null && !oPreviewControl.Terminate())
			{
				return 2;
			}
			oPrinter = null;
			oPreviewControl = null;

			return base.OnClose(oEvent);
		}

		public override int OnInitDialog(cEvent oEvent)
		{
			this.SetIcon(0, new cPreviewIcon());
			this.SetIcon(1, new cPreviewIcon());
			this.Caption = oPrinter.PreviewCaption;
			// The preview control is created on this dialog with id 1000 and shares the dialog's
			// printer.
			this.oPreviewControl = new cPreviewControl(this, 1000, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oPrinter);
			this.oPreviewControl.AlignMode = 6;

			return base.OnInitDialog(oEvent);
		}
	}

	// PrintPreviewMDIChild: Print Preview MDI Child Class
	public partial class cPrintPreviewMDIChild : cMDIChild
	{
		protected cPrinter oPrinter;
		protected cPreviewControl oPreviewControl;

		/// <summary>
		/// Same close rule as cPrintPreviewDialog.OnClose, applied to an MDI child.
		/// </summary>
		public override int OnClose(cEvent oEvent)
		{
			if (oPreviewControl != null && !oPreviewControl.Terminate())
			{
				return 2;
			}
			oPrinter = null;
			oPreviewControl = null;
			return base.OnClose(oEvent);
		}

		/// <summary>
		/// Does the same work as cPrintPreviewDialog.OnInitDialog, but at window creation.
		/// </summary>
		public override int OnCreate(cEvent oEvent)
		{
			this.SetIcon(0, new cPreviewIcon());
			this.SetIcon(1, new cPreviewIcon());
			this.Caption = oPrinter.PreviewCaption;
			this.oPreviewControl = new cPreviewControl(this, 1000, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oPrinter);
			this.oPreviewControl.AlignMode = 6;
			return base.OnCreate(oEvent);
		}
	}

	// BrowseFolderDialog: Browse Folder Dialog Class
	public unsafe partial class cBrowseFolderDialog : cCommonDialog
	{
		/// <summary>
		/// Owned by this object; Destroy frees the title string and then the struct.
		/// </summary>
		protected _winBROWSEINFO* sBI; // Struct pointer
		protected string cDirectory; // Initial Directory

		public virtual string Directory
		{
			get
			{
				return cDirectory;
			}
			// While the browse window exists, the new directory is also selected live; otherwise
			// it is applied when BFFM_INITIALIZED arrives.
			set
			{
				string cDir = value;
				cDirectory = cDir;
				if (hWnd != IntPtr.Zero)
				{
					this._SetSelectedDirectory(cDir);
				}
			}
		}

		public virtual uint Flags
		{
			get
			{
				// Returns 0 once Destroy has released the struct.
				if (sBI == null)
				{
					return 0u;
				}
				return sBI->ulFlags;
			}
			set
			{
				uint dwFlags = value;
				sBI->ulFlags = dwFlags;
			}
		}

		public virtual string Instructions
		{
			set
			{
				// The previous title string is freed before the new one is allocated, so repeated
				// sets do not build up allocations.
				string cInstr = value;
				if (sBI != null)
				{
					if (sBI->lpszTitle != null)
					{
						RT.MemFree((IntPtr)sBI->lpszTitle);
					}
					sBI->lpszTitle = (void*)RT.StringAlloc(cInstr);
				}
			}
		}

		/// <summary>
		/// Returns "" for a null PIDL, when the buffer cannot be allocated, or when
		/// SHGetPathFromIDList fails, as it does for items outside the file system.
		/// </summary>
		public virtual string _GetPathFromIDList(void* pIDL)
		{
			string cPath = "";
			void* pszPath;

			if (pIDL == null)
			{
				return cPath;
			}

			pszPath = (void*)RT.MemAlloc(261u);	// MAX_PATH + 1
			if (pszPath != null)
			{
				// The buffer is zeroed so that it still reads as an empty string if the shell
				// writes nothing.
				RT.MemClear((IntPtr)pszPath, 261u);
				if (GuiFunctions.SHGetPathFromIDList(pIDL, new __Psz((IntPtr)pszPath)))
				{
					cPath = RT.Psz2String(new __Psz((IntPtr)pszPath));
				}

				RT.MemFree((IntPtr)pszPath);
			}

			return cPath;
		}

		public virtual bool _SetSelectedDirectory(string cDir)
		{
			void* pNewDir = (void*)RT.StringAlloc(cDir);

			if (pNewDir != null)
			{
				// wParam 1 tells the browse dialog that lParam is a path string rather than a
				// PIDL; the string can be freed right away because SendMessage returns only after
				// the message is handled.
				SendMessage(1126u, 1, pNewDir);	// BFFM_SETSELECTIONA
				RT.MemFree((IntPtr)pNewDir);
				return true;
			}

			return false;
		}

		public virtual bool _SetStatusText(string cText)
		{
			void* pszText = (void*)RT.StringAlloc(cText);

			if (pszText != null)
			{
				// The browse dialog shows the status text only when its flags request a status
				// line.
				SendMessage(1124u, 0, pszText);	// BFFM_SETSTATUSTEXTA
				RT.MemFree((IntPtr)pszText);
				return true;
			}

			return false;
		}

		public override bool Destroy()
		{
			if (sBI != null)
			{
				if (sBI->lpszTitle != null)
				{
					RT.MemFree((IntPtr)sBI->lpszTitle);
				}
				RT.MemFree((IntPtr)sBI);
			}
			sBI = null;

			return base.Destroy();
		}

		/// <summary>
		/// Handles browse-callback messages, not window messages, and returns 0 for every one.
		/// </summary>
		public override int Dispatch(cEvent oEvent)
		{
			if (oEvent.uMsg == 1u)			// BFFM_INITIALIZED
			{
				this._SetSelectedDirectory(cDirectory);
			}
			else if (oEvent.uMsg == 2u)		// BFFM_SELCHANGED
			{
				// For BFFM_SELCHANGED, lParam is the PIDL of the new selection, so the status line
				// shows its file-system path or "" for virtual items.
				this._SetStatusText(this._GetPathFromIDList((void*)oEvent.lParam));
			}

			return 0;
		}

		public override bool Show(int nShowState)
		{
			bool lReturn = false;
			void* pMalloc;
			void* pIDL;
			xIMalloc oMalloc;
			IntPtr pfnDlgProc;
			Delegate oDlgProc;

			// Unlike the other dialogs, the callback is a delegate created here; it is held in
			// oDlgProc until GC.KeepAlive below, so it stays reachable while native code may call
			// it.
			oDlgProc = new _CommonBrowseFolderDlgProcDelegate(GuiFunctions._CommonBrowseFolderDlgProc);
			pfnDlgProc = Marshal.GetFunctionPointerForDelegate(oDlgProc);

			sBI->lpfn = (void*)pfnDlgProc;
			// The browse dialog passes lParam back to the callback, which lets it reach sSelf and
			// the pinned object.
			sBI->lParam = (int)sSelf;
			nError = 0u;

			gch = GCHandle.Alloc(this); // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			// The shell allocator from SHGetMalloc is needed because the PIDL that
			// SHBrowseForFolder returns must be freed through it.
			if (GuiFunctions.OLESuccess(GuiFunctions.SHGetMalloc((void*)&pMalloc)))
			{
				oMalloc = (xIMalloc)Marshal.GetTypedObjectForIUnknown((IntPtr)pMalloc, typeof(xIMalloc));
				pIDL = GuiFunctions.SHBrowseForFolder(sBI);
				if (pIDL != null)
				{
					// Directory now reports the chosen path; on cancel, pIDL is null and
					// cDirectory keeps its earlier value.
					cDirectory = this._GetPathFromIDList(pIDL);
					lReturn = true;
					oMalloc.Free(pIDL);
				}
				Marshal.ReleaseComObject(oMalloc);
			}

			gch.Free();
			GC.KeepAlive(oDlgProc);
			// Show releases sBI and sSelf before it returns, so the struct-backed properties read
			// as empty afterwards.
			this.Destroy();

			return lReturn;
		}
	}

	// ColorDialog: Color Dialog Class
	public unsafe partial class cColorDialog : cCommonDialog
	{
		protected VO._winCHOOSECOLOR* sCC; // Struct pointer
		protected _winCUSTOMCOLORS* sCustColors; // Custom color data

		public virtual cColor Color
		{
			get
			{
				return new cColor(sCC->rgbResult);
			}
			set
			{
				cColor oClr = value;
				sCC->rgbResult = oClr.ColorRef;
				// CC_RGBINIT makes the dialog open on rgbResult instead of black.
				sCC->Flags |= 1u;	// CC_RGBINIT
			}
		}

		public virtual uint Flags
		{
			get
			{
				return sCC->Flags;
			}
			set
			{
				sCC->Flags = value;
			}
		}

		public override bool Destroy()
		{
			if (sCC != null)
			{
				RT.MemFree((IntPtr)sCC);
			}
			if (sCustColors != null)
			{
				RT.MemFree((IntPtr)sCustColors);
			}
			sCC = null;
			sCustColors = null;

			return base.Destroy();
		}

		public override bool Show(int nShowState)
		{
			bool l;

			// The custom-color buffer is attached only at Show time, so the dialog reads and
			// updates sCustColors in place.
			sCC->lpCustColors = (void*)sCustColors;
			sCC->Flags |= 16u;	// CC_ENABLEHOOK
			sCC->lCustData = (int)sSelf;
			sCC->lpfnHook = (void*)Marshal.GetFunctionPointerForDelegate((Delegate)GuiFunctions.delCommonColorDlg);
			nError = 0u;

			gch = GCHandle.Alloc(this);   // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			l = Win32.ChooseColor(sCC);
			if (!l)
			{
				nError = Win32.CommDlgExtendedError();
			}

			// Removes the window property named by nWindowObjectProp from hWnd before the GC
			// handle is freed.
			Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFunctions.nWindowObjectProp));
			gch.Free();

			return l;
		}
	}

	// cCommonDialog: Common Dialog Class
	public unsafe partial class cCommonDialog : cBaseDialog
	{
		/// <summary>
		/// Zero after a successful Show; otherwise the CommDlgExtendedError code, which is also 0
		/// when the user cancels.
		/// </summary>
		protected uint nError;

		public virtual uint Error
		{
			get
			{
				return nError;
			}
		}

		/// <summary>
		/// The finalizer routes to the virtual Destroy, so subclass structs are freed as well; each
		/// Destroy nulls its pointers, which makes repeat calls harmless.
		/// </summary>
		~cCommonDialog()
		{
			this.Destroy();
		}

		public override bool Destroy()
		{
			if (sSelf != null)
			{
				RT.MemFree((IntPtr)sSelf);
			}
			hWnd = IntPtr.Zero;
			sSelf = null;

			return true;
		}

		public override int OnClose(cEvent oEvent)
		{
			return this._Default(oEvent);
		}

		public override int OnDestroy(cEvent oEvent)
		{
			return this._Default(oEvent);
		}

		public override int OnEraseBackground(cEvent oEvent)
		{
			return this._Default(oEvent);
		}

		public override int OnInitDialog(cEvent oEvent)
		{
			GuiFunctions.CenterWindow(oEvent.hWnd, null);
			// Returning 1 after centering lets the dialog set the default focus itself.
			return 1;
		}

		public override int OnPaint(cEvent oEvent)
		{
			return this._Default(oEvent);
		}

		/// <summary>
		/// Returning 0 from a hook hands the message to the common dialog's own procedure; the
		/// overrides above rely on this.
		/// </summary>
		public override int _Default(cEvent oEvent)
		{
			return 0;
		}
	}

	// FindDialog: Find Dialog Class
	public unsafe partial class cFindDialog : cCommonDialog
	{
		protected VO._winFINDREPLACE* sFR; // Struct Pointer
		protected uint nMsgID; // MessageID

		public virtual string FindText
		{
			get
			{
				return RT.Psz2String(sFR->lpstrFindWhat);
			}
			set
			{
				string uText = value;
				// Copies at most wFindWhatLen characters of the text plus a terminator; "abc" in
				// an 80-character buffer copies 4.
				RT.MemCopyString((IntPtr)sFR->lpstrFindWhat, uText + "\0", (uint)RT.Min((__Usual)sFR->wFindWhatLen, (__Usual)(uint)((uText == null ? 0 : uText.Length) + 1)));
			}
		}

		public virtual uint Flags
		{
			get
			{
				return sFR->Flags;
			}
			set
			{
				sFR->Flags = value;
			}
		}

		public virtual uint MessageID
		{
			get
			{
				return nMsgID;
			}
		}

		/// <summary>
		/// FindText creates a modeless dialog, so Show returns at once and the GC handle and window
		/// property are released here when the dialog ends.
		/// </summary>
		public override bool EndDialog(int nResult)
		{
			gch.Free();
			Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFunctions.nWindowObjectProp));
			this.nResult = nResult;

			return true;
		}

		public override bool Show(int nShowState)
		{
			sFR->Flags |= 256u;	// FR_ENABLEHOOK
			sFR->lCustData = (int)sSelf;
			sFR->lpfnHook = (void*)Marshal.GetFunctionPointerForDelegate((Delegate)GuiFunctions.delCommonFindTextDlg);
			nError = 0u;

			gch = GCHandle.Alloc(this);   // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			// A nonzero return is the modeless dialog's window; it stays open after Show returns.
			hWnd = (IntPtr)Win32.FindText(sFR);
			if (hWnd == IntPtr.Zero)
			{
				nError = Win32.CommDlgExtendedError();
				return false;
			}

			return true;
		}
	}

	// FontDialog: Font Dialog Class
	public unsafe partial class cFontDialog : cCommonDialog
	{
		protected VO._winCHOOSEFONT* sCF; // Struct pointer
		protected cFont oFont;

		public virtual cColor Color
		{
			get
			{
				return new cColor(sCF->rgbColors);
			}
			set
			{
				cColor oClr = value;
				sCF->rgbColors = oClr.ColorRef;
				// CF_EFFECTS is needed for the dialog to show the color and effects controls that
				// rgbColors feeds.
				this.Flags = this.Flags | 256u;	// CF_EFFECTS
			}
		}

		public override bool Destroy()
		{
			if (sCF != null)
			{
				RT.MemFree((IntPtr)sCF);
			}
			sCF = null;

			return base.Destroy();
		}

		public virtual uint Flags
		{
			get
			{
				return sCF->Flags;
			}
			set
			{
				sCF->Flags = value;
			}
		}

		public virtual cFont Font
		{
			get
			{
				return oFont;
			}
			set
			{
				oFont = value;
			}
		}

		public virtual __Float PointSize
		{
			get
			{
				// iPointSize is stored in tenths of a point; 125 reads as 12.5.
				return (__Float)sCF->iPointSize / (__Float)10d;
			}
			set
			{
				__Float nNewSize = value;
				// Rounds to whole tenths, so 10.46 becomes 105.
				sCF->iPointSize = (int)RT.Round((__Usual)(nNewSize * (__Float)10d), 0);
			}
		}

		public virtual void* PrinterDC
		{
			set
			{
				// The dialog uses this device context when it lists fonts for a printer.
				sCF->hDC = value;
			}
		}

		public virtual cRange SizeRange
		{
			set
			{
				cRange pRange = value;
				sCF->nSizeMin = pRange.Min;
				sCF->nSizeMax = pRange.Max;
				// CF_LIMITSIZE makes the dialog enforce nSizeMin and nSizeMax.
				this.Flags = this.Flags | 8192u;	// CF_LIMITSIZE
			}
		}
	}

	// OpenFileDialog: Open File Dialog Class
	public unsafe partial class cOpenFileDialog : cCommonDialog
	{
		protected VO._WINOPENFILENAME* sOFN; // Struct pointer
		protected __Usual bValid;

		/// <summary>The filter list {{description, pattern}, ...}, as lpstrFilter's NUL-separated pairs.</summary>
		public virtual __Array Filters
		{
			// {{"Text","*.txt"},{"All","*.*"}} becomes "Text\0*.txt\0All\0*.*\0\0"; the extra NUL
			// marks the end of the list.
			set
			{
				string c = "";
				foreach (__Usual u in value)
				{
					__Array aPair = u;
					c += (string)aPair[0] + "\0" + (string)aPair[1] + "\0";
				}
				RT.MemFree((IntPtr)sOFN->lpstrFilter);
				sOFN->lpstrFilter = (void*)RT.StringAlloc(c + "\0");
			}
		}

		public virtual __Usual CBValid
		{
			set
			{
				bValid = value;
			}
		}

		public virtual string File
		{
			get
			{
				__Array aFiles = this.Files;
				if (RT.ALen(aFiles) > 0u)
				{
					return (string)aFiles[0];
				}
				return "";
			}
			set
			{
				string pFile = value;
				// Two trailing NULs are written because multi-select buffers end on a double
				// terminator.
				RT.MemCopyString((IntPtr)sOFN->lpstrFile, pFile + "\0\0", (uint)((pFile == null ? 0 : pFile.Length) + 2));
			}
		}

		public virtual int FileExtensionOffset
		{
			get
			{
				return sOFN->nFileExtension;
			}
		}

		public virtual int FileNameOffset
		{
			get
			{
				return sOFN->nFileOffset;
			}
		}

		/// <summary>
		/// Without OFN_ALLOWMULTISELECT the buffer holds one full path. With multi-select it holds
		/// the directory followed by names, separated by NUL (Explorer style) or by space (old
		/// style).
		/// </summary>
		public virtual __Array Files
		{
			get
			{
				byte bSepChar;
				byte* pszCur;
				string cPath = "";
				uint dwLen;
				__Array aRet = __Array.__ArrayNew(new int[] { 0 });

				if ((this.Flags & 512u) == 512u)	// OFN_ALLOWMULTISELECT
				{
					if ((this.Flags & 524288u) == 524288u)	// OFN_EXPLORER
					{
						bSepChar = 0;
					}
					else
					{
						bSepChar = 32;
					}

					pszCur = (byte*)sOFN->lpstrFile;

					// nFileOffset points just past the directory. For "C:\dir\0a.txt\0b.txt\0\0"
					// it is 7, so the prefix is "C:\dir\", and a single selection "C:\dir\a.txt"
					// gives the same prefix.
					cPath = RT.Mem2String((IntPtr)pszCur, (uint)(ushort)(sOFN->nFileOffset - 1)) + "\\";

					pszCur += sOFN->nFileOffset;
					while (true)
					{
						dwLen = 1u;
						// dwLen ends one past the name's last character; for "a.txt" it is 6, so 5
						// characters are taken.
						while (pszCur[dwLen - 1u] != bSepChar && pszCur[dwLen - 1u] != 0)
						{
							dwLen++;
						}

						RT.AAdd(aRet, cPath + RT.Mem2String((IntPtr)pszCur, dwLen - 1u));

						// The byte after the separator is NUL only at the list's end; in the
						// example, "b.txt" is the last name added.
						if (pszCur[dwLen] == 0)
						{
							break;		/* Last file in the list. */
						}
						pszCur += dwLen;
					}
				}
				else
				{
					RT.AAdd(aRet, RT.Psz2String(sOFN->lpstrFile));
				}

				return aRet;
			}
		}

		public virtual uint FilterIndex
		{
			set
			{
				sOFN->nFilterIndex = value;
			}
		}

		public virtual uint Flags
		{
			get
			{
				return sOFN->Flags;
			}
			set
			{
				sOFN->Flags = value;
			}
		}

		public override int OnInitDialog(cEvent oEvent)
		{
			// Centering is left to CDN_INITDONE, so the base OnInitDialog centering is skipped.
			return 0;	// continue normal processing
		}

		public override int OnNotify(cControlNotifyEvent oEvent)
		{
			VO._winOFNOTIFY* p;
			string c = "";

			p = (VO._winOFNOTIFY*)oEvent.lParam;

			if (p->hdr._code == 4294966695u)		// CDN_INITDONE
			{
				// The hook receives the Explorer child dialog, so its parent is the visible window
				// that gets centered.
				GuiFunctions.CenterWindow(Win32.GetParent(oEvent.hWnd), null);
				return 0;
			}
			if (p->hdr._code == 4294966690u && !RT.IsNil(bValid))	// CDN_FILEOK
			{
				c = RT.Psz2String(p->lpOFN->lpstrFile);
				// The CBValid code block gets the chosen path; a false result sets a nonzero
				// message result and returns 1, which rejects the name and keeps the dialog open.
				if (!(bool)RT.Eval(bValid, new __Usual[] { c }))
				{
					Win32.SetWindowLong((void*)hWnd, 0, 1);	// DWLP_MSGRESULT
					return 1;
				}
			}

			return base.OnNotify(oEvent);
		}

		public override bool Show(int nShowState)
		{
			bool l;

			sOFN->Flags |= 32u;	// OFN_ENABLEHOOK
			sOFN->lCustData = (int)sSelf;
			sOFN->lpfnHook = (void*)Marshal.GetFunctionPointerForDelegate((Delegate)GuiFunctions.delCommonFileDlg);
			nError = 0u;

			gch = GCHandle.Alloc(this);   // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			l = Win32.GetOpenFileName(sOFN);
			if (!l)
			{
				nError = Win32.CommDlgExtendedError();
			}

			Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFunctions.nWindowObjectProp));
			gch.Free();

			return l;
		}
	}

	// PageSetupDialog: Page Setup Dialog Class
	public unsafe partial class cPageSetupDialog : cCommonDialog
	{
		protected VO._winPAGESETUPDLG* sPS; // Struct pointer

		/// <summary>
		/// hDevMode and hDevNames are global handles, and this object frees them, so a handle
		/// assigned through the properties becomes owned by the dialog.
		/// </summary>
		public override bool Destroy()
		{
			if (sPS != null)
			{
				if (sPS->hDevMode != null)
				{
					Win32.GlobalFree(sPS->hDevMode);
				}
				if (sPS->hDevNames != null)
				{
					Win32.GlobalFree(sPS->hDevNames);
				}
				RT.MemFree((IntPtr)sPS);
			}
			sPS = null;
			return base.Destroy();
		}

		public virtual uint Flags
		{
			get
			{
				return sPS->Flags;
			}
			set
			{
				sPS->Flags = value;
			}
		}

		public virtual void* hDevMode
		{
			get
			{
				return sPS->hDevMode;
			}
			set
			{
				sPS->hDevMode = value;
			}
		}

		public virtual void* hDevNames
		{
			get
			{
				return sPS->hDevNames;
			}
			set
			{
				sPS->hDevNames = value;
			}
		}

		public virtual cBoundingBox Margins
		{
			get
			{
				return new cBoundingBox() { Left = sPS->rtMargin.left, Top = sPS->rtMargin.top, Right = sPS->rtMargin.right, Bottom = sPS->rtMargin.bottom };
			}
			set
			{
				cBoundingBox pBox = value;
				sPS->rtMargin.left = pBox.Left;
				sPS->rtMargin.top = pBox.Top;
				sPS->rtMargin.right = pBox.Right;
				sPS->rtMargin.bottom = pBox.Bottom;
				// PSD_MARGINS makes the dialog start with these margins.
				this.Flags = this.Flags | 2u;	// PSD_MARGINS
			}
		}

		public virtual cBoundingBox MinMargins
		{
			get
			{
				return new cBoundingBox() { Left = sPS->rtMinMargin.left, Top = sPS->rtMinMargin.top, Right = sPS->rtMinMargin.right, Bottom = sPS->rtMinMargin.bottom };
			}
			set
			{
				cBoundingBox pBox = value;
				sPS->rtMinMargin.left = pBox.Left;
				sPS->rtMinMargin.top = pBox.Top;
				sPS->rtMinMargin.right = pBox.Right;
				sPS->rtMinMargin.bottom = pBox.Bottom;
				// PSD_MINMARGINS makes the dialog refuse margins below these values.
				this.Flags = this.Flags | 1u;	// PSD_MINMARGINS
			}
		}

		public virtual cDimension PaperSize
		{
			get
			{
				return new cDimension(sPS->ptPaperSize.x, sPS->ptPaperSize.y);
			}
			set
			{
				cDimension pDimension = value;
				sPS->ptPaperSize.x = pDimension.Width;
				sPS->ptPaperSize.y = pDimension.Height;
			}
		}

		public override bool Show(int nShowState)
		{
			sPS->Flags |= 8192u;	// PSD_ENABLEPAGESETUPHOOK
			sPS->lCustData = (int)sSelf;
			sPS->lpfnPageSetupHook = (void*)Marshal.GetFunctionPointerForDelegate((Delegate)GuiFunctions.delCommonPageSetupDlg);
			nError = 0u;

			gch = GCHandle.Alloc(this);   // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			bool l;

			l = Win32.PageSetupDlg(sPS);

			if (!l)
			{
				nError = Win32.CommDlgExtendedError();
			}

			Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFunctions.nWindowObjectProp));

			gch.Free();

			return l;
		}
	}

	// PrintDialog: Print Dialog Class
	public unsafe partial class cPrintDialog : cCommonDialog
	{
		protected VO._WINPRINTDLG* sPD; // Struct pointer
		/// <summary>
		/// When false, sPD belongs to someone else: Destroy only drops the pointer and frees
		/// neither the struct nor its device handles.
		/// </summary>
		protected bool lAllocPD;

		public virtual ushort Copies
		{
			get
			{
				return sPD->nCopies;
			}
			set
			{
				sPD->nCopies = value;
			}
		}

		public override bool Destroy()
		{
			if (lAllocPD && (sPD != null))
			{
				if (sPD->hDevMode != null)
				{
					Win32.GlobalFree(sPD->hDevMode);
				}
				if (sPD->hDevNames != null)
				{
					Win32.GlobalFree(sPD->hDevNames);
				}
				RT.MemFree((IntPtr)sPD);
			}
			sPD = null;

			return base.Destroy();
		}

		public virtual uint Flags
		{
			get
			{
				return sPD->Flags;
			}
			set
			{
				sPD->Flags = value;
			}
		}

		public virtual ushort FromPage
		{
			get
			{
				return sPD->nFromPage;
			}
			set
			{
				sPD->nFromPage = value;
			}
		}

		public virtual void* hDevMode
		{
			get
			{
				return sPD->hDevMode;
			}
			set
			{
				sPD->hDevMode = value;
			}
		}

		public virtual void* hDevNames
		{
			get
			{
				return sPD->hDevNames;
			}
			set
			{
				sPD->hDevNames = value;
			}
		}

		public virtual ushort MaxPage
		{
			get
			{
				return sPD->nMaxPage;
			}
			set
			{
				sPD->nMaxPage = value;
			}
		}

		public virtual ushort MinPage
		{
			get
			{
				return sPD->nMinPage;
			}
			set
			{
				sPD->nMinPage = value;
			}
		}

		public virtual ushort ToPage
		{
			get
			{
				return sPD->nToPage;
			}
			set
			{
				sPD->nToPage = value;
			}
		}

		public override bool Show(int nShowState)
		{
			bool l;

			sPD->Flags |= 4096u;	// PD_ENABLEPRINTHOOK
			// PD_PRINTSETUP is cleared so a struct last used by cPrintSetupDialog shows the print
			// dialog again.
			sPD->Flags &= ~64u;		// PD_PRINTSETUP
			sPD->lCustData = (int)sSelf;
			sPD->lpfnPrintHook = (void*)Marshal.GetFunctionPointerForDelegate((Delegate)GuiFunctions.delCommonPrintDlg);
			nError = 0u;

			gch = GCHandle.Alloc(this);   // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			l = Win32.PrintDlg(sPD);

			if (!l)
			{
				nError = Win32.CommDlgExtendedError();
			}

			Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFunctions.nWindowObjectProp));
			gch.Free();

			// The hook fields are cleared after the call, so the struct keeps no self pointer or
			// hook once the GC handle is freed.
			sPD->lCustData = 0;
			sPD->lpfnPrintHook = null;
			sPD->Flags &= ~4096u;	// PD_ENABLEPRINTHOOK

			return l;
		}
	}

	// PrintSetupDialog: Print Setup Dialog Class
	public unsafe partial class cPrintSetupDialog : cPrintDialog
	{
		public override bool Show(int nShowState)
		{
			bool l;

			// Shares sPD and the hook delegate with cPrintDialog, but routes it through the setup
			// hook and turns on PD_PRINTSETUP.
			sPD->Flags |= 8192u | 64u;	// PD_ENABLESETUPHOOK + PD_PRINTSETUP
			sPD->lCustData = (int)sSelf;
			sPD->lpfnSetupHook = (void*)Marshal.GetFunctionPointerForDelegate((Delegate)GuiFunctions.delCommonPrintDlg);
			nError = 0u;

			gch = GCHandle.Alloc(this); // Prevent Garbage Collection
			sSelf->pSelf = GCHandle.ToIntPtr(gch);

			l = Win32.PrintDlg(sPD);

			if (!l)
			{
				nError = Win32.CommDlgExtendedError();
			}

			Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFunctions.nWindowObjectProp));
			gch.Free();

			sPD->lCustData = 0;
			sPD->lpfnSetupHook = null;
			// Only the setup hook flag is cleared; PD_PRINTSETUP stays set until cPrintDialog.Show
			// clears it.
			sPD->Flags &= ~8192u;	// PD_ENABLESETUPHOOK

			return l;
		}
	}
}
