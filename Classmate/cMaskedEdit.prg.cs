/*
 * Implements an edit control that formats its text through an X# picture and limits typing,
 * deleting, cutting and pasting to the positions its mask allows. The Picture setter splits off
 * the mask. Every edit operation then checks that mask through _IsTemplateChar and _CanAcceptChar.
 * nDataType is set by Value or TextValue and decides how the text is unformatted back and whether
 * the separator bytes nDecSep and nThousSep apply. Key, clipboard and delete handlers shift
 * characters with _ScrollBuffer and _MoveBuffer, which work on a byte copy of the text and commit
 * it through _TextValue so the recorded data type is kept.
 */
using System;
using System.Linq;
using XSharp.RT;
using XSharp.Core;
using XSharp;
namespace Classmate
{
	public partial class cMaskedEdit : cSingleLineEdit
	{
#region "properties"
	/// <summary>
	/// When set, EndWindow does not end the window through the base class; it only runs OnDestroy
	/// with a synthesized WM_DESTROY event and returns true.
	/// </summary>
	protected bool lExistingEdit;
	/// <summary>
	/// Full picture as assigned, trimmed; an empty string turns off all masked handling, and the
	/// handlers defer to the base edit.
	/// </summary>
	protected string cPicture;
	/// <summary>
	/// Template part of the picture; positions holding X ! Y L 9 N # are editable, and all others
	/// are literals the cursor skips.
	/// </summary>
	protected string cMask;
	/// <summary>
	/// Length of cMask; it is also the TextLimit and the exclusive upper bound for every zero-based
	/// position the helpers accept.
	/// </summary>
	protected uint nMaskLen;
	/// <summary>
	/// Byte values typed and displayed in place of the mask's '.' and ',' when the data type is
	/// Long or Float.
	/// </summary>
	protected uint nDecSep;
	protected uint nThousSep;
	/// <summary>
	/// A __UsualType code: the Value setter records the assigned value's type, the TextValue setter
	/// resets it to String, and the Value getter unformats according to it.
	/// </summary>
	protected int nDataType;
	public bool BeepOnInvalidKey;
	/// <summary>
	/// Writes text without touching nDataType: the text is padded to nMaskLen and passed through
	/// Transform with the mask, so each edit helper that commits through here keeps the current
	/// type.
	/// </summary>
	public virtual string _TextValue {
		set {
			var cText = value;
			var cBuffer = "";
			if (cMask != "")
			{
				cBuffer = cMask;
				// For numbers the mask copy gets the configured separators, so mask "9,999.99"
				// with nDecSep ',' and nThousSep '.' becomes "9.999,99" before Transform.
				if ((nDataType == (int)__UsualType.Long) || (nDataType == (int)__UsualType.Float))
				{
					unsafe {
						byte* pPointer;
						pPointer = (byte*)XSharp.RT.Functions.StringAlloc(cBuffer);
						var nComma = XSharp.Core.Functions.Asc(",");
						var nDot = XSharp.Core.Functions.Asc(".");
						var nLen = (uint)(cBuffer == null ? 0 : cBuffer.Length);
						for (var i = 1; i <= nLen; i++)
						{
							if (pPointer[i - 1] == nComma)
							{
								pPointer[i - 1] = (byte)(nThousSep);
							} else
							{
								if (pPointer[i - 1] == nDot)
								{
									pPointer[i - 1] = (byte)(nDecSep);
								}
							}
						}
						cBuffer = XSharp.RT.Functions.Psz2String(new __Psz((IntPtr)pPointer));
						XSharp.RT.Functions.MemFree((IntPtr)pPointer);
					}
				}
				base.TextValue = (string)XSharp.RT.Functions.Transform(XSharp.RT.Functions.PadR(cText, nMaskLen, " "), (string)cBuffer);
			} else {
				base.TextValue = cText;
			}
			return;
		}
	}
	public virtual string ClipboardText {
		get {
			unsafe {
				void* pMemory;
				var cString = "";
				// An empty string is returned before any open when format 1 is not available, or
				// when opening fails.
				if ((!VOWin32APILibrary.Functions.IsClipboardFormatAvailable(1)) || (!VOWin32APILibrary.Functions.OpenClipboard((void*)IntPtr.Zero)))
				{
					return "";
				}
				// The handle is locked only while it is copied into a string; CloseClipboard runs
				// whether or not data was present.
				if (!(((UIntPtr)((pMemory =  VOWin32APILibrary.Functions.GetClipboardData(1))) == UIntPtr.Zero)))
				{
					cString = XSharp.RT.Functions.Psz2String(new __Psz((IntPtr)VOWin32APILibrary.Functions.GlobalLock(pMemory)));
					VOWin32APILibrary.Functions.GlobalUnlock(pMemory);
				}
				VOWin32APILibrary.Functions.CloseClipboard();
				return cString;
			}
		}
	}
	public virtual int DataType {
		get {
			return this.nDataType;
		}
	}
	public virtual __Usual DateValue {
		get {
			string cBuffer = "";
			// Blanks become zeros before unformatting, so unfilled digit positions are read as
			// zeros.
			cBuffer = (string)XSharp.Core.Functions.AllTrim(this.TextValue);
			cBuffer = (string)XSharp.RT.Functions.StrTran(cBuffer, " ", "0");
			return (__Usual)XSharp.RT.Functions.Unformat(cBuffer, this.cPicture, "D");
		}
	}
	public virtual __Usual LogicalValue {
		get {
			return (__Usual)XSharp.RT.Functions.Unformat(this.TextValue, this.cPicture, "L");
		}
	}
	public virtual __Usual NumericValue {
		get {
			string cBuffer = "";
			// Unformats as text, then strips the thousands separator byte before Val; with
			// nThousSep '.', the text "1.234" becomes "1234".
			cBuffer = (string)XSharp.RT.Functions.Unformat(this.TextValue, this.cPicture, "C");
			cBuffer = (string)XSharp.Core.Functions.AllTrim(cBuffer);
			cBuffer = (string)XSharp.RT.Functions.StrTran(cBuffer, XSharp.Core.Functions.Chr(nThousSep), "");
			return (__Usual)XSharp.RT.Functions.Val(cBuffer);
		}
	}
	public virtual string Picture {
		get {
			return this.cPicture;
		}
		set {
			var cBuffer = value;
			cBuffer = (string)XSharp.Core.Functions.AllTrim(cBuffer);
			this.cPicture = cBuffer;
			// A picture beginning with '@' keeps only what follows the first space as the mask:
			// "@R 999-99" gives mask "999-99" of length 6, and a function part with no space
			// leaves no mask.
			if ((XSharp.RT.Functions.Empty(cBuffer) == false) && ((string)XSharp.Core.Functions.Left(cBuffer, 1) == "@"))
			{
				var nPos = (uint)XSharp.Core.Functions.At2(" ", cBuffer);
				var i = (int)nPos;
				if (nPos > 0)
				{
					cBuffer = (string)XSharp.Core.Functions.Right(cBuffer, (uint)(cBuffer.Length - i));
				} else {
					cBuffer = "";
				}
			}
			// With no mask the limit is removed and the text cleared; otherwise the limit is the
			// mask length, and the current value is reassigned so it is transformed again with the
			// new picture.
			if (XSharp.RT.Functions.Empty(cBuffer))
			{
				this.cMask = "";
				this.nMaskLen = 0;
				this.TextLimit = 0;
				base.TextValue = "";
			} else {
				this.cMask = cBuffer;
				this.nMaskLen = (uint)(cBuffer.Length);
				this.TextLimit = (int)(this.nMaskLen);
				this.Value = this.Value;
			}
			return;
		}
	}
	public override string TextValue {
		set {
			var cText = value;
			// Assigning text directly makes the control treat its content as a string from then
			// on.
			this.nDataType = (int)(__UsualType.String);
			this._TextValue = cText;
			return;
		}
	}
	public virtual __Usual Value {
		get {
			// Converts by the recorded type; a string with a picture is unformatted as text.
			if ((nDataType == (int)__UsualType.Long) || (nDataType == (int)__UsualType.Float))
			{
				return (__Usual)NumericValue;
			}
			if (nDataType == (int)__UsualType.Date)
			{
				return (__Usual)DateValue;
			}
			if (nDataType == (int)__UsualType.Logic)
			{
				return (__Usual)LogicalValue;
			}
			if (cPicture != "")
			{
				return (__Usual)XSharp.RT.Functions.Unformat(TextValue, cPicture, "C");
			}
			return (__Usual)TextValue;
		}
		set {
			__Usual uValue = value;
			// Records the assigned type, pads strings to the mask length and transforms with the
			// whole picture, writing through the base so nDataType is not reset to String.
			this.nDataType = (int) XSharp.RT.Functions.UsualType(uValue);
			if (cPicture != "")
			{
				if ((XSharp.RT.Functions.IsString(uValue)) && (this.nMaskLen > 0))
				{
					uValue = (__Usual)XSharp.RT.Functions.PadR(uValue, this.nMaskLen,(string) " ");
				}
				base.TextValue = (string)XSharp.RT.Functions.Transform(uValue, this.cPicture);
			} else {
				base.TextValue = (string)XSharp.RT.Functions.AsString(uValue);
			}
			return;
		}
	}
		#endregion
	/// <summary>
	/// Beeps only when BeepOnInvalidKey is set; every rejected edit path calls this.
	/// </summary>
	public virtual void _Beep() {
		if (BeepOnInvalidKey)
		{
			VOWin32APILibrary.Functions.MessageBeep(0);
		}
		return;
	}
	/// <summary>
	/// Checks one character against the mask at a zero-based position. X takes anything, 9 takes
	/// digits, Y only 'Y' or 'N', L only 'T' or 'F', and N and # take digits and signs. Any other
	/// mask character must be matched literally, and positions at or past nMaskLen are rejected.
	/// </summary>
	public virtual bool _CanAcceptChar(int nPos,ref int nChar) {
		var cAccepted = "";
		var cCurrentChar = "";
		if ((nPos) >= (this.nMaskLen))
		{
			return false;
		}
		cAccepted = (string)XSharp.RT.Functions.SubStr((__Usual)this.cMask, (__Usual)((nPos + 1)), (__Usual)1);
		cCurrentChar = (string)XSharp.Core.Functions.Chr((uint)nChar);
		if (cAccepted == "X")
		{
			return true;
		} else {
			if (cAccepted == "9")
			{
				return ((string.Compare(cCurrentChar, (string)"0") >= 0) && ((string.Compare(cCurrentChar, (string)"9") <= 0)));
			} else {
				if (cAccepted == "Y")
				{
					return ((cCurrentChar == "Y") || (cCurrentChar == "N"));
				} else {
					if (cAccepted == "L")
					{
						return ((cCurrentChar == "T") || (cCurrentChar == "F"));
					} else {
						if ((cAccepted == "N") || (cAccepted == "#"))
						{
							if ((string.Compare(cCurrentChar, (string)"0") < 0) || ((string.Compare(cCurrentChar, (string)"9") > 0)))
							{
								if (cCurrentChar != "+")
								{
									return (cCurrentChar == "-");
								}
							}
							return true;
						} else {
							// '!' accepts any character and uppercases a to z, returning the
							// changed code through nChar so callers store the uppercase form.
							if (cAccepted == "!")
							{
								if ((string.Compare(cCurrentChar, (string)"a") >= 0) && (string.Compare(cCurrentChar, (string)"z") <= 0))
								{
									cCurrentChar = (string)XSharp.Core.Functions.Upper(cCurrentChar);
									nChar = (int)(XSharp.Core.Functions.Asc(cCurrentChar));
								}
								return true;
							} else {
								// In numeric mode the literals ',' and '.' accept only the
								// configured separator bytes, which matches what _TextValue puts
								// there.
								if ((cAccepted == ",") && ((nDataType == (int)__UsualType.Long) || (nDataType == (int)__UsualType.Float)))
								{
									return (nChar == nThousSep);
								} else {
									if ((cAccepted == ".") && ((nDataType == (int)__UsualType.Long) || (nDataType == (int)__UsualType.Float)))
									{
										return (nChar == nDecSep);
									} else {
										return (cAccepted == cCurrentChar);
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Editable positions are those whose mask character is one of the seven template letters and
	/// symbols.
	/// </summary>
	public virtual bool _IsTemplateChar(int nPos) {
		return XSharp.Core.Functions.At2(XSharp.RT.Functions.SubStr((__Usual)this.cMask, (__Usual)((nPos + 1)), (__Usual)1), "X!YL9N#") != 0;
	}
	/// <summary>
	/// Copies nChars template characters from the run at nFrom to the run at nTo, skipping literal
	/// positions on both sides and blanking each source slot after it is read. With a null buffer
	/// it works on its own copy of TextValue and commits it through _TextValue only on success;
	/// with a caller's buffer it edits that buffer in place and commits nothing.
	/// </summary>
	unsafe public virtual bool _MoveBuffer(int nFrom,int nTo,int nChars,void* pTextBuffer) {
		unsafe {
			byte* pPointer;
			if ((UIntPtr)(pTextBuffer) == UIntPtr.Zero)
			{
				pPointer = (byte*) XSharp.RT.Functions.StringAlloc(TextValue);
			} else {
				pPointer = (byte*) pTextBuffer;
			}
			int nT;
			int nF;
			int nInc;
			// When moving right, the copy starts at the far end and walks backwards so source
			// characters are read before they are overwritten.
			if (nFrom < nTo)
			{
				nF = nFrom + nChars - 1;
				nT = nTo + nChars - 1;
				nInc = -1;
			} else {
				nF = nFrom;
				nT = nTo;
				nInc = 1;
			}
			while (nChars-- > 0)
			{
				for (; nT >= 0 && nT < this.nMaskLen; nT += nInc)
				{
					if (_IsTemplateChar(nT))
					{
						break;
					}
				}
				for (; nF >= 0 && nF < this.nMaskLen; nF += nInc)
				{
					if (_IsTemplateChar(nF))
					{
						break;
					}
				}
				int nNextChar;
				if (nF >= 0 && nF < this.nMaskLen)
				{
					nNextChar =  pPointer[nF+1-1];
				} else {
					// A source past either end supplies code 32, which is written without
					// validation.
					nNextChar = 32;
				}
				// A non-blank character that the target position rejects aborts the move: the
				// private copy is freed and TextValue stays unchanged, though a caller's buffer
				// keeps any slots already written.
				if ((nNextChar != 32) && (this._CanAcceptChar(nT,ref nNextChar) == false))
				{
					if ((UIntPtr)(pTextBuffer) == UIntPtr.Zero)
					{
						XSharp.RT.Functions.MemFree((IntPtr)pPointer);
					}
					return false;
				}
				if ((nT >= 0) && (nT < this.nMaskLen))
				{
					pPointer[nT+1-1] = (byte)nNextChar;
				}
				if ((nF >= 0) && (nF < this.nMaskLen))
				{
					pPointer[nF+1-1] =  32;
				}
				nF += nInc;
				nT += nInc;
			}
			if ((UIntPtr)(pTextBuffer) == UIntPtr.Zero)
			{
				this._TextValue = XSharp.RT.Functions.Psz2String(new __Psz((IntPtr)pPointer));
				XSharp.RT.Functions.MemFree((IntPtr) pPointer);
			}
			return true;
		}
	}
	/// <summary>
	/// Shifts the template characters by nPositions, dropping anything that falls off the end of
	/// the mask. A negative count closes a gap by pulling the text after nStart left; a positive
	/// one opens a gap by pushing text from nStart right. Literal positions are skipped on both
	/// sides and vacated template slots are blanked; buffer ownership and failure work as in
	/// _MoveBuffer.
	/// </summary>
	unsafe public virtual bool _ScrollBuffer(int nStart,int nPositions,void* pTextBuffer) {
		unsafe {
			byte* pPointer;
			if ((UIntPtr)(pTextBuffer) == UIntPtr.Zero)
			{
				pPointer = (byte*) XSharp.RT.Functions.StringAlloc(TextValue);
			} else {
				pPointer = (byte*) pTextBuffer;
			}
			int nF;
			int nT;
			int nLow;
			int nInc;
			// With mask "999" and text "123", (1, -1) copies 2 and then 3 left and blanks the last
			// slot, giving "23 "; (0, 1) on "12 " copies from the right and blanks slot 0, giving
			// " 12".
			if (nPositions < 0)
			{
				nLow = 0;
				nT = (int)(__Usual)(XSharp.RT.Functions.Max(0, nStart + nPositions));
				nF = nT - nPositions;
				nInc = 1;
			} else {
				nLow = nStart;
				nT = (int)(this.nMaskLen) - 1;
				nF = nT - nPositions;
				nInc = -1;
			}
			while (true)
			{
				for (; nT >= nLow && (nT < this.nMaskLen) && (_IsTemplateChar(nT) == false); nT += nInc)
				{
				}
				for (; nF >= nLow && (nF < this.nMaskLen) && (_IsTemplateChar(nF) == false); nF += nInc)
				{
				}
				// The loop ends as soon as either index leaves the range nLow to nMaskLen - 1.
				if ((nF < nLow) || (nF >= this.nMaskLen) || (nT < nLow) || (nT >= this.nMaskLen))
				{
					break;
				}
				int nChar = pPointer[nF+1-1];
				if ((nChar != 32) && (_CanAcceptChar(nT,ref nChar) == false))
				{
					if ((UIntPtr)(pTextBuffer) == UIntPtr.Zero)
					{
						XSharp.RT.Functions.MemFree((IntPtr)pPointer);
					}
					return false;
				}
				pPointer[nT+1-1] = (byte)nChar;
				nF += nInc;
				nT += nInc;
			}
			// The remaining template slots from nT onward, in the direction of travel, are the
			// ones vacated, so they are set to 32.
			for (; nT >= nLow && nT < this.nMaskLen; nT += nInc)
			{
				if (_IsTemplateChar(nT))
				{
					pPointer[nT+1-1] =  32;
				}
			}
			if ((UIntPtr)(pTextBuffer) == UIntPtr.Zero)
			{
				_TextValue = (string)XSharp.RT.Functions.Psz2String(new __Psz((IntPtr)pPointer));
				XSharp.RT.Functions.MemFree((IntPtr) pPointer);
			}
			return true;
		}
	}
	/// <summary>
	/// Steps at least one position forward to the next editable slot, stopping at nMaskLen; with
	/// mask "99-99", a start of 1 lands on 3. The result is also applied as CursorPosition.
	/// </summary>
	public virtual int _SetNextCursorPosition(int nStart) {
		int nT;
		do
		{
			nT = nStart + 1;
			nStart = nT;
		} while (!(nT >= nMaskLen || _IsTemplateChar(nStart)));
		if (nStart > nMaskLen)
		{
			nStart = (int)(nMaskLen);
		}
		this.CursorPosition = nStart;
		return nStart;
	}
	/// <summary>
	/// Moves back the same way; when no editable slot lies before nStart it stops at 0, even if
	/// position 0 is a literal.
	/// </summary>
	public virtual int _SetPrevCursorPosition(int nStart) {
		int nT;
		do
		{
			nT = nStart - 1;
			nStart = nT;
		} while (nT >= 0 && (_IsTemplateChar(nStart) == false));
		if (nStart < 0)
		{
			nStart = 0;
		}
		this.CursorPosition = nStart;
		return nStart;
	}
	unsafe public override void Cut() {
		unsafe {
			if (this.cPicture == "")
			{
				base.Cut();
				return;
			}
			// The selected text is copied before the gap is closed, so the clipboard receives it
			// even if the scroll is rejected and only a beep follows.
			var aSelection = this.Selection;
			if (aSelection.Selected > 0)
			{
				this.Copy();
				if (!(_ScrollBuffer(aSelection.Start + aSelection.Selected,-aSelection.Selected, ((IntPtr)0).ToPointer())))
				{
					_Beep();
				}
			}
			return;
		}
	}
	public override int Dispatch(cEvent oEvent) {
		// With a picture, cut and paste messages go to the masked Cut and Paste and return 0, so
		// the native edit never applies them to the formatted text.
		if (cPicture != "")
		{
			if (oEvent.uMsg == (uint)WM.WM_CUT)
			{
				Cut();
				return 0;
			}
			if (oEvent.uMsg == (uint)WM.WM_PASTE)
			{
				Paste();
				return 0;
			}
		}
		return base.Dispatch(oEvent);
	}
	unsafe public override bool EndWindow() {
		if (this.lExistingEdit)
		{
			var oEvent = new cEvent();
			oEvent.hWnd = hWnd.ToPointer();
			oEvent.uMsg = (uint)WM.WM_DESTROY;
			oEvent.oWindow = this;
			this.OnDestroy(oEvent);
			return true;
		}
		return base.EndWindow();
	}
	public override int OnFocusChange(cFocusChangeEvent oEvent) {
		// Losing focus after a change reassigns Value to itself so the text is formatted again
		// through the picture; Modified is set again afterwards so the flag survives the
		// reassignment.
		if ((!oEvent.GotFocus) && (this.Modified))
		{
			this.Value = this.Value;
			this.Modified = true;
		}
		return base.OnFocusChange(oEvent);
	}
	unsafe public override int OnKeyChar(cKeyEvent oEvent) {
		int nLength;
		int nEnd;
		int nPos;
		int nChar;
		int nFrom;
		int nTo;
		var cWhatToSend = "";
		if ((cPicture == "") || (ReadOnly))
		{
			return base.OnKeyChar(oEvent);
		}
		// Backspace is handled in OnKeyDown; here it is swallowed so the native edit does not
		// delete as well.
		if (oEvent.KeyCode == (uint)VK.VK_BACK)
		{
			return 0;
		}
		nChar = (int)(oEvent.ASCIIChar);
		// These three control codes go to the base handler unchanged.
		if ((nChar == 24) || (nChar == 3) || (nChar == 22))
		{
			return base.OnKeyChar(oEvent);
		}
		var xJunk = this.Selection;
		// Typing on a literal first moves to the next editable position.
		if (_IsTemplateChar(xJunk.Start) == false)
		{
			xJunk.Start = _SetNextCursorPosition(xJunk.Start);
		}
		// An accepted character replaces the single character at the start by selecting it and
		// setting SelectedText; nChar may be the uppercased form from _CanAcceptChar.
		if (_CanAcceptChar(xJunk.Start,ref nChar))
		{

			// A selection longer than one pulls the text after it back to just past the start.
			// With no selection in insert mode, the text from the start is first pushed right one
			// slot; insert mode is forced by InsertModeOverride or else follows the Insert key's
			// toggle state.
			if (xJunk.Selected > 1)
			{
				_MoveBuffer(xJunk.Finish,xJunk.Start + 1,this.TextLength, ((IntPtr)0).ToPointer());
			} else {
				if ((xJunk.Selected <= 0) && (((InsertModeOverride == (int)(InsertMode.On)) || ((InsertModeOverride != (int)(InsertMode.Off)) && (Classmate_Gui.Functions.IsKeyToggled((uint)VK.VK_INSERT) == true)))))
				{
					this._ScrollBuffer(xJunk.Start,1, ((IntPtr)0).ToPointer());
				}
			}
			xJunk.Finish = xJunk.Start + 1;
			this.Selection = xJunk;
			this.SelectedText = (string)XSharp.Core.Functions.Chr((uint)nChar);
			this._SetNextCursorPosition(xJunk.Start);
			this.Modified = true;
			return 0;
		}
		// A character the slot rejects is looked up in the mask from the start position, with
		// numeric separators mapped back to the mask's ',' and '.'; if it is found, the cursor
		// jumps past that literal instead of beeping.
		cWhatToSend = (string)XSharp.Core.Functions.Chr((uint)nChar);
		if ((nDataType == (int)__UsualType.Long) || (nDataType == (int)__UsualType.Float))
		{
			if (nChar == nDecSep)
			{
				cWhatToSend = ".";
			} else {
				if (nChar == nThousSep)
				{
					cWhatToSend = ",";
				}
			}
		}
		var nPtr = (uint)XSharp.Core.Functions.At3(cWhatToSend,this.cMask,(UInt32)(int)(xJunk.Start));
		nPos =(int) (nPtr);
		if (nPtr > 0)
		{
			// At3 gives a 1-based position, so nPos becomes the zero-based index of the literal.
			nPos -= 1;
			if (xJunk.Selected > 0)
			{
				if ((nEnd = (int)((__Usual)(XSharp.RT.Functions.Min(xJunk.Finish,nPos)) - (__Usual)(xJunk.Start))) > 0)
				{
					nTo = xJunk.Start + nEnd;
					nFrom = -nEnd;
					_MoveBuffer(nFrom,0,nTo,((IntPtr)0).ToPointer());
				}
				if ((nEnd = (int)((__Usual)xJunk.Finish - (__Usual)(XSharp.RT.Functions.Max(xJunk.Start,nPos + 1)))) > 0)
				{
					nTo = this.TextLength - xJunk.Finish + nEnd;
					nFrom = nPos + nTo;
					_MoveBuffer(xJunk.Finish,nPos + 1,nTo, ((IntPtr)0).ToPointer());
				}
			}
			nFrom = nPos;
			// This copy is only read; each _MoveBuffer call receives null and edits its own copy
			// of TextValue.
			byte* pPointer = (byte*) XSharp.RT.Functions.StringAlloc(this.TextValue);
			nTo = 0;
			// Counts the blanks and literals directly left of the literal. If there are any, it
			// walks further left to the previous occurrence of the typed character and shifts the
			// run between them to the right, so the entered text ends up against the literal.
			while ((nFrom >= 1) && ((pPointer[nFrom - 1] == 32) || (_IsTemplateChar(nFrom - 1) == false)))
			{
				nFrom -= 1;
				nTo += 1;
			}
			if (nTo > 0)
			{
				nLength = 0;
				while ((nFrom >= 1) && (pPointer[nFrom - 1] != nChar))
				{
					nFrom -= 1;
					nLength += 1;
				}
				_MoveBuffer(nFrom,nFrom + nTo + 1,nLength, ((IntPtr)0).ToPointer());
			}
			XSharp.RT.Functions.MemFree((IntPtr)pPointer);
			this._SetNextCursorPosition(nPos);
			this.Modified = true;
			return 0;
		}
		this._Beep();
		return 0;
	}
	/// <summary>
	/// Arrow keys without Shift move between editable slots only; with Shift they fall through to
	/// _Default so the native selection extends.
	/// </summary>
	unsafe public override int OnKeyDown(cKeyEvent oEvent) {
		unsafe {
			var uKeyCode = oEvent.KeyCode;
			if ((cPicture == "") || (ReadOnly))
			{
				return this._Default(oEvent);
			}
			if ((uKeyCode == (uint)VK.VK_LEFT) || (uKeyCode == (uint)VK.VK_UP))
			{
				if (Classmate_Gui.Functions.IsKeyPressed((uint)VK.VK_SHIFT) == false)
				{
					this._SetPrevCursorPosition(this.CursorPosition);
					return 0;
				}
			} else {
				if ((uKeyCode == (uint)VK.VK_RIGHT) || (uKeyCode == (uint)VK.VK_DOWN))
				{
					if (Classmate_Gui.Functions.IsKeyPressed((uint)VK.VK_SHIFT) == false)
					{
						this._SetNextCursorPosition(this.CursorPosition);
						return 0;
					}
				} else {
					// Delete removes the selection, or one character when nothing is selected, by
					// scrolling the text after it left. The cursor stays at the start, and a
					// rejected scroll or a start past the mask beeps.
					if (uKeyCode == (uint)VK.VK_DELETE)
					{
						var xJunk = this.Selection;
						var nElements = (int)(XSharp.RT.Functions.Max(1,xJunk.Selected));
						
						if ((xJunk.Start < this.nMaskLen) && (_ScrollBuffer(xJunk.Start + nElements,-nElements,((IntPtr)0).ToPointer())))
						{
							this.CursorPosition = xJunk.Start;
							this.Modified = true;
						} else {
							this._Beep();
						}
						return 0;
					} else {
						if (uKeyCode == (uint)VK.VK_BACK)
						{
							var xJunk = this.Selection;
							// Backspace over a selection acts like Delete but does not beep on
							// failure. Without a selection it removes the character before the
							// cursor, since scrolling left by one from Start pulls slot Start into
							// Start - 1; at position 0 it beeps.
							if (xJunk.Selected > 0)
							{
								if ((xJunk.Start < this.nMaskLen) && (_ScrollBuffer(xJunk.Start + xJunk.Selected,-xJunk.Selected,((IntPtr)0).ToPointer())))
								{
									this.CursorPosition = xJunk.Start;
									this.Modified = true;
								}
							} else {
								if ((xJunk.Start > 0) && (_ScrollBuffer(xJunk.Start,(int)(-(__Usual)(XSharp.RT.Functions.Max(1,xJunk.Selected))),((IntPtr)0).ToPointer())))
								{
									this.CursorPosition = xJunk.Start - 1;
									this.Modified = true;
								} else {
									this._Beep();
								}
							}
							return 0;
						}
					}
				}
			}
			return this._Default(oEvent);
		}
	}
	/// <summary>
	/// Pastes clipboard characters one by one into a copy of the text, starting at the selection
	/// start. Literal slots that reject a character are skipped. A character that finds no
	/// accepting slot before the mask ends abandons the paste with a beep and leaves TextValue
	/// unchanged.
	/// </summary>
	unsafe public override void Paste() {
		unsafe {
			var cSource = "";
			if (cPicture == "")
			{
				base.Paste();
				return;
			}
			if (XSharp.RT.Functions.Empty(cSource = ClipboardText))
			{
				_Beep();
				return;
			}
			var pPointer = (byte*) XSharp.RT.Functions.StringAlloc(this.TextValue);
			var xJunk = this.Selection;
			var nFrom = 1;
			var nTo = (uint)(cSource == null ? 0 : cSource.Length);
			while (xJunk.Start < this.nMaskLen)
			{
				var nSource = (int)(XSharp.Core.Functions.Asc(XSharp.RT.Functions.SubStr(cSource, (__Usual)nFrom, 1)));
				while ((xJunk.Start < this.nMaskLen) && (_CanAcceptChar(xJunk.Start,ref nSource) == false) && (_IsTemplateChar(xJunk.Start) == false))
				{
					xJunk.Start += 1;
				}
				if ((xJunk.Start >= this.nMaskLen) || (_CanAcceptChar(xJunk.Start,ref nSource) == false))
				{
					XSharp.RT.Functions.MemFree((IntPtr) pPointer);
					_Beep();
					return;
				}
				// With no selection, room is made by scrolling the copy right by the smaller of
				// the slots left and the characters left: mask length 6, start 2 and a
				// five-character clip give 4. With a selection, the pasted characters overwrite in
				// place instead.
				if (xJunk.Selected == 0)
				{
					if (this._ScrollBuffer(xJunk.Start,(int)(__Usual)(XSharp.RT.Functions.Min((uint)(this.nMaskLen - xJunk.Start),nTo - nFrom + 1)),((IntPtr)pPointer).ToPointer()) == false)
					{
						_Beep();
						XSharp.RT.Functions.MemFree((IntPtr) pPointer);
						return;
					}
					xJunk.Finish = (int)(this.nMaskLen);
				}
				pPointer[xJunk.Start+1-1] = (byte)nSource;
				nFrom += 1;
				// Stops after the last clipboard character; the copy is committed through
				// _TextValue so the data type is kept.
				if (nFrom > nTo)
				{
					break;
				}
				xJunk.Start += 1;
			}
			this._TextValue = XSharp.RT.Functions.Psz2String(new __Psz((IntPtr) pPointer));
			XSharp.RT.Functions.MemFree((IntPtr) pPointer);
			this.Modified = true;
		}
	}
	}
}
