using System.Linq;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static Global.Functions;

public partial class ShellOkno
{
	/// <summary>Poplatky > Rozvoj: the development-levy window (ROZVOJ of the year, rates ROZ) over the current payer's rows.</summary>
	public virtual __Usual Poplatok_za_rozvoj()
	{
		G_FORMAT_BEZ_ROK = new[] { "ROZVOJ" };
		G_FORMAT = new[] { "ROZVOJ" + G_ROK };
		FORMATNAME = G_FORMAT[0];
		UnicavoFilter = "";	// a list's Filter is that list's, as the shell's other fee openings clear it
		NastavKS("29");	// the fee shown: its code in the queries (InfoDoklady lists its documents)
		ZistiIdentUdaje("29");	// the levy's KS (025's transfer takes ks 29 under ROZVOJ) for a new row when the list is empty
		return X3_Rozvoj.Functions.F1_OpenPoplatokOkno_rozvoj(false, G_FORMAT[0], true, __Usual._NIL, true);
	}

	// NaplnUpvs and ShowUpvs as on branch p007 (ShellOkno.EGovernment.cs), copied unchanged: keep one copy when they meet.
	/// <summary>UpdUpvs(uNotifikacia, oTyp, oPopis): the SET part of the save for the record's e-filing kind and text.</summary>
	public virtual __Usual UpdUpvs(params __Usual[] x)
	{
		return ",typ_ws='" + XSharp.Core.Functions.AllTrim(AsString(IVarGet(x[1], "Value"))).Replace("'", "''") + "'"
			+ ",popis_ws='" + XSharp.Core.Functions.AllTrim(AsString(IVarGet(x[2], "Value"))).Replace("'", "''") + "'";
	}
}
