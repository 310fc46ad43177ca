/*
 * Sets up a payments data window after it is created. First it fills seven field-layout arrays;
 * the tax and arrears layouts depend on the year held in G_ROK. Each layout is a list of rows of
 * name, type, length and decimals. Then the fourth argument decides the mode. Without it, the
 * window is a browser with an update menu and some menu items disabled. With it, the argument is
 * taken as a browser whose server's dd, stav and druh fill a form view for editing.
 */
using XSharp;
using XSharp.RT;

public partial class PaymentsWindow : VO.DataWindow
{
    /// <summary>
    /// Builds one layout row as a four-element array in the order name, type, length, decimals, so
    /// FieldRow("byty", "N", 15, 3) yields {"byty", "N", 15, 3}.
    /// </summary>
    private static __Usual FieldRow(string name, string type, int length, int decimals)
    {
        return new __Array(new __Usual[] { name, type, length, decimals });
    }

    /// <summary>
    /// The attribute maps the positional arguments to oWindow, iCtlID, oServer and uExtra; only the
    /// fourth is read here.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // A null or short argument list leaves uExtra as NIL, which selects the browse branch
        // below; with three arguments, count is 3 and uExtra is NIL.
        int count = x == null ? 0 : x.Length;
        __Usual uExtra = count < 4 ? __Usual._NIL : x[3];

        this.auStructUhrView = new __Array(new __Usual[] {
            FieldRow("uhrada", "N", 15, 0),
            FieldRow("DRUHPOPIS", "C", 20, 0),
            FieldRow("rodcis1", "N", 2, 0),
            FieldRow("DATUHR", "C", 10, 0),
            FieldRow("DATPREV", "C", 10, 0),
            FieldRow("Popis", "C", 200, 0),
            FieldRow("DRUH", "C", 1, 0)
        });

        // Val turns the G_ROK string into a number. "2013" or later adds pes, aup and aun and
        // gives byty, stavby and pozemky three decimals; "2012" keeps seven columns, all with zero
        // decimals.
        if (Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            this.auStructSplView = new __Array(new __Usual[] {
                FieldRow("dan", "N", 15, 0),
                FieldRow("danzvysok", "N", 15, 0),
                FieldRow("DANPOPIS", "C", 200, 0),
                FieldRow("danrodcis1", "N", 2, 0),
                FieldRow("byty", "N", 15, 3),
                FieldRow("stavby", "N", 15, 3),
                FieldRow("pozemky", "N", 15, 3),
                FieldRow("pes", "N", 15, 0),
                FieldRow("aup", "N", 15, 0),
                FieldRow("aun", "N", 15, 0)
            });
        }
        else
        {
            this.auStructSplView = new __Array(new __Usual[] {
                FieldRow("dan", "N", 15, 0),
                FieldRow("danzvysok", "N", 15, 0),
                FieldRow("DANPOPIS", "C", 200, 0),
                FieldRow("danrodcis1", "N", 2, 0),
                FieldRow("byty", "N", 15, 0),
                FieldRow("stavby", "N", 15, 0),
                FieldRow("pozemky", "N", 15, 0)
            });
        }

        // The same year test again: 2013 onward appends pes, aup, aun, ks and NEDTYP to the first
        // nine columns, while earlier years keep only those nine.
        if (Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            this.auStructNedoplView = new __Array(new __Usual[] {
                FieldRow("nedopl", "N", 15, 0),
                FieldRow("nedzvysok", "N", 15, 0),
                FieldRow("ROK", "C", 4, 0),
                FieldRow("NEDPOPIS", "C", 200, 0),
                FieldRow("nedrodcis1", "N", 2, 0),
                FieldRow("nedrodcis2", "N", 2, 0),
                FieldRow("byty", "N", 15, 0),
                FieldRow("stavby", "N", 15, 0),
                FieldRow("pozemky", "N", 15, 0),
                FieldRow("pes", "N", 15, 0),
                FieldRow("aup", "N", 15, 0),
                FieldRow("aun", "N", 15, 0),
                FieldRow("ks", "C", 2, 0),
                FieldRow("NEDTYP", "C", 120, 0)
            });
        }
        else
        {
            this.auStructNedoplView = new __Array(new __Usual[] {
                FieldRow("nedopl", "N", 15, 0),
                FieldRow("nedzvysok", "N", 15, 0),
                FieldRow("ROK", "C", 4, 0),
                FieldRow("NEDPOPIS", "C", 200, 0),
                FieldRow("nedrodcis1", "N", 2, 0),
                FieldRow("nedrodcis2", "N", 2, 0),
                FieldRow("byty", "N", 15, 0),
                FieldRow("stavby", "N", 15, 0),
                FieldRow("pozemky", "N", 15, 0)
            });
        }

