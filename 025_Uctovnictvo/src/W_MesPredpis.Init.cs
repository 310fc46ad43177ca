using System.Linq;
using System.Reflection;
using XSharp;
using XSharp.Internal;
using VO;
using WF = System.Windows.Forms;

/// <summary>The windows of the accounting transfer: each creates the controls its fields declare, named by the fields, and its month sub-window.</summary>
internal static class UctovnictvoOkna
{
	/// <summary>Creates every control field of the window's own classes that is still empty, in declaration order.</summary>
	internal static void VytvorPrvky(Window oOkno)
	{
		var aPolia = oOkno.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Where(f => typeof(Control).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.DeclaringType.Assembly == typeof(UctovnictvoOkna).Assembly && f.GetValue(oOkno) == null)
			.OrderBy(f => f.MetadataToken);
		foreach (FieldInfo f in aPolia)
		{
			string cMeno = f.Name.StartsWith("oDC") || f.Name.StartsWith("oCC") ? f.Name.Substring(3) : f.Name;
			f.SetValue(oOkno, System.Activator.CreateInstance(f.FieldType, new object[] { new __Usual[] { oOkno, cMeno.ToUpperInvariant(), __Usual._NIL, __Usual._NIL, typeof(TextControl).IsAssignableFrom(f.FieldType) && !typeof(Edit).IsAssignableFrom(f.FieldType) && !typeof(ListView).IsAssignableFrom(f.FieldType) ? cMeno : __Usual._NIL } }));
		}
	}

	/// <summary>Shows the month sub-window (its controls laid out by Show) inside the dialog, below its sums and buttons.</summary>
	internal static void Vnor(Window oOkno, Window oSub)
	{
		oSub.Show();
		oSub.__Form.Owner = null;
		oSub.__Form.TopLevel = false;
		oSub.__Form.FormBorderStyle = WF.FormBorderStyle.None;
		oSub.__Form.Dock = WF.DockStyle.Bottom;
		oSub.__Form.Height = 520;
		oOkno.__Form.Size = new System.Drawing.Size(1200, 780);
		oOkno.__Canvas.Controls.Add(oSub.__Form);
		oSub.__Form.Visible = true;
	}
}

public partial class W_MesPredpisHlavny
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisHlavny(params __Usual[] x) : base(x)
	{
		Caption = "Zaslanie mesačného predpisu do účtovníctva";
		UctovnictvoOkna.VytvorPrvky(this);
		oSFW_MesPredpisSub = new W_MesPredpisSub(this, ControlSymbols._w_mespredpissub);
		UctovnictvoOkna.Vnor(this, oSFW_MesPredpisSub);
	}
}

public partial class W_MesPredpisHlavny2013
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisHlavny2013(params __Usual[] x) : base(x)
	{
		Caption = "Zaslanie mesačného predpisu do účtovníctva";
		HelpButton = new PushButton(this, "BTNHELP", __Usual._NIL, __Usual._NIL, "Pomoc");
		UctovnictvoOkna.VytvorPrvky(this);
		oSFW_MesPredpisSub2013 = new W_MesPredpisSub2013(this, ControlSymbols._w_mespredpissub2013);
		UctovnictvoOkna.Vnor(this, oSFW_MesPredpisSub2013);
	}
}

public partial class W_MesPredpisHlavny2019
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisHlavny2019(params __Usual[] x) : base(x)
	{
		Caption = "Zaslanie mesačného predpisu do účtovníctva";
		UctovnictvoOkna.VytvorPrvky(this);
		oSFW_MesPredpisSub2019 = new W_MesPredpisSub2019(this, ControlSymbols._w_mespredpissub2019);
		UctovnictvoOkna.Vnor(this, oSFW_MesPredpisSub2019);
	}
}

public partial class W_MesPredpisHlavnyPoplatok2015
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisHlavnyPoplatok2015(params __Usual[] x) : base(x)
	{
		Caption = "Zaslanie mesačného predpisu poplatkov do účtovníctva";
		UctovnictvoOkna.VytvorPrvky(this);
		oSFW_MesPredpisSubPoplatok2015 = new W_MesPredpisSubPoplatok2015(this, ControlSymbols._w_mespredpissubpoplatok2015);
		UctovnictvoOkna.Vnor(this, oSFW_MesPredpisSubPoplatok2015);
	}
}

public partial class W_MesPredpisSub
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisSub(params __Usual[] x) : base(x)
	{
		UctovnictvoOkna.VytvorPrvky(this);
		PostInit(x);
	}
}

public partial class W_MesPredpisSub2013
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisSub2013(params __Usual[] x) : base(x)
	{
		UctovnictvoOkna.VytvorPrvky(this);
		PostInit(x);
	}
}

public partial class W_MesPredpisSub2019
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisSub2019(params __Usual[] x) : base(x)
	{
		UctovnictvoOkna.VytvorPrvky(this);
		PostInit(x);
	}
}

public partial class W_MesPredpisSubPoplatok2015
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_MesPredpisSubPoplatok2015(params __Usual[] x) : base(x)
	{
		UctovnictvoOkna.VytvorPrvky(this);
		PostInit(x);
	}
}

public partial class AdresyOkno
{
	[ClipperCallingConvention(new string[] { "oWindow" })]
	public AdresyOkno(params __Usual[] x) : base(x)
	{
		Caption = "Adresár účtovníctva";
		UctovnictvoOkna.VytvorPrvky(this);
	}
}

public partial class AdresarOkno
{
	[ClipperCallingConvention(new string[] { "oWindow" })]
	public AdresarOkno(params __Usual[] x) : base(x)
	{
		Caption = "Adresár účtovníctva";
		UctovnictvoOkna.VytvorPrvky(this);
	}
}
