/*
 * Shows one fee document of a payer in a detail window and saves an edited delivery date back to
 * the doklady table. NaplnZobrazDoklad copies a selected row's fields into the window's controls
 * and keeps the row's tmst and delivery date. Close compares the edited delivery date with the
 * kept one and, when they differ, calls EvidOkno_DokladyCellEdit, which derives the dates of legal
 * effect, runs an UPDATE through the shell window, and then commits or rolls back. The static
 * functions also open the reminders window and the payer's documents window, both of which are
 * held in globals. NaplnZobrazDoklad must run before Close, because Close relies on the values it
 * stores.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using G = Global.Functions;

internal static partial class FieldSymbols
{
    /// <summary>
    /// Field-name symbols passed to the late-bound FIELDGET calls that NaplnZobrazDoklad makes on
    /// the selected row.
    /// </summary>
    internal static readonly __Symbol _rodcis = new __Symbol("RODCIS");
    internal static readonly __Symbol _rodcis1 = new __Symbol("RODCIS1");
    internal static readonly __Symbol _rodcis2 = new __Symbol("RODCIS2");
    internal static readonly __Symbol _priezvisko = new __Symbol("PRIEZVISKO");
    internal static readonly __Symbol _ks = new __Symbol("KS");
    internal static readonly __Symbol _datum = new __Symbol("DATUM");
    internal static readonly __Symbol _datdor = new __Symbol("DATDOR");
    internal static readonly __Symbol _datprav1 = new __Symbol("DATPRAV1");
    internal static readonly __Symbol _druhdokl = new __Symbol("DRUHDOKL");
    internal static readonly __Symbol _popis = new __Symbol("POPIS");
    internal static readonly __Symbol _sumadokl = new __Symbol("SUMADOKL");
    internal static readonly __Symbol _sumauhr = new __Symbol("SUMAUHR");
    internal static readonly __Symbol _sumazost = new __Symbol("SUMAZOST");
    internal static readonly __Symbol _druhpredpisu = new __Symbol("DRUHPREDPISU");
    internal static readonly __Symbol _pov_rodcis = new __Symbol("POV_RODCIS");
    internal static readonly __Symbol _expression = new __Symbol("EXPRESSION");
    internal static readonly __Symbol _field = new __Symbol("FIELD");
}

public class ZobrazDoklad_external_class : ZobrazDoklad
{
    private string cTmstDokladu;  // the document shown, which Close writes the date to

    /// <summary>
    /// The Clipper calling convention passes arguments as one array, so any argument the caller
    /// leaves out arrives as NIL.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public ZobrazDoklad_external_class(params __Usual[] args) : base(args)
    {
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Close(params __Usual[] args)
    {
        __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // The base close runs first, so the window closes even when saving the date fails below.
        base.Close(oEvent);
        // A save happens only when the control holds text whose date differs from P_DATDOR, the
        // value NaplnZobrazDoklad stored when the window was filled.
        if (__Usual.__InexactNotEquals(oDCDATDOR.CurrentText, __Usual._NIL) && P_DATDOR != RT.CToD((string)oDCDATDOR.CurrentText))
        {
            // The delivery date is written with the dates of legal effect it gives, as the register's documents' cell edit
            // does (column 6), to the row shown.
            if (!(bool)OknaPriStarte.Functions.EvidOkno_DokladyCellEdit(oDCDATDOR.CurrentText, 6, cTmstDokladu))
            {
                // On a failed save, P_DATDOR keeps its old value and the documents list is not
                // refreshed.
                return __Usual._NIL;
            }
            // P_DATDOR now holds the saved date, so a later Close with the same text does not
            // write again.
            P_DATDOR = RT.CToD((string)oDCDATDOR.CurrentText);
            // the payer's documents list the document was opened from shows its dates as stored
            if (G.oInfoDoklady != null) OknaPriStarte.Functions.Send(G.oInfoDoklady, "InfoDokladyListview", oDCRODCIS.Value);
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oSel" })]
    public virtual __Usual NaplnZobrazDoklad(params __Usual[] args)
    {
        __Usual oSel = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        int rcs, rcs1, rz2;
        string popis, sadzba, druh, druh1, cispre, druhkonania;
        popis = "";
        druhkonania = "";
        druh = "";
        druh1 = "";
        cispre = "";
        sadzba = "";
        // The three rodcis values are cast straight to int, so these fields must hold numbers.
        rcs = (int)OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._rodcis);
        rcs1 = (int)OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._rodcis1);
        rz2 = (int)OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._rodcis2);
        // The row's tmst is kept for Close, which uses it to pick the row to update.
        cTmstDokladu = RT.AsString(OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._tmst));
        Caption = "Priezvisko/Názov:" + Core.AllTrim((string)OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._priezvisko)) + "   Poplatok:" + RT.AsString(OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._ks));
        oDCRODCIS.Value = rcs;
        oDCrodcis1.Value = rcs1;
        oDCrodcis2.Value = rz2;

        oDCDATUM.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._datum);
        oDCDATDOR.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._datdor);
        // P_DATDOR is the baseline that Close compares the edited text against; an empty field
        // gives a null date.
        if (!__Usual.__InexactEquals(oDCDATDOR.Value, __Usual._NIL))
        {
            P_DATDOR = RT.CToD(RT.AsString(oDCDATDOR.Value));
        }
        else
        {
            P_DATDOR = __Date.NullDate();
        }
        oDCDATPRAV.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._datprav1);

        oDCdruhdokl.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._druhdokl);
        oDCdruhdokl1.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._popis);
        oDCsumadokl.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._sumadokl);
        oDCsumauhr.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._sumauhr);
        oDCsumazost.Value = OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._sumazost);
        oDCDruhPredpisu.Value = Core.AllTrim((string)OknaPriStarte.Functions.Send(oSel, "FIELDGET", FieldSymbols._druhpredpisu));
        // These values stay blank unless the branch below fills them, so the five controls are
        // always overwritten and never keep values from an earlier row.
        popis = "";
        cispre = "";
        druh = "";
        druh1 = "";
        druhkonania = "";
        sadzba = "";
        // The extra values are looked up only for the "Staré Mesto" version and only when the
        // document has a DruhPredpisu; the table is named by G.G_FORMAT[0].
        if (RT.__StringEquals(G.G_VERSION, "Staré Mesto") && !RT.Empty(oDCDruhPredpisu.Value))
        {
            if (__Usual.__InexactEquals(G.G_FORMAT_BEZ_ROK[0], "VEREJ"))
            {
                // Str pads numbers with spaces, so each one is trimmed; for rcs 123 and rcs1 4 the
                // filter is "rodcis=123 and rodcis1=4". Each column is read by a separate query.
                popis = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "uMiestnenie", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
                druh = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "popis", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
                druh1 = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "dat_roz", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
                druhkonania = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "r_z", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
                cispre = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "ciskon", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
            }
            else if (__Usual.__InexactEquals(G.G_FORMAT_BEZ_ROK[0], "PES"))
            {
                druh = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "typ_majit", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
                cispre = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "cip", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
                // For PES, the cip value fills both the popis control and the ciskon control.
                popis = cispre;
                druhkonania = Core.AllTrim((string)Util.SelectValueString(G.G_FORMAT[0], "cis_kon", "rodcis=" + Core.AllTrim(RT.Str(rcs)) + " and rodcis1=" + Core.AllTrim(RT.Str(rcs1))));
            }
        }
        // The mapping is not by name: druh goes to sadzba, druh1 to datrozh, druhkonania to
        // rozhodnutie, and cispre to ciskon.
        oDCpopis.Value = popis;
        oDCsadzba.Value = druh;
        oDCrozhodnutie.Value = druhkonania;
        oDCdatrozh.Value = druh1;
        oDCciskon.Value = cispre;
        return this;
    }
}

namespace OknaPriStarte
{
    public static class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pVlastnik" })]
        public static __Usual InfoUpomienkyInit(params __Usual[] args)
        {
            // ak je zakazane kontrolovat splatnost alebo ak je rok mensi ako 2013
            // alebo pristup je len PES nezobraz nic
            if (RT.Empty(G.GKontrolaSplatnosti) || RT.Val(G.G_ROK) < 2013 || RT.Len(G.G_PRISTUP) > 1)
            {
                return __Usual._NIL;
            }
            // Each call replaces the window held in G.oInfoUpomienky with a new one, and the
            // window is shown only when filling its list reports success.
            G.oInfoUpomienky = new InfoUpomienky(G.oShellOkno, __Usual._NIL);
            if ((bool)Send(G.oInfoUpomienky, "InfoUpomienkyListview"))
            {
                Send(G.oInfoUpomienky, "show");
            }
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual InfoDokladyInit(params __Usual[] args)
        {
            // The window lists the current payer's documents each time it shows; no payer yet, no window.
            if (G.G_InfoDoklady && !RT.IsNil(G.G_RODCIS))
            {
                // Only one window is kept in G.oInfoDoklady; AlterSize runs only when it is first
                // created, while its list is refilled on every call.
                if (G.oInfoDoklady == null)
                {
                    G.oInfoDoklady = new InfoDoklady(G.oShellOkno);
                    if (__Usual.__InexactEquals(G.G_FORMAT_BEZ_ROK[0], "VEREJ"))
                    {
                        Send(G.oInfoDoklady, "AlterSize");
                    }
                }
                Send(G.oInfoDoklady, "InfoDokladyListview", G.G_RODCIS);
                Send(G.oInfoDoklady, "show");
            }
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "cText", "pColumn", "ptmst" })]
        public static __Usual EvidOkno_DokladyCellEdit(params __Usual[] args)
        {
            int count = args != null ? args.Length : 0;
            __Usual cText = count >= 1 ? args[0] : __Usual._NIL;
            __Usual pColumn = count >= 2 ? args[1] : __Usual._NIL;
            __Usual ptmst = count >= 3 ? args[2] : __Usual._NIL;

            // Both dates stay default unless column 6 sets them.
            __Date datp = default(__Date);
            __Date datpp = default(__Date);

            string cVal = "update doklady set ";
            // Only column 6, the delivery date, adds the three date assignments to the statement.
            if (__Usual.__InexactEquals(pColumn, 6))
            {
                // Empty text clears both dates, and they are written as empty strings below.
                if (RT.Empty(cText))
                {
                    datp = __Date.NullDate();
                    datpp = __Date.NullDate();
                }
                else if (RT.Val(G.G_ROK) >= 2018)
                {
                    datp = RT.CToD((string)cText) + 30;
                    datp = (__Date)Util.DatumPravoplatnostiPosuv(datp);      //posunie dat.pravopl. na najblizsi pracovny den
                    datpp = datp + 15;                                          //posunie o 15 dni dalej
                    datpp = (__Date)Util.DatumPravoplatnostiPosuv(datpp);    //posunie dat.pravopl. na najblizsi pracovny den
                }
                else
                {
                    datp = RT.CToD((string)cText) + 15;
                    datp = (__Date)Util.DatumPravoplatnostiPosuv(datp);      //posunie dat.pravopl. na najblizsi pracovny den
                    datpp = datp + 15;                                          //posunie o 15 dni dalej
                    datpp = (__Date)Util.DatumPravoplatnostiPosuv(datpp);    //posunie dat.pravopl. na najblizsi pracovny den
                }
                if (!RT.Empty(cText) && __Usual.__InexactNotEquals(cText, "  .  .  "))
                {
                    // Either derived date before 2000 rejects the edit: a message is shown and
                    // false is returned before any SQL runs.
                    if (datpp < RT.CToD("01.01.2000"))
                    {
                        Util.OZT(cText, "Neplatný dátum");
                        return false;
                    }
                }
                if (!RT.Empty(cText) && __Usual.__InexactNotEquals(cText, "  .  .  "))
                {
                    if (datp < RT.CToD("01.01.2000"))
                    {
                        Util.OZT(cText, "Neplatný dátum");
                        return false;
                    }
                }
                // datprav1 takes the later date (datpp) and datprav takes the earlier one (datp);
                // the typed text is written as it stands after trimming and quote doubling.
                cVal = cVal + " datdor='" + QuoteSql(Core.AllTrim(RT.AsString(cText))) + "',datprav1='" + (datpp != __Date.NullDate() ? RT.DToC(datpp) : "") + "'";
                cVal = cVal + ",datprav='" + (datp != __Date.NullDate() ? RT.DToC(datp) : "") + "'";
            }
            // The row is chosen by its tmst alone.
            cVal = cVal + " where tmst='" + QuoteSql(RT.AsString(ptmst)) + "'";

            // The statement runs on the shell window's connection; on failure it is rolled back
            // and false is returned, which makes Close skip its follow-up.
            if (!(bool)Send(G.oShellOkno, "StmtExec", cVal))
            {
                Send(G.oShellOkno, "Rollback");
                return false;
            }
            else
            {
                Send(G.oShellOkno, "Commit");
                // After the commit, the delivery date and the later date of legal effect are also
                // passed to the payment and registry helpers for the same tmst.
                Util.ZapisDatdorDoSplatky(0, 0, RT.CToD((string)cText), datpp, ptmst);
                Util.ZapisDatdorDoRegistratury(RT.CToD((string)cText), ptmst);
            }
            return true;
        }

        /// <summary>
        /// Calls the named method on the target by late binding through the X# runtime, so a
        /// misspelt name fails only at run time.
        /// </summary>
        internal static __Usual Send(object target, string method, params __Usual[] args)
        {
            return RT.__InternalSend(target, method, args);
        }

        internal static string QuoteSql(string text)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal, for
            // example a'b becomes a''b; null gives an empty string.
            return text == null ? "" : text.Replace("'", "''");
        }
    }
}
