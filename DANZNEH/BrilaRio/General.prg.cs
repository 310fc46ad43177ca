/*
 * Manages a grave-record window: it recalculates a grave's fee and validity period from form
 * fields, opens edit windows, adds new grave rows and refreshes the window caption. PrepocetDane
 * looks up the entered type in G.G_A_POPIS and prices it by year count. PreValidate either
 * recalculates it (edit caption) or fills the list and euro fields. Rôzne_Nová_veta inserts a row
 * inside an Owner-managed transaction, then reuses Rôzne_Oprava, which opens a new W_Hroby and has
 * it rewrite this window's caption through StavRiadok.
 */
#pragma warning disable 1591
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using Util = UTILDZN.Functions;

public partial class W_Hroby : DataWindow
{
    /// <summary>
    /// Passing any non-NIL argument skips writing the results back to the form; the computed fee is
    /// returned instead.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        __Usual BezZapisu = args == null || args.Length < 1 ? __Usual._NIL : args[0];

        __Usual LDAN_N = oDCP_DAN.Value;
        __Usual LZDAN_N = oDCzvysp_dan.Value;
        __Usual LDAN_SPOLU = oDCspolu.Value;

        __Usual LDATUMOD_D = oDCdatumod.Value;
        __Usual LDATUMDO_D = oDCdatumdo.Value;
        __Usual LPARAM1_U = oDCjedcena.Value;

        string LSPEC_HRO = Core.Lower(Core.AllTrim((string)oDCspec_hrobu.Value));

        // The match ignores case on both sides; AScan returns a 1-based position, or 0 when
        // nothing matches.
        uint LNPOS = RT.AScan(G.G_A_POPIS, new __Usual(new CodeBlock(
            new UsualFunc<__Usual, __Usual>(x => RT.__StringEquals(Core.Lower((string)x), LSPEC_HRO)),
            "{|x|Lower(x)=lspec_hro}")));

        // An unknown type returns -1 and changes no field; a message is shown only for non-blank
        // text.
        if (LNPOS == 0)
        {
            if (RT.Len((__Usual)Core.AllTrim(LSPEC_HRO)) != 0)
            {
                Util.OZT(LSPEC_HRO, "Nenachádza sa v KOEF");
            }

            return -1;
        }

        // G_A_PARAM1 is read in parallel with G_A_POPIS, so the 1-based position is shifted to a
        // 0-based index.
        LPARAM1_U = G.G_A_PARAM1[(int)LNPOS - 1];

        // The fee is charged only when the start date's trailing four characters equal G.G_ROK;
        // any other year gives 0.
        if (RT.__StringEquals(Core.Right(Core.AllTrim(RT.DToC((__Date)oDCdatumod.Value)), 4), G.G_ROK))
        {
            LDAN_N = Util.EuroOdsekni(oDCrokov.Value * LPARAM1_U);
        }
        else
        {
            LDAN_N = 0;
        }

        // The remaining amount is the new fee minus what the uhrp_dan field holds, and that
        // difference becomes the total.
        LZDAN_N = LDAN_N - oDCuhrp_dan.Value;

        LDAN_SPOLU = Util.EuroOdsekni(LZDAN_N);

        if (oDCrokov.Value > 0 && !RT.Empty(oDCdatumod.Value))
        {
            // Both branches build the end date from a string whose first six characters are day
            // and month. With a 1 January start, 3 years ending 31.12 of start year + 2. Otherwise
            // the day before the start, with its year moved forward: a 15.03.2020 start and 2
            // years give 14.03.2022.
            if (RT.__StringEquals(RT.SubStr(RT.DToC((__Date)oDCdatumod.Value), 1, 6), "01.01."))
            {
                LDATUMDO_D = RT.CToD("31.12." + RT.Str((__Usual)RT.Year((__Date)oDCdatumod.Value) + oDCrokov.Value - 1, 4));
            }
            else
            {
                LDATUMDO_D = RT.CToD(RT.SubStr(RT.DToC((__Date)(oDCdatumod.Value - 1)), 1, 6) + RT.Str((__Usual)RT.Year((__Date)(oDCdatumod.Value - 1)) + oDCrokov.Value, 4));
            }
        }

