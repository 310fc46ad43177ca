// Stand-in for the X# runtime's value types: ARRAY (1-based), SYMBOL, FLOAT, DATE, PSZ, and the
// attributes that the translated code carries. Written from the program's use of them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace XSharp
{
	/// <summary>X# ARRAY: a growable list of USUALs. Its positions are 1-based in the runtime functions
	/// (AScan, AIns, ADel ...); the C# indexer is 0-based, as the translated code indexes it ([i - 1]).</summary>
	public partial class __Array : IEnumerable<__Usual>, IIndexer
	{
		internal readonly List<__Usual> _list;

		public __Array() { _list = new List<__Usual>(); }
		public __Array(int size) { _list = new List<__Usual>(new __Usual[Math.Max(size, 0)]); }
		public __Array(uint size) : this((int)size) { }
		public __Array(IEnumerable<__Usual> items) { _list = new List<__Usual>(items); }
		public __Array(params object[] items) : this()
		{
			foreach (object o in items) _list.Add(new __Usual(o));
		}

		public static __Array __ArrayNew(params int[] dims) => XSharp.RT.Functions.ArrayNew(Array.ConvertAll(dims ?? new int[0], d => (__Usual)d));

		public int Length => _list.Count;
		public int Count => _list.Count;

		public __Usual this[int index]
		{
			get => _list[index];
			set => _list[index] = value;
		}

		public __Usual this[int index, int index2]
		{
			get => ((__Array)_list[index])[index2];
			set => ((__Array)_list[index])[index2] = value;
		}

		public __Usual this[long index] { get => this[(int)index]; set => this[(int)index] = value; }
		public __Usual this[__Usual index] { get => this[(int)index]; set => this[(int)index] = value; }

		public void Add(__Usual u) => _list.Add(u);
		public void Resize(int newSize)
		{
			if (newSize < _list.Count) _list.RemoveRange(newSize, _list.Count - newSize);
			while (_list.Count < newSize) _list.Add(__Usual._NIL);
		}
		public void Insert(int index, __Usual u) => _list.Insert(index, u);
		public void RemoveAt(int index) => _list.RemoveAt(index);
		/// <summary>
		/// Copies only the outer list, so nested arrays stay shared between the copy and the
		/// source; in the X# runtime, Clone also copies subarrays, and CloneShallow is the method
		/// that copies only the outer list.
		/// </summary>
		public __Array Clone() => new __Array(_list);

		public IEnumerator<__Usual> GetEnumerator() => _list.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => _list.GetEnumerator();

		public static implicit operator __Array(object[] items) => items == null ? null : new __Array(items);
		public static explicit operator object[](__Array a) => a?._list.ConvertAll(u => __Usual.ToObject(u)).ToArray();
		public override string ToString() => "{[" + _list.Count + "]}";
	}

	/// <summary>X# SYMBOL: an upper-case name.</summary>
	public readonly partial struct __Symbol : IEquatable<__Symbol>
	{
		private readonly string _name;
		public __Symbol(string name) { _name = name?.ToUpperInvariant(); }
		public __Symbol(string name, bool upper) { _name = upper ? name?.ToUpperInvariant() : name; }

		public override string ToString() => _name ?? "";
		public bool Equals(__Symbol other) => string.Equals(_name ?? "", other._name ?? "", StringComparison.OrdinalIgnoreCase);
		public override bool Equals(object obj) => obj is __Symbol s && Equals(s);
		public override int GetHashCode() => (_name ?? "").ToUpperInvariant().GetHashCode();

		public static bool operator ==(__Symbol a, __Symbol b) => a.Equals(b);
		public static bool operator !=(__Symbol a, __Symbol b) => !a.Equals(b);
		public static implicit operator string(__Symbol s) => s.ToString();
		public static implicit operator __Symbol(string s) => new __Symbol(s);
	}

	/// <summary>X# FLOAT: a double with the display width and decimals it was made with.</summary>
	public readonly partial struct __Float : IComparable, IFormattable
	{
		public readonly double Value;
		public readonly int Digits;
		public readonly int Decimals;

		public __Float(double value) : this(value, 0, -1) { }
		public __Float(double value, int digits, int decimals)
		{
			Value = value;
			Digits = digits;
			Decimals = decimals >= 0 ? decimals : GuessDecimals(value);
		}

		private static int GuessDecimals(double d)
		{
			if (double.IsNaN(d) || double.IsInfinity(d) || d == Math.Floor(d)) return 0;
			return 2;
		}

		public int CompareTo(object obj) => Value.CompareTo(obj is __Float f ? f.Value : Convert.ToDouble(obj));
		public override string ToString() => Value.ToString("F" + Decimals, CultureInfo.InvariantCulture);
		public string ToString(string format, IFormatProvider provider) => Value.ToString(format, provider);
		public override bool Equals(object obj) => obj is __Float f && f.Value == Value;
		public override int GetHashCode() => Value.GetHashCode();

		public static implicit operator double(__Float f) => f.Value;
		public static implicit operator __Float(double d) => new __Float(d);
		public static implicit operator __Float(int i) => new __Float(i, 0, 0);
		public static explicit operator int(__Float f) => (int)Math.Round(f.Value, MidpointRounding.AwayFromZero);
		public static explicit operator long(__Float f) => (long)Math.Round(f.Value, MidpointRounding.AwayFromZero);
		public static explicit operator decimal(__Float f) => (decimal)f.Value;
		public static __Float operator +(__Float a, __Float b) => new __Float(a.Value + b.Value, 0, Math.Max(a.Decimals, b.Decimals));
		public static __Float operator -(__Float a, __Float b) => new __Float(a.Value - b.Value, 0, Math.Max(a.Decimals, b.Decimals));
		public static __Float operator *(__Float a, __Float b) => new __Float(a.Value * b.Value, 0, a.Decimals + b.Decimals);
		public static __Float operator /(__Float a, __Float b) => new __Float(a.Value / b.Value, 0, Math.Max(2, Math.Max(a.Decimals, b.Decimals)));
		public static __Float operator -(__Float a) => new __Float(-a.Value, a.Digits, a.Decimals);
		public static bool operator ==(__Float a, __Float b) => a.Value == b.Value;
		public static bool operator !=(__Float a, __Float b) => a.Value != b.Value;
		public static bool operator <(__Float a, __Float b) => a.Value < b.Value;
		public static bool operator >(__Float a, __Float b) => a.Value > b.Value;
		public static bool operator <=(__Float a, __Float b) => a.Value <= b.Value;
		public static bool operator >=(__Float a, __Float b) => a.Value >= b.Value;
	}

	/// <summary>X# DATE: a calendar day, or the empty (null) date.</summary>
	public readonly partial struct __Date : IComparable, IComparable<__Date>, IEquatable<__Date>
	{
		private readonly DateTime? _d;

		public __Date(DateTime d) { _d = d.Date; }
		public __Date(int year, int month, int day)
		{
			_d = year >= 1 && month >= 1 && month <= 12 && day >= 1 && day <= DateTime.DaysInMonth(year, month)
				? new DateTime(year, month, day) : (DateTime?)null;
		}

		public static __Date NullDate() => default;
		public static __Date NullDate_ => default;
		public bool IsEmpty => !_d.HasValue;
		public int Year => _d?.Year ?? 0;
		public int Month => _d?.Month ?? 0;
		public int Day => _d?.Day ?? 0;
		public int DayOfWeek => _d.HasValue ? (int)_d.Value.DayOfWeek + 1 : 0;
		public DateTime ToDateTime() => _d ?? DateTime.MinValue;
		public DateTime? Value => _d;

		public int CompareTo(__Date other)
		{
			if (!_d.HasValue) return other._d.HasValue ? -1 : 0;
			if (!other._d.HasValue) return 1;
			return _d.Value.CompareTo(other._d.Value);
		}
		public int CompareTo(object obj) => CompareTo(obj is __Date d ? d : default);
		public bool Equals(__Date other) => _d == other._d;
		public override bool Equals(object obj) => obj is __Date d && Equals(d);
		public override int GetHashCode() => _d?.GetHashCode() ?? 0;
		public override string ToString() => XSharp.RT.Functions.DToC(this);

		public static bool operator ==(__Date a, __Date b) => a._d == b._d;
		public static bool operator !=(__Date a, __Date b) => a._d != b._d;
		public static bool operator <(__Date a, __Date b) => a.CompareTo(b) < 0;
		public static bool operator >(__Date a, __Date b) => a.CompareTo(b) > 0;
		public static bool operator <=(__Date a, __Date b) => a.CompareTo(b) <= 0;
		public static bool operator >=(__Date a, __Date b) => a.CompareTo(b) >= 0;
		public static __Date operator +(__Date a, int days) => a._d.HasValue ? new __Date(a._d.Value.AddDays(days)) : a;
		public static __Date operator -(__Date a, int days) => a._d.HasValue ? new __Date(a._d.Value.AddDays(-days)) : a;
		public static int operator -(__Date a, __Date b) => a._d.HasValue && b._d.HasValue ? (int)(a._d.Value - b._d.Value).TotalDays : 0;
		public static implicit operator __Date(DateTime d) => new __Date(d);
		public static implicit operator DateTime(__Date d) => d.ToDateTime();
	}

	/// <summary>X# PSZ: a pointer to a zero-terminated ANSI string.</summary>
	public readonly unsafe partial struct __Psz
	{
		private readonly IntPtr _p;
		public __Psz(IntPtr p) { _p = p; }
		public __Psz(string s) { _p = s == null ? IntPtr.Zero : XSharp.RT.Functions.String2Mem(s); }
		public IntPtr Address => _p;
		public bool IsNull => _p == IntPtr.Zero;
		public byte* Item => (byte*)_p;
		public override string ToString() => XSharp.RT.Functions.Psz2String(_p);
		public static implicit operator IntPtr(__Psz p) => p._p;
		public static explicit operator int(__Psz p) => (int)p._p;
		public static explicit operator uint(__Psz p) => (uint)p._p;
		public static implicit operator __Psz(IntPtr p) => new __Psz(p);
		public static implicit operator string(__Psz p) => p.ToString();
		public static implicit operator void*(__Psz p) => (void*)p._p;
		public static implicit operator byte*(__Psz p) => (byte*)p._p;
	}

	/// <summary>Win32 BOOL as the X# runtime passes it.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public readonly partial struct __WinBool
	{
		private readonly int _v;
		public __WinBool(bool b) { _v = b ? 1 : 0; }
		public static implicit operator bool(__WinBool b) => b._v != 0;
		public static implicit operator __WinBool(bool b) => new __WinBool(b);
	}
}

