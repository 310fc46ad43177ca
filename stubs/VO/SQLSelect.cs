// Stand-in for VO's SQLSelect (VOSQLClasses): a data server over the rows of one T-SQL query on a
// SQLConnection (PostgreSQL through SQLTranslate). The rows are read at Execute (or at first use);
// values come back as VO types: NULL as NIL, numbers as LONG/FLOAT, text as STRING, dates as DATE.
// A failing statement leaves the server empty, at BoF and EoF, with Status set and ErrInfo telling why.
// FieldPut/Append/Delete/Update write back to the first table named after FROM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using XSharp;

namespace VO
{
	public partial class SQLSelect : DataServer
	{
		private readonly List<object[]> _aRows = new List<object[]>();
		private readonly Dictionary<object[], object[]> _aOrig = new Dictionary<object[], object[]>();
		private string[] _aNames = new string[0];
		private Type[] _aTypes = new Type[0];
		private int[] _aWidths = new int[0], _aDec = new int[0];
		private int _nPos, _nState;
		private bool _lBoF = true, _lEoF = true;
		private __Usual[] _aArgs = new __Usual[0];

		public string SQLString { get; set; }
		public SQLConnection Connection { get; set; }
		public SQLErrorInfo ErrInfo { get; private set; }
		public __Usual Status => ErrInfo == null ? __Usual._NIL : new __Usual(ErrInfo);