        // The euro amounts are computed from the new fee and total, which are written back to the
        // fields below.
        if (G.GEuro)
        {
            oDCeP_DAN.Value = Util.ZaokrDualSk((__Float)LDAN_N * G.GEuroKurz);
            oDCeuhrp_dan.Value = Util.ZaokrDualSk((__Float)oDCuhrp_dan.Value * G.GEuroKurz);
            oDCespolu.Value = Util.ZaokrDualSk((__Float)LDAN_SPOLU * G.GEuroKurz);
        }

        // The euro fields above are updated even when the write-back below is skipped.
        if (__Usual.__InexactEquals(BezZapisu, __Usual._NIL))
        {
            oDCP_DAN.Value = LDAN_N;
            oDCzvysp_dan.Value = LZDAN_N;
            oDCspolu.Value = LDAN_SPOLU;
            oDCdatumod.Value = LDATUMOD_D;
            oDCdatumdo.Value = LDATUMDO_D;
            oDCjedcena.Value = LPARAM1_U;

            return oDCP_DAN.Value;
        }

        return LDAN_N;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        base.PreValidate();

        // A record with no RODCIS value skips both the recalculation and the list fill.
        if (__Usual.__InexactEquals(oDCRODCIS.Value, 0) || __Usual.__InexactEquals(oDCRODCIS.Value, __Usual._NIL))
        {
            return __Usual._NIL;
        }

