using System.Linq;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using G = Global.Functions;
using E = EmailDLL.Functions;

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

	/// <summary>The e-mail window: what it holds when Send is chosen (the sender, the files listed as attachments with the rest) goes
	/// out as part 007 sends its notifications (the IRSP client of the e-government services, logged in with the IRSP_DAP_* parameters).</summary>
	public virtual __Usual EmailOkno(params __Usual[] x)
	{
		var oOkno = new global::EmailOkno(this);
		oOkno.Show();
		if (!oOkno.E_Send)
		{
			return false;
		}
		var oKlient = new OleAutoObject("vs2012lib.fenrevia.irsp.irsp");
		Send(oKlient, "VytvorKlienta", G.GHttp_IXTATRO);
		Send(oKlient, "NastavPrihlasovacieUdaje", Parameter("IRSP_DAP_MENO"), Parameter("IRSP_DAP_HESLO"));
		object oVysledok = __Usual.ToObject(Send(oKlient, "OdosliNotifikaciu", oOkno.E_TO, oOkno.E_SUBJECT, oOkno.E_TEXT, oOkno.E_FROM, oOkno.E_PRILOHY));
		if (IVarGet(oVysledok, "errorCode") != 0)
		{
			UTILDZN.Functions.OZT("EmailOkno - chyba", IVarGet(oVysledok, "errorMessage"));
			return false;
		}
		return true;
	}

	private static string Parameter(string cKod) => XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(G.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='" + cKod + "'"));

	/// <summary>The filings of a form type waiting in the e-government mailbox: each is downloaded, read (WS_Pars) and,
	/// when the user takes it, confirmed as received.</summary>
	public virtual __Usual WS_R1_IRSP2(params __Usual[] x)
	{
		__Usual[] aTyp = { Opytaj("Typ formulára podania", "008") };
		if (aTyp[0] == "_NAVRAT")
		{
			return false;
		}
		object oOdpoved = __Usual.ToObject(E.WS_R1_IRSP2(aTyp));	// NIL: the interface is off or the list failed (said there)
		object oZoznam = oOdpoved == null ? null : __Usual.ToObject(IVarGet(oOdpoved, "result"));
		int nPocet = oZoznam == null ? 0 : (int)Send(oZoznam, "Count");
		for (int i = 0; i < nPocet; i++)
		{
			__Usual cId = Send(oZoznam, "Get", i);
			__Usual uXml = E.WS_R2_IRSP2(cId, true);
			if (IsNil(uXml))
			{
				continue;	// not downloaded: WS_R2_IRSP2 has said why
			}
			string cXml = AsString(uXml);
			E.WS_Pars(cXml);
			if ((bool)UTILDZN.Functions.OznamOtazka("Podanie " + AsString(cId), cXml + "\r\n\r\nPrevziať podanie?"))
			{
				E.WS_R5_IRSP2(cId, 2, "");
			}
		}
		UTILDZN.Functions.OZT("Podania " + AsString(aTyp[0]), "Počet podaní: " + nPocet.ToString());
		return nPocet;
	}

	/// <summary>A stored e-form (eform[suffix].xml of the templates folder), read as the filings are.</summary>
	public virtual __Usual Nacitaj_eForm(params __Usual[] x)
	{
		__Usual cPripona = Opytaj("Prípona e-formulára", "");
		string cXml = cPripona == "_NAVRAT" ? "" : AsString(E.Nacitaj_eForm(cPripona));
		UTILDZN.Functions.OZT("e-formulár " + AsString(cPripona), cXml.Length == 0 ? "Nenájdený" : cXml);
		return cXml;
	}

	/// <summary>The value typed into Dialog1 under cText ("_NAVRAT" when left).</summary>
	private __Usual Opytaj(string cText, string cHodnota)
	{
		var oDialog = new Dialog1(this);
		oDialog.SetText(cText);
		oDialog.SetValue(cHodnota);
		oDialog.Show();
		return XSharp.Core.Functions.AllTrim(AsString(oDialog.P_DIALOG1));
	}

	/// <summary>Publishes the register of dogs (G_DBPES with their keepers) through the dog-register service.</summary>
	public virtual __Usual ZverejneniePes(params __Usual[] x) => E.ZverejneniePes(ZoznamPsov(false));

	public virtual __Usual ZverejneniePesCifer(params __Usual[] x) => E.ZverejneniePesCifer(ZoznamPsov(true));

	private static __Usual ZoznamPsov(bool lCifer)
	{
		var oZoznam = new vs2012lib.ZoznamObjektov();
		var oSel = new SQLSelect("select p.znamka1, e.ulica, e.priezvisko, e.meno, e.telefon from " + G.G_DBPES + " p join evidpopl e on e.rodcis=p.rodcis order by p.rodcis, p.rodcis1", G.oSpojenie1);
		oSel.Execute();
		for (; (bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel) && !oSel.EoF; oSel.Skip())
		{
			__Usual P(string c) => IsNil(oSel.FieldGet(c)) ? "" : XSharp.Core.Functions.AllTrim(AsString(oSel.FieldGet(c)));	// an empty column goes out empty
			__Usual[] aPes = { new __Usual(oZoznam), P("ulica"), "", P("znamka1"), "", "", P("priezvisko"), P("meno"), P("telefon") };
			if (lCifer) E.ZverejneniePesTriedaCifer(aPes); else E.ZverejneniePesTrieda(aPes);
		}
		return new __Usual(oZoznam);
	}
}
