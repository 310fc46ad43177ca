using VO;
using XSharp.VO;
using System.Runtime.CompilerServices;
using XSharp;


using ListBox = VO.ListBox;
using ComboBox = VO.ComboBox;

public partial class W_Hroby : DataWindow
{

protected DataColumn oDBRODCIS;
protected DataColumn oDBPRIEZVISKO;
protected DataColumn oDBjedcena;
protected DataColumn oDBDATVYST;
protected DataColumn oDBP_DAN;
protected DataColumn oDBuhrp_dan;
protected DataColumn oDBspolu;
protected DataColumn oDBPOZN;

protected FixedText oDCSC_SADZBA; 
protected FixedText oDCSC_OD1; 
protected FixedText oDCSC_DO1; 
protected FixedText oDCSC_POZN; 

protected SingleLineEdit oDCRODCIS; 
protected SingleLineEdit oDCRODCIS1; 

protected CheckBox oDCPrav; 

protected SingleLineEdit oDCPRIEZVISKO; 
protected SingleLineEdit oDCKS; 
protected SingleLineEdit oDCc_hrobu; 
protected SingleLineEdit oDCstrana; 
protected SingleLineEdit oDCrozloha; 
protected SingleLineEdit oDCjedcena; 
protected SingleLineEdit oDCP_DAN; 
protected SingleLineEdit oDCuhrp_dan; 
protected SingleLineEdit oDCspolu; 
protected SingleLineEdit oDCdatumod; 
protected SingleLineEdit oDCdatumdo; 
protected SingleLineEdit oDCPOZN; 
protected SingleLineEdit oDCa_rok; 
protected SingleLineEdit oDCDATVYST; 
protected SingleLineEdit oDCDATSPLAT; 

protected GroupBox oDCGroupBox1; 
protected GroupBox oDCGroupBox2; 
protected GroupBox oDCGroupBox4; 

protected FixedText oDCFixedText9; 
protected FixedText oDCFixedText10; 
protected FixedText oDCFixedText11; 
protected FixedText oDCFixedText12; 
protected FixedText oDCFixedText13; 
protected FixedText oDCFixedText14; 

protected SingleLineEdit oDCstrana1; 
protected SingleLineEdit oDCpriezv1; 
protected SingleLineEdit oDCmeno1; 
protected SingleLineEdit oDCrodena1; 
protected SingleLineEdit oDCdatnar1; 
protected SingleLineEdit oDCdatzosn1; 

protected GroupBox oDCGroupBox3; 

protected SingleLineEdit oDCstrana2; 
protected SingleLineEdit oDCpriezv2; 
protected SingleLineEdit oDCmeno2; 
protected SingleLineEdit oDCrodena2; 
protected SingleLineEdit oDCdatnar2; 
protected SingleLineEdit oDCdatzosn2; 
protected SingleLineEdit oDCstrana3; 
protected SingleLineEdit oDCpriezv3; 
protected SingleLineEdit oDCmeno3; 
protected SingleLineEdit oDCrodena3; 
protected SingleLineEdit oDCdatnar3; 
protected SingleLineEdit oDCdatzosn3; 
protected SingleLineEdit oDCstrana4; 
protected SingleLineEdit oDCpriezv4; 
protected SingleLineEdit oDCmeno4; 
protected SingleLineEdit oDCrodena4; 
protected SingleLineEdit oDCdatnar4; 
protected SingleLineEdit oDCdatzosn4; 
protected SingleLineEdit oDCstrana5; 
protected SingleLineEdit oDCpriezv5; 
protected SingleLineEdit oDCmeno5; 
protected SingleLineEdit oDCrodena5; 
protected SingleLineEdit oDCdatnar5; 
protected SingleLineEdit oDCdatzosn5; 
protected SingleLineEdit oDCstrana6; 
protected SingleLineEdit oDCpriezv6; 
protected SingleLineEdit oDCmeno6; 
protected SingleLineEdit oDCrodena6; 
protected SingleLineEdit oDCdatnar6; 
protected SingleLineEdit oDCdatzosn6; 

protected FixedText oDCSC_RODCIS2; 
protected FixedText oDCSC_RODCIS1; 

protected GroupBox oDCGroupBox5; 

protected FixedText oDCSC_RODCIS3; 
protected FixedText oDCSC_SALDO1; 

protected SingleLineEdit oDCzvyspok; 
protected SingleLineEdit oDCzvysp_dan; 

protected FixedText oDCFixedText27; 

protected SingleLineEdit oDCuhrpok; 
protected SingleLineEdit oDCPokuty; 

protected FixedText oDCcelkom; 

protected GroupBox oDCGroupBox6; 
protected GroupBox oDCGroupBox7; 

protected ComboBox oDCspec_hrobu; 

protected FixedText oDCtxtStrana; 
protected ComboBox oDCcintorin; 

protected FixedText oDCtxtRozloha; 

protected object oAktBrowser;
protected __Usual P_TmstFormy;	// the row the edit form shows (its fill): its OK writes it, wherever the list stands since
protected bool BolaZmena;

public virtual __Usual _Dopredu(params __Usual[] o) 
{
if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO") == XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECCOUNT")) {
return __Usual._NIL;
}
XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "Info", "     >>", " ");
if (BolaZmena) {
UpdHrob();
XSharp.RT.Functions.Send(this.Menu, "DisableItem", 14181);
}
XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");

XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "hide");
NaplnHrob();
StavRiadok(new __Usual(oAktBrowser));
return __Usual._NIL;


}

public virtual __Usual _Späť(params __Usual[] o) 
{
if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECCOUNT") == 1) {
return __Usual._NIL;
}
XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "Info", "     <<", " ");
if (BolaZmena) {
UpdHrob();
XSharp.RT.Functions.Send(this.Menu, "DisableItem", 14182);
}
XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);

XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "hide");
NaplnHrob();
StavRiadok(new __Usual(oAktBrowser));
return __Usual._NIL;


}

public virtual __Usual a_rok 
{ 
	get {        
		return FIELDGET(FormControlNames.YearLabel);    
	}   
	set { 
		FIELDPUT(FormControlNames.YearLabel, value);    
	}
}



public virtual __Usual c_hrobu 
{ 
	get {        
		return FIELDGET(FormControlNames._c_hrobu);    
	}   
	set { 
		FIELDPUT(FormControlNames._c_hrobu, value);    
	}
}



public virtual __Usual cintorin 
{ 
	get {        
		return FIELDGET(FormControlNames._cintorin);    
	}   
	set { 
		FIELDPUT(FormControlNames._cintorin, value);    
	}
}



public virtual __Usual datnar1 
{ 
	get {        
		return FIELDGET(FormControlNames._datnar1);    
	}   
	set { 
		FIELDPUT(FormControlNames._datnar1, value);    
	}
}



public virtual __Usual datnar2 
{ 
	get {        
		return FIELDGET(FormControlNames._datnar2);    
	}   
	set { 
		FIELDPUT(FormControlNames._datnar2, value);    
	}
}



public virtual __Usual datnar3 
{ 
	get {        
		return FIELDGET(FormControlNames._datnar3);    
	}   
	set { 
		FIELDPUT(FormControlNames._datnar3, value);    
	}
}



public virtual __Usual datnar4 
{ 
	get {        
		return FIELDGET(FormControlNames._datnar4);    
	}   
	set { 
		FIELDPUT(FormControlNames._datnar4, value);    
	}
}



public virtual __Usual datnar5 
{ 
	get {        
		return FIELDGET(FormControlNames._datnar5);    
	}   
	set { 
		FIELDPUT(FormControlNames._datnar5, value);    
	}
}



public virtual __Usual datnar6 
{ 
	get {        
		return FIELDGET(FormControlNames._datnar6);    
	}   
	set { 
		FIELDPUT(FormControlNames._datnar6, value);    
	}
}



public virtual __Usual DATSPLAT 
{ 
	get {        
		return FIELDGET(FormControlNames._datsplat);    
	}   
	set { 
		FIELDPUT(FormControlNames._datsplat, value);    
	}
}



public virtual __Usual datumdo 
{ 
	get {        
		return FIELDGET(FormControlNames._datumdo);    
	}   
	set { 
		FIELDPUT(FormControlNames._datumdo, value);    
	}
}



public virtual __Usual datumod 
{ 
	get {        
		return FIELDGET(FormControlNames._datumod);    
	}   
	set { 
		FIELDPUT(FormControlNames._datumod, value);    
	}
}



public virtual __Usual DATVYST 
{ 
	get {        
		return FIELDGET(FormControlNames._datvyst);    
	}   
	set { 
		FIELDPUT(FormControlNames._datvyst, value);    
	}
}



public virtual __Usual datzosn1 
{ 
	get {        
		return FIELDGET(FormControlNames._datzosn1);    
	}   
	set { 
		FIELDPUT(FormControlNames._datzosn1, value);    
	}
}



