using System;
using System.Runtime.InteropServices;
using XSharp;
using OleFn = Classmate_Ole.Functions;

namespace Classmate
{
	/// <summary>A GUID laid out as COM passes it.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct cGUID
	{
		public uint Data1;
		public ushort Data2;
		public ushort Data3;
		public fixed byte Data4[8];
	}

	/// <summary>Head of a singly linked list in unmanaged memory; Classmate_Ole.Functions.cmLL* work on it.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct cmLinkedList
	{
		public void* pFirst;
		public void* pLast;
		public void* pCurrent;
		public int lStarted;
		public uint nCount;
	}

	/// <summary>A list item holding one interface pointer; every item type starts with pNext.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct cmLinkedListItem
	{
		public void* pNext;
		public void* pData;
	}

	/// <summary>A clipboard data object's item: its format and the medium holding the data.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct CBDataObjectLinkedListItem
	{
		public void* pNext;
		public void* pFE;
		public void* pSTG;
	}

	/// <summary>The OLE object's connection data a site keeps.</summary>
	public class cOleForm
	{
		public uint nCookie;
		public uint nCookieAdv;
	}

	public enum DY_OLERENDER : uint { OLERENDER_NONE = 0, OLERENDER_DRAW = 1, OLERENDER_FORMAT = 2, OLERENDER_ASIS = 3 }
	public enum DY_DRAWASPECT : uint { DVASPECT_CONTENT = 1, DVASPECT_THUMBNAIL = 2, DVASPECT_ICON = 4, DVASPECT_DOCPRINT = 8 }
	public enum OLEIVERB : int { OLEIVERB_PRIMARY = 0, OLEIVERB_SHOW = -1, OLEIVERB_OPEN = -2, OLEIVERB_HIDE = -3, OLEIVERB_UIACTIVATE = -4, OLEIVERB_INPLACEACTIVATE = -5, OLEIVERB_DISCARDUNDOSTATE = -6 }
	public enum DISPATCH_FLAGS : ushort { DISPATCH_METHOD = 1, DISPATCH_PROPERTYGET = 2, DISPATCH_PROPERTYPUT = 4, DISPATCH_PROPERTYPUTREF = 8 }
	public enum XFORMCOORDS : uint { XFORMCOORDS_POSITION = 1, XFORMCOORDS_SIZE = 2, XFORMCOORDS_HIMETRICTOCONTAINER = 4, XFORMCOORDS_CONTAINERTOHIMETRIC = 8 }

