// Stand-in for the X# runtime's late binding (Send, IVarGet, IVarPut ...): names resolve
// case-insensitively against methods, properties and fields, as X# does; a Clipper-style method
// (params USUAL[]) gets the arguments as they are, a typed one gets them converted.
using System;
using System.Linq;
using System.Reflection;
using XSharp;

namespace XSharp.RT
{
	public static partial class Functions
	{
		/// <summary>
		/// Any includes NonPublic, so Send, IVarGet and IVarPut here also reach private and
		/// protected methods, properties and fields of an object from outside its class, where X#
		/// limits these late-bound calls to exported members.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;

		private static object Target(object o)
		{
			if (o is __Usual u) return __Usual.ToObject(u);
			return o;
		}

		/// <summary>Calls the method cName on o; a missing method goes to the object's NoMethod when it has one.</summary>
		public static __Usual Send(object o, string cName, params __Usual[] args)
		{
			object target = Target(o);
			if (target == null) throw new NullReferenceException("Send(" + cName + ") to NIL");
			args = args ?? new __Usual[0];
			MethodInfo m = FindMethod(target.GetType(), cName, args.Length);
			if (m == null)
			{
				PropertyInfo p = FindProperty(target.GetType(), cName);
				if (p != null && args.Length == 0) return new __Usual(p.GetValue(target));
				MethodInfo noMethod = FindMethod(target.GetType(), "NoMethod", -1);
				if (noMethod != null)
				{
					var all = new __Usual[args.Length + 1];
					all[0] = new __Symbol(cName);
					Array.Copy(args, 0, all, 1, args.Length);
					return Invoke(target, noMethod, all);
				}
				throw new MissingMethodException(target.GetType().Name, cName);
			}
			return Invoke(target, m, args);
		}

		public static __Usual __InternalSend(object o, string cName, params __Usual[] args) => Send(o, cName, args);
		public static __Usual CSend(object o, string cName, params __Usual[] args) => Send(o, cName, args);
		public static __Usual CallMethod(object o, string cName, params __Usual[] args) => Send(o, cName, args);

		public static bool IsMethod(__Usual o, string cName)
		{
			object target = Target(o);
			return target != null && FindMethod(target.GetType(), cName, -1) != null;
		}

		public static bool IsAccess(__Usual o, string cName)
		{
			object target = Target(o);
			return target != null && (FindProperty(target.GetType(), cName)?.CanRead == true || FindField(target.GetType(), cName) != null);
		}

		public static bool IsAssign(__Usual o, string cName)
		{
			object target = Target(o);
			return target != null && (FindProperty(target.GetType(), cName)?.CanWrite == true || FindField(target.GetType(), cName) != null);
		}

		/// <summary>Reads the property or field cName; a missing one goes to NoIVarGet when the class has it.</summary>
		public static __Usual IVarGet(object o, string cName)
		{
			object target = Target(o);
			if (target == null) throw new NullReferenceException("IVarGet(" + cName + ") of NIL");
			Type t = target.GetType();
			PropertyInfo p = FindProperty(t, cName);
			if (p != null && p.CanRead) return new __Usual(p.GetValue(target));
			FieldInfo f = FindField(t, cName);
			if (f != null) return new __Usual(f.GetValue(target));
			MethodInfo noIVarGet = FindMethod(t, "NoIVarGet", -1);
			if (noIVarGet != null) return Invoke(target, noIVarGet, new __Usual[] { new __Symbol(cName) });
			throw new MissingMemberException(t.Name, cName);
		}

