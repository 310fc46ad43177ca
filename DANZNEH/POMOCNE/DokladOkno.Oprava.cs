/*
 * Validates, loads and opens the document editing window. NaplnOkno copies the current record of
 * oAktBrowser's server into the form controls. KontrolyOk checks dates, the document type and
 * amount totals before the form is accepted, and returns false at the first failure.
 * Rôzne_Nová_veta inserts a row through a callback, commits or rolls back on the owner, reopens
 * the query with the new id and then calls Rôzne_Oprava, which opens a fresh DokladOkno.
 * P_InsertTimestamp carries the new id from the insert into that window and is cleared right after
 * the handover.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using Core = XSharp.Core.Functions;


public partial class DokladOkno : VO.DataWindow
{
    /// <summary>
    /// Returns true only when every check passes. Each failure shows a message and returns false at
    /// once, so later checks are skipped.
    /// </summary>
    public virtual __Usual KontrolyOk(params __Usual[] x)
    {
        __Float sucet;

        // The dispatch date is mandatory; an empty date compares equal to CToD("").
        if (__Usual.__InexactEquals(oDCDATUM.Value, CToD("")))
        {
            Send(oHodinyOkno, "Hide");
            OZT(DToC((__Date)oDCDATUM.Value), "Nie je vyplnený dátum odoslania");
            return false;
        }
        // A filled date earlier than 01.01.1900 is rejected. An empty date passes because the
        // first half of the condition skips it.
        if (__Usual.__InexactNotEquals(oDCDATUM.Value, CToD("")) && (__Date)oDCDATUM.Value < CToD("01.01.1900"))
        {
            Send(oHodinyOkno, "Hide");
            OZT(DToC((__Date)oDCDATUM.Value), "Nesprávny dátum");
            return false;
        }
        // The same lower bound applies to DATDOR, DATPRAV and DATPRAV1, each of which may stay
        // empty.
        if (__Usual.__InexactNotEquals(oDCDATDOR.Value, CToD("")) && (__Date)oDCDATDOR.Value < CToD("01.01.1900"))
        {
            Send(oHodinyOkno, "Hide");
            OZT(DToC((__Date)oDCDATDOR.Value), "Nesprávny dátum");
            return false;
        }
        if (__Usual.__InexactNotEquals(oDCDATPRAV.Value, CToD("")) && (__Date)oDCDATPRAV.Value < CToD("01.01.1900"))
        {
            Send(oHodinyOkno, "Hide");
            OZT(DToC((__Date)oDCDATPRAV.Value), "Nesprávny dátum");
            return false;
        }
        if (__Usual.__InexactNotEquals(oDCDATPRAV1.Value, CToD("")) && (__Date)oDCDATPRAV1.Value < CToD("01.01.1900"))
        {
            Send(oHodinyOkno, "Hide");
            OZT(DToC((__Date)oDCDATPRAV1.Value), "Nesprávny dátum");
            return false;
        }
        // A type holding only spaces counts as missing, because it is trimmed before its length is
        // tested.
        if (Core.SLen(Core.AllTrim((string)DocTypeCombo.Value)) == 0)
        {
            Send(oHodinyOkno, "Hide");
            WarningMessage("Oznam", "Nie je vyplnený druh dokladu");
            return false;
        }
        // This check runs from year 2013 when G_DANZNEHN is set and DruhPredpisu is non-empty and
        // inexactly unequal to "8". Only byty+stavby+pozemky pass through EuroOdsekni; pes,
        // autpred and autnevyh are added unchanged.
        if (Val(G_ROK) >= 2013 && G_DANZNEHN && !Empty(oDCDruhPredpisu.Value) &&
                __Usual.__InexactNotEquals(oDCDruhPredpisu.Value, "8"))
        {
            sucet = (__Float)(EuroOdsekni(oDCbyty.Value + oDCstavby.Value + oDCpozemky.Value) +
                    oDCPes.Value + oDCautpred.Value + oDCautnevyh.Value);
            // Both sides are compared as text from Str(value, 12, 2), so values that format to the
            // same two-decimal string match; for example, 12.3 and 12.30 both give "       12.30".
            // Unlike the date checks, this failure does not hide oHodinyOkno.
            if (Str(oDCsumadokl.Value, 12, 2) != Str(sucet, 12, 2))
            {
                OZT("Chyba", "Suma dokladu " + Str(oDCsumadokl.Value, 12, 2) + " sa nerovná sume byty+stavby+pozemky+pes+autpred+autnevyh:" + Str(sucet, 12, 2));
                return false;
            }
        }
        // With G_Telbetec, from year 2018 and when the first G_FORMAT_BEZ_ROK entry is "ROZVOJ",
        // the amount must equal EuroOdsekni(byty + stavby) alone. The message calls these two
        // parts 68% and 32%.
        if (G_Telbetec)
        {
            if (Val(G_ROK) >= 2018 && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ROZVOJ"))
            {
                sucet = (__Float)EuroOdsekni(oDCbyty.Value + oDCstavby.Value);
                if (Str(oDCsumadokl.Value, 12, 2) != Str(sucet, 12, 2))
                {
                    OZT("Chyba", "Suma dokladu " + Str(oDCsumadokl.Value, 12, 2) + " sa nerovná sume 68%+32%:" + Str(sucet, 12, 2));
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Fetches the server again for every field, so each value comes from whatever record it is on
    /// when this method runs.
    /// </summary>
    public virtual __Usual NaplnOkno(params __Usual[] x)
    {
        oDCRODCIS.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "rodcis");
        oDCrodcis1.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "rodcis1");
        oDCrodcis2.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "rodcis2");
        oDCpov_rodcis.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "pov_rodcis");
        oDCPRIEZVISKO.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "priezvisko");
        oDCKS.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "ks");
        // prav and prijata become true only when their value compares inexactly equal to the text
        // ".T."; any other value sets false.
        LegalEntityCheck.Value = __Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "prav"), ".T.") ? true : false;
        oDCprijata.Value = __Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "prijata"), ".T.") ? true : false;
        oDCDATUM.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datum");
        oDCDATDOR.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datdor");
        oDCDATPRAV.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datprav");
        oDCDATPRAV1.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datprav1");
        // Text fields are trimmed, while numeric and date fields are copied as they are.
        oDCpopis.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "popis"));
        // A blank druhdokl falls back to the first entry of G_CISELNIK.
        if (Core.SLen(Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "druhdokl"))) != 0)
        {
            DocTypeCombo.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "druhdokl");
        }
        else
        {
            DocTypeCombo.Value = G_CISELNIK[0];
        }
        oDCcisdokl.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "cisdokl"));
        oDCcpodania.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "cpodania"));
        oDCsumadokl.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "sumadokl");
        oDCsumauhr.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "sumauhr");
        oDCsumazost.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "sumazost");
        oDCdatpredpis.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datpredpis");
        oDCcisposta.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "cisposta"));
        oDCStavRegZaznamu.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "StavRegZaznamu"));
        oDCdatposta.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datposta");
        oDCTalmelorTyp.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "TalmelorTyp"));
        oDCDruhPredpisu.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "DruhPredpisu"));
        oDCTypGinis.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "TypGinis"));
        oDCPidGinis.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "PidGinis"));
        oDCobalka.Value = Core.AllTrim((string)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Obalka"));
        oDCKodObalka.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "KodObalka");
        oDCbyty.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "byty");
        oDCstavby.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "stavby");
        oDCpozemky.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "pozemky");
        oDCPes.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "pes");
        oDCautpred.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "autpred");
        oDCautnevyh.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "autnevyh");
        // datstorno is loaded only when G_THINK is set or the login, lowercased, is "tester".
        // Otherwise the control keeps whatever value it already had.
        if (G_THINK || Core.Lower(SQL_KOD_LOGIN) == "tester")
        {
            oDCdatstorno.Value = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "datstorno");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Creates a new document row and opens it for editing. Returns NIL if the insert gives no id,
    /// and the window itself otherwise.
    /// </summary>
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        string id = "";
        Send(oHodinyOkno, "Info", "Doklady", "Nová veta");

        // Identity data of the list's payer for the current "ks" must be set before the insert uses them.
        id = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, IVarGet(__Usual.ToObject(Server), "ks"), () => InsertIntoDoklady());
        // An empty id means no row was inserted, so the owner's transaction is rolled back and no
        // editor opens.
        if (Core.SLen(id) == 0)
        {
            Send(oHodinyOkno, "Hide");
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }

        // The id must be stored before Rôzne_Oprava runs, because that method passes it to the new
        // window and then clears it.
        P_InsertTimestamp = id;

        // The commit comes before the query is reopened with the new id, and Rôzne_Oprava then
        // works on the reopened server.
        Send(Owner, "Commit");

        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, id, __Usual._NIL, __Usual._NIL, this);

        Rôzne_Oprava();
        Send(oHodinyOkno, "Hide");

        return this;
    }

    /// <summary>
    /// Opens a new DokladOkno for the server's current record. This window stays open and is passed
    /// as the new window's fourth constructor argument.
    /// </summary>
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        object oDOK;

        // BOF and EOF together mean the selection has no rows, so nothing opens.
        if ((bool)IVarGet(__Usual.ToObject(Server), "BOF") && (bool)IVarGet(__Usual.ToObject(Server), "EOF"))
        {
            OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        // The shell refills the "cisdoklady" code list with column "popis" before the window is
        // built.
        Send(oShellOkno, "NaplnCiselnik", "cisdoklady", "popis");

        oDOK = new DokladOkno(Owner, __Usual._NIL, __Usual._NIL, this);
        // The pending insert id is handed over and cleared here, so a later plain edit opens
        // without it.
        IVarPut(oDOK, "P_InsertTimestamp", P_InsertTimestamp);
        P_InsertTimestamp = "";

        // The new window becomes the global oAktualneOkno.
        oAktualneOkno = oDOK;

        IVarPut(oDOK, "Size", G_POPL_SIZE);

        // The window is placed at (1,1) with size G_POPL_SIZE. EnableDoklad runs before Show, and
        // StavRiadok receives this window after it is shown.
        IVarPut(oDOK, "Origin", new VO.Point(1, 1));
        Send(oDOK, "EnableDoklad");
        Send(oDOK, "Show");
        Send(oDOK, "StavRiadok", this);

        return this;
    }
}
