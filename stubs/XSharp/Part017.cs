// Stand-in for the X# RDD namespaces that the parts import (XSharp.RDD, XSharp.RDD.Enums); no type of them is used.
namespace XSharp.RDD
{
	internal static class __Namespace
	{
	}
}

namespace XSharp.RDD.Enums
{
	internal static class __Namespace
	{
	}
}

namespace XSharp.RT
{
	public static partial class Functions
	{
		/// <summary>IVarPut with a value held in an OBJECT.</summary>
		public static __Usual IVarPut(object o, string cName, object oValue) => IVarPut(o, cName, oValue is __Usual u ? u : new __Usual(oValue));
	}
}

namespace XSharp
{
	public readonly partial struct __Usual
	{
		/// <summary>__Usual(u, true): a value passed by reference (the callee writes the slot back).</summary>
		public __Usual(__Usual u, bool lByRef)
		{
			this = u;
		}
	}
}
