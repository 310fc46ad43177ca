/*
 * Fills the dialog's pick lists, clears the entry fields, prepares the dialog after it opens, and
 * reacts as the user leaves single fields. PostInit shows a wait window, hides the post-2013
 * fields for earlier years, then calls NaplnCiselniky before it sets mode "DIS" and enables
 * controls, so the lists already hold their defaults. NaplnCiselniky fills the day and month lists
 * and reads account books and constant symbols for year G_ROK over SQL. NulujPolia empties a
 * record's fields and takes its dates from the values saved last. PreValidate checks the global
 * pFokusMenoDBFPrem, lowercased, to pick the block for the field being left, and looks up the
 * payment kind or the payer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using Usual = XSharp.__Usual;
using Float = XSharp.__Float;

public partial class PaymentsDialog : DataDialog
{
    [ClipperCallingConvention(new string[] { })]
    public virtual Usual NaplnCiselniky(params Usual[] f)
    {
        // Rezult and display keep the text of the last row read; when a query yields a single row,
        // that text becomes the preselected value.
        String selString = "", Rezult = "", display = "";
        while (oDCden.DeleteItem(1) == true) { };
        for (int i = 1; i <= 31; i++)
        {
            // Str(i, 2) pads to width two with a space, and StrTran turns it into a zero: 7 gives
            // " 7", then "07".
            oDCden.AddItem(new Usual[] { StrTran(Str(new Usual[] { i, 2 }), " ", "0") });
        }
        // "xx" is an extra entry; NulujPolia reads "xx" in the day or the month as a request to
        // reuse the dates saved last.
        oDCden.AddItem(new Usual[] { "xx" });
        oDCden.Value = "xx";

        while (oDCmesiac.DeleteItem(1) == true) { };
        for (int i = 1; i <= 12; i++)
        {
            oDCmesiac.AddItem(new Usual[] { StrTran(Str(new Usual[] { i, 2 }), " ", "0") });
        }
        oDCmesiac.AddItem(new Usual[] { "xx" });
        // Takes characters 4 and 5 of today's date text, which is the month only when the date
        // format starts with a two-digit day and a separator.
        oDCmesiac.Value = SubStr(new Usual[] { DToC(Today()), 4, 2 });
        // The first character is the kind's code, here a blank, and the rest is its description.
        PaymentTypeComboBox.Value = " Úhrada";


        // Keeps books whose dd starts with 'B', or starts with 'P' with 'p' as its third
        // character, for the current year only.
        selString = "select * from " + Global.Functions.SQL_UCTZDROJ  + ".dbo.dd where ";
        selString = selString + "(substring(dd,1,1)='B' or (substring(dd,1,1)='P' and substring(dd,3,1)='p')) ";
        selString = selString + "and rok='" + SqlText(Global.Functions.G_ROK) + "' order by dd";
        SQLSelect sel_talmelor = ((SQLSelect)Usual.ToObject(UtilityFunctions.Functions.SQLSel(selString)));
        
        // On a failed query the method returns here, and DdCombo and KsCombo stay unfilled.
        if (sel_talmelor == null)
        {
            return this;
        }
        sel_talmelor.GoTop();

        int n = 0;
        while (!sel_talmelor.EoF)
        {
            // With G_BANKA set, a row is skipped unless its dd occurs inside G_BANKA; with G_BANKA
            // empty every row is listed.
            if (!Empty(Global.Functions.G_BANKA) && At((string)sel_talmelor.FIELDGET(ControlSymbols.Dd), Global.Functions.G_BANKA) == 0) { }
            else
            {
                display = (string)sel_talmelor.FIELDGET(ControlSymbols.Dd) + " " + (string)sel_talmelor.FIELDGET(ControlSymbols._popis);
                DdCombo.AddItem(new Usual[] { display });
                // n counts only the rows actually added, so the bank filter decides whether a
                // single book is preselected.
                n++;
            }
            sel_talmelor.Skip();
        }//while 

        // "xxx" always follows the books; with zero or several books it is the selected value, and
        // with one book that book is selected.
        DdCombo.AddItem(new Usual[] { "xxx" });
        if (n == 1)
        {
            DdCombo.Value = display;
        }
        else
        {
            DdCombo.Value = "xxx";
        }


        sel_talmelor.Close();


        // G_KSUHRADYDZN2013 is joined into the SQL as it stands, so it has to be a complete list
        // in parentheses; the column expression comes from G_KSPodmienkaIbaKSUhrady.
        if (Val(Global.Functions.G_ROK) >= 2013 && At(Global.Functions.G_KSYMBOL, Global.Functions.G_KSUHRADYDZN2013) != 0)
        {
            selString = "select ks from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where " + Global.Functions.G_KSPodmienkaIbaKSUhrady + " in " + Global.Functions.G_KSUHRADYDZN2013;
        }
        else
        {
            selString = "select ks from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where " + Global.Functions.G_KSPodmienkaIbaKSUhrady + "='" + SqlText(Global.Functions.G_KSYMBOL) + "'";
        }
        // The year filter is added to both forms of the query.
        selString = selString + " and rok='" + SqlText(Global.Functions.G_ROK) + "'";

        sel_talmelor = ((SQLSelect)Usual.ToObject(UtilityFunctions.Functions.SQLSel(selString)));
        if (sel_talmelor == null)
        {
            return this;
        }
        sel_talmelor.GoTop();
        while (!sel_talmelor.EoF)
        {
            Rezult = (string)sel_talmelor.FIELDGET(ControlSymbols.Ks);
            KsCombo.AddItem(new Usual[] { Rezult });
            sel_talmelor.Skip();
        }
        KsCombo.AddItem(new Usual[] { "xxx" });
        // RecCount is used here rather than a counter, because every row is added to KsCombo.
        if (sel_talmelor.RecCount == 1)
        {
            KsCombo.Value = Rezult;
        }
        else
        {
            KsCombo.Value = "xxx";
        }
        sel_talmelor.Close();



        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual Usual NulujPolia(params Usual[] f)
    {
        CompanyIdEdit.Value = "";
        // A zero amount that carries two decimal places.
        AmountField.Value = new Float(0.0, 0, 2);
        oDCPoplatnik.Value = "";
        oDCUlica.Value = "";
        oDCPSCMesto.Value = "";
        OtherAmountField.Value = 0;
        // When both a day and a month were picked, the date fields keep their values.
        if (oDCden.Value == "xx" || oDCmesiac.Value == "xx")
        {
            // An empty LastDatPrev means no date has been saved yet, so both dates take today.
            if (HromadneUhrady.Functions.LastDatPrev == "")
            {
                oDCDatPrev.Value = DToC(Today());
                PaymentDateEdit.Value = DToC(Today());
            }
            else
            {
                oDCDatPrev.Value = HromadneUhrady.Functions.LastDatPrev;
                PaymentDateEdit.Value = HromadneUhrady.Functions.LastDatUhr;
            }
        }
        // While "Pamätaj druh" is ticked the kind saved last is filled in again, as if typed into
        // Druh; otherwise the blank kind (NajdiDP of no kind yet gives the blank entry too).
        String cDruh = (bool)oDCPamatajDruh.Value ? (string)HromadneUhrady.Functions.NajdiDP(HromadneUhrady.Functions.LastDruh) : (string)HromadneUhrady.Functions.Pole_DRUHUhr[0];
        PaymentTypeComboBox.Value = cDruh;
        // The description is the kind's text after its code character, trimmed: " Úhrada" gives
        // "Úhrada" with the code " ".
        DescriptionField.Value = AllTrim(SubStr(new Usual[] {cDruh, 2}));
        PaymentTypeCodeField.Value = Left(cDruh, 1);
        ContractCodeEdit.Value =  0;
        LegalEntityCheckBox.Value = false;
        BirthNumberEdit.Value = "";
        oDCByty.Value = 0;
        oDCStavby.Value = 0;
        LandField.Value = 0;
        oDCpes.Value = 0;
        oDCaup.Value = 0;
        oDCaun.Value = 0;
        return this;
    }
    #region Methods
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override Usual PostInit(params Usual[] f)
    {
        // Arguments are positional; each one not passed becomes NIL.
        int PCount_ = f == null ? 0 :f.Length;
Usual	oWindow = PCount_ < 1?Usual._NIL:f[0] ;
Usual	iCtlID = PCount_ < 2?Usual._NIL:f[1] ;
Usual	oServer = PCount_ < 3?Usual._NIL:f[2] ;
Usual	uExtra = PCount_ < 4?Usual._NIL:f[3] ;

        // The wait window opened here is hidden again at the end of the method.
        Send(Global.Functions.oHodinyOkno, "Info", "Hromadné nahrávanie", "úhrad");

        if (Global.Functions.G_VERSION == "Teltavik")
        {
            SearchButton.Show();
        } 

        // Before 2013 the pes, aup and aun fields, their labels and the btnPredpis button are
        // hidden.
        if (!(Val(Global.Functions.G_ROK) >= 2013))
        {
            oDCpes.Hide(); PesLabel.Hide();
            oDCaup.Hide(); AupLabel.Hide();
            oDCaun.Hide(); AunLabel.Hide();
            oCCbtnPredpis.Hide();
        }

        NaplnCiselniky();

        // The mode is set before EnDisableBtn and EnDisablePolia run, so they act on "DIS".
        novy_edit = "DIS";
        EnDisableBtn();
        EnDisablePolia();

        oDCbtnAll.Value = true;
        this.MetRefres(new Usual[]{"K"});
        oCCrbZAPIS.Value = true;
        NewButton.SetFocus();

        Send(Global.Functions.oHodinyOkno, "Hide");

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public override Usual PreValidate(params Usual[] f)
    {
        String display_zvolene = "", Pom = "";

        // The base check runs first; the blocks below then act on the field named in
        // pFokusMenoDBFPrem.
        base.PreValidate();

        display_zvolene = "";

        if (Lower(Global.Functions.pFokusMenoDBFPrem) == "druhm")
        {
            // The code typed after Nový stands beside the blank that Nový put in the field: it is
            // looked up without it.
            Pom = AllTrim((string)PaymentTypeCodeField.Value);
            // NajdiDP returns "x" when the code matches no kind.
            display_zvolene = (string)HromadneUhrady.Functions.NajdiDP(new Usual[1] { Pom });
            // On an unknown code the field is cleared, the kind goes back to the first entry of
            // Pole_DRUHUhr, and the cursor returns to the code.
            if (display_zvolene == "x")
            {
                PaymentTypeCodeField.Value = "";
                PaymentTypeComboBox.Value = HromadneUhrady.Functions.Pole_DRUHUhr[0];
                PaymentTypeCodeField.SetFocus();
                UtilityFunctions.Functions.OZT(new Usual[]{"CHYBA",Pom + " - chybný druh úhrady"});
            }
            else
            {
                PaymentTypeComboBox.Value = display_zvolene;
                PaymentTypeCodeField.Value = Left(display_zvolene, 1);
                DescriptionField.Value = AllTrim(SubStr(new Usual[] {display_zvolene, 2}));
            }
            if (Global.Functions.G_DANZNEHN)
            {
                // A blank or "6" code disables the contract field only for years before 2013; from
                // 2013 the field keeps its state, and any other code enables it.
                if (PaymentTypeCodeField.Value == "" || PaymentTypeCodeField.Value == " " || PaymentTypeCodeField.Value == "6")
                {
                    if (!(Val(Global.Functions.G_ROK) >= 2013))
                    {
                        ContractCodeEdit.Disable();
                    }
                }
                else
                {
                    ContractCodeEdit.Enable();
                }
            }
        }

        // Runs when the kind is picked from the list instead of being typed: code and description
        // follow the chosen entry, and the cursor moves on to CompanyIdEdit.
        if (Lower(Global.Functions.pFokusMenoDBFPrem) == "druhuhr" && PaymentTypeCodeField.Value != SubStr(new Usual[] {PaymentTypeComboBox.Value, 1, 1}))
        {
            DescriptionField.Value = AllTrim(SubStr(new Usual[] {PaymentTypeComboBox.Value, 2}));
            PaymentTypeCodeField.Value = SubStr(new Usual[] {PaymentTypeComboBox.Value, 1, 1});
            CompanyIdEdit.SetFocus();
        }

        display_zvolene = "";

        if (Lower(Global.Functions.pFokusMenoDBFPrem) == "icom")
        {
            if (!Empty(CompanyIdEdit.Value))
            {
                // VS 99999 is set to 0 and the method returns at once, so the later blocks do not
                // run for this exit.
                if (CompanyIdEdit.Value == 99999)
                {
                    CompanyIdEdit.Value = 0;
                    UtilityFunctions.Functions.OZT(new Usual[]{"UPOZORNENIE","Neznámy poplatník 99999 je blokovaný "});
                    return this;
                }
               

                // Looks the payer up by VS; "x" means no record exists for the selected constant
                // symbol.
                display_zvolene = (string)this.Hladaj_EVIDPOPL(new Usual[2] { CompanyIdEdit.Value, "RODCIS" });

                if (display_zvolene == "x")
                {
                    UtilityFunctions.Functions.OZT(new Usual[]{"UPOZORNENIE","Poplatník so zadaným VS " + AllTrim(Str(new Usual[] {CompanyIdEdit.Value, 11, 0})) + " nemá pre KS:" + AllTrim((string)KsCombo.Value) + " záznam v Evidencii poplatníkov"});
                    // Setting 0 here makes the next block clear the payer's details, because
                    // Empty(0) is true.
                    CompanyIdEdit.Value = 0;
                }
            }
        }

        if (Lower(Global.Functions.pFokusMenoDBFPrem) == "icom" && Empty(CompanyIdEdit.Value))
        {
            LegalEntityCheckBox.Value = false;
            OtherAmountField.Value = 0;
            oDCPoplatnik.Value = "";
            oDCUlica.Value = "";
            oDCPSCMesto.Value = "";
            oDCByty.Value = 0; 
            oDCStavby.Value = 0;
            LandField.Value = 0;
            oDCpes.Value = 0;
            oDCaup.Value = 0;
            oDCaun.Value = 0;
        }

        display_zvolene = "";

        // A birth number is searched only when, trimmed, it is longer than five characters.
        if (Lower(Global.Functions.pFokusMenoDBFPrem)=="rc" && Len(AllTrim((string)BirthNumberEdit.Value))>5)
        {
            Pom = AllTrim((string)BirthNumberEdit.Value);
            display_zvolene = (string)this.Hladaj_EVIDPOPL(new Usual[2] { Pom, "RC" });

            if (display_zvolene == "x")
            {
                BirthNumberEdit.Value = "";
                BirthNumberEdit.SetFocus();
                UtilityFunctions.Functions.OZT(new Usual[]{"UPOZORNENIE","Poplatník so zadaným RČ " + AllTrim(Pom) + " neexistuje."});
            }
            else
            {
                AmountField.SetFocus();
            }
        }

        display_zvolene = "";

        // The surname search runs only when no VS was entered, that is, when CompanyIdEdit is 0.
        if (Lower(Global.Functions.pFokusMenoDBFPrem) == "poplatnik" && Len(AllTrim((string)oDCPoplatnik.Value)) > 0 && CompanyIdEdit.Value == 0)
        {
            Pom = AllTrim((string)oDCPoplatnik.Value);
            display_zvolene = (string)this.Hladaj_EVIDPOPL(new Usual[2] { Pom, "PRIEZVISKO" });

            if (display_zvolene == "x")
            {
                oDCPoplatnik.Value = "";
                oDCPoplatnik.SetFocus();
                UtilityFunctions.Functions.OZT(new Usual[]{"UPOZORNENIE","Poplatník so zadaným priezviskom " + AllTrim(Pom) + " neexistuje."});
            }
            else
            {
                AmountField.SetFocus();
            }
        }


        // This path returns NIL, whereas the 99999 exit returns the dialog.
        return Usual._NIL;           
    }
    #endregion
}