public virtual __Usual datzosn2 
{ 
	get {        
		return FIELDGET(FormControlNames._datzosn2);    
	}   
	set { 
		FIELDPUT(FormControlNames._datzosn2, value);    
	}
}



public virtual __Usual datzosn3 
{ 
	get {        
		return FIELDGET(FormControlNames._datzosn3);    
	}   
	set { 
		FIELDPUT(FormControlNames._datzosn3, value);    
	}
}



public virtual __Usual datzosn4 
{ 
	get {        
		return FIELDGET(FormControlNames._datzosn4);    
	}   
	set { 
		FIELDPUT(FormControlNames._datzosn4, value);    
	}
}



public virtual __Usual datzosn5 
{ 
	get {        
		return FIELDGET(FormControlNames._datzosn5);    
	}   
	set { 
		FIELDPUT(FormControlNames._datzosn5, value);    
	}
}



public virtual __Usual datzosn6 
{ 
	get {        
		return FIELDGET(FormControlNames._datzosn6);    
	}   
	set { 
		FIELDPUT(FormControlNames._datzosn6, value);    
	}
}



public virtual __Usual jedcena 
{ 
	get {        
		return FIELDGET(FormControlNames._jedcena);    
	}   
	set { 
		FIELDPUT(FormControlNames._jedcena, value);    
	}
}



public virtual __Usual KS 
{ 
	get {        
		return FIELDGET(FormControlNames.ConstantSymbol);    
	}   
	set { 
		FIELDPUT(FormControlNames.ConstantSymbol, value);    
	}
}



public virtual __Usual meno1 
{ 
	get {        
		return FIELDGET(FormControlNames._meno1);    
	}   
	set { 
		FIELDPUT(FormControlNames._meno1, value);    
	}
}



public virtual __Usual meno2 
{ 
	get {        
		return FIELDGET(FormControlNames._meno2);    
	}   
	set { 
		FIELDPUT(FormControlNames._meno2, value);    
	}
}



public virtual __Usual meno3 
{ 
	get {        
		return FIELDGET(FormControlNames._meno3);    
	}   
	set { 
		FIELDPUT(FormControlNames._meno3, value);    
	}
}



public virtual __Usual meno4 
{ 
	get {        
		return FIELDGET(FormControlNames._meno4);    
	}   
	set { 
		FIELDPUT(FormControlNames._meno4, value);    
	}
}



public virtual __Usual meno5 
{ 
	get {        
		return FIELDGET(FormControlNames._meno5);    
	}   
	set { 
		FIELDPUT(FormControlNames._meno5, value);    
	}
}



public virtual __Usual meno6 
{ 
	get {        
		return FIELDGET(FormControlNames._meno6);    
	}   
	set { 
		FIELDPUT(FormControlNames._meno6, value);    
	}
}



public virtual __Usual P_DAN 
{ 
	get {        
		return FIELDGET(FormControlNames.TaxPayment);    
	}   
	set { 
		FIELDPUT(FormControlNames.TaxPayment, value);    
	}
}



public virtual __Usual Pokuty 
{ 
	get {        
		return FIELDGET(FormControlNames._pokuty);    
	}   
	set { 
		FIELDPUT(FormControlNames._pokuty, value);    
	}
}



public virtual __Usual POZN 
{ 
	get {        
		return FIELDGET(FormControlNames.Note);    
	}   
	set { 
		FIELDPUT(FormControlNames.Note, value);    
	}
}



public virtual __Usual Prav 
{ 
	get {        
		return FIELDGET(FormControlNames._prav);    
	}   
	set { 
		FIELDPUT(FormControlNames._prav, value);    
	}
}



public virtual __Usual priezv1 
{ 
	get {        
		return FIELDGET(FormControlNames.SurnameInput1);    
	}   
	set { 
		FIELDPUT(FormControlNames.SurnameInput1, value);    
	}
}



public virtual __Usual priezv2 
{ 
	get {        
		return FIELDGET(FormControlNames.SurnameInput2);    
	}   
	set { 
		FIELDPUT(FormControlNames.SurnameInput2, value);    
	}
}



public virtual __Usual priezv3 
{ 
	get {        
		return FIELDGET(FormControlNames.SurnameInput3);    
	}   
	set { 
		FIELDPUT(FormControlNames.SurnameInput3, value);    
	}
}



public virtual __Usual priezv4 
{ 
	get {        
		return FIELDGET(FormControlNames.SurnameInput4);    
	}   
	set { 
		FIELDPUT(FormControlNames.SurnameInput4, value);    
	}
}



