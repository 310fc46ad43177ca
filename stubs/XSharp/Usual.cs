// Stand-in for the X# runtime's USUAL type (XSharp.__Usual): a value that carries its own type.
// Written from the program's use of it: NIL, numbers (LONG and FLOAT), strings, logics, dates,
// symbols, arrays, pointers, objects and code blocks, with the X# rules for mixing them.
using System;
using System.Globalization;

namespace XSharp
{
	public enum __UsualType : byte
	{
		Real8 = 16,
		Void = 0, Long = 1, Date = 2, Float = 3, Array = 5, Object = 6, String = 7, Logic = 8,
		Codeblock = 9, Symbol = 10, Ptr = 18, Int64 = 22, Decimal = 27
	}

	[Serializable]
	public readonly partial struct __Usual : IConvertible, IComparable, IIndexer
	{
		public static readonly __Usual _NIL = default;

		internal readonly __UsualType _type;
		internal readonly object _value;

		private __Usual(__UsualType type, object value) { _type = type; _value = value; }

		public __Usual(object o)
		{
			switch (o)
			{
				case null: _type = __UsualType.Void; _value = null; break;
				case __Usual u: _type = u._type; _value = u._value; break;
				case int i: _type = __UsualType.Long; _value = i; break;
				case short s: _type = __UsualType.Long; _value = (int)s; break;
				case ushort us: _type = __UsualType.Long; _value = (int)us; break;
				case byte b: _type = __UsualType.Long; _value = (int)b; break;
				case sbyte sb: _type = __UsualType.Long; _value = (int)sb; break;
				case uint ui: if (ui <= int.MaxValue) { _type = __UsualType.Long; _value = (int)ui; } else { _type = __UsualType.Int64; _value = (long)ui; } break;
				case long l: if (l >= int.MinValue && l <= int.MaxValue) { _type = __UsualType.Long; _value = (int)l; } else { _type = __UsualType.Int64; _value = l; } break;
				case ulong ul: _type = __UsualType.Int64; _value = (long)ul; break;
				case double d: _type = __UsualType.Float; _value = new __Float(d); break;
				case float f: _type = __UsualType.Float; _value = new __Float(f); break;
				case __Float fl: _type = __UsualType.Float; _value = fl; break;
				case decimal m: _type = __UsualType.Decimal; _value = m; break;
				case bool lg: _type = __UsualType.Logic; _value = lg; break;
				case string c: _type = __UsualType.String; _value = c; break;
				case char ch: _type = __UsualType.String; _value = ch.ToString(); break;
				case __Date dt: _type = __UsualType.Date; _value = dt; break;
				case DateTime dtm: _type = __UsualType.Date; _value = new __Date(dtm); break;
				case __Symbol sy: _type = __UsualType.Symbol; _value = sy; break;
				case __Array a: _type = __UsualType.Array; _value = a; break;
				case IntPtr p: _type = __UsualType.Ptr; _value = p; break;
				case __Psz psz: _type = __UsualType.Ptr; _value = psz.Address; break;
				case ICodeblock cb: _type = __UsualType.Codeblock; _value = cb; break;
				case Delegate del: _type = __UsualType.Codeblock; _value = new __Codeblock(del); break;
				case DBNull _: _type = __UsualType.Void; _value = null; break;
				default: _type = __UsualType.Object; _value = o; break;
			}
		}

		// ---- type tests ---------------------------------------------------------------
		public __UsualType Type => _type;
		public bool IsNil => _type == __UsualType.Void || (_type == __UsualType.Object && _value == null);
		public bool IsNumeric => _type == __UsualType.Long || _type == __UsualType.Float || _type == __UsualType.Int64 || _type == __UsualType.Decimal;
		public bool IsString => _type == __UsualType.String;
		public bool IsDate => _type == __UsualType.Date;
		public bool IsLogic => _type == __UsualType.Logic;
		public bool IsArray => _type == __UsualType.Array;
		public bool IsObject => _type == __UsualType.Object;
		public bool IsSymbol => _type == __UsualType.Symbol;
		public bool IsPtr => _type == __UsualType.Ptr;
		public bool IsCodeblock => _type == __UsualType.Codeblock;
		public object Value => _value;

		public static object ToObject(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Float: return ((__Float)u._value).Value;
				case __UsualType.Date: return u._value;
				default: return u._value;
			}
		}

