/*
 * Sends documents to the registry's postal import. A DialogPosta is shown again and again until it
 * returns a file number that exists for the current year and a consignment type that exists, or
 * until it returns "Návrat". In whole-view mode, every unposted document matching the window's
 * filter and order is read and passed one by one to InsertDoR_Import, with a commit after each.
 * Otherwise only the server's current record is sent. The dialog values, the R_ADRESY fields and
 * each record's fields all end up in the same insert call.
 */
using System;
using VO;
using XSharp;
using XSharp.VO;
using static XSharp.VO.Functions;
using static XSharp.VO.Defines;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static POMOCNE.Functions;
using System.Linq;
using Vo = XSharp.VO;
using Xs = XSharp;
using System.Runtime.CompilerServices;


public partial class  DokladOkno : DataWindow 
{
		/// <summary>
		/// Every path returns NIL, so callers learn the outcome only from the messages shown and
		/// the rows written.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[]
		{
		}
		)]
		public virtual __Usual Užívateľ__2_R_IMPORT(params __Usual[] x)
		{SQLSelect SQLdd1=null; SQLSelect SQLdd2=null; string m_trim_par=null; string jetoNE_trim_par=null;
			int dialogpocetpovs;
			object dialogPosta;
			__Usual SQLString;
			__Usual nextbyorder;
			__Array lookuparray;
			SQLSelect drusql=null;

			string druh_posty=null, m_datum=null, m_ident_kli=null, poradie_zasielky=null, m_kod_posta=null, m_platidane="";
			string m_Origin_Zas=null, m_druh_zas=null, m_sposob_vypl=null, m_cislo_dok=null, m_matrika=null;
			int pocitadlo=0, m_lr=0, gandy=0, m_pocetpovs=0;
			uint m_rok=0u;
			__Float m_Cena=0.0;

			// Both values come from the server's SQL string, so the batch query below uses the
			// window's own filter and sort.
			SQLString = Send(Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
			nextbyorder = Send(Owner, "ZistiOrder", IVarGet(__Usual.ToObject(Server), "SQLString"));

			// Outside whole view, a record with a non-empty datposta is refused, so one document
			// cannot be posted twice.
			if (!(bool)POMOCNE.Functions.CelkovyPohlad())
			{
				if (!(Empty(IVarGet(__Usual.ToObject(Server), "datposta"))))
				{
					OZT("Oznam", "Doklad už bol zaslaný do pošty");
					return __Usual._NIL;
				}
			}
			m_Origin_Zas=G_DANZNEHN ? "Daň z nehnuteľností" : (string)G_FORMAT[0];
			m_cislo_dok="";
			m_sposob_vypl="";
			// druh_posty holds the ZistiServerDatum result and is passed as the first argument of
			// every InsertDoR_Import call, while m_rok uses the local date only for the file
			// lookup.
			druh_posty=(string)ZistiServerDatum();
			m_rok=(uint)Year(Today());
			m_kod_posta=G_KOD_POSTA;
			if (Empty(m_kod_posta))
			{
				OZT(SQL_KOD, "V tabuľke KODY nie je zadaný kód pre prácu s modulom Správa registratúry");
				return __Usual._NIL;
			}

			// Single quotes are doubled so the code stays one SQL literal. If no row is found, the
			// method stops and shows the query it ran.
			SQLdd1=new SQLSelect("select * from "+G_POSTA_DATABAZA+".dbo.r_adresy where id_zam='"+m_kod_posta.Replace("'", "''")+"'", oSpojenie1); SQLdd1.Execute(); if (!(bool)ShowSelError_xide(false, false, SQLdd1)) return __Usual._NIL;
			if ((bool)SQLdd1.EoF && (bool)SQLdd1.BoF)
			{
				SQLdd1.Close();
					OZT("Kód pošty sa nenašiel v R_ADRESY", "select * from "+G_POSTA_DATABAZA+".dbo.r_adresy where id_zam='"+m_kod_posta.Replace("'", "''")+"'");
					return __Usual._NIL;
			}
			// The two org strings are read once here and reused unchanged for every record
			// inserted.
			m_trim_par=(string)SQLdd1.FIELDGET(FormFieldSymbols._orgstr1);
			jetoNE_trim_par=(string)SQLdd1.FIELDGET(FormFieldSymbols._orgstr2);
			SQLdd1.Close();
			pocitadlo=0;
			dialogpocetpovs= 0;
			// An unknown file number or type only shows a message and loops back to a fresh
			// dialog. The loop ends only through the break below or through "Návrat".
			while (true)
			{
				dialogPosta= new DialogPosta(this);
				IVarPut(dialogPosta, "Origin", new Point(70,65));

				Send(dialogPosta, "show");

				if (__Usual.__InexactEquals(IVarGet(dialogPosta, "E_TypZasielky"), "Návrat"))
				{
					return __Usual._NIL;
				}

				 m_druh_zas=(string)IVarGet(dialogPosta, "E_TypZasielky");
				 m_ident_kli=AllTrim(Str(IVarGet(dialogPosta, "E_spis_cispristup")));
				 m_Cena=(__Float)IVarGet(dialogPosta, "E_Postovne");
				 pocitadlo=(int)IVarGet(dialogPosta, "E_Pocet");
				 dialogpocetpovs=(int)IVarGet(dialogPosta, "E_PocetPoVS");
				 SQLdd1=new SQLSelect("SELECT ID_SPIS FROM "+G_POSTA_DATABAZA+".DBO.R_SPIS WHERE ROK_DENNIK="+AllTrim(Str(m_rok))+" and EVC_ROK = "+m_ident_kli, oSpojenie1); SQLdd1.Execute(); if (!(bool)ShowSelError_xide(false, false, SQLdd1)) return __Usual._NIL;
				 if ((bool)SQLdd1.BoF && (bool)SQLdd1.EoF)
					 {
					 SQLdd1.Close();
					 OZT(m_ident_kli, "Zadané číslo spisu neexistuje");
				}
				else {
					 SQLdd1.Close();

				SQLdd2=new SQLSelect("SELECT * FROM "+G_POSTA_DATABAZA+".DBO.TypZasielky WHERE VALUE = '"+(m_druh_zas ?? "").Replace("'", "''")+"'", oSpojenie1); SQLdd2.Execute(); if (!(bool)ShowSelError_xide(false, false, SQLdd2)) return __Usual._NIL;
				 if ((bool)SQLdd2.BoF && (bool)SQLdd2.EoF)
				{
					 SQLdd2.Close();
					 OZT(m_druh_zas, "Zadaný typ zásielky neexistuje");
					}
				 else {
					 SQLdd2.Close();
					 break;
						}
					}
			}
			if ((bool)POMOCNE.Functions.CelkovyPohlad())
			{
				drusql=new SQLSelect((string)((__Usual)("select priezvisko,prav,rodcis,tmst,cisposta,cpodania,datposta,druhdokl,datum,popis from doklady where "+G_RokPodmienka+" and ")+SQLString+"and (len(datposta)=0 or datposta IS NULL)" + " order by " + nextbyorder), oSpojenie1); drusql.Execute(); if (!(bool)ShowSelError_xide(false, false, drusql)) return __Usual._NIL;
				if ((bool)drusql.BoF && (bool)drusql.EoF)
				{
					OZT("Oznam", "Žiadny doklad pre poštu");
				}
				else {

				m_platidane="Počet záznamov pre poštu:"+AllTrim(Str(drusql.RecCount));
				if (pocitadlo>0)
				{
					m_platidane=m_platidane+"\nZadaný počet záznamov pre poštu:"+AllTrim(Str(pocitadlo));
				}
				gandy=0;
				m_pocetpovs=(int)drusql.RecCount;
				// This table of rodcis/tmst pairs is used only to check that the VS given in the
				// dialog exists, before anything is written.
				lookuparray=(__Array)drusql.GetLookupTable(m_pocetpovs, FormFieldSymbols._rodcis, FormFieldSymbols._tmst);

				drusql.GoTop();
				// A positive VS means "stop before this VS". For rodcis 101, 102, 103 and VS 103,
				// only 101 and 102 are sent.
				if (dialogpocetpovs>0)
				{
					bool najdenyVS=false;
					foreach (__Usual riadok in lookuparray)
					{
						if (__Usual.__InexactEquals(((__Array)riadok)[0], dialogpocetpovs))
						{
							najdenyVS=true;
							break;
						}
					}
					if (!najdenyVS)
					{
						drusql.Close();
						OZT("Chyba", "Zadaný VS "+AllTrim(Str(dialogpocetpovs))+" neexistuje - opakuj zaslanie so správnym VS");
						return __Usual._NIL;
					}
				}

				if (!(bool)OznamOtazka("Zaslanie záznamov do pošty    ", m_platidane+"\nChceš pokračovať ?"))
				{
					drusql.Close();
					return __Usual._NIL;
				}
				oInfoOkno.info("Zápis do pošty", Str(drusql.RecCount, 5));

				// gandy counts the records processed. With a count of 5 and 12 records, records
				// 1–5 are inserted and the sixth pass breaks. With a count of 20, the very first
				// pass reports the error and nothing is written.
				while (!(bool)drusql.EoF)
				{
					gandy=gandy+1;
					if (pocitadlo>m_pocetpovs)
					{
						OZT(pocitadlo, "Zadaný počet je väčší ako počet záznamov");
						break;
					}
					if (pocitadlo>0 && gandy>pocitadlo)
					{
						break;
					}
					G_RODCIS=(int)drusql.FIELDGET(FormFieldSymbols._rodcis);
					if (dialogpocetpovs>0 && dialogpocetpovs==G_RODCIS)
					{
						break;
					}
					// Progress is refreshed only on every 20th record, which keeps the info window
					// light.
					if (gandy%20==0)
					{
						oInfoOkno.info("Zápis do pošty", Str(gandy, 5)+"/"+Str(m_pocetpovs, 5));
					}

					G_PRIEZV=SubStr(AllTrim((string)drusql.FIELDGET(FormFieldSymbols._priezvisko)), 1, 30);
					poradie_zasielky=AllTrim((string)drusql.FIELDGET(FormFieldSymbols._druhdokl));
					m_matrika=AllTrim((string)drusql.FIELDGET(FormFieldSymbols._popis));
					cpodania=AllTrim((string)drusql.FIELDGET(FormFieldSymbols._cpodania));
					m_datum=AllTrim((string)drusql.FIELDGET(FormFieldSymbols._tmst));
					m_lr=(int)drusql.FIELDGET(FormFieldSymbols._rodcis);
					// t_info is reset and GetRodcis is run against the current drusql row, so that
					// state is set for this record before the insert.
					t_info=false;
					Send(dbevidpopl, "VykonajPro", false, "GetRodcis", "F_IDENT", "", "", drusql);
					// On failure the owner rolls back and the method returns. Records committed
					// earlier in the loop remain posted.
					if (!(bool)InsertDoR_Import(druh_posty, poradie_zasielky, m_kod_posta, m_trim_par, jetoNE_trim_par, m_ident_kli, m_druh_zas, m_Origin_Zas, m_matrika, m_sposob_vypl, m_cislo_dok, m_datum, m_lr, m_Cena))
					{
						oInfoOkno.Hide();
						drusql.Close();
						Send(Owner, "Rollback");
						return __Usual._NIL;
					}
					Send(Owner, "Commit");
					drusql.Skip();
				}
				drusql.Close();
				oInfoOkno.Hide();

					// The helper SQL is reopened once, after the whole batch.
					SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

				return __Usual._NIL;
				}
				} else {
			// Single-record path: the fields come from the window's server instead of a query, and
			// the reopen below passes the server's RECNO.
			G_RODCIS=(int)Send(Server, "FIELDGET", FormFieldSymbols._rodcis);
			G_PRAV=(string)Send(Server, "FIELDGET", FormFieldSymbols.ClientRight);
			poradie_zasielky=AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._druhdokl));
			m_matrika=AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._popis));
			cpodania=AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._cpodania));
			m_datum=(string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
			m_lr=(int)Send(Server, "FIELDGET", FormFieldSymbols._rodcis);
			t_info=false;
			Send(dbevidpopl, "VykonajPro", false, "GetRodcis", "F_IDENT", "", "");
			if (!(bool)InsertDoR_Import(druh_posty, poradie_zasielky, m_kod_posta, m_trim_par, jetoNE_trim_par, m_ident_kli, m_druh_zas, m_Origin_Zas, m_matrika, m_sposob_vypl, m_cislo_dok, m_datum, m_lr, m_Cena))
			{
				Send(Owner, "Rollback");
				return __Usual._NIL;
			}
			Send(Owner, "Commit");
			SP4_ReOpenPomSQL(IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		}
		return __Usual._NIL;
}
}
