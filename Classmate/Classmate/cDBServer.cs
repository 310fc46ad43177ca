/*
 * Wraps one RDD workarea, held as its area number in nArea, behind the IDataServer members. Most
 * members run their runtime call through __AreaEval with nArea, or bracket it with __pushWorkarea
 * and __popWorkarea, so the call targets this object's table rather than whichever area is
 * currently selected. Open must succeed first: it picks an RDD from a one-element name array or a
 * two-element assembly/type array, opens the table and records the new area number. Close, also
 * run by the finalizer, closes that area and resets nArea to zero, which makes Used false.
 */
using System.Reflection;
using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using XSharp.RDD.Support;
using static XSharp.RT.Functions;
using static Classmate_Rdd.Functions;

namespace Classmate
{
	/// <summary>
	/// Classmate Database Server representative of a RDD Workarea. REPLACES OLD DbServer class which is based on XSharp Supplied class which 
	/// is dependent on VO RT DLL.
	/// </summary>
	public class cDBServer : IDataServer
	{
		/// <summary>
		/// Ordinals passed to VoDbFieldInfo by FieldName, FieldTypeUsual and FieldWidth.
		/// </summary>
		private const uint DBS_NAME = 1;
		private const uint DBS_TYPE = 2;
		private const uint DBS_LEN = 3;
		private const uint DBS_DEC = 4;
		/// <summary>
		/// Ordinals passed to Info and OrdInfo for the file-lock state and the top and bottom scope
		/// values.
		/// </summary>
		private const uint DBI_ISFLOCK = 20;
		private const uint DBOI_SCOPETOP = 39;
		private const uint DBOI_SCOPEBOTTOM = 40;
		/// <summary>
		/// Usual type codes that FieldTypeUsual returns for numeric fields.
		/// </summary>
		private const int IS_INT = 1;
		private const int IS_FLOAT = 3;

		/// <summary>
		/// Area number of the opened table; zero until Open succeeds and again after Close.
		/// </summary>
		protected int nArea;

		/// <summary>
		/// Reads nArea directly, without selecting the area first.
		/// </summary>
		public virtual string Alias => VoDbAlias((uint)nArea);

		public virtual int Area => nArea;

		public override bool Bof => __AreaEval(nArea, () => VoDbBof());

		public virtual __Array DBStruct => __AreaEval(nArea, () => DbStruct());

		public override bool Deleted => __AreaEval(nArea, () => VoDbDeleted());

		public override bool Eof => __AreaEval(nArea, () => VoDbEof());

		public virtual Error Error => new Error();

		public override uint FCount => __AreaEval(nArea, () => XSharp.RT.Functions.FCount());

		public virtual string Filter => __AreaEval(nArea, () => VoDbFilter());

		public virtual bool Found
		{
			get => __AreaEval(nArea, () => VoDbFound());
			// The setter has no result, so it pushes this area, sets the flag and pops back.
			set { __pushWorkarea(nArea); VoDbSetFound(value); __popWorkarea(); }
		}

		public override int LastRec => __AreaEval(nArea, () => VoDbLastRec());

		public virtual __Usual LocateCondition
		{
			// Write-only: it only stores the condition that a later Continue uses.
			set { __pushWorkarea(nArea); VoDbSetLocate(value); __popWorkarea(); }
		}

		public virtual __Date LUpdate => __AreaEval(nArea, () => XSharp.RT.Functions.LUpdate());

		public virtual string OrdBagExt => __AreaEval(nArea, () => VoDbOrdBagExt());

		public virtual string RDDName => __AreaEval(nArea, () => VoDbRddName());

		public override int RecNo => (int)__AreaEval(nArea, () => VoDbRecno());

		public virtual __Array RLockList => __AreaEval(nArea, () => DbRLockList());

		/// <summary>
		/// Reports LastRec unchanged.
		/// </summary>
		public override int RowCount => LastRec;

		/// <summary>
		/// True for any positive area number, so it turns false once Close resets nArea.
		/// </summary>
		public virtual bool Used => (nArea > 0);

		/// <summary>
		/// Closes the area if the object is collected while still open; after an explicit Close,
		/// nArea is zero and the call returns at once.
		/// </summary>
		~cDBServer()
		{
			Close();
		}

		public override bool Append(bool lReleaseLocks)
		{
			return __AreaEval(nArea, () => VoDbAppend(lReleaseLocks));
		}