		internal bool IsFloatLike => _type == __UsualType.Float || _type == __UsualType.Decimal;

		internal double AsDouble()
		{
			switch (_type)
			{
				case __UsualType.Void: return 0;
				case __UsualType.Long: return (int)_value;
				case __UsualType.Int64: return (long)_value;
				case __UsualType.Float: return ((__Float)_value).Value;
				case __UsualType.Decimal: return (double)(decimal)_value;
				case __UsualType.Logic: return (bool)_value ? 1 : 0;
				case __UsualType.Ptr: return ((IntPtr)_value).ToInt64();
				case __UsualType.String: return XSharp.RT.Functions.Val((string)_value).AsDouble();
				case __UsualType.Object:
					if (_value is IConvertible c) return c.ToDouble(CultureInfo.InvariantCulture);
					break;
			}
			// Unlike the X# runtime, this stub reports a failed conversion as a plain
			// InvalidCastException, here and in the cast operators below, where the runtime raises
			// its own Error class; a handler that catches only Error misses these.
			throw new InvalidCastException("Cannot convert " + _type + " to a number");
		}

		internal long AsInt64()
		{
			switch (_type)
			{
				case __UsualType.Long: return (int)_value;
				case __UsualType.Int64: return (long)_value;
				default: return (long)Math.Round(AsDouble(), MidpointRounding.AwayFromZero);
			}
		}

		public override string ToString()
		{
			switch (_type)
			{
				case __UsualType.Void: return "NIL";
				case __UsualType.String: return (string)_value;
				case __UsualType.Logic: return (bool)_value ? ".T." : ".F.";
				case __UsualType.Long: return ((int)_value).ToString(CultureInfo.InvariantCulture);
				case __UsualType.Int64: return ((long)_value).ToString(CultureInfo.InvariantCulture);
				case __UsualType.Float: return ((__Float)_value).ToString();
				case __UsualType.Decimal: return ((decimal)_value).ToString(CultureInfo.InvariantCulture);
				case __UsualType.Date: return ((__Date)_value).ToString();
				case __UsualType.Symbol: return ((__Symbol)_value).ToString();
				default: return _value?.ToString() ?? "NIL";
			}
		}

		public override int GetHashCode() => _value?.GetHashCode() ?? 0;
		public override bool Equals(object obj) => obj is __Usual u ? ExactEquals(this, u) : ExactEquals(this, new __Usual(obj));

