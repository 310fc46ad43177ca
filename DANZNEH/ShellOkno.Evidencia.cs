using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;

public partial class ShellOkno
{
	/// <summary>OpenPoplatokOkno(l1, x2, l3, x4, l5, x6, l7, cSql): the fee window (G_FORMAT[0]) on the rows of cSql (all rows when none), shown as browse.</summary>
	[ClipperCallingConvention(new string[] { "l1", "x2", "l3", "x4", "l5", "x6", "l7", "cSql" })]
	public virtual __Usual OpenPoplatokOkno(params __Usual[] x)
	{
		string cSql = x.Length > 7 && !XSharp.RT.Functions.Empty(x[7]) ? (string)x[7] : "select * from " + G_FORMAT[0] + " order by priezvisko,rodcis,rodcis1";
		var oOkno = new DataWindow(this, 0, new SQLSelect(cSql, oSpojenie1));
		oOkno.Caption = G_FORMAT[0];
		oOkno.ViewAs(new __Symbol("BROWSEVIEW"));
		oOkno.Show();
		return oOkno;
	}

	/// <summary>The register sync; an open register shows the updated payers.</summary>
	public virtual __Usual AktualizujEvidpoplZEvidObyv(params __Usual[] x) => oEvidOkno is EvidOkno o ? o.AktualizujEvidpoplZEvidObyv() : DANZNEH.Exe.Functions.AktualizujEvidpoplZEvidObyv();
}
