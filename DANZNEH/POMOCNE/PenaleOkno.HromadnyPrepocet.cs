/*
 * Recalculates sanction interest for a list of payers in one run and builds a text report of the
 * results. An SQL query supplies the payers, and it can be narrowed to payers who have a payment
 * in the period. For each payer the window is refilled and recalculated by the DzN or SPLATKY
 * routine. The new amount is then compared with the interest already stored for that payer. A new
 * row is written only when nothing is stored and the run is not report-only. The global payer
 * fields are overwritten for each payer and restored afterwards, and P_BUF collects the report,
 * which is shown through a text file at the end.
 */
using XSharp;

public partial class PenaleOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual HromadnyPrepocet(params __Usual[] x)
	{
		string cNadpis = "Sankčný úrok - hromadný prepočet";
		// the payers the register lists (with the one typed there, aParam), without the register those of EvidStmt
		string cVyraz = EvidOkno.SqlPoplatnikov(out __Usual[] aParam);
		string cSucast = "";
		string cPrikaz = "";
		string cSancCis = "";
		__Usual nStarySank = 0;
		__Usual nNovySank = 0;
		__Usual nSuma = 0;
		__Array aZoznam, aPravZoznam, aSucet;
		int nFox, nPocDoklad, nSplZvysok, nErr;
		int nSankca = 0;
		int nPocNovyZaznam = 0;
		bool rest_var;
		// Read before the run so the list can be reopened on this same row once the run has
		// refilled the window.
		__Usual cTmst = XSharp.RT.Functions.IVarGet(Server, "tmst");

		TestOznam oOkno = new TestOznam(new __Usual(Global.Functions.oShellOkno));
		((VO.Window)oOkno).Show();

		// P_BUF is reset here with the header line, and every later step appends to it.
		P_BUF = cNadpis + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n" + "\r\n";

		DialogPenale oDlgPenale = new DialogPenale(new __Usual(this));
		oDlgPenale.Show();

		// A G_DATUMOD of 01.01.2099 ends the run before any query is made, and the date is cleared
		// so later code does not see it.
		if (Global.Functions.G_DATUMOD == XSharp.RT.Functions.CToD("01.01.2099"))
		{
			Global.Functions.G_DATUMOD = default(__Date);
			((VO.AppWindow)oOkno).EndWindow(true);
			return __Usual._NIL;
		}

		// When rest_var is true the run only reports: amounts are summed, but no row is inserted
		// and nothing is committed per payer.
		if (P_IbaZostava)
		{
			rest_var = true;
		}
		else
		{
			rest_var = false;
		}

		if (P_IbaUhradene)
		{
			// uprava vyrazu SQL,  oznac iba cis-osoby, ktore maju aspon 1 uhradu za obdobie
			cVyraz = XSharp.RT.Functions.SubStr(cVyraz, 1, XSharp.Core.Functions.At("ORDER", XSharp.Core.Functions.Upper(cVyraz)) - 1u);
			// The ORDER clause was cut off just above so this subquery can be appended; it keeps
			// only payers with a matching payment, and ORDER by rodcis is added back after the
			// subquery closes.
			cVyraz += " and rodcis IN (select rodcis from " + Global.Functions.G_DBUHRADY + " where " + Global.Functions.G_KSPodmienkaUhrady;
			cVyraz += " and " + (string)Global.Functions.G_Okruh + " and " + Global.Functions.G_StmtUhrDan;
			if (!XSharp.RT.Functions.Empty(Global.Functions.G_DATSPL1[0]))
			{
				// With "15 dní" no date bound is added; with DzN the bound is the date in
				// G_DATSPL1[0]; otherwise payments must fall after 1 January of G_ROK.
				if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)Global.Functions.G_DATSPL1[0]), "15 dní")) //neaplikuj rok
				{
				}
				else if (Global.Functions.G_DANZNEHN)
				{
					cVyraz += " and convert(datetime,datuhr,103)>convert(DATEtime,'" + (string)Global.Functions.G_DATSPL1[0] + "',103)";
				}
				else
				{
					cVyraz += " and convert(datetime,datuhr,103)>convert(DATEtime,'01.01." + Global.Functions.G_ROK + "',103)";
				}
			}
			cVyraz += ") ORDER by rodcis";
		}

		VO.SQLSelect oKurzor = new VO.SQLSelect(cVyraz, new __Usual(Global.Functions.oSpojenie1));
		oKurzor.Execute(aParam);

		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oKurzor)))
		{
			((VO.AppWindow)oOkno).EndWindow(true);
			return __Usual._NIL;
		}

		// nacitanie zoznamu r.c.
		nPocDoklad = (int)((VO.DataServer)oKurzor).RecCount;
		// The cursor is rewound between the two reads so both tables hold the same rows in the
		// same order, which lets index nFox-1 pair a payer's surname with its right.
		aZoznam = (__Array)oKurzor.GetLookupTable(nPocDoklad, FormFieldSymbols._rodcis, FormFieldSymbols._priezvisko);
		((VO.DataServer)oKurzor).GoTop();
		aPravZoznam = (__Array)oKurzor.GetLookupTable(nPocDoklad, FormFieldSymbols._rodcis, FormFieldSymbols.ClientRight);
		((VO.DataServer)oKurzor).Close();

		aSucet = (__Array)DialogUtils.Functions.SumaPenale();
		XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "NaplnCiselnik", "cispenale");	// the remarks, the first of which NaplnOknoPrepocet gives each payer
		// The first element of SumaPenale called without a payer gives the total interest stored
		// before the run.
		nStarySank = aSucet[0];
		// Saved because the loop overwrites these globals for each payer.
		__Usual nRodcisRegistra = Global.Functions.G_RODCIS; string cPravRegistra = Global.Functions.G_PRAV, cPriezvRegistra = Global.Functions.G_PRIEZV;

		for (nFox = 1; nFox <= nPocDoklad; nFox++)
		{
			Global.Functions.G_RODCIS = (int)((__Array)aZoznam[nFox - 1])[0];
			Global.Functions.G_PRAV = (string)((__Array)aPravZoznam[nFox - 1])[1];
			Global.Functions.G_PRIEZV = (string)((__Array)aZoznam[nFox - 1])[1];
			cSucast = "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)) + " and " + Global.Functions.G_KSPodmienka + " and " + Global.Functions.G_RokPodmienka;
			nSplZvysok = (int)DialogUtils.Functions.SelectValueNumeric("splatky", "sum(splzvysok) as splzvysok", cSucast);

			// Progress is shown on every 20th payer only; for example, payer 40 of 1000 shows "
			// 40 /   1000".
			if (nFox % 20 == 0)
			{
				oOkno.info(XSharp.RT.Functions.Str(nFox, 6) + " / " + XSharp.RT.Functions.Str(nPocDoklad, 6), cNadpis);
			}

			NaplnOknoPrepocet();

			// A payer is skipped when its view returns false. If neither branch applies, the
			// amount is still read from oDCsumapen.
			if (Global.Functions.G_DANZNEHN)
			{
				if (!(bool)ZobrazViewDzN(false, rest_var))
				{
					continue;
				}
				AutPrepocetDzN(true, rest_var);
			}
			else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(Global.Functions.G_DATUM_SANKCNY_UROK), "SPLATKY"))
			{
				if (!(bool)ZobrazViewSplatky(false, rest_var))
				{
					continue;
				}
				AutPrepocetSplatky(true, rest_var);
			}

			nNovySank = oDCsumapen.Value;
			// Only amounts above 3.32 are handled, so exactly 3.32 is skipped.
			if ((double)nNovySank > 3.32)
			{
				nSankca++;
				aSucet = (__Array)DialogUtils.Functions.SumaPenale(Global.Functions.G_RODCIS);
				// The new amount is compared with the payer's stored interest. When they differ,
				// the case is only reported for manual handling; when they are equal, it is
				// reported as already assessed.
				if (aSucet[0] > 0 && nNovySank > aSucet[0])
				{
					P_BUF += "VS:" + XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6) + "     Pôv.sankčný úrok:" + XSharp.RT.Functions.Str(aSucet[0], 15, 2);
					P_BUF += " < Nový sankčný úrok:" + XSharp.RT.Functions.Str(nNovySank, 15, 2);
					P_BUF += "   !!! Dovyrubenie sankčného úroku je nutné vykonať manuálne" + "\r\n";
				}
				else if (aSucet[0] > 0 && nNovySank < aSucet[0])
				{
					P_BUF += "VS:" + XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6) + "     Pôv.sankčný úrok:" + XSharp.RT.Functions.Str(aSucet[0], 15, 2);
					P_BUF += " > Nový sankčný úrok:" + XSharp.RT.Functions.Str(nNovySank, 15, 2);
					P_BUF += "   !!! Dovyrubenie sankčného úroku je nutné vykonať manuálne" + "\r\n";
				}
				else if (aSucet[0] > 0 && __Usual.__InexactEquals(nNovySank, aSucet[0]))
				{
					P_BUF += "VS:" + XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6) + "     Pôv.sankčný úrok:" + XSharp.RT.Functions.Str(aSucet[0], 15, 2);
					P_BUF += " == Nový sankčný úrok:" + XSharp.RT.Functions.Str(nNovySank, 15, 2);
					P_BUF += "   !!! Sankčný úrok už bol vyrubený‚" + "\r\n";
				}
				else if (__Usual.__InexactEquals(aSucet[0], 0))   //nenasiel v sume penale
				{
					nPocNovyZaznam++;
					P_BUF += "VS:" + XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6) + "    Nový sankčný úrok:" + XSharp.RT.Functions.Str(nNovySank, 15, 2) + "\r\n";
					if (rest_var)
					{
						nSuma += nNovySank;
					}
					else
					{
						cSancCis = (string)InsPenaleOkno(__Usual._NIL, true);
						BolaZmena = true;
						UpdateOkno(new __Usual(this), true, cSancCis);
						nSuma += nNovySank;
						XSharp.RT.Functions.Send(this.Owner, "commit");
					}
				}
			}
		}
		// the loop's payer was each payer's in turn: the register's payer is the current one again
		Global.Functions.G_RODCIS = nRodcisRegistra; Global.Functions.G_PRAV = cPravRegistra; Global.Functions.G_PRIEZV = cPriezvRegistra;

		// Commits anything still pending after the loop.
		XSharp.RT.Functions.Send(this.Owner, "commit");
		// the run filled this window's fields with each payer: the list shows, and its forms edit, its rows as stored (with those the run made),
		// on the row it stood on; a form the run was chosen in shows that row again
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser ?? this));
		if (oAktBrowser != null) NaplnOkno();

		((VO.AppWindow)oOkno).EndWindow(true);

		P_BUF += "\r\n";
		P_BUF += "Suma pôvodného sankčného úroku        : " + XSharp.RT.Functions.Transform(nStarySank, "99,999,999.99") + "\r\n";
		P_BUF += "Počet nových záznamov sankčného úroku : " + XSharp.RT.Functions.Str(nPocNovyZaznam, 13, 0) + "\r\n";
		P_BUF += "Suma nového sankčného úroku           : " + XSharp.RT.Functions.Transform(nSuma, "99,999,999.99") + "\r\n";
		P_BUF += "===========================================================" + "\r\n";
		// The total is the old sum plus the new sum; for example, 1,000.00 plus 250.50 prints
		// 1,250.50.
		P_BUF += "Celková suma sankčného úroku          : " + XSharp.RT.Functions.Transform(nStarySank + nSuma, "99,999,999.99") + "\r\n";
		P_BUF += "$$$";

		XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\preppen.txt", P_BUF);
		cPrikaz = "write " + Global.Functions.G_TEMP_TXT + "\\preppen.txt";
		// The report file is opened with "write" through the shell owner's run. A result from 1 to
		// 32 is shown as an error, while 0 or anything above 32 is not.
		nErr = (int)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(Global.Functions.oShellOkno, "owner"), "run", cPrikaz);
		if (nErr > 0 && nErr <= 32)
		{
			DialogUtils.Functions.OZT(cPrikaz, "Chyba");
		}
		return __Usual._NIL;
	}
}