		public SQLSelect(string cStatement, SQLConnection oConn)
		{
			SQLString = cStatement;
			Connection = oConn;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "cStatement", "oConn" })]
		public SQLSelect(params __Usual[] aArgs) : this(aArgs.Length > 0 ? (string)aArgs[0] : "", aArgs.Length > 1 ? aArgs[1].Value as SQLConnection : null)
		{
		}

		public bool Execute(params __Usual[] aArgs)
		{
			_aArgs = aArgs ?? new __Usual[0];
			Clear();
			_nState = 1;
			SQLErrorInfo oErr = new SQLErrorInfo("No connection", "", SQLString);
			bool lOk = Connection != null && Connection.Run(SQLString, _aArgs, Read, out oErr);
			ErrInfo = oErr;
			if (!lOk) Clear();
			_lBoF = _lEoF = _aRows.Count == 0;
			return lOk;
		}

		private void Read(NpgsqlCommand cmd)
		{
			using (var r = cmd.ExecuteReader())
			{
				do
				{
					if (r.FieldCount == 0 || _aNames.Length > 0) continue;
					int n = r.FieldCount;
					_aNames = new string[n]; _aTypes = new Type[n]; _aWidths = new int[n]; _aDec = new int[n];
					for (int i = 0; i < n; i++)
					{
						_aNames[i] = r.GetName(i);
						_aTypes[i] = r.GetFieldType(i);
						var m = Regex.Match(r.GetDataTypeName(i), @"\((\d+)(?:,\s*(\d+))?\)");
						_aWidths[i] = m.Success ? int.Parse(m.Groups[1].Value) : 0;
						_aDec[i] = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
					}
					while (r.Read())
					{
						var a = new object[n];
						r.GetValues(a);
						_aRows.Add(a);
					}
				} while (r.NextResult());
			}
		}

		private void Clear()
		{
			_aRows.Clear(); _aOrig.Clear();
			_aNames = new string[0];
			_nPos = 0;
			_lBoF = _lEoF = true;
		}

		private void Ready()
		{
			if (_nState == 0) Execute(_aArgs);
		}

		public override bool EoF { get { Ready(); return _lEoF || _nPos >= _aRows.Count; } }
		public override bool BoF { get { Ready(); return _lBoF; } }
		public bool Eof => EoF;
		public bool Bof => BoF;
		public override int RecNo { get { Ready(); return _nPos + 1; } }
		public override int RecCount { get { Ready(); return _aRows.Count; } }
		public override int FCount { get { Ready(); return _aNames.Length; } }

		public override string FieldName(int nPos) => nPos >= 1 && nPos <= FCount ? _aNames[nPos - 1].ToUpperInvariant() : "";

		public override int FieldPos(__Usual uField)
		{
			Ready();
			if (uField.IsNumeric) return (int)uField >= 1 && (int)uField <= _aNames.Length ? (int)uField : 0;
			string c = uField.ToString().Trim();
			return Array.FindIndex(_aNames, x => string.Equals(x, c, StringComparison.OrdinalIgnoreCase)) + 1;
		}

		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);

		public override __Usual FieldGet(__Usual uField)
		{
			int n = FieldPos(uField);
			if (n == 0 || EoF) return __Usual._NIL;
			return ToUsual(_aRows[_nPos][n - 1]);
		}

		internal static __Usual ToUsual(object o)
		{
			switch (o)
			{
				case null: case DBNull _: return __Usual._NIL;
				case decimal m: return new __Float((double)m, 0, (decimal.GetBits(m)[3] >> 16) & 0xFF);
				case double d: return new __Float(d, 0, 2);
				case float f: return new __Float(f, 0, 2);
				case DateTime t: return new __Date(t);
				case byte[] b: return Encoding.UTF8.GetString(b);
				case Guid g: return g.ToString();
				case TimeSpan s: return s.ToString();
				default: return new __Usual(o);
			}
		}

		public override __Usual FieldPut(__Usual uField, __Usual uValue)
		{
			int n = FieldPos(uField);
			if (n == 0 || EoF) return __Usual._NIL;
			var a = _aRows[_nPos];
			if (!_aOrig.ContainsKey(a)) _aOrig[a] = (object[])a.Clone();
			// a logic value (a check box) goes into a text column as the program writes it there: '.T.' or '.F.'
			a[n - 1] = uValue.IsLogic && _aTypes[n - 1] == typeof(string) ? ((bool)uValue ? ".T." : ".F.") : SQLConnection.ToDb(uValue);
			return uValue;
		}

		/// <summary>Puts back into the current row the value the field was read with (undoes a FieldPut not yet written).</summary>
		public void __FieldRevert(__Usual uField)
		{
			int n = FieldPos(uField);
			if (n > 0 && !EoF && _aOrig.TryGetValue(_aRows[_nPos], out object[] aOld) && aOld != null) _aRows[_nPos][n - 1] = aOld[n - 1];
		}

		public int FieldWidth(__Usual uField)
		{
			int n = FieldPos(uField);
			if (n == 0) return 0;
			if (_aWidths[n - 1] > 0) return _aWidths[n - 1];
			return Math.Max(1, _aRows.Select(a => ToUsual(a[n - 1]).ToString().Length).DefaultIfEmpty(10).Max());
		}

		public string FieldType(__Usual uField)
		{
			int n = FieldPos(uField);
			if (n == 0) return "";
			Type t = _aTypes[n - 1];
			return t == typeof(string) || t == typeof(char) ? "C" : t == typeof(DateTime) ? "D" : t == typeof(bool) ? "L" : t.IsPrimitive || t == typeof(decimal) ? "N" : "M";
		}

		/// <summary>DBS_NAME (1), DBS_TYPE (2), DBS_LEN (3), DBS_DEC (4) of a field; NIL for a field that is not there.</summary>
		public __Usual FieldInfo(__Usual nKind, __Usual uField)
		{
			int n = FieldPos(uField);
			if (n == 0) return __Usual._NIL;
			switch ((int)nKind)
			{
				case 1: return FieldName(n);
				case 2: return FieldType(n);
				case 3: return FieldWidth(n);
				case 4: return _aDec[n - 1];
				default: return __Usual._NIL;
			}
		}

		public __Array DBStruct
		{
			get
			{
				var a = new __Array();
				for (int i = 1; i <= FCount; i++) a.Add(new __Array(FieldName(i), FieldType(i), FieldWidth(i), _aDec[i - 1]));
				return a;
			}
		}

		public override bool Skip(__Usual nRecords)
		{
			Ready();
			int n = nRecords.IsNil ? 1 : (int)nRecords;
			_nPos += n;
			_lBoF = _nPos < 0 || _aRows.Count == 0;
			_lEoF = _nPos >= _aRows.Count;
			_nPos = Math.Max(0, Math.Min(_nPos, _aRows.Count));
			return true;
		}

		public override bool GoTop() => GoTo(1);
		public override bool GoBottom() => GoTo(RecCount);

		public override bool GoTo(__Usual nRecord)
		{
			Ready();
			_nPos = Math.Max(0, Math.Min((int)nRecord - 1, _aRows.Count));
			_lBoF = _aRows.Count == 0;
			_lEoF = _nPos >= _aRows.Count;
			return true;
		}

		/// <summary>Reads up to nMax rows from the current one on: an array of {field1, field2} pairs; the server ends after the last row read.</summary>
		public __Array GetLookupTable(__Usual nMax, __Usual uField1, __Usual uField2)
		{
			var a = new __Array();
			for (int i = 0; i < (int)nMax && !EoF; i++)
			{
				a.Add(new __Array(FieldGet(uField1), FieldGet(uField2)));
				Skip(1);
			}
			return a;
		}

		public override bool Close()
		{
			// closing a server that a window still shows frees no rows: the window keeps them, as in VO
			if (aClients.Count > 0) return true;
			Clear();
			_nState = 2;
			return true;
		}

		public bool RLock(__Usual nRecord = default) => true;
		public bool Unlock(__Usual nRecord = default) => true;

		// ---- writing back to the table after FROM ----
		private string Table => Regex.Match(SQLTranslate.ToPostgres(SQLString, Connection?.Database), @"\bfrom\s+([\w.""]+)", RegexOptions.IgnoreCase).Groups[1].Value;

		public override bool Append()
		{
			Ready();
			var a = Enumerable.Repeat((object)DBNull.Value, _aNames.Length).ToArray();
			_aRows.Add(a);
			_aOrig[a] = null;
			return GoTo(_aRows.Count);
		}

		public override bool Delete()
		{
			if (EoF || !Write(_aRows[_nPos], true)) return false;
			_aRows.RemoveAt(_nPos);
			return GoTo(_nPos + 1);
		}

		public bool Update() => Commit();

		public override bool Commit()
		{
			foreach (var a in _aOrig.Keys.ToList())
			{
				if (!Write(a, false)) return false;
				_aOrig.Remove(a);
			}
			return true;
		}

		// One row: an insert (appended), an update of the changed columns, or a delete; the row is
		// found by its table's primary key where the select holds it, else by all its original values.
		private bool Write(object[] a, bool lDelete)
		{
			_aOrig.TryGetValue(a, out object[] aOld);
			bool lNew = _aOrig.ContainsKey(a) && aOld == null;
			if (lNew && lDelete) return true;
			aOld = aOld ?? a;
			var aArgs = new List<__Usual>();
			Func<object, string> p = o => { aArgs.Add(ToUsual(o)); return "?"; };
			string cT = Table, cSql;
			var aCols = Enumerable.Range(0, _aNames.Length);
			if (lNew)
			{
				var aSet = aCols.Where(i => !(a[i] is DBNull)).ToList();
				cSql = "insert into " + cT + " (" + string.Join(",", aSet.Select(i => _aNames[i])) + ") values (" + string.Join(",", aSet.Select(i => p(a[i]))) + ")";
			}
			else
			{
				string cSet = string.Join(",", aCols.Where(i => !Equals(a[i], aOld[i])).Select(i => _aNames[i] + "=" + p(a[i])));
				if (!lDelete && cSet == "") return true;
				string[] aKluc = Kluc(cT);
				var aHladaj = aCols.Where(i => aKluc.Contains(_aNames[i], StringComparer.OrdinalIgnoreCase) && !(aOld[i] is DBNull)).ToList();
				if (aHladaj.Count == 0 || aHladaj.Count < aKluc.Length) aHladaj = aCols.ToList();
				string cWhere = string.Join(" and ", aHladaj.Select(i => aOld[i] is DBNull ? _aNames[i] + " is null" : _aNames[i] + "=" + p(aOld[i])));
				cSql = (lDelete ? "delete from " + cT : "update " + cT + " set " + cSet) + " where ctid=(select ctid from " + cT + " where " + cWhere + " limit 1)";
			}
			SQLErrorInfo oErr = new SQLErrorInfo("No connection", "", cSql);
			bool lOk = Connection != null && Connection.Run(cSql, aArgs.ToArray(), c => c.ExecuteNonQuery(), out oErr);
			ErrInfo = oErr;
			return lOk;
		}

		// the primary key columns of the table written back to, read from the catalog once
		private string _cKlucTab;
		private string[] _aKluc;
		private string[] Kluc(string cT)
		{
			if (_cKlucTab == cT) return _aKluc;
			var a = new List<string>();
			Connection?.Run("select a.attname from pg_index i join pg_attribute a on a.attrelid = i.indrelid and a.attnum = any(i.indkey) where i.indisprimary and i.indrelid = to_regclass(?)",
				new __Usual[] { cT }, c => { using (var r = c.ExecuteReader()) while (r.Read()) a.Add(r.GetString(0)); }, out _);
			_cKlucTab = cT;
			return _aKluc = a.ToArray();
		}

		public static implicit operator __Usual(SQLSelect o) => new __Usual((object)o);
		public static explicit operator SQLSelect(__Usual u) => (SQLSelect)u.Value;
	}
}
