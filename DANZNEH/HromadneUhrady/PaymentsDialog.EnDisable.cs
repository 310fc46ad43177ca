/*
 * Switches the payments dialog's buttons and fields between browsing ("DIS") and entering ("N" or
 * "E"), keyed on the shared novy_edit value, and inserts one payment row built from the field
 * values. EnDisableBtn sets the buttons and radio buttons, EnDisablePolia sets the data fields,
 * and EnDisableExp sets one fixed layout that ignores the mode. The global G_DANZNEHN flag hides
 * the bytes, buildings and land section. G_ROK hides the pes, aup and aun amounts before 2013, and
 * InsUhrady adds those three columns only from 2013 on. InsUhrady returns the timestamp it used as
 * the row key, or "" when the insert does not happen.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

#pragma warning disable 1591

public partial class PaymentsDialog : DataDialog
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "bezPOLOZIEK" })]
    public virtual __Usual EnDisableBtn(params __Usual[] f)
    {
        // Clipper-style optional first argument. Only NIL counts as absent below, so even false or
        // 0 hides the record buttons.
        __Usual bezPoloziek = (f == null || f.Length < 1) ? __Usual._NIL : f[0];

        // Browse mode enables navigation, record actions and sort radio buttons, and disables
        // saving. The "N" and "E" branch reverses every one of these settings.
        if (novy_edit == "DIS")
        {
            NewButton.Enable();
            oCCbtnZMENA.Enable();
            oCCbtnVYMAZ.Enable();
            oCCbtnStorno.Enable();
            oCCbtnOpusti.Enable();
            oCCrbZAPIS.Enable();
            oCCrbDATUM.Enable();
            oCCrbSUMA.Enable();
            oCCrbICO.Enable();
            oCCrbMENO.Enable();
            oCCbtnZapis.Disable();
            oCCbtnNULL.Disable();
            oCCbtnNEZNAMY.Hide();
            LegalEntityCheckBox.Disable();
            oCCbtnNulujHladaj.Hide();
            oDCPamatajDruh.Disable();
            oCCbtnTALMELOR.Show();
        }
        else if (novy_edit == "N" || novy_edit == "E")
        {
            NewButton.Disable();
            oCCbtnZMENA.Disable();
            oCCbtnVYMAZ.Disable();
            oCCbtnStorno.Disable();
            oCCbtnOpusti.Disable();
            oCCrbZAPIS.Disable();
            oCCrbDATUM.Disable();
            oCCrbSUMA.Disable();
            oCCrbICO.Disable();
            oCCrbMENO.Disable();
            oCCbtnZapis.Enable();
            oCCbtnNULL.Enable();
            oDCPamatajDruh.Enable();
            oCCbtnNEZNAMY.Show();
            LegalEntityCheckBox.Enable();
            oCCbtnNulujHladaj.Show();
            oCCbtnTALMELOR.Hide();
        }
        else
        {
            // An unknown mode only shows a warning and changes no control, but the hide/show step
            // below still runs.
            UtilityFunctions.Functions.OZT("UPOZORNENIE EnDisableBtn",
                        "Neznáma hodnota premennej novy_edit = " + novy_edit);
        }

        // This runs after either mode branch and sets only visibility, so delete, storno and
        // change keep the enabled state chosen above.
        if (!RT.IsNil(bezPoloziek))
        {
            oCCbtnVYMAZ.Hide();
            oCCbtnStorno.Hide();
            oCCbtnZMENA.Hide();
        }
        else
        {
            oCCbtnVYMAZ.Show();
            oCCbtnStorno.Show();
            oCCbtnZMENA.Show();
        }
        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnDisableExp(params __Usual[] f)
    {
        // Unlike EnDisablePolia this does not depend on novy_edit: the day, month, KS and DD
        // selectors are disabled and the entry fields are enabled.
        oDCden.Disable();
        oDCmesiac.Disable();
        KsCombo.Disable();
        DdCombo.Disable();

        PaymentTypeComboBox.Enable();
        PaymentDateEdit.Enable();
        CompanyIdEdit.Enable();
        oDCPoplatnik.Enable();
        PaymentTypeCodeField.Enable();
        ContractCodeEdit.Enable();
        DescriptionField.Enable();
        BirthNumberEdit.Enable();
        oDCByty.Enable();
        oDCStavby.Enable();
        LandField.Enable();
        oDCpes.Enable();
        oDCaup.Enable();
        oDCaun.Enable();

        // With G_DANZNEHN false the whole split section is hidden, including its labels, texts and
        // group box, regardless of the enabling above.
        if (!Global.Functions.G_DANZNEHN)
        {
            oDCByty.Hide();
            oDCStavby.Hide();
            LandField.Hide();
            oDCpes.Hide();
            PesLabel.Hide();
            oDCaup.Hide();
            AupLabel.Hide();
            oDCaun.Hide();
            AunLabel.Hide();
            oDCTextByty.Hide();
            oDCTextStavby.Hide();
            oDCTextPozemky.Hide();
            oDCGroupRozdel.Hide();
        }

        // G_ROK is text read through Val, so for example "2012" hides the three amounts, matching
        // the three columns InsUhrady omits for that year.
        if (RT.Val(Global.Functions.G_ROK) < 2013)
        {
            oDCpes.Hide();
            PesLabel.Hide();
            oDCaup.Hide();
            AupLabel.Hide();
            oDCaun.Hide();
            AunLabel.Hide();
        }

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnDisablePolia(params __Usual[] f)
    {
        // In browse mode only the day and month selectors are usable; every data field is locked.
        if (novy_edit == "DIS")
        {
            oDCden              .Enable();
            oDCmesiac           .Enable();
            PaymentTypeComboBox .Disable();
            PaymentDateEdit     .Disable();
            oDCDatPrev          .Disable();
            CompanyIdEdit       .Disable();
            oDCPoplatnik        .Disable();
            AmountField         .Disable();
            PaymentTypeCodeField.Disable();
            ContractCodeEdit    .Disable();
            DescriptionField    .Disable();
            BirthNumberEdit     .Disable();
            oDCByty             .Disable();
            oDCStavby           .Disable();
            LandField           .Disable();
            oDCpes.Disable();
            oDCaup.Disable();
            oDCaun.Disable();
        }
        else if (novy_edit == "N" || novy_edit == "E")
        {
            oDCden              .Disable();
            oDCmesiac           .Disable();
            PaymentTypeComboBox .Enable();
            PaymentDateEdit     .Enable();
            oDCDatPrev          .Enable();
            CompanyIdEdit       .Enable();
            oDCPoplatnik        .Enable();
            AmountField         .Enable();
            // While "Pamätaj druh" is ticked the remembered kind stays, as the box's click leaves it.
            if ((bool)oDCPamatajDruh.Value)
            {
                PaymentTypeCodeField.Disable();
            }
            else
            {
                PaymentTypeCodeField.Enable();
            }
            ContractCodeEdit    .Enable();
            DescriptionField    .Enable();
            BirthNumberEdit     .Enable();
            oDCByty             .Enable();
            oDCStavby           .Enable();
            LandField           .Enable();
            oDCpes.Enable();
            oDCaup.Enable();
            oDCaun.Enable();
        }
        else
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE EnDisablePolia",
                        "Neznáma hodnota premennej novy_edit = " + novy_edit);
        }
        // KS and DD are enabled in every mode, including an unknown one.
        KsCombo.Enable();
        DdCombo.Enable();

        // Repeated after the enabling above, so enabled split fields stay invisible when
        // G_DANZNEHN is false.
        if (!Global.Functions.G_DANZNEHN)
        {
            oDCByty.Hide();
            oDCStavby.Hide();
            LandField.Hide();
            oDCpes.Hide();
            PesLabel.Hide();
            oDCaup.Hide();
            AupLabel.Hide();
            oDCaun.Hide();
            AunLabel.Hide();
            oDCTextByty.Hide();
            oDCTextStavby.Hide();
            oDCTextPozemky.Hide();
            oDCGroupRozdel.Hide();
        }

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual InsUhrady(params __Usual[] f)
    {
        string cSql = "";
        // An empty timestamp ends the method before any SQL is built, and it returns "" as on a
        // failed insert.
        __Usual cCas = UtilityFunctions.Functions.ZistiTimeStamp();
        // Formatted to 2 decimals, trimmed, with a decimal comma turned into a dot, e.g. "12,50"
        // becomes "12.50" for the SQL literal.
        string cSuma = RT.StrTran(Core.AllTrim(RT.Str(AmountField.Value, 14, 2)), ",", ".");

        if (RT.Len(cCas) == 0)
        {
            return "";
        }
        else
        {
            cSql = "insert into " + Global.Functions.G_DBUHRADY + " values (";

            cSql += "'" + (string)cCas + "',";

            // DToC output follows the runtime date format; dots are replaced by slashes.
            cSql += "'" + RT.StrTran(RT.DToC((__Date)PaymentDateEdit.Value), ".", "/") + "'";
            cSql += ",'";
            cSql += RT.StrTran(RT.DToC((__Date)oDCDatPrev.Value), ".", "/") + "'";
            cSql += ",' ',";
            // Composite text column: type code, first two characters of G_KSYMBOL, contract code
            // at width 2, then the company ID right-aligned to 5 by padding spaces. ID 42 gives "
            // 42"; an ID longer than 5 digits makes the checked cast throw OverflowException.
            cSql += "'" + SqlText((string)PaymentTypeCodeField.Value) + Core.Left(Global.Functions.G_KSYMBOL, 2) + RT.Str(ContractCodeEdit.Value, 2);
            cSql += Core.Space(checked((uint)(5 - (int)RT.Len(Core.AllTrim(RT.Str(CompanyIdEdit.Value)))))) + Core.AllTrim(RT.Str(CompanyIdEdit.Value)) + "','";

            cSql += SqlText(Core.AllTrim((string)KsCombo.Value)) + "'," + cSuma + ",'";
            // The same company ID right-aligned to 11 characters for another column.
            cSql += Core.Space(checked((uint)(11 - (int)RT.Len(Core.AllTrim(RT.Str(CompanyIdEdit.Value)))))) + Core.AllTrim(RT.Str(CompanyIdEdit.Value)) + "','";

            cSql += SqlText(Core.AllTrim((string)oDCPoplatnik.Value)) + "','" + SqlText(Core.AllTrim((string)DescriptionField.Value)) + "',";

            // The legal-entity flag is stored as the text ".T." or ".F.".
            cSql += "'" + ((bool)LegalEntityCheckBox.Value ? ".T." : ".F.") + "',' ','N    ',";

            // Only the first three characters of the DD selector value are stored.
            cSql += "'DA','" + SqlText((string)RT.SubStr(DdCombo.Value, 1, 3)) + "','";
            cSql += SqlText(Core.AllTrim((string)PaymentTypeCodeField.Value)) + "'," + Core.AllTrim(RT.Str(CompanyIdEdit.Value, 5)) + ",' '";
            cSql += "," + Core.AllTrim(RT.Str(ContractCodeEdit.Value)) + ",";
            cSql += RT.StrTran(Core.AllTrim(RT.Str(oDCByty.Value, 16, 3)), ",", ".") + ",";
            cSql += RT.StrTran(Core.AllTrim(RT.Str(oDCStavby.Value, 16, 3)), ",", ".") + ",";
            cSql += RT.StrTran(Core.AllTrim(RT.Str(LandField.Value, 16, 3)), ",", ".") + ",";
            cSql += "'" + Global.Functions.G_KSYMBOL + "'";
            cSql += ",''";
            // The column count depends on the year, so it has to match the table used for that
            // year.
            if (RT.Val(Global.Functions.G_ROK) >= 2013)
            {
                cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(oDCpes.Value, 14, 2)), ",", ".");
                cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(oDCaup.Value, 14, 2)), ",", ".");
                cSql += "," + RT.StrTran(Core.AllTrim(RT.Str(oDCaun.Value, 14, 2)), ",", ".");
            }
            // The true flag passes the string by reference, so Dopln_InsertIntoUhrady can append
            // values. The result is read back before the closing parenthesis.
            __Usual[] doplnArgs = { new __Usual((__Usual)cSql, true) };
            UtilityFunctions.Functions.Dopln_InsertIntoUhrady(doplnArgs);
            cSql = (string)doplnArgs[0];
            cSql += ")";
            // Late-bound call on the shell window. On failure it rolls back and returns "", the
            // same result the caller gets for a missing timestamp.
            if (!(bool)RT.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSql))
            {
                RT.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                return "";
            }
            // The journal entry is written only after a successful insert, keyed by the same
            // timestamp.
            RT.Send(new __Usual(Global.Functions.oShellOkno), "P_Zurnal", cCas, Global.Functions.CCODE, CompanyIdEdit.Value, "N", "M", "uhrady", 0);
        }

        return cCas;
    }

    /// <summary>
    /// Doubles single quotes so a text value stays inside its quoted literal; null becomes an empty
    /// string. Numeric values are not passed through here.
    /// </summary>
    private static string SqlText(string value)
    {
        return RT.StrTran(value ?? "", "'", "''");
    }
}
