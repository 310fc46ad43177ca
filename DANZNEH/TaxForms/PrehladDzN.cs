using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using G = Global.Functions;

/// <summary>The payer's overview of objects: one list each of flats, buildings, land, dogs and machines (G_oSub_*).</summary>
public class PrehladDzN : DialogWindow
{
	private readonly string[] aNazvy = { "Byt", "Stavby", "Pozemky", "Pes", "Autpred", "Autnevyh" };
	private readonly DataWindow[] aSub;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public PrehladDzN(params __Usual[] x) : base(x)
	{
		Caption = "Prehľad daní z nehnuteľností";
		IsModal = false;	// OpenPrehladDzn fills its lists after showing it
		aSub = aNazvy.Select(c => new DataWindow(this) { Caption = c }).ToArray();
		// the lists stand in the dialog, two to a row, as its sub-windows
		__Form.ClientSize = new System.Drawing.Size(890, 680);
		var oMriezka = new System.Windows.Forms.TableLayoutPanel { Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
		__Canvas.Controls.Add(oMriezka);
		foreach (var o in aSub)
		{
			o.ViewAs(new __Symbol("BROWSEVIEW"));
			o.__Form.TopLevel = false;
			o.__Form.Dock = System.Windows.Forms.DockStyle.Fill;
			oMriezka.Controls.Add(o.__Form);
			o.Show();
		}
		G.G_oSub_Byt = aSub[0]; G.G_oSub_Stavby = aSub[1]; G.G_oSub_Pozemky = aSub[2];
		G.G_oSub_Pes = aSub[3]; G.G_oSub_Autpred = aSub[4]; G.G_oSub_Autnevyh = aSub[5];
	}

	/// <summary>Hides the list of an object kind the payer has none of.</summary>
	public virtual __Usual HideNeex(__Usual cNazov)
	{
		int i = System.Array.IndexOf(aNazvy, (string)cNazov);
		return i < 0 ? false : aSub[i].Hide();
	}
}
