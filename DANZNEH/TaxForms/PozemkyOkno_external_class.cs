/*
 * Extends the generated window class with a full recalculation and handlers for a list of extra
 * parcels. CelkPrepocet reruns the active browser's SQL query and loads each row into the window
 * with NaplnPozOkno. It compares the tax shown in oDCp_dan with the result of PrepocetDane, and
 * writes rows back through UpdPozOkno. Differences are collected in the buf field and written to
 * preppoz.txt under G_TEMP_TXT. The four Doplnkové_parcely handlers edit oDClistParcela, and all
 * except the filter act only when the caption is "[Pozemky-oprava]".
 */
using System;
using System.Linq;
using XSharp;
using VO;
using Core = XSharp.Core;
using RT = XSharp.RT;
public class PozemkyOkno_external_class : PozemkyOkno
{
#region Überschreibungen
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public override __Usual CelkPrepocet(params __Usual[] x)
{
SQLSelect oServer;
var cNazPol = "";
var nVS=Convert.ToInt32(0);
var cPopis="";
int nStavProc, nZaznamov;
object oTestOznam;
__Float ndn1, ndn2, r13;
string cText;
// The SQL text of the active browser's server is reused, so the recalculation walks the same rows
// the user is browsing.
cNazPol=(string)RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oAktBrowser,"server")),"SQLString");
cPopis="Pozemky - celkový prepočet";
// buf and pockontr are instance fields and are reset here, so each run starts a fresh report and
// count.
buf=cPopis+"   "+RT.Functions.DToC(RT.Functions.Today())+"   "+Core.Functions.Time()+"\r\n"+"\r\n";
buf=buf+"   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma"+"\r\n"+"\r\n";
pockontr=0;
var oDialog=new DialogPrepocet(this,"Pozemky");
oDialog.Show();
// Choosing "Navrat" in the dialog ends the method before any query runs; choosing "Vsetky" later
// forces every row to be written back.
if (__Usual.__InexactEquals(RT.Functions.IVarGet(oDialog,"eDialogprepocet"),"Navrat"))
return __Usual._NIL;
oServer=new SQLSelect(cNazPol,Global.Functions.oSpojenie1);
oServer.Execute();
// When ShowSelError_xide returns false, the method stops without opening the progress window or
// writing a report.
if (!UTILDZN.Functions.ShowSelError_xide(false,false,oServer))
return __Usual._NIL;
nStavProc=0;
nZaznamov=(int)oServer.RecCount;
oTestOznam=new TestOznam(Global.Functions.oShellOkno);
// Progress is shown as processed/total, each padded to width 6, and is refreshed only on every
// 200th row.
RT.Functions.Send(oTestOznam,"Info",RT.Functions.Str(nStavProc,6)+"/"+RT.Functions.Str(nZaznamov,6),cPopis);
RT.Functions.Send(oTestOznam,"show");
while (!oServer.EoF)
{
nStavProc=nStavProc+1;
nVS=(int)oServer.FIELDGET(ColumnSymbols._rodcis);
r13=(__Float)oServer.FIELDGET(ColumnSymbols._r13);
NaplnPozOkno(oServer);
ndn1=(__Float)oDCp_dan.Value;
ndn2=(__Float)PrepocetDane(__Usual._NIL,true);
if (nStavProc%200==0)
{
RT.Functions.Send(oTestOznam,"Info",RT.Functions.Str(nStavProc,6)+"/"+RT.Functions.Str(nZaznamov,6),cPopis);
}
// The taxes are compared as two-decimal strings, so 10.004 and 10.001 both give "10.00" and the
// row is skipped unless "Vsetky" was chosen.
if (RT.Functions.Str(ndn1,15,2)!=RT.Functions.Str(ndn2,15,2) || __Usual.__InexactEquals(RT.Functions.IVarGet(oDialog,"eDialogprepocet"),"Vsetky"))
{
// If the window's VS control does not match the row's _rodcis, the row did not load into the
// window; the mismatch is shown, counted, and the loop stops, so the report is still written and
// opened.
if (__Usual.__InexactNotEquals(nVS,oDCRodCis.Value))
{
cText="VS databázy:"+Core.Functions.AllTrim(RT.Functions.Str(nVS))+"   VS okna:"+Core.Functions.AllTrim(RT.Functions.Str(oDCRodCis.Value))+"\n";
cText=cText+" Výmera databázy:"+RT.Functions.Str(r13,15,2)+"   Výmera okna:"+RT.Functions.Str(oDCr13.Value,15,2);
UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS,výmera)",cText);
pockontr=pockontr+1;
break;
}
// BolaZmena is true only for the duration of UpdPozOkno.
BolaZmena=true;
UpdPozOkno(oServer);
BolaZmena=false;
// Rows are listed at three decimals, so a row written back only because of "Vsetky" with equal
// taxes is updated but not listed.
if (RT.Functions.Str(ndn1,16,3)!=RT.Functions.Str(ndn2,16,3))
{
pockontr=pockontr+1;
// Report columns are VS (width 7), old tax, new tax, old minus new, _dat_oslob and _r14 (width
// 14).
buf=buf+RT.Functions.Str(oServer.FIELDGET(ColumnSymbols._rodcis),7)+"  "+RT.Functions.Str(ndn1,15,2)+"  "+RT.Functions.Str(ndn2,15,2)+"  "+RT.Functions.Str(ndn1-ndn2,15,2);
buf=(string)(buf+"  "+oServer.FIELDGET(ColumnSymbols._dat_oslob)+"   "+RT.Functions.Str(oServer.FIELDGET(ColumnSymbols._r14),14,2));

buf=buf+"\r\n";
}
}
                    