		public virtual bool ClearFilter()
		{
			return __AreaEval(nArea, () => VoDbClearFilter());
		}

		public virtual bool ClearIndex(string cIndexFile, __Usual cOrder)
		{
			return __AreaEval(nArea, () => VoDbOrdListClear(cIndexFile, cOrder));
		}

		public virtual bool ClearLocate()
		{
			return __AreaEval(nArea, () => VoDbClearLocate());
		}

		public virtual bool ClearRelation()
		{
			return __AreaEval(nArea, () => VoDbClearRelation());
		}

		public override bool Close()
		{
			bool lClose;

			// Never opened or already closed: report success without touching any workarea.
			if (nArea == 0)
			{
				return true;
			}

			lClose = __AreaEval(nArea, () => VoDbCloseArea());
			// Cleared even when closing failed, so later calls no longer address that area.
			nArea = 0;
			return lClose;
		}

		public virtual bool Commit()
		{
			return __AreaEval(nArea, () => VoDbCommit());
		}

		public virtual bool Continue()
		{
			return __AreaEval(nArea, () => VoDbContinue());
		}

		public override bool Delete()
		{
			bool lDeleted;
			uint nRecNo;

			nRecNo = (uint)RecNo;

			// A held file lock makes a record lock unnecessary; otherwise the current record must
			// be locked, and if that fails nothing is deleted and false is returned. Info raises
			// an RDD error if the lock state can't be read.
			if ((bool)Info(DBI_ISFLOCK) ||		// Test if file locked
				RLock(nRecNo))					// Try record locking
			{
				lDeleted = __AreaEval(nArea, () => VoDbDelete());
				// Unlock runs for the record number in both lock cases.
				Unlock(nRecNo);
			}
			else
			{
				lDeleted = false;
			}

			return lDeleted;
		}

		public virtual bool Eval(__Usual bExecute, __Usual bForCondition, __Usual bWhileCondition, __Usual nNext, __Usual nRecord, bool lRest)
		{
			return __AreaEval(nArea, () => VoDbEval(bExecute, bForCondition, bWhileCondition, nNext, nRecord, lRest));
		}

		public override __Usual FieldGet(uint nField)
		{
			// Filled by reference; the result of VoDbFieldGet is not checked, so on failure the
			// default value is returned.
			__Usual xValue = default;

			__pushWorkarea(nArea);
			VoDbFieldGet(nField, ref xValue);
			__popWorkarea();

			return xValue;
		}

		public override __Usual FieldGetSym(__Symbol symField)
		{
			// The symbol is resolved to a field position inside this area, then read like any
			// numbered field.
			return FieldGet(__AreaEval(nArea, () => FieldPosSym(symField)));
		}

		public virtual __Usual FieldInfo(uint nOrdinal, uint nField)
		{
			__Usual xValue = default;

			// On success the value filled by reference is returned; otherwise an RDD error is
			// raised and NIL follows.
			if (__AreaEval(nArea, () => VoDbFieldInfo(nOrdinal, nField, ref xValue)))
			{
				return xValue;
			}

			Classmate_Function.Functions.ThrowError("RDD", 0, 0, 0, "Method FieldInfo", "Invalid Parameters");
			return __Usual._NIL;
		}

		public override string FieldName(uint nField)
		{
			return (string)FieldInfo(DBS_NAME, nField);
		}

		public override uint FieldPos(string cFieldName)
		{
			return __AreaEval(nArea, () => XSharp.RT.Functions.FieldPos(cFieldName));
		}

		public override bool FieldPut(uint nField, __Usual xValue)
		{
			return __AreaEval(nArea, () => VoDbFieldPut(nField, xValue));
		}

		public virtual bool FieldPutSym(__Symbol symField, __Usual xValue)
		{
			return FieldPut(__AreaEval(nArea, () => FieldPosSym(symField)), xValue);
		}

		public override int FieldTypeUsual(uint nField)
		{
			// Numeric fields are classified by their decimals, e.g. type "N" with 2 decimals gives
			// IS_FLOAT (3) and 0 decimals gives IS_INT (1).
			if ((string)FieldInfo(DBS_TYPE, nField) == "N")
			{
				if (FieldInfo(DBS_DEC, nField) == 0)
				{
					return IS_INT;
				}
				else
				{
					return IS_FLOAT;
				}
			}
			else
			{
				// Other types are judged by the value in the current record, so the result depends
				// on where the area is positioned.
				return (int)UsualType(FieldGet(nField));
			}
		}

