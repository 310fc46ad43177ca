/*
 * Three Clipper-convention entry points wrap late-bound automation objects: an identity lookup, a
 * notification sender and an e-form string parser. The first two follow the same sequence: create
 * the object, check its fInit property, call VytvorKlienta with GHttp_IXTATRO, set login
 * credentials read from the paramsam table (kod IRSP_DAP_MENO and IRSP_DAP_HESLO), then call the
 * service method and inspect its error code. Shared settings come from Global.Functions
 * (G_RB_TEAM, G_VERSION, G_RODCIS, GEmail, SQL_UCTZDROJ). Failures are reported through
 * UTILDZN.Functions.OZT or OztWrite rather than thrown.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using System.Runtime.CompilerServices;

namespace EmailDLL
{
	public static partial class Functions
	{
		/// <summary>
		/// Looks up an identity and returns a 2x2 array of name/value rows: [0,1] holds the URI and
		/// [1,1] holds the delivery status, which is "Ano", "Nie", "XXX" or "ERR". Arguments 5, 8
		/// and 9 act as by-reference outputs: the finally block copies corporateBodyID,
		/// pEdesk_NazovFirmy and peDesk_ulica back into args. When G_RB_TEAM is set, the call is
		/// handed off to VratIdentitu_RB_TEAM and the array built here is discarded.
		/// </summary>
		[ClipperCallingConvention(new string[] { "eDeskID", "givenName", "familyName", "personalID", "corporateBodyID", "prodcis", "pOpakTalmelor", "pEdesk_NazovFirmy", "peDesk_ulica" })]
		public static __Usual VratIdentitu(params __Usual[] args)
		{
			// A null args array counts as zero arguments, so every missing parameter reads as NIL
			// instead of throwing.
			int argCount = args == null ? 0 : args.Length;
			__Usual eDeskID = argCount > 0 ? args[0] : __Usual._NIL;
			__Usual givenName = argCount > 1 ? args[1] : __Usual._NIL;
			__Usual familyName = argCount > 2 ? args[2] : __Usual._NIL;
			__Usual personalID = argCount > 3 ? args[3] : __Usual._NIL;
			__Usual corporateBodyID = argCount > 4 ? args[4] : __Usual._NIL;
			__Usual prodcis = argCount > 5 ? args[5] : __Usual._NIL;
			__Usual pOpakTalmelor = argCount > 6 ? args[6] : __Usual._NIL;
			__Usual pEdesk_NazovFirmy = argCount > 7 ? args[7] : __Usual._NIL;
			__Usual peDesk_ulica = argCount > 8 ? args[8] : __Usual._NIL;

			object objIRSP;
			object mpointer = null;
			__Array returnValue;
			string cChyba, cStreetName, cpriezvisko, cmeno;
			int cPocetadries;
			try
			{
				cChyba = "";
				cStreetName = "";
				cpriezvisko = "";
				cmeno = "";
				// Both value cells start as "", so a path that returns before setting them yields
				// an empty URI and an empty status.
				returnValue = ArrayNew(2, 2);
				returnValue[0, 0] = "URI";
				returnValue[0, 1] = "";
				returnValue[1, 0] = "EdeskDeliveryLimited";
				returnValue[1, 1] = "";
				if (Global.Functions.G_RB_TEAM)
				{
					return VratIdentitu_RB_TEAM(eDeskID, givenName, familyName, personalID, corporateBodyID, prodcis, pOpakTalmelor);
				}

				if (Global.Functions.G_RB_TEAM)
				{
					objIRSP = new OleAutoObject("vs2012lib.Fenrevia.TUCS.TUCS");
				}
				else
				{
					objIRSP = new OleAutoObject("vs2012lib.Fenrevia.IRSP.IRSP");
				}

				// With all five identifying inputs empty, nothing is sent to the service; the user
				// is warned and the status becomes "XXX".
				if (Empty(eDeskID) && Empty(givenName)
					&& Empty(familyName) && Empty(personalID)
					&& Empty(corporateBodyID))
				{
					UTILDZN.Functions.OZT("Upozornenie", "Nemalo by nastať - prázdne meno aj IČO - nie je možné zistiť URI pre IČO/RČ");
					returnValue[1, 1] = "XXX";
					return returnValue;
				}
				// If fInit is false, the whole service block is skipped and mpointer stays null,
				// which is handled below.
				if ((bool)IVarGet(objIRSP, "fInit"))
				{
					Send(objIRSP, "VytvorKlienta", Global.Functions.GHttp_IXTATRO);
					Send(objIRSP, "NastavPrihlasovacieudaje", AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'"))
						, AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));

					// volanie WebServices
					object objUri = __Usual.ToObject(Send(objIRSP, "VratIdentitu", eDeskID, givenName, familyName, personalID, corporateBodyID));

					// Any non-zero ErrorCode ends the call here, so the result is only read after
					// a successful response.
					if (IVarGet(objUri, "ErrorCode") != 0)
					{
						// An error code of 300 or above, or a "no endpoint" message, is treated as
						// a system fault and gives "ERR". A communication error gives "XXX"
						// without being logged. Any other error is logged only when pOpakTalmelor is
						// false.
						if (IVarGet(objUri, "ErrorCode") >= 300 || At("no endpoint", Lower((string)IVarGet(objUri, "ErrorMessage"))) != 0)
						{
							returnValue[1, 1] = "ERR";
							UTILDZN.Functions.OZT(AllTrim(Str(IVarGet(objUri, "ErrorCode"))) + " - systémová chyba volania", IVarGet(objUri, "ErrorMessage"));
							return returnValue;
						}
						if (At("chyba pri komunikacii", Lower((string)IVarGet(objUri, "ErrorMessage"))) != 0)
						{
							returnValue[1, 1] = "XXX";
							return returnValue;
						}
						if (!pOpakTalmelor)
						{
							cChyba = (string)IVarGet(objUri, "ErrorMessage");
							if (!Empty(eDeskID))
							{
								// The log text names the subject by the first non-empty key in
								// this order: eDeskID, then corporateBodyID, then name plus
								// personalID; it is always prefixed by prodcis.
								UTILDZN.Functions.OztWrite(3, "OZT_GETIDENTITY", pOpakTalmelor, "VS:" + AllTrim(Str(prodcis)) + " eDesk:" + eDeskID, cChyba);
							}
							else if (!Empty(corporateBodyID))
							{
								UTILDZN.Functions.OztWrite(3, "OZT_GETIDENTITY", pOpakTalmelor, AllTrim(Str(prodcis)) + " IČO:" + corporateBodyID, cChyba);
							}
							else
							{
								UTILDZN.Functions.OztWrite(3, "OZT_GETIDENTITY", pOpakTalmelor, AllTrim(Str(prodcis)) + " RČ:" + familyName + "_" + givenName + "/" + personalID, cChyba);
							}
						}
						returnValue[1, 1] = "XXX";
						return returnValue;
					}

					// The raw result is converted by preloz_identitydata before its GeneralData,
					// UPVSAttributes, CorporateBody and PhysicalPerson members are read.
					mpointer = __Usual.ToObject(IVarGet(objUri, "result"));
					mpointer = __Usual.ToObject(Send(objIRSP, "preloz_identitydata", new __Usual(mpointer)));

					// eDesk status Databox has not been activated=3
					if (Global.Functions.G_RB_TEAM)
					{
						returnValue[0, 1] = IVarGet(__Usual.ToObject(IVarGet(mpointer, "GeneralDataField")), "URIFIELD");
						returnValue[1, 1] = IVarGet(__Usual.ToObject(IVarGet(mpointer, "UPVSAttributesField")), "EdeskStatusField") == 3 ? "Ano" : "Nie";
					}
					else
					{
						returnValue[0, 1] = IVarGet(__Usual.ToObject(IVarGet(mpointer, "GeneralData")), "URI");
						// The status is a plain equality test: EdeskStatus 3 gives "Ano", and any
						// other value, for example 1, gives "Nie".
						returnValue[1, 1] = IVarGet(__Usual.ToObject(IVarGet(mpointer, "UPVSAttributes")), "EdeskStatus") == 3 ? "Ano" : "Nie";
					}
					// A NIL URI overrides whatever status was set above with "XXX" and resets the
					// URI to "".
					if (IsNil(returnValue[0, 1]))
					{
						returnValue[0, 1] = "";
						returnValue[1, 1] = "XXX";
					}
					if (IsNil(returnValue[1, 1]))
					{
						returnValue[1, 1] = "XXX";
					}
				}
				// When fInit was false, mpointer is still null, the lookups below are skipped and
				// the status is "XXX". An eDeskID containing "ico:" is read as a corporate body;
				// any other value is read as a physical person.
				if (mpointer == null)
				{
					returnValue[1, 1] = "XXX";
					return returnValue;
				}
				if (At("ico:", (string)eDeskID) != 0)
				{
					corporateBodyID = IVarGet(__Usual.ToObject(IVarGet(mpointer, "CorporateBody")), "CorporateBodyFullName");
					pEdesk_NazovFirmy = AllTrim((string)corporateBodyID);
				}
				else
				{
					// The first family name and the first given name are joined with no separator,
					// so "Smith" and "John" give "SmithJohn".
					cpriezvisko = AllTrim((string)Send(IVarGet(__Usual.ToObject(IVarGet(mpointer, "PhysicalPerson")), "PersonName"), "FamilyNames", 0));
					cmeno = AllTrim((string)Send(IVarGet(__Usual.ToObject(IVarGet(mpointer, "PhysicalPerson")), "PersonName"), "GivenNames", 0));
					pEdesk_NazovFirmy = cpriezvisko + cmeno;
				}
				// Only the first physical address is used: StreetName, a space and BuildingNumber,
				// for example "Main 12". When the count is zero, peDesk_ulica keeps its input
				// value.
				cPocetadries = (int)Send(mpointer, "PhysicalAddresses_count");
				if (cPocetadries > 0)
				{
					cStreetName = AllTrim((string)IVarGet(__Usual.ToObject(Send(mpointer, "PhysicalAddresses", 0)), "StreetName")) + " " + AllTrim((string)IVarGet(__Usual.ToObject(Send(mpointer, "PhysicalAddresses", 0)), "BuildingNumber"));
					peDesk_ulica = cStreetName;
				}

				return returnValue;
			}
			finally
			{
				// This runs on every exit, early returns included. Each length check keeps a short
				// args array from being indexed past its end, so a caller passing four arguments
				// gets nothing written back.
				if (argCount >= 5)
				{
					args[4] = corporateBodyID;
				}
				if (argCount >= 8)
				{
					args[7] = pEdesk_NazovFirmy;
				}
				if (argCount >= 9)
				{
					args[8] = peDesk_ulica;
				}
			}
		}

		/// <summary>
		/// Sends a notification and returns true on success and false on failure. pEdesk is
		/// inverted: a truthy value sends to GEmail, and a falsy value sends to a reference looked
		/// up for G_RODCIS.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pId", "pSubject", "pText", "pEdesk" })]
		public static __Usual WS_Notifikacia(params __Usual[] args)
		{
			int argCount = args == null ? 0 : args.Length;
			__Usual pId = argCount > 0 ? args[0] : __Usual._NIL;
			__Usual pSubject = argCount > 1 ? args[1] : __Usual._NIL;
			__Usual pText = argCount > 2 ? args[2] : __Usual._NIL;
			__Usual pEdesk = argCount > 3 ? args[3] : __Usual._NIL;

			object w, x;
			string pODKAZ = "";
			bool plgEdesk;
			// A pId of length 3 only logs a test message and reports success without contacting
			// the service.
			if (Len(pId) == 3)          // testovanie
			{
				UTILDZN.Functions.OZT("WS_Notifikacia-TEST", "OdosliNotifikaciu-TEST");
				return true;
			}
			if (pEdesk)
			{
				plgEdesk = false;
			}
			else
			{
				plgEdesk = true;
			}
			if (plgEdesk) // posielanie na eDesk ID
			{
				// For these two G_VERSION values the reference comes from the datum_podania
				// column; all others use idgovis. Both are read from evidpopl for the current
				// G_RODCIS.
				if (__StringEquals(Global.Functions.G_VERSION, "Obsanor") || __StringEquals(Global.Functions.G_VERSION, "Staré Mesto"))
				{
					pODKAZ = AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "datum_podania", "rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS))));
				}
				else
				{
					pODKAZ = AllTrim((string)UTILDZN.Functions.SelectValueString("evidpopl", "idgovis", "rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS))));
				}
			}
			else
			{
				// With no email address set, the function asks the user and returns their answer
				// as the result, without sending anything.
				if (Empty(Global.Functions.GEmail))
				{
					if (!UTILDZN.Functions.OznamOtazka("Upozornenie", "Emailová adresa nie je zadaná, zaslanie notifikácie na email nie je možné"))
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}

			w = new OleAutoObject("vs2012lib.fenrevia.irsp.irsp");
			if ((bool)IVarGet(w, "fInit"))
			{
				Send(w, "VytvorKlienta", Global.Functions.GHttp_IXTATRO);
				Send(w, "NastavPrihlasovacieUdaje", AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'"))
					, AllTrim((string)UTILDZN.Functions.SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));

				// volanie WebServices
				if (plgEdesk)
				{
					x = __Usual.ToObject(Send(w, "OdosliNotifikaciu", pODKAZ, pSubject, pText));
				}
				else        // posielam len na email, eDesk nie je
				{
					x = __Usual.ToObject(Send(w, "OdosliNotifikaciu", Global.Functions.GEmail, pSubject, pText));
				}
				// A non-zero errorCode is logged with its message and turns into false.
				if (IVarGet(x, "errorCode") != 0)
				{
					UTILDZN.Functions.OZT("WS_Notifikacia errorMessage", IVarGet(x, "errorMessage"));
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				// A false fInit is reported as a probable registration problem and returns false
				// without calling the service.
				UTILDZN.Functions.OZT("WS_Notifikacia - Chyba", "Pravdepodobne neplatná registrácia vs2012lib.vsclass");
				return false;
			}
		}

		/// <summary>
		/// Returns whatever Parse_Eform_String yields for pxmlString, unchanged, and does no error
		/// checking of its own.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pxmlString" })]
		public static __Usual WS_Pars(params __Usual[] args)
		{
			int argCount = args == null ? 0 : args.Length;
			__Usual pxmlString = argCount > 0 ? args[0] : __Usual._NIL;

			object objUpvs;
			// The parser object is created through the shared GOLEAutoObjectFenrevia automation
			// object rather than with new OleAutoObject.
			objUpvs = __Usual.ToObject(Send(Global.Functions.GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.Fenrevia.Registratura.UPVS"));
			return Send(objUpvs, "Parse_Eform_String", pxmlString);
		}
	}
}
