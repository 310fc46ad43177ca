using System.Text;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

namespace UTILDZN
{
	/// <summary>The fee windows' opening select, sorting, searching, return and record info.</summary>
	public partial class Functions
	{
		private static string cHladajPole = "", cHladajHodnotu = "";

		/// <summary>SP4_ReOpenPoplatokOkno with its six arguments in one array.</summary>
		public static __Usual SP4_ReOpenPoplatokOkno(params __Usual[] x) => SP4_ReOpenPoplatokOkno(Arg(x, 0), Arg(x, 1), Arg(x, 2), Arg(x, 3), Arg(x, 4), __Usual.ToObject(Arg(x, 5)));

		/// <summary>Okno > Opustiť of the fee edit forms that have none, as W_OdpadyWeldator's and W_Hroby's: after an edit only when the user confirms leaving without saving; a list closes.</summary>
		public static __Usual Opustiť(DataWindow oOkno)
		{
			object oZoznam = oOkno.oAktBrowser ?? __Usual.ToObject(oOkno.uExtra) as Window;
			if (oZoznam == null) return oOkno.EndWindow();	// the list itself (no list behind it) closes
			__Usual nRecno = IVarGet(__Usual.ToObject(IVarGet(oZoznam, "server")), "RECNO");
			if (oOkno.BolaZmena)
			{
				var oBox = new TextBox(oOkno.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
				oBox.Type = VOWin32APILibrary.Functions.MB_YESNO + VOWin32APILibrary.Functions.MB_ICONQUESTION;
				if (oBox.Show() != VOWin32APILibrary.Functions.IDYES) return __Usual._NIL;
				Send(oOkno.Owner, "Rollback");
			}
			oOkno.EndWindow(true);
			return SP4_ReOpenPoplatokOkno(nRecno, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam);
		}

		/// <summary>Finds the first row whose field the user stands on (a list's clicked column, else the focused field) begins with the value typed into it.</summary>
		public static __Usual _Hladaj(__Usual oOkno, __Usual oServer = default)
		{
			cHladajPole = AsString(ZistiMenoPola(oOkno));
			if (cHladajPole.Length == 0) return OZT("Hľadanie", "Najprv sa postav na pole, podľa ktorého sa má hľadať.");
			cHladajHodnotu = AllTrim(AsString(IVarGet(oOkno, cHladajPole)));
			// the value was typed into the current row's field (a menu command takes what is typed): the row keeps its stored value
			(__Usual.ToObject(IVarGet(oOkno, "Server")) as SQLSelect)?.__FieldRevert(new __Symbol(cHladajPole));
			return Najdi(oOkno, false);
		}

		/// <summary>Finds the next row of the last search.</summary>
		public static __Usual _Pokračuj(__Usual oOkno) => Najdi(oOkno, true);

		/// <summary>The Clipper forms (arguments in one array, or sent by name) of the search, return and info above.</summary>
		public static __Usual _Hladaj(params __Usual[] x) => _Hladaj(Arg(x, 0), Arg(x, 1));
		public static __Usual _Pokračuj(params __Usual[] x) => _Pokračuj(Arg(x, 0));
		public static __Usual F_Návrat(params __Usual[] x) => F_Návrat(Arg(x, 0), Arg(x, 1));
		public static __Usual InfoSQL(params __Usual[] x) => InfoSQL(Arg(x, 0), Arg(x, 1), Arg(x, 2), Arg(x, 3));

		private static __Usual Najdi(__Usual oOkno, bool lDalsi)
		{
			object oServer = __Usual.ToObject(IVarGet(oOkno, "Server"));
			if (cHladajPole.Length == 0 || oServer == null) return false;
			int nPovodny = (int)IVarGet(oServer, "RecNo");
			Send(oServer, lDalsi ? "Skip" : "GoTop");	// a search from the top, a continuation from the next row; not found: back to the row the user was on
			while (!(bool)IVarGet(oServer, "EoF"))
			{
				if (AllTrim(AsString(Send(oServer, "FIELDGET", new __Symbol(cHladajPole)))).StartsWith(cHladajHodnotu, System.StringComparison.OrdinalIgnoreCase))
				{
					Send(oOkno, "GoTo", IVarGet(oServer, "RecNo"));
					return true;
				}
				Send(oServer, "Skip");
			}
			Send(oOkno, "GoTo", nPovodny);
			OZT("Hľadanie", "Nenájdené: " + cHladajHodnotu);
			return false;
		}

		/// <summary>Closes the window and shows the browser it was opened from again, moved by nPocet rows.</summary>
		public static __Usual F_Návrat(__Usual nPocet, __Usual oOkno)
		{
			Window oBrowser = ZoznamOkna(__Usual.ToObject(oOkno));
			Send(oOkno, "EndWindow");
			if (oBrowser != null && oBrowser != __Usual.ToObject(oOkno))
			{
				SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oBrowser);
				if (nPocet.IsNumeric && (int)nPocet != 0) Send(oBrowser, "Skip", nPocet);
			}
			return __Usual._NIL;
		}

