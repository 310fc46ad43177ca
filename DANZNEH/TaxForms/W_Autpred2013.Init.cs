using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;
using Util = UTILDZN.Functions;

/// <summary>The vending and non-prize machines of a payer (G_DBNAME AUTPRED/AUTNEVYH): the record form and its list of machines.</summary>
public partial class W_Autpred2013 : DataWindow
{
	protected SingleLineEdit oDCRODCIS, oDCrodcis1, oDCPRIEZVISKO, oDCKS, oDCciskon, oDCziadzlav, oDCsplatnost, oDCpocet, oDCulavaperc, oDCulava,
		oDCpredpis, oDCP_DAN, oDCPOZN, oDCuhrp_dan, oDCzvysp_dan, oDCspolu, TimestampEdit;
	protected CheckBox oDCPrav, oDCdop_vym;
	protected FixedText oDCtxtKS, oDCtxtObec;
	protected PushButton oCCbtnKoef, oCCbtnsubPridaj, oCCbtnsubVymaz, oCCbtnSubZmena, oCCbtnsubKopia, oCCbtnSubZanik;
	protected Sub_AutPredOkno oSFSub_Autpred;
	public string P_MainTMST = "", P_Navrat = "";
	public int P_Rodcis1;

	/// <summary>The list window this edit form was opened from.</summary>
	protected new __Usual oAktBrowser { get => new __Usual(base.oAktBrowser); set => base.oAktBrowser = __Usual.ToObject(value); }

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_Autpred2013(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.VehicleFieldIds));
		Menu = new UHRMENU();
		if (x.Length > 3 && x[3].IsString) G.G_DBNAME = (string)x[3];
		TimestampEdit = new SingleLineEdit(this, 0);
		oSFSub_Autpred = new Sub_AutPredOkno(this);
		string cDruh = __StringEquals(G.G_DBNAME, "AUTNEVYH") ? "Aut.nevýherné" : "Aut.predajné";
		Caption = "[" + cDruh + "]";
		if (x.Length > 3 && __Usual.ToObject(x[3]) is DataWindow oZoznam)
		{
			base.oAktBrowser = oZoznam;
			Caption = "[" + cDruh + "-oprava]";
			// the form shows its list of machines: the one picked there is the one the buttons act on
			oSFSub_Autpred.ViewAs(new __Symbol("BROWSEVIEW"));
			__Embed(oSFSub_Autpred);
			Use(oZoznam.Server);
			NaplnAutPred();
			PreValidate();
		}
	}

	/// <summary>Shows the record of the list's current row (or of pServer) with its machines.</summary>
	public virtual __Usual NaplnAutPred(params __Usual[] x)
	{
		__Usual oServer = x.Length > 0 && !x[0].IsNil ? x[0] : Server;
		foreach (string c in new[] { "RODCIS", "rodcis1", "PRIEZVISKO", "KS", "ciskon", "ziadzlav", "splatnost", "pocet", "ulavaperc", "ulava", "predpis", "P_DAN", "POZN", "uhrp_dan", "zvysp_dan", "spolu" })
		{
			__Usual u = Send(oServer, "FIELDGET", new __Symbol(c));
			((SingleLineEdit)__Usual.ToObject(IVarGet(this, "oDC" + c))).Value = u.IsString ? (__Usual)AllTrim((string)u) : u;
		}
		oDCPrav.Value = __StringEquals(AllTrim(AsString(Send(oServer, "FIELDGET", new __Symbol("prav")))), ".T.");
		oDCdop_vym.Value = __StringEquals(AllTrim(AsString(Send(oServer, "FIELDGET", new __Symbol("dop_vym")))), ".T.");
		TimestampEdit.Value = AllTrim(AsString(Send(oServer, "FIELDGET", new __Symbol("tmst"))));
		P_MainTMST = (string)TimestampEdit.Value;
		return NaplnSubAutpred();
	}

	/// <summary>Lists the machines of the record P_MainTMST.</summary>
	public virtual __Usual NaplnSubAutpred(params __Usual[] x)
	{
		var oSel = new SQLSelect("select * from sub_" + G.G_DBNAME + " where tmst=? order by porcis,id", G.oSpojenie1);
		oSel.Execute(P_MainTMST);
		if (!(bool)Util.ShowSelError_xide(false, false, oSel)) return false;
		G.G_oSub_Autpred = oSFSub_Autpred;
		return oSFSub_Autpred.Use(oSel);
	}

	/// <summary>Inserts an empty record nRodcis1 of the list's payer; its tmst, "" when it fails.</summary>
	public virtual __Usual Ins(__Usual nRodcis1) => TaxForms.Prvky.Ins(this, G.G_DBNAME, nRodcis1);

	/// <summary>Saves the edit form and shows the list again.</summary>
	public override __Usual OK(params __Usual[] x)
	{
		if (base.oAktBrowser == null) return Opustiť();	// the list (its menu is the edit form's) is left
		if (!(bool)UpdAutPred()) return false;
		BolaZmena = false;
		__Usual oZoznam = oAktBrowser;
		EndWindow();
		return Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, P_MainTMST, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual.ToObject(oZoznam));	// the list again on the row saved
	}

	public virtual __Usual OpenSub_AutPredOkno(params __Usual[] x) => oSFSub_Autpred.Otvor(x.Length > 0 ? x[0] : __Usual._NIL, x.Length > 1 ? x[1] : __Usual._NIL);

	public virtual __Usual _Návrat(params __Usual[] x) => Util.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);

	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);

	public virtual __Usual ZmenaObjektuNaNedanovyPopl(params __Usual[] x) => TaxForms.Functions.ZmenaObjektuNaNedanovy(this, Server);

	/// <summary>Recalculates the tax of every record of cSql from its machines; saves the changed ones unless lIbaKontrola, and lists them.</summary>
	public virtual __Usual CelkPrepocet_aut(__Usual cSql, __Usual lIbaKontrola)
	{
		bool lIba = lIbaKontrola.IsLogic && (bool)lIbaKontrola;
		var oSel = new SQLSelect((string)cSql, G.oSpojenie1);
		oSel.Execute();
		if (!(bool)Util.ShowSelError_xide(false, false, oSel)) return false;
		string cZoznam = "";
		while (!oSel.EoF)
		{
			__Usual nStara = oSel.FIELDGET(new __Symbol("p_dan"));
			NaplnAutPred(oSel);
			__Usual nNova = PrepocetDane();
			if (Str(nStara, 15, 2) != Str(nNova, 15, 2))
			{
				cZoznam += Str(oSel.FIELDGET(new __Symbol("rodcis")), 7) + "  " + Str(nStara, 15, 2) + "  " + Str(nNova, 15, 2) + "\r\n";
				if (!lIba && (bool)UpdAutPred(oSel)) Send(G.oShellOkno, "Commit");
			}
			oSel.Skip();
		}
		oSel.Close();
		return cZoznam.Length == 0 ? Util.OZT("Kontrola", "Bez závad") : Util.ZobrazCezWrite(cZoznam);
	}
}

