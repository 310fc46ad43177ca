// Stand-in for the COM library vs2012lib (reached by ProgID through OleAutoObject: the Fenrevia e-government clients
// IRSP, IRSP2, TUCS and Registratura.UPVS, the TELVEREL waste-register client, PayBySquare, ZXing, vsclass) and
// vs2008lib.vsclass (with its task-progress window, VO.FenreviaProgress). Nothing is sent anywhere: the service address given to VytvorKlienta is only kept. Everything is
// answered from the folder Miesto.Priecinok (DANZNEH_VS2012LIB, else <temp>/danzneh-vs2012lib): e-mail notifications
// are written to posta/*.eml (with their sender and attached files) instead of being sent by SMTP, incoming filings are podania/<form type>/<id>.xml,
// eDesks are the lines "URI;name;status;ICO;RC" of edesk.txt; TELVEREL keeps what it is sent in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using XSharp;

namespace vs2012lib
{
	public static class Miesto
	{
		public static string Priecinok = Environment.GetEnvironmentVariable("DANZNEH_VS2012LIB") is string c && c.Length > 0 ? c : Path.Combine(Path.GetTempPath(), "danzneh-vs2012lib");
		public static string Cesta(params string[] a) => Path.Combine(new[] { Priecinok }.Concat(a).ToArray());
	}

	/// <summary>An object of the library: the properties put are kept; Vytvor_X gives a new object, Pridaj_X(o) adds o
	/// to its list X, Pocet_X and Vrat_X(i) read that list.</summary>
	public class Objekt
	{
		private readonly Dictionary<string, __Usual> aHodnoty = new Dictionary<string, __Usual>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, List<__Usual>> aZoznamy = new Dictionary<string, List<__Usual>>(StringComparer.OrdinalIgnoreCase);

		public Objekt(params (string, __Usual)[] a) { foreach (var (k, v) in a) aHodnoty[k] = v; }
		public static implicit operator __Usual(Objekt o) => new __Usual((object)o);
		public __Usual NoIVarGet(__Usual cName) => aHodnoty.TryGetValue(cName.ToString(), out __Usual v) ? v : __Usual._NIL;
		public __Usual NoIVarPut(__Usual cName, __Usual v) => aHodnoty[cName.ToString()] = v;
		public __Usual this[string c] { get => NoIVarGet(c); set => NoIVarPut(c, value); }
		private List<__Usual> Zoznam(string c) => aZoznamy.TryGetValue(c, out var a) ? a : aZoznamy[c] = new List<__Usual>();

		public virtual __Usual NoMethod(params __Usual[] x)
		{
			string c = x[0].ToString();
			int n = c.IndexOf('_');
			string cDruh = n < 0 ? "" : c.Substring(0, n).ToLowerInvariant(), cZoznam = n < 0 ? "" : c.Substring(n + 1);
			switch (cDruh)
			{
				case "vytvor": return new __Usual(cZoznam.StartsWith("Zoznam", StringComparison.OrdinalIgnoreCase) ? new ZoznamObjektov() : new Objekt());
				case "pridaj": Zoznam(cZoznam).Add(x.Length > 1 ? x[1] : __Usual._NIL); return true;
				case "pocet": return Zoznam(cZoznam).Count;
				case "vrat": return (int)x[1] < Zoznam(cZoznam).Count ? Zoznam(cZoznam)[(int)x[1]] : __Usual._NIL;
			}
			throw new MissingMethodException(GetType().FullName, c);
		}
	}

	/// <summary>A list of the library (Add, Get, Count, Clear).</summary>
	public class ZoznamObjektov : Objekt
	{
		public readonly List<__Usual> aPolozky = new List<__Usual>();
		public ZoznamObjektov(IEnumerable<__Usual> a = null) { if (a != null) aPolozky.AddRange(a); }
		public __Usual Add(__Usual o) { aPolozky.Add(o); return true; }
		public __Usual Get(__Usual i) => aPolozky[(int)i];
		public int Count => aPolozky.Count;
		public __Usual Clear() { aPolozky.Clear(); return true; }
	}

