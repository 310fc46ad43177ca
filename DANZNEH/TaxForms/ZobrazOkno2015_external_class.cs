/*
 * Fills a tax-form window with data once it has been built. PostInit first makes a late-bound call
 * on oShellOkno, passing uExtra and the trimmed G_RODCIS. Only then does it read the arrays A_PUB
 * and G_ZMLUVY. Header labels come from globals and from fields read off Owner by name. A_PUB is
 * read at indexes 0 through 54 in rising order. The nine G_ZMLUVY entries label each lettered
 * group of rows.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using VO;
using static VO.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;

namespace 
    Global
{
    /// <summary>
    /// Subclass of ZobrazOkno2015 that overrides only PostInit and forwards construction to the
    /// base.
    /// </summary>
    public class ZobrazOkno2015_external_class : ZobrazOkno2015
    {
        [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
        public override __Usual PostInit([System.Runtime.CompilerServices.CompilerGenerated]params __Usual[] x)
        {
            // A null or short argument array is allowed: any missing position becomes NIL rather
            // than throwing.
            int count = x == null ? 0 : x.Length;
            __Usual oParent = count < 1 ? __Usual._NIL : x[0];
            __Usual uExtra = count < 2 ? __Usual._NIL : x[1];

            // Send calls ViacNaplnPUB2015 by name at runtime, so a misspelled name fails only when
            // this line runs.
            Send(oShellOkno, "ViacNaplnPUB2015", uExtra, AllTrim(Str(G_RODCIS)));

            // Str pads a number with leading spaces and AllTrim removes them, so G_RODCIS of 123
            // shows as "VS:123".
            oDCtxtRodcis.Value = "VS:" + AllTrim(Str(G_RODCIS));
            oDCtxtPriezvisko.Value = "Priezvisko:" + AllTrim(G_PRIEZV);
            // IVarGet reads E_ULICA from Owner by name at runtime, and the result is cast to
            // string before trimming.
            oDCtxtUlica.Value = "Ulica:" + (__Usual)AllTrim((string)IVarGet((__Usual)Owner, "E_ULICA"));
            oDCtxtParcela.Value = "Parcela:" + (__Usual)AllTrim((string)IVarGet((__Usual)Owner, "E_PARCELA"));

            oDCr15.Value = A_PUB[00];
            oDCr16.Value = A_PUB[01];
            oDCr17.Value = A_PUB[02];
            // Rows 18a–18i are set only when their value is not inexactly equal to zero. For
            // example, if A_PUB[03] is 0, oDCr18a keeps whatever value it held before.
            if (__Usual.__InexactNotEquals(A_PUB[03], (__Usual)0))
            {
                oDCr18a.Value = A_PUB[03];
            }
            if (__Usual.__InexactNotEquals(A_PUB[04], (__Usual)0))
            {
                oDCr18b.Value = A_PUB[04];
            }
            if (__Usual.__InexactNotEquals(A_PUB[05], (__Usual)0))
            {
                oDCr18c.Value = A_PUB[05];
            }
            if (__Usual.__InexactNotEquals(A_PUB[06], (__Usual)0))
            {
                oDCr18d.Value = A_PUB[06];
            }
            if (__Usual.__InexactNotEquals(A_PUB[07], (__Usual)0))
            {
                oDCr18e.Value = A_PUB[07];
            }
            if (__Usual.__InexactNotEquals(A_PUB[08], (__Usual)0))
            {
                oDCr18f.Value = A_PUB[08];
            }
            if (__Usual.__InexactNotEquals(A_PUB[09], (__Usual)0))
            {
                oDCr18g.Value = A_PUB[09];
            }
            if (__Usual.__InexactNotEquals(A_PUB[10], (__Usual)0))
            {
                oDCr18h.Value = A_PUB[10];
            }
            if (__Usual.__InexactNotEquals(A_PUB[11], (__Usual)0))
            {
                oDCr18i.Value = A_PUB[11];
            }

            // G_ZMLUVY indexes 0–8 map to the suffixes a–i. The same nine values are repeated for
            // the labels of rows 18, 22, 23, 24 and 25.
            oDCtxt18a.Value = G_ZMLUVY[0]; oDCtxt18b.Value = G_ZMLUVY[1]; oDCtxt18c.Value = G_ZMLUVY[2]; oDCtxt18d.Value = G_ZMLUVY[3]; oDCtxt18e.Value = G_ZMLUVY[4];
            oDCtxt18f.Value = G_ZMLUVY[5]; oDCtxt18g.Value = G_ZMLUVY[6]; oDCtxt18h.Value = G_ZMLUVY[7]; oDCtxt18i.Value = G_ZMLUVY[8];
            oDCr19.Value = A_PUB[12];
            oDCr20.Value = A_PUB[13];
            oDCr21.Value = A_PUB[14];
            // Unlike row 18, rows 22a–22i are assigned unconditionally, so a zero here overwrites
            // the control.
            oDCr22a.Value = A_PUB[15];            oDCr22b.Value = A_PUB[16];            oDCr22c.Value = A_PUB[17];            oDCr22d.Value = A_PUB[18];            oDCr22e.Value = A_PUB[19];
            oDCr22f.Value = A_PUB[20];            oDCr22g.Value = A_PUB[21];            oDCr22h.Value = A_PUB[22];            oDCr22i.Value = A_PUB[23];
            oDCtxt22a.Value = G_ZMLUVY[0]; oDCtxt22b.Value = G_ZMLUVY[1]; oDCtxt22c.Value = G_ZMLUVY[2]; oDCtxt22d.Value = G_ZMLUVY[3]; oDCtxt22e.Value = G_ZMLUVY[4];
            oDCtxt22f.Value = G_ZMLUVY[5]; oDCtxt22g.Value = G_ZMLUVY[6]; oDCtxt22h.Value = G_ZMLUVY[7]; oDCtxt22i.Value = G_ZMLUVY[8];
            // Each lettered group takes the next nine consecutive A_PUB entries: row 23 uses 24–32
            // and row 24 uses 33–41.
            oDCr23a.Value = A_PUB[24]; oDCr23b.Value = A_PUB[25]; oDCr23c.Value = A_PUB[26]; oDCr23d.Value = A_PUB[27]; oDCr23e.Value = A_PUB[28];
            oDCr23f.Value = A_PUB[29]; oDCr23g.Value = A_PUB[30]; oDCr23h.Value = A_PUB[31]; oDCr23i.Value = A_PUB[32];
            oDCtxt23a.Value = G_ZMLUVY[0]; oDCtxt23b.Value = G_ZMLUVY[1]; oDCtxt23c.Value = G_ZMLUVY[2]; oDCtxt23d.Value = G_ZMLUVY[3]; oDCtxt23e.Value = G_ZMLUVY[4];
            oDCtxt23f.Value = G_ZMLUVY[5]; oDCtxt23g.Value = G_ZMLUVY[6]; oDCtxt23h.Value = G_ZMLUVY[7]; oDCtxt23i.Value = G_ZMLUVY[8];           
            oDCr24a.Value = A_PUB[33]; oDCr24b.Value = A_PUB[34]; oDCr24c.Value = A_PUB[35]; oDCr24d.Value = A_PUB[36]; oDCr24e.Value = A_PUB[37];
            oDCr24f.Value = A_PUB[38]; oDCr24g.Value = A_PUB[39]; oDCr24h.Value = A_PUB[40]; oDCr24i.Value = A_PUB[41];
            oDCtxt24a.Value = G_ZMLUVY[0]; oDCtxt24b.Value = G_ZMLUVY[1]; oDCtxt24c.Value = G_ZMLUVY[2]; oDCtxt24d.Value = G_ZMLUVY[3]; oDCtxt24e.Value = G_ZMLUVY[4];
            oDCtxt24f.Value = G_ZMLUVY[5]; oDCtxt24g.Value = G_ZMLUVY[6]; oDCtxt24h.Value = G_ZMLUVY[7]; oDCtxt24i.Value = G_ZMLUVY[8];
            
            // Row 25 continues the sequence with entries 42–50.
            oDCr25a.Value = A_PUB[42]; oDCr25b.Value = A_PUB[43]; oDCr25c.Value = A_PUB[44]; oDCr25d.Value = A_PUB[45]; oDCr25e.Value = A_PUB[46];
            oDCr25f.Value = A_PUB[47]; oDCr25g.Value = A_PUB[48]; oDCr25h.Value = A_PUB[49]; oDCr25i.Value = A_PUB[50];
            oDCtxt25a.Value = G_ZMLUVY[0]; oDCtxt25b.Value = G_ZMLUVY[1]; oDCtxt25c.Value = G_ZMLUVY[2]; oDCtxt25d.Value = G_ZMLUVY[3]; oDCtxt25e.Value = G_ZMLUVY[4];
            oDCtxt25f.Value = G_ZMLUVY[5]; oDCtxt25g.Value = G_ZMLUVY[6]; oDCtxt25h.Value = G_ZMLUVY[7]; oDCtxt25i.Value = G_ZMLUVY[8];
            // The single rows 26–29 take the last entries, 51–54; index 54 is the highest one
            // read.
            oDCr26.Value = A_PUB[51]; 
            oDCr27.Value = A_PUB[52];
            oDCr28.Value = A_PUB[53];
            oDCr29.Value = A_PUB[54];
            // No result is produced; NIL is returned.
            return __Usual._NIL;
        }
        /// <summary>
        /// Arguments are passed to the base constructor unchanged, using the same two named
        /// positions.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
        public ZobrazOkno2015_external_class([System.Runtime.CompilerServices.CompilerGenerated]params __Usual[] x) : base(x) { }
    }
}
