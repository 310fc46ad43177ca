using System.Linq;
using XSharp;
using VO;
using static XSharp.RT.Functions;

public partial class ShellOkno
{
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
}