	/// <summary>The answer of a service call: errorCode 0 and the result, or the error.</summary>
	public class Vysledok : Objekt
	{
		public Vysledok(__Usual uResult, int nChyba = 0, string cChyba = "") : base(("errorCode", nChyba), ("errorMessage", cChyba), ("result", uResult), ("Result_string", uResult)) { }
	}

	/// <summary>Common part of the Fenrevia clients: the client, its login, notifications, filings and eDesks.</summary>
	public class FenreviaKlient : Objekt
	{
		public string cAdresa = "", cMeno = "";
		public __Usual VytvorKlienta(__Usual cUrl) { cAdresa = cUrl.ToString(); return new Vysledok(true); }
		public __Usual NastavPrihlasovacieUdaje(__Usual cLogin, __Usual cHeslo) { cMeno = cLogin.ToString(); return new Vysledok(true); }

		/// <summary>Writes the notification to the eDesk or e-mail address cKomu into posta/ as a message file: from cOd (else the
		/// login name), with the files that cPrilohy lists one a line attached (MIME, base64); a listed file that is missing sends nothing.</summary>
		public __Usual OdosliNotifikaciu(__Usual cKomu, __Usual cPredmet, __Usual cText, __Usual cOd = default, __Usual cPrilohy = default)
		{
			if (string.IsNullOrWhiteSpace(cKomu.ToString())) return new Vysledok(false, 1, "Chýba adresát");
			var aPrilohy = Text(cPrilohy).Split('\r', '\n').Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
			string cChyba = aPrilohy.FirstOrDefault(c => !File.Exists(c));
			if (cChyba != null) return new Vysledok(false, 2, "Príloha " + cChyba + " neexistuje");
			Directory.CreateDirectory(Miesto.Cesta("posta"));
			string cSubor = Miesto.Cesta("posta", DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".eml");
			string cHranica = "=_" + Guid.NewGuid().ToString("N"), cSprava = "From: " + (Text(cOd).Trim().Length == 0 ? cMeno : Text(cOd).Trim())
				+ "\r\nTo: " + cKomu.ToString().Trim() + "\r\nSubject: " + Text(cPredmet).Trim() + "\r\nDate: " + DateTime.Now.ToString("R") + "\r\n";
			if (aPrilohy.Count == 0) cSprava += "\r\n" + cText + "\r\n";
			else cSprava += "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"" + cHranica + "\"\r\n\r\n--" + cHranica + "\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + cText + "\r\n"
				+ string.Concat(aPrilohy.Select(c => "--" + cHranica + "\r\nContent-Type: application/octet-stream; name=\"" + Path.GetFileName(c) + "\"\r\nContent-Disposition: attachment; filename=\"" + Path.GetFileName(c)
					+ "\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" + Convert.ToBase64String(File.ReadAllBytes(c), Base64FormattingOptions.InsertLineBreaks) + "\r\n")) + "--" + cHranica + "--\r\n";
			File.WriteAllText(cSubor, cSprava);
			return new Vysledok(cSubor);
		}

		/// <summary>A string argument as the library gets it: NIL or an unset string is empty.</summary>
		private static string Text(__Usual u) => u.IsNil ? "" : u.ToString() ?? "";

		/// <summary>The ids of the filings of form type cTyp waiting in podania/cTyp.</summary>
		public __Usual ZistiSpravy(__Usual cTyp)
		{
			string cDir = Miesto.Cesta("podania", cTyp.ToString().Trim());
			var a = Directory.Exists(cDir) ? Directory.GetFiles(cDir, "*.xml").Select(f => (__Usual)Path.GetFileNameWithoutExtension(f)).OrderBy(u => u.ToString()) : Enumerable.Empty<__Usual>();
			return new Vysledok(new ZoznamObjektov(a));
		}

