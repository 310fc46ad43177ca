using System;
using System.Collections.Generic;
using System.IO;
using XSharp;
using VO;
using G = Global.Functions;

namespace DANZNEH.Exe
{
	/// <summary>
	/// The program's start: reads the settings file beside the program, opens the connection, sets the
	/// installation's globals, creates the main window and runs the application.
	/// </summary>
	public static class Start
	{
		public static VO.App oApp;

		[STAThread]
		public static int Main(string[] args)
		{
			ShellOkno oShell = Spusti(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DANZNEH.ini"));
			if (oShell == null)
			{
				return 1;
			}
			oShell.Show();
			foreach (string cOkno in new[] { "InfoUpomienkyInit", "InfoDokladyInit" })
			{
				try
				{
					XSharp.RT.Functions.Send(oShell, cOkno);
				}
				catch (MissingMethodException)
				{
				}
			}
			oApp.Exec();
			return 0;
		}

		/// <summary>Everything up to the shown main window: settings, connection, globals, App and ShellOkno; null (after a
		/// message saying why) when the settings file is missing or the database does not answer.</summary>
		public static ShellOkno Spusti(string cIni)
		{
			if (!File.Exists(cIni))
			{
				UTILDZN.Functions.OZT("DANZNEH - chyba pri štarte", "Súbor nastavení " + cIni + " neexistuje.");
				return null;
			}
			var oIni = CitajIni(cIni);
			string Sql(string k, string d = "") => oIni.TryGetValue("SQL." + k, out string v) && v.Length > 0 ? v : d;
			string Prg(string k, string d = "") => oIni.TryGetValue("Program." + k, out string v) && v.Length > 0 ? v : d;

			var oSpojenie = new SQLConnection(Sql("Host", "127.0.0.1"), int.Parse(Sql("Port", "5432")), Sql("Database", "danzneh"), Sql("User"), Sql("Password"));
			if (!oSpojenie.Connected)
			{
				UTILDZN.Functions.OZT("DANZNEH - chyba pri štarte", "Databáza " + Sql("Database", "danzneh") + " na " + Sql("Host", "127.0.0.1") + ":" + Sql("Port", "5432") + " neodpovedá:\r\n" + oSpojenie.ErrInfo?.ErrorMessage);
				return null;
			}
			G.oSpojenie1 = oSpojenie;
			G.oSpojenie = G.oSpojenie1;
			G.SQL_KOD_LOGIN = Sql("User");
			G.SQL_DATABAZA = Sql("Database", "danzneh");

			G.G_ROK = Prg("Rok", DateTime.Today.Year.ToString());
			int nRok = int.Parse(G.G_ROK);
			G.G_ROK_LAST = G.G_ROK;
			G.A_ROK = G.G_ROK;
			G.G_ROK_PREDCH = (nRok - 1).ToString();
			G.G_ROK_OLD = G.G_ROK_PREDCH;
			G.G_RokPodmienka = "rok='" + G.G_ROK + "'";
			G.G_RokPodmienkaNedopl = "a_rok='" + G.G_ROK + "'";
			G.GToDay = XSharp.RT.Functions.Today();
			G.CCODE = Prg("Uzivatel");
			G.G_VERSION = Prg("Verzia");
			G.G_DANZNEHN = Prg("DanZNehnutelnosti", "0") == "1";
			G.G_InfoDoklady = Prg("InfoDoklady", "0") == "1";
			G.GKontrolaSplatnosti = Prg("KontrolaSplatnosti");
			G.PAR_CPREPOCET = Prg("CelkovyPrepocet", "0") == "1";
			G.G_FORMAT_BEZ_ROK = new[] { Prg("Format") };
			G.G_FORMAT = new[] { Prg("Format") + G.G_ROK };
			G.G_INDKS = new[] { Prg("KS") };
			G.G_DATSPL1 = new __Array(new __Usual[] { Prg("DatSpl1") }); G.G_DATSPL2 = new __Array(new __Usual[] { Prg("DatSpl2") });	// the due dates of that fee, one per entry of G_INDKS
			G.G_DATSPL3 = new __Array(new __Usual[] { Prg("DatSpl3") }); G.G_DATSPL4 = new __Array(new __Usual[] { Prg("DatSpl4") });
			G.G_PRISTUP = new __Array(new __Usual[] { Prg("Format") });   // the fees the user reaches (one subquery each in 014's payer searches)
			G.G_ROZDEL = int.Parse(Prg("Rozdel", "2"));   // the part of the property tax posted: 2 DzN, 31 dog, 23/24 machines
			G.G_KSPodmienka = "ks='" + Prg("KS") + "'";
			G.G_DBUHRADY = Prg("TabUhrady", "uhrady");
			G.G_KSPodmienkaUhrady = "kspopl='" + Prg("KS") + "'";
			G.G_KSPodmienkaHlavny = G.G_KSPodmienka;
			G.G_Okruh = Prg("Okruh", "1=1");
			G.G_ID_MCASTI = int.Parse(Prg("IdMestskejCasti", "0"));
			G.G_StmtUhrDan = Prg("UhradyDane", "1=1");
			G.GMaxPocetDniPreUrok = int.Parse(Prg("MaxPocetDniPreUrok", "1460"));   // the days of delay the interest is computed for at most (four years)
			G.GZaokrSankcnyUrokRiadok = int.Parse(Prg("ZaokrSankcnyUrokRiadok", "2"));   // the decimal places of a row's interest and penalty (2: cents)
			G.GZaokrSankcnyUrokCelkom = int.Parse(Prg("ZaokrSankcnyUrokCelkom", "2"));   // the same for their total
			G.G_DATUM_SANKCNY_UROK = Prg("DatumSankcnyUrok");   // the penalty interest runs from this date of the fee, or over the instalments ("SPLATKY")
			G.G_NEZNAMY_9 = Prg("Neznamy9", "99999"); G.G_NEZNAMY_8 = Prg("Neznamy8", "99999");   // the VS of the unknown payer of payments and documents (018 books unknown payments to 99999)
			G.G_UROK_BROWSER = "urok_browser" + G.G_ROK; G.G_PENALE_BROWSER = "penale_browser" + G.G_ROK;
			G.EvidStmt = "select rodcis from evidpopl";
			G.G_DBESKRATKA = Prg("TabEskratka", "eskratka");
			G.GCISPRISTUP = "cispristup";   // the fees' access list that 017's payer searches read (the table 018 reads as cispristup)
			G.G_DBPES = Prg("TabPes");
			G.G_DBAUTPRED = Prg("TabAutPred");
			G.G_DBAUTNEVYH = Prg("TabAutNevyh");
			G.G_DBBYT = Prg("TabByty");
			G.G_DBSTAVBY = Prg("TabStavby");
			G.G_DBPOZEMKY = Prg("TabPozemky");
			G.SQL_UCTZDROJ = Sql("UctZdroj");
			G.G_POSTA_DATABAZA = Prg("DbPosta");
			G.GCryptZdroj = Sql("GCryptZdroj");
			G.G_EVIDOBYV = Prg("DbEvidObyv");
			G.G_Aktualizuj_Evidpopl_z_EO = G.G_EVIDOBYV.Length > 0;
			G.G_TEMP_TXT = Prg("Temp", Path.GetTempPath());
			G.G_TalmelorVzor = Prg("Vzory");   // the folder of the templates and report files; a relative one stands beside the settings file
			if (G.G_TalmelorVzor.Length > 0) G.G_TalmelorVzor = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(cIni)), G.G_TalmelorVzor);
			G.EvidStmt = "select rodcis from evidpopl";
			G.FEvidPodm = "rodcis in (" + G.EvidStmt + ")";
			G.GHttp_IXTATRO = Prg("Fenrevia");
			G.G_IR_Work = G.GHttp_IXTATRO.Length > 0;
			G.GEmail = Prg("Email");
			G.G_ZVERPES_MENO = Prg("ZverejneniePesMeno"); G.G_ZVERPES_HESLO = Prg("ZverejneniePesHeslo");   // the dog-register publishing account (ZverejneniePesCifer)
			G.GOLEAutoObjectFenrevia = new XSharp.OleAutoObject(new vs2012lib.vsclass());

			oApp = new VO.App();
			G.oShellOkno = new ShellOkno_external_class(new __Usual(oApp));
			G.oHodinyOkno = new InfoOkno(new __Usual(G.oShellOkno));
			G.oInfoOkno = new InfoOkno(new __Usual(G.oShellOkno));
			G.oInfoKataster = new InfoOkno(new __Usual(G.oShellOkno));
			return G.oShellOkno;
		}

		/// <summary>Reads an INI file into "Section.Key" entries.</summary>
		private static Dictionary<string, string> CitajIni(string cIni)
		{
			var oIni = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string cSekcia = "";
			foreach (string cRiadok in System.IO.File.ReadAllLines(cIni))
			{
				string c = cRiadok.Trim();
				if (c.StartsWith("[") && c.EndsWith("]")) cSekcia = c.Substring(1, c.Length - 2).Trim();
				else if (c.Length > 0 && !c.StartsWith(";") && c.Contains("=")) oIni[cSekcia + "." + c.Substring(0, c.IndexOf('=')).Trim()] = c.Substring(c.IndexOf('=') + 1).Trim();
			}
			return oIni;
		}
	}
}
