/*
 * Loads one arrears row into an edit window, lets the user move that row to another owner, and
 * saves the edits. NaplnOkno and OK read the row through ServerField, which goes to the server of
 * the active list window oAktBrowser. NedoplZmenaVlastnika takes the record count and the row key
 * tmst from the window's own Server through OwnServerField. Saving and moving both commit through
 * Owner and then close or reopen that list.
 */
using VO;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class NedoplOkno : DataWindow
{
    /// <summary>
    /// Copies each column of the list's current row into its control, fills default descriptions
    /// and the type choices, and reveals the property-tax fields when G_DANZNEHN is set.
    /// </summary>
    public virtual __Usual NaplnOkno(params __Usual[] args)
    {
        oDCdatpar.Value = ServerField("datpar");
        oDCRODCIS.Value = ServerField("rodcis");
        oDCrodcis1.Value = ServerField("rodcis1");
        oDCrodcis2.Value = ServerField("rodcis2");
        EditSurname.Value = ServerField("priezvisko");

        EditSymbol.Value = ServerField("ks");

        // The check box is ticked when the stored prav text compares inexactly equal to ".T.", so
        // the field is treated as text, not as a logical.
        CheckPrav.Value = __Usual.__InexactEquals(ServerField("prav"), ".T.");
        oDCROK.Value = AllTrim((string)ServerField("rok"));
        oDCNEDOPL.Value = ServerField("nedopl");
        oDCSumaExekucie.Value = ServerField("SumaExekucie");
        AssessmentDateEdit.Value = ServerField("datvyrub");
        oDCdatstorno.Value = ServerField("datstorno");
        oDCpovnedopl.Value = ServerField("povnedopl");
        oDCulava.Value = ServerField("ulava");
        oDCpreplatok.Value = ServerField("preplatok");
        oDCuhrady.Value = ServerField("uhrady");
        EditSurcharge.Value = ServerField("zvysok");

        oDCPopis.Value = AllTrim((string)ServerField("popis"));
        ArrearsKindCombo.Value = AllTrim((string)ServerField("druh"));

        // An empty description gets a default in both branches. With P_JeDruhNedopl the kind
        // becomes "6" and a fixed text is used, and it is added to the list only in that case.
        // Otherwise the kind is blanked, the text comes from cisnedopl, and the current text is
        // always added to the list.
        if (P_JeDruhNedopl)
        {
            if (Len(AllTrim((string)ServerField("popis"))) == 0)
            {
                ArrearsKindCombo.Value = "6";
                oDCPopis.Value = "Nedoplatok dane/poplatku";
                oDCPopis.AddItem(oDCPopis.Value);
            }
        }
        else
        {
            if (Len(AllTrim((string)ServerField("popis"))) == 0)
            {
                ArrearsKindCombo.Value = " ";
                // cisnedopl is ordered by tmst converted with SQL Server date style 103, then by
                // the tmst text from character 13, so the description taken comes from that order.
                oDCPopis.Value = SelectValueString("cisnedopl", "popis", __Usual._NIL, "convert(datetime,tmst,103),substring(tmst,13,12)");
            }
            oDCPopis.AddItem(oDCPopis.Value);
        }

        oDCtyp.Value = AllTrim((string)ServerField("typ"));

        oDCid_mcasti.Value = ServerField("id_mcasti");
        oDCdovod.Value = AllTrim((string)ServerField("dovod"));
        oDCdoklad.Value = AllTrim((string)ServerField("doklad"));

        // Only one set of type choices is added. The tax-kind set needs a year of 2013 or later
        // together with G_DANZNEHN. The next two sets need both a G_VERSION match and a match on
        // the first G_FORMAT_BEZ_ROK entry. Any other case gets the general recoverability states.
        if (Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            if (!G_Bratislava)
            {
                oDCtyp.AddItem("Daň z nehnuteľností");
            }
            oDCtyp.AddItem("Pes");
            oDCtyp.AddItem("Automaty predajné");
            oDCtyp.AddItem("Automaty nevýherné");
        }
        else if (G_VERSION == "Dralatix" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ZMLUVYBP"))
        {
            oDCtyp.AddItem("Garáže");
            oDCtyp.AddItem("Garážové státie");
            oDCtyp.AddItem("GS Gercenova");
            oDCtyp.AddItem("Nebytové priestory");
            oDCtyp.AddItem("NP Gercenova");
        }
        // 29.5.2019 nove stavy pre Belbelor
        else if (G_VERSION == "Belbelor" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODPADY"))
        {
            oDCtyp.AddItem("");
            oDCtyp.AddItem("V exekúcii");
            oDCtyp.AddItem("nevymožiteľné");
            oDCtyp.AddItem("v konkurze");
            oDCtyp.AddItem("zrušený konkurz");
            oDCtyp.AddItem("prihlásené v KK");
            oDCtyp.AddItem("dočasne nevymožiteľné");
            oDCtyp.AddItem("záložné právo");
        }
        else
        {
            oDCtyp.AddItem("");
            oDCtyp.AddItem("vymožiteľné");
            oDCtyp.AddItem("nevymožiteľné");
            oDCtyp.AddItem("v konkurze");
            oDCtyp.AddItem("Výzva");
            oDCtyp.AddItem("V exekúcii");
        }

        oDCbyty.Value = ServerField("byty");
        oDCstavby.Value = ServerField("stavby");
        EditLand.Value = ServerField("pozemky");

        // The dog and vending-machine amounts are loaded under the same year and G_DANZNEHN test
        // that adds their type choices. Otherwise those controls keep whatever value they had.
        if (Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            oDCpes.Value = ServerField("pes");
            oDCaup.Value = ServerField("aup");
            oDCaun.Value = ServerField("aun");
        }

        // These fields and their labels are only shown here. Nothing in this file hides them
        // again.
        if (G_DANZNEHN)
        {
            oDCbyty.Show();
            oDCtxtByty.Show();
            oDCstavby.Show();
            oDCtxtStavby.Show();
            EditLand.Show();
            LabelLand.Show();
            if (Val(G_ROK) >= 2013 && G_DANZNEHN)
            {
                oDCpes.Show();
                LabelPes.Show();
                oDCaup.Show();
                LabelAup.Show();
                oDCaun.Show();
                LabelAun.Show();
            }
        }

        // This second assignment replaces the raw datstorno value set earlier with its trimmed
        // text.
        oDCdatstorno.Value = AllTrim((string)ServerField("datstorno"));
        EditNote.Value = AllTrim((string)ServerField("POZN"));

        return __Usual._NIL;
    }

    /// <summary>
    /// Adds to the description list every cisnedopl entry whose ks is empty, NULL or equal to the
    /// first G_INDKS entry, in tmst order. It returns the window itself.
    /// </summary>
    public virtual __Usual NaplnPopisItem(params __Usual[] args)
    {
        string sql;
        SQLSelect select;

        sql = (string)("select * from cisnedopl where (ks IS NULL or Len(ks)=0 or ks='" + G_INDKS[0] + "')");
        sql = sql + " order by convert(datetime,tmst,103),substring(tmst,13,12)";

        select = new SQLSelect(sql, AsUsual(oSpojenie1));
        select.Execute();
        // Rows are read, and the select is closed, only when ShowSelError_xide returns true. The
        // BoF-and-EoF test skips an empty result.
        if ((bool)ShowSelError_xide(false, false, AsUsual(select)))
        {
            if (!((bool)select.BoF && (bool)select.EoF))
            {
                while (!(bool)select.EoF)
                {
                    oDCPopis.AddItem(select.FIELDGET(FormFieldSymbols._popis));
                    select.Skip();
                }
            }
            select.Close();
        }

        // If the control still has no value after loading, it falls back to the first description
        // from cisnedopl in the same tmst order.
        if (Empty(oDCPopis.Value))
        {
            oDCPopis.Value = SelectValueString("cisnedopl", "popis", __Usual._NIL, "convert(datetime,tmst,103),substring(tmst,13,12)");
        }

        return AsUsual(this);
    }

    /// <summary>
    /// Moves the current arrears row to the VS picked in Dialog. The optional first argument is the
    /// previous VS and is used only in the note text.
    /// </summary>
    public virtual __Usual NedoplZmenaVlastnika(params __Usual[] args)
    {
        __Usual pov_rodcis = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        SQLSelect select;
        Dialog dialog;
        string lcpriezvisko;
        string lcprav;
        string lcsql;
        int lcsr;
        int lcrodcis;

        // The record count is taken before the update, so the decision after commit is based on
        // how many rows the list held before the move.
        lcsr = (int)OwnServerField("RecCount");

        dialog = new Dialog(AsUsual(this));
        dialog.Origin = AsUsual(new VO.Point(70, 65));
        dialog.Show();

        // An empty P_RODCIS means no VS was chosen, and nothing is changed.
        if (!Empty(dialog.P_RODCIS))
        {
            lcrodcis = dialog.P_RODCIS;
            // The new VS must exist in evidpopl and also appear in G_DBESKRATKA under the current
            // ks. Otherwise a warning is shown and the method returns NIL.
            lcsql = "select priezvisko,prav,fax from evidpopl where rodcis=" + Str(lcrodcis);
            lcsql = (string)(lcsql + " and rodcis in (select rodcis from " + G_DBESKRATKA + " where ks='" + G_INDKS[0] + "')");
            select = new SQLSelect(lcsql, AsUsual(oSpojenie1));
            select.Execute();
            ShowSelError_xide(false, false, AsUsual(select));
            if ((bool)select.BoF && (bool)select.EoF)
            {
                Send(Owner, "WarningMessage", Str(lcrodcis, 5), "Var.symbol neexistuje v nedopl");
                select.Close();
                return __Usual._NIL;
            }
            lcpriezvisko = AllTrim((string)select.FIELDGET(FormFieldSymbols._priezvisko));
            lcprav = (string)select.FIELDGET(FormFieldSymbols.ClientRight);
            select.Close();
            lcsql = "update nedopl set rodcis=" + AllTrim(Str(lcrodcis));
            lcsql = lcsql + ",priezvisko='" + SqlText(lcpriezvisko) + "'";
            lcsql = lcsql + ",prav='" + SqlText(lcprav) + "'";
            lcsql = lcsql + ",pozn=rtrim(pozn)+' prevod z VS:" + AllTrim(Str(pov_rodcis)) + " na VS:" + AllTrim(Str(lcrodcis));
            lcsql = lcsql + "'";
            // rodcis1 becomes the next free index among the new owner's rows for G_ROK and ks. For
            // example, if that owner already has rows numbered 0 and 1, the moved row gets 2; if
            // it has none, max is NULL and the row gets 0.
            lcsql = lcsql + ",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from nedopl";
            lcsql = lcsql + " where rodcis=" + AllTrim(Str(lcrodcis));
            lcsql = lcsql + " and a_rok='" + G_ROK + "'";
            lcsql = (string)(lcsql + " and ks='" + G_INDKS[0] + "'");
            lcsql = lcsql + ")";
            // The row to update is identified only by its tmst, read from the window's own server.
            lcsql = lcsql + " where tmst='" + SqlText(AsString(OwnServerField("tmst"))) + "'";

            // A failed statement is rolled back and false is returned, so the windows stay open.
            if (!(bool)Send(Owner, "StmtExec", lcsql))
            {
                Send(Owner, "Rollback");
                return false;
            }
            else
            {
                // The journal entry is written before Commit.
                Send(Owner, "P_Zurnal", OwnServerField("tmst"), CCODE, OwnServerField("rodcis"), "U", "Z", "Nedopl", lcrodcis);

                Send(Owner, "Commit");
                // Started from the edit form, the move closes it without writing, as its Opustiť
                // does (its OK would write the form over a row of the list).
                if (oAktBrowser != this)
                {
                    BolaZmena = false;
                    EndWindow(true);
                }
                // With a single row in the list there is nothing left to show after the move, so
                // the list is closed; otherwise it is reopened to reflect the new owner.
                if (lcsr == 1)
                {
                    Send(oAktBrowser, "_Návrat");
                }
                else
                {
                    POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(oAktBrowser));
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Saves the form. KontrolaOK and UpdateOkno each stop the save on failure without closing the
    /// window, and the progress window is hidden on both the failure and the success path.
    /// </summary>
    public override __Usual OK(params __Usual[] args)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);
        // The owner is read before the update, and arrears and instalments are then recomputed for
        // that value.
        __Usual lcrodcis = ServerField("rodcis");

        if (!(bool)KontrolaOK())
        {
            return __Usual._NIL;
        }

        Send(AsUsual(oHodinyOkno), "Info", "OK", ServerField("Name"));
        if (!(bool)UpdateOkno())
        {
            Send(AsUsual(oHodinyOkno), "Hide");
            return __Usual._NIL;
        }

        Send(Owner, "Commit");
        // Both recalculations run between SetTrigger(false) and SetTrigger(true), after the form's
        // update has been committed.
        SetTrigger(false);
        Send(Owner, "AktualizujNedoplatok", lcrodcis);
        Send(Owner, "AktualizujSplatky", AllTrim(Str(lcrodcis)), false);
        SetTrigger(true);
        Send(AsUsual(oHodinyOkno), "Hide");

        BolaZmena = false;
        EndWindow(true);

        // The list is reopened at the RECNO of its server's current row. That value is read from
        // oAktBrowser, not from this window, after EndWindow.
        POMOCNE.Functions.SP4_ReOpenPomSQL(ServerField("RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, AsUsual(oAktBrowser));

        return __Usual._NIL;
    }

    /// <summary>
    /// Reads a field late-bound from the server of oAktBrowser, not from this window.
    /// </summary>
    private __Usual ServerField(string fieldName)
    {
        object server = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
        return IVarGet(server, fieldName);
    }

    /// <summary>
    /// Reads a field late-bound from this window's own Server. The move uses it for RecCount and
    /// tmst.
    /// </summary>
    private __Usual OwnServerField(string fieldName)
    {
        return IVarGet(__Usual.ToObject(Server), fieldName);
    }
}
