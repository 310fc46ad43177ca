/*
 * Provides two actions for a document window. One sends documents stored in a document management
 * system to the printer, one record at a time. The other writes the edited form fields back to the
 * doklady table as one UPDATE statement. The print action reads the window server's SQLString,
 * runs it and walks the result set. It optionally pauses after groups of documents. The update
 * action builds the statement field by field and runs it through the owner window. On failure it
 * rolls back. When the document sum changed, it logs old and new sums via P_Zurnal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class DokladOkno : DataWindow
{
	/// <summary>
	/// Win32 show command passed to ShellExecute so the print verb opens any viewer minimized.
	/// </summary>
	private const int SW_SHOWMINIMIZED = 2;

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual Talmelor_DMS(params __Usual[] x)
	{
		// Collects every native string allocated by String2Psz during the loop; they stay alive
		// until the finally block releases them all at once.
		List<IntPtr> pszList = new List<IntPtr>();
		try
		{
			string SQLString = "";
			string chMessage = "";
			string IdDMS = "";
			string importnyDokument = "";
			string ExactFileDMS = "";
			int kc = 0;
			int ch = 0;
			int chInt = 0;
			bool BolaOtazkaZmeny = false;
			SQLSelect oS;

			SQLString = (string)RT.IVarGet(__Usual.ToObject(Server), "SQLString");
			oS = new SQLSelect(SQLString, Global.Functions.oSpojenie1);
			oS.Execute();

			if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oS))
			{
				DialogUtils.Functions.OZT("Chyba pri select - doklady", SQLString);
				return __Usual._NIL;
			}

			if ((bool)oS.BoF && (bool)oS.EoF)
			{
				DialogUtils.Functions.OZT("Oznam", "Žiadny doklad pre tlač");
				return __Usual._NIL;
			}

			BolaOtazkaZmeny = false;
			// The group size is only set for 50 or more records and equals the remainder modulo 5.
			// With 53 records it is 3. With 50 it is 0, so the grouping question is never asked.
			ch = (int)oS.RecCount;
			if (ch >= 50)
			{
				chInt = (int)RT.Integer(ch % 5);
			}
			chMessage = "Počet dokladov pre tlač je " + Core.AllTrim(RT.Str(ch)) + "\r\n\r\n";
			chMessage = chMessage + "Chceš naozaj hromadnú tlač dokumentov z DMS pre tieto doklady ";
			if (!(bool)DialogUtils.Functions.OznamOtazka("Upozornenie", chMessage))
			{
				return __Usual._NIL;
			}

			if (chInt > 0)
			{
				chMessage = "Počet dokladov pre tlač je " + Core.AllTrim(RT.Str(ch)) + "\r\n\r\n";
				chMessage = chMessage + "Chceš postupnú hromadnú tlač po skupinách " + Core.AllTrim(RT.Str(chInt)) + " dokladov  \r\n\r\n";
				chMessage = chMessage + "(NIE - všetky vybrané doklady sa pošlú do tlače) \r\n";
				chMessage = chMessage + "(ANO - po tlači " + Core.AllTrim(RT.Str(chInt)) + " dokladov sa objaví otázka, či chcem pokračovať  ) \r\n\r\n";
				if ((bool)DialogUtils.Functions.OznamOtazka("Upozornenie", chMessage))
				{
					BolaOtazkaZmeny = true;
				}
			}

			// vymaz dir temp-talmelor na pevnom disku
			DialogUtils.Functions.DeleteDirTalmelor();

			kc = 0;

			// Each iteration handles one record and always advances with Skip, on both the print
			// path and the not-connected path, so the loop ends at EoF.
			while (!(bool)oS.EoF)
			{
				kc++;

				// The question comes before the record whose counter passes chInt. After a yes,
				// the counter restarts at 0 for that same record without being incremented again.
				if (BolaOtazkaZmeny && kc > chInt)
				{
					if (!(bool)DialogUtils.Functions.OznamOtazka("Upozornenie", "Chceš pokračovať v tlači ?"))
					{
						((Window)Global.Functions.oInfoOkno).Hide();
						DialogUtils.Functions.OZT("Upozornenie", "Tlač bola ukončená");
						return __Usual._NIL;
					}
					kc = 0;
				}

				Global.Functions.oInfoOkno.info(new __Usual[] { "IdDMS=" + IdDMS, RT.Str(ch, 4, 0) + " / " + Core.AllTrim(RT.Str(kc)) });

				// The DMS id is taken from the _kodobalka field and trimmed. It then keys the
				// DMS_METADATA lookup and the WS_OtvorDMS call.
				IdDMS = Core.AllTrim(RT.Str(oS.FIELDGET(FormFieldSymbols._kodobalka)));

				// over, ci je zapojeny dms
				importnyDokument = (string)DialogUtils.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA", "typ_uloz", "id=" + IdDMS);
				// Only typ_uloz "S" is printed. Any other value, including an empty result from
				// the lookup, reports the record and moves on.
				if (RT.__StringEquals(importnyDokument, "S"))
				{
					// WS_OtvorDMS returns a file name that is resolved inside G_TEMP_TALMELOR.
					// That folder was emptied by DeleteDirTalmelor before the loop.
					ExactFileDMS = (string)DialogUtils.Functions.WS_OtvorDMS(RT.Val(IdDMS), false);
					VOWin32APILibrary.Functions.ShellExecute(null, new __Psz(XSharp.Internal.CompilerServices.String2Psz("print", pszList)), new __Psz(XSharp.Internal.CompilerServices.String2Psz(Global.Functions.G_TEMP_TALMELOR + "\\" + ExactFileDMS, pszList)), IntPtr.Zero, IntPtr.Zero, SW_SHOWMINIMIZED);
				}
				else
				{
					DialogUtils.Functions.OZT("IdDMS=" + IdDMS, "Dokument v DMS neexistuje alebo typ_uloz=F nie je zapojený");
					oS.Skip();
					continue;
				}

				oS.Skip();
			}

			oS.Close();

			((Window)Global.Functions.oInfoOkno).Hide();
			DialogUtils.Functions.OZT("Upozornenie", "Všetky dokumenty boli zaslané do tlačiarne");

			return __Usual._NIL;
		}
		finally
		{
			// Runs on every exit path, including the early returns, so the native strings from the
			// print loop are always released.
			XSharp.Internal.CompilerServices.String2PszRelease(pszList);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual UpdateOkno(params __Usual[] x)
	{
		string cSqlString = "";
		bool lSucces;
		// Computed before the UPDATE, while the browser's server still holds the stored sum, so
		// the stored sum can be compared with the edited one.
		bool lZmenaSumy = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "sumadokl") != oDCsumadokl.Value;

		// Each text value opens a quote that the next append closes with its leading "',". For
		// example, priezvisko's quote is closed by the "'," that starts ks.
		cSqlString = "update doklady set rodcis=" + SqlNumber(Core.AllTrim((string)oDCRODCIS.CurrentText));
		cSqlString = cSqlString + ",rodcis1=" + SqlNumber(Core.AllTrim((string)oDCrodcis1.CurrentText));
		cSqlString = cSqlString + ",rodcis2=" + SqlNumber(Core.AllTrim((string)oDCrodcis2.CurrentText));
		cSqlString = cSqlString + ",priezvisko='" + SqlText(Core.AllTrim((string)oDCPRIEZVISKO.CurrentText));
		cSqlString = cSqlString + "',ks='" + SqlText(Core.AllTrim((string)oDCKS.CurrentText));
		cSqlString = cSqlString + "',prav='" + ((bool)LegalEntityCheck.Value ? ".T." : ".F.");
		cSqlString = cSqlString + "',prijata='" + ((bool)oDCprijata.Value ? ".T." : ".F.");

		// A date whose first character sorts below "0", such as a leading space in an empty date
		// picture, is written as ten spaces instead of the text.
		if (RT.__StringCompare(RT.SubStr(oDCDATUM.CurrentText, 1, 1), "0") < 0)
		{
			cSqlString = cSqlString + "',datum='" + Core.Space(10);
		}
		else
		{
			cSqlString = cSqlString + "',datum='" + SqlText(Core.AllTrim((string)oDCDATUM.CurrentText));
		}
		if (RT.__StringCompare(RT.SubStr(oDCDATDOR.CurrentText, 1, 1), "0") < 0)
		{
			cSqlString = cSqlString + "',datdor='" + Core.Space(10);
		}
		else
		{
			cSqlString = cSqlString + "',datdor='" + SqlText(Core.AllTrim((string)oDCDATDOR.CurrentText));
		}
		cSqlString = cSqlString + "',datprav='" + (RT.Empty(oDCDATPRAV.Value) ? Core.Space(10) : RT.DToC((__Date)oDCDATPRAV.Value));
		cSqlString = cSqlString + "',datprav1='" + (RT.Empty(oDCDATPRAV1.Value) ? Core.Space(10) : RT.DToC((__Date)oDCDATPRAV1.Value));

		cSqlString = cSqlString + "',popis='" + SqlText(Core.AllTrim((string)oDCpopis.CurrentText));
		cSqlString = cSqlString + "',druhdokl='" + SqlText(Core.AllTrim((string)DocTypeCombo.CurrentText));
		cSqlString = cSqlString + "',cisdokl='" + SqlText(Core.AllTrim((string)oDCcisdokl.CurrentText));
		cSqlString = cSqlString + "',cpodania='" + SqlText(Core.AllTrim((string)oDCcpodania.CurrentText));

		// The postal fields are only written when G_POSTA is set. Otherwise the quote left open by
		// cpodania is closed by the "'," in front of sumadokl.
		if (Global.Functions.G_POSTA)
		{
			if (RT.__StringCompare(RT.SubStr(oDCdatposta.CurrentText, 1, 1), "0") < 0)
			{
				cSqlString = cSqlString + "',datposta='" + Core.Space(10);
			}
			else
			{
				cSqlString = cSqlString + "',datposta='" + SqlText(Core.AllTrim((string)oDCdatposta.CurrentText));
			}
			cSqlString = cSqlString + "',cisposta='" + SqlText(RT.AsString(oDCcisposta.CurrentText));
			cSqlString = cSqlString + "',StavRegZaznamu='" + SqlText(RT.AsString(oDCStavRegZaznamu.CurrentText));
		}

		// Str formats with two decimals and any comma is replaced by a period, so the SQL literal
		// always uses a dot. For example, 1234.5 becomes 1234.50.
		cSqlString = cSqlString + "',sumadokl=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsumadokl.Value, 13, 2)), ",", ".");
		cSqlString = cSqlString + ",sumauhr=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsumauhr.Value, 13, 2)), ",", ".");
		cSqlString = cSqlString + ",sumazost=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsumazost.Value, 13, 2)), ",", ".");

		// The cancellation date is included only when G_THINK is set or the login, lowercased,
		// equals user01.
		if (Global.Functions.G_THINK || RT.__StringEquals(Core.Lower(Global.Functions.SQL_KOD_LOGIN), "user01"))
		{
			if (RT.__StringCompare(RT.SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
			{
				cSqlString = cSqlString + ",datstorno='" + Core.Space(10) + "'";
			}
			else
			{
				cSqlString = cSqlString + ",datstorno='" + SqlText(Core.AllTrim((string)oDCdatstorno.CurrentText)) + "'";
			}
		}

		cSqlString = cSqlString + ",a_rok='" + Global.Functions.A_ROK + "'";
		cSqlString = cSqlString + ",TypGinis='" + SqlText(Core.AllTrim((string)oDCTypGinis.Value)) + "'";
		cSqlString = cSqlString + ",PidGinis='" + SqlText(Core.AllTrim((string)oDCPidGinis.Value)) + "'";
		cSqlString = cSqlString + ",Obalka='" + SqlText(Core.AllTrim((string)oDCobalka.Value)) + "'";
		cSqlString = cSqlString + ",KodObalka=" + Core.AllTrim(RT.Str(oDCKodObalka.Value));

		if (RT.__StringCompare(RT.SubStr(oDCdatpredpis.CurrentText, 1, 1), "0") < 0)
		{
			cSqlString = cSqlString + ",datpredpis='" + Core.Space(10) + "'";
		}
		else
		{
			cSqlString = cSqlString + ",datpredpis='" + SqlText(Core.AllTrim((string)oDCdatpredpis.CurrentText)) + "'";
		}

		cSqlString = cSqlString + ",DruhPredpisu='" + SqlText(RT.AsString(oDCDruhPredpisu.Value)) + "'";
		// The area fields use three decimals, width 14, unlike the two-decimal money fields.
		cSqlString = cSqlString + ",byty=" + RT.StrTran(Core.AllTrim(RT.Str(oDCbyty.Value, 14, 3)), ",", ".");
		cSqlString = cSqlString + ",stavby=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstavby.Value, 14, 3)), ",", ".");
		cSqlString = cSqlString + ",pozemky=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpozemky.Value, 14, 3)), ",", ".");
		cSqlString = cSqlString + ",pes=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPes.Value, 13, 2)), ",", ".");
		cSqlString = cSqlString + ",autpred=" + RT.StrTran(Core.AllTrim(RT.Str(oDCautpred.Value, 13, 2)), ",", ".");
		cSqlString = cSqlString + ",autnevyh=" + RT.StrTran(Core.AllTrim(RT.Str(oDCautnevyh.Value, 13, 2)), ",", ".");

		// The row is identified by the tmst value of the record currently shown in oAktBrowser.
		cSqlString = cSqlString + " where tmst='" + SqlText(RT.AsString(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "Server")), "tmst"))) + "'";

		// exec akt
		lSucces = (bool)RT.Send(Owner, "StmtExec", cSqlString);
		// On failure the owner rolls back and the journal step is skipped.
		if (!lSucces)
		{
			RT.Send(Owner, "Rollback");
			return __Usual._NIL;
		}

		if (BolaZmena)
		{
			if (lZmenaSumy)
			{
				// The journal receives the row's tmst, the edited sum as new value and the
				// still-unrefreshed server sum as old value.
				RT.Send(Owner, "P_Zurnal",
					RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "Server")), "tmst"),
					Global.Functions.CCODE,
					oDCRODCIS.Value,
					"U",
					"M",
					"doklady",
					oDCsumadokl.Value,
					__Usual._NIL,
					RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "sumadokl"));
			}
			// The flag is only cleared after a successful update, whether or not the sum changed.
			BolaZmena = false;
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Keeps only digits, '.' and '-', dropping spaces, commas and letters. For example, "12 345,6"
	/// becomes "123456". A null or all-filtered input returns an empty string.
	/// </summary>
	private static string SqlNumber(string cText)
	{
		if (cText == null)
		{
			return "";
		}
		StringBuilder sb = new StringBuilder();
		foreach (char znak in cText)
		{
			if (char.IsDigit(znak) || znak == '.' || znak == '-')
			{
				sb.Append(znak);
			}
		}
		return sb.ToString();
	}
}
