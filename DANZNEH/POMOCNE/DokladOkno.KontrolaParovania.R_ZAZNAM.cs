/*
 * Adds three actions to the document window, all working against the postal database named by
 * G_POSTA_DATABAZA. One runs a fixed series of pairing checks and shows the combined text report
 * in an info panel. One writes a single R_ZAZNAM row built from globals, the window's controls and
 * the matching r_adresy record. One adds an R_SPIS_INDEX row for the year, the trimmed G_RC and
 * the spis id, unless that row already exists. Both inserts go through the owner's StmtExec and
 * return false when it fails.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class DokladOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__9(params __Usual[] x)
	{
		// The filter is worked out once from the server's SQLString, so all ten checks use the
		// same where text.
		__Usual cWhere = RT.__InternalSend(this.Owner, "ZistiWhere", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
		// The report starts with a header carrying today's date and a blank line, and each check
		// adds its text to it.
		__Usual kontrola = "                     Kontrola párovania dokladov      " + RT.DToC(RT.Today()) + "\r\n\r\n";
		// The progress window stays open through the loop and is closed with EndWindow before the
		// report is shown.
		TestOznam oOznam = new TestOznam(new __Usual(oShellOkno));
		oOznam.Show();
		// Each row holds a label for the progress window, a count condition and a druhpredpis
		// code. The first five rows test count 1 and the last five count 2 or more, for codes 6,
		// 3, 7, 8 and 9.
		string[,] aKontroly = {
			{ "Druhpredpis=6  Count=1", "count(*)=1", "6" },
			{ "Druhpredpis=3  Count=1", "count(*)=1", "3" },
			{ "Druhpredpis=7  Count=1", "count(*)=1", "7" },
			{ "Druhpredpis=8  Count=1", "count(*)=1", "8" },
			{ "Druhpredpis=9  Count=1", "count(*)=1", "9" },
			{ "Druhpredpis=6  Count>=2", "count(*)>=2", "6" },
			{ "Druhpredpis=3  Count>=2", "count(*)>=2", "3" },
			{ "Druhpredpis=7  Count>=2", "count(*)>=2", "7" },
			{ "Druhpredpis=8  Count>=2", "count(*)>=2", "8" },
			{ "Druhpredpis=9  Count>=2", "count(*)>=2", "9" }
		};
		for (int i = 0; i < aKontroly.GetLength(0); i++)
		{
			oOznam.info("Kontrola párovania", aKontroly[i, 0]);
			// The report goes in as the first element and is read back from that element after the
			// call. This is how text added by KontrolaParovania carries into the next check.
			__Usual[] aParam = { new __Usual(kontrola, true), aKontroly[i, 1], aKontroly[i, 2], cWhere };
			POMOCNE.Functions.KontrolaParovania(aParam);
			kontrola = aParam[0];
		}
		oOznam.EndWindow(true);
		// The panel is stored in oInfoPanel, filled with a title and the report, then shown.
		oInfoPanel = new InfoPanel(new __Usual(oShellOkno));
		RT.__InternalSend(new __Usual(oInfoPanel), "napln", "Kontrola párovania dokladov", kontrola);
		RT.__InternalSend(new __Usual(oInfoPanel), "show");
		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "id_zaznam", "id_spisu", "pdorucovatel" })]
	public virtual __Usual INSERT_R_ZAZNAM_VELRIFEN(params __Usual[] x)
	{
		// Missing trailing arguments become NIL. For example, a call with two arguments leaves
		// pdorucovatel NIL, and the row then ends with 0 for it.
		int nPocet = x == null ? 0 : x.Length;
		__Usual id_zaznam = nPocet < 1 ? __Usual._NIL : x[0];
		__Usual id_spisu = nPocet < 2 ? __Usual._NIL : x[1];
		__Usual pdorucovatel = nPocet < 3 ? __Usual._NIL : x[2];
		string cProgram = "";
		string cPSC_SPR = "";
		string cMeno = "";
		string cPriezvisko = "";
		string cMesto = "";
		cPSC_SPR = G_KOD_POSTA;
		// G_KOD_POSTA is the id_zam key; its r_adresy row supplies the name and surname used
		// below.
		cProgram = "select * from " + G_POSTA_DATABAZA + ".dbo.r_adresy where id_zam='" + SqlText(cPSC_SPR) + "'";

		// vykonanie SQL prikazu
		VO.SQLSelect oSql = new VO.SQLSelect(cProgram, new __Usual(oSpojenie1));
		oSql.Execute();
		// If the select reports an error, the method returns false before any insert.
		if (!(bool)ShowSelError_xide(false, false, new __Usual(oSql)))
		{
			return false;
		}
		// EoF and BoF both true means the select returned no row, so the code is reported and
		// nothing is inserted.
		if ((bool)oSql.EoF && (bool)oSql.BoF)
		{
			oSql.Close();
			OZT("Kód:" + cPSC_SPR, "Kód pošty sa nenašiel v R_ADRESY");
			return false;
		}
		cMeno = (string)oSql.FIELDGET(RT.String2Symbol("nmeno"));
		cPriezvisko = (string)oSql.FIELDGET(RT.String2Symbol("npriezvisko"));

		oSql.Close();
		cMesto = (string)SElectPopis(cPSC_SPR);

		// The INSERT has no column list, so the values must follow the table's column order.
		// Adding or removing one value shifts every later column.
		cProgram = "INSERT INTO " + G_POSTA_DATABAZA + ".DBO.R_ZAZNAM ";
		cProgram = cProgram + "Values(";
		cProgram = cProgram + "'" + SqlText(id_zaznam) + "',";
		cProgram = cProgram + "'" + SqlText(G_POSTA_DENNIK) + "',";
		cProgram = cProgram + G_ROK + ",";
		cProgram = cProgram + "0,0,";
		cProgram = cProgram + "'" + SqlText(id_spisu) + "'";
		cProgram = cProgram + ",0,";
		cProgram = cProgram + "'O',";
		cProgram = cProgram + "'" + SqlText(Core.AllTrim((string)DocTypeCombo.Value)) + "',";
		cProgram = cProgram + "'List',";
		cProgram = cProgram + "'',";
		// The text is the fixed tax name when G_DANZNEHN is set, otherwise the first element of
		// G_FORMAT, followed by the trimmed document type. The same text is written again further
		// on.
		cProgram = cProgram + "'" + SqlText((!G_DANZNEHN ? (string)(__Usual)G_FORMAT[0] : "Daň z nehnuteľností") + " - " + Core.AllTrim((string)DocTypeCombo.Value)) + "',";
		cProgram = cProgram + "'" + RT.DToC(RT.Today()) + "',";
		cProgram = cProgram + "'" + RT.SubStr(Core.Time(), 1, 5) + "',";
		cProgram = cProgram + "'" + SqlText(cMeno) + "',";
		cProgram = cProgram + "'" + SqlText(cPriezvisko) + "',";
		cProgram = cProgram + "'" + SqlText(cPSC_SPR) + "',";
		cProgram = cProgram + "'" + SqlText(cMesto) + "',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'" + RT.DToC(RT.Today()) + "',";
		cProgram = cProgram + "'" + SqlText(cMeno) + "',";
		cProgram = cProgram + "'" + SqlText(cMeno) + "',";
		cProgram = cProgram + "'" + SqlText(cPSC_SPR) + "',";
		cProgram = cProgram + "'" + SqlText(cMesto) + "',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'" + SqlText(G_RC) + "',";
		// Commas are stripped from each part because commas separate the parts inside this one
		// quoted address value.
		if ((bool)LegalEntityCheck.Value) // ak ide o praveho
		{
			cProgram = cProgram + "'" + SqlText(RT.StrTran(G_PRIEZV, ",", "")) + ",";
			cProgram = cProgram + SqlText(RT.StrTran(G_ULICA, ",", "")) + ",";
			cProgram = cProgram + SqlText(G_PSC) + " ";
			cProgram = cProgram + SqlText(RT.StrTran(G_MESTO, ",", "")) + "',";
		}
		else
		{
			cProgram = cProgram + "'" + SqlText(RT.StrTran(G_PRIEZV, ",", "")) + " ";
			cProgram = cProgram + SqlText(RT.StrTran(G_MENO, ",", "")) + " ";
			cProgram = cProgram + SqlText(G_TITUL) + ",";
			cProgram = cProgram + SqlText(RT.StrTran(G_ULICA, ",", "")) + ",";
			cProgram = cProgram + SqlText(G_PSC) + " ";
			cProgram = cProgram + SqlText(RT.StrTran(G_MESTO, ",", "")) + "',";
		}
		cProgram = cProgram + "'" + RT.DToC(RT.Today()) + "',";
		cProgram = cProgram + "'" + SqlText((!G_DANZNEHN ? (string)(__Usual)G_FORMAT[0] : "Daň z nehnuteľností") + " - " + Core.AllTrim((string)DocTypeCombo.Value)) + "',";
		cProgram = cProgram + "'" + Core.Space(10) + "',";
		cProgram = cProgram + "'" + Core.Space(10) + "',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'" + Core.Space(10) + "',";
		cProgram = cProgram + "'" + Core.Space(10) + "',";
		cProgram = cProgram + "'" + Core.Space(10) + "',";
		cProgram = cProgram + "'" + Core.Space(5) + "',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "0,";
		cProgram = cProgram + "0,";
		cProgram = cProgram + "'Doporučene',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "0,";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'',";
		cProgram = cProgram + "'OD',";
		cProgram = cProgram + "'P'";
		// A given deliverer is written as a trimmed number; NIL writes 0.
		cProgram = cProgram + (!RT.IsNil(pdorucovatel) ? "," + Core.AllTrim(RT.Str(pdorucovatel)) : ",0");
		cProgram = cProgram + ",'DZN','')";
		// On a failed statement the owner is asked to roll back before false is returned.
		if (!(bool)RT.__InternalSend(this.Owner, "StmtExec", cProgram))
		{
			RT.__InternalSend(this.Owner, "Rollback");
			return false;
		}
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "id_spisu" })]
	public virtual __Usual NAPLN_R_SPIS_INDEX(params __Usual[] x)
	{
		// procedura naplni R_SPIS_INDEX
		__Usual id_spisu = x == null || x.Length < 1 ? __Usual._NIL : x[0];
		int rok;
		string id_sp;
		string ico;
		string pom;
		object p;
		// The year is turned into a number with Val and used unquoted in both statements.
		rok = (int)RT.Val(G_ROK);
		id_sp = (string)id_spisu;
		ico = Core.AllTrim(G_RC);
		pom = "SELECT ICO FROM " + G_POSTA_DATABAZA + ".DBO.R_SPIS_INDEX ";
		pom = pom + "WHERE ICO = '" + SqlText(ico) + "' AND ";
		pom = pom + "ID_SPIS = '" + SqlText(id_sp) + "' AND ";
		pom = pom + "ROK = " + Core.AllTrim(RT.Str(rok));
		p = __Usual.ToObject(SQLSel(pom));

		// A null select result is reported but still returns true, so the caller goes on as if the
		// row existed.
		if (p == null)
		{
			OZT("NAPLN_R_SPIS_INDEX - chyba pri pridelení evidenčného čísla", pom);
			return true;
		}

		// A found row means the index entry is already there, so the result is closed and nothing
		// is inserted.
		if (!(bool)RT.IVarGet(p, "EOF"))
		{
			RT.__InternalSend(new __Usual(p), "CLOSE");
			p = null;
			return true;
		}
		// Only three values are written, in table column order: ICO, spis id, then year.
		pom = "INSERT INTO  " + G_POSTA_DATABAZA + ".DBO.R_SPIS_INDEX VALUES('" +
			SqlText(ico) + "','" + SqlText(id_sp) + "'," + Core.AllTrim(RT.Str(rok)) + ")";
		if (!(bool)RT.__InternalSend(this.Owner, "StmtExec", pom))
		{
			return false;
		}
		return true;
	}
}
