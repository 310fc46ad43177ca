using XSharp;
using RT = XSharp.RT.Functions;

namespace EmailDLL
{
	public static partial class Functions
	{
		/// <summary>One row of the TELVEREL journal: mode, source, state, error code, the subject's, container's and
		/// property's ids, then optionally a label, the validity flag and its dates.</summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pRezim", "pZdroj", "pStav", "pErrorCode", "pidSubjektERP", "pidOdpadovaNadoba", "pidNehnutelnost", "pPopis", "pPlatnost", "pDatumOd", "pDatumDo" })]
		public static __Usual Telverel_Zurnal_MIM(params __Usual[] args)
		{
			string Text(int i) => RT.AsString(GetClipperArgument(args, i));
			__Usual Cislo(int i) => RT.Val(Text(i));
			Global.Functions.oSpojenie1.BeginTransaction();
			var oStmt = new VO.SQLStatement("insert into telverel_zurnal (tmst, pouzivatel, rezim, zdroj, stav, errorcode, idsubjekterp, idodpadovanadoba, idnehnutelnost, popis, platnost, datumod, datumdo) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", Global.Functions.oSpojenie1);
			bool lOk = oStmt.Execute(UTILDZN.Functions.ZistiTimeStamp(), Global.Functions.CCODE, Text(0), Text(1), Text(2), Cislo(3), Cislo(4), Cislo(5), Cislo(6), Text(7), Text(8), Text(9), Text(10));
			oStmt.FreeStmt(1);
			Global.Functions.oShellOkno.Commit();
			return lOk;
		}

		/// <summary>Records a taxpayer sent to TELVEREL (with their flats unless pBezBytov) in the journal.</summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "Subjekt", "pinit", "prodcis1", "pBezBytov", "pErrorCode", "pPlatnost", "pDatumKonca" })]
		public static __Usual Telverel_Subjekty_MIM(params __Usual[] args)
		{
			__Usual oSubjekt = GetClipperArgument(args, 0), nChyba = GetClipperArgument(args, 4);
			string cStav = __Usual.__InexactNotEquals(nChyba, 0) ? "Error" : "";
			__Usual nSubjekt = RT.IVarGet(oSubjekt, "idSubjektERP");
			bool lOk = Telverel_Zurnal_MIM(GetClipperArgument(args, 1), "Telverel_Subjekty_MIM", cStav, nChyba, nSubjekt, 0, 0, GetClipperArgument(args, 2), GetClipperArgument(args, 5), "", GetClipperArgument(args, 6));
			if (!(bool)GetClipperArgument(args, 3))
			{
				int nBytov = (int)RT.Send(oSubjekt, "Pocet_SubjektByt");
				for (int i = 0; i < nBytov; i++)
				{
					__Usual oByt = RT.Send(oSubjekt, "Vrat_SubjektByt", i);
					lOk &= (bool)Telverel_Zurnal_MIM(GetClipperArgument(args, 1), "Telverel_Subjekty1_MIM", cStav, nChyba, nSubjekt, 0, RT.IVarGet(oByt, "idNehnutelnost"), RT.IVarGet(oByt, "cisloBytu"), RT.IVarGet(oByt, "platnost") ? "true" : "false", RT.IVarGet(oByt, "DatumZaciatkuPLatnosti"), RT.IVarGet(oByt, "DatumKOncaPLatnosti"));
				}
			}
			return lOk;
		}

		/// <summary>Records a fee decision sent to TELVEREL (payer, kind, state and end date) in the journal.</summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "aData", "pinit", "nVodic", "nPovRodcis", "cTyp", "Rozhodnutie", "pErrorCode", "pPlatnost", "pDatumOd", "pDatumDo", "cStav", "cDatumKonca" })]
		public static __Usual Telverel_Rozhodnutia_MIM(params __Usual[] args)
		{
			__Usual nChyba = GetClipperArgument(args, 6);
			return Telverel_Zurnal_MIM(GetClipperArgument(args, 1), "Telverel_Rozhodnutia_MIM", __Usual.__InexactNotEquals(nChyba, 0) ? "Error" : RT.AsString(GetClipperArgument(args, 10)), nChyba,
				GetClipperArgument(args, 3), 0, 0, RT.AsString(GetClipperArgument(args, 4)), GetClipperArgument(args, 7), GetClipperArgument(args, 8), GetClipperArgument(args, 11));
		}

		/// <summary>The identity of a payer from the eDesk list of the TUCS service (the RB_TEAM installation).</summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "eDeskID", "givenName", "familyName", "personalID", "corporateBodyID", "prodcis", "pOpakTalmelor" })]
		public static __Usual VratIdentitu_RB_TEAM(params __Usual[] args) => VratIdentitu_ZENMENEX(args);

		/// <summary>The text of the stored test e-form eform[suffix].xml of the templates folder, "" when it is absent.</summary>
		public static __Usual Nacitaj_eForm(params __Usual[] args)
		{
			string cSubor = System.IO.Path.Combine(Global.Functions.G_TalmelorVzor ?? "", "eform" + RT.AsString(GetClipperArgument(args, 0)) + ".xml");
			return System.IO.File.Exists(cSubor) ? System.IO.File.ReadAllText(cSubor) : "";
		}
	}
}
