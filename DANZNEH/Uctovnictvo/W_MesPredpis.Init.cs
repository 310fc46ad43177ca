/*
 * Creates the controls of the monthly transfer windows and the address windows by reflection,
 * placing each one from a fixed layout table keyed by control name. Each outer transfer window
 * creates its own controls first, then its month sub-window, and Vnor embeds that sub-window as a
 * borderless child docked to the bottom of the dialog's canvas. The sub-window constructors create
 * their controls before PostInit, so every control already exists when PostInit runs.
 */
using System.Linq;
using System.Reflection;
using XSharp;
using XSharp.Internal;
using VO;
using WF = System.Windows.Forms;

/// <summary>The windows of the accounting transfer: each creates the controls its fields declare, named by the fields, and its month sub-window.</summary>
internal static class UctovnictvoOkna
{
	/// <summary>
	/// aMesiace supplies the stems of the month control names and aNazvy the button captions; both
	/// start at January with index 0.
	/// </summary>
	private static readonly string[] aMesiace = { "JANUAR", "FEBRUAR", "MAREC", "APRIL", "MAJ", "JUN", "JUL", "AUG", "SEP", "OKT", "NOV", "DEC" };
	private static readonly string[] aNazvy = { "Január", "Február", "Marec", "Apríl", "Máj", "Jún", "Júl", "August", "September", "Október", "November", "December" };
	private const int RIADOK = 90;	// the height of a month's row in the month sub-window

	/// <summary>Creates every control field of the window's own classes that is still empty, in declaration order.</summary>
	internal static void VytvorPrvky(Window oOkno)
	{
		// Only fields that are declared in this assembly, are of a concrete Control type and are
		// still null are taken, so a control made before the call is kept; MetadataToken order
		// follows declaration order.
		var aPolia = oOkno.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Where(f => typeof(Control).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.DeclaringType.Assembly == typeof(UctovnictvoOkna).Assembly && f.GetValue(oOkno) == null)
			.OrderBy(f => f.MetadataToken);
		foreach (FieldInfo f in aPolia)
		{
			// The oDC or oCC prefix is removed, so a field named oDCSUMADAN becomes the control
			// SUMADAN.
			string cMeno = f.Name.StartsWith("oDC") || f.Name.StartsWith("oCC") ? f.Name.Substring(3) : f.Name;
			// A caption is passed only to text controls other than Edit and ListView; the whole
			// argument array becomes the constructor's one params value.
			f.SetValue(oOkno, System.Activator.CreateInstance(f.FieldType, new object[] { Argumenty(oOkno, cMeno, typeof(TextControl).IsAssignableFrom(f.FieldType) && !typeof(Edit).IsAssignableFrom(f.FieldType) && !typeof(ListView).IsAssignableFrom(f.FieldType)) }));
		}
	}

	/// <summary>The arguments of the control cMeno (owner, name, position, size, caption when lText): where it stands and what it says.</summary>
	internal static __Usual[] Argumenty(Window oOkno, string cMeno, bool lText)
	{
		string cNadpis;
		// The lookup uses the upper-case name, so field names in any case match the table.
		System.Drawing.Rectangle r = Miesto(cMeno.ToUpperInvariant(), out cNadpis);
		// A name missing from the table gets NIL for both position and size; a text control
		// without a caption in the table shows its own name, in the case the field gives it.
		return new __Usual[] { oOkno, cMeno.ToUpperInvariant(), r.IsEmpty ? __Usual._NIL : new Point(r.X, r.Y), r.IsEmpty ? __Usual._NIL : new Dimension(r.Width, r.Height), lText ? cNadpis ?? cMeno : __Usual._NIL };
	}

