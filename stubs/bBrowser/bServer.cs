// Stand-in for bBrowser's bArrayServer: a data server over an X# array of rows, described by a
// structure array {{name, type, length, decimals}, ...}; fields are also reachable as server:NAME.
using System;
using System.Collections.Generic;
using XSharp;

namespace bTools.bServer
{
	public partial class bArrayServer : VO.DataServer
	{
		private readonly List<string> aNames = new List<string>();
		private readonly __Array aData;
		private int nRec = 1;

		/// <summary>bArrayServer(aStruct, aData [, kMode]): the rows stay the caller's array.</summary>
		public bArrayServer(__Usual aStruct, __Usual aData, __Usual kMode = default)
		{
			this.aData = aData.IsArray ? (__Array)aData : new __Array(new __Usual[0]);
			if (aStruct.IsArray) foreach (__Usual f in (__Array)aStruct) aNames.Add((f.IsArray ? ((__Array)f)[0] : f).ToString().Trim().ToUpperInvariant());
			if (this.aData.Length == 0) nRec = 1;
		}
		public static implicit operator __Usual(bArrayServer s) => new __Usual((object)s);

		public override int RecCount => (int)aData.Length;
		public override int RecNo => Math.Min(nRec, RecCount + 1);
		public override bool EoF => nRec > RecCount;
		public override bool BoF => RecCount == 0 || nRec < 1;
		public override int FCount => aNames.Count;
		public override string FieldName(int nPos) => nPos >= 1 && nPos <= aNames.Count ? aNames[nPos - 1] : "";
		public override int FieldPos(__Usual uField) => uField.IsNumeric ? ((int)uField >= 1 && (int)uField <= aNames.Count ? (int)uField : 0) : aNames.IndexOf(uField.ToString().Trim().ToUpperInvariant()) + 1;

		private __Array Row => nRec >= 1 && nRec <= RecCount ? (__Array)aData[nRec - 1] : null;
		public override __Usual FieldGet(__Usual uField)
		{
			int n = FieldPos(uField);
			var r = Row;
			return r != null && n > 0 && n <= r.Length ? r[n - 1] : __Usual._NIL;
		}
		public override __Usual FieldPut(__Usual uField, __Usual uValue)
		{
			int n = FieldPos(uField);
			var r = Row;
			if (r != null && n > 0 && n <= r.Length) { r[n - 1] = uValue; Notify(VO.Functions.NOTIFYFIELDCHANGE, new __Symbol(FieldName(n))); }
			return uValue;
		}

		private bool Move(int n)
		{
			nRec = Math.Max(RecCount == 0 ? 1 : 0, Math.Min(n, RecCount + 1));
			Notify(VO.Functions.NOTIFYRECORDCHANGE);
			return nRec >= 1 && nRec <= RecCount;
		}
		public override bool Skip(__Usual nRecords) => Move(nRec + (nRecords.IsNil ? 1 : (int)nRecords));
		public override bool GoTop() => Move(1);
		public override bool GoBottom() => Move(RecCount);
		public override bool GoTo(__Usual nRecord) => Move((int)nRecord);
		public override bool Append()
		{
			var r = new __Usual[aNames.Count];
			XSharp.RT.Functions.AAdd(aData, new __Array(r));
			return Move(RecCount);
		}
		public override bool Delete()
		{
			if (Row == null) return false;
			XSharp.RT.Functions.ADel(aData, (uint)nRec);
			XSharp.RT.Functions.ASize(aData, (uint)(RecCount - 1));
			return Move(Math.Min(nRec, RecCount));
		}

		/// <summary>server:NAME reads and writes the field NAME of the current row.</summary>
		public virtual __Usual NoIVarGet(__Usual symName) => FieldPos(symName) > 0 ? FieldGet(symName) : throw new MissingMemberException(GetType().Name, symName.ToString());
		public virtual __Usual NoIVarPut(__Usual symName, __Usual uValue) => FieldPos(symName) > 0 ? FieldPut(symName, uValue) : throw new MissingMemberException(GetType().Name, symName.ToString());
	}
}
