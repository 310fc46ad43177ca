using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

/// <summary>
/// The print of the reminders for the rows of a fee window: UseDBTLAC(oTlaclib) takes the print templates
/// (tlaclib t_vzor), btnTalmelor([NIL, lPreview]) writes one page per row into G_TEMP_TXT\upomienky.txt and opens
/// it; with zapdodokl each printed reminder becomes a document (doklady, popis "Upomienka 1/2").
/// </summary>
public class TlacOkno
{
	public bool Check_OpakTalmelor;
	public bool zapdodokl;
	protected readonly object oOkno;
	protected readonly __Array aVzory = new __Array();

	public TlacOkno(object oPoplatokOkno)
	{
		oOkno = oPoplatokOkno;
	}

	[ClipperCallingConvention(new string[] { "oSel", "lFlag" })]
	public virtual __Usual UseDBTLAC(params __Usual[] x)
	{
		var oSel = (SQLSelect)__Usual.ToObject(x[0]);
		for (oSel.GoTop(); !oSel.EoF; oSel.Skip())
		{
			aVzory.Add(XSharp.Core.Functions.AllTrim(RT.AsString(oSel.FieldGet("t_vzor"))));
		}
		return aVzory.Length > 0;
	}

	[ClipperCallingConvention(new string[] { "x", "lPreview" })]
	public virtual __Usual btnTalmelor(params __Usual[] x)
	{
		var oServer = oOkno == null ? null : __Usual.ToObject(RT.IVarGet(oOkno, "Server")) as DataServer;
		if (oServer == null || aVzory.Length == 0)
		{
			return false;
		}
		var cText = new System.Text.StringBuilder();
		foreach (__Usual cVzor in aVzory)
		{
			string cPopis = RT.AsString(cVzor).ToLowerInvariant().Contains("upomienka2") ? "Upomienka 2" : "Upomienka 1";
			for (oServer.GoTop(); !oServer.EoF; oServer.Skip())
			{
				__Usual nRodcis = oServer.FieldGet("rodcis"), nRodcis1 = oServer.FieldGet("rodcis1");
				cText.Append(cPopis + " (" + RT.AsString(cVzor) + ")  VS " + XSharp.Core.Functions.AllTrim(RT.Str(nRodcis)) + "/" + XSharp.Core.Functions.AllTrim(RT.Str(nRodcis1))
					+ "  " + XSharp.Core.Functions.AllTrim(RT.AsString(oServer.FieldGet("priezvisko"))) + "  " + RT.DToC(G.GToDay) + "\r\n\f");
				if (zapdodokl && !Zapis(cPopis, nRodcis, nRodcis1))
				{
					return false;
				}
			}
		}
		string cSubor = G.G_TEMP_TXT + "\\upomienky.txt";
		XSharp.Core.Functions.MemoWrit(cSubor, cText.ToString());
		return UTILDZN.Functions.FileOpen(cSubor);
	}

	/// <summary>The printed reminder as a document of the payer (rodcis2 = the fee row), committed.</summary>
	protected virtual bool Zapis(string cPopis, __Usual nRodcis, __Usual nRodcis2)
	{
		G.oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("insert into doklady (tmst, rok, ks, rodcis, rodcis1, rodcis2, datum, druhdokl, popis, sumadokl, sumauhr, sumazost) values (?, ?, ?, ?, 0, ?, ?, 'Upomienka', ?, 0, 0, 0)", G.oSpojenie1);
		oStmt.Execute(UTILDZN.Functions.ZistiTimeStamp(), G.G_ROK, G.G_INDKS[0], nRodcis, nRodcis2, RT.DToC(G.GToDay), cPopis);
		if (!RT.IsNil(oStmt.Status))
		{
			oStmt.ErrInfo.ShowErrorMsg();
			G.oSpojenie1.Rollback();
			return false;
		}
		G.oSpojenie1.Commit();
		return true;
	}
}