		public override int FieldWidth(uint nField)
		{
			return (int)FieldInfo(DBS_LEN, nField);
		}

		public virtual bool FLock()
		{
			return __AreaEval(nArea, () => VoDbFlock());
		}

		public override bool GoBottom()
		{
			return __AreaEval(nArea, () => VoDbGoBottom());
		}

		public override bool Goto(uint nRecNo)
		{
			return __AreaEval(nArea, () => VoDbGoto(nRecNo));
		}

		public override bool GoTop()
		{
			return __AreaEval(nArea, () => VoDbGoTop());
		}

		public virtual __Usual Info(uint nOrdinal)
		{
			__Usual xValue = default;

			if (__AreaEval(nArea, () => VoDbInfo(nOrdinal, ref xValue)))
			{
				return xValue;
			}

			Classmate_Function.Functions.ThrowError("RDD", 0, 0, 0, "Method Info", "Invalid Parameter");
			return __Usual._NIL;
		}

		public virtual bool Locate(__Usual bForCondition, __Usual bWhileCondition, int nNext, __Usual nRecord, bool lRest)
		{
			return __AreaEval(nArea, () => VoDbLocate(bForCondition, bWhileCondition, nNext, nRecord, lRest));
		}

		public virtual bool Open(string cFile, string cAlias, bool lShared = true, bool lReadOnly = false, __Array aRDDs = null)
		{
			Assembly oRDD;
			uint nStartArea = 0;
			bool lOpen = false;
			System.Type sType;

			// An empty alias is replaced by the first free generated name, such as "_XYZ1".
			if (cAlias == "")
			{
				cAlias = GetUniqueAlias();
			}

			// No RDD given: fall back to the one-element DBFCDX array.
			if (aRDDs == null || ALen(aRDDs) == 0)
			{
				aRDDs = (__Array)DBFCDX;
			}

			// One element is the name of an RDD known to the runtime; the first argument true
			// opens it in a new area.
			if (ALen(aRDDs) == 1)
			{
				nStartArea = VoDbGetSelect();
				lOpen = VoDbUseArea(true, (string)aRDDs[0], cFile, cAlias, lShared, lReadOnly);
			}
			else if (ALen(aRDDs) == 2)
			{
				// Two elements are an assembly file in the module directory and the RDD type
				// inside it; the type lookup ignores case and does not throw.
				oRDD = Assembly.LoadFile(Classmate_Rdd.AssemblyPaths.ModulePath() + "\\" + (string)aRDDs[0]);
				sType = oRDD.GetType((string)aRDDs[1], false, true);

				if (oRDD != null) // Loaded OK?
				{
					// The selected area is saved before opening so it can be restored after the
					// new area becomes selected.
					nStartArea = VoDbGetSelect();
					lOpen = VoDbUseArea(true, sType, cFile, cAlias, lShared, lReadOnly);
				}
			}

			// Right after a successful open, the selected area is the new one, so its number is
			// kept here.
			if (lOpen)
			{
				nArea = (int)VoDbGetSelect();
			}

			// Restores the area selected before the call. With three or more RDD entries nothing
			// is opened, lOpen stays false and nStartArea stays zero.
			VoDbSelect(nStartArea, out nStartArea);
			return lOpen;
		}

		public virtual bool OrdCreate(string cIndexFile, __Usual cOrder, string cKeyValue, __Usual bKeyValue, [DefaultParameterValue(false, 0)] bool lUnique, DbOrderCondInfo sCondInfo)
		{
			return __AreaEval(nArea, () => VoDbOrdCreate(cIndexFile, cOrder, cKeyValue, bKeyValue, lUnique, sCondInfo));
		}

		public virtual bool OrdDestroy(string cIndexFile, __Usual cOrder)
		{
			return __AreaEval(nArea, () => VoDbOrdDestroy(cIndexFile, cOrder));
		}

		public virtual __Usual OrdInfo(uint nOrdinal, string cIndexFile, __Usual cOrder)
		{
			__Usual xValue = default;

			if (__AreaEval(nArea, () => VoDbOrderInfo(nOrdinal, cIndexFile, cOrder, ref xValue)))
			{
				return xValue;
			}

			Classmate_Function.Functions.ThrowError("RDD", 0, 0, 0, "Method OrdInfo", "Invalid Parameter");
			return __Usual._NIL;
		}

