// Stand-in for the X# workarea functions (VoDb*, __AreaEval, DbStruct ...) over the DBF workarea in
// RDD.cs, written from the calls of Classmate's cDBServer and SQL layer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using XSharp.RDD;
using XSharp.RDD.Support;

namespace XSharp.RT
{
	public static partial class Functions
	{
		private static readonly Dictionary<uint, DbfWorkarea> _areas = new Dictionary<uint, DbfWorkarea>();
		private static readonly Stack<uint> _areaStack = new Stack<uint>();
		private static uint _curArea = 1;

		private static DbfWorkarea Cur => _areas.TryGetValue(_curArea, out var a) ? a : null;

		public static T __AreaEval<T>(int nArea, Func<T> f)
		{
			__pushWorkarea(nArea);
			try { return f(); }
			finally { __popWorkarea(); }
		}

		public static void __pushWorkarea(__Usual nArea) { _areaStack.Push(_curArea); _curArea = nArea; }
		public static void __popWorkarea() { if (_areaStack.Count > 0) _curArea = _areaStack.Pop(); }

		public static uint VoDbGetSelect() => _curArea;
		public static bool VoDbSelect(uint nNew, out uint nOld) { nOld = _curArea; if (nNew > 0) _curArea = nNew; return true; }

		/// <summary>The area number of an alias, 0 when no open table has it.</summary>
		public static uint Select(string cAlias)
		{
			foreach (var p in _areas) if (string.Equals(p.Value.Alias, cAlias?.Trim(), StringComparison.OrdinalIgnoreCase)) return p.Key;
			return 0;
		}

		public static bool VoDbUseArea(bool lNewArea, Type rddType, string cFile, string cAlias, bool lShared, bool lReadOnly)
			=> VoDbUseArea(lNewArea, rddType?.Name ?? "DBFCDX", cFile, cAlias, lShared, lReadOnly);

		public static bool VoDbUseArea(bool lNewArea, string cDriver, string cFile, string cAlias, bool lShared, bool lReadOnly)
		{
			if (string.IsNullOrEmpty(Path.GetExtension(cFile))) cFile += ".dbf";
			if (string.IsNullOrEmpty(cAlias)) cAlias = Path.GetFileNameWithoutExtension(cFile).ToUpperInvariant();
			if (!File.Exists(cFile) || Select(cAlias) > 0) return false;
			uint n = _curArea;
			if (lNewArea) for (n = 1; _areas.ContainsKey(n); n++) { }
			else VoDbCloseArea();
			_areas[n] = new DbfWorkarea(cFile, lReadOnly) { Alias = cAlias.ToUpperInvariant(), Driver = cDriver, Shared = lShared };
			_curArea = n;
			return true;
		}

		public static bool VoDbCloseArea()
		{
			var a = Cur;
			if (a == null) return false;
			a.Close();
			_areas.Remove(_curArea);
			return true;
		}

		public static string VoDbAlias(uint nArea) => _areas.TryGetValue(nArea, out var a) ? a.Alias : "";
		public static bool VoDbBof() => Cur?.Bof ?? true;
		public static bool VoDbEof() => Cur?.Eof ?? true;
		public static bool VoDbDeleted() => Cur?.Deleted ?? false;
		public static bool VoDbFound() => Cur?.Found ?? false;
		public static bool VoDbSetFound(bool l) { if (Cur == null) return false; Cur.Found = l; return true; }
		public static int VoDbLastRec() => Cur?.RecCount ?? 0;
		public static uint VoDbRecno() => (uint)(Cur?.RecNo ?? 0);
		public static uint FCount() => (uint)(Cur?.Fields.Count ?? 0);
		public static __Date LUpdate() => Cur == null ? default : new __Date(Cur.Updated);
		public static string VoDbFilter() => Cur?.FilterText ?? "";
		/// <summary>
		/// Always .CDX in this stub, whatever driver the area was opened with, unlike X#, where the
		/// extension follows the RDD, such as .NTX for DBFNTX.
		/// </summary>
		public static string VoDbOrdBagExt() => ".CDX";
		public static string VoDbRddName() => Cur?.Driver ?? "";
		public static uint FieldPos(string cField) => (uint)(Cur?.FieldIndex(cField) ?? 0);
		public static uint FieldPosSym(__Symbol sym) => FieldPos(sym.ToString());

