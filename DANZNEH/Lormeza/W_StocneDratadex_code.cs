/*
 * Recalculates and edits water and sewage charges on a data window, and adds, deletes and opens
 * its records for editing. PrepocetDane reads per-period rates from global parameter arrays and
 * derives four periods of consumption from a chain of meter readings. It prices each period and
 * rolls the totals into the amount due and the unpaid balances; PreValidate reruns it on edit
 * windows. Rôzne_Nová_veta inserts a record and hands over to Rôzne_Oprava, which opens a second
 * instance of this window on the current row. Rôzne_Vymaž_vetu deletes the current row by its tmst
 * value, logs it, commits, and reopens the list on the row that followed it.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

public partial class W_StocneDratadex : DataWindow
{
    /// <summary>
    /// Fills the water, sewage and combined amount fields for four billing periods, then the
    /// summary fields, and returns the amount due (oDCP_DAN), or -1 when a tariff entry is missing.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] x)
    {
        // The found position is only a presence check; the rates below are always read from fixed
        // slots 0 (water), 1 (sewage) and 2 (previous-year amount).
        uint nPozicia = AScan(Global.Functions.G_A_POPIS, "Vodné");
        if (nPozicia == 0)
        {
            Utilities.Functions.OZT("Vodné", "Nenašiel sa v číselníku");
            return -1;
        }

        // Each array holds one period's value, and the suffixes Tri, Dva, Jeden and none match the
        // fields with suffix 3, 2, 1 and none.
        __Float nVodJednotkaTri = (__Float)Global.Functions.G_A_PARAM2[0];
        __Float nVodJednotkaDva = (__Float)Global.Functions.G_A_PARAM1[0];
        __Float nVodJednotkaJeden = (__Float)Global.Functions.G_A_PODN[0];
        __Float nVodJednotka = (__Float)Global.Functions.G_A_ZAKL[0];

        nPozicia = AScan(Global.Functions.G_A_POPIS, "Stočné");
        if (nPozicia == 0)
        {
            Utilities.Functions.OZT("Stočné", "Nenašiel sa v číselníku");
            return -1;
        }

        __Float nStoSadzbaTri = (__Float)Global.Functions.G_A_PARAM2[1];
        __Float nStoSadzbaDva = (__Float)Global.Functions.G_A_PARAM1[1];
        __Float nStoSadzbaJeden = (__Float)Global.Functions.G_A_PODN[1];
        __Float nStoSadzba = (__Float)Global.Functions.G_A_ZAKL[1];

        __Float nMinulyRokTri = (__Float)Global.Functions.G_A_PARAM2[2];
        __Float nMinulyRokDva = (__Float)Global.Functions.G_A_PARAM1[2];
        __Float nMinulyRokJeden = (__Float)Global.Functions.G_A_PODN[2];
        __Float nMinulyRok = (__Float)Global.Functions.G_A_ZAKL[2];

        // With Korekcia set, the twelve amount fields are editable and keep what the user typed,
        // and only the summary at the end is recomputed; otherwise they are locked and
        // recalculated below.
        if ((bool)oDCKorekcia.Value)
        {
            oDCvodne.ReadOnly = false;
            oDCvodne1.ReadOnly = false;
            oDCvodne2.ReadOnly = false;
            oDCvodne3.ReadOnly = false;
            oDCstocne.ReadOnly = false;
            oDCstocne1.ReadOnly = false;
            oDCstocne2.ReadOnly = false;
            oDCstocne3.ReadOnly = false;
            oDCvodsto.ReadOnly = false;
            oDCvodsto1.ReadOnly = false;
            oDCvodsto2.ReadOnly = false;
            oDCvodsto3.ReadOnly = false;
        }
        else
        {
            oDCvodne.ReadOnly = true;
            oDCvodne1.ReadOnly = true;
            oDCvodne2.ReadOnly = true;
            oDCvodne3.ReadOnly = true;
            oDCstocne.ReadOnly = true;
            oDCstocne1.ReadOnly = true;
            oDCstocne2.ReadOnly = true;
            oDCstocne3.ReadOnly = true;
            oDCvodsto.ReadOnly = true;
            oDCvodsto1.ReadOnly = true;
            oDCvodsto2.ReadOnly = true;
            oDCvodsto3.ReadOnly = true;
        }

        // The readings form a chain pocstav → konstav3 → konstav2 → konstav1 → konstav, and each
        // period's consumption is the difference between its reading and the previous one in the
        // chain. The flags run the other way: PlatVodne1 and PlatStocne1 govern period 3, and
        // PlatVodne4 and PlatStocne4 govern the period without a suffix.
        if (!(bool)oDCKorekcia.Value)
        {
            if (__Usual.__InexactEquals(oDCPlatVodne1.Value, "A") &&
                (__Usual.__InexactNotEquals(oDCkonstav3.Value, 0) && !(bool)oDCKorekcia.Value))
            {
                // Example: pocstav 100 and konstav3 130 give oDCpocet3 = 30, and at a rate of 1.5
                // the amount passed to EuroOdsekni is 45.0. A period whose own reading is 0, or
                // whose flag is not "A", is charged 0.
                oDCpocet3.Value = oDCkonstav3.Value - oDCpocstav.Value;
                oDCvodne3.Value = Utilities.Functions.EuroOdsekni((__Float)oDCpocet3.Value * nVodJednotkaTri);
            }
            else
            {
                oDCvodne3.Value = 0;
            }

            if (__Usual.__InexactEquals(oDCPlatVodne2.Value, "A") &&
                (__Usual.__InexactNotEquals(oDCkonstav2.Value, 0) && !(bool)oDCKorekcia.Value))
            {
                oDCpocet2.Value = oDCkonstav2.Value - oDCkonstav3.Value;
                oDCvodne2.Value = Utilities.Functions.EuroOdsekni((__Float)oDCpocet2.Value * nVodJednotkaDva);
            }
            else
            {
                oDCvodne2.Value = 0;
            }

            if (__Usual.__InexactEquals(oDCPlatVodne3.Value, "A") &&
                (__Usual.__InexactNotEquals(oDCkonstav1.Value, 0) && !(bool)oDCKorekcia.Value))
            {
                oDCpocet1.Value = oDCkonstav1.Value - oDCkonstav2.Value;
                oDCvodne1.Value = Utilities.Functions.EuroOdsekni((__Float)oDCpocet1.Value * nVodJednotkaJeden);
            }
            else
            {
                oDCvodne1.Value = 0;
            }

            if (__Usual.__InexactEquals(oDCPlatVodne4.Value, "A") &&
                (__Usual.__InexactNotEquals(oDCkonstav.Value, 0) && !(bool)oDCKorekcia.Value))
            {
                oDCpocet.Value = oDCkonstav.Value - oDCkonstav1.Value;
                oDCvodne.Value = Utilities.Functions.EuroOdsekni((__Float)oDCpocet.Value * nVodJednotka);
            }
            else
            {
                oDCvodne.Value = 0;
            }

            // Sewage uses the same consumption differences but is not passed through EuroOdsekni
            // and is not stored in the oDCpocet fields.
            if (__Usual.__InexactEquals(oDCPlatStocne1.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav3.Value, 0))
            {
                oDCstocne3.Value = (__Float)(oDCkonstav3.Value - oDCpocstav.Value) * nStoSadzbaTri;
            }
            else
            {
                oDCstocne3.Value = 0;
            }

            if (__Usual.__InexactEquals(oDCPlatStocne2.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav2.Value, 0))
            {
                oDCstocne2.Value = (__Float)(oDCkonstav2.Value - oDCkonstav3.Value) * nStoSadzbaDva;
            }
            else
            {
                oDCstocne2.Value = 0;
            }

            if (__Usual.__InexactEquals(oDCPlatStocne3.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav1.Value, 0))
            {
                oDCstocne1.Value = (__Float)(oDCkonstav1.Value - oDCkonstav2.Value) * nStoSadzbaJeden;
            }
            else
            {
                oDCstocne1.Value = 0;
            }

            if (__Usual.__InexactEquals(oDCPlatStocne4.Value, "A") && __Usual.__InexactNotEquals(oDCkonstav.Value, 0))
            {
                oDCstocne.Value = (__Float)(oDCkonstav.Value - oDCkonstav1.Value) * nStoSadzba;
            }
            else
            {
                oDCstocne.Value = 0;
            }

            // Combined amounts must be built before the previous-year additions below, because
            // those checks test these totals.
            oDCvodsto.Value = oDCvodne.Value + oDCstocne.Value;
            oDCvodsto1.Value = oDCvodne1.Value + oDCstocne1.Value;
            oDCvodsto2.Value = oDCvodne2.Value + oDCstocne2.Value;
            oDCvodsto3.Value = oDCvodne3.Value + oDCstocne3.Value;

            // The previous-year amount is added once to a period when either of its flags is "A"
            // and either its total or its reading is nonzero, so it can apply even when both
            // priced amounts are 0.
            if ((__Usual.__InexactEquals(oDCPlatVodne1.Value, "A") || __Usual.__InexactEquals(oDCPlatStocne1.Value, "A")) &&
                (__Usual.__InexactNotEquals(oDCvodsto3.Value, 0) || __Usual.__InexactNotEquals(oDCkonstav3.Value, 0)))
            {
                oDCvodsto3.Value = oDCvodsto3.Value + nMinulyRokTri;
            }
            if ((__Usual.__InexactEquals(oDCPlatVodne2.Value, "A") || __Usual.__InexactEquals(oDCPlatStocne2.Value, "A")) &&
                (__Usual.__InexactNotEquals(oDCvodsto2.Value, 0) || __Usual.__InexactNotEquals(oDCkonstav2.Value, 0)))
            {
                oDCvodsto2.Value = oDCvodsto2.Value + nMinulyRokDva;
            }
            if ((__Usual.__InexactEquals(oDCPlatVodne3.Value, "A") || __Usual.__InexactEquals(oDCPlatStocne3.Value, "A")) &&
                (__Usual.__InexactNotEquals(oDCvodsto1.Value, 0) || __Usual.__InexactNotEquals(oDCkonstav1.Value, 0)))
            {
                oDCvodsto1.Value = oDCvodsto1.Value + nMinulyRokJeden;
            }
            if ((__Usual.__InexactEquals(oDCPlatVodne4.Value, "A") || __Usual.__InexactEquals(oDCPlatStocne4.Value, "A")) &&
                (__Usual.__InexactNotEquals(oDCvodsto.Value, 0) || __Usual.__InexactNotEquals(oDCkonstav.Value, 0)))
            {
                oDCvodsto.Value = oDCvodsto.Value + nMinulyRok;
            }
        }

        // When oDCsctk is set, the amount due is forced to 0 regardless of the period totals.
        if (!(bool)oDCsctk.Value)
        {
            oDCP_DAN.Value = oDCvodsto.Value + oDCvodsto1.Value + oDCvodsto2.Value + oDCvodsto3.Value;
        }
        else
        {
            oDCP_DAN.Value = 0;
        }
        // Each outstanding balance is the charged amount minus what has been paid, and oDCspolu
        // adds the two balances together.
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
        oDCspolu.Value = oDCzvysp_dan.Value + oDCzvyspok.Value;
        return oDCP_DAN.Value;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] x)
    {
        // The base validation runs first, and the recalculation then happens only in a window
        // captioned "[Stočné-oprava]". In that case BolaZmena is also set, so the record counts as
        // changed.
        base.PreValidate();
        if (__Usual.__InexactEquals(this.Caption, "[Stočné-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        // Shows the busy window, which is hidden again only on the successful path below.
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Stočné", "Nová veta");
        // The window (its Filter dropped) is reopened on the payer's new record before the edit form opens, so the edit form
        // starts on that record.
        if (Utilities.Functions.NovaVetaZoznamu(this, n => Lormeza.Functions.InsStocneDratadex(n)).Length == 0)
        {
            // An empty result from NovaVetaZoznamu means no record was created, so no edit form is
            // opened.
            return __Usual._NIL;
        }
        Rôzne_Oprava();

        Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        // Record number, payer code, amount and record count are captured before the prompt,
        // because the navigation further down moves the server and the journal entry needs these
        // values.
        __Usual _RecNo = IVarGet(__Usual.ToObject(Server), "RECNO");
        string cPom = "";
        __Usual rodcis = IVarGet(__Usual.ToObject(Server), "rodcis");
        __Usual p_dan = IVarGet(__Usual.ToObject(Server), "p_dan");
        string dtPom = "";
        string dtPom1 = "";
        __Usual reccount = IVarGet(__Usual.ToObject(Server), "reccount");

        string _cMessage = "Skutočne chceš vymazať?";
        TextBox oBox = new TextBox(Owner, "Vymazanie", _cMessage);
        oBox.Type = 36;
        __Usual nRetVys = oBox.Show();
        // Deletion continues only when Show returns 6; any other answer leaves the data untouched.
        if (__Usual.__InexactNotEquals(nRetVys, 6))
        {
            return __Usual._NIL;
        }
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "odpady", "Vymazanie vety");

        // tmst identifies the row both for the SQL delete and for repositioning the list
        // afterwards.
        dtPom = (string)IVarGet(__Usual.ToObject(Server), "tmst");
        // On the last record there is no following row, and "EOF" is passed on instead. Otherwise
        // the next row's tmst is read and the server steps back. If that step lands at EOF, dtPom1
        // stays an empty string.
        if (__Usual.__InexactEquals(_RecNo, reccount))
        {
            dtPom1 = "EOF";
        }
        else
        {
            Send(Server, "skip");
            if (!(bool)IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                dtPom1 = (string)IVarGet(__Usual.ToObject(Server), "tmst");
                Send(Server, "skip", -1);
            }
        }

        // Single quotes in tmst are doubled so the value stays one SQL string literal, and the
        // table name comes from the first G_FORMAT entry.
        cPom = "delete from " + (string)Global.Functions.G_FORMAT[0] +
            " where tmst='" + (dtPom ?? "").Replace("'", "''") + "'";

        // A failed delete is rolled back and skips the journal entry and the commit.
        if (!(bool)Send(Owner, "StmtExec", cPom))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }

        // The count is reduced locally, because the server's value was read before the delete.
        reccount = reccount - 1;

        // The journal entry is written before Commit, so it is committed together with the delete.
        Send(Owner, "P_Zurnal", dtPom, Global.Functions.CCODE, rodcis, "V", "M", "odpady", 0, __Usual._NIL, p_dan);

        Send(Owner, "Commit");
        // When the last record has been deleted, the window is closed through _Návrat(-1) instead
        // of being reopened.
        if (__Usual.__InexactEquals(reccount, 0))
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
            _Návrat(-1);
            return __Usual._NIL;
        }

        Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
        // The list is reopened positioned by dtPom1, which holds the following row's tmst, "EOF"
        // or an empty string.
        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, dtPom1, __Usual._NIL, __Usual._NIL,
            __Usual._NIL, new __Usual(this));
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        // BOF and EOF together mean the selection has no rows, so there is nothing to edit.
        if ((bool)IVarGet(__Usual.ToObject(Server), "BOF") && (bool)IVarGet(__Usual.ToObject(Server), "EOF"))
        {
            Utilities.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }

        // The edit form is another instance of this window, given this window as its last argument
        // and StavRiadok(this) once it is shown. It gets the global popup size and an origin of
        // (1,1), and EnableSto is sent before show.
        object FormGuSto = new W_StocneDratadex(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
        IVarPut(FormGuSto, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
        IVarPut(FormGuSto, "Origin", new __Usual(new Point(1, 1)));
        Send(new __Usual(FormGuSto), "EnableSto");
        Send(new __Usual(FormGuSto), "show");
        Send(new __Usual(FormGuSto), "StavRiadok", new __Usual(this));
        return new __Usual(this);
    }
}
