/*
 * Sets up the late-interest window after creation and keeps its controls in step with user edits.
 * PostInit reads the fourth argument as a mode string, as an object whose P_UROK1_PENALE1 it
 * copies, or as NIL. NIL gives a browse layout with recalculation controls disabled. An object
 * gives an editing layout: it fills the window, shows the manual-entry fields when needed and
 * shows or hides the relief section. The caption "[Úrok z omeškania-oprava]", set only on the
 * editing path, is what PreValidate later checks to decide whether to recalculate. PridajColumn
 * builds the list-view columns for both methods.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class Urok1Okno : DataWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // Arguments arrive as a Clipper-style params array, so a missing or null array leaves
        // uExtra as NIL instead of throwing.
        int argCount = x == null ? 0 : x.Length;
        __Usual uExtra = argCount < 4 ? __Usual._NIL : x[3];

        P_BUF = "";

        // Ten field definitions in the xBase structure layout of name, type letter, width and
        // decimals, for example "UROK", "N", 12, 2 for a numeric of width 12 with two decimals.
        this.auStruct = new __Array(new __Usual[]
        {
            new __Array(new __Usual[] { "idbrowser", "N", 5, 0 }),
            new __Array(new __Usual[] { "i_splatka", "C", 5, 0 }),
            new __Array(new __Usual[] { "ZO_SUMY", "N", 12, 2 }),
            new __Array(new __Usual[] { "DATSPL", "C", 10, 0 }),
            new __Array(new __Usual[] { "UHRSPL", "N", 12, 2 }),
            new __Array(new __Usual[] { "DATUHR", "C", 10, 0 }),
            new __Array(new __Usual[] { "DNI", "N", 4, 0 }),
            new __Array(new __Usual[] { "DSADZBA", "N", 5, 2 }),
            new __Array(new __Usual[] { "VSADZBA", "N", 5, 2 }),
            new __Array(new __Usual[] { "UROK", "N", 12, 2 })
        });

        bool isModeName;
        // Only a string can be a mode name, and it is matched with inexact comparison. An object
        // or any other string keeps isModeName false.
        if (__Usual.__InexactNotEquals(uExtra, __Usual._NIL) && XSharp.RT.Functions.IsString(uExtra))
            isModeName = __Usual.__InexactEquals(uExtra, "penale1") || __Usual.__InexactEquals(uExtra, "urok1");
        else
            isModeName = false;

        if (isModeName)
        {
            P_UROK1_PENALE1 = (string)uExtra;
            // Clearing uExtra after taking the mode name sends a mode-string call down the NIL
            // browse branch below, not the editing branch.
            uExtra = __Usual._NIL;
            if (XSharp.RT.Functions.__StringEquals(P_UROK1_PENALE1, "penále1"))
                this.Caption = "[xxxÚrok z omeškania]";
        }

        // For an object argument the mode is read late-bound from the object's own
        // P_UROK1_PENALE1.
        if (__Usual.__InexactNotEquals(uExtra, __Usual._NIL) && XSharp.RT.Functions.IsObject(uExtra))
            P_UROK1_PENALE1 = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(uExtra), "P_UROK1_PENALE1");

        // SymbolFor2012 is set only for years from 2013 with G_DANZNEHN on and G_ROZDEL positive.
        // It is then chosen by G_ROZDEL, so 31 gives "31" and 2 gives "02". Any other value, such
        // as 5, leaves it unchanged.
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= (__Usual)2013 && Global.Functions.G_DANZNEHN && Global.Functions.G_ROZDEL > 0)
        {
            if (Global.Functions.G_ROZDEL == 2)
                SymbolFor2012 = "02";
            else if (Global.Functions.G_ROZDEL == 31)
                SymbolFor2012 = "31";
            else if (Global.Functions.G_ROZDEL == 23)
                SymbolFor2012 = "23";
            else if (Global.Functions.G_ROZDEL == 24)
                SymbolFor2012 = "24";
        }

        this.oDCindurok.AddItem("O  - úrok za každý deň omeškania");
        this.oDCindurok.AddItem("D2 - dvojnásobná diskontná sadzba");
        this.oDCindurok.AddItem("D3 - trojnásobná diskontná sadzba");
        this.oDCindurok.AddItem("D4 - štvornásobná diskontná sadzba");

        // Three list views get columns: installments, payments and overpayments. Passing true
        // right-aligns the amount columns.
        this.PridajColumn(new __Usual((object)this.oDCsplview), FormFieldSymbols._a1, 6, "");
        this.PridajColumn(new __Usual((object)this.oDCsplview), FormFieldSymbols._spl, 8, "Splátka", true);
        this.PridajColumn(new __Usual((object)this.oDCsplview), FormFieldSymbols._datspl, 8, "Dátum");

        this.PridajColumn(new __Usual((object)this.PaymentListView), FormFieldSymbols._uhrrodcis1, 3, "PČ");
        this.PridajColumn(new __Usual((object)this.PaymentListView), FormFieldSymbols._uhrada, 8, "Úhrada", true);
        this.PridajColumn(new __Usual((object)this.PaymentListView), FormFieldSymbols._druh, 8, "Druh");
        this.PridajColumn(new __Usual((object)this.PaymentListView), FormFieldSymbols._datuhr, 8, "D.úhrady");
        this.PridajColumn(new __Usual((object)this.PaymentListView), FormFieldSymbols._datprev, 8, "D.prevodu");
        this.PridajColumn(new __Usual((object)this.PaymentListView), FormFieldSymbols._uhrpopis, 18, "Popis");

        this.PridajColumn(new __Usual((object)this.oDCpreplview), FormFieldSymbols._preplrodcis1, 3, "PČ");
        this.PridajColumn(new __Usual((object)this.oDCpreplview), FormFieldSymbols._preplatok, 10, "Preplatok", true);
        this.PridajColumn(new __Usual((object)this.oDCpreplview), FormFieldSymbols._rokprepl, 8, "Rok");

        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            XSharp.RT.Functions.__InternalSend(this.Browser, "SetStandardStyle", new __Usual[] { 0 });
            // In read-only mode the menu is not replaced, but the DisableItem calls below still go
            // to whatever Menu is current.
            if (!Global.Functions.G_IbaCitanie)
                this.Menu = new __Usual((object)new Z6_UPDATEMENU());
            XSharp.RT.Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13435 });
            XSharp.RT.Functions.__InternalSend(this.Menu, "DisableItem", new __Usual[] { 13436 });
            this.oDCAUTPREPOCET.Disable();
            this.oDCmanprepocet.Disable();
            this.oDCnulujpenale.Disable();
            this.oDCpol_sadzba.Disable();
            this.DoubleRateCheck.Disable();
            this.oDCIbaUhradene.Disable();
        }
        else
        {
            // Editing path: the passed object is kept in oAktBrowser and the form view, UHRMENU
            // and the recalculation controls are switched on.
            this.oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FormFieldSymbols._formview);
            this.Menu = new __Usual((object)new UHRMENU());
            this.oDCAUTPREPOCET.Enable();
            this.oDCmanprepocet.Enable();
            this.oDCnulujpenale.Enable();
            this.DoubleRateCheck.Enable();
            this.oDCIbaUhradene.Enable();
            this.oDCDATPREP.ReadOnly = false;
            this.oDCrodcis1.Enable();
            this.oDCpov_rodcis.Enable();
            this.NoteCombo.Enable();
            this.oDCindurok.Enable();
            // RateCoefficient is read from the "koef" column of "pzakl". The filter is the year
            // condition in G_RokPodmienka plus skratka 'URO' and druh 'di'.
            this.RateCoefficient = (__Float)DialogUtils.Functions.SelectValueNumeric("koef", "pzakl", Global.Functions.G_RokPodmienka + " and skratka='URO' and druh = 'di'");
            this.Caption = "[Úrok z omeškania-oprava]";

            // manprepocet is tested only after NaplnOkno has run.
            this.NaplnOkno();
            // Manual recalculation forces IbaUhradene off and disables it. It shows the
            // per-installment edit fields and the add, delete and edit buttons, hides OK and
            // leave, then calls btnBrowserNuluj.
            if ((bool)this.manprepocet)
            {
                this.oDCIbaUhradene.Disable();
                this.IbaUhradene = false;
                this.oDCi_splatka.Show();
                this.oDCzo_sumy.Show();
                this.oDCdatspl.Show();
                this.oDCuhrspl.Show();
                this.PaymentDateEdit.Show();
                this.DaysEdit.Show();
                this.DoubleRateEdit.Show();
                this.HigherRateEdit.Show();
                this.oDCurok.Show();
                this.oCCbtnBrowserPridat.Show();
                this.oCCbtnBrowserVymazat.Show();
                this.oCCbtnBrowserUpravit.Show();
                this.oCCbtnBrowserOK.Hide();
                this.oCCbtnBrowserOpustit.Hide();
                this.btnBrowserNuluj();
            }
            this.ZobrazViewSplatky();

            // A nonzero relief amount shows the relief section and makes sumapen read-only. A zero
            // amount hides that section and offers the storno button.
            if (__Usual.__InexactNotEquals(this.oDCulava.Value, 0))
            {
                this.oDCpovpenale.Show();
                this.oDCulava.Show();
                this.oDCdatstorno.Show();
                this.oDCFixedText8.Show();
                this.oDCFixedText9.Show();
                this.oDCFixedText11.Show();
                this.oDCsumapen.ReadOnly = true;
                this.oDCulava.ReadOnly = false;
                this.oDCdatstorno.ReadOnly = false;
                this.oCCbtnstorno.Hide();
            }
            else
            {
                this.oDCpovpenale.Hide();
                this.oDCulava.Hide();
                this.oDCdatstorno.Hide();
                this.oDCFixedText8.Hide();
                this.oDCFixedText9.Hide();
                this.oDCFixedText11.Hide();
                this.oCCbtnstorno.Show();
            }
        }

        // When the caller passed a fourth argument, the local value goes back into its slot, for
        // example NIL after a mode string was consumed.
        if (argCount >= 4)
            x[3] = uExtra;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "pNuluj" })]
    public override __Usual PreValidate(params __Usual[] x)
    {
        int argCount = x == null ? 0 : x.Length;
        __Usual pNuluj = argCount < 1 ? __Usual._NIL : x[0];

        // The base validation runs before any of the window's own checks.
        base.PreValidate();

        // With no RODCIS value (0 or NIL) the method returns the window itself and skips the
        // browser refresh. Every other path returns NIL.
        if (__Usual.__InexactEquals(this.oDCRODCIS.Value, 0) || __Usual.__InexactEquals(this.oDCRODCIS.Value, __Usual._NIL))
            return new __Usual((object)this);

        this.NaplnBrowser("prevalidate");

        // Leaving the datstorno field with a storno date set but a zero relief amount shows a
        // warning and stops before any view refresh or recalculation.
        if (XSharp.Core.Functions.Lower(Global.Functions.pFokusMenoDBFPrem) == "datstorno"
            && __Usual.__InexactNotEquals(this.oDCdatstorno.Value, (__Usual)__Date.NullDate())
            && __Usual.__InexactEquals(this.oDCulava.Value, 0))
        {
            DialogUtils.Functions.OZT("Upozornenie", "Zadaj sumu úľavy");
            return __Usual._NIL;
        }

        // The same relief-section toggle as in PostInit, but read-only flags are not changed here.
        // The hide branch also re-enables sumapen.
        if (__Usual.__InexactNotEquals(this.oDCulava.Value, 0))
        {
            this.oDCpovpenale.Show();
            this.oDCulava.Show();
            this.oDCdatstorno.Show();
            this.oDCFixedText8.Show();
            this.oDCFixedText9.Show();
            this.oDCFixedText11.Show();
        }
        else
        {
            this.oDCpovpenale.Hide();
            this.oDCulava.Hide();
            this.oDCdatstorno.Hide();
            this.oDCFixedText8.Hide();
            this.oDCFixedText9.Hide();
            this.oDCFixedText11.Hide();
            this.oDCsumapen.Enable();
        }

        // Only the first two characters of the selected interest type are compared, so the item
        // "D2 - dvojnásobná..." shows the warning.
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left((string)this.oDCindurok.Value, 2u), "D2"))
            this.oDCtxtUpozornenie1.Value = "Upozornenie: Sankčný úrok do 3.32 Eur sa nevyrubuje";
        else
            this.oDCtxtUpozornenie1.Value = "";

        // The installment view is refreshed only when pNuluj was omitted. Outside editing mode
        // ZobrazViewSplatky gets NIL, NIL and false instead of no arguments.
        if (pNuluj == __Usual._NIL)
        {
            if (__Usual.__InexactEquals(this.Caption, "[Úrok z omeškania-oprava]"))
                this.ZobrazViewSplatky();
            else
                this.ZobrazViewSplatky(__Usual._NIL, __Usual._NIL, false);
        }

        // The caption set by PostInit on the editing path marks editing mode. Every validation
        // there sets BolaZmena.
        if (__Usual.__InexactEquals(this.Caption, "[Úrok z omeškania-oprava]"))
        {
            this.BolaZmena = true;
            // A changed year becomes 1 January of that year, so rokspl 2015 yields "01.01.2015",
            // parsed by CToD under the current date format.
            if (XSharp.Core.Functions.Lower(Global.Functions.pFokusMenoDBFPrem) == "rokspl")
                this.oDCdatum_od.Value = XSharp.RT.Functions.CToD("01.01." + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCrokspl.Value)));
            // Changing either the start date or the year reloads all three views with true, so the
            // recalculation below works on the new period.
            if (XSharp.Core.Functions.Lower(Global.Functions.pFokusMenoDBFPrem) == "datum_od" || XSharp.Core.Functions.Lower(Global.Functions.pFokusMenoDBFPrem) == "rokspl")
            {
                this.NaplSplView(true);
                this.NaplnUhrView(true);
                this.NaplnPreplatkyView(true);
            }
            // Unless zeroing penalties is checked, manual recalculation takes precedence over
            // automatic. The automatic path zeroes penalties before recalculating installments,
            // and having neither option set only shows an error.
            if (!(bool)this.oDCnulujpenale.Value)
            {
                if ((bool)this.oDCmanprepocet.Value)
                    this.SP4_ManPrepocet();
                else if ((bool)this.oDCAUTPREPOCET.Value)
                {
                    this.SP4_NulujPenale();
                    this.AutPrepocetSplatky();
                }
                else
                    DialogUtils.Functions.OZT("Chyba", "Žiadna hodnota aut.prepočet, man.prepočet alebo nuluj penále");
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "Right" })]
    public virtual __Usual PridajColumn(params __Usual[] x)
    {
        int argCount = x == null ? 0 : x.Length;
        __Usual plist = argCount < 1 ? __Usual._NIL : x[0];
        __Usual symname = argCount < 2 ? __Usual._NIL : x[1];
        __Usual dlzka = argCount < 3 ? __Usual._NIL : x[2];
        __Usual caption = argCount < 4 ? __Usual._NIL : x[3];
        __Usual right = argCount < 5 ? __Usual._NIL : x[4];

        // right defaults to false when omitted, so the (bool) cast below never sees NIL.
        if (__Usual.__InexactEquals(right, __Usual._NIL))
            right = false;

        ListViewColumn col = new ListViewColumn();
        col.NameSym = symname;
        col.Width = dlzka;
        col.Caption = caption;
        if ((bool)right)
            col.Alignment = 1;
        // The column is added by a late-bound addColumn call, so plist can be any object that
        // answers that message.
        XSharp.RT.Functions.__InternalSend(plist, "addColumn", new __Usual[] { new __Usual((object)col) });

        // The defaulted right value is written back to the caller's array only when a fifth
        // argument was actually supplied.
        if (argCount >= 5)
            x[4] = right;
        return new __Usual((object)this);
    }
}
