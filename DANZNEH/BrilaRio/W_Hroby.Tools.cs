public partial class W_Hroby : VO.DataWindow
{
	/// <summary>
	/// Passes this window to UTILDZN.Functions._Pokračuj and returns the window itself; any
	/// arguments are ignored.
	/// </summary>
	public virtual XSharp.__Usual _Pokračuj( params XSharp.__Usual[] args)  { 
		UTILDZN.Functions._Pokračuj(new XSharp.__Usual((object)this));
		return new XSharp.__Usual((object)this);
	}  //METHOD _Pokračuj



	public virtual XSharp.__Usual _Tlač( params XSharp.__Usual[] args)  { 
		// Clears G_TLACOPRAVA before OpenTalmelorSQL runs with the window Caption, while
		// oHodinyOkno shows "Tlač"; that info window is hidden only after the call returns.
		Global.Functions.G_TLACOPRAVA = false;
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oHodinyOkno), "Info", "Tlač", "");
		TALMELOR.Functions.OpenTalmelorSQL(Caption, new XSharp.__Usual((object)this));
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oHodinyOkno), "Hide");
		return new XSharp.__Usual((object)this);
	}  //METHOD _Tlač



	public virtual XSharp.__Usual _Návrat( params XSharp.__Usual[] args)  { 
		// Takes the first argument, or NIL when none is passed, and forwards it unchanged to
		// F_Návrat together with this window.
		XSharp.__Usual pPocet = args?.Length>0?(args[0]):XSharp.__Usual._NIL;
		UTILDZN.Functions.F_Návrat(pPocet, new XSharp.__Usual((object)this));
		return new XSharp.__Usual((object)this);
	}  //METHOD _Návrat


	public override XSharp.__Usual EditFocusChange( params XSharp.__Usual[] args)  { 
			XSharp.__Usual oEditFocusChangeEvent = args?.Length>0?(args[0]):XSharp.__Usual._NIL;
			bool lGetFocus  ;
			// The base handler runs first, and then GotFocus is read from the event object.
			base.EditFocusChange(oEditFocusChangeEvent);
			lGetFocus= (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus");
			// TRUE if we are getting the focus, FALSE if losing
			if (lGetFocus)
			{
				// Only a control gaining focus stores its Name in the global pFokusMenoDBFPrem, so
				// losing focus leaves the last focused name in place.
				Global.Functions.pFokusMenoDBFPrem=(string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Name");
			}
			return XSharp.__Usual._NIL;
		}  //METHOD EditFocusChange



	public virtual XSharp.__Usual HelpPreOkno( params XSharp.__Usual[] args)  { 
		string retstring = "";
		retstring=(string)(Global.Functions.G_FORMAT[0]+"\r\n"+"\r\n");
		// Each call builds a new InfoPanel owned by oShellOkno and replaces the global oInfoPanel;
		// its text is the first G_FORMAT entry followed by two line breaks.
		Global.Functions.oInfoPanel=new InfoPanel(new XSharp.__Usual((object)Global.Functions.oShellOkno));
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oInfoPanel), "napln", "Help", retstring);
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oInfoPanel), "show");
		return new XSharp.__Usual((object)this);
	}  //METHOD HelpPreOkno



	/// <summary>
	/// Copies the current record back into the table G_FORMAT[0] as a new row with the same
	/// abs(rodcis). The row is staged in a table named G_FORMAT[0] plus "_KOPIA", rekeyed there,
	/// inserted back and the staging table dropped; the window is then reopened on the new
	/// timestamp. Each failed StmtExec rolls back and returns NIL.
	/// </summary>
	public virtual XSharp.__Usual KopiaZaznamu( params XSharp.__Usual[] args)  { 
			int nRodCis = 0 ;
			int nRodCis1 = 0 ;
			int nMaxRodCis1 = 0 ;
			string cSql = "" ;
			string obdobie = "" ;
			string tmst = "" ;
			string priezvisko = "" ;
			string cKodPrev = "" ;
			string rok1 = "" ;
			string poslrok = "" ;
			poslrok= Global.Functions.G_ROK_PREDCH;
			rok1= Global.Functions.G_ROK_LAST;
			// When the current G_ROK equals G_ROK_PREDCH, both years move back one: rok1 takes
			// that year and poslrok becomes its numeric value minus one, trimmed by AllTrim.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, poslrok))
			{
				rok1=poslrok;
				poslrok=XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.Val(poslrok)-1));
			}
			// Abs makes a negative RODCIS match the same taxpayer, just as every query here
			// compares abs(rodcis).
			nRodCis=(int)XSharp.RT.Functions.Abs(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "RODCIS"));
			nRodCis1=(int)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "rodcis1");
			tmst=(string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "tmst"); //TIMESTAMP
			priezvisko=XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(Server), "priezvisko"));
			// This is the label shown in the confirmation; for priezvisko X, RODCIS -15 and
			// rodcis1 2 it reads "X,VS=15,VS1=2".
			cKodPrev=priezvisko+",VS="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis))+",VS1="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis1));

			bool Emp;
			// Only for Ixtevik with a VEREJDK register the record is copied from the table of the
			// earlier year, VEREJDK plus poslrok; all other cases copy within the current table.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK")) 
			{
				tmst=(string)UTILDZN.Functions.SelectValueString("VEREJDK"+poslrok,"tmst","abs(rodcis)="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis)));
				// An empty tmst means the earlier-year table has no row for this taxpayer, so a
				// warning is shown and nothing is changed.
				if (XSharp.RT.Functions.Empty(tmst))
				{
					UTILDZN.Functions.OZT("Upozornenie", "Daňovník "+ XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis))+" nemá záznam v roku "+poslrok);
					return new XSharp.__Usual((object)this);
				}
				priezvisko=(string)UTILDZN.Functions.SelectValueString("VEREJDK"+poslrok,"priezvisko","abs(rodcis)="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis)));
				// The label drops VS1 because the earlier-year row is found by abs(rodcis) alone.
				cKodPrev=priezvisko+",VS="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis));
				if (!((bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku "+poslrok+" - "+cKodPrev)))
				{
					return XSharp.__Usual._NIL;
				}
				// Before copying, rows of this taxpayer in the current table whose rodcis1, p_dan,
				// spolu and vymera are all zero are deleted, and that deletion is committed on its
				// own.
				cSql=(string)("delete from "+Global.Functions.G_FORMAT[0]+" where abs(rodcis)="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis))+
						" and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");
				// StmtExec returning false marks failure; Emp is used both to roll back and to
				// leave the method.
				if ((Emp=!((bool)XSharp.RT.Functions.__InternalSend(Owner, "StmtExec",cSql)))==true)
				{
					XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
				}
				if (Emp)
				{
					return XSharp.__Usual._NIL;
				}
				XSharp.RT.Functions.__InternalSend(Owner, "commit");
			}
			else 
			{
				if (!((bool)UTILDZN.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu "+cKodPrev)))
				{
					return XSharp.__Usual._NIL;
				}
			}
			// obdobie becomes the tmst of the copy and is later passed on so that the reopened
			// window can locate it.
			obdobie=(string)UTILDZN.Functions.ZistiTimeStamp();
			// The highest rodcis1 is read before the copy is inserted, and after the deletion in
			// the VEREJDK case.
			nMaxRodCis1=(int)UTILDZN.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0],"max(rodcis1) as rodcis1","abs(rodcis)="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis)));
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK")) 
			{
				// SELECT INTO creates the staging table, so it fails while that table still
				// exists; the drop further down is what lets the next copy run.
				cSql=(string)("select * into dbo."+Global.Functions.G_FORMAT[0]+"_KOPIA from "+"VEREJDK"+poslrok+" where tmst='"+(tmst ?? "").Replace("'", "''")+"'");
				if ((Emp=!((bool)XSharp.RT.Functions.__InternalSend(Owner, "StmtExec",cSql)))==true)
				{
					XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
				}
				if (Emp)
				{
					return XSharp.__Usual._NIL;
				}
			}
			else 
			{
				cSql=(string)("select * into dbo."+Global.Functions.G_FORMAT[0]+"_KOPIA from "+Global.Functions.G_FORMAT[0]+" where tmst='"+(tmst ?? "").Replace("'", "''")+"'");
				if ((Emp=!((bool)XSharp.RT.Functions.__InternalSend(Owner, "StmtExec",cSql)))==true)
				{
					XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
				}
				if (Emp)
				{
					return XSharp.__Usual._NIL;
				}
			}
			// Every staging row gets the new timestamp and a positive rodcis.
			cSql=(string)("update dbo."+Global.Functions.G_FORMAT[0]+"_KOPIA set tmst='"+obdobie+"'");
			cSql=cSql+", rodcis=abs(rodcis)";
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
			{
				// In the VEREJDK case the copy gets rodcis1 = 0 when the current table holds no
				// row for this taxpayer; otherwise it gets the maximum plus one, so a maximum of 3
				// gives 4.
				if ((int)UTILDZN.Functions.SelectPocet(Global.Functions.G_FORMAT[0],"abs(rodcis)="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis))) == 0) 
				{
					cSql=cSql+", rodcis1=0";
				}
				else 
				{
					cSql=cSql+", rodcis1="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(checked(nMaxRodCis1+1)));
				}
			}
			else 
			{
				// The addition is checked, so an int overflow throws instead of wrapping.
				cSql=cSql+", rodcis1="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(checked(nMaxRodCis1+1)));
			}
			// FIELDInfo is used to probe optional columns, which are only set when Server reports
			// them; rodcis_dodv receives the rodcis1 of the record open in the window.
			if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server,"FIELDInfo",1,"RODCIS_DODV"), XSharp.__Usual._NIL)) 
			{
				cSql=cSql+", rodcis_dodv="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis1));
			}
			if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server,"FIELDInfo",1,"POZN"), XSharp.__Usual._NIL)) 
			{
				// The existing note is trimmed and suffixed with the source VS1.
				cSql=cSql+", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis1))+"'";
			}
			if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server,"FIELDInfo",1,"POZNAMKA"), XSharp.__Usual._NIL)) 
			{
				cSql=cSql+", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1="+XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRodCis1))+"'";
			}
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Ixtevik") && XSharp.__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
			{
				// The validity range is set to the whole of year rok1 in dd.mm.yyyy form.
				cSql=cSql+",datumod='01.01."+rok1+"',datumdo='31.12."+rok1+"'";
			}
			if ((Emp=!((bool)XSharp.RT.Functions.__InternalSend(Owner, "StmtExec",cSql)))==true)
			{
				XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
			}
			if (Emp)
			{
				return XSharp.__Usual._NIL;
			}
			// The insert relies on the staging table having the same columns in the same order,
			// since it was created by select *.
			cSql=(string)("insert into "+Global.Functions.G_FORMAT[0]+" select * from dbo."+Global.Functions.G_FORMAT[0]+"_KOPIA");
			if ((Emp=!((bool)XSharp.RT.Functions.__InternalSend(Owner, "StmtExec",cSql)))==true)
			{
				XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
			}
			if (Emp)
			{
				return XSharp.__Usual._NIL;
			}
			cSql=(string)("drop table dbo."+Global.Functions.G_FORMAT[0]+"_KOPIA");
			if ((Emp=!((bool)XSharp.RT.Functions.__InternalSend(Owner, "StmtExec",cSql)))==true)
			{
				XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
			}
			if (Emp)
			{
				return XSharp.__Usual._NIL;
			}
			// The commit comes only after the update, insert and drop have all succeeded.
			XSharp.RT.Functions.__InternalSend(Owner, "commit");
			// The window is reopened with obdobie so that it shows the new row.
			UTILDZN.Functions.SP4_ReOpenPoplatokOkno(XSharp.__Usual._NIL,obdobie,XSharp.__Usual._NIL,XSharp.__Usual._NIL,XSharp.__Usual._NIL,new XSharp.__Usual((object)this));
			return new XSharp.__Usual((object)this);
		}  //METHOD KopiaZaznamu

} //CLASS W_Hroby
