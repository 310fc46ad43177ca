/*
 * Drives the e-mail dialog, e-government notifications, filings, identity look-ups, PAY by square
 * codes, TELVEREL MIM and journal writes and a fishing-permit edit, through the shell's menus and
 * EmailDLL functions, then checks the files written, the rows in the database and the messages
 * shown. The constructor's hook answers every message box and records it into aSpravy, so
 * assertions read what the program said. Dialogs are driven by setting VO.DialogWindow.ShowHook
 * before the menu call and clearing it in a finally block. Priecinok gives each test a fresh
 * temporary folder, and Platitel, KodSUctami and RiadkyPoChybe prepare payer 7050, bank accounts
 * and throw-away MIM tables. Most globals in G that a test changes are saved into a tuple and put
 * back in its finally block.
 */
using System;
using System.IO;
using System.Linq;
using XSharp;
using Xunit;
using G = Global.Functions;

// Parts 007 (EmailDLL: e-mail dialog, e-government notifications and filings, TELVEREL journal, PayBySquare),
// 032 (fishing permits, TELVEREL options), through the shell's menu commands.
public class Part007Tests : IDisposable
{
	/// <summary>The messages the program shows during a test (answered OK, or by nOdpoved).</summary>
	private readonly System.Collections.Generic.List<string> aSpravy = new System.Collections.Generic.List<string>();
	/// <summary>
	/// What the message-box hook returns; it stays 1 unless a test sets another value, as the
	/// notification test sets 7 and the filings test 6 before the prompts they expect.
	/// </summary>
	private int nOdpoved = 1;