	/// <summary>Reads the registry through advapi32.</summary>
	public unsafe class cRegistry
	{
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode)] private static extern int RegOpenKeyEx(IntPtr hKey, string cSubKey, uint nOptions, uint nSam, out IntPtr phResult);
		[DllImport("advapi32.dll", CharSet = CharSet.Unicode)] private static extern int RegQueryValueEx(IntPtr hKey, string cValue, IntPtr pReserved, out uint nType, byte[] pData, ref uint nData);
		[DllImport("advapi32.dll")] private static extern int RegCloseKey(IntPtr hKey);

		public virtual bool OpenKey(int hKey, string cKeyPath, uint nAccess, ref void* pKey)
		{
			IntPtr h;
			if (RegOpenKeyEx((IntPtr)hKey, cKeyPath, 0, nAccess, out h) != 0)
			{
				return false;
			}
			pKey = (void*)h;
			return true;
		}

		/// <summary>A string value, or NIL when the value is missing or not a string.</summary>
		public virtual __Usual GetValue(void* pKey, string cName)
		{
			uint nType, nSize = 0;
			if (RegQueryValueEx((IntPtr)pKey, cName, IntPtr.Zero, out nType, null, ref nSize) != 0 || (nType != 1 && nType != 2))
			{
				return __Usual._NIL;
			}
			var aData = new byte[nSize];
			RegQueryValueEx((IntPtr)pKey, cName, IntPtr.Zero, out nType, aData, ref nSize);
			return System.Text.Encoding.Unicode.GetString(aData, 0, (int)nSize).TrimEnd('\0');
		}

		public virtual bool CloseKey(void* pKey)
		{
			return RegCloseKey((IntPtr)pKey) == 0;
		}
	}

	/// <summary>IEnumFORMATETC over the formats a clipboard data object holds.</summary>
	public unsafe class cIEnumFormatEtc : cIEnumXXXX, xIEnumFORMATETC
	{
		public cIEnumFormatEtc(object oOwner, cmLinkedList* sItems) : base(oOwner)
		{
			OleFn.cmLLReset(sItems);
			CBDataObjectLinkedListItem* pItem;
			while ((pItem = (CBDataObjectLinkedListItem*)OleFn.cmLLNextItem(sItems)) != null)
			{
				((cmLinkedListItem*)OleFn.cmLLAdd(sList, (uint)sizeof(cmLinkedListItem)))->pData = pItem->pFE;
			}
		}

		public virtual int Next(uint nCount, void* pResult, uint* pFetched)
		{
			uint i = 0;
			cmLinkedListItem* s;
			while (i < nCount && (s = (cmLinkedListItem*)OleFn.cmLLNextItem(sList)) != null)
			{
				((VO._WINFORMATETC*)pResult)[i] = *(VO._WINFORMATETC*)s->pData;
				i++;
			}
			if (pFetched != null)
			{
				*pFetched = i;
			}
			return i == nCount ? 0 : 1;
		}

		public virtual int Skip(uint nSkip) => _Skip(nSkip);
		public virtual int Reset() => _Reset();
		public virtual int Clone(void** pEnum) => _Clone(pEnum);
	}

	public unsafe partial class cIEnumUnknown
	{
		public cIEnumUnknown(object oOwner) : base(oOwner)
		{
		}

		/// <summary>Takes a reference of every interface in the given list into its own list.</summary>
		public cIEnumUnknown(object oOwner, cmLinkedList* sItems) : base(oOwner)
		{
			OleFn.cmLLReset(sItems);
			cmLinkedListItem* pItem;
			while ((pItem = (cmLinkedListItem*)OleFn.cmLLNextItem(sItems)) != null)
			{
				if (pItem->pData != null)
				{
					Marshal.AddRef((IntPtr)pItem->pData);
					((cmLinkedListItem*)OleFn.cmLLAdd(sList, (uint)sizeof(cmLinkedListItem)))->pData = pItem->pData;
				}
			}
		}

		public virtual int NextItem(uint nCount, void* pResult, uint* pReturned) => _NextItem(nCount, pResult, pReturned);
		public virtual int Skip(uint nSkip) => _Skip(nSkip);
		public virtual int Reset() => _Reset();
		public virtual int Clone(void** pEnum) => _Clone(pEnum);
	}

	public unsafe partial class cCBDataObject
	{
		/// <summary>
		/// Keeps the format and the medium (taking ownership when lRelease is set); an entry of the
		/// same format and aspect is replaced.
		/// </summary>
		public virtual int SetData(void* pFormatEtc, void* pMedium, bool lRelease)
		{
			var pFE = (VO._WINFORMATETC*)pFormatEtc;
			var pSTG = (VO._WINSTGMEDIUM*)pMedium;
			CBDataObjectLinkedListItem* pItem;
			if (pFE == null || pSTG == null)
			{
				return unchecked((int)0x80070057);
			}
			if (!lRelease)
			{
				return unchecked((int)0x80004001);
			}
			OleFn.cmLLReset(sList);
			while ((pItem = (CBDataObjectLinkedListItem*)OleFn.cmLLNextItem(sList)) != null)
			{
				if (((VO._WINFORMATETC*)pItem->pFE)->cfFormat == pFE->cfFormat && ((VO._WINFORMATETC*)pItem->pFE)->dwAspect == pFE->dwAspect)
				{
					OleFn.ReleaseStgMedium(pItem->pSTG);
					break;
				}
			}
			if (pItem == null)
			{
				pItem = (CBDataObjectLinkedListItem*)OleFn.cmLLAdd(sList, (uint)sizeof(CBDataObjectLinkedListItem));
				pItem->pFE = (void*)XSharp.RT.Functions.MemAlloc((uint)sizeof(VO._WINFORMATETC));
				pItem->pSTG = (void*)XSharp.RT.Functions.MemAlloc((uint)sizeof(VO._WINSTGMEDIUM));
			}
			*(VO._WINFORMATETC*)pItem->pFE = *pFE;
			*(VO._WINSTGMEDIUM*)pItem->pSTG = *pSTG;
			return 0;
		}
	}
}