	/// <summary>Where a control of the transfer windows stands and its caption. Above: the totals and the buttons in one row,
	/// the headings of the columns below them. In the month sub-window a row per month: its button with its difference under
	/// it (and under the quarter's last month the quarter's button), its assessments and its postings beside them.</summary>
	private static System.Drawing.Rectangle Miesto(string cMeno, out string cNadpis)
	{
		cNadpis = null;
		// The fixed entries come first: the sums and buttons row (y from 6 to 32) and the column
		// headings (y 44).
		switch (cMeno)
		{
			case "FIXEDTEXT1": cNadpis = "Predpis spolu"; return new System.Drawing.Rectangle(8, 11, 95, 20);
			case "SUMADAN": return new System.Drawing.Rectangle(105, 8, 110, 22);
			case "FIXEDTEXT2": cNadpis = "Zaúčtované"; return new System.Drawing.Rectangle(230, 11, 85, 20);
			case "SUMAUCT": return new System.Drawing.Rectangle(318, 8, 110, 22);
			case "FIXEDTEXT3": cNadpis = "Rozdiel"; return new System.Drawing.Rectangle(443, 11, 60, 20);
			case "SUMAROZDIEL": return new System.Drawing.Rectangle(505, 8, 110, 22);
			case "BTNTALMELOR": cNadpis = "Tlač zostavy"; return new System.Drawing.Rectangle(660, 6, 120, 26);
			case "BTNHELP": cNadpis = "Pomoc"; return new System.Drawing.Rectangle(790, 6, 100, 26);
			case "BTNNAVRAT": cNadpis = "Návrat"; return new System.Drawing.Rectangle(900, 6, 100, 26);
			case "TXTMESIAC": cNadpis = "Mesiac, rozdiel"; return new System.Drawing.Rectangle(8, 44, 104, 20);
			case "FIXEDTEXT4": cNadpis = "Predpis (daň, poplatok)"; return new System.Drawing.Rectangle(114, 44, 500, 20);
			case "FIXEDTEXT5": cNadpis = "Zaúčtované v účtovníctve"; return new System.Drawing.Rectangle(619, 44, 540, 20);
		}
		for (int i = 0; i < 12; i++)
		{
			// Each month row is RIADOK high; for May, with i equal to 4, y is 4+4*90=364, so
			// BTNMAJ stands at 364 and MAJ_ROZDIEL at 392.
			int y = 4 + i * RIADOK;
			if (cMeno == "BTN" + aMesiace[i]) { cNadpis = aNazvy[i]; return new System.Drawing.Rectangle(8, y, 100, 24); }
			if (cMeno == aMesiace[i].Substring(0, 3) + "_ROZDIEL") return new System.Drawing.Rectangle(8, y + 28, 100, 22);
			// A quarter button matches only on its quarter's last month: BTNKVARTAL2 matches at i
			// 5, where y is 454, and is placed at 510.
			if (cMeno == "BTNKVARTAL" + (i / 3 + 1) && i % 3 == 2) { cNadpis = (i / 3 + 1) + ". štvrťrok"; return new System.Drawing.Rectangle(8, y + 56, 100, 24); }
			// The list views are numbered 1 to 12 and are 84 pixels high, which leaves 6 pixels
			// between rows.
			if (cMeno == "LISTVIEWDAN" + (i + 1)) return new System.Drawing.Rectangle(114, y, 500, RIADOK - 6);
			if (cMeno == "LISTVIEWUCT" + (i + 1)) return new System.Drawing.Rectangle(619, y, 540, RIADOK - 6);
		}
		// An empty rectangle makes Argumenty pass NIL for the position and the size.
		return System.Drawing.Rectangle.Empty;
	}

	/// <summary>Shows the month sub-window (its rows scroll) inside the dialog, below its sums, buttons and the headings of its columns.</summary>
	internal static void Vnor(Window oOkno, Window oSub)
	{
		// The month heading is created here on the outer window, at its place from Miesto, rather
		// than by VytvorPrvky.
		new FixedText(Argumenty(oOkno, "TXTMESIAC", true));
		oSub.Show();
		oSub.__Form.Owner = null;
		// The form must stop being top-level before it is added to the canvas, because WinForms
		// refuses to add a top-level form to a control.
		oSub.__Form.TopLevel = false;
		oSub.__Form.FormBorderStyle = WF.FormBorderStyle.None;
		oSub.__Form.Dock = WF.DockStyle.Bottom;
		// The dialog is sized first so that the sub-window height can follow from the client
		// height: 68 pixels stay free above it for the sums, buttons and headings, which end at y
		// 64.
		oOkno.__Form.Size = new System.Drawing.Size(1200, 780);
		oSub.__Form.Height = oOkno.__Form.ClientSize.Height - 68;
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
		// HelpButton is created explicitly, before the other controls, with the BTNHELP place and
		// the caption Pomoc from Miesto.
		HelpButton = new PushButton(UctovnictvoOkna.Argumenty(this, "BTNHELP", true));
		UctovnictvoOkna.VytvorPrvky(this);
		// The sub-window is created only after the outer controls exist, then embedded; each
		// transfer window keeps this order.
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
		// PostInit runs after VytvorPrvky, so every control field it touches is already filled.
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
		// Only names found in Miesto's table get a place; any other control here gets NIL for its
		// position and size.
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