	/// <summary>
	/// Fails at once when the shell is not up, since every test drives it; then routes each message
	/// box to the hook, which records it and answers without user input.
	/// </summary>
	public Part007Tests()
	{
		Assert.NotNull(User.Shell);
		VO.TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return nOdpoved; };
	}

	/// <summary>
	/// Removes the hook after each test, so a message shown later does not land in the list of a
	/// finished test instance.
	/// </summary>
	public void Dispose() => VO.TextBox.Answer = null;


	/// <summary>
	/// Points vs2012lib.Miesto.Priecinok at a new folder under the temp path, named from a GUID
	/// without dashes, creates it and returns it. The posta, podania and edesk.txt used by the
	/// tests sit under it, so each test sees only its own files. The setting is not put back; the
	/// next call replaces it.
	/// </summary>
	private static string Priecinok()
	{
		vs2012lib.Miesto.Priecinok = Path.Combine(Path.GetTempPath(), "p007-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(vs2012lib.Miesto.Priecinok);
		return vs2012lib.Miesto.Priecinok;
	}

	[Fact]
	public void EmailOkno_FromMenu_SendWritesTheMessage()
	{
		// The attachment file is written first, since sending reads it from this path.
		string cPriloha = Path.Combine(Priecinok(), "vymer.txt");
		File.WriteAllText(cPriloha, "Výmer 007");
		EmailOkno oOkno = null;
		// The hook runs when the dialog opens inside the menu call: it fills the fields, presses
		// Send and keeps the window so its fields can be checked after it closes. The path is
		// typed followed by a CRLF.
		VO.DialogWindow.ShowHook = d =>
		{
			oOkno = (EmailOkno)d;
			User.Type(d, "EmailFrom", "urad@obec.example");
			User.Type(d, "EmailTo", "obcan@obec.example");
			User.Type(d, "EmailSubject", "Predmet");
			User.Type(d, "EmailText", "Text správy");
			User.Type(d, "EmailPrilohy", cPriloha + "\r\n");
			User.Press(d, "btnSend");
		};
		// The hook is cleared in finally so a failing menu call does not leave it to answer the
		// dialogs of later tests.
		try
		{
			User.Menu(User.Shell, "Evidencia", "EmailOkno");
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
		}
		// The window's fields keep what was typed after the send.
		Assert.True(oOkno.E_Send);
		Assert.Equal(("urad@obec.example", "obcan@obec.example", "Predmet", "Text správy"), (oOkno.E_FROM, oOkno.E_TO, oOkno.E_SUBJECT, oOkno.E_TEXT));
		// Single fails unless exactly one message file was written to the posta folder.
		string cSprava = File.ReadAllText(Directory.GetFiles(Path.Combine(vs2012lib.Miesto.Priecinok, "posta")).Single());
		Assert.Contains("From: urad@obec.example\r\nTo: obcan@obec.example", cSprava);
		Assert.Contains("Text správy", cSprava);
		Assert.Contains("filename=\"vymer.txt\"", cSprava);
		// The attachment travels base64-encoded; its UTF-8 bytes are encoded the same way here to
		// find them in the message.
		Assert.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Výmer 007")), cSprava);
	}

	[Fact]
	public void EmailOkno_SendWithTheSenderSubjectAndAttachmentsLeftEmpty_WritesThePlainMessage()
	{
		// Only a fresh folder is needed; its path is read back later from
		// vs2012lib.Miesto.Priecinok.
		Priecinok();
		// Only the recipient and the text are typed; sender, subject and attachments stay empty.
		VO.DialogWindow.ShowHook = d =>
		{
			User.Type(d, "EmailTo", "obcan@obec.example");
			User.Type(d, "EmailText", "Bez prilohy");
			User.Press(d, "btnSend");
		};
		try
		{
			User.Menu(User.Shell, "Evidencia", "EmailOkno");
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
		}
		string cSprava = File.ReadAllText(Directory.GetFiles(Path.Combine(vs2012lib.Miesto.Priecinok, "posta")).Single());
		// An empty subject still yields a Subject header with nothing after it.
		Assert.Contains("To: obcan@obec.example\r\nSubject: \r\n", cSprava);
		// The blank line separates the headers from the body, which ends with a CRLF.
		Assert.Contains("\r\n\r\nBez prilohy\r\n", cSprava);
		// Without attachments the message is not built as multipart.
		Assert.DoesNotContain("multipart", cSprava);
		// The empty fields raise no message box.
		Assert.Empty(aSpravy);
	}

	[Fact]
	public void WS_Notifikacia_ByEmail_WritesTheMessageToTheMailFolder_WithoutAddressAsksAndSendsNothing()
	{
		string cDir = Priecinok();
		// The address comes from G.GEmail; with it set, the notification is written as a mail file
		// and the call returns true.
		G.GEmail = "obcan@obec.example";
		Assert.True((bool)EmailDLL.Functions.WS_Notifikacia("7001", "Rozhodnutie", "Vaše rozhodnutie je pripravené", true));
		string cSprava = File.ReadAllText(Directory.GetFiles(Path.Combine(cDir, "posta")).Single());
		Assert.Contains("To: obcan@obec.example", cSprava);
		Assert.Contains("Subject: Rozhodnutie", cSprava);
		G.GEmail = "";
		// With the address emptied, the call shows one message, answered with 7, returns false and
		// writes no second file.
		nOdpoved = 7;
		Assert.False((bool)EmailDLL.Functions.WS_Notifikacia("7001", "Rozhodnutie", "x", true));
		Assert.Contains("Emailová adresa nie je zadaná", aSpravy.Single());
		Assert.Single(Directory.GetFiles(Path.Combine(cDir, "posta")));
	}

	[Fact]
	public void Filings_ListedDownloadedAndConfirmed_FromTheLocalMailbox_OneNotDownloadedSkipped()
	{
		string cDir = Priecinok();
		// Filings are read from podania, one folder per form type, one file per filing named by
		// its id.
		Directory.CreateDirectory(Path.Combine(cDir, "podania", "esmao.eforms.form_3301"));
		File.WriteAllText(Path.Combine(cDir, "podania", "esmao.eforms.form_3301", "5001.xml"), "<podanie><meno>Ján</meno></podanie>");
		File.WriteAllText(Path.Combine(cDir, "podania", "esmao.eforms.form_3301", "0X.xml"), "");	// listed, but its id is no number: it cannot be downloaded
		// Dialog1 asks for a value: 008 is typed and PBOK pressed; nOdpoved 6 answers the prompts
		// shown during the run.
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue("008"); User.Press(d, "PBOK"); };
		nOdpoved = 6;
		try
		{
			User.Menu(User.Shell, "ÚPVS", "WS R1 IRSP2");
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
		}
		// The filing whose file name is not a number is reported as filing 0 and skipped, without
		// any exception text reaching a message.
		Assert.Contains(aSpravy, c => c.Contains("Podanie 0 neexistuje"));
		Assert.DoesNotContain(aSpravy, c => c.Contains("Exception"));
		Assert.Contains(aSpravy, c => c.Contains("<meno>Ján</meno>"));
		// The last message counts both listed filings, the skipped one included.
		Assert.Contains("Počet podaní: 2", aSpravy.Last());
		// The downloaded filing ends up in podania/prevzate under its id.
		Assert.True(File.Exists(Path.Combine(cDir, "podania", "prevzate", "5001.xml")));
	}

	[Fact]
	public void Filings_WithTheInterfaceOff_NothingListedNoError()
	{
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue("008"); User.Press(d, "PBOK"); };
		// With G.G_IR_Work off the command lists nothing; finally sets it back to true.
		G.G_IR_Work = false;
		try
		{
			User.Menu(User.Shell, "ÚPVS", "WS R1 IRSP2");
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
			G.G_IR_Work = true;
		}
		Assert.DoesNotContain(aSpravy, c => c.Contains("Exception"));
	}

	/// <summary>The register on payer 7050 (an office with IČO and eDesk), for the commands of its ÚPVS menu.</summary>
	private static EvidOkno Platitel()
	{
		// Deleting first lets the insert succeed when an earlier run left the payer behind;
		// callers delete 7050 again in their finally blocks.
		User.Sql("delete from evidpopl where rodcis=7050");
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav, ico, idgovis) values (7050, 'Obec Vzorová007', '.T.', '00123456', 'ico://sk/00123456')");
		// Typing the surname into the search box makes 7050 the register's current payer, which
		// the ÚPVS commands act on.
		var oOkno = (EvidOkno)User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oOkno, "PRIEZVHLADAJ", "Obec Vzorová007");
		return oOkno;
	}

	[Fact]
	public void Register_IdentityNotificationPaymentCodeAndExport_ForThePayer()
	{
		string cDir = Priecinok();
		// edesk.txt holds one semicolon-separated identity per line, read by the identity command.
		File.WriteAllText(Path.Combine(cDir, "edesk.txt"), "ico://sk/00123456;Obec Vzorová;3;00123456;\n");
		User.Sql("delete from cisbanucet where ks='<31>'");
		// An account of KS <31> with no end date, which the payment code takes its IBAN, BIC and
		// constant symbol from.
		User.Sql("insert into cisbanucet (ks, iban, bic, konsym, datplatod, datplatdo) values ('<31>', 'SK3112000000198742637541', 'TATRSKBX', '0308', '01.01.2020', '')");
		User.Sql("delete from pes" + G.G_ROK + " where rodcis=7050");
		// A dog-tax row of 12.5 for payer 7050, which shows up in the code as 12.50.
		User.Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan) values (7050, 1, 'Obec Vzorová007', 12.5)");
		// Windows are closed before the fee settings change, as open fee lists set their own.
		User.CloseWindows();
		// The four globals changed below are saved as one tuple and restored in finally.
		var aPred = (G.G_TEMP_TXT, G.G_FORMAT_BEZ_ROK, G.G_FORMAT, G.G_INDKS);
		G.G_TEMP_TXT = cDir;
		// The year's dog fee with KS 31, matching the account's <31>.
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		EvidOkno oOkno = Platitel();
		try
		{
			User.Menu(oOkno, "ÚPVS poplatníka", "VratIdentitu IRSP2");
			Assert.Contains("URI: ico://sk/00123456\r\neDesk: Ano", aSpravy.Last());
			// Two identities now share the company number, so the command shows a choice dialog.
			File.WriteAllText(Path.Combine(cDir, "edesk.txt"), "ico://sk/00123456_1;Obec Vzorová, úrad;3;00123456;\nico://sk/00123456;Obec Vzorová;3;00123456;\n");
			// btnVyber takes the row the dialog stands on, here the first listed, so the URI
			// ending _1 is returned.
			VO.DialogWindow.ShowHook = d => User.Press(d, "btnVyber");
			User.Menu(oOkno, "ÚPVS poplatníka", "VratIdentitu IRSP2");
			Assert.Contains("URI: ico://sk/00123456_1\r\neDesk: Ano", aSpravy.Last());

			VO.DialogWindow.ShowHook = d => { User.Type((VO.Window)d, "EmailSubject", "Výmer"); User.Type((VO.Window)d, "EmailText", "Váš výmer je pripravený"); User.Press(d, "btnSend"); };
			User.Menu(oOkno, "ÚPVS poplatníka", "WS Notifikacia");
			VO.DialogWindow.ShowHook = null;
			string cSprava = File.ReadAllText(Directory.GetFiles(Path.Combine(cDir, "posta")).Single());
			Assert.Contains("To: ico://sk/00123456", cSprava);
			Assert.Contains("Váš výmer je pripravený", cSprava);

			// The code is the last space-separated word of the last message; PayBySquare decodes
			// it to tab-separated fields.
			User.Menu(oOkno, "ÚPVS poplatníka", "QRCode PayBySquare");
			// Among the fields: the amount 12.50, EUR, 7050, the constant symbol 0308 and the
			// account's IBAN and BIC.
			Assert.Equal("\t1\t1\t12.50\tEUR\t\t7050\t0308\t\t\t\t1\tSK3112000000198742637541\tTATRSKBX\t0\t0", PayBySquare(aSpravy.Last().Split(' ').Last().Trim()));

			// The export writes evidpopl.csv into G.G_TEMP_TXT with semicolon-separated fields.
			User.Menu(oOkno, "ÚPVS poplatníka", "SQLExportDoCSV");
			Assert.Contains(";7050;", File.ReadAllText(Path.Combine(cDir, "evidpopl.csv")));
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
			// The window is ended and every inserted row deleted even when an assertion failed.
			oOkno.EndWindow();
			User.Sql("delete from pes" + G.G_ROK + " where rodcis=7050");
			User.Sql("delete from evidpopl where rodcis=7050");
			User.Sql("delete from cisbanucet where ks='<31>'");
			(G.G_TEMP_TXT, G.G_FORMAT_BEZ_ROK, G.G_FORMAT, G.G_INDKS) = aPred;
		}
	}

	/// <summary>Číselníky > Číselník bankových účtov: each account of KS <02> added by Pridať (its Rozdelenie box ticked, none when null) and
	/// Zapísať, stored with that kind (cRozdel); then the payer's PAY by square code (dog tax 20) under G_ROZDEL nRozdel, decoded.</summary>
	private string KodSUctami(int nRozdel, params (string cBox, string cRozdel, string cIban)[] aUcty)
	{
		// Earlier KS <02> accounts and the payer's dog row are cleared, so only this call's
		// accounts exist; the dog-tax row of 20 gives the 20.00 in the code.
		User.Sql("delete from cisbanucet where ks='<02>'");
		User.Sql("delete from pes" + G.G_ROK + " where rodcis=7050");
		User.Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan) values (7050, 1, 'Obec Vzorová007', 20)");
		User.CloseWindows();
		var aPred = (G.G_TEMP_TXT, G.G_FORMAT, G.G_INDKS, G.G_ROZDEL);
		// The fee settings name the year's dog table and KS 02; G_ROZDEL chooses which kind of
		// account the code takes.
		G.G_TEMP_TXT = Priecinok(); G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "02" }; G.G_ROZDEL = nRozdel;
		EvidOkno oOkno = null;
		try
		{
			// Each account is entered through the bank-account list's own buttons, with a new list
			// opened for each account.
			foreach (var (cBox, cRozdel, cIban) in aUcty)
			{
				var oCiselnik = User.Menu(User.Shell, "Číselníky", "Číselník bankových účtov");
				User.Press(oCiselnik, "BTNADD");
				User.Type(oCiselnik, "KS", "<02>");
				// A null box leaves the account's rozdel NULL, as the check below expects.
				if (cBox != null) User.Check(oCiselnik, cBox, true);
				User.Type(oCiselnik, "IBAN", cIban);
				User.Type(oCiselnik, "BIC", "TATRSKBX");
				User.Type(oCiselnik, "KONSYM", "0558");
				User.Type(oCiselnik, "DATPLATOD", "01.01.2020");
				User.Press(oCiselnik, "BTNSAVE");
				// Exactly one row must hold this IBAN with the expected rozdel, or NULL when no
				// box was ticked; box CHKPES, for example, stores <31>.
				Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("cisbanucet", "ks='<02>' and iban='" + cIban + "' and " + (cRozdel == null ? "rozdel is null" : "rozdel='" + cRozdel + "'")));
			}
			oOkno = Platitel();
			User.Menu(oOkno, "ÚPVS poplatníka", "QRCode PayBySquare");
			// The value is returned from inside try; the finally block still ends the window and
			// clears the rows.
			return PayBySquare(aSpravy.Last().Split(' ').Last().Trim());
		}
		finally
		{
			// oOkno is still null when a step before Platitel failed.
			oOkno?.EndWindow();
			User.Sql("delete from pes" + G.G_ROK + " where rodcis=7050");
			User.Sql("delete from evidpopl where rodcis=7050");
			User.Sql("delete from cisbanucet where ks='<02>'");
			(G.G_TEMP_TXT, G.G_FORMAT, G.G_INDKS, G.G_ROZDEL) = aPred;
		}
	}

	// an account of KS <02> for the split's kind 2 (box BSP): the PAY by square code of the property tax (G_ROZDEL 2) takes it
	[Fact]
	public void BankAccountOfASplitKind_Saved_ThePaymentCodeOfThatKindTakesIt() =>
		Assert.Equal("\t1\t1\t20.00\tEUR\t\t7050\t0558\t\t\t\t1\tSK0211000000002612345678\tTATRSKBX\t0\t0", KodSUctami(2, ("CHKBSP", "<2>", "SK0211000000002612345678")));

	// the general account of KS <02> (no box: Rozdel NULL) and the dogs' (box Pes): the dog tax's code (G_ROZDEL 31) takes the dogs' one,
	// as SQL Server sorts the NULL last
	[Fact]
	public void BankAccountOfTheDogsBesideTheGeneralOne_ThePaymentCodeOfTheDogsTakesIt() =>
		Assert.Contains("\tSK0211000000002612345678\t", KodSUctami(31, (null, null, "SK3112000000198742637541"), ("CHKPES", "<31>", "SK0211000000002612345678")));

	[Fact]
	public void Register_VratIdentitu_OfACompanyAndAPerson_AnUnknownPersonIsLoggedByHisBirthNumber()
	{
		string cDir = Priecinok();
		// One line for the company by its company number and one for a person by birth number.
		File.WriteAllText(Path.Combine(cDir, "edesk.txt"), "ico://sk/00123456;Obec Vzorová;3;00123456;\nrc://sk/8203151234;Ján Osoba007;1;;8203151234\n");
		User.Sql("delete from evidpopl where rodcis=7053");
		// Person 7053, not a legal person, whose birth number matches the rc line of edesk.txt.
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, rc) values (7053, 'Osoba007', 'Ján', '.F.', '8203151234')");
		EvidOkno oOkno = Platitel();
		try
		{
			User.Menu(oOkno, "ÚPVS poplatníka", "VratIdentitu");
			Assert.Contains("URI: ico://sk/00123456\r\neDesk: Ano", aSpravy.Last());
			// The search switches the current payer to the person.
			User.Type(oOkno, "PRIEZVHLADAJ", "Osoba007");
			User.Menu(oOkno, "ÚPVS poplatníka", "VratIdentitu");
			Assert.Contains("URI: rc://sk/8203151234\r\neDesk: Nie", aSpravy.Last());
			// With edesk.txt emptied the person is not found; the list is cleared so the check
			// below sees exactly the two messages this produces.
			File.WriteAllText(Path.Combine(cDir, "edesk.txt"), "");
			aSpravy.Clear();
			User.Menu(oOkno, "ÚPVS poplatníka", "VratIdentitu");
			// The first message names the VS, surname_first name and birth number; the second
			// shows an empty URI and XXX for eDesk.
			Assert.Equal(new[] { "OZT_GETIDENTITY: 7053 RČ:Osoba007_Ján/8203151234 Identita nenájdená", "VratIdentitu VS 7053: URI: \r\neDesk: XXX" }, aSpravy);
		}
		finally
		{
			oOkno.EndWindow();
			// 7050 was inserted by Platitel.
			User.Sql("delete from evidpopl where rodcis in (7050, 7053)");
		}
	}

	/// <summary>The payment of a PAY by square code: base32hex, the 4-byte header, raw LZMA (lc 3, lp 0, pb 2, 128 kB), the CRC32 before the fields.</summary>
	private static string PayBySquare(string cKod)
	{
		// Each character's index in the base32hex alphabet gives five bits, most significant
		// first; for example 'A' is index 10, bits 0 1 0 1 0.
		var aBity = cKod.SelectMany(c => Enumerable.Range(0, 5).Select(i => ("0123456789ABCDEFGHIJKLMNOPQRSTUV".IndexOf(c) >> (4 - i) & 1) == 1)).ToArray();
		// Bits are packed eight to a byte, the first bit highest; bits left over short of a byte
		// are dropped by the integer division, so 8 characters give 40 bits, 5 bytes.
		byte[] a = Enumerable.Range(0, aBity.Length / 8).Select(n => (byte)Enumerable.Range(0, 8).Sum(i => aBity[n * 8 + i] ? 128 >> i : 0)).ToArray();
		// Bytes 2 and 3 hold the payload length, low byte first: 0x34 and 0x01 give 308.
		int nDlzka = a[2] | a[3] << 8;
		byte[] aData = new byte[nDlzka];
		// The LZMA stream decompresses the raw data after the 4-byte header with the given
		// properties, producing exactly nDlzka bytes.
		using (var oLzma = new SharpCompress.Compressors.LZMA.LzmaStream(new byte[] { 0x5D, 0, 0, 2, 0 }, new MemoryStream(a, 4, a.Length - 4), a.Length - 4, nDlzka))
		{
			// Read may return fewer bytes than asked, so it is called until the buffer is full.
			for (int n = 0; n < nDlzka;) n += oLzma.Read(aData, n, nDlzka - n);
		}
		// The first four decompressed bytes, read in the machine's byte order, must equal the
		// CRC32 of the rest.
		Assert.Equal(BitConverter.ToUInt32(aData, 0), SharpCompress.Crypto.Crc32Stream.Compute(aData.Skip(4).ToArray()));
		// The text after the checksum is the tab-separated payment fields.
		return System.Text.Encoding.UTF8.GetString(aData, 4, nDlzka - 4);
	}

	[Fact]
	public void Shell_DogsPublishedWithoutPassword_StoredEformRead()
	{
		string cDir = Priecinok();
		User.Sql("delete from evidpopl where rodcis=7051");
		// A dog owner with tag Z-77, street and phone, whose line is checked in the published
		// file.
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, telefon) values (7051, 'Psíčkar007', 'Jano', '.F.', 'Lipová 1', '0900')");
		User.Sql("delete from pes" + G.G_ROK + " where rodcis=7051");
		User.Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, znamka1) values (7051, 1, 'Psíčkar007', 'Z-77')");
		// Payer 7054 is cleared from both tables in one batch of two statements.
		User.Sql("delete from evidpopl where rodcis=7054; delete from pes" + G.G_ROK + " where rodcis=7054");
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (7054, 'Firma007', '.T.')");	// no tag, first name, street or phone
		User.Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko) values (7054, 1, 'Firma007')");
		// The dog table and the output folder are pointed at this year's table and the temp
		// folder, the old values saved for finally.
		var aPred = (G.G_DBPES, G.G_TalmelorVzor);
		G.G_DBPES = "pes" + G.G_ROK;
		G.G_TalmelorVzor = cDir;
		// The stored e-form the later command loads: eform followed by the value typed into its
		// dialog.
		File.WriteAllText(Path.Combine(cDir, "eformtest.xml"), "<eform>skúška</eform>");
		try
		{
			User.Menu(User.Shell, "ÚPVS", "ZverejneniePes");
			Assert.Contains("Zverejnenie úspešne vykonané", aSpravy.Last());
			// Assert.Contains on the array of lines needs an exact line: tag;first
			// name;surname;;;street;phone.
			Assert.Contains("Z-77;Jano;Psíčkar007;;;Lipová 1;0900", File.ReadAllLines(Path.Combine(cDir, "zverejnenie", "psy.txt")));
			// A payer with no tag, first name, street or phone gets empty fields around the
			// surname in third place.
			Assert.Contains(";;Firma007;;;;", File.ReadAllLines(Path.Combine(cDir, "zverejnenie", "psy.txt")));
			// The dialog gets test typed, which selects eformtest.xml.
			VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue("test"); User.Press(d, "PBOK"); };
			User.Menu(User.Shell, "ÚPVS", "Nacitaj eForm");
			Assert.Contains("<eform>skúška</eform>", aSpravy.Last());
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
			User.Sql("delete from pes" + G.G_ROK + " where rodcis in (7051, 7054)");
			User.Sql("delete from evidpopl where rodcis in (7051, 7054)");
			(G.G_DBPES, G.G_TalmelorVzor) = aPred;
		}
	}

	// the export to Excel through CSV (no menu item calls it), without a select, under the Telderen and this installation's version:
	// the whole table is exported to the templates' folder, under its own name
	[Fact]
	public void ExportDoExcelThroughCsv_WithoutASelect_ExportsTheTableToTheTemplatesFolder()
	{
		string cDir = Priecinok();
		User.Sql("delete from evidpopl where rodcis=7055");
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (7055, 'Export007', '.F.')");
		// Four globals are saved; the loop switches the version, and its second pass uses the
		// saved one.
		var aPred = (G.G_TalmelorVzor, G.GExcelCezCsv, G.G_VERSION, G.GServerName);
		G.G_TalmelorVzor = cDir; G.GExcelCezCsv = true; G.GServerName = "localhost";	// the server named, as PostgreSQL has no @@servername
		try
		{
			// One run under the version named here and one under the installation's own.
			foreach (string cVerzia in new[] { "Telderen", aPred.G_VERSION })
			{
				G.G_VERSION = cVerzia;
				// The CSV is deleted before each run so the second check cannot pass on the first
				// run's file; File.Delete does nothing when the file is absent.
				File.Delete(Path.Combine(cDir, "evidpopl.csv"));
				EmailDLL.Functions.SxxxQLExportDoExcel("evidpopl");
				// The row of 7055 appears with its surname as a semicolon-delimited field.
				Assert.Contains(";Export007;", File.ReadAllText(Path.Combine(cDir, "evidpopl.csv")));
			}
		}
		finally
		{
			User.Sql("delete from evidpopl where rodcis=7055");
			(G.G_TalmelorVzor, G.GExcelCezCsv, G.G_VERSION, G.GServerName) = aPred;
		}
	}

	// the form type given (as is under IRSP2, else through TransformTypWS) names the stored e-form that is loaded
	[Fact]
	public void WS_R2Test_RB_TEAM_LoadsTheEformOfTheGivenType()
	{
		var aPred = (G.G_TalmelorVzor, G.G_IRSP2);
		G.G_TalmelorVzor = Priecinok();
		// An untyped e-form and one for type 3301, so the check shows the type chooses the file.
		File.WriteAllText(Path.Combine(G.G_TalmelorVzor, "eform.xml"), "<eform>bez typu</eform>");
		File.WriteAllText(Path.Combine(G.G_TalmelorVzor, "eform3301.xml"), "<eform>3301</eform>");
		try
		{
			// Under IRSP2 the type is used as given.
			G.G_IRSP2 = true;
			Assert.Equal("<eform>3301</eform>", (string)EmailDLL.Functions.WS_R2Test_RB_TEAM("3301"));
			G.G_IRSP2 = false;
			// Without IRSP2 a type padded with spaces still loads eform3301.xml.
			Assert.Equal("<eform>3301</eform>", (string)EmailDLL.Functions.WS_R2Test_RB_TEAM(" 3301 "));
		}
		finally
		{
			(G.G_TalmelorVzor, G.G_IRSP2) = aPred;
		}
	}

	/// <summary>The MIM table cTabulka (columns cStlpce) holding one row (cRiadok) while fZapis sends that row again, which fails at the
	/// insert (shown as "Chyba SQL: insert into ..."); the number of rows cPodm left after.</summary>
	private int RiadkyPoChybe(string cTabulka, string cStlpce, string cRiadok, Func<XSharp.__Usual> fZapis, string cPodm)
	{
		// The table is created here and dropped in finally, so it exists only for this call.
		User.Sql("create table " + cTabulka + " (" + cStlpce + ")");
		try
		{
			// The stored row that the repeated write has to leave in place.
			User.Sql("insert into " + cTabulka + " " + cRiadok);
			// The write must report failure.
			Assert.False((bool)fZapis());
			// The message is matched ignoring case, starting with the failed insert into this
			// table.
			Assert.Contains(aSpravy, c => c.StartsWith("Chyba SQL: insert into " + cTabulka, StringComparison.OrdinalIgnoreCase));
			// Counts the rows matching cPodm after the failure; 1 means the stored row survived.
			return (int)UTILDZN.Functions.SelectPocet(cTabulka, cPodm);
		}
		finally
		{
			User.Sql("drop table " + cTabulka);
		}
	}

	// a property sent again whose postcode ("040 01") does not fit the MIM table: the insert fails, the stored row is kept
	[Fact]
	public void Telverel_Nehnutelnosti_MIM_InsertFails_TheDeletedRowComesBack()
	{
		var oNehnutelnost = new vs2012lib.Objekt(("idNehnutelnost", 7060), ("adresaNehnutelnostiUlica", "Lipová"), ("adresaNehnutelnostiSC", "12"), ("adresaNehnutelnostiOC", "3"),
			("adresaNehnutelnostiPsc", "040 01"), ("adresaNehnutelnostiObec", "Vzorová"), ("adresaNehnutelnostiCastObce", ""), ("typNehnutelnosti", 1), ("platnost", true),
			("DatumZaciatkuPLatnosti", ""), ("DatumKOncaPLatnosti", ""));
		// The table's psc is varchar(5) while the object's postcode "040 01" has six characters,
		// so the insert fails; the stored row carries 04001.
		Assert.Equal(1, RiadkyPoChybe("telverel_nehnutelnosti_mim", "id int, stav varchar(1), idnehnutelnost numeric, ulica varchar(40), sc varchar(10), oc varchar(10), psc varchar(5), obec varchar(40), castobce varchar(40), typ varchar(10), zdroj varchar(1), datum varchar(10), cas varchar(8), platnost varchar(1), datumzaciatkuplatnosti varchar(10), datumkoncaplatnosti varchar(10)",
			"(id, idnehnutelnost, ulica, psc, datumzaciatkuplatnosti) values (0, 7060, 'Lipová', '04001', '01.01.2026')",
			() => EmailDLL.Functions.Telverel_Nehnutelnosti_MIM(oNehnutelnost, XSharp.__Usual._NIL, false, 0, "1", 0, new XSharp.__Array(), new XSharp.__Array()), "idnehnutelnost=7060 and psc='04001'"));
	}

	// a container sent again whose stand name does not fit the MIM table: the re-insert fails, the stored row is kept
	[Fact]
	public void Telverel_Nadoby_MIM_InsertFails_TheDeletedRowComesBack()
	{
		var oNadoba = new vs2012lib.Objekt(("idOdpadovaNadoba", 7061), ("kodCipu", "C7061"), ("ObjemOdpadovejNadoby", 110), ("typOdpadovejNadoby", 1), ("typOdpadu", 1),
			("pocetVyvozovZaRok", 26), ("sadzbaZaVyvozNadoby", 2.5), ("poradoveCisloOdpadovejNadoby", 1), ("stavOdpadovejNadoby", 1), ("nazovStojiska", "Stojisko pri bytovom dome 12"),
			("platnost", true), ("DatumZaciatkuPLatnosti", "01.01.2026"), ("DatumKOncaPLatnosti", ""));
		// One row of 15 values: 1 at index 11, "T" at index 14, empty strings elsewhere; it is
		// passed wrapped in an outer array.
		var aRiadok = new XSharp.__Array(Enumerable.Range(0, 15).Select(i => i == 11 ? (XSharp.__Usual)1 : i == 14 ? (XSharp.__Usual)"T" : (XSharp.__Usual)"").ToArray());
		// nazovstojiska is varchar(20) and the container's stand name has 28 characters, so the
		// re-insert fails; the stored row holds Dvor.
		Assert.Equal(1, RiadkyPoChybe("telverel_nadoby_mim", "id int, stav varchar(1), init numeric, rodcis varchar(20), idodpadovanadoba numeric, kodcipu varchar(20), tmst varchar(30), objem numeric, typnadoby varchar(10), typodpadu varchar(10), pocetvyvozov varchar(10), sadzba numeric(12,5), poradie numeric, stavnadoby numeric, rodcis1 numeric, nazovstojiska varchar(20), zdroj varchar(1), datum varchar(10), cas varchar(8), platnost varchar(1), datumzaciatkuplatnosti varchar(10), datumkoncaplatnosti varchar(10)",
			"(id, idodpadovanadoba, nazovstojiska) values (0, 7061, 'Dvor')",
			() => EmailDLL.Functions.Telverel_Nadoby_MIM(oNadoba, XSharp.__Usual._NIL, 0, "7050", "", 7061, "T7061", new XSharp.__Array(new XSharp.__Usual[] { aRiadok }), 1, 0, new XSharp.__Array()), "idodpadovanadoba=7061 and nazovstojiska='Dvor'"));
	}

	[Fact]
	public void Telverel_Zurnal_MIM_WritesTheJournalRow()
	{
		// Rows of an earlier run are removed so the count below can be 1.
		User.Sql("delete from telverel_zurnal where popis='test007'");
		// 12 lands in errorcode, 7001 in idsubjekterp and 7002 in idodpadovanadoba, as the count
		// below checks.
		Assert.True((bool)EmailDLL.Functions.Telverel_Zurnal_MIM("", "Telverel_Nadoby_MIM", "Error", 12, 7001, 7002, 7003, "test007"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("telverel_zurnal", "idsubjekterp=7001 and idodpadovanadoba=7002 and errorcode=12 and popis='test007'"));
		User.Sql("delete from telverel_zurnal where popis='test007'");
	}

	[Fact]
	public void W_Rybarsky133_FromMenu_EditRecalculatesAndSavesTheFee()
	{
		// The fishing-permit table is one per year.
		string cTab = "rybarsky" + G.G_ROK;
		// The payer's rows in the fee table, the journal and the register are removed before
		// inserting.
		User.Sql("delete from " + cTab + " where rodcis=7001; delete from zurnal where rodcis=7001; delete from evidpopl where rodcis=7001");
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (7001, 'Rybár', '.F.')");
		// An annual permit of KS 133 valid from 01.03.2026 with no end date.
		User.Sql("insert into " + cTab + " (tmst, rodcis, rodcis1, priezvisko, ks, combopopis, datplatod, datplatdo) values ('T007-1', 7001, 1, 'Rybár', '133', 'ročný', '01.03.2026', '')");
		// The new payer is made current before the fee list opens.
		G.G_RODCIS = 7001;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W Rybarsky133");
		try
		{
			User.Menu(oZoznam, "Rôzne", "Oprava");
			// The edit window is found among the shell's children by type and caption.
			var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<FishingForms.W_Rybarsky133>().Single(w => w.Caption.StartsWith("[Správne poplatky - oprava]"));
			User.Type(oOprava, "sadzba", "20");
			// Rate 20 with 50 percent relief: relief 10 and fee 10, as checked below.
			User.Type(oOprava, "ulavaperc", "50");
			User.Type(oOprava, "combopopis", "trojročný");	// the period chosen sets the end date
			User.Menu(oOprava, "Okno", "OK");
			// No message box may appear; any that did are joined into the failure text.
			Assert.True(aSpravy.Count == 0, string.Join("; ", aSpravy));
			// The three-year period from 01.03.2026 ends 01.03.2029.
			Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cTab, "rodcis=7001 and p_dan=10 and ulava=10 and datplatdo='01.03.2029'"));
			// The journal records the new fee of 10.
			Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=7001 and hodnota=10"));
		}
		finally
		{
			// Every child window of the shell is ended through a late-bound EndWindow call.
			foreach (var u in User.Shell.GetAllChildren()) XSharp.RT.Functions.Send(u, "EndWindow");
			User.Sql("delete from " + cTab + " where rodcis=7001; delete from zurnal where rodcis=7001; delete from evidpopl where rodcis=7001");
		}
	}

	[Fact]
	public void DialogTelverel_FromTheRegistersMenu_OkSendsForThePayer_NavratSendsNothing()
	{
		EvidOkno oOkno = Platitel();
		string cVerzia = G.G_VERSION;
		// The version is set for this test and put back in finally.
		G.G_VERSION = "Velrifen";
		// Links of payer 7050 to containers 0 and 7052; only 7052 has a telverel_nadoby row, in
		// state N.
		User.Sql("delete from telverel_nadoby1 where idsubjekterp=7050; delete from telverel_nadoby where idodpadovanadoba=7052");
		User.Sql("insert into telverel_nadoby1 (idodpadovanadoba, idsubjekterp) values (0, 7050), (7052, 7050); insert into telverel_nadoby (idodpadovanadoba, stav) values (7052, 'N')");
		// The list of sent items is shared, so it is cleared to hold only this test's sends.
		VO.TelverelSluzba.Odoslane.Clear();
		try
		{
			// OK in the dialog sends the payer's containers.
			VO.DialogWindow.ShowHook = d => User.Press(d, "btnOK");
			User.Menu(oOkno, "Telverel", "Nadoba");
			Assert.Equal("Telverel: Odoslané: VS 7050", aSpravy.Single());
			// Only container 7052 is sent; the first space-separated word of each entry is
			// kind:id.
			Assert.Equal(new[] { "Nadoba:7052" }, VO.TelverelSluzba.Odoslane.Select(c => c.Split(' ')[0]));
			VO.DialogWindow.ShowHook = d => User.Press(d, "btnNavrat");
			// Navrat leaves the dialog without sending, so no second message appears.
			User.Menu(oOkno, "Telverel", "Nadoba");
			Assert.Single(aSpravy);
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
			G.G_VERSION = cVerzia;
			oOkno.EndWindow();
			User.Sql("delete from telverel_nadoby1 where idsubjekterp=7050; delete from telverel_nadoby where idodpadovanadoba=7052");
			User.Sql("delete from evidpopl where rodcis=7050");
		}
	}
}
