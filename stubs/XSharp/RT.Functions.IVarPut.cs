// Stand-in for X# runtime members that parts 017, 018 call: IVarPut of an OBJECT value.
namespace XSharp.RT
{
	public static partial class Functions
	{
		/// <summary>IVarPut with a value held in an OBJECT.</summary>
		public static __Usual IVarPut(object o, string cName, object oValue) => IVarPut(o, cName, oValue is __Usual u ? u : new __Usual(oValue));
	}
}

