/*
 * Builds a list of overdue installment reminders and prints them. NaplnauData scans the twelve
 * installment columns of splatky and collects rows due a first or a second reminder into the
 * shared G.auData, then sorts it; InfoUpomienkyListview calls it and closes the dialog when
 * nothing is due. CellEdit toggles the A/N marks in the browser cells and commits them.
 * btnTalmelor, or btnPohlad for a preview, prints the marked rows in two passes. Outside a preview
 * it then tags the matching doklady descriptions with the installment text, so the next
 * NaplnauData run moves those rows from the first-reminder list to the second, or drops them.
 */
using VO;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using U = UTILDZN.Functions;

public partial class InfoUpomienky : DialogWindow
{
    /// <summary>
    /// Values compared against the EditMode of the cell-edit event in CellEdit.
    /// </summary>
    private const int EditModeColumn = 1;
    private const int EditModeControl = 2;
    private const int EditModeEnd = 3;
    private const int EditModeCheck = 7;
    /// <summary>
    /// Assigned to ListViewColumn.Alignment by PridajColumn when a right-aligned column is
    /// requested.
    /// </summary>
    private const int ColumnAlignRight = 1;

    protected bTools.bBrowser.bBrowser oDCbBrowser1;
    protected PushButton oCCbtnTalmelor;
    protected PushButton oCCbtnNavrat;
    protected PushButton viewButton;
    /// <summary>
    /// Field layout set in PostInit; its twelve entries follow, in order, the twelve slots of every
    /// G.auData row built by NaplnauData.
    /// </summary>
    protected __Array auStruct;
    protected object oZobrazDoklad;
    /// <summary>
    /// Taken from the uExtra argument of PostInit.
    /// </summary>
    protected object ownerWindow;