		private static string Podanie(__Usual nId) => Directory.Exists(Miesto.Cesta("podania")) ? Directory.GetFiles(Miesto.Cesta("podania"), nId.ToString().Trim() + ".xml", SearchOption.AllDirectories).FirstOrDefault() : null;

		public __Usual PrevezmiSpravu(__Usual nId)
		{
			string c = Podanie(nId);
			if (c == null) return new Vysledok(__Usual._NIL, 404, "Podanie " + nId.ToString().Trim() + " neexistuje");
			var oSprava = new Sprava { cXml = File.ReadAllText(c) };
			return new Vysledok(new Objekt(("id", nId), ("body", new Objekt(("MessageContainer", new ZoznamObjektov(new __Usual[] { oSprava }))))));
		}

		/// <summary>A downloaded message: VratXMLData gives its XML text.</summary>
		public class Sprava : Objekt
		{
			public string cXml = "";
			public __Usual VratXMLData() => new Vysledok(cXml);
		}

		/// <summary>Confirms a filing (2 taken, 3 rejected): it moves to podania/prevzate or podania/zamietnute.</summary>
		public __Usual PotvrdPrevzatieSpravy(params __Usual[] x)
		{
			string c = Podanie(x[0]);
			if (c == null) return new Vysledok(false, 404, "Podanie " + x[0].ToString().Trim() + " neexistuje");
			string cDo = Miesto.Cesta("podania", (int)x[1] == 3 ? "zamietnute" : "prevzate");
			Directory.CreateDirectory(cDo);
			File.Move(c, Path.Combine(cDo, Path.GetFileName(c)));
			return new Vysledok(true);
		}

		/// <summary>The lines of edesk.txt (URI, name, status, ICO, RC) whose URI, ICO or RC is among the values given.</summary>
		private static IEnumerable<string[]> EDesky(IEnumerable<__Usual> aHodnoty)
		{
			var aHladaj = aHodnoty.Select(u => u.ToString().Trim()).Where(c => c.Length > 0).ToList();
			return (File.Exists(Miesto.Cesta("edesk.txt")) ? File.ReadAllLines(Miesto.Cesta("edesk.txt")) : new string[0]).Select(r => r.Split(';')).Where(p => p.Length >= 5 && new[] { p[0], p[3], p[4] }.Any(c => c.Length > 0 && aHladaj.Contains(c.Trim())));
		}

		/// <summary>IRSP2's and TUCS's list of the eDesks matching the arguments after the first (PO/FO).</summary>
		public __Usual VratZoznamEDesk(params __Usual[] x) =>
			new Vysledok(new ZoznamObjektov(EDesky(x.Skip(1)).Select(p => (__Usual)new Objekt(("GeneralDataField", new Objekt(("URIFIELD", p[0]), ("FormattedNameField", p[1]))), ("UPVSAttributesField", new Objekt(("EdeskStatusField", (int)XSharp.RT.Functions.Val(p[2]))))))));

		/// <summary>IRSP's identity of the first matching eDesk, in the shape its caller reads: GeneralData (URI), UPVSAttributes
		/// (EdeskStatus), CorporateBody (its full name: the name of an eDesk with an ICO), PhysicalPerson's PersonName (GivenNames,
		/// FamilyNames: the name of an eDesk with an RC, its last word the family name) and the count of its PhysicalAddresses (none kept).</summary>
		public __Usual VratIdentitu(params __Usual[] x)
		{
			string[] p = EDesky(x).FirstOrDefault();
			if (p == null) return new Vysledok(__Usual._NIL, 1, "Identita nenájdená");
			string cOsoba = p[4].Trim().Length > 0 ? p[1].Trim() : "";
			int n = cOsoba.LastIndexOf(' ');
			return new Vysledok(new Identita(("GeneralData", new Objekt(("URI", p[0]), ("FormattedName", p[1]))), ("UPVSAttributes", new Objekt(("EdeskStatus", (int)XSharp.RT.Functions.Val(p[2])))),
				("CorporateBody", new Objekt(("CorporateBodyFullName", p[3].Trim().Length > 0 ? p[1].Trim() : ""))),
				("PhysicalPerson", new Objekt(("PersonName", new MenoOsoby { cMena = n < 0 ? "" : cOsoba.Substring(0, n), cPriezvisko = cOsoba.Substring(n + 1) })))));
		}