		/// <summary>Shows the window's table, select and the values of the current row (the column cPole first).</summary>
		public static __Usual InfoSQL(__Usual oOkno, __Usual oShell = default, __Usual x3 = default, __Usual cPole = default)
		{
			object oServer = __Usual.ToObject(IVarGet(oOkno, "Server"));
			var sb = new StringBuilder(G.G_FORMAT[0] + "\r\n" + AsString(IVarGet(oServer, "SQLString")) + "\r\n\r\n");
			if (!Empty(cPole)) sb.Append(AsString(cPole) + " = " + AsString(Send(oServer, "FIELDGET", new __Symbol(AsString(cPole)))) + "\r\n\r\n");
			for (int i = 1; i <= (int)IVarGet(oServer, "FCount"); i++)
			{
				sb.Append(AsString(Send(oServer, "FieldName", i)) + " = " + AllTrim(AsString(Send(oServer, "FieldGet", i))) + "\r\n");
			}
			G.oInfoPanel = new InfoPanel(G.oShellOkno);
			G.oInfoPanel.napln("Info", sb.ToString());
			return G.oInfoPanel.Show();
		}

		/// <summary>ACIS_OBSAD(cRada, cMesiac, cRok): the next document number of the series in the year (Uctovnictvo's newACIS_OBSAD).</summary>
		public static __Usual ACIS_OBSAD(params __Usual[] x) => Uctovnictvo.Functions.newACIS_OBSAD(Arg(x, 0), __Usual._NIL, Arg(x, 2));

		/// <summary>
		/// InsertAdresar(rodcis, lPrav, cMeno, cUlica, cPsc, cMesto, cNazov, cKrstne, cIco, cTitul, x, cFax, ...): adds the payer
		/// to the accounting address book under the next id; that id as text, "" on failure.
		/// </summary>
		public static __Usual InsertAdresar(params __Usual[] x)
		{
			int nId = (int)Val(AsString(Uctovnictvo.Functions.SQLMAX_ID_ADR())) + 1;
			bool lOk = Vykonaj("insert into " + G.SQL_UCTZDROJ + ".dbo.adresar (id_adr, ico, nazfir1, ulica, pscmes, fax, fofirma) values (?, ?, ?, ?, ?, ?, ?)",
				nId, AllTrim(AsString(Arg(x, 8))), AllTrim(AsString(Arg(x, 6))), AllTrim(AsString(Arg(x, 3))), AllTrim(AsString(Arg(x, 4)) + " " + AsString(Arg(x, 5))),
				AllTrim(AsString(Arg(x, 11))), Arg(x, 1).IsLogic && (bool)Arg(x, 1) ? ".T." : ".F.");
			return lOk ? AllTrim(Str(nId)) : "";
		}
	}
}