		// ---- conversions into a USUAL -------------------------------------------------
		/// <summary>Any object in a USUAL (C# allows no conversion operator from object; the code calls this by name).</summary>
		public static __Usual op_Implicit(object o) => new __Usual(o);
		public static implicit operator __Usual(int v) => new __Usual(__UsualType.Long, v);
		public static implicit operator __Usual(short v) => new __Usual(__UsualType.Long, (int)v);
		public static implicit operator __Usual(byte v) => new __Usual(__UsualType.Long, (int)v);
		public static implicit operator __Usual(ushort v) => new __Usual(__UsualType.Long, (int)v);
		public static implicit operator __Usual(uint v) => new __Usual(v);
		public static implicit operator __Usual(long v) => new __Usual(v);
		public static implicit operator __Usual(ulong v) => new __Usual(v);
		public static implicit operator __Usual(double v) => new __Usual(__UsualType.Float, new __Float(v));
		public static implicit operator __Usual(float v) => new __Usual(__UsualType.Float, new __Float(v));
		public static implicit operator __Usual(decimal v) => new __Usual(__UsualType.Decimal, v);
		public static implicit operator __Usual(__Float v) => new __Usual(__UsualType.Float, v);
		public static implicit operator __Usual(bool v) => new __Usual(__UsualType.Logic, v);
		public static implicit operator __Usual(string v) => new __Usual(__UsualType.String, v);
		public static implicit operator __Usual(char v) => new __Usual(__UsualType.String, v.ToString());
		public static implicit operator __Usual(__Date v) => new __Usual(__UsualType.Date, v);
		public static implicit operator __Usual(DateTime v) => new __Usual(__UsualType.Date, new __Date(v));
		public static implicit operator __Usual(__Symbol v) => new __Usual(__UsualType.Symbol, v);
		public static implicit operator __Usual(__Array v) => v == null ? _NIL : new __Usual(__UsualType.Array, v);
		public static implicit operator __Usual(IntPtr v) => new __Usual(__UsualType.Ptr, v);
		public static implicit operator __Usual(__Psz v) => new __Usual(__UsualType.Ptr, v.Address);
		public static implicit operator __Usual(__Codeblock v) => v == null ? _NIL : new __Usual(__UsualType.Codeblock, v);
		public static unsafe implicit operator __Usual(void* v) => new __Usual(__UsualType.Ptr, new IntPtr(v));

		// ---- conversions out of a USUAL ------------------------------------------------
		public static implicit operator int(__Usual u) => u._type == __UsualType.Long ? (int)u._value : u.IsNil ? 0 : unchecked((int)u.AsInt64());
		public static implicit operator short(__Usual u) => unchecked((short)(int)u);
		public static implicit operator ushort(__Usual u) => unchecked((ushort)(int)u);
		public static implicit operator byte(__Usual u) => unchecked((byte)(int)u);
		public static implicit operator uint(__Usual u) => u.IsNil ? 0 : unchecked((uint)u.AsInt64());
		public static implicit operator long(__Usual u) => u.IsNil ? 0 : u.AsInt64();
		public static implicit operator ulong(__Usual u) => u.IsNil ? 0 : unchecked((ulong)u.AsInt64());
		public static implicit operator double(__Usual u) => u.AsDouble();
		public static implicit operator float(__Usual u) => (float)u.AsDouble();
		public static implicit operator decimal(__Usual u) => u._type == __UsualType.Decimal ? (decimal)u._value : u.IsNil ? 0m : (decimal)u.AsDouble();
		public static implicit operator __Float(__Usual u) => u._type == __UsualType.Float ? (__Float)u._value : new __Float(u.AsDouble());