        // This layout and the two after it do not depend on the year; here ks and ks1 are numeric
        // with width 2.
        this.auStructDovpredpisView = new __Array(new __Usual[] {
            FieldRow("dovpredpis", "N", 15, 0),
            FieldRow("dovzvysok", "N", 15, 0),
            FieldRow("ROK", "C", 4, 0),
            FieldRow("dovPOPIS", "C", 200, 0),
            FieldRow("dovrodcis1", "N", 2, 0),
            FieldRow("ks", "N", 2, 0),
            FieldRow("ks1", "N", 2, 0),
            FieldRow("byty", "N", 15, 0),
            FieldRow("stavby", "N", 15, 0),
            FieldRow("pozemky", "N", 15, 0),
            FieldRow("pes", "N", 15, 0),
            FieldRow("aup", "N", 15, 0),
            FieldRow("aun", "N", 15, 0)
        });

        this.auStructUrokView = new __Array(new __Usual[] {
            FieldRow("urok", "N", 15, 0),
            FieldRow("urokzvysok", "N", 15, 0),
            FieldRow("urokPOPIS", "C", 200, 0),
            FieldRow("urokrodcis1", "N", 2, 0),
            FieldRow("ks", "N", 2, 0),
            FieldRow("ks1", "N", 2, 0)
        });

        this.auStructPokutyView = new __Array(new __Usual[] {
            FieldRow("pokuta", "N", 15, 0),
            FieldRow("pokzvysok", "N", 15, 0),
            FieldRow("PokPOPIS", "C", 200, 0),
            FieldRow("pokrodcis1", "N", 2, 0),
            FieldRow("ks", "N", 2, 0),
            FieldRow("ks1", "N", 2, 0)
        });

        // Unlike the other layouts, this one declares ks as character width 2 while ks1 stays
        // numeric.
        this.auStructPenaleView = new __Array(new __Usual[] {
            FieldRow("penale", "N", 15, 0),
            FieldRow("penzvysok", "N", 15, 0),
            FieldRow("penPOPIS", "C", 200, 0),
            FieldRow("penrodcis1", "N", 2, 0),
            FieldRow("DATPREP", "C", 10, 0),
            FieldRow("ks", "C", 2, 0),
            FieldRow("ks1", "N", 2, 0)
        });

        // A NIL fourth argument means browse mode; any other value is treated as the browser being
        // edited.
        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            Functions.__InternalSend(Browser, "SetStandardStyle", new __Usual[] { 0 });
            // The update menu is assigned only when G_IbaCitanie is false; otherwise the
            // DisableItem calls below act on whatever Menu the window already holds.
            if (!Global.Functions.G_IbaCitanie)
            {
                this.Menu = new Z1_UPDATEMENU();
            }
            // Only the LISTVYMER format disables these four extra items.
            if (Functions.__StringEquals(Global.Functions.FORMATNAME, "LISTVYMER"))
            {
                Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13420 });
                Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13419 });
                Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13427 });
                Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13428 });
            }
            // Items 13435 and 13436 are disabled in every browse case, and 13449 only when
            // G_ZALOHA is false.
            Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13435 });
            if (!Global.Functions.G_ZALOHA)
            {
                Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13449 });
            }
            Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13436 });
            oCCbtnedit.Enable();
            // When CelkovyPohlad returns true, these seven buttons are hidden; edit stays enabled.
            if (POMOCNE.Functions.CelkovyPohlad())
            {
                BtnTax.Hide();
                oCCbtnPenale.Hide();
                oCCbtnPokuty.Hide();
                oCCbtnNedopl.Hide();
                oCCbtnDovpredpis.Hide();
                oCCbtnUrok.Hide();
                BtnCancel.Hide();
            }
        }
        else
        {
            // The stored object must expose a server whose dd, stav and druh can be read, because
            // every argument to SetFormUhrady below is fetched through it.
            oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FormFieldSymbols._formview);
            this.Menu = new UHRMENU();
            this.Caption = "[Úhrady-oprava]";
            NaplnOkno();
            oCCbtnedit.Enable();
            // SubStr takes the single character at 1-based position 5 of stav, so "ABCDEFG" gives
            // "E"; the server is looked up again for each argument.
            this.SetFormUhrady(
                Functions.IVarGet(__Usual.ToObject(Functions.IVarGet(oAktBrowser, "server")), "dd"),
                Functions.SubStr(Functions.IVarGet(__Usual.ToObject(Functions.IVarGet(oAktBrowser, "server")), "stav"), 5, 1),
                Functions.IVarGet(__Usual.ToObject(Functions.IVarGet(oAktBrowser, "server")), "druh"));
            // the payer's receivables beside the payment, for pairing from this form (Užívateľ)
            PridajListBoxy();
            // In edit mode the same seven buttons are hidden without any condition.
            BtnTax.Hide();
            oCCbtnPenale.Hide();
            oCCbtnPokuty.Hide();
            oCCbtnNedopl.Hide();
            oCCbtnDovpredpis.Hide();
            oCCbtnUrok.Hide();
            BtnCancel.Hide();
        }

        // Both modes return NIL.
        return __Usual._NIL;
    }
}