		/// <summary>An identity of IRSP: its values, and its addresses counted by a method.</summary>
		public class Identita : Objekt
		{
			public Identita(params (string, __Usual)[] a) : base(a) { }
			public __Usual PhysicalAddresses_count() => 0;
		}

		/// <summary>A person's name: GivenNames(i), FamilyNames(i) give the i-th (one each here).</summary>
		public class MenoOsoby : Objekt
		{
			public string cMena = "", cPriezvisko = "";
			public __Usual GivenNames(__Usual i) => (int)i == 0 ? cMena : "";
			public __Usual FamilyNames(__Usual i) => (int)i == 0 ? cPriezvisko : "";
		}

		public __Usual preloz_identitydata(__Usual o) => o;
	}
}

namespace vs2012lib.Fenrevia.IRSP
{
	public class IRSP : vs2012lib.FenreviaKlient { }
	public class IRSP2 : vs2012lib.FenreviaKlient { }
}

namespace vs2012lib.Fenrevia.TUCS
{
	public class TUCS : vs2012lib.FenreviaKlient { }
}

namespace vs2012lib.Fenrevia.Registratura
{
	/// <summary>Reads an e-form: its root element's text as GeneralData.</summary>
	public class UPVS : vs2012lib.Objekt
	{
		public __Usual Parse_Eform_String(__Usual cXml) => new vs2012lib.Vysledok(new vs2012lib.Objekt(("xml", cXml)));
	}
}

namespace vs2012lib.HIM.TELVEREL
{
	/// <summary>The waste-register client: Aktualizuj* keeps the objects of the list it is sent, Daj* gives them back by id.</summary>
	public class TELVEREL : vs2012lib.FenreviaKlient
	{
		private static readonly List<vs2012lib.Objekt> aRegister = new List<vs2012lib.Objekt>();

		public override __Usual NoMethod(params __Usual[] x)
		{
			string c = x[0].ToString();
			if (c.StartsWith("Aktualizuj", StringComparison.OrdinalIgnoreCase))
			{
				object o = __Usual.ToObject(x[1]);
				lock (aRegister) aRegister.AddRange(o is vs2012lib.ZoznamObjektov z ? z.aPolozky.Select(u => __Usual.ToObject(u)).OfType<vs2012lib.Objekt>() : new[] { o as vs2012lib.Objekt }.Where(a => a != null));
				return new vs2012lib.Vysledok(true);
			}
			if (c.StartsWith("Daj", StringComparison.OrdinalIgnoreCase))
			{
				string cId = x.Length > 1 ? x[1].ToString().Trim() : "";
				lock (aRegister) return new vs2012lib.Vysledok(new vs2012lib.ZoznamObjektov(aRegister.Where(o => new[] { "idSubjektERP", "idNehnutelnost", "idOdpadovaNadoba" }.Any(k => o[k].ToString().Trim() == cId)).Select(o => (__Usual)o)));
			}
			return base.NoMethod(x);
		}
	}
}