/// <summary>The machines of a vending-machine record (rows of sub_G_DBNAME); P_SubID is the chosen one.</summary>
public partial class Sub_AutPredOkno : DataWindow
{
	public __Usual P_SubID = 0;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public Sub_AutPredOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Automaty]";
	}

	/// <summary>The machine nId of the record shown in the form (its owner, on the record's row) opened for cCinnost ("Pridaj", "Zmena", "Vymazanie", ...).</summary>
	public virtual __Usual Otvor(__Usual nId, __Usual cCinnost)
	{
		var oForm = (W_Autpred2013)__Usual.ToObject(Owner);
		P_SubID = nId;
		return new PolozkaOkno("sub_" + G.G_DBNAME, AsString(Send(oForm.Server, "FIELDGET", new __Symbol("tmst"))), nId, AsString(cCinnost), oForm.Server,
			new[] { "druh", "druh_tovarov", "adresa_prev", "vyrob_cislo", "ident_cislo", "datumod", "datumdo", "sadzba", "predpis" },
			() => oForm.PreValidate());
	}

	/// <summary>The machine picked in the list (the record the server moves to) becomes the chosen one.</summary>
	public override __Usual Notify(int kNotification, __Usual uDescription = default)
	{
		if (kNotification != VO.Functions.NOTIFYINTENTTOMOVE) P_SubID = FIELDGET(new __Symbol("id"));
		return base.Notify(kNotification, uDescription);
	}

	public virtual __Usual CelkPrepocet_SubAut(__Usual cSql, __Usual lIbaKontrola)
	{
		var oAut = new W_Autpred2013(G.oShellOkno);
		oAut.CelkPrepocet_aut("select * from " + G.G_DBNAME + " where tmst in (select s.tmst from (" + AsString(cSql) + ") s)", lIbaKontrola);
		return oAut.EndWindow();
	}
}

/// <summary>The rates panel of a kind (koef rows of skratka cSkratka of the year).</summary>
public class CisKoefPnl : DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "cSkratka" })]
	public CisKoefPnl(params __Usual[] x) : base(x)
	{
		Caption = "Sadzby " + AsString(x.Length > 3 ? x[3] : __Usual._NIL);
		var oSel = new SQLSelect("select * from koef where " + G.G_RokPodmienka + " and skratka=? order by druh", G.oSpojenie1);
		oSel.Execute(x.Length > 3 ? x[3] : __Usual._NIL);
		if ((bool)Util.ShowSelError_xide(false, false, oSel)) Use(oSel);
		ViewAs(new __Symbol("BROWSEVIEW"));
	}
}