public virtual __Usual priezv5 
{ 
	get {        
		return FIELDGET(FormControlNames.SurnameInput5);    
	}   
	set { 
		FIELDPUT(FormControlNames.SurnameInput5, value);    
	}
}



public virtual __Usual priezv6 
{ 
	get {        
		return FIELDGET(FormControlNames.SurnameInput6);    
	}   
	set { 
		FIELDPUT(FormControlNames.SurnameInput6, value);    
	}
}



public virtual __Usual PRIEZVISKO 
{ 
	get {        
		return FIELDGET(FormControlNames._priezvisko);    
	}   
	set { 
		FIELDPUT(FormControlNames._priezvisko, value);    
	}
}



public virtual __Usual RODCIS 
{ 
	get {        
		return FIELDGET(FormControlNames._rodcis);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodcis, value);    
	}
}



public virtual __Usual RODCIS1 
{ 
	get {        
		return FIELDGET(FormControlNames._rodcis1);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodcis1, value);    
	}
}



public virtual __Usual rodena1 
{ 
	get {        
		return FIELDGET(FormControlNames._rodena1);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodena1, value);    
	}
}



public virtual __Usual rodena2 
{ 
	get {        
		return FIELDGET(FormControlNames._rodena2);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodena2, value);    
	}
}



public virtual __Usual rodena3 
{ 
	get {        
		return FIELDGET(FormControlNames._rodena3);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodena3, value);    
	}
}



public virtual __Usual rodena4 
{ 
	get {        
		return FIELDGET(FormControlNames._rodena4);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodena4, value);    
	}
}



public virtual __Usual rodena5 
{ 
	get {        
		return FIELDGET(FormControlNames._rodena5);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodena5, value);    
	}
}



public virtual __Usual rodena6 
{ 
	get {        
		return FIELDGET(FormControlNames._rodena6);    
	}   
	set { 
		FIELDPUT(FormControlNames._rodena6, value);    
	}
}



public virtual __Usual rozloha 
{ 
	get {        
		return FIELDGET(FormControlNames.Area);    
	}   
	set { 
		FIELDPUT(FormControlNames.Area, value);    
	}
}



public virtual __Usual spec_hrobu 
{ 
	get {        
		return FIELDGET(FormControlNames._spec_hrobu);    
	}   
	set { 
		FIELDPUT(FormControlNames._spec_hrobu, value);    
	}
}



public virtual __Usual spolu 
{ 
	get {        
		return FIELDGET(FormControlNames._spolu);    
	}   
	set { 
		FIELDPUT(FormControlNames._spolu, value);    
	}
}



public virtual __Usual strana 
{ 
	get {        
		return FIELDGET(FormControlNames._strana);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana, value);    
	}
}



public virtual __Usual strana1 
{ 
	get {        
		return FIELDGET(FormControlNames._strana1);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana1, value);    
	}
}



public virtual __Usual strana2 
{ 
	get {        
		return FIELDGET(FormControlNames._strana2);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana2, value);    
	}
}



public virtual __Usual strana3 
{ 
	get {        
		return FIELDGET(FormControlNames._strana3);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana3, value);    
	}
}



public virtual __Usual strana4 
{ 
	get {        
		return FIELDGET(FormControlNames._strana4);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana4, value);    
	}
}



public virtual __Usual strana5 
{ 
	get {        
		return FIELDGET(FormControlNames._strana5);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana5, value);    
	}
}



public virtual __Usual strana6 
{ 
	get {        
		return FIELDGET(FormControlNames._strana6);    
	}   
	set { 
		FIELDPUT(FormControlNames._strana6, value);    
	}
}



public virtual __Usual uhrp_dan 
{ 
	get {        
		return FIELDGET(FormControlNames.TaxCharge);    
	}   
	set { 
		FIELDPUT(FormControlNames.TaxCharge, value);    
	}
}



public virtual __Usual uhrpok 
{ 
	get {        
		return FIELDGET(FormControlNames.PaymentSum);    
	}   
	set { 
		FIELDPUT(FormControlNames.PaymentSum, value);    
	}
}



public virtual __Usual zvysp_dan 
{ 
	get {        
		return FIELDGET(FormControlNames.RemainderTax);    
	}   
	set { 
		FIELDPUT(FormControlNames.RemainderTax, value);    
	}
}



public virtual __Usual zvyspok 
{ 
	get {        
		return FIELDGET(FormControlNames.Remainder);    
	}   
	set { 
		FIELDPUT(FormControlNames.Remainder, value);    
	}
}

}
