// Stand-in for the X# RDD layer (XSharp.RDD): a plain dBASE III DBF workarea (header, field
// descriptors, fixed-width records, deletion flag) with in-memory index orders. Written from the
// calls of Classmate's cDBServer; no memo files, no real index files, no network locks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace XSharp.RDD.Enums
{
	/// <summary>Field ordinals (DBS_*), area ordinals (DBI_*) and order ordinals (DBOI_*) the server asks for.</summary>
	public enum DbFieldInfo : uint { DBS_NAME = 1, DBS_TYPE = 2, DBS_LEN = 3, DBS_DEC = 4 }
	public enum DbInfo : uint { DBI_ISDBF = 1, DBI_FULLPATH = 10, DBI_ISFLOCK = 20, DBI_ALIAS = 21, DBI_SHARED = 36, DBI_LASTUPDATE = 6, DBI_GETRECSIZE = 5 }
	public enum DbOrder_Info : uint { DBOI_CONDITION = 1, DBOI_EXPRESSION = 2, DBOI_POSITION = 3, DBOI_NAME = 5, DBOI_NUMBER = 6, DBOI_BAGNAME = 7, DBOI_KEYCOUNT = 26, DBOI_SCOPETOP = 39, DBOI_SCOPEBOTTOM = 40 }
}

namespace XSharp.RDD.Support
{
	/// <summary>Conditions of an order to create (FOR, WHILE, descending); the stand-in honours ForBlock and Descending.</summary>
	public class DbOrderCondInfo
	{
		public __Usual ForBlock;
		public string ForExpression;
		public bool Descending;
	}
}

namespace XSharp.RDD
{
	public class DbfField
	{
		public string Name;
		public char Type;
		public int Length, Decimals, Offset;
	}

	public class DbfOrder
	{
		public string Name, Bag, Expression;
		public __Usual KeyBlock;
		public __Usual ForBlock;
		public bool Unique, Descending;
		public List<int> Recnos;
		public __Usual ScopeTop, ScopeBottom;
	}

	/// <summary>One open DBF table. Records are read and written straight through to the file.</summary>
	public class DbfWorkarea
	{
		public string Alias, FileName, Driver;
		public bool Shared, ReadOnly, Found, FileLocked;
		public readonly List<DbfField> Fields = new List<DbfField>();
		public readonly List<DbfOrder> Orders = new List<DbfOrder>();
		public readonly List<int> Locks = new List<int>();
		public DbfOrder Order;
		public __Usual Filter, Locate;
		public string FilterText = "";
		public DateTime Updated;
		public int RecCount, RecNo, HeaderLength, RecordLength;
		public bool Eof, Bof;
		private FileStream fs;
		private byte[] rec;
		private static readonly Encoding enc = XSharp.Core.Functions.Ansi;

		public DbfWorkarea(string cFile, bool lReadOnly)
		{
			FileName = cFile;
			ReadOnly = lReadOnly;
			fs = new FileStream(cFile, FileMode.Open, lReadOnly ? FileAccess.Read : FileAccess.ReadWrite, FileShare.ReadWrite);
			var h = new byte[32];
			fs.Read(h, 0, 32);
			Updated = new DateTime(1900 + h[1], Math.Max(1, (int)h[2]), Math.Max(1, (int)h[3]));
			RecCount = BitConverter.ToInt32(h, 4);
			HeaderLength = BitConverter.ToUInt16(h, 8);
			RecordLength = BitConverter.ToUInt16(h, 10);
			int nOffset = 1;
			var d = new byte[32];
			while (fs.Read(d, 0, 32) == 32 && d[0] != 0x0D)
			{
				var f = new DbfField { Name = enc.GetString(d, 0, 11).TrimEnd('\0', ' ').ToUpperInvariant(), Type = (char)d[11], Length = d[16], Decimals = d[17], Offset = nOffset };
				nOffset += f.Length;
				Fields.Add(f);
			}
			rec = new byte[RecordLength];
			GoTo(1);
		}

		public void Close() { fs?.Dispose(); fs = null; }

		private long Pos(int n) => HeaderLength + (long)(n - 1) * RecordLength;

		/// <summary>Positions on record n; outside 1..RecCount the area is at Eof on a blank record.</summary>
		public void GoTo(int n)
		{
			if (n < 1 || n > RecCount)
			{
				RecNo = RecCount + 1;
				Eof = true;
				Bof = RecCount == 0;
				for (int i = 0; i < rec.Length; i++) rec[i] = 32;
				return;
			}
			RecNo = n;
			Eof = Bof = false;
			fs.Position = Pos(n);
			fs.Read(rec, 0, RecordLength);
		}

		public bool Deleted => !Eof && rec[0] == (byte)'*';