namespace vs2012lib.PayBySquare
{
	/// <summary>Generate(IBAN, SWIFT, VS, KS, SS, amount, due date, note): the PAY by square code of one payment order in EUR:
	/// the tab-separated fields after their CRC32, LZMA-compressed (SharpCompress), behind the 4-byte header, in base32hex.</summary>
	public class Generator : vs2012lib.Objekt
	{
		public __Usual Generate(params __Usual[] x)
		{
			string P(int i) => x.Length > i && !x[i].IsNil ? x[i].ToString().Trim() : "";
			double nSuma = x.Length > 5 && !x[5].IsNil ? (double)XSharp.RT.Functions.Val(x[5].IsNumeric ? x[5] : (__Usual)P(5).Replace(',', '.')) : 0;
			byte[] aData = System.Text.Encoding.UTF8.GetBytes(string.Join("\t", "", "1", "1", nSuma.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), "EUR",
				P(6), P(2), P(3), P(4), "", P(7), "1", P(0).Replace(" ", ""), P(1), "0", "0"));
			byte[] aVstup = BitConverter.GetBytes(SharpCompress.Crypto.Crc32Stream.Compute(aData)).Concat(aData).ToArray();
			var oVystup = new MemoryStream();
			using (var oLzma = new SharpCompress.Compressors.LZMA.LzmaStream(new SharpCompress.Compressors.LZMA.LzmaEncoderProperties(true, 1 << 17), false, oVystup))
			{
				oLzma.Write(aVstup, 0, aVstup.Length);
			}
			byte[] a = new byte[] { 0, 0, (byte)aVstup.Length, (byte)(aVstup.Length >> 8) }.Concat(oVystup.ToArray()).ToArray();
			var cKod = new System.Text.StringBuilder();
			for (int nBit = 0; nBit < a.Length * 8; nBit += 5)
			{
				int n = 0;
				for (int i = nBit; i < nBit + 5; i++) n = n << 1 | (i < a.Length * 8 ? a[i / 8] >> (7 - i % 8) & 1 : 0);
				cKod.Append("0123456789ABCDEFGHIJKLMNOPQRSTUV"[n]);
			}
			return new vs2012lib.Vysledok(cKod.ToString());
		}
	}
}

namespace vs2012lib.ZXingLib
{
	public class CodeGenerator : vs2012lib.Objekt { }
}

namespace vs2012lib
{
	/// <summary>The factory of the library's objects (GOLEAutoObjectFenrevia) and the dog-register publisher.</summary>
	public class vsclass : Objekt
	{
		public __Usual CreateObject(__Usual cProgId) => new __Usual(new OleAutoObject(cProgId.ToString()));

		/// <summary>"Publishes" the dog list: writes it to zverejnenie/psy.txt, one dog a line.</summary>
		public __Usual ZverejPes(__Usual oCredentials, __Usual oZoznam)
		{
			var aPsy = (__Usual.ToObject(oZoznam) as ZoznamObjektov)?.aPolozky ?? new List<__Usual>();
			Directory.CreateDirectory(Miesto.Cesta("zverejnenie"));
			File.WriteAllLines(Miesto.Cesta("zverejnenie", "psy.txt"), aPsy.Select(u => __Usual.ToObject(u) is OleAutoObject a ? a.__ComObject : __Usual.ToObject(u)).OfType<Objekt>()
				.Select(p => string.Join(";", new[] { "cisloznamky", "meno", "priezvisko", "rasa", "farba", "adresa", "telefon" }.Select(k => p[k].ToString().Trim()))));
			return true;
		}

		public __Usual ZverejPesFenrevia(__Usual oCredentials, __Usual oZoznam) => ZverejPes(oCredentials, oZoznam);

		/// <summary>The library's task-progress window (Show(cTitle, cText, lCancel), Hide(), Canceled()).</summary>
		private readonly VO.FenreviaProgress oPriebeh = new VO.FenreviaProgress();
		public bool CAVO_TaskProgressWindow_Show(__Usual cTitle, __Usual cText, __Usual lCancel = default) => oPriebeh.CAVO_TaskProgressWindow_Show(cTitle, cText, lCancel);
		public bool CAVO_TaskProgressWindow_Hide() => oPriebeh.CAVO_TaskProgressWindow_Hide();
		public bool CAVO_TaskProgressWindow_Canceled() => oPriebeh.CAVO_TaskProgressWindow_Canceled();

		public class Credentials : Objekt { }
		public class Pes : Objekt { }
	}
}

namespace vs2008lib
{
	public class vsclass : vs2012lib.Objekt { }
}
