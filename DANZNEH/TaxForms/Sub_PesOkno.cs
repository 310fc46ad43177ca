using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

/// <summary>The dogs of a dog-tax record (rows of sub_PES of the year).</summary>
public partial class Sub_PesOkno : DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public Sub_PesOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Pes-psy]";
		if (x.Length > 3 && __Usual.ToObject(x[3]) is DataWindow oZoznam) oAktBrowser = oZoznam;
	}

	/// <summary>Recalculates the dog-tax records whose dogs the select cSql lists (their tax from the dogs' charges).</summary>
	public virtual __Usual CelkPrepocet_SubPes(__Usual cSql, __Usual lIbaKontrola)
	{
		var oPes = new PesOkno2013(G.oShellOkno);
		Send(oPes, "CelkPrepocet_Pes", "select * from " + G.G_DBPES + " where tmst in (select s.tmst from (" + AsString(cSql) + ") s)", lIbaKontrola);
		oPes.EndWindow();
		return true;
	}
}
