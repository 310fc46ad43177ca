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
		return X3_Rozvoj.Functions.F1_OpenPoplatokOkno_rozvoj(false, G_FORMAT[0], true, __Usual._NIL, true);
	}

	// NaplnUpvs and ShowUpvs as on branch p007 (ShellOkno.Part007.cs), copied unchanged: keep one copy when they meet.
	/// <summary>NaplnUpvs(oServer, controls...): shows in each field of the e-filing (UPVS) group the server's column of its name.</summary>
	public virtual __Usual NaplnUpvs(params __Usual[] x)
	{
		DataServer oServer = __Usual.ToObject(x[0]) as DataServer;
		foreach (Control o in x.Skip(1).Select(u => __Usual.ToObject(u)).OfType<Control>().Where(c => !(c is FixedText) && !(c is GroupBox)))
		{
			if (oServer != null && (int)oServer.FieldPos(new __Symbol(o.Name)) > 0)
			{
				__Usual u = oServer.FieldGet(new __Symbol(o.Name));
				o.Value = u.IsString ? (__Usual)XSharp.Core.Functions.AllTrim((string)u) : u;
			}
		}
		return __Usual._NIL;
	}

	/// <summary>ShowUpvs(controls..., oRodcis, oKs): the e-filing group is shown only for a record that came by UPVS (its id_upvs is filled).</summary>
	public virtual __Usual ShowUpvs(params __Usual[] x)
	{
		var aOvladace = x.Take(x.Length - 2).Select(u => __Usual.ToObject(u)).OfType<Control>().ToList();
		bool lUpvs = aOvladace.Any(c => string.Equals(c.Name, "id_upvs", System.StringComparison.OrdinalIgnoreCase) && !Empty(c.Value));
		foreach (Control o in aOvladace)
		{
			if (lUpvs) o.Show(); else o.Hide();
		}
		return lUpvs;
	}

	/// <summary>UpdUpvs(uNotifikacia, oTyp, oPopis): the SET part of the save for the record's e-filing kind and text.</summary>
	public virtual __Usual UpdUpvs(params __Usual[] x)
	{
		return ",typ_ws='" + XSharp.Core.Functions.AllTrim(AsString(IVarGet(x[1], "Value"))).Replace("'", "''") + "'"
			+ ",popis_ws='" + XSharp.Core.Functions.AllTrim(AsString(IVarGet(x[2], "Value"))).Replace("'", "''") + "'";
	}
}
