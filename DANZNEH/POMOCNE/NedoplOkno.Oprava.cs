/*
 * Maintains overdue-payment (nedopl) rows from a list window and prepares the edit form's fields.
 * PreValidate shows, hides, zeroes and relabels controls using the row's values and the global
 * settings G_DANZNEHN, G_ROK, G_VERSION and G_FORMAT_BEZ_ROK. Rôzne_Nová_veta inserts a row,
 * commits or rolls back, reopens the list on the new timestamp and then calls Rôzne_Oprava, which
 * opens a child NedoplOkno editor. Rôzne_Vymaž_vetu deletes the current row, writes a P_Zurnal
 * entry, commits, and reopens the list on the following row. The global oHodinyOkno window is sent
 * Info before database work and Hide on each later exit.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;

public partial class NedoplOkno : DataWindow
{
    public override __Usual PreValidate(params __Usual[] x)
    {
        base.PreValidate();

        // A RODCIS of 0 or NIL ends setup early and returns the window itself, so no field is
        // shown, hidden or relabelled.
        if (__Usual.__InexactEquals(oDCRODCIS.Value, 0) || __Usual.__InexactEquals(oDCRODCIS.Value, __Usual._NIL))
        {
            return new __Usual(this);
        }

        // pripravy obrazovku pre vstup
        if (P_JeDruhNedopl)
        {
            // When G_DANZNEHN is false, the flat, building and land fields are hidden and set to
            // 0, so hidden controls hold 0 rather than earlier amounts.
            if (Global.Functions.G_DANZNEHN)
            {
                oDCbyty.Show();
                oDCtxtByty.Show();
                oDCstavby.Show();
                oDCtxtStavby.Show();
                EditLand.Show();
                LabelLand.Show();
                // Val turns the year text into a number, so "2012" gives 2012 and leaves the pes,
                // aup and aun controls untouched, while "2013" or later includes them.
                if (Val(Global.Functions.G_ROK) >= 2013)
                {
                    oDCpes.Show();
                    LabelPes.Show();
                    oDCaup.Show();
                    LabelAup.Show();
                    oDCaun.Show();
                    LabelAun.Show();
                }
            }
            else
            {
                // For this version and a first format entry of "VEREJ", oDCbyty is hidden but
                // keeps its value; in every other case it is zeroed.
                if (Global.Functions.G_VERSION == "Staré Mesto" && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJ"))
                {
                }
                else
                {
                    oDCbyty.Value = 0;
                }
                oDCbyty.Hide();
                oDCtxtByty.Hide();
                oDCstavby.Value = 0;
                oDCstavby.Hide();
                oDCtxtStavby.Hide();
                EditLand.Value = 0;
                EditLand.Hide();
                LabelLand.Hide();
                if (Val(Global.Functions.G_ROK) >= 2013)
                {
                    oDCpes.Hide();
                    LabelPes.Hide();
                    oDCaup.Value = 0;
                    oDCaup.Hide();
                    LabelAup.Hide();
                    oDCaun.Value = 0;
                    oDCaun.Hide();
                    LabelAun.Hide();
                }
            }
        }

        // The storno block is shown when a relief amount is non-zero or a storno date is set;
        // otherwise its date, reason and document fields are hidden.
        if (__Usual.__InexactNotEquals(oDCulava.Value, 0) || !Empty(oDCdatstorno.Value))
        {
            oDCpovnedopl.Show();
            oDCpovnedopl.Show();
            oDCulava.Show();
            oDCdatstorno.Show();
            oDCtxtUlava.Show();
            LabelDate.Show();
            oDCdovod.Show();
            oDCtxtDovod.Show();
            oDCdoklad.Show();
            oDCtxtDoklad.Show();
        }
        else
        {
            oDCdatstorno.Hide();
            LabelDate.Hide();
            oDCdovod.Hide();
            oDCtxtDovod.Hide();
            oDCdoklad.Hide();
            oDCtxtDoklad.Hide();
        }

        // Only a window with the edit caption recalculates the amounts and sets BolaZmena to true.
        if (__Usual.__InexactEquals(Caption, "[Nedoplatok-oprava]"))
        {
            PrepocetNedopl();
            BolaZmena = true;
        }

        // For this version and the VEREJ, PES or ODTAH formats, labels get G_ROK_OLD appended, and
        // fields hidden by the storno check are shown again.
        if (Global.Functions.G_VERSION == "Staré Mesto" && (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJ") || __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "PES") || __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODTAH")))
        {
            LabelDate.Value = "Splatnosť " + Global.Functions.G_ROK_OLD;
            oDCtxtDovod.Value = "Popis " + Global.Functions.G_ROK_OLD;
            oDCtxtDoklad.Value = "Č.konania " + Global.Functions.G_ROK_OLD;
            oDCtxtID_MCASTI.Value = "Č.výmeru " + Global.Functions.G_ROK_OLD;
            oDCdatstorno.Show();
            LabelDate.Show();
            oDCdovod.Show();
            oDCtxtDovod.Show();
            oDCdoklad.Show();
            oDCtxtDoklad.Show();
            oDCid_mcasti.Show();
            oDCtxtID_MCASTI.Show();

            oDCbyty.Show();
            oDCtxtByty.Show();
            oDCtxtByty.Value = "Suma výmeru " + Global.Functions.G_ROK_OLD;
        }

        return __Usual._NIL;
    }

    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        string lcRetInsertTimestamp = "";
        // The timestamp returned by VlozVetuPoplatnikaZoznamu identifies the new row, and
        // InsNedoplOkno runs through the lambda.
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Nedoplatky", "Nová veta");

        lcRetInsertTimestamp = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, IVarGet(__Usual.ToObject(Server), "ks"), () => InsNedoplOkno());

        // A null or empty timestamp counts as a failed insert, so the transaction is rolled back
        // and no editor opens.
        if (lcRetInsertTimestamp == null || lcRetInsertTimestamp.Length == 0)
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        Send(Owner, "Commit");                //- ak je vsinko OK, tak iba to commitne

        // tu sa inicializuju udaje v pomocnom okne - cize nemam sa napojenie na Server
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, lcRetInsertTimestamp, __Usual._NIL, __Usual._NIL, new __Usual(this));

        // Once the list is reopened on the new row, Rôzne_Oprava opens the editor on it.
        Rôzne_Oprava();
        Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");

        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        NedoplOkno oOkno;
        object oServer = __Usual.ToObject(Server);

        // BOF and EOF both true means the server has no rows, so the user gets an "empty
        // selection" notice instead.
        if ((bool)IVarGet(oServer, "BOF") && (bool)IVarGet(oServer, "EOF"))
        {
            DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }

        if (P_JeDruhNedopl)
        {
            NaplnDruhNedopl();
        }

        // The child window gets this window as its last argument and is sized from G_POPL_SIZE,
        // with its origin at (1,1).
        oOkno = new NedoplOkno(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
        oOkno.P_InsertTimestamp = P_InsertTimestamp;
        // The timestamp goes to the child and is then cleared here, so a later edit does not reuse
        // it.
        P_InsertTimestamp = "";

        Global.Functions.oAktualneOkno = oOkno;                                 // tu by som nastavil aktualny root, do ktoreho mam Trigger na prvkoch na napisanie, ze sa zmenil

        IVarPut(oOkno, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
        IVarPut(oOkno, "Origin", new __Usual(new Point(1, 1)));
        oOkno.EnableNedopl();
        oOkno.Show();

        oOkno.StavRiadok(new __Usual(this));

        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        string cRetval = "";
        string cZmazTmst = "";
        string cSkutTmst = "";
        bool lcok;
        int liRecCount;
        int liSkutRec;
        int luRodcis;
        double luZostVysta;
        object oServer = __Usual.ToObject(Server);

        liRecCount = (int)IVarGet(oServer, "RecCount");
        liSkutRec = (int)IVarGet(oServer, "RECNO");
        luZostVysta = (double)IVarGet(oServer, "nedopl");
        luRodcis = (int)IVarGet(oServer, "rodcis");

        // Deletion is refused when the amount owed is non-zero and differs from the remainder; for
        // example, nedopl 100 with zvysok 40 is blocked, while 100 with 100, or nedopl 0, may be
        // deleted.
        if (luZostVysta != 0 && __Usual.__InexactNotEquals(luZostVysta, IVarGet(oServer, "zvysok")))
        {
            DialogUtils.Functions.OZT("Vymazanie je blokované", "Zruš úhradu alebo párovanie úhrady (preplatku)");
            return __Usual._NIL;
        }

        if (!(bool)DialogUtils.Functions.OznamOtazka("Vymazanie", "Skutocne chceš vymazať ?"))
        {
            return __Usual._NIL;
        }

        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Nedoplatky", "Vymazanie");
        cZmazTmst = (string)IVarGet(oServer, "tmst");                       //zisti tmst a moze sa vymaz.

        // On the last record (RECNO equals RecCount) there is no next row, so the marker "EOF" is
        // kept; otherwise the server skips forward to read the next row's tmst and skips back to
        // the row being deleted.
        if (liSkutRec == liRecCount)
        {
            cSkutTmst = "EOF";
        }
        else
        {
            Send(Server, "Skip");
            if (!(bool)IVarGet(oServer, "EOF"))
            {
                cSkutTmst = (string)IVarGet(oServer, "tmst");
                Send(Server, "Skip", -1);
            }
        }

        // Single quotes in tmst are doubled so the value stays one SQL string literal.
        cRetval = "delete from nedopl where tmst='" + (cZmazTmst ?? "").Replace("'", "''") + "'";

        lcok = (bool)Send(Owner, "StmtExec", cRetval);

        if (!lcok)                                 // ak nastala chyba
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        // The local count tracks rows left after the delete; deleting the only row brings it to 0.
        liRecCount--;                               // odpocita jednu vetu

        // The journal entry records the deleted tmst, CCODE, rodcis and the owed amount before
        // Commit.
        Send(Owner, "P_Zurnal", cZmazTmst, Global.Functions.CCODE, luRodcis, "V", "M", "nedopl", 0, __Usual._NIL, luZostVysta);
        Send(Owner, "Commit");
        // Triggers are switched off only for the AktualizujSplatky call on this rodcis and
        // switched back on after it.
        DialogUtils.Functions.SetTrigger(false);
        Send(Owner, "AktualizujSplatky", XSharp.Core.Functions.AllTrim(Str(luRodcis)));
        DialogUtils.Functions.SetTrigger(true);

        // With no rows left, the window is left through _Návrat instead of being reopened.
        if (liRecCount == 0)
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            _Návrat();
            return __Usual._NIL;
        }

        // The list is reopened on the row that followed the deleted one, as captured before the
        // delete.
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cSkutTmst, __Usual._NIL, __Usual._NIL, new __Usual(this));

        Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");

        return __Usual._NIL;
    }
}