		public static __Array DbStruct()
		{
			var a = new __Array(0);
			if (Cur != null) foreach (var f in Cur.Fields) a.Add(new __Array(new __Usual[] { f.Name, f.Type.ToString(), f.Length, f.Decimals }));
			return a;
		}

		public static __Array DbRLockList()
		{
			var a = new __Array(0);
			if (Cur != null) foreach (int n in Cur.Locks) a.Add(n);
			return a;
		}

		/// <summary>alias->field: the field of the open table cAlias; NIL when no table has that alias.</summary>
		public static __Usual __FieldGetWa(string cAlias, string cField)
		{
			uint n = Select(cAlias);
			return n == 0 ? __Usual._NIL : __AreaEval((int)n, () => { __Usual u = __Usual._NIL; VoDbFieldGet(FieldPos(cField), ref u); return u; });
		}

		public static bool VoDbFieldGet(uint nField, ref __Usual xValue)
		{
			if (Cur == null || nField < 1 || nField > Cur.Fields.Count) return false;
			xValue = Cur.GetValue((int)nField);
			return true;
		}

		public static bool VoDbFieldPut(uint nField, __Usual xValue) => Cur != null && Cur.PutValue((int)nField, xValue);

		public static bool VoDbFieldInfo(uint nOrdinal, uint nField, ref __Usual xValue)
		{
			if (Cur == null || nField < 1 || nField > Cur.Fields.Count) return false;
			var f = Cur.Fields[(int)nField - 1];
			switch (nOrdinal)
			{
				case 1: xValue = f.Name; return true;
				case 2: xValue = f.Type.ToString(); return true;
				case 3: xValue = f.Length; return true;
				case 4: xValue = f.Decimals; return true;
			}
			return false;
		}

		/// <summary>
		/// Only the ordinals in the switch get an answer and every other one gives false, while X#
		/// answers the full set of DBI_ codes.
		/// </summary>
		public static bool VoDbInfo(uint nOrdinal, ref __Usual xValue)
		{
			var a = Cur;
			if (a == null) return false;
			switch (nOrdinal)
			{
				case 1: xValue = true; return true;
				case 5: xValue = a.RecordLength; return true;
				case 6: xValue = new __Date(a.Updated); return true;
				case 10: xValue = Path.GetFullPath(a.FileName); return true;
				case 20: xValue = a.FileLocked; return true;
				case 21: xValue = a.Alias; return true;
				case 36: xValue = a.Shared; return true;
			}
			return false;
		}

		public static bool VoDbRecordInfo(uint nOrdinal, __Usual nRecID, ref __Usual xValue)
		{
			var a = Cur;
			if (a == null) return false;
			int n = nRecID.IsNil ? a.RecNo : (int)nRecID;
			switch (nOrdinal)
			{
				// Only the current record reports its deleted flag here, and any other record
				// number gives false, while X# reads the flag of the record asked for.
				case 1: xValue = n == a.RecNo && a.Deleted; return true;	// DBRI_DELETED
				case 3: xValue = a.Locks.Contains(n); return true;	// DBRI_LOCKED
				case 4: xValue = a.RecordLength; return true;		// DBRI_RECSIZE
				case 5: xValue = n; return true;					// DBRI_RECNO
			}
			return false;
		}

		// ---- navigation, over the active order, scope and filter -------------------------
		private static bool Visible(DbfWorkarea a, int n)
		{
			if (a.Filter.IsNil) return true;
			a.GoTo(n);
			return (bool)Eval(a.Filter);
		}

		/// <summary>The visible records in order; the record pointer stays where it was.</summary>
		private static List<int> Seq(DbfWorkarea a)
		{
			int nSave = a.RecNo;
			List<int> l;
			if (a.Order != null)
			{
				l = a.Sequence(a.Order);
				var o = a.Order;
				if (!o.ScopeTop.IsNil || !o.ScopeBottom.IsNil)
					l = l.FindAll(n => { a.GoTo(n); var k = a.Key(o); return (o.ScopeTop.IsNil || __Usual.Compare(k, o.ScopeTop) >= 0) && (o.ScopeBottom.IsNil || __Usual.Compare(k, o.ScopeBottom) <= 0 || (k.IsString && __StringEquals((string)k, (string)o.ScopeBottom))); });
			}
			else
			{
				l = new List<int>(a.RecCount);
				for (int n = 1; n <= a.RecCount; n++) l.Add(n);
			}
			if (!a.Filter.IsNil) l = l.FindAll(n => Visible(a, n));
			if (a.RecNo != nSave) a.GoTo(nSave);
			return l;
		}

