// Part 007's additions to the VO stand-in: SQLSelect's Close and FIELDGET called Clipper-style with an argument
// array; a window creating its control fields.
using System;
using System.Reflection;
using XSharp;

namespace VO
{
	public partial class SQLSelect
	{
		public bool Close(params __Usual[] x) => ((DataServer)this).Close();

		public __Usual FIELDGET(params __Usual[] x) => FieldGet(x.Length > 0 ? x[0] : __Usual._NIL);

	}

	public partial class Window
	{
		/// <summary>Creates the window's empty control fields (oDC.../oCC...) in their declared order. The id is the constant
		/// cPrefix + NAME of tIds where it has one, else the next number from 100; a label, button or check box gets its
		/// name (without txt/btn/chk) as caption.</summary>
		protected void __CreateControls(Type tIds = null, string cPrefix = "")
		{
			int nId = 100;
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!typeof(Control).IsAssignableFrom(f.FieldType) || f.FieldType.IsAbstract || f.GetValue(this) != null || !(f.Name.StartsWith("oDC") || f.Name.StartsWith("oCC"))) continue;
				string cName = f.Name.Substring(3);
				FieldInfo oConst = tIds?.GetField(cPrefix + cName.ToUpperInvariant(), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				__Usual nCtlId = oConst != null ? Convert.ToInt32(oConst.GetValue(null)) : nId++;
				string cText = System.Text.RegularExpressions.Regex.Replace(cName, "^(txt|btn|chk)", "");
				bool lText = typeof(FixedText).IsAssignableFrom(f.FieldType) || typeof(Button).IsAssignableFrom(f.FieldType) || typeof(GroupBox).IsAssignableFrom(f.FieldType);
				f.SetValue(this, Activator.CreateInstance(f.FieldType, new object[] { lText ? new __Usual[] { this, nCtlId, __Usual._NIL, __Usual._NIL, cText } : new __Usual[] { this, nCtlId } }));
			}
		}
	}
}