		public static implicit operator bool(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Logic: return (bool)u._value;
				case __UsualType.Void: return false;
				case __UsualType.Long: return (int)u._value != 0;
				case __UsualType.Object: if (u._value is bool b) return b; break;
			}
			throw new InvalidCastException("Cannot convert " + u._type + " to LOGIC");
		}

		public static implicit operator string(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.String: return (string)u._value;
				case __UsualType.Void: return null;
				case __UsualType.Symbol: return ((__Symbol)u._value).ToString();
				case __UsualType.Object: return u._value as string ?? u._value?.ToString();
			}
			throw new InvalidCastException("Cannot convert " + u._type + " to STRING");
		}

		public static implicit operator __Date(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Date: return (__Date)u._value;
				case __UsualType.Void: return __Date.NullDate();
				case __UsualType.Object: if (u._value is DateTime d) return new __Date(d); break;
			}
			throw new InvalidCastException("Cannot convert " + u._type + " to DATE");
		}

		public static implicit operator DateTime(__Usual u) => ((__Date)u).ToDateTime();

		public static implicit operator __Symbol(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Symbol: return (__Symbol)u._value;
				case __UsualType.String: return new __Symbol((string)u._value);
				case __UsualType.Void: return default;
			}
			throw new InvalidCastException("Cannot convert " + u._type + " to SYMBOL");
		}

		public static implicit operator __Array(__Usual u)
		{
			if (u._type == __UsualType.Array) return (__Array)u._value;
			if (u.IsNil) return null;
			if (u._value is __Array a) return a;
			throw new InvalidCastException("Cannot convert " + u._type + " to ARRAY");
		}

		public static implicit operator IntPtr(__Usual u)
		{
			switch (u._type)
			{
				case __UsualType.Ptr: return (IntPtr)u._value;
				case __UsualType.Void: return IntPtr.Zero;
				case __UsualType.Long: return new IntPtr((int)u._value);
				case __UsualType.Int64: return new IntPtr((long)u._value);
				case __UsualType.Object: if (u._value is IntPtr p) return p; break;
			}
			throw new InvalidCastException("Cannot convert " + u._type + " to PTR");
		}

		public static unsafe implicit operator void*(__Usual u) => ((IntPtr)u).ToPointer();
		public static implicit operator __Psz(__Usual u) => u._type == __UsualType.String ? new __Psz((string)u._value) : new __Psz((IntPtr)u);

		public static implicit operator __Codeblock(__Usual u)
		{
			if (u.IsNil) return null;
			if (u._value is __Codeblock cb) return cb;
			if (u._value is ICodeblock icb) return new __Codeblock(icb);
			throw new InvalidCastException("Cannot convert " + u._type + " to CODEBLOCK");
		}

		// ---- comparison ------------------------------------------------------------------
		/// <summary>X# '=': strings compare up to the length of the right side (SET EXACT OFF).</summary>
		public static bool __InexactEquals(__Usual a, __Usual b)
		{
			if (a._type == __UsualType.String && b._type == __UsualType.String)
				return XSharp.RT.Functions.__StringEquals((string)a._value, (string)b._value);
			return ExactEquals(a, b);
		}

		public static bool __InexactNotEquals(__Usual a, __Usual b)
		{
			if (a._type == __UsualType.String && b._type == __UsualType.String)
				return !XSharp.RT.Functions.__StringEquals((string)a._value, (string)b._value);
			return !ExactEquals(a, b);
		}

		internal static bool ExactEquals(__Usual a, __Usual b)
		{
			if (a.IsNil || b.IsNil) return a.IsNil && b.IsNil;
			if (a.IsNumeric && b.IsNumeric)
			{
				if (a.IsFloatLike || b.IsFloatLike) return a.AsDouble() == b.AsDouble();
				return a.AsInt64() == b.AsInt64();
			}
			if (a.IsNumeric && b._type == __UsualType.Ptr || a._type == __UsualType.Ptr && b.IsNumeric)
				return ((IntPtr)a).ToInt64() == ((IntPtr)b).ToInt64();
			if (a._type == __UsualType.String && b._type == __UsualType.String) return string.Equals((string)a._value, (string)b._value);
			if (a._type == __UsualType.Symbol && b._type == __UsualType.String || a._type == __UsualType.String && b._type == __UsualType.Symbol)
				return string.Equals(((string)a).ToUpperInvariant(), ((string)b).ToUpperInvariant());
			if (a._type != b._type) return false;
			switch (a._type)
			{
				case __UsualType.Logic: return (bool)a._value == (bool)b._value;
				case __UsualType.Date: return (__Date)a._value == (__Date)b._value;
				case __UsualType.Symbol: return (__Symbol)a._value == (__Symbol)b._value;
				case __UsualType.Ptr: return (IntPtr)a._value == (IntPtr)b._value;
				default: return ReferenceEquals(a._value, b._value) || Equals(a._value, b._value);
			}
		}

		internal static int Compare(__Usual a, __Usual b)
		{
			if (a.IsNumeric && b.IsNumeric || a.IsNumeric && b.IsNil || a.IsNil && b.IsNumeric)
			{
				if (a.IsFloatLike || b.IsFloatLike) return a.AsDouble().CompareTo(b.AsDouble());
				return (a.IsNil ? 0 : a.AsInt64()).CompareTo(b.IsNil ? 0 : b.AsInt64());
			}
			if (a._type == __UsualType.String || b._type == __UsualType.String)
				return XSharp.RT.Functions.__StringCompare((string)a ?? "", (string)b ?? "");
			if (a._type == __UsualType.Date || b._type == __UsualType.Date)
				return ((__Date)a).CompareTo((__Date)b);
			if (a._type == __UsualType.Logic && b._type == __UsualType.Logic)
				return ((bool)a).CompareTo((bool)b);
			if (a._type == __UsualType.Symbol && b._type == __UsualType.Symbol)
				return string.CompareOrdinal(a.ToString(), b.ToString());
			if (a.IsNil && b.IsNil) return 0;
			throw new InvalidOperationException("Cannot compare " + a._type + " with " + b._type);
		}

		public int CompareTo(object obj) => Compare(this, obj is __Usual u ? u : new __Usual(obj));

		public static bool operator ==(__Usual a, __Usual b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, __Usual b) => !ExactEquals(a, b);
		public static bool operator ==(__Usual a, __Float b) => ExactEquals(a, b);
		public static bool operator !=(__Usual a, __Float b) => !ExactEquals(a, b);
		public static bool operator ==(__Float a, __Usual b) => ExactEquals(a, b);
		public static bool operator !=(__Float a, __Usual b) => !ExactEquals(a, b);
		/// <summary>u == null, as the translated code writes u == NIL (null binds to __NilLiteral).</summary>
		public static bool operator ==(__Usual a, __NilLiteral b) => a.IsNil;
		public static bool operator !=(__Usual a, __NilLiteral b) => !a.IsNil;
		public static bool operator <(__Usual a, __Usual b) => Compare(a, b) < 0;
		public static bool operator >(__Usual a, __Usual b) => Compare(a, b) > 0;
		public static bool operator <=(__Usual a, __Usual b) => Compare(a, b) <= 0;
		public static bool operator >=(__Usual a, __Usual b) => Compare(a, b) >= 0;
		public static bool operator true(__Usual u) => (bool)u;
		public static bool operator false(__Usual u) => !(bool)u;
		public static __Usual operator !(__Usual u) => !(bool)u;
		public static __Usual operator &(__Usual a, __Usual b) => a.IsLogic || b.IsLogic ? (__Usual)((bool)a && (bool)b) : (__Usual)(a.AsInt64() & b.AsInt64());
		public static __Usual operator |(__Usual a, __Usual b) => a.IsLogic || b.IsLogic ? (__Usual)((bool)a || (bool)b) : (__Usual)(a.AsInt64() | b.AsInt64());

		// ---- arithmetic -------------------------------------------------------------------
		private static __Usual Number(double d, __Usual a, __Usual b)
		{
			return new __Usual(__UsualType.Float, new __Float(d, 0, Math.Max(a.Decimals(), b.Decimals())));
		}

		internal int Decimals() => _type == __UsualType.Float ? ((__Float)_value).Decimals : 0;

		public static __Usual operator +(__Usual a, __Usual b)
		{
			// In this stub a string plus NIL gives the string unchanged, because NIL converts to
			// null. The X# runtime raises an argument error for that sum.
			if (a._type == __UsualType.String || b._type == __UsualType.String)
				return (__Usual)((string)a + (string)b);
			if (a._type == __UsualType.Date && b.IsNumeric) return (__Usual)((__Date)a + (int)b.AsInt64());
			if (b._type == __UsualType.Date && a.IsNumeric) return (__Usual)((__Date)b + (int)a.AsInt64());
			if (a._type == __UsualType.Decimal || b._type == __UsualType.Decimal) return (__Usual)((decimal)a + (decimal)b);
			if (a.IsFloatLike || b.IsFloatLike) return Number(a.AsDouble() + b.AsDouble(), a, b);
			if (a.IsNil && b.IsNil) return _NIL;
			return new __Usual(a.AsInt64Safe() + b.AsInt64Safe());
		}

		public static __Usual operator -(__Usual a, __Usual b)
		{
			if (a._type == __UsualType.String && b._type == __UsualType.String)
			{
				string s1 = (string)a, s2 = (string)b, t = s1.TrimEnd(' ');
				return (__Usual)(t + s2 + new string(' ', s1.Length - t.Length));
			}
			if (a._type == __UsualType.Date && b._type == __UsualType.Date) return (__Usual)((__Date)a - (__Date)b);
			if (a._type == __UsualType.Date && b.IsNumeric) return (__Usual)((__Date)a - (int)b.AsInt64());
			if (a._type == __UsualType.Decimal || b._type == __UsualType.Decimal) return (__Usual)((decimal)a - (decimal)b);
			if (a.IsFloatLike || b.IsFloatLike) return Number(a.AsDouble() - b.AsDouble(), a, b);
			return new __Usual(a.AsInt64Safe() - b.AsInt64Safe());
		}

		public static __Usual operator *(__Usual a, __Usual b)
		{
			if (a._type == __UsualType.Decimal || b._type == __UsualType.Decimal) return (__Usual)((decimal)a * (decimal)b);
			if (a.IsFloatLike || b.IsFloatLike) return new __Usual(__UsualType.Float, new __Float(a.AsDouble() * b.AsDouble(), 0, a.Decimals() + b.Decimals()));
			return new __Usual(a.AsInt64Safe() * b.AsInt64Safe());
		}

		public static __Usual operator /(__Usual a, __Usual b)
		{
			if (a._type == __UsualType.Decimal || b._type == __UsualType.Decimal) return (__Usual)((decimal)a / (decimal)b);
			if (!a.IsFloatLike && !b.IsFloatLike)
			{
				long x = a.AsInt64Safe(), y = b.AsInt64Safe();
				if (y != 0 && x % y == 0) return new __Usual(x / y);
			}
			return new __Usual(__UsualType.Float, new __Float(a.AsDouble() / b.AsDouble(), 0, Math.Max(2, Math.Max(a.Decimals(), b.Decimals()))));
		}

		public static __Usual operator %(__Usual a, __Usual b)
		{
			if (a.IsFloatLike || b.IsFloatLike) return Number(a.AsDouble() % b.AsDouble(), a, b);
			return new __Usual(a.AsInt64Safe() % b.AsInt64Safe());
		}

		public static __Usual operator -(__Usual a)
		{
			if (a.IsFloatLike) return a._type == __UsualType.Decimal ? (__Usual)(-(decimal)a) : new __Usual(__UsualType.Float, new __Float(-a.AsDouble(), 0, a.Decimals()));
			return new __Usual(-a.AsInt64Safe());
		}

		public static __Usual operator +(__Usual a) => a;
		public static __Usual operator ++(__Usual a) => a + 1;
		public static __Usual operator --(__Usual a) => a - 1;

		private long AsInt64Safe() => IsNil ? 0 : AsInt64();

		// ---- indexing (arrays and objects with an indexer) --------------------------------
		public __Usual this[int index]
		{
			get
			{
				if (_value is __Array a) return a[index];
				if (_value is IIndexer ix) return ix[index];
				throw new InvalidOperationException("USUAL of type " + _type + " cannot be indexed");
			}
			set
			{
				if (_value is __Array a) { a[index] = value; return; }
				if (_value is IIndexer ix) { ix[index] = value; return; }
				throw new InvalidOperationException("USUAL of type " + _type + " cannot be indexed");
			}
		}

		public __Usual this[int index, int index2]
		{
			get => this[index][index2];
			set { __Usual inner = this[index]; inner[index2] = value; }
		}

		// ---- IConvertible, so Convert.ToXxx and string.Format work on a USUAL ---------------
		TypeCode IConvertible.GetTypeCode() => TypeCode.Object;
		bool IConvertible.ToBoolean(IFormatProvider p) => (bool)this;
		byte IConvertible.ToByte(IFormatProvider p) => (byte)this;
		char IConvertible.ToChar(IFormatProvider p) => ((string)this)[0];
		DateTime IConvertible.ToDateTime(IFormatProvider p) => (DateTime)this;
		decimal IConvertible.ToDecimal(IFormatProvider p) => (decimal)this;
		double IConvertible.ToDouble(IFormatProvider p) => (double)this;
		short IConvertible.ToInt16(IFormatProvider p) => (short)this;
		int IConvertible.ToInt32(IFormatProvider p) => (int)this;
		long IConvertible.ToInt64(IFormatProvider p) => (long)this;
		sbyte IConvertible.ToSByte(IFormatProvider p) => (sbyte)(int)this;
		float IConvertible.ToSingle(IFormatProvider p) => (float)this;
		string IConvertible.ToString(IFormatProvider p) => ToString();
		object IConvertible.ToType(Type t, IFormatProvider p) => t == typeof(object) ? ToObject(this) : Convert.ChangeType(ToObject(this), t, p);
		ushort IConvertible.ToUInt16(IFormatProvider p) => (ushort)this;
		uint IConvertible.ToUInt32(IFormatProvider p) => (uint)this;
		ulong IConvertible.ToUInt64(IFormatProvider p) => (ulong)this;
	}

	/// <summary>Objects that a USUAL can index like an array.</summary>
	public interface IIndexer
	{
		__Usual this[int index] { get; set; }
	}

	public interface ICodeblock
	{
		__Usual EvalBlock(params __Usual[] args);
		int PCount();
	}

	/// <summary>A code block: a delegate called with USUAL arguments.</summary>
	public partial class __Codeblock : ICodeblock
	{
		private readonly Delegate _del;
		private readonly ICodeblock _inner;
		public __Codeblock(Delegate del) { _del = del; }
		public __Codeblock(ICodeblock inner) { _inner = inner; }
		public __Codeblock(Func<__Usual[], __Usual> f) { _del = f; }

		public virtual __Usual EvalBlock(params __Usual[] args)
		{
			if (_inner != null) return _inner.EvalBlock(args);
			if (_del is Func<__Usual[], __Usual> f) return f(args ?? new __Usual[0]);
			var ps = _del.Method.GetParameters();
			var call = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				__Usual u = args != null && i < args.Length ? args[i] : __Usual._NIL;
				call[i] = ps[i].ParameterType == typeof(__Usual) ? u : XSharp.RT.Functions.__ConvertTo(u, ps[i].ParameterType);
			}
			return new __Usual(_del.DynamicInvoke(call));
		}

		public virtual int PCount() => _inner?.PCount() ?? _del.Method.GetParameters().Length;
	}
}

namespace XSharp
{
	/// <summary>The delegates that compiled code blocks are made of, by their number of arguments.</summary>
	public delegate TR Mapper<T, TR>(T a);
	public delegate TR Resolver<T, TR>(T a);
	public delegate TR UsualFunc<T, TR>(T a);
	public delegate TR Combiner<T1, T2, TR>(T1 a, T2 b);

	/// <summary>A compiled code block with its source text ("{|x| ...}").</summary>
	public partial class CodeBlock : __Codeblock
	{
		public string Source { get; }
		public CodeBlock(Delegate del, string cSource) : base(del) { Source = cSource; }
		public override string ToString() => Source ?? base.ToString();
	}

	public partial class CodeBlock2 : CodeBlock
	{
		public CodeBlock2(Delegate del, string cSource) : base(del, cSource) { }
	}
}

namespace XSharp
{
	/// <summary>The type that a null literal compared with a USUAL binds to.</summary>
	public sealed class __NilLiteral
	{
		private __NilLiteral()
		{
		}

		public static implicit operator __Usual(__NilLiteral n) => __Usual._NIL;
	}
}