		public static bool VoDbGoTop()
		{
			var a = Cur;
			if (a == null) return false;
			var l = Seq(a);
			a.GoTo(l.Count > 0 ? l[0] : 0);
			a.Bof = l.Count == 0;
			return true;
		}

		public static bool VoDbGoBottom()
		{
			var a = Cur;
			if (a == null) return false;
			var l = Seq(a);
			a.GoTo(l.Count > 0 ? l[l.Count - 1] : 0);
			a.Bof = l.Count == 0;
			return true;
		}

		public static bool VoDbGoto(__Usual nRecNo)
		{
			if (Cur == null) return false;
			Cur.GoTo((int)nRecNo);
			return true;
		}

		/// <summary>Past the last record the area is at Eof; before the first it stays on the first with Bof set.</summary>
		public static bool VoDbSkip(int nRecords)
		{
			var a = Cur;
			if (a == null) return false;
			var l = Seq(a);
			int i = a.Eof ? l.Count : l.IndexOf(a.RecNo);
			if (i < 0) i = 0;
			i += nRecords;
			if (i >= l.Count) a.GoTo(0);
			else if (i < 0)
			{
				a.GoTo(l.Count > 0 ? l[0] : 0);
				a.Bof = true;
			}
			else a.GoTo(l[i]);
			return true;
		}

		/// <summary>Finds the first key of the active order equal to xValue (strings by prefix); a soft seek stops on the next greater key.</summary>
		public static bool VoDbSeek(__Usual xValue, bool lSoftSeek)
		{
			var a = Cur;
			if (a?.Order == null) return false;
			var l = Seq(a);
			a.Found = false;
			foreach (int n in l)
			{
				a.GoTo(n);
				var k = a.Key(a.Order);
				if (k.IsString && xValue.IsString ? __StringEquals((string)k, (string)xValue) : __Usual.Compare(k, xValue) == 0)
				{
					a.Found = true;
					return true;
				}
				if (lSoftSeek && __Usual.Compare(k, xValue) > 0) return true;
			}
			a.GoTo(0);
			return true;
		}

		public static bool VoDbAppend(bool lReleaseLocks)
		{
			var a = Cur;
			if (a == null) return false;
			if (lReleaseLocks) a.Locks.Clear();
			if (!a.Append()) return false;
			a.Locks.Add(a.RecNo);
			return true;
		}

		public static bool VoDbDelete() { if (Cur == null || Cur.Eof || Cur.ReadOnly) return false; Cur.SetDeleted(true); return true; }
		public static bool VoDbRecall() { if (Cur == null || Cur.Eof || Cur.ReadOnly) return false; Cur.SetDeleted(false); return true; }
		public static bool VoDbCommit() { Cur?.Flush(); return Cur != null; }
		public static bool VoDbPack() => Cur != null && Cur.Rewrite(true);
		public static bool VoDbZap() => Cur != null && Cur.Rewrite(false);
		/// <summary>
		/// This only sets a flag: no lock is taken on the file, and with an open area the call
		/// never fails, unlike X#, where a shared table held by another process makes it return
		/// false.
		/// </summary>
		public static bool VoDbFlock() { if (Cur == null) return false; Cur.FileLocked = true; return true; }

		/// <summary>
		/// Locks are kept only in the area's list and are never refused, unlike X#, where a record
		/// held by another process makes the lock fail.
		/// </summary>
		public static bool VoDbRlock(__Usual nRecNo)
		{
			var a = Cur;
			if (a == null) return false;
			int n = nRecNo.IsNil || (long)nRecNo == 0 ? a.RecNo : (int)nRecNo;
			if (!a.Locks.Contains(n)) a.Locks.Add(n);
			return true;
		}

		/// <summary>Without a record number every lock of the area goes, the file lock too.</summary>
		public static bool VoDbUnlock(__Usual nRecNo)
		{
			var a = Cur;
			if (a == null) return false;
			if (nRecNo.IsNil || (long)nRecNo == 0)
			{
				a.Locks.Clear();
				a.FileLocked = false;
			}
			else a.Locks.Remove((int)nRecNo);
			return true;
		}