		public virtual __Usual OrdScope(int nScope, __Usual xValue)
		{
			__Usual uTemp;

			// nScope 0 means the top scope and any other value the bottom one; the current value
			// is read before it is changed.
			if (nScope == 0)
			{
				uTemp = OrdInfo(DBOI_SCOPETOP, "", __Usual._NIL);
			}
			else
			{
				uTemp = OrdInfo(DBOI_SCOPEBOTTOM, "", __Usual._NIL);
			}

			// Sets the new scope in this area and returns the previous one, e.g. OrdScope(0, "B")
			// returns the old top scope value.
			__pushWorkarea(nArea);
			XSharp.RT.Functions.OrdScope(nScope, xValue);
			__popWorkarea();

			return uTemp;
		}

		public virtual bool Pack()
		{
			return __AreaEval(nArea, () => VoDbPack());
		}

		public virtual bool Recall()
		{
			bool lRecalled;
			uint nRecNo;

			nRecNo = (uint)RecNo;

			// Unlike Delete, no file-lock check is made, so recalling always needs the record
			// lock.
			if (RLock(nRecNo))
			{
				lRecalled = __AreaEval(nArea, () => VoDbRecall());
				Unlock(nRecNo);
			}
			else
			{
				lRecalled = false;
			}

			return lRecalled;
		}

		public virtual __Usual RecordInfo(uint nOrdinal, __Usual nRecID)
		{
			__Usual xValue = default;

			if (__AreaEval(nArea, () => VoDbRecordInfo(nOrdinal, nRecID, ref xValue)))
			{
				return xValue;
			}

			Classmate_Function.Functions.ThrowError("RDD", 0, 0, 0, "Method RecordInfo", "Invalid Parameter");
			return __Usual._NIL;
		}

		public virtual bool Reindex()
		{
			return __AreaEval(nArea, () => VoDbOrdListRebuild());
		}

		public virtual string Relation(int nPos)
		{
			string sRelation;

			sRelation = "";

			// Gives an empty string when the call fails.
			if (__AreaEval(nArea, () => VoDbRelation((uint)nPos, ref sRelation)))
			{
				return sRelation;
			}

			return "";
		}

		public virtual uint RelationWorkArea(uint nPos)
		{
			return __AreaEval(nArea, () => VoDbRSelect(nPos));
		}

		public override bool RLock([DefaultParameterValue(0L, 1)] __Usual nRecNo)
		{
			return __AreaEval(nArea, () => VoDbRlock(nRecNo));
		}

		public virtual bool Seek(__Usual xValue, bool lSoftSeek)
		{
			__pushWorkarea(nArea);
			// The seek result is not used directly; success is read back through Found.
			VoDbSeek(xValue, lSoftSeek);
			__popWorkarea();

			return Found;
		}

		public virtual bool SetFilter(__Usual bCondition, string cCondition)
		{
			return __AreaEval(nArea, () => VoDbSetFilter(bCondition, cCondition));
		}

		public virtual bool SetIndex(string cIndexFile, __Usual cOrder)
		{
			return __AreaEval(nArea, () => VoDbOrdListAdd(cIndexFile, cOrder));
		}

		public virtual bool SetOrder(string cIndexFile, __Usual cOrder)
		{
			string sOrder;

			// The order name returned in sOrder is discarded.
			return __AreaEval(nArea, () => VoDbOrdSetFocus(cIndexFile, cOrder, out sOrder));
		}

		public virtual bool SetRelation(string cAlias, __Usual bRel, string cRel)
		{
			string sBackup;

			// An empty string is passed as the last argument of VoDbSetRelation.
			sBackup = "";

			return __AreaEval(nArea, () => VoDbSetRelation(cAlias, bRel, cRel, sBackup));
		}

		public override bool Skip(int nRecords)
		{
			return __AreaEval(nArea, () => VoDbSkip(nRecords));
		}

		public override bool Unlock([DefaultParameterValue(0L, 1)] __Usual nRecNo)
		{
			return __AreaEval(nArea, () => VoDbUnlock(nRecNo));
		}

		public virtual bool Zap()
		{
			return __AreaEval(nArea, () => VoDbZap());
		}
	}
}
