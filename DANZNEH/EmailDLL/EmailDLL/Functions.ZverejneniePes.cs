/*
 * Exports report data to spreadsheet files and hands dog registrations to COM automation objects.
 * Two mail entry points only show a message. SxxxQLExportDoExcel picks an output base path and a
 * query by G_VERSION. It then either deletes old output and passes the query to SQLExportDoCSV, or
 * checks that the vs2008lib.vsclass object initialises and offers the .xls file.
 * ZverejneniePesTrieda and ZverejneniePesTriedaCifer each build one dog object and add it to a
 * collection the caller passes in. ZverejneniePes and ZverejneniePesCifer pass a caller-supplied
 * object, with a credentials object, to a service method and report the outcome. All entry points
 * take Clipper-style parameter arrays, so missing arguments arrive as NIL.
 */
using System;
using System.Collections.Generic;
using XSharp;
namespace EmailDLL
{
	public static partial class Functions {
		/// <summary>
		/// Builds an output base path without extension, and a query, from pPoplatok and pselect,
		/// branching on G_VERSION. pZobraz defaults to false and chooses between opening the .xls
		/// with the shell and showing a confirmation message. Every path returns NIL.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pPoplatok", "pselect", "pZobraz" })]
		public static unsafe XSharp.__Usual SxxxQLExportDoExcel([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual _pPoplatok = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			XSharp.__Usual _pselect = (num >= 2) ? q[1] : XSharp.__Usual._NIL;
			XSharp.__Usual _pZobraz = (num >= 3) ? q[2] : XSharp.__Usual._NIL;
			// Every native string made by String2Psz for ShellExecute is recorded here and
			// released in finally, so early returns do not skip the release.
			List<nint> pszList = new List<nint>();
			XSharp.OleAutoObject objFunkcia;
			string _pTalmelorSablona;
			string message;
			string serverName;
			string database;
			string userName;
			string password;
			string queriedServerName;
			string _pVrati;
			try
			{
				_pTalmelorSablona = "";
				message = "";
				serverName = "";
				database = "";
				userName = "";
				password = "";
				queriedServerName = "";
				_pVrati = "";
				// A missing pZobraz becomes false, and that false is written back to q[2] in
				// finally.
				if (XSharp.__Usual.__InexactEquals(_pZobraz, XSharp.__Usual._NIL))
				{
					_pZobraz = false;
				}
				// In this branch the template path and the default query both get a "Zostava"
				// suffix. pPoplatok "psy" gives the base path ...\excel\psyZostava and the query
				// "select * from psyzostava". A given pselect is used as the query unchanged.
				if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "ElmeTia"))
				{
					serverName = "dbserver.example";
					database = "districta2011";
					userName = "sa";
					password = "<password>";
					if (XSharp.__Usual.__InexactNotEquals(_pselect, XSharp.__Usual._NIL))
					{
						_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\excel\\" + _pPoplatok + "Zostava");
						_pVrati = (string)_pselect;
					}
					else
					{
						_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\excel\\" + _pPoplatok + "Zostava");
						_pVrati = (string)("select * from " + _pPoplatok + "zostava");
					}
				}
				else
				{
					if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Dralatix"))
					{
						serverName = "10.0.103.41";
						database = "districtb2011";
						userName = "SSPI";
						password = "";
						_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\" + _pPoplatok);
						if (XSharp.__Usual.__InexactNotEquals(_pselect, XSharp.__Usual._NIL))
						{
							_pVrati = (string)_pselect;
						}
						else
						{
							_pVrati = (string)("select * from " + _pPoplatok);
						}
						// StrTran removes every dot from the whole path, directory part included,
						// so pPoplatok "psy.2011" yields the base name psy2011.
						XSharp.__Usual[] array = new XSharp.__Usual[3];
						array[0]=(XSharp.__Usual)_pTalmelorSablona;
						array[1]=(XSharp.__Usual)".";
						array[2]=(XSharp.__Usual)"";
						_pTalmelorSablona = XSharp.RT.Functions.StrTran(array);
					}
					else
					{
						if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "ValbeMex"))
						{
							serverName = "mail";
							database = "townc2011";
							userName = "sa";
							password = "<password>";
							if (XSharp.__Usual.__InexactNotEquals(_pselect, XSharp.__Usual._NIL))
							{
								_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\" + _pPoplatok);
								_pVrati = (string)_pselect;
							}
							else
							{
								// Without pselect this branch ignores pPoplatok and uses a fixed
								// template name and a fixed column list from vernostnakarta2011.
								_pTalmelorSablona = Global.Functions.G_TalmelorVzor + "\\Vernostnakarta2011";
								_pVrati = "select titul_pred,meno,priezvisko,titul_za,ulica,supisc,orientc,datnar,rc";
								_pVrati = _pVrati + ",meno1,priezvisko1,datnar1,meno2,priezvisko2,datnar2,meno3,priezvisko3,datnar3";
								_pVrati = _pVrati + ",meno4,priezvisko4,datnar4 from vernostnakarta2011";
							}
						}
						else
						{
							if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Telderen"))
							{
								serverName = Global.Functions.GServerName;
								database = Global.Functions.SQL_DATABAZA;
								userName = "tzmeny";
								password = "<password>";
								if (XSharp.__Usual.__InexactNotEquals(_pselect, XSharp.__Usual._NIL))
								{
									_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\" + _pPoplatok);
									_pVrati = (string)_pselect;
								}
								else
								{
									_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\" + _pPoplatok);
									_pVrati = (string)("select * from " + _pPoplatok);
								}
							}
						else
						{
							// In the default branch an empty GServerName is replaced by the
							// @@servername result of a query over oSpojenie1.
							serverName = Global.Functions.GServerName;
							if (XSharp.RT.Functions.Empty(serverName))
							{
								VO.SQLSelect serverQuery = new VO.SQLSelect(new XSharp.__Usual[]{"select @@servername as servername", Global.Functions.oSpojenie1});
								serverQuery.Execute(new XSharp.__Usual[0]);
								// If the query reports an error, a message is shown and NIL is
								// returned before any file is touched. The finally block still
								// releases the strings.
								if (!UTILDZN.Functions.ShowSelError_xide(new XSharp.__Usual[]{false, false, serverQuery}))
								{
									UTILDZN.Functions.OZT(new XSharp.__Usual[]{"Chyba pri synchronizácii dokladov", message});
									return XSharp.__Usual._NIL;
								}
								queriedServerName = (string)serverQuery.FIELDGET(new XSharp.__Usual[]{SymbolNames._servername});
								serverQuery.Close(new XSharp.__Usual[0]);
								serverName = queriedServerName;
							}
							database = Global.Functions.SQL_DATABAZA;
							userName = "tl";
							password = "<password>";
							if (XSharp.__Usual.__InexactNotEquals(_pselect, XSharp.__Usual._NIL))
							{
								_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\" + _pPoplatok);
								_pVrati = (string)_pselect;
							}
							else
							{
								_pTalmelorSablona = (string)(Global.Functions.G_TalmelorVzor + "\\" + _pPoplatok);
								_pVrati = (string)("select * from " + _pPoplatok);
							}
						}
						}
					}
				}
				// CSV route: stale .xls and .csv files with the base name are deleted first. A
				// failed delete is only reported, and the export still runs.
				if (Global.Functions.GExcelCezCsv)
				{
					if (XSharp.Core.Functions.File(_pTalmelorSablona + ".xls"))
					{
						if (XSharp.Core.Functions.FErase(_pTalmelorSablona + ".xls") == false)
						{
							UTILDZN.Functions.OZT(new XSharp.__Usual[]{"SQLExportDoExcel", "Chyba FErase " + _pTalmelorSablona + ".xls"});
						}
					}
					if (XSharp.Core.Functions.File(_pTalmelorSablona + ".csv"))
					{
						if (XSharp.Core.Functions.FErase(_pTalmelorSablona + ".csv") == false)
						{
							UTILDZN.Functions.OZT(new XSharp.__Usual[]{"SQLExportDoExcel", "Chyba FErase " + _pTalmelorSablona + ".csv"});
						}
					}
					// SQLExportDoCSV receives the base path without extension and the query chosen
					// above.
					SQLExportDoCSV(new XSharp.__Usual[]{_pTalmelorSablona, _pVrati, false});
					if (_pZobraz)
					{
						VOWin32APILibrary.Functions.ShellExecute(null, new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("open", pszList)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(_pTalmelorSablona + ".xls", pszList)), (nint)0, (nint)0, 1);
					}
					else
					{
						UTILDZN.Functions.OZT(new XSharp.__Usual[]{"Zostava:" + _pTalmelorSablona, "Zostava v tvare XLS bola vytvorená"});
					}
					// This route returns here, so the automation object below is never created
					// when GExcelCezCsv is set.
					return XSharp.__Usual._NIL;
				}
				// In G_THINK mode the server and database chosen above are replaced by the globals
				// and a fixed login.
				if (Global.Functions.G_THINK)
				{
					serverName = Global.Functions.GServerName;
					database = Global.Functions.SQL_DATABAZA;
					userName = "sa";
					password = "<password>";
				}
				objFunkcia = new XSharp.OleAutoObject("vs2008lib.vsclass");
				// If fInit is false, only a registration message is shown and no file is deleted
				// or opened.
				if (objFunkcia.fInit)
				{
					// The && short-circuit makes FErase run only when the file exists. A failed
					// delete is reported without stopping.
					if (XSharp.Core.Functions.File(_pTalmelorSablona + ".xls") && XSharp.Core.Functions.FErase(_pTalmelorSablona + ".xls")==false)
					{
						UTILDZN.Functions.OZT(new XSharp.__Usual[]{"SQLExportDoExcel", "Chyba FErase " + _pTalmelorSablona + ".xls"});
					}
					if (_pZobraz)
					{
						VOWin32APILibrary.Functions.ShellExecute(null, new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("open", pszList)), new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(_pTalmelorSablona + ".xls", pszList)), (nint)0, (nint)0, 1);
					}
					else
					{
						UTILDZN.Functions.OZT(new XSharp.__Usual[]{"Zostava:" + _pTalmelorSablona, "Zostava v tvare EXCEL bola vytvorená"});
					}
				}
				else
				{
					UTILDZN.Functions.OZT(new XSharp.__Usual[]{"SQLExportDoExcel - Chyba", "Pravdepodobne neplatná registrácia vs2008lib.vsclass"});
				}
				return XSharp.__Usual._NIL;
			}
			finally
			{
				// Releases the native strings and writes back only pZobraz. pPoplatok and pselect
				// are never written back.
				XSharp.Internal.CompilerServices.String2PszRelease(pszList);
				if (num >= 3)
				{
					q[2]=_pZobraz;
				}
			}
		}
		/// <summary>
		/// Reads the publishing URL, login and password from paramsam and trims them. They go, in a
		/// credentials object, to the service method ZverejPes together with pOLE. Success or
		/// failure is shown as a message, and NIL is returned either way. In G_THINK mode only a
		/// message is shown.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pOLE" })]
		public static XSharp.__Usual ZverejneniePes([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual pOLE_EVIDENCIA = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			object service;
			bool published;
			object credentials;
			string url = "";
			string login = "";
			string password = "";
			if (Global.Functions.G_THINK)
			{
				UTILDZN.Functions.OZT(new XSharp.__Usual[]{"ZverejneniePes", "Pre XSharp pre THINK - RETURN"});
			}
			else
			{
				url = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(new XSharp.__Usual[]{Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='ZVER_PES_URL'"}));
				login = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(new XSharp.__Usual[]{Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='ZVER_MENO'"}));
				password = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString(new XSharp.__Usual[]{Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='ZVER_HESLO'"}));
				// Crypt is applied only to a non-empty password, so an empty stored value is sent
				// as an empty string.
				if (password.Length > 0)
				{
					password = XSharp.VO.Functions.Crypt(password, "<crypt-key>");
				}
				// Both the credentials object and the service object are created anew on each call
				// through GOLEAutoObjectFenrevia.
				credentials = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", new XSharp.__Usual[]{"vs2012lib.vsclass+Credentials"}));
				XSharp.RT.Functions.IVarPut(credentials, "url", url);
				XSharp.RT.Functions.IVarPut(credentials, "login", login);
				XSharp.RT.Functions.IVarPut(credentials, "password", password);
				service = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", new XSharp.__Usual[]{"vs2012lib.vsclass"}));
				// The Usual returned by ZverejPes is converted to bool on assignment.
				published = XSharp.RT.Functions.__InternalSend(service, "ZverejPes", new XSharp.__Usual[]{new __Usual(credentials), pOLE_EVIDENCIA});
				if (published)
				{
					UTILDZN.Functions.OZT(new XSharp.__Usual[]{"ZverejneniePes", "Zverejnenie úspešne vykonané"});
				}
				else
				{
					UTILDZN.Functions.OZT(new XSharp.__Usual[]{"ZverejneniePes - Chyba", "Zverejnenie neúspešné"});
				}
			}
			return XSharp.__Usual._NIL;
		}
		/// <summary>
		/// Shows a notice on every call, then chooses settings. G_THINK mode uses fixed values.
		/// Otherwise a fixed URL is used, with login and password from G_ZVERPES_MENO and
		/// G_ZVERPES_HESLO, which are not passed through Crypt. Unlike ZverejneniePes, it calls
		/// ZverejPesFenrevia and returns true or false.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pOLE" })]
		public static XSharp.__Usual ZverejneniePesCifer([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual pOLE_EVIDENCIA = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			object service;
			object credentials;
			string url = "";
			string login = "";
			string password = "";
			bool published = false;
			UTILDZN.Functions.OZT(new XSharp.__Usual[]{"ZverejneniePes", "Pre XSharp nie je zverejnenie psa doladené"});
			if (Global.Functions.G_THINK)
			{
				UTILDZN.Functions.OZT(new XSharp.__Usual[]{"THINK", "ZverejneniePes"});
				url = "https://publishing.example/publishingservice.asmx";
				login = "vendoruser";
				password = "<password>";
			}
			else
			{
				url = "https://publishing.example/publishingservice.asmx";
				login = Global.Functions.G_ZVERPES_MENO;
				password = Global.Functions.G_ZVERPES_HESLO;
			}
			credentials = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", new XSharp.__Usual[]{"vs2012lib.vsclass+Credentials"}));
			XSharp.RT.Functions.IVarPut(credentials, "url", url);
			XSharp.RT.Functions.IVarPut(credentials, "login", login);
			XSharp.RT.Functions.IVarPut(credentials, "password", password);
			service = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", new XSharp.__Usual[]{"vs2012lib.vsclass"}));
			published = XSharp.RT.Functions.__InternalSend(service, "ZverejPesFenrevia", new XSharp.__Usual[]{new __Usual(credentials), pOLE_EVIDENCIA});
			XSharp.__Usual result;
			if (published)
			{
				UTILDZN.Functions.OZT(new XSharp.__Usual[]{"ZverejneniePes", "Zverejnenie úspešne vykonané"});
				result = true;
				return result;
			}
			UTILDZN.Functions.OZT(new XSharp.__Usual[]{"ZverejneniePes - Chyba", "Zverejnenie neúspešné"});
			result = false;
			return result;
		}
		/// <summary>
		/// Creates one Pes object from the address and owner arguments, fills its fields and adds
		/// it to the collection passed first. Returns NIL.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pa", "padresa", "porient", "pznamka", "pfarba", "prasa", "ppriezvisko", "pmeno", "ptelefon" })]
		public static XSharp.__Usual ZverejneniePesTrieda([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual pCOLLECTION = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			XSharp.__Usual _padresa = (num >= 2) ? q[1] : XSharp.__Usual._NIL;
			XSharp.__Usual _porient = (num >= 3) ? q[2] : XSharp.__Usual._NIL;
			XSharp.__Usual _pznamka = (num >= 4) ? q[3] : XSharp.__Usual._NIL;
			XSharp.__Usual _pfarba = (num >= 5) ? q[4] : XSharp.__Usual._NIL;
			XSharp.__Usual _prasa = (num >= 6) ? q[5] : XSharp.__Usual._NIL;
			XSharp.__Usual _ppriezvisko = (num >= 7) ? q[6] : XSharp.__Usual._NIL;
			XSharp.__Usual _pmeno = (num >= 8) ? q[7] : XSharp.__Usual._NIL;
			XSharp.__Usual _ptelefon = (num >= 9) ? q[8] : XSharp.__Usual._NIL;
			object dog;
			string streetId = "";
			// An empty address becomes an empty street name, so the lookup below still has a
			// string to quote.
			string street = XSharp.RT.Functions.Empty(_padresa) ? "" : XSharp.RT.Functions.AsString(_padresa);
			dog = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", new XSharp.__Usual[]{"vs2012lib.vsclass+Pes"}));
			// Only the ElmeTia version looks up the street id by name. Quotes are doubled, so
			// "Ul'a" is matched as ulica='Ul''a'. Other versions use "0", and an empty lookup
			// result becomes "-1".
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "ElmeTia"))
			{
				streetId = (string)UTILDZN.Functions.SelectValueString(new XSharp.__Usual[]{"ulice_id", "id", "ulica='" + street.Replace("'", "''") + "'"});
			}
			else
			{
				streetId = "0";
			}
			if (XSharp.RT.Functions.Empty(streetId))
			{
				streetId = "-1";
			}
			// adresa joins street and number with a space, so "Hlavná" and "12" give "Hlavná 12".
			// The number is also stored on its own in orientacnecislo.
			XSharp.RT.Functions.IVarPut(dog, "adresa", _padresa + " " + _porient);
			XSharp.RT.Functions.IVarPut(dog, "idulice", streetId);
			XSharp.RT.Functions.IVarPut(dog, "orientacnecislo", _porient);
			XSharp.RT.Functions.IVarPut(dog, "cisloznamky", _pznamka);
			XSharp.RT.Functions.IVarPut(dog, "farba", _pfarba);
			XSharp.RT.Functions.IVarPut(dog, "rasa", _prasa);
			XSharp.RT.Functions.IVarPut(dog, "priezvisko", _ppriezvisko);
			XSharp.RT.Functions.IVarPut(dog, "meno", _pmeno);
			XSharp.RT.Functions.IVarPut(dog, "telefon", _ptelefon);
			XSharp.RT.Functions.__InternalSend(pCOLLECTION, "Add", new XSharp.__Usual[]{new __Usual(dog)});
			return XSharp.__Usual._NIL;
		}
		/// <summary>
		/// Fills the same fields as ZverejneniePesTrieda, but the street lookup runs for every
		/// version, and the function returns true after adding the object.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pa", "padresa", "porient", "pznamka", "pfarba", "prasa", "ppriezvisko", "pmeno", "ptelefon" })]
		public static XSharp.__Usual ZverejneniePesTriedaCifer([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual pCOLLECTION = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			XSharp.__Usual _padresa = (num >= 2) ? q[1] : XSharp.__Usual._NIL;
			XSharp.__Usual _porient = (num >= 3) ? q[2] : XSharp.__Usual._NIL;
			XSharp.__Usual _pznamka = (num >= 4) ? q[3] : XSharp.__Usual._NIL;
			XSharp.__Usual _pfarba = (num >= 5) ? q[4] : XSharp.__Usual._NIL;
			XSharp.__Usual _prasa = (num >= 6) ? q[5] : XSharp.__Usual._NIL;
			XSharp.__Usual _ppriezvisko = (num >= 7) ? q[6] : XSharp.__Usual._NIL;
			XSharp.__Usual _pmeno = (num >= 8) ? q[7] : XSharp.__Usual._NIL;
			XSharp.__Usual _ptelefon = (num >= 9) ? q[8] : XSharp.__Usual._NIL;
			object dog;
			string streetId = "";
			dog = XSharp.__Usual.ToObject(XSharp.RT.Functions.__InternalSend(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", new XSharp.__Usual[]{"vs2012lib.vsclass+Pes"}));
			// An empty address gives the text "null" as idulice, with no lookup. A non-empty
			// address not found in ulice_id gives "-1".
			if (XSharp.RT.Functions.Empty(_padresa))
			{
				streetId = "null";
			}
			else
			{
				streetId = (string)UTILDZN.Functions.SelectValueString(new XSharp.__Usual[]{"ulice_id", "id", "ulica='" + XSharp.RT.Functions.AsString(_padresa).Replace("'", "''") + "'"});
				if (XSharp.RT.Functions.Empty(streetId))
				{
					streetId = "-1";
				}
			}
			XSharp.RT.Functions.IVarPut(dog, "adresa", _padresa + " " + _porient);
			XSharp.RT.Functions.IVarPut(dog, "idulice", streetId);
			XSharp.RT.Functions.IVarPut(dog, "orientacnecislo", _porient);
			XSharp.RT.Functions.IVarPut(dog, "cisloznamky", _pznamka);
			XSharp.RT.Functions.IVarPut(dog, "farba", _pfarba);
			XSharp.RT.Functions.IVarPut(dog, "rasa", _prasa);
			XSharp.RT.Functions.IVarPut(dog, "priezvisko", _ppriezvisko);
			XSharp.RT.Functions.IVarPut(dog, "meno", _pmeno);
			XSharp.RT.Functions.IVarPut(dog, "telefon", _ptelefon);
			XSharp.RT.Functions.__InternalSend(pCOLLECTION, "Add", new XSharp.__Usual[]{new __Usual(dog)});
			return true;
		}
		/// <summary>
		/// Shows a fixed message and returns false. No mail is sent.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pSubject", "pEmailFrom", "pEmailTo", "pText", "aPrilohy", "pZobraz", "pBlokujOznamOK" })]
		public static XSharp.__Usual MyRozneEmail([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual pSubject = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			XSharp.__Usual pEmailFrom = (num >= 2) ? q[1] : XSharp.__Usual._NIL;
			XSharp.__Usual pEmailTo = (num >= 3) ? q[2] : XSharp.__Usual._NIL;
			XSharp.__Usual pText = (num >= 4) ? q[3] : XSharp.__Usual._NIL;
			XSharp.__Usual aPrilohy = (num >= 5) ? q[4] : XSharp.__Usual._NIL;
			XSharp.__Usual pZobraz = (num >= 6) ? q[5] : XSharp.__Usual._NIL;
			XSharp.__Usual pBlokujOznamOK = (num >= 7) ? q[6] : XSharp.__Usual._NIL;
			UTILDZN.Functions.OZT(new XSharp.__Usual[]
			{
				"EmailDLL - MyRozneEmail",
				"Nepoužívané"
			});
			return false;
		}
		/// <summary>
		/// Shows a fixed message and returns NIL. No mail item is created.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pTO", "pCC", "pSubject", "pBody", "pAttachments" })]
		public static XSharp.__Usual OutlookEmail([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] q) {
			int num = (q != null) ? q.Length : 0;
			XSharp.__Usual _pTO = (num >= 1) ? q[0] : XSharp.__Usual._NIL;
			XSharp.__Usual _pCC = (num >= 2) ? q[1] : XSharp.__Usual._NIL;
			XSharp.__Usual _pSubject = (num >= 3) ? q[2] : XSharp.__Usual._NIL;
			XSharp.__Usual _pBody = (num >= 4) ? q[3] : XSharp.__Usual._NIL;
			XSharp.__Usual _pAttachments = (num >= 5) ? q[4] : XSharp.__Usual._NIL;
			UTILDZN.Functions.OZT(new XSharp.__Usual[]
			{
				"EmailDLL - MyRozneEmail.prg - OutlookEmail",
				"Duplicitná funkcia."
			});
			return XSharp.__Usual._NIL;
		}
	}
}