		public static bool VoDbSetFilter(__Usual bCondition, string cCondition)
		{
			if (Cur == null) return false;
			Cur.Filter = bCondition;
			Cur.FilterText = cCondition ?? "";
			return true;
		}

		public static bool VoDbClearFilter() => VoDbSetFilter(__Usual._NIL, "");

		public static bool VoDbEval(__Usual bExecute, __Usual bFor, __Usual bWhile, __Usual nNext, __Usual nRecord, bool lRest)
		{
			var a = Cur;
			if (a == null) return false;
			if (!nRecord.IsNil)
			{
				a.GoTo((int)nRecord);
				if (!a.Eof && (bFor.IsNil || (bool)Eval(bFor))) Eval(bExecute);
				return true;
			}
			if (!lRest && nNext.IsNil && bWhile.IsNil) VoDbGoTop();
			for (int i = 0; !a.Eof && (nNext.IsNil || i < (int)nNext); i++)
			{
				if (!bWhile.IsNil && !(bool)Eval(bWhile)) break;
				if (bFor.IsNil || (bool)Eval(bFor)) Eval(bExecute);
				VoDbSkip(1);
			}
			return true;
		}

		public static bool VoDbSetLocate(__Usual bFor) { if (Cur == null) return false; Cur.Locate = bFor; return true; }
		public static bool VoDbClearLocate() => VoDbSetLocate(__Usual._NIL);

		public static bool VoDbLocate(__Usual bFor, __Usual bWhile, int nNext, __Usual nRecord, bool lRest)
		{
			var a = Cur;
			if (a == null) return false;
			a.Locate = bFor;
			if (!nRecord.IsNil)
			{
				a.GoTo((int)nRecord);
				a.Found = !a.Eof && (bool)Eval(bFor);
				return true;
			}
			if (!lRest) VoDbGoTop();
			for (int i = 0; !a.Eof && (nNext <= 0 || i < nNext); i++)
			{
				if (!bWhile.IsNil && !(bool)Eval(bWhile)) break;
				if ((bool)Eval(bFor)) { a.Found = true; return true; }
				VoDbSkip(1);
			}
			a.Found = false;
			return true;
		}

		public static bool VoDbContinue()
		{
			var a = Cur;
			if (a == null || a.Locate.IsNil) return false;
			a.Found = false;
			for (VoDbSkip(1); !a.Eof; VoDbSkip(1))
			{
				if ((bool)Eval(a.Locate)) { a.Found = true; break; }
			}
			return true;
		}

		// ---- orders: kept in memory, one per tag --------------------------------------------
		private static DbfOrder FindOrder(DbfWorkarea a, string cBag, __Usual cOrder)
		{
			if (cOrder.IsNil) return a.Order;
			if (cOrder.IsNumeric) return (int)cOrder >= 1 && (int)cOrder <= a.Orders.Count ? a.Orders[(int)cOrder - 1] : null;
			return a.Orders.Find(o => string.Equals(o.Name, ((string)cOrder).Trim(), StringComparison.OrdinalIgnoreCase));
		}

		public static bool VoDbOrdCreate(string cBag, __Usual cOrder, string cKey, __Usual bKey, bool lUnique, DbOrderCondInfo sCond)
		{
			var a = Cur;
			if (a == null || (bKey.IsNil && a.FieldIndex(cKey) == 0)) return false;
			string cName = cOrder.IsNil || (string)cOrder == "" ? Path.GetFileNameWithoutExtension(cBag ?? a.FileName) : (string)cOrder;
			a.Orders.RemoveAll(o => string.Equals(o.Name, cName, StringComparison.OrdinalIgnoreCase));
			var ord = new DbfOrder { Name = cName.ToUpperInvariant(), Bag = cBag ?? "", Expression = cKey, KeyBlock = bKey, Unique = lUnique, ForBlock = sCond?.ForBlock ?? __Usual._NIL, Descending = sCond?.Descending ?? false };
			a.Orders.Add(ord);
			a.Order = ord;
			return VoDbGoTop();
		}

		public static bool VoDbOrdDestroy(string cBag, __Usual cOrder)
		{
			var a = Cur;
			var o = a == null ? null : FindOrder(a, cBag, cOrder);
			if (o == null) return false;
			a.Orders.Remove(o);
			if (a.Order == o) a.Order = null;
			return true;
		}

