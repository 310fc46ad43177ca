using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;
using E = EmailDLL.Functions;

/// <summary>Part 007's e-government calls for the register's current payer (its menu ÚPVS poplatníka).</summary>
public partial class EvidOkno
{
	/// <summary>The payer's column c, trimmed; an empty (NULL) column goes out empty.</summary>
	private string P(string c) => RT.IsNil(oEvidServer.FieldGet(c)) ? "" : Core.AllTrim(RT.AsString(oEvidServer.FieldGet(c)));

	/// <summary>The payer's values in the order the identity calls take them: eDesk, name, surname, birth number, IČO, VS, repeat.</summary>
	private __Usual[] Identita() => new __Usual[] { "", P("meno"), P("priezvisko"), P("rc"), P("ico"), Aktualny(), false };

	private static __Usual UkazIdentitu(string cVolanie, __Usual uIdentita)
	{
		var a = (__Array)uIdentita;
		Util.OZT(cVolanie + " VS " + Core.AllTrim(RT.Str(Glob.G_RODCIS)), "URI: " + RT.AsString(((__Array)a[0])[1]) + "\r\neDesk: " + RT.AsString(((__Array)a[1])[1]));
		return uIdentita;
	}

	public virtual __Usual VratIdentitu(params __Usual[] x) => UkazIdentitu("VratIdentitu", E.VratIdentitu(Identita()));

	public virtual __Usual VratIdentitu_IRSP2(params __Usual[] x) => UkazIdentitu("VratIdentitu_IRSP2", E.VratIdentitu_IRSP2(Identita()));

	public virtual __Usual VratIdentitu_ZENMENEX(params __Usual[] x) => UkazIdentitu("VratIdentitu_ZENMENEX", E.VratIdentitu_ZENMENEX(Identita()));

	/// <summary>A notification to the payer's eDesk: its subject and text are typed into the e-mail window.</summary>
	public virtual __Usual WS_Notifikacia(params __Usual[] x)
	{
		__Usual nRodcis = Aktualny();
		var oOkno = new EmailOkno(Glob.oShellOkno);
		oOkno.NaplnOkno("", "", P("idgovis"), "");
		oOkno.Show();
		return oOkno.E_Send ? E.WS_Notifikacia(RT.Str(nRodcis, 5), oOkno.E_SUBJECT, oOkno.E_TEXT, false) : (__Usual)false;
	}

	/// <summary>The PAY by square code of the payer's tax of the current fee (to the fee's account), with the checks of the
	/// QR and code-128 generators that print it.</summary>
	public virtual __Usual QRCode_PayBySquare(params __Usual[] x)
	{
		__Usual nRodcis = Aktualny();
		Glob.oShellOkno.ZistiIdentUdaje(Glob.G_INDKS[0]);
		__Usual nSuma = Util.SelectValueNumeric(Glob.G_FORMAT[0], "sum(p_dan)", "rodcis=" + Core.AllTrim(RT.Str(nRodcis)));
		string cKod = RT.AsString(E.QRCode_PayBySquare("", "", Core.AllTrim(RT.Str(nRodcis)), "", nSuma));
		string cSubor = System.IO.Path.Combine(Glob.G_TEMP_TXT, "vs" + Core.AllTrim(RT.Str(nRodcis)));
		if (cKod.Length > 0 && RT.AsString(E.SaveQRCode(cSubor + "qr.png", "200,200,4")) == "" && RT.AsString(E.Save128Code(cSubor + "c128.png", "300,100,5")) == "")
		{
			Util.OZT("PAY by square VS " + Core.AllTrim(RT.Str(nRodcis)), cKod);
		}
		return cKod;
	}

	/// <summary>The payers of the register's filter into evidpopl.csv of the temporary folder.</summary>
	public virtual __Usual SQLExportDoCSV(params __Usual[] x) =>
		E.SQLExportDoCSV(System.IO.Path.Combine(Glob.G_TEMP_TXT, "evidpopl"), "select * from evidpopl where " + Glob.FEvidPodm + " order by priezvisko,meno,rodcis", false);
}
