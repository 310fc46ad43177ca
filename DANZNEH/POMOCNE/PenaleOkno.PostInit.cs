/*
 * Sets up the penalty window after construction. It adds columns to three list views, shows or
 * hides controls according to global settings, and then picks one of two modes depending on
 * whether a fourth argument was passed. Without one, the window gets a standard browser style,
 * some menu items and controls are disabled, and it may show a view. With one, the argument is
 * kept in oAktBrowser, the form view and UHRMENU are set, and editing controls are enabled.
 * NaplnOkno then fills the window before the view is chosen. The same global settings pick the
 * oDCsplview captions and decide which of ZobrazViewDzN, ZobrazViewSplatky or ZobrazViewPopl runs.
 */
using XSharp;
using VO;
using static Global.Functions;
using static XSharp.Core.Functions;

public partial class PenaleOkno : VO.DataWindow
{
    public override __Usual PostInit(params __Usual[] args)
    {
        // A null args array counts as zero, so args[3] is only read when at least four arguments
        // arrived. For example, three arguments leave uExtra as NIL.
        int count = args == null ? 0 : args.Length;
        __Usual uExtra = count < 4 ? __Usual._NIL : args[3];

        this.P_BUF = "";

        // Only the caption of the second oDCsplview column differs. It is "Splátka" when
        // G_DANZNEHN is true or G_DATUM_SANKCNY_UROK upper-cases to "SPLATKY", and "Poplatok"
        // otherwise. For example, a setting of "splatky" becomes "SPLATKY" and gives "Splátka".
        if (G_DANZNEHN)
        {
            this.PridajColumn(oDCsplview, FormFieldSymbols._a1, 4, "");
            this.PridajColumn(oDCsplview, FormFieldSymbols._spl, 8, "Splátka", true);
            this.PridajColumn(oDCsplview, FormFieldSymbols._datspl, 8, "Dátum");
        }
        else
        {
            if (!G_DANZNEHN && Upper(G_DATUM_SANKCNY_UROK) == "SPLATKY")
            {
                this.PridajColumn(oDCsplview, FormFieldSymbols._a1, 4, "");
                this.PridajColumn(oDCsplview, FormFieldSymbols._spl, 8, "Splátka", true);
                this.PridajColumn(oDCsplview, FormFieldSymbols._datspl, 8, "Dátum");
            }
            else
            {
                this.PridajColumn(oDCsplview, FormFieldSymbols._a1, 4, "");
                this.PridajColumn(oDCsplview, FormFieldSymbols._spl, 8, "Poplatok", true);
                this.PridajColumn(oDCsplview, FormFieldSymbols._datspl, 8, "Dátum");
            }
        }
        // The oDCuhrview and oDCpreplview columns are added in every case, after the oDCsplview
        // columns.
        this.PridajColumn(oDCuhrview, FormFieldSymbols._uhrrodcis1, 3, "PČ");
        this.PridajColumn(oDCuhrview, FormFieldSymbols._uhrada, 8, "Úhrada", true);
        this.PridajColumn(oDCuhrview, FormFieldSymbols._druh, 8, "Druh");
        this.PridajColumn(oDCuhrview, FormFieldSymbols._datuhr, 8, "D.úhrady");
        this.PridajColumn(oDCuhrview, FormFieldSymbols._datprev, 8, "D.prevodu");
        this.PridajColumn(oDCuhrview, FormFieldSymbols._uhrpopis, 18, "Popis");

        this.PridajColumn(oDCpreplview, FormFieldSymbols._preplrodcis1, 3, "PČ");
        this.PridajColumn(oDCpreplview, FormFieldSymbols._preplatok, 10, "Preplatok", true);
        this.PridajColumn(oDCpreplview, FormFieldSymbols._rokprepl, 8, "Rok");

        // The comparison is exact, so only this value shows the six contract and decision
        // controls; any other value leaves them as they are.
        if (G_VERSION == "Staré Mesto")
        {
            oDCciskon.Show();
            oDCtxtCiskon.Show();
            oDCcisrozh.Show();
            oDCtxtCisrozh.Show();
            oDCDATROZH.Show();
            oDCtxtDatrozh.Show();
        }
        // When GEuro is false, the euro controls are hidden and three columns are removed from
        // Browser through late-bound Send calls, which resolve the method name at run time.
        if (GEuro)
        {
        }
        else
        {
            oDCboxEur.Hide();
            oDCesumapen.Hide();
            EuroTotalPaid.Hide();
            EuroBalance.Hide();
            XSharp.RT.Functions.Send(this.Browser, "RemoveColumn", oDBESUMAPEN);
            XSharp.RT.Functions.Send(this.Browser, "RemoveColumn", oDBEUHRADY);
            XSharp.RT.Functions.Send(this.Browser, "RemoveColumn", oDBEZVYSOK);
        }
        // These two controls are hidden in both modes. The edit branch later enables oDCpol_sadzba
        // but does not show it.
        oDCpol_sadzba.Hide();
        oDCchkPenale.Hide();

        // A NIL fourth argument selects the read mode; any other value selects the edit mode
        // below.
        if (uExtra.IsNil)
        {
            XSharp.RT.Functions.Send(this.Browser, "SetStandardStyle", 0);

            if (G_IbaCitanie) //data sú sprístupnené len na čítanie
            {
            }
            else
            {
                // The menu is replaced only when G_IbaCitanie is false. Otherwise the existing
                // menu stays, and the DisableItem calls below go to whichever menu is set.
                this.Menu = new Z6_UPDATEMENU();
            }

            // An exact FORMATNAME match disables four extra items, while the two items that follow
            // are disabled in every read-mode case.
            if (FORMATNAME == "LISTVYMER")
            {
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13420);
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13419);
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13427);
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13428);
            }

            XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13435);
            XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13436);

            oDCAUTPREPOCET.Disable();
            oDCmanprepocet.Disable();
            oDCnulujpenale.Disable();
            oDCpol_sadzba.Disable();
            DoubleRateCheck.Disable();
            oDCIbaUhradene.Disable();
            // A view is shown only outside the combined view and when oDCRODCIS holds a positive
            // value. A value of 0 shows no view.
            if (!G_CelkovyPohlad && this.oDCRODCIS.Value > 0)
            {
                if (G_DANZNEHN)
                {
                    ZobrazViewDzN();
                }
                else if (!G_DANZNEHN && Upper(G_DATUM_SANKCNY_UROK) == "SPLATKY")
                {
                    ZobrazViewSplatky();
                }
                else
                {
                    ZobrazViewPopl();
                }
            }
        }
        else
        {
            // The fourth argument is converted from a usual value to an object and kept in
            // oAktBrowser.
            oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FormFieldSymbols._formview);
            this.Menu = new UHRMENU();
            oDCAUTPREPOCET.Enable();
            oDCmanprepocet.Enable();
            oDCnulujpenale.Enable();
            oDCpol_sadzba.Enable();
            DoubleRateCheck.Enable();
            oDCIbaUhradene.Enable();
            oDCzuhrady.Enable();
            oDCDATPREP.ReadOnly = false;
            oDCrodcis1.Enable();
            oDCpov_rodcis.Enable();
            RemarkBox.Enable();
            this.Caption = "[Sankčný úrok-oprava]";

            // NaplnOkno runs before the label and view setup below, so those settings are applied
            // after the window is filled.
            NaplnOkno();
            // This condition holds exactly when the ZobrazViewPopl branch below is taken. Labels 1
            // to 4 get Roman numerals, and all twelve labels become read-only.
            if (!G_DANZNEHN && Upper(G_DATUM_SANKCNY_UROK) != "SPLATKY")
            {
                InstallmentLabel1.Value = "I.";
                InstallmentLabel2.Value = "II.";
                InstallmentLabel3.Value = "III.";
                InstallmentLabel4.Value = "IV.";
                InstallmentLabel1.ReadOnly = true;
                InstallmentLabel2.ReadOnly = true;
                InstallmentLabel3.ReadOnly = true;
                InstallmentLabel4.ReadOnly = true;
                InstallmentLabel5.ReadOnly = true;
                InstallmentLabel6.ReadOnly = true;
                InstallmentLabel7.ReadOnly = true;
                InstallmentLabel8.ReadOnly = true;
                InstallmentLabel9.ReadOnly = true;
                InstallmentLabel10.ReadOnly = true;
                InstallmentLabel11.ReadOnly = true;
                InstallmentLabel12.ReadOnly = true;
            }
            if (G_DANZNEHN)
            {
                ZobrazViewDzN();
            }
            else if (!G_DANZNEHN && Upper(G_DATUM_SANKCNY_UROK) == "SPLATKY")
            {
                ZobrazViewSplatky();
            }
            else
            {
                ZobrazViewPopl();
            }

            // A nonzero oDCulava shows the six related controls, sets their read-only states and
            // hides oCCbtnstorno. A zero value hides them and shows the button, without changing
            // any read-only state.
            if (oDCulava.Value != 0)
            {
                oDCpovpenale.Show();
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCFixedText8.Show();
                oDCFixedText9.Show();
                oDCFixedText11.Show();
                oDCsumapen.ReadOnly = true;
                oDCulava.ReadOnly = false;
                oDCdatstorno.ReadOnly = false;
                oCCbtnstorno.Hide();
            }
            else
            {
                oDCpovpenale.Hide();
                oDCulava.Hide();
                oDCdatstorno.Hide();
                oDCFixedText8.Hide();
                oDCFixedText9.Hide();
                oDCFixedText11.Hide();
                oCCbtnstorno.Show();
            }
        }
        return __Usual._NIL;
    }
}