		/// <summary>Writes the property or field cName; a missing one goes to NoIVarPut when the class has it.</summary>
		public static __Usual IVarPut(object o, string cName, __Usual uValue)
		{
			object target = Target(o);
			if (target == null) throw new NullReferenceException("IVarPut(" + cName + ") of NIL");
			Type t = target.GetType();
			PropertyInfo p = FindProperty(t, cName);
			if (p != null && p.CanWrite) { p.SetValue(target, __ConvertTo(uValue, p.PropertyType)); return uValue; }
			FieldInfo f = FindField(t, cName);
			if (f != null) { f.SetValue(target, __ConvertTo(uValue, f.FieldType)); return uValue; }
			MethodInfo noIVarPut = FindMethod(t, "NoIVarPut", -1);
			if (noIVarPut != null) { Invoke(target, noIVarPut, new __Usual[] { new __Symbol(cName), uValue }); return uValue; }
			throw new MissingMemberException(t.Name, cName);
		}

		public static __Usual IVarGetSelf(object o, string cName) => IVarGet(o, cName);
		public static __Usual IVarPutSelf(object o, string cName, __Usual v) => IVarPut(o, cName, v);

		// ---- lookup ----------------------------------------------------------------------------
		private static MethodInfo FindMethod(Type t, string cName, int nArgs)
		{
			MethodInfo best = null;
			for (Type tt = t; tt != null; tt = tt.BaseType)
			{
				foreach (var m in tt.GetMethods(Any | BindingFlags.DeclaredOnly))
				{
					if (!string.Equals(m.Name, cName, StringComparison.OrdinalIgnoreCase) || m.IsGenericMethodDefinition) continue;
					var ps = m.GetParameters();
					if (IsClipper(ps)) return m;
					if (nArgs < 0 || ps.Length == nArgs) return m;
					if (best == null || ps.Length >= nArgs && ps.Skip(nArgs).All(pp => pp.IsOptional)) best = m;
				}
				if (best != null) return best;
			}
			return best;
		}

		private static PropertyInfo FindProperty(Type t, string cName)
		{
			for (Type tt = t; tt != null; tt = tt.BaseType)
			{
				var p = tt.GetProperties(Any | BindingFlags.DeclaredOnly).FirstOrDefault(pp => pp.GetIndexParameters().Length == 0 && string.Equals(pp.Name, cName, StringComparison.OrdinalIgnoreCase));
				if (p != null) return p;
			}
			return null;
		}

		private static FieldInfo FindField(Type t, string cName)
		{
			for (Type tt = t; tt != null; tt = tt.BaseType)
			{
				var f = tt.GetFields(Any | BindingFlags.DeclaredOnly).FirstOrDefault(ff => string.Equals(ff.Name, cName, StringComparison.OrdinalIgnoreCase));
				if (f != null) return f;
			}
			return null;
		}

		private static bool IsClipper(ParameterInfo[] ps) => ps.Length == 1 && ps[0].ParameterType == typeof(__Usual[]) && ps[0].IsDefined(typeof(ParamArrayAttribute), false);

		private static __Usual Invoke(object target, MethodInfo m, __Usual[] args)
		{
			var ps = m.GetParameters();
			object result;
			try
			{
				if (IsClipper(ps)) result = m.Invoke(target, new object[] { args });
				else
				{
					var call = new object[ps.Length];
					for (int i = 0; i < ps.Length; i++)
					{
						if (i < args.Length && !(args[i].IsNil && ps[i].IsOptional)) call[i] = __ConvertTo(args[i], ps[i].ParameterType);
						else if (ps[i].IsOptional) call[i] = ps[i].DefaultValue is DBNull ? DefaultFor(ps[i]) : ps[i].DefaultValue;
						else call[i] = DefaultFor(ps[i]);
					}
					result = m.Invoke(target, call);
				}
			}
			catch (TargetInvocationException e) when (e.InnerException != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			return m.ReturnType == typeof(void) ? __Usual._NIL : new __Usual(result);
		}

		private static object DefaultFor(ParameterInfo p)
		{
			var attr = p.GetCustomAttribute<XSharp.Internal.DefaultParameterValueAttribute>();
			if (attr != null) return __ConvertTo(new __Usual(attr.Value), p.ParameterType);
			if (p.ParameterType == typeof(__Usual)) return __Usual._NIL;
			return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
		}
	}
}
