// Stand-in for the X# runtime's OleAutoObject (COM automation by ProgID). There is no COM here: the
// ProgID is looked up among the program's and the stubs' classes (a [ProgId] attribute or the full
// class name, case-insensitive); when none matches, the object stays invalid (fInit false).
// Late-bound calls (Send, IVarGet, IVarPut) on it go to that class's instance.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace XSharp
{
	public partial class OleAutoObject
	{
		private readonly object _target;
		public bool fInit => _target != null;

		public OleAutoObject(string cProgId)
		{
			Type t = FindClass(cProgId);
			if (t != null) _target = Activator.CreateInstance(t);
		}

		public OleAutoObject(object oTarget, Type oType = null) { _target = oTarget; }
		public object __ComObject => _target;

		private static Type FindClass(string cProgId)
		{
			if (string.IsNullOrEmpty(cProgId)) return null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				foreach (Type t in types)
				{
					if (!t.IsClass || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) continue;
					var attr = t.GetCustomAttribute<ProgIdAttribute>();
					if (string.Equals(attr?.Value, cProgId, StringComparison.OrdinalIgnoreCase) || string.Equals(t.FullName, cProgId, StringComparison.OrdinalIgnoreCase)) return t;
				}
			}
			return null;
		}

		private object Target(string cName)
		{
			if (_target == null) throw new Error { Gencode = (uint)Gencode.EG_ARG, SubSystem = "OLE", FuncSym = cName, Description = "OLE object is not initialised (no class for its ProgID)" };
			return _target;
		}

		public __Usual NoMethod(params __Usual[] args)
		{
			string cName = args[0].ToString();
			return XSharp.RT.Functions.Send(Target(cName), cName, args.Skip(1).ToArray());
		}

		public __Usual NoIVarGet(__Usual cName) => XSharp.RT.Functions.IVarGet(Target(cName.ToString()), cName.ToString());
		public __Usual NoIVarPut(__Usual cName, __Usual uValue) => XSharp.RT.Functions.IVarPut(Target(cName.ToString()), cName.ToString(), uValue);
	}
}
