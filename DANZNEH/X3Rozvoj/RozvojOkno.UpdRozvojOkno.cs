/*
 * Builds one SQL UPDATE statement from the values in this window's controls, runs it through the
 * owner and then, if needed, writes a journal entry for a tax change before committing. The record
 * comes from the first argument or, if that is NIL, from the active browser's server. Its p_dan is
 * compared with the on-screen value before anything is written. Each column is appended as literal
 * text, with SqlText escaping strings and SqlNumber formatting numbers, and the row is matched by
 * the record's tmst. The owner receives StmtExec, then either Rollback or the optional P_Zurnal
 * followed by Commit.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class RozvojOkno : DataWindow
{
    public virtual __Usual UpdRozvojOkno(params __Usual[] e)
    {
        // A null argument array counts as zero arguments, and any missing argument becomes NIL.
        int count = e == null ? 0 : e.Length;
        __Usual server = count < 1 ? __Usual._NIL : e[0];
        __Usual notification = count < 2 ? __Usual._NIL : e[1];
        string i;
        bool taxChanged;

        i = "";
        if (RT.IsNil(server))
        {
            // With no server passed in, the server of oAktBrowser is used.
            server = RT.IVarGet(oAktBrowser, "server");
        }
        object record = __Usual.ToObject(server);
        __Usual oldTax = RT.IVarGet(record, "p_dan");
        // taxChanged is taken before the update so the later journal step knows whether p_dan was
        // edited.
        taxChanged = !(oldTax == oDCp_dan.Value);

        // The table name comes from G_FORMAT[0].
        i = "update " + Global.Functions.G_FORMAT[0] + " set ";

        i = i + " druh1='" + SqlText((string)DruhComboBox.Value) + "'";
        i = i + " ,druh2='" + SqlText((string)KindComboBox2.Value) + "'";
        i = i + " ,druh3='" + SqlText((string)KindComboBox3.Value) + "'";
        i = i + " ,druh4='" + SqlText((string)KindComboBox4.Value) + "'";
        if (Global.Functions.G_CISULIC)
        {
            // Street name and number are joined with one space into ulica. The closing quote is
            // added by the supis line that follows, not here.
            i = i + ",ulica='" + SqlText(Core.AllTrim((string)oDCulicac.Value)) + " " + SqlText(Core.AllTrim((string)oDCcisul.Value));
        }
        else
        {
            i = i + ",ulica='" + SqlText(Core.AllTrim((string)oDCulica.Value));
        }
        // supis is left-padded with spaces to 9 characters, so "123" gets six spaces. A trimmed
        // value longer than 9 makes 9 minus its length negative, and the checked cast to uint then
        // throws OverflowException.
        i = i + "',supis='" + Core.Space(checked((uint)(9 - (int)Core.SLen(Core.AllTrim((string)oDCsupis.Value))))) + SqlText(Core.AllTrim((string)oDCsupis.Value));
        i = i + "',nazku='" + SqlText(Core.AllTrim((string)oDCnazku.Value));
        // Text whose first character sorts below "0" is stored as an empty string. This includes
        // empty text and text starting with a space.
        if (string.CompareOrdinal(RT.SubStr(oDCcisku.CurrentText, 1, 1), "0") < 0)
        {
            i = i + "',cisku=''";
        }
        else
        {
            i = i + "',cisku='" + SqlText(Core.AllTrim(oDCcisku.CurrentText)) + "'";
        }
        // rodcis1 is written only when either login code is "testlogin".
        if (Core.Lower(Global.Functions.SQL_KOD_LOGIN) == "testlogin" || Core.Lower(Global.Functions.SQL_KOD_Z_INI) == "testlogin")
        {
            i = i + ",rodcis1=" + Core.AllTrim(RT.Str(oDCrodcis1.Value));
        }

        // parcela goes in unquoted. It is parc through rightJustify with width 5, parc1 with width
        // 3 and "0", then parc2 appended as is.
        i = (string)(i + ",parcela=" + UtilDzn.Functions.rightJustify(oDCparc.Value, 5) + UtilDzn.Functions.rightJustify(oDCparc1.Value, 3, "0") + oDCparc2.Value);
        i = i + ",popis='" + SqlText(Core.AllTrim((string)oDCpopis.Value)) + "'";

        // Areas, fees and p_dan use 12 digits with 2 decimals, and the sadzba rates below use 8
        // with 3.
        i = i + ",celkvymera1=" + SqlNumber(oDCcelkvymera1.Value, 12, 2);
        i = i + ",celkvymera2=" + SqlNumber(oDCcelkvymera2.Value, 12, 2);
        i = i + ",celkvymera3=" + SqlNumber(oDCcelkvymera3.Value, 12, 2);
        i = i + ",celkvymera4=" + SqlNumber(oDCcelkvymera4.Value, 12, 2);

        i = i + ",vymeraPreVypocet1=" + SqlNumber(oDCvymeraPreVypocet1.Value, 12, 2);
        i = i + ",vymeraPreVypocet2=" + SqlNumber(oDCvymeraPreVypocet2.Value, 12, 2);
        i = i + ",vymeraPreVypocet3=" + SqlNumber(oDCvymeraPreVypocet3.Value, 12, 2);
        i = i + ",vymeraPreVypocet4=" + SqlNumber(oDCvymeraPreVypocet4.Value, 12, 2);

        i = i + ",znizenie1=" + SqlNumber(oDCznizenie1.Value, 12, 2);
        i = i + ",znizenie2=" + SqlNumber(oDCznizenie2.Value, 12, 2);
        i = i + ",znizenie3=" + SqlNumber(oDCznizenie3.Value, 12, 2);
        i = i + ",znizenie4=" + SqlNumber(oDCznizenie4.Value, 12, 2);

        i = i + ",PocetPodlazi=" + Core.AllTrim(RT.Str(oDCpocetPodlazi.Value));

        i = i + ",poplatok1=" + SqlNumber(oDCpoplatok1.Value, 12, 2);
        i = i + ",poplatok2=" + SqlNumber(oDCpoplatok2.Value, 12, 2);
        i = i + ",poplatok3=" + SqlNumber(oDCpoplatok3.Value, 12, 2);
        i = i + ",poplatok4=" + SqlNumber(oDCpoplatok4.Value, 12, 2);
        i = i + ",poplatok=" + SqlNumber(oDCpoplatok.Value, 12, 2);

        i = i + ",sadzba1=" + SqlNumber(oDCsadzba1.Value, 8, 3);
        i = i + ",sadzba2=" + SqlNumber(oDCsadzba2.Value, 8, 3);
        i = i + ",sadzba3=" + SqlNumber(oDCsadzba3.Value, 8, 3);
        i = i + ",sadzba4=" + SqlNumber(oDCsadzba4.Value, 8, 3);

        i = i + ",p_dan=" + SqlNumber(oDCp_dan.Value, 12, 2);
        i = i + ",ulava=" + SqlNumber(oDCulava.Value, 12, 2);
        i = i + ",perc_znizenie=" + SqlNumber(oDCperc_znizenie.Value, 13, 2);
        i = i + ",uhrp_dan=" + SqlNumber(oDCuhrp_dan.Value, 12, 2);
        i = i + ",spolu=" + SqlNumber(oDCspolu.Value, 12, 2);
        i = i + ",lv=" + Core.AllTrim(RT.Str(oDCLV.Value));
        i = i + ",el=" + Core.AllTrim(RT.Str(oDCEL.Value));

        i = i + ",dovulavy='" + SqlText(Core.AllTrim((string)oDCdovulavy.Value)) + "'";
        i = i + ",poznamka='" + SqlText(Core.AllTrim((string)oDCpoznamka.Value)) + "'";
        i = i + ",StavPovolenie='" + SqlText(Core.AllTrim((string)oDCStavPovolenie.Value)) + "'";
        if (Global.Functions.G_VERSION == "Obec Alfa" || Global.Functions.G_VERSION == "Obec Beta")
        {
            i = i + ",Ciskon='" + SqlText(Core.AllTrim((string)oDCCiskon.Value)) + "'";
        }
        // The date fields use the same first-character test as cisku.
        if (string.CompareOrdinal(RT.SubStr(oDCDatPovolenia.CurrentText, 1, 1), "0") < 0)
        {
            i = i + ",DatPovolenia=''";
        }
        else
        {
            i = i + ",DatPovolenia='" + SqlText(Core.AllTrim(oDCDatPovolenia.CurrentText)) + "'";
        }
        if (string.CompareOrdinal(RT.SubStr(oDCDatPrav.CurrentText, 1, 1), "0") < 0)
        {
            i = i + ",DatPrav=''";
        }
        else
        {
            i = i + ",DatPrav='" + SqlText(Core.AllTrim(oDCDatPrav.CurrentText)) + "'";
        }
        i = i + ",VymeraStavby=" + SqlNumber(oDCVymeraStavby.Value, 12, 2);
        // A_INS is always set to the current G_ROK.
        i = i + ",A_INS='" + Global.Functions.G_ROK + "'";

        // From 2016 on, and only when G_IXTATRO is set, oShellOkno's UpdUpvs returns a fragment
        // that is appended without escaping.
        if (RT.Val(Global.Functions.G_ROK) >= 2016 && !RT.Empty(Global.Functions.G_IXTATRO))
        {
            i = (string)(i + RT.Send(Global.Functions.oShellOkno, "UpdUpvs", notification, oDCtyp_ws, oDCpopis_ws));
        }
        i = i + ",StavPovolenieZ='" + SqlText(Core.AllTrim((string)oDCStavPovolenieZ.Value)) + "'";
        if (string.CompareOrdinal(RT.SubStr(oDCDatPovoleniaZ.CurrentText, 1, 1), "0") < 0)
        {
            i = i + ",DatPovoleniaZ=''";
        }
        else
        {
            i = i + ",DatPovoleniaZ='" + SqlText(Core.AllTrim(oDCDatPovoleniaZ.CurrentText)) + "'";
        }
        if (string.CompareOrdinal(RT.SubStr(oDCDatPravZ.CurrentText, 1, 1), "0") < 0)
        {
            i = i + ",DatPravZ=''";
        }
        else
        {
            i = i + ",DatPravZ='" + SqlText(Core.AllTrim(oDCDatPravZ.CurrentText)) + "'";
        }
        if (Global.Functions.G_VERSION == "Obec Gama")
        {
            i = i + ",poradie='" + SqlText(Core.AllTrim((string)oDCporadie.Value)) + "'";
            i = i + ",parcely='" + SqlText(Core.AllTrim((string)oDCparcely.Value)) + "'";
        }
        // OdstranenaVymera is written only for G_ROK 2021 or later.
        if (RT.Val(Global.Functions.G_ROK) >= 2021)
        {
            i = i + ",OdstranenaVymera=" + SqlNumber(oDCOdstranenaVymera.Value, 12, 2);
        }

        i = (string)(i + (" where tmst='" + RT.IVarGet(record, "tmst") + "'"));

        // On failure the method sends Rollback and returns false, so BolaZmena stays set and no
        // journal entry is written.
        bool executed = RT.Send(this.Owner, "StmtExec", i);
        if (!executed)
        {
            RT.Send(this.Owner, "Rollback");
            return false;
        }
        // BolaZmena is cleared whether or not p_dan changed, but a journal entry is written only
        // when it did.
        if (BolaZmena)
        {
            if (taxChanged)
            {
                // A negative RodCis is journalled with "*" instead of "M".
                if (oDCRodCis.Value < 0)
                {
                    RT.Send(this.Owner, "P_Zurnal", RT.IVarGet(record, "tmst"), Global.Functions.CCODE, oDCRodCis.Value, "U", "*", "Rozvoj", oDCp_dan.Value, __Usual._NIL, RT.IVarGet(record, "p_dan"));
                }
                else
                {
                    RT.Send(this.Owner, "P_Zurnal", RT.IVarGet(record, "tmst"), Global.Functions.CCODE, oDCRodCis.Value, "U", "M", "Rozvoj", oDCp_dan.Value, __Usual._NIL, RT.IVarGet(record, "p_dan"));
                }
            }
            BolaZmena = false;
        }
        // Commit is sent only after the statement and any journal call have been made.
        RT.Send(this.Owner, "Commit");

        return true;
    }

    /// <summary>
    /// The value is formatted by Str with the given length and decimals, trimmed, and any comma
    /// becomes a dot. For example, 1234.5 with 12 and 2 becomes "1234.50".
    /// </summary>
    private static string SqlNumber(__Usual value, int length, int decimals)
    {
        return RT.StrTran(Core.AllTrim(RT.Str(value, length, decimals)), ",", ".");
    }

    /// <summary>
    /// Doubling single quotes lets the text sit inside a '...' SQL literal. A null string becomes
    /// an empty string.
    /// </summary>
    private static string SqlText(string text)
    {
        return text == null ? "" : text.Replace("'", "''");
    }
}
