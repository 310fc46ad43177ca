using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;

namespace Classmate
{
	/// <summary>Holds the GCHandle of the object that owns a window or dialog, for its window procedure.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SelfPtr
	{
		public IntPtr pSelf;
	}

	/// <summary>One printed page kept as an enhanced metafile for the preview.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct PrintMetaPage
	{
		public void* hMetaFile;
		public int nPageNo;
		public int nLength;
		public int nWidth;
		public int nDevPixelsPerInchX;
		public int nDevPixelsPerInchY;
		public int nLogPixelsPerInchX;
		public int nLogPixelsPerInchY;
	}

	/// <summary>
	/// A symbol kept in unmanaged memory: the number of its name in the process-wide symbol table,
	/// as X# keeps symbols.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SymbolAtom
	{
		private static readonly List<string> aNames = new List<string> { "" };
		private int nAtom;

		public static implicit operator SymbolAtom(__Symbol s)
		{
			string c = s.ToString();
			lock (aNames)
			{
				int n = aNames.IndexOf(c);
				if (n < 0)
				{
					aNames.Add(c);
					n = aNames.Count - 1;
				}
				return new SymbolAtom { nAtom = n };
			}
		}

		public static implicit operator __Symbol(SymbolAtom a)
		{
			lock (aNames)
			{
				return new __Symbol(aNames[a.nAtom]);
			}
		}
	}

	/// <summary>Per-item data of an owner-drawn or extended menu item, referenced from dwItemData.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winMENUITEMEXTRA
	{
		public void* Menu;
		public void* pszCaption;
		public void* pszDescription;
		public void* Bitmap;
		public void* CheckedBmp;
		public void* UncheckedBmp;
		public void* InvokeOn;
		public void* ChildMenu;
		public SymbolAtom symCommand;
	}

	/// <summary>The notification a drag-and-drop list box sends to its parent when a drag starts.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _winNM_DDLISTBOX
	{
		public VO._winNMHDR hdr;
		public int item;
		public VO._winPOINT ptDrag;
	}

	/// <summary>The window procedure a subclassed control gets.</summary>
	public unsafe delegate int _cControlProcDelegate(void* hWnd, uint uMsg, uint wParam, int lParam);
}