namespace XSharp.Internal
{
	/// <summary>Marks a method that takes Clipper-style (PARAMS USUAL[]) arguments, with their names.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed partial class ClipperCallingConventionAttribute : Attribute
	{
		public string[] ParameterNames { get; }
		public ClipperCallingConventionAttribute(params string[] parameterNames) { ParameterNames = parameterNames; }
	}

	/// <summary>Default value of an optional parameter (value, kind).</summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed partial class DefaultParameterValueAttribute : Attribute
	{
		public object Value { get; }
		public int Flag { get; }
		public DefaultParameterValueAttribute(object value, int flag) { Value = value; Flag = flag; }
	}
}

namespace XSharp.Internal
{
	/// <summary>Helpers the X# compiler calls for PSZ literals: strings copied to unmanaged memory, freed together.</summary>
	public static partial class CompilerServices
	{
		public static IntPtr String2Psz(string c, System.Collections.Generic.List<IntPtr> list)
		{
			IntPtr p = XSharp.RT.Functions.String2Mem(c);
			list?.Add(p);
			return p;
		}

		public static void String2PszRelease(System.Collections.Generic.List<IntPtr> list)
		{
			if (list == null) return;
			foreach (IntPtr p in list) XSharp.RT.Functions.MemFree(p);
			list.Clear();
		}
	}
}