    /// <summary>
    /// Returns NIL when args is null or too short, so optional Clipper-style parameters can simply
    /// be omitted by callers.
    /// </summary>
    private static __Usual GetArg(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNavrat(params __Usual[] args)
    {
        EndDialog();
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnPohlad(params __Usual[] args)
    {
        // Runs the full print routine with pPohlad true, so the dialog stays open and no doklady
        // rows are updated.
        btnTalmelor(true);
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { "pPohlad" })]
    public virtual __Usual btnTalmelor(params __Usual[] args)
    {
        __Usual pPohlad = GetArg(args, 0);
        string filtrat = "";
        string filtrat1 = "";
        string uloh_k = "";
        string u_konst1, u_konst2, u_kluc, u_prikaz;
        uint i;

        // A missing argument counts as a real print rather than a preview.
        if (pPohlad.IsNil)
        {
            pPohlad = false;
        }

        // A real print closes this dialog first; the work below still runs and only uses the
        // shared G.auData.
        if (!(bool)pPohlad)
        {
            EndDialog();
        }

        __Array aServer = new __Array();
        __Array aServer1 = new __Array();
        __Array aServer2 = new __Array();

        // uloh_k accumulates an SQL IN list of quoted keys, each Str(rodcis,5)+Str(rodcis1,2), for
        // rows marked for a first reminder. For example, rodcis 123 and pov_rodcis 1 give the key
        // "  123 1".
        uloh_k = "(";
        for (i = 1; i <= RT.ALen(G.auData); i++)
        {
            __Array riadok = G.auData[(int)i - 1];
            // Slot 9 holds the first-reminder mark that NaplnauData sets to "A" and CellEdit can
            // toggle.
            if ((string)riadok[9] != "A")
            {
                continue;
            }

            u_konst1 = RT.Str(riadok[1], 5);
            u_konst2 = RT.Str(riadok[2], 2);
            // Slot 8 is the "splátka N" text, later appended to the doklady description.
            u_kluc = (string)riadok[8];
            // The three parallel arrays keep one entry per marked row, duplicates included, so
            // every installment of a person gets its own update below.
            RT.AAdd(aServer, u_konst1);
            RT.AAdd(aServer1, u_konst2);
            RT.AAdd(aServer2, u_kluc);
            filtrat1 = u_konst1 + u_konst2;

            // Each key is stored followed by a comma, so a repeated person and pov_rodcis pair is
            // skipped and appears only once in the IN list.
            if (Core.At("'" + filtrat1 + "',", uloh_k) > 0 || Core.At("'" + u_konst1 + "')", uloh_k) > 0)
            {
                continue;
            }

            uloh_k = uloh_k + "'" + filtrat1 + "'";
            uloh_k = uloh_k + ",";
        }
        // Drops the trailing comma. With no marked rows, "(" becomes "" and then ")", whose length
        // of 1 skips the whole pass; one row gives "('  123 1')".
        uloh_k = Core.Left(uloh_k, (uint)uloh_k.Length - 1);
        uloh_k = uloh_k + ")";
        if (uloh_k.Length > 2)
        {
            G.FORMATNAME = Core.Upper((string)G.G_FORMAT[0]);
            // SQL str() pads to the same widths as RT.Str above, so the concatenated column
            // matches the keys in the list.
            filtrat = "select * from " + G.FORMATNAME + " where str(rodcis,5)+str(rodcis1,2) in " + uloh_k;
            filtrat = filtrat + " order by priezvisko,rodcis,rodcis1";

            // Opens the fee window on the result of that query. It is the data source handed to
            // TlacOkno and is closed again with endwindow after printing.
            object oObrazovka = __Usual.ToObject(RT.Send(new __Usual((object)G.oShellOkno), "OpenPoplatokOkno", false, __Usual._NIL, true, __Usual._NIL, false, __Usual._NIL, false, filtrat));

            // Loads the print templates whose t_vzor contains upomienka1. If the select reports an
            // error, the shell rolls back and the method stops before printing.
            SQLSelect oUpomSQL = new SQLSelect("select * from tlaclib  where t_vzor like '%upomienka1%'", new __Usual((object)G.oSpojenie1));
            RT.Send(new __Usual(oUpomSQL), "execute");
            if (!(bool)U.ShowSelError_xide(false, false, new __Usual(oUpomSQL)))
            {
                RT.Send(new __Usual((object)G.oShellOkno), "Rollback");
                return __Usual._NIL;
            }

            G.G_TLACKNIZNICA = false;
            object obj = new TlacOkno(oObrazovka);
            RT.IVarPut(obj, "Check_OpakTalmelor", true);
            RT.Send(new __Usual(obj), "UseDBTLAC", new __Usual(oUpomSQL), true);
            // A preview calls the print with NIL and true and sets zapdodokl false. A real print
            // sets zapdodokl true and calls it without arguments.
            if ((bool)pPohlad)
            {
                RT.IVarPut(obj, "zapdodokl", false);
                RT.Send(new __Usual(obj), "btnTalmelor", __Usual._NIL, true);
            }
            else
            {
                RT.IVarPut(obj, "zapdodokl", true);
                RT.Send(new __Usual(obj), "btnTalmelor");
            }
            RT.Send(new __Usual(oObrazovka), "endwindow", true);

            // a preview writes nothing
            for (i = 1; !(bool)pPohlad && i <= RT.ALen(aServer); i++)
            {
                u_konst1 = (string)aServer[(int)i - 1];
                u_konst2 = (string)aServer1[(int)i - 1];
                u_kluc = (string)aServer2[(int)i - 1];

                // Appends the installment text, such as "splátka 3", to the description of this
                // person's "Upomienka 1" documents that do not already contain it. The not-like
                // condition keeps a repeated run from appending it twice.
                u_prikaz = "update doklady set popis=rtrim(popis)+' " + u_kluc + "'";
                u_prikaz = u_prikaz + " where " + G.G_RokPodmienka + " and " + G.G_KSPodmienka + " and rodcis=" + u_konst1;
                u_prikaz = u_prikaz + " and rodcis2=" + u_konst2;
                u_prikaz = u_prikaz + " and popis like 'Upomienka 1%' and popis not like '%" + u_kluc + "%'";
                // Each statement is committed on its own. On the first failure the owner rolls
                // back and the method returns NIL, so the updates committed before it stay in
                // place.
                if (!(bool)RT.Send(Owner, "StmtExec", u_prikaz))
                {
                    RT.Send(Owner, "Rollback");
                    return __Usual._NIL;
                }
                RT.Send(Owner, "Commit");
            }
        }

        // The second pass repeats the first for rows marked in slot 10 (second reminder), using
        // the upomienka2 templates and tagging "Upomienka 2" documents.
        aServer = new __Array();
        aServer1 = new __Array();
        aServer2 = new __Array();
        uloh_k = "(";
        for (i = 1; i <= RT.ALen(G.auData); i++)
        {
            __Array riadok = G.auData[(int)i - 1];
            if ((string)riadok[10] != "A")
            {
                continue;
            }
            u_konst1 = RT.Str(riadok[1], 5);
            u_konst2 = RT.Str(riadok[2], 2);
            u_kluc = (string)riadok[8];
            RT.AAdd(aServer, u_konst1);
            RT.AAdd(aServer1, u_konst2);
            RT.AAdd(aServer2, u_kluc);
            filtrat1 = u_konst1 + u_konst2;

            if (Core.At("'" + filtrat1 + "',", uloh_k) > 0 || Core.At("'" + u_konst1 + "')", uloh_k) > 0)
            {
                continue;
            }

            uloh_k = uloh_k + "'" + filtrat1 + "'";
            uloh_k = uloh_k + ",";
        }
        uloh_k = Core.Left(uloh_k, (uint)uloh_k.Length - 1);
        uloh_k = uloh_k + ")";
        if (uloh_k.Length > 2)
        {
            G.FORMATNAME = Core.Upper((string)G.G_FORMAT[0]);
            filtrat = "select * from " + G.FORMATNAME + " where str(rodcis,5)+str(rodcis1,2) in " + uloh_k;
            filtrat = filtrat + " order by priezvisko,rodcis,rodcis1";

            object oObrazovka = __Usual.ToObject(RT.Send(new __Usual((object)G.oShellOkno), "OpenPoplatokOkno", false, __Usual._NIL, true, __Usual._NIL, false, __Usual._NIL, false, filtrat));

            SQLSelect oUpomSQL = new SQLSelect("select * from tlaclib  where t_vzor like '%upomienka2%'", new __Usual((object)G.oSpojenie1));
            RT.Send(new __Usual(oUpomSQL), "execute");
            if (!(bool)U.ShowSelError_xide(false, false, new __Usual(oUpomSQL)))
            {
                RT.Send(new __Usual((object)G.oShellOkno), "Rollback");
                return __Usual._NIL;
            }

            G.G_TLACKNIZNICA = false;
            object obj = new TlacOkno(oObrazovka);
            // Unlike the first pass, the preview flag goes straight into zapdodokl (negated) and
            // into the btnTalmelor call.
            RT.IVarPut(obj, "zapdodokl", !(bool)pPohlad);
            RT.IVarPut(obj, "Check_OpakTalmelor", true);
            RT.Send(new __Usual(obj), "UseDBTLAC", new __Usual(oUpomSQL), true);
            RT.Send(new __Usual(obj), "btnTalmelor", __Usual._NIL, pPohlad);
            RT.Send(new __Usual(oObrazovka), "endwindow", true);

            // a preview writes nothing
            for (i = 1; !(bool)pPohlad && i <= RT.ALen(aServer); i++)
            {
                u_konst1 = (string)aServer[(int)i - 1];
                u_konst2 = (string)aServer1[(int)i - 1];
                u_kluc = (string)aServer2[(int)i - 1];

                u_prikaz = "update doklady set popis=rtrim(popis)+' " + u_kluc + "'";
                u_prikaz = u_prikaz + " where " + G.G_RokPodmienka + " and " + G.G_KSPodmienka + " and rodcis=" + u_konst1;
                u_prikaz = u_prikaz + " and rodcis2=" + u_konst2;
                u_prikaz = u_prikaz + " and popis like 'Upomienka 2%' and popis not like '%" + u_kluc + "%'";
                if (!(bool)RT.Send(Owner, "StmtExec", u_prikaz))
                {
                    RT.Send(Owner, "Rollback");
                    return __Usual._NIL;
                }
                RT.Send(Owner, "Commit");
            }
        }

        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { "oCellEditEvent" })]
    public virtual __Usual CellEdit(params __Usual[] args)
    {
        object oCellEditEvent = __Usual.ToObject(GetArg(args, 0));
        string hodnota = "";
        // In column mode, returning false for columns 1–5 and 7 keeps them read-only; the other
        // columns stay editable.
        if ((int)RT.IVarGet(oCellEditEvent, "EditMode") == EditModeColumn)
        {
            int stlpec = (int)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oCellEditEvent, "EditCell")), "Column");
            if (stlpec == 1 ||
                stlpec == 2 ||
                stlpec == 3 ||
                stlpec == 4 ||
                stlpec == 5 ||
                stlpec == 7)
            {
                return false;
            }
        }
        else if ((int)RT.IVarGet(oCellEditEvent, "EditMode") == EditModeControl)
        {
            object editControl = __Usual.ToObject(RT.IVarGet(oCellEditEvent, "EditControl"));
            // The control's current text is flipped rather than checked, so a cell holding "a" or
            // "A" becomes "N", and "N" becomes "A".
            hodnota = Core.AllTrim((string)RT.IVarGet(editControl, "TextValue"));
            if (Core.Upper(hodnota) == "A")
            {
                RT.IVarPut(editControl, "TextValue", "N");
            }
            else if (Core.Upper(hodnota) == "N")
            {
                RT.IVarPut(editControl, "TextValue", "A");
            }
            else
            {
                // Any other value shows an error and rejects the edit without committing.
                U.OZT("Chyba", "Povolené hodnoty sú A,N");
                return false;
            }
            // Commits the browser's server so the toggled mark is stored in the underlying data.
            RT.Send(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oCellEditEvent, "Control")), "Server"), "Commit");
            return true;
        }
        else if ((int)RT.IVarGet(oCellEditEvent, "EditMode") == EditModeEnd)
        {
        }
        else if ((int)RT.IVarGet(oCellEditEvent, "EditMode") == EditModeCheck)
        {
            // Check mode commits the server without changing anything, as the control mode does
            // after its toggle.
            RT.Send(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oCellEditEvent, "Control")), "Server"), "Commit");
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Close(params __Usual[] args)
    {
        __Usual oEvent = GetArg(args, 0);
        base.Close(oEvent);
        // Clears the global reference to this dialog once the window is closed.
        G.oInfoUpomienky = null;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "pporcis", "pCaption", "pTyp", "pdlzka", "pColumn", "pColor1", "pColor2" })]
    public virtual __Usual DoplnColumn(params __Usual[] args)
    {
        __Usual pporcis = GetArg(args, 0);
        __Usual pCaption = GetArg(args, 1);
        __Usual pTyp = GetArg(args, 2);
        __Usual pdlzka = GetArg(args, 3);
        __Usual pColumn = GetArg(args, 4);
        __Usual pColor1 = GetArg(args, 5);
        __Usual pColor2 = GetArg(args, 6);

        // Only the first brush, colour 7, is applied, as the column background.
        object[] aBrush = new object[2];
        aBrush[0] = new Brush(new __Usual(new Color(7)));
        aBrush[1] = new Brush(new __Usual(new Color(255, 0, 0)));

        // The column is opened one position after the number passed in.
        pporcis = pporcis + 1;
        object stlpec = __Usual.ToObject(pColumn);
        RT.IVarPut(stlpec, "caption", pCaption);
        // A column without a type defaults to character ("C").
        if (pTyp.IsNil)
        {
            RT.IVarPut(stlpec, "ValType", "C");
        }
        else
        {
            RT.IVarPut(stlpec, "ValType", pTyp);
        }
        RT.IVarPut(stlpec, "Width", pdlzka);
        RT.IVarPut(stlpec, "Background", new __Usual(aBrush[0]));
        // Both colour conditions are added to every column, in the order given.
        RT.Send(RT.IVarGet(stlpec, "ColorCondition"), "Add", pColor1);
        RT.Send(RT.IVarGet(stlpec, "ColorCondition"), "Add", pColor2);
        RT.IVarPut(stlpec, "Font", new __Usual((object)oFont));
        oDCbBrowser1.AddColumn(pColumn);
        oDCbBrowser1.OpenColumn(pColumn, pporcis);
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual InfoUpomienkyListview(params __Usual[] args)
    {
        // Rebuilds G.auData from the database. An empty result ends the dialog and returns false,
        // so the browser is only defined when there is at least one reminder row.
        NaplnauData();
        if (RT.ALen(G.auData) == 0)
        {
            EndDialog();
            return false;
        }

        ZadefinujbBrowser();
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NaplnauData(params __Usual[] args)
    {
        string query;
        int DasKonst;
        SQLSelect oSkup;
        string u_Priezvisko;
        string u_datumdokladu, u_datumspl;
        string u_vs, u_vs2 = " ";
        __Float u_spl;
        __Float u_splzvys;
        string u_Popis = "";
        string u_chkB = "";
        string u_cislo;
        int u_rodcis, u_rodcis1, u_typ, u_pocdni;
        __Date u_today;

        // G.auData is reset here and shared with btnTalmelor, which reads it after this dialog has
        // closed.
        G.auData = new __Array();

        u_today = RT.Today();

        // DasKonst numbers every fetched row across both passes, skipped rows included, so the
        // stored row numbers can have gaps.
        DasKonst = 0;

        for (int u_poc = 1; u_poc <= 12; u_poc++)
        {
            //prve upomienky
            u_cislo = Core.AllTrim(RT.Str(u_poc));
            query = "select * from splatky where " + G.G_RokPodmienka + " and " + G.G_KSPodmienka;
            query = query + " and rodcis IN (" + G.EvidStmt + ")";
            // Selects installments with a positive amount, a due date before today (style 103 is
            // dd/mm/yyyy), and a non-zero splzvys value.
            query = query + " and spl" + u_cislo + ">0" +
                " and convert(datetime,datspl" + u_cislo + ",103)" +
                "<convert(datetime,'" + RT.DToC(u_today) + "',103)" +
                " and splzvys" + u_cislo + "<>0";
            // Excludes people who already have an "Upomienka 1" document naming this installment,
            // and those marked "bez upomienky". The first of these conditions is the tag
            // btnTalmelor writes.
            query = query + " and rodcis not in (select rodcis from doklady where " + G.G_KSPodmienka + " and " + G.G_RokPodmienka + " and popis like 'Upomienka 1%' and popis like '%splátka " + u_cislo + "%' and rodcis2=splatky.pov_rodcis)";

            query = query + " and rodcis not in (select rodcis from doklady where " + G.G_KSPodmienka + " and " + G.G_RokPodmienka + " and popis like 'bez upomienky%' and rodcis2=splatky.pov_rodcis)";
            oSkup = (SQLSelect)__Usual.ToObject(U.SQLSel(query));

            // On a failed select the method returns with G.auData partly filled and unsorted.
            if (oSkup == null)
            {
                return __Usual._NIL;
            }

            while (!(bool)oSkup.EoF)
            {
                DasKonst++;
                u_rodcis = (int)oSkup.FIELDGET(FieldSymbols._rodcis);
                u_rodcis1 = (int)oSkup.FIELDGET(FieldSymbols._pov_rodcis);
                u_typ = 0;
                u_Priezvisko = Core.AllTrim((string)oSkup.FIELDGET(FieldSymbols._priezvisko));
                u_spl = (__Float)oSkup.FIELDGET("spl" + u_cislo);
                u_splzvys = (__Float)oSkup.FIELDGET("splzvys" + u_cislo);
                u_Popis = "splátka " + u_cislo;
                u_datumspl = (string)oSkup.FIELDGET("datspl" + u_cislo);
                u_chkB = "";

                // Date subtraction gives days overdue. Installments less than 11 days past due are
                // skipped, so one due 10 days ago is not yet listed.
                u_pocdni = u_today - RT.CToD(u_datumspl);
                if (u_pocdni < 11)
                {
                    oSkup.Skip();
                    continue;
                }

                // First-reminder rows carry "A" in slot 9 and a blank in slot 10. Their last slot
                // is an empty string.
                u_vs = "A";
                u_vs2 = " ";
                RT.AAdd(G.auData, new __Array(new __Usual[] { DasKonst, u_rodcis, u_rodcis1, u_typ, u_Priezvisko, u_datumspl, u_spl, u_splzvys, u_Popis, u_vs, u_vs2, u_chkB }));
                oSkup.Skip();
            }
            oSkup.Close();
        }

        //prve upomienky

        for (int u_poc = 1; u_poc <= 12; u_poc++)
        {
            //druhe upomienky
            u_cislo = Core.AllTrim(RT.Str(u_poc));
            query = "select * from splatky where " + G.G_RokPodmienka + " and " + G.G_KSPodmienka;
            query = query + " and rodcis IN (" + G.EvidStmt + ")";
            query = query + " and spl" + u_cislo + ">0" +
                " and convert(datetime,datspl" + u_cislo + ",103)" +
                "<convert(datetime,'" + RT.DToC(u_today) + "',103)" +
                " and splzvys" + u_cislo + "<>0";
            // Second-reminder candidates must already have the first reminder for this
            // installment, but not a second one.
            query = query + " and rodcis in (select rodcis from doklady where " + G.G_KSPodmienka + " and " + G.G_RokPodmienka + " and popis like 'Upomienka 1%' and popis like '%splátka " + u_cislo + "%' and rodcis2=splatky.pov_rodcis)";

            query = query + " and rodcis not in (select rodcis from doklady where " + G.G_KSPodmienka + " and " + G.G_RokPodmienka + " and popis like 'Upomienka 2%' and popis like '%splátka " + u_cislo + "%' and rodcis2=splatky.pov_rodcis)";
            query = query + " and rodcis not in (select rodcis from doklady where " + G.G_KSPodmienka + " and " + G.G_RokPodmienka + " and popis like 'bez upomienky%' and rodcis2=splatky.pov_rodcis)";
            oSkup = (SQLSelect)__Usual.ToObject(U.SQLSel(query));

            if (oSkup == null)
            {
                return __Usual._NIL;
            }

            while (!(bool)oSkup.EoF)
            {
                DasKonst++;
                u_rodcis = (int)oSkup.FIELDGET(FieldSymbols._rodcis);
                u_rodcis1 = (int)oSkup.FIELDGET(FieldSymbols._pov_rodcis);
                u_typ = 0;
                u_Priezvisko = Core.AllTrim((string)oSkup.FIELDGET(FieldSymbols._priezvisko));
                u_spl = (__Float)oSkup.FIELDGET("spl" + u_cislo);
                u_splzvys = (__Float)oSkup.FIELDGET("splzvys" + u_cislo);
                u_Popis = "splátka " + u_cislo;
                // Builds a doklady condition that finds the first reminder for this person and
                // installment, to read its date.
                u_chkB = G.G_RokPodmienka + " and " + G.G_KSPodmienka + " and rodcis=" + Core.AllTrim(RT.Str(u_rodcis)) +
                    " and rodcis2=" + Core.AllTrim(RT.Str(u_rodcis1));
                u_chkB = u_chkB + " and popis like 'Upomienka 1%' and popis like '%splátka " + u_cislo + "%'";
                u_datumdokladu = (string)U.SelectValueString("doklady", "datum", u_chkB);
                u_datumspl = (string)oSkup.FIELDGET("datspl" + u_cislo);

                // Requires at least 41 days since the first reminder's document date, and at least
                // 41 days since the due date.
                u_pocdni = u_today - RT.CToD(u_datumdokladu);
                if (u_pocdni < 41)
                {
                    oSkup.Skip();
                    continue;
                }

                u_pocdni = u_today - RT.CToD(u_datumspl);
                if (u_pocdni < 41)
                {
                    oSkup.Skip();
                    continue;
                }

                // Second-reminder rows carry "A" in slot 10 and the first reminder's date in the
                // last slot.
                u_vs2 = "A";
                u_vs = " ";
                RT.AAdd(G.auData, new __Array(new __Usual[] { DasKonst, u_rodcis, u_rodcis1, u_typ, u_Priezvisko, u_datumspl, u_spl, u_splzvys, u_Popis, u_vs, u_vs2, u_datumdokladu }));
                oSkup.Skip();
            }
            oSkup.Close();
        }

        //druhe upomienky
        RT.ASort(G.auData, __Usual._NIL, __Usual._NIL, new __Usual(new CodeBlock(new Combiner<__Usual, __Usual, __Usual>(CompareRows), " {|x, y| Upper(x[5])+Str(x[2],5)+Str(x[3],5) <= Upper(y[5])+Str(y[2],5)+Str(y[3],5) }")));
        return new __Usual(this);
    }

    /// <summary>
    /// Orders rows by upper-cased surname, then rodcis, then rodcis1, the same key as the code
    /// block's text uses with 1-based indexes.
    /// </summary>
    private static __Usual CompareRows(__Usual x, __Usual y)
    {
        __Array riadokX = x;
        __Array riadokY = y;
        // Str pads numbers to width 5, so equal surnames sort numerically: "   12" comes before "
        // 100" because a space sorts before a digit.
        string kluc1 = Core.Upper((string)riadokX[4]) + RT.Str(riadokX[1], 5) + RT.Str(riadokX[2], 5);
        string kluc2 = Core.Upper((string)riadokY[4]) + RT.Str(riadokY[1], 5) + RT.Str(riadokY[2], 5);
        // Returns true when x sorts at or before y, the less-or-equal form that ASort expects.
        return RT.__StringCompare(kluc1, kluc2) <= 0;
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        __Usual oParent = GetArg(args, 0);
        __Usual uExtra = GetArg(args, 1);
        base.PostInit(oParent, uExtra);
        // Places the dialog at (200,200) with the caption "Upomienky".
        Origin = new __Usual(new Point(200, 200));
        Caption = "Upomienky";
        ownerWindow = __Usual.ToObject(uExtra);

        auStruct = new __Array(new __Usual[] {
            new __Array(new __Usual[] { "POCC", "N", 5, 0 }),
            new __Array(new __Usual[] { "VS", "N", 5, 0 }),
            new __Array(new __Usual[] { "VS1", "N", 2, 0 }),
            new __Array(new __Usual[] { "VS2", "N", 2, 0 }),
            new __Array(new __Usual[] { "PRIEZV", "C", 40, 0 }),
            new __Array(new __Usual[] { "datspl", "C", 10, 0 }),
            new __Array(new __Usual[] { "SPL", "N", 15, 0 }),
            new __Array(new __Usual[] { "SPLZVYS", "N", 15, 0 }),
            new __Array(new __Usual[] { "Popis", "C", 10, 0 }),
            new __Array(new __Usual[] { "chkbox1", "C", 30, 0 }),
            new __Array(new __Usual[] { "chkbox2", "C", 30, 0 }),
            new __Array(new __Usual[] { "datdokl", "C", 10, 0 }) });

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "Right" })]
    public virtual __Usual PridajColumn(params __Usual[] args)
    {
        __Usual plist = GetArg(args, 0);
        __Usual symname = GetArg(args, 1);
        __Usual dlzka = GetArg(args, 2);
        __Usual caption = GetArg(args, 3);
        __Usual Right = GetArg(args, 4);

        if (Right.IsNil)
        {
            Right = false;
        }

        ListViewColumn LvColumn = new ListViewColumn();
        LvColumn.NameSym = symname;
        LvColumn.Width = dlzka;
        LvColumn.Caption = caption;
        if ((bool)Right)
        {
            // Any true Right argument sets the column to ColumnAlignRight; otherwise the default
            // alignment is kept.
            LvColumn.Alignment = ColumnAlignRight;
        }

        // The column is added by sending addColumn to the list passed in, not to this dialog.
        RT.Send(plist, "addColumn", new __Usual(LvColumn));
        return new __Usual(this);
    }
}