		/// <summary>
		/// No index file is read: this only reports whether an in-memory order already carries that
		/// bag name, where X# opens the bag from disk and adds its tags.
		/// </summary>
		public static bool VoDbOrdListAdd(string cBag, __Usual cOrder) => Cur != null && Cur.Orders.Exists(o => string.Equals(o.Bag, cBag, StringComparison.OrdinalIgnoreCase));
		public static bool VoDbOrdListClear(string cBag, __Usual cOrder) { if (Cur == null) return false; Cur.Orders.Clear(); Cur.Order = null; return true; }
		public static bool VoDbOrdListRebuild() { if (Cur == null) return false; foreach (var o in Cur.Orders) o.Recnos = null; return true; }

		public static bool VoDbOrdSetFocus(string cBag, __Usual cOrder, out string cPrevious)
		{
			var a = Cur;
			cPrevious = a?.Order?.Name ?? "";
			if (a == null) return false;
			if (cOrder.IsNil || (cOrder.IsNumeric && (int)cOrder == 0) || (cOrder.IsString && (string)cOrder == ""))
			{
				a.Order = null;
				return true;
			}
			var o = FindOrder(a, cBag, cOrder);
			if (o == null) return false;
			a.Order = o;
			return true;
		}

		/// <summary>
		/// Only the ordinals in the switch get an answer and the rest give false, unlike X#, which
		/// supports many more DBOI_ codes.
		/// </summary>
		public static bool VoDbOrderInfo(uint nOrdinal, string cBag, __Usual cOrder, ref __Usual xValue)
		{
			var a = Cur;
			if (a == null) return false;
			var o = FindOrder(a, cBag, cOrder);
			switch (nOrdinal)
			{
				case 39: xValue = o?.ScopeTop ?? __Usual._NIL; return true;
				case 40: xValue = o?.ScopeBottom ?? __Usual._NIL; return true;
				case 2: xValue = o?.Expression ?? ""; return true;
				case 5: xValue = o?.Name ?? ""; return true;
				case 6: xValue = o == null ? 0 : a.Orders.IndexOf(o) + 1; return true;
				case 7: xValue = o?.Bag ?? ""; return true;
				case 26: xValue = o == null ? a.RecCount : Seq(a).Count; return true;
			}
			return false;
		}

		/// <summary>nScope 0 sets the top scope of the active order, any other value the bottom one.</summary>
		public static __Usual OrdScope(int nScope, __Usual xValue)
		{
			var o = Cur?.Order;
			if (o == null) return __Usual._NIL;
			var old = nScope == 0 ? o.ScopeTop : o.ScopeBottom;
			if (nScope == 0) o.ScopeTop = xValue; else o.ScopeBottom = xValue;
			return old;
		}

		// ---- further runtime functions Classmate calls ----------------------------------------
		public static string GetDateFormat() => SetDateFormat();

		// Relations between areas are not kept by this stand-in.
		public static bool VoDbSetRelation(string cAlias, __Usual bRel, string cRel, string cName) => false;
		public static bool VoDbClearRelation() => Cur != null;
		public static bool VoDbRelation(uint nPos, ref string cRel) => false;
		public static uint VoDbRSelect(uint nPos) => 0;
	}
}

namespace XSharp.RT.Enums
{
	/// <summary>The USUAL type numbers that UsualType returns.</summary>
	public enum __UsualTypeNumber : uint { NIL = 0, LONG = 1, DATE = 2, FLOAT = 3, ARRAY = 5, LOGIC = 8, STRING = 7, SYMBOL = 10, PTR = 18 }
}

namespace XSharp.RT
{
	public static partial class Functions
	{
		public static bool IsInstanceOf(object o, string cClass) => IsInstanceOf(new __Usual(o), cClass);
		public static unsafe string Psz2String(void* p) => Psz2String((IntPtr)p);
		public static __Date ConDate(uint y, uint m, uint d) => ConDate((int)y, (int)m, (int)d);
		public static string PadR(__Usual u, uint n, string cFill) => PadR(u, (int)n, cFill);
	}
}

namespace XSharp.Core
{
	public static partial class Functions
	{
		/// <summary>Chr of a separator that GetTimeSep returns as a string already.</summary>
		public static string Chr(string c) => c;
	}
}

namespace XSharp.RT
{
	public static partial class Functions
	{
		public static bool IsMethod(object o, string cName) => IsMethod(new __Usual(o), cName);
	}
}
