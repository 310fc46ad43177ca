/*
 * PostInit fills a display window from global values. ViacNaplnPUB is called with uExtra and the
 * current VS before any A_PUB element is read. Header texts come from G_RODCIS, G_PRIEZV and the
 * Owner's E_ULICA and E_PARCELA. A_PUB indices 0 to 44 go into the Edit controls in order, and the
 * seven G_ZMLUVY labels are repeated beside each lettered group.
 */
using XSharp;
using VO;
using Core = XSharp.Core;
using RT = XSharp.RT;
public class ZobrazOkno_external_class : ZobrazOkno
{
#region Überschreibungen
[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
public override __Usual PostInit(params __Usual[] x)
{
// uExtra is the second argument; a null or shorter argument array yields NIL instead of an index
// error.
int nArgs = x != null ? x.Length : 0;
__Usual uExtra = nArgs >= 2 ? x[1] : __Usual._NIL;
UTILDZN.Functions.ViacNaplnPUB(uExtra,Core.Functions.AllTrim(RT.Functions.Str(Global.Functions.G_RODCIS)));
oDCtxtRodcis.Value="VS:" + Core.Functions.AllTrim(RT.Functions.Str(Global.Functions.G_RODCIS));
oDCtxtPriezvisko.Value="Priezvisko:" + Core.Functions.AllTrim(Global.Functions.G_PRIEZV);
// Street and parcel are read late-bound from Owner, so the owner must expose E_ULICA and
// E_PARCELA.
oDCtxtUlica.Value="Ulica:" + Core.Functions.AllTrim((string)RT.Functions.IVarGet(__Usual.ToObject(Owner),"E_ULICA"));
oDCtxtParcela.Value="Parcela:" + Core.Functions.AllTrim((string)RT.Functions.IVarGet(__Usual.ToObject(Owner),"E_PARCELA"));
Edit15.Value=Global.Functions.A_PUB[0];
Edit16.Value=Global.Functions.A_PUB[1];
Edit17.Value=Global.Functions.A_PUB[2];
// Only the 18A–18G fields (A_PUB 3–9) are skipped when zero, keeping their previous value; all
// other groups are assigned unconditionally.
if (Global.Functions.A_PUB[3]!=0)
Edit18A.Value=Global.Functions.A_PUB[3];
if (Global.Functions.A_PUB[4]!=0)
Edit18B.Value=Global.Functions.A_PUB[4];
if (Global.Functions.A_PUB[5]!=0)
Edit18C.Value=Global.Functions.A_PUB[5];
if (Global.Functions.A_PUB[6]!=0)
Edit18D.Value=Global.Functions.A_PUB[6];
if (Global.Functions.A_PUB[7]!=0)
Edit18E.Value=Global.Functions.A_PUB[7];
if (Global.Functions.A_PUB[8]!=0)
Edit18F.Value=Global.Functions.A_PUB[8];
if (Global.Functions.A_PUB[9]!=0)
Edit18G.Value=Global.Functions.A_PUB[9];
// G_ZMLUVY 0–6 label the A–G rows, and the same seven labels are reused for groups 22, 23, 24 and
// 25.
Text18A.Value=Global.Functions.G_ZMLUVY[0];
Text18B.Value=Global.Functions.G_ZMLUVY[1];
Text18C.Value=Global.Functions.G_ZMLUVY[2];
Text18D.Value=Global.Functions.G_ZMLUVY[3];
Text18E.Value=Global.Functions.G_ZMLUVY[4];
Text18F.Value=Global.Functions.G_ZMLUVY[5];
Text18G.Value=Global.Functions.G_ZMLUVY[6];
// Index mapping continues: 19–21 use A_PUB 10–12, 22A–G use 13–19, 23 uses 20–26, 24 uses 27–33,
// 25 uses 34–40, and 26–29 use 41–44.
Edit19.Value=Global.Functions.A_PUB[10];
Edit20.Value=Global.Functions.A_PUB[11];
Edit21.Value=Global.Functions.A_PUB[12];
Edit22A.Value=Global.Functions.A_PUB[13];
Edit22B.Value=Global.Functions.A_PUB[14];
Edit22C.Value=Global.Functions.A_PUB[15];
Edit22D.Value=Global.Functions.A_PUB[16];
Edit22E.Value=Global.Functions.A_PUB[17];
Edit22F.Value=Global.Functions.A_PUB[18];
Edit22G.Value=Global.Functions.A_PUB[19];
Text22A.Value=Global.Functions.G_ZMLUVY[0];
Text22B.Value=Global.Functions.G_ZMLUVY[1];
Text22C.Value=Global.Functions.G_ZMLUVY[2];
Text22D.Value=Global.Functions.G_ZMLUVY[3];
Text22E.Value=Global.Functions.G_ZMLUVY[4];
Text22F.Value=Global.Functions.G_ZMLUVY[5];
Text22G.Value=Global.Functions.G_ZMLUVY[6];
Edit23A.Value=Global.Functions.A_PUB[20];
Edit23B.Value=Global.Functions.A_PUB[21];
Edit23C.Value=Global.Functions.A_PUB[22];
Edit23D.Value=Global.Functions.A_PUB[23];
Edit23E.Value=Global.Functions.A_PUB[24];
Edit23F.Value=Global.Functions.A_PUB[25];
Edit23G.Value=Global.Functions.A_PUB[26];
Text23A.Value=Global.Functions.G_ZMLUVY[0];
Text23B.Value=Global.Functions.G_ZMLUVY[1];
Text23C.Value=Global.Functions.G_ZMLUVY[2];
Text23D.Value=Global.Functions.G_ZMLUVY[3];
Text23E.Value=Global.Functions.G_ZMLUVY[4];
Text23F.Value=Global.Functions.G_ZMLUVY[5];
Text23G.Value=Global.Functions.G_ZMLUVY[6];
Edit24A.Value=Global.Functions.A_PUB[27];
Edit24B.Value=Global.Functions.A_PUB[28];
Edit24C.Value=Global.Functions.A_PUB[29];
Edit24D.Value=Global.Functions.A_PUB[30];
Edit24E.Value=Global.Functions.A_PUB[31];
Edit24F.Value=Global.Functions.A_PUB[32];
Edit24G.Value=Global.Functions.A_PUB[33];
Text24A.Value=Global.Functions.G_ZMLUVY[0];
Text24B.Value=Global.Functions.G_ZMLUVY[1];
Text24C.Value=Global.Functions.G_ZMLUVY[2];
Text24D.Value=Global.Functions.G_ZMLUVY[3];
Text24E.Value=Global.Functions.G_ZMLUVY[4];
Text24F.Value=Global.Functions.G_ZMLUVY[5];
Text24G.Value=Global.Functions.G_ZMLUVY[6];
Edit25A.Value=Global.Functions.A_PUB[34];
Edit25B.Value=Global.Functions.A_PUB[35];
Edit25C.Value=Global.Functions.A_PUB[36];
Edit25D.Value=Global.Functions.A_PUB[37];
Edit25E.Value=Global.Functions.A_PUB[38];
Edit25F.Value=Global.Functions.A_PUB[39];
Edit25G.Value=Global.Functions.A_PUB[40];
Text25A.Value=Global.Functions.G_ZMLUVY[0];
Text25B.Value=Global.Functions.G_ZMLUVY[1];
Text25C.Value=Global.Functions.G_ZMLUVY[2];
Text25D.Value=Global.Functions.G_ZMLUVY[3];
Text25E.Value=Global.Functions.G_ZMLUVY[4];
Text25F.Value=Global.Functions.G_ZMLUVY[5];
Text25G.Value=Global.Functions.G_ZMLUVY[6];
Edit26.Value=Global.Functions.A_PUB[41];
Edit27.Value=Global.Functions.A_PUB[42];
Edit28.Value=Global.Functions.A_PUB[43];
Edit29.Value=Global.Functions.A_PUB[44];
// When GEuro is set, A_PUB[44] is multiplied by GEuroKurz and rounded by ZaokrDualSk; for example,
// 100 at a rate of 2 passes 200. Otherwise the converted field and its label are hidden.
if (Global.Functions.GEuro)
ErrorEdit29.Value=UTILDZN.Functions.ZaokrDualSk((__Float)Global.Functions.A_PUB[44]*Global.Functions.GEuroKurz);
else
{
ErrorEdit29.Hide();
oDCtxter29.Hide();
}
	return __Usual._NIL;
}
#endregion
[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
public ZobrazOkno_external_class(params __Usual[] x) : base(x)
{
}
}