		public __Usual GetValue(int nField)
		{
			var f = Fields[nField - 1];
			string s = enc.GetString(rec, f.Offset, f.Length);
			switch (f.Type)
			{
				case 'N':
				case 'F':
					s = s.Trim();
					if (f.Decimals == 0)
					{
						long.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out long l);
						return l >= int.MinValue && l <= int.MaxValue ? (__Usual)(int)l : l;
					}
					double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double d);
					return new __Float(d, f.Length, f.Decimals);
				case 'D':
					return DateTime.TryParseExact(s, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dt) ? new __Date(dt) : default(__Date);
				case 'L':
					return s == "T" || s == "t" || s == "Y" || s == "y";
				default:
					return s;
			}
		}

		public string Format(int nField, __Usual u)
		{
			var f = Fields[nField - 1];
			switch (f.Type)
			{
				case 'N':
				case 'F':
					string n = u.IsNil ? "" : ((double)u).ToString("F" + f.Decimals, System.Globalization.CultureInfo.InvariantCulture);
					return n.Length > f.Length ? new string('*', f.Length) : n.PadLeft(f.Length);
				case 'D':
					__Date d = u.IsNil ? default : (__Date)u;
					return d.IsEmpty ? new string(' ', 8) : d.Year.ToString("0000") + d.Month.ToString("00") + d.Day.ToString("00");
				case 'L':
					return (bool)u ? "T" : "F";
				default:
					string c = u.IsNil ? "" : (string)u;
					return c.Length > f.Length ? c.Substring(0, f.Length) : c.PadRight(f.Length);
			}
		}

		public bool PutValue(int nField, __Usual u)
		{
			if (ReadOnly || Eof || nField < 1 || nField > Fields.Count) return false;
			var f = Fields[nField - 1];
			enc.GetBytes(Format(nField, u), 0, f.Length, rec, f.Offset);
			// Each change goes to the file at once. The runtime's DBF driver holds it in a record
			// buffer until the record is left or committed.
			WriteRecord();
			return true;
		}

		public void SetDeleted(bool lDelete)
		{
			rec[0] = (byte)(lDelete ? '*' : ' ');
			WriteRecord();
		}

		private void WriteRecord()
		{
			fs.Position = Pos(RecNo);
			fs.Write(rec, 0, RecordLength);
			InvalidateOrders();
		}

		public bool Append()
		{
			if (ReadOnly) return false;
			RecCount++;
			RecNo = RecCount;
			Eof = Bof = false;
			for (int i = 0; i < rec.Length; i++) rec[i] = 32;
			fs.Position = Pos(RecNo);
			fs.Write(rec, 0, RecordLength);
			fs.WriteByte(0x1A);
			WriteHeader();
			InvalidateOrders();
			return true;
		}

		public void WriteHeader()
		{
			Updated = DateTime.Today;
			fs.Position = 1;
			fs.Write(new byte[] { (byte)(Updated.Year - 1900), (byte)Updated.Month, (byte)Updated.Day }, 0, 3);
			fs.Write(BitConverter.GetBytes(RecCount), 0, 4);
			fs.Flush();
		}

		/// <summary>Pack keeps the records not marked deleted; Zap keeps none.</summary>
		public bool Rewrite(bool lKeepUndeleted)
		{
			// Shared is not checked here, whereas the runtime's RDD refuses Pack and Zap on a
			// table opened shared.
			if (ReadOnly) return false;
			var keep = new List<byte[]>();
			for (int n = 1; lKeepUndeleted && n <= RecCount; n++)
			{
				GoTo(n);
				if (!Deleted) keep.Add((byte[])rec.Clone());
			}
			fs.SetLength(HeaderLength);
			fs.Position = HeaderLength;
			foreach (var r in keep) fs.Write(r, 0, RecordLength);
			fs.WriteByte(0x1A);
			RecCount = keep.Count;
			WriteHeader();
			InvalidateOrders();
			GoTo(1);
			return true;
		}

		public void Flush() { fs.Flush(); }

		/// <summary>
		/// Every write drops all built sequences, and Sequence then rebuilds one by rereading the
		/// whole table. The runtime's index orders are files updated key by key.
		/// </summary>
		private void InvalidateOrders() { foreach (var o in Orders) o.Recnos = null; }

		/// <summary>
		/// Without a KeyBlock, the expression is taken as a single field name, optionally after an
		/// alias and "-&gt;". The runtime's RDD compiles any key expression.
		/// </summary>
		public __Usual Key(DbfOrder o) => !o.KeyBlock.IsNil ? XSharp.RT.Functions.Eval(o.KeyBlock) : GetValue(FieldIndex(o.Expression));

		public int FieldIndex(string cName)
		{
			cName = (cName ?? "").Trim().ToUpperInvariant();
			if (cName.Contains("->")) cName = cName.Substring(cName.IndexOf("->") + 2);
			return Fields.FindIndex(f => f.Name == cName) + 1;
		}

		/// <summary>The record numbers in the order's key sequence, built when first needed after a change.</summary>
		public List<int> Sequence(DbfOrder o)
		{
			if (o.Recnos != null) return o.Recnos;
			int nSave = RecNo;
			var keys = new List<KeyValuePair<__Usual, int>>();
			for (int n = 1; n <= RecCount; n++)
			{
				GoTo(n);
				if (!o.ForBlock.IsNil && !(bool)XSharp.RT.Functions.Eval(o.ForBlock)) continue;
				var k = Key(o);
				if (o.Unique && keys.Exists(p => __Usual.Compare(p.Key, k) == 0)) continue;
				keys.Add(new KeyValuePair<__Usual, int>(k, n));
			}
			keys.Sort((a, b) => { int c = __Usual.Compare(a.Key, b.Key); return (o.Descending ? -c : c) != 0 ? (o.Descending ? -c : c) : a.Value.CompareTo(b.Value); });
			o.Recnos = keys.ConvertAll(p => p.Value);
			GoTo(nSave);
			return o.Recnos;
		}
	}
}