        // In the edit window the fee is recalculated and stored, and the window is marked as
        // changed.
        if (__Usual.__InexactEquals(Caption, "[Hroby-oprava]"))
        {
            PrepocetDane();

            BolaZmena = true;
        }
        else
        {
            NaplnZoznam(oDCtmst.Value);

            if (G.GEuro)
            {
                // Outside the edit window the euro fields come from the stored amounts, not from a
                // recalculation.
                oDCeP_DAN.Value = Util.ZaokrDualSk((__Float)oDCP_DAN.Value * G.GEuroKurz);
                oDCeuhrp_dan.Value = Util.ZaokrDualSk((__Float)oDCuhrp_dan.Value * G.GEuroKurz);
                oDCespolu.Value = Util.ZaokrDualSk((__Float)oDCspolu.Value * G.GEuroKurz);
            }
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "Right" })]
    public virtual __Usual PridajColumn(params __Usual[] args)
    {
        int count = args == null ? 0 : args.Length;
        __Usual plist = count < 1 ? __Usual._NIL : args[0];
        __Usual symname = count < 2 ? __Usual._NIL : args[1];
        __Usual dlzka = count < 3 ? __Usual._NIL : args[2];
        __Usual caption = count < 4 ? __Usual._NIL : args[3];
        __Usual right = count < 5 ? __Usual._NIL : args[4];

        // Columns default to the standard alignment; a true Right argument sets Alignment to 1.
        if (__Usual.__InexactEquals(right, __Usual._NIL))
        {
            right = false;
        }

        ListViewColumn column = new ListViewColumn();

        column.NameSym = symname;
        column.Width = dlzka;
        column.Caption = caption;

        if ((bool)right)
        {
            column.Alignment = 1;
        }

        RT.__InternalSend(plist, "addColumn", new __Usual(column));

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        string u = "";

        // The new row's number comes from the current row set's SQL, narrowed by Owner into a
        // where clause, so the maximum is taken within that scope.
        __Usual LRODCISLO_C = RT.__InternalSend(Owner, "ZistiWhere", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));

        SQLSelect LSELECT = new SQLSelect("select maxr=max(rodcis1) from " + G.G_FORMAT[0] + " where " + LRODCISLO_C, new __Usual(G.oSpojenie1));
        LSELECT.Execute();

        // If the select reports an error, nothing is inserted and no transaction call is made.
        if (!(bool)Util.ShowSelError_xide(false, false, new __Usual(LSELECT)))
        {
            return __Usual._NIL;
        }

        int LNMAX = (int)(LSELECT.FIELDGET(ControlSymbols._maxr) + 1);
        LSELECT.Close();

        RT.__InternalSend(new __Usual(G.oHodinyOkno), "Info", "Hroby", "Nová veta");

        RT.__InternalSend(Owner, "ZistiIdentUdaje", RT.IVarGet(__Usual.ToObject(Server), "ks"));

        u = (string)BrilaRio.Functions.InsHrob(LNMAX);

        // An empty string from InsHrob counts as failure and rolls the Owner's transaction back.
        if (RT.Len((__Usual)u) == 0)
        {
            RT.__InternalSend(Owner, "Rollback");

            return __Usual._NIL;
        }

        RT.__InternalSend(Owner, "Commit");

        // After the commit, the fee window is reopened for the new key and the edit window is
        // opened on the current row.
        Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, u, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));

        Rôzne_Oprava();

        RT.__InternalSend(new __Usual(G.oHodinyOkno), "hide");

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        // The server being at both BOF and EOF means the selection is empty, so no edit window
        // opens.
        if ((bool)RT.IVarGet(__Usual.ToObject(Server), "BOF") && (bool)RT.IVarGet(__Usual.ToObject(Server), "EOF"))
        {
            Util.OZT("Oznam", "Prázdny výber");

            return __Usual._NIL;
        }

        __Usual LOBJECT = new __Usual(new W_Hroby(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this)));
        RT.IVarPut(__Usual.ToObject(LOBJECT), "Size", new __Usual(G.G_POPL_SIZE));
        RT.IVarPut(__Usual.ToObject(LOBJECT), "Origin", new __Usual(new Point(1, 1)));
        RT.__InternalSend(LOBJECT, "EnableHrob");
        RT.__InternalSend(LOBJECT, "show");
        // This window is passed as the argument, so it is this window's caption, not the new
        // one's, that gets refreshed.
        RT.__InternalSend(LOBJECT, "StavRiadok", new __Usual(this));

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] args)
    {
        __Usual ppointer = args == null || args.Length < 1 ? __Usual._NIL : args[0];
        // Without an argument the method updates this window's own caption.
        __Usual okno = ppointer == __Usual._NIL ? new __Usual(this) : ppointer;

        __Usual zaciatok = Core.At("[", (string)RT.IVarGet(__Usual.ToObject(okno), "Caption"));
        __Usual koniec = Core.At("]", (string)RT.IVarGet(__Usual.ToObject(okno), "Caption"));

        if (zaciatok == 0 || koniec == 0)
        {
            RT.__InternalSend(new __Usual(G.oShellOkno), "WarningMessage", "StavRiadok", RT.IVarGet(__Usual.ToObject(okno), "Caption") + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }

        // Only the text from "[" to "]" is kept before the record counter is appended, so repeated
        // calls replace the old status instead of stacking it. For "[Hroby]  Veta:3/10" at record
        // 5 of 12 the result is "[Hroby]  Veta:5/12".
        __Usual u = RT.SubStr(RT.IVarGet(__Usual.ToObject(okno), "Caption"), zaciatok, koniec - zaciatok + 1);

        u = u + ("  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(okno), "server")), "RecNo"), 6)));

        u = u + "/";

        u = u + Core.AllTrim(RT.Str(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(okno), "server")), "RecCount"), 6));

        // Filter and index notes are appended only when their global strings are non-empty.
        if (RT.Len((__Usual)G.UnicavoFilter) != 0)
        {
            u = u + (" Filter:" + G.UnicavoFilter);
        }

        if (RT.Len((__Usual)G.SQL_BYORDER) != 0)
        {
            u = u + (" Index:" + G.SQL_BYORDER);
        }

        RT.IVarPut(__Usual.ToObject(okno), "Caption", u);

        return __Usual._NIL;
    }
}