oServer.Skip();
}
oServer.Close();
RT.Functions.Send(oTestOznam,"EndWindow",true);
// With no differences the file is still written, ending in "Bez závad $$$", but it is only
// announced and not opened.
if (pockontr>0)
{
buf=buf+"$$$";
Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT+"\\preppoz.txt",buf);
}
else
{
buf=buf+"Bez závad $$$";
UTILDZN.Functions.OZT("Kontrola","Bez závad");
Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT+"\\preppoz.txt",buf);
return __Usual._NIL;
}
UTILDZN.Functions.FileOpen(Global.Functions.G_TEMP_TXT+"\\preppoz.txt");
return __Usual._NIL;
}
#endregion
#region Eigene Methoden
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Doplnkové_parcely_Filter(params __Usual[] x)
{
int nParcela;
int nPos;
string buf = "";

	// The filter runs only outside edit mode; it reads item 0 when CurrentItemNo is above 0,
	// otherwise item 1, and passes its numeric value to _Filter.
	if (__Usual.__InexactNotEquals(this.Caption, "[Pozemky-oprava]"))
	{
		nPos = (int)oDClistParcela.CurrentItemNo;
		if (nPos > 0)
			buf = (string)oDClistParcela.GetItemValue(0);
		else
			buf = (string)oDClistParcela.GetItemValue(1);
		nParcela = (int)RT.Functions.Val(buf);
		_Filter("DOP_PARCELY", nParcela);
	}
	return __Usual._NIL;
}

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Doplnkové_parcely_Pridaj(params __Usual[] x)
{
	// All three edit fields must be non-empty even when G_Parcela8 leaves the third one out of the
	// added text.
	if (__Usual.__InexactEquals(this.Caption, "[Pozemky-oprava]") && !RT.Functions.Empty(oDCeditparc1.CurrentText) && !RT.Functions.Empty(oDCeditparc2.CurrentText) && !RT.Functions.Empty(oDCeditparc3.CurrentText))
	{
		if (Global.Functions.G_Parcela8)
			oDClistParcela.AddItem(Core.Functions.AllTrim((string)oDCeditparc1.CurrentText) + oDCeditparc2.CurrentText);
		else
			oDClistParcela.AddItem(Core.Functions.AllTrim((string)oDCeditparc1.CurrentText) + oDCeditparc2.CurrentText + oDCeditparc3.CurrentText);
	}
	return __Usual._NIL;
}

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Doplnkové_parcely_Uprav(params __Usual[] x)
{
	if (__Usual.__InexactEquals(this.Caption, "[Pozemky-oprava]") && !RT.Functions.Empty(oDCeditparc1.CurrentText) && !RT.Functions.Empty(oDCeditparc2.CurrentText) && !RT.Functions.Empty(oDCeditparc3.CurrentText))
	{
		// The edit deletes the current item and appends the new text, so the edited entry moves to
		// the end of the list.
		oDClistParcela.DeleteItem(oDClistParcela.CurrentItemNo);
		if (Global.Functions.G_Parcela8)
			oDClistParcela.AddItem(Core.Functions.AllTrim((string)oDCeditparc1.CurrentText) + oDCeditparc2.CurrentText);
		else
			oDClistParcela.AddItem(Core.Functions.AllTrim((string)oDCeditparc1.CurrentText) + oDCeditparc2.CurrentText + oDCeditparc3.CurrentText);
	}
	return __Usual._NIL;
}

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual __Usual Doplnkové_parcely_Vymaž(params __Usual[] x)
{
	if (__Usual.__InexactEquals(this.Caption, "[Pozemky-oprava]"))
		oDClistParcela.DeleteItem(oDClistParcela.CurrentItemNo);
	return __Usual._NIL;
}
#endregion
[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
public PozemkyOkno_external_class(params __Usual[] x) : base(x)
{
}
}
