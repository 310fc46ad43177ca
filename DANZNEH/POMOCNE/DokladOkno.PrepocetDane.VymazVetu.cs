/*
 * Keeps the derived fields of the document window up to date, prepares the form before validation,
 * sets its description, and deletes or cancels the current document row. PreValidate fills some
 * dates and the recipient address that depend on the version, then calls PrepocetDane.
 * PrepocetDane reads and writes the oDC controls to set the legal-effect dates, the filing number
 * and the paid and remaining sums. Rôzne_Vymaž_vetu reads the current row from Server and asks for
 * confirmation. It then runs SQL through Owner's StmtExec, calling Rollback if that fails, and
 * after logging to the journal it calls Commit and reopens the list on a neighbouring row.
 * EscapeSqlLiteral quotes the tmst values that go into that SQL.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

#pragma warning disable 1591

public partial class DokladOkno : DataWindow
{
    /// <summary>
    /// Recomputes the derived fields from the current control values. If the rodcis2 query fails,
    /// it returns early and leaves the sums below as they were.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        SQLSelect __er;
        string cSelect = "";
        __Float nPoc;

        // When oDCDATDOR is empty, only DATPRAV is cleared and DATPRAV1 keeps its value.
        if (RT.Empty(oDCDATDOR.Value))
        {
            oDCDATPRAV.Value = "";
        }
        else
        {
            // The date is filled when it is empty. It is also refilled when the focused field is
            // datdor and the document type contains "rozhodnutie" in any case, so a value entered
            // by hand is overwritten there.
            if (RT.Empty(oDCDATPRAV.Value) || (Core.Lower(Global.Functions.pFokusMenoDBFPrem) == "datdor" && Core.At("rozhodnutie", Core.Lower((string)DocTypeCombo.Value)) != 0)) //13.4.2020
            {
                // The offset depends on G_ROK. From 2018 on, 30 days are added, so a date of 1
                // March gives 31 March before adjustment; earlier years add 15 days.
                if (RT.Val(Global.Functions.G_ROK) >= 2018)
                {
                    oDCDATPRAV.Value = oDCDATDOR.Value + 30;
                }
                else
                {
                    oDCDATPRAV.Value = oDCDATDOR.Value + 15;
                }
                // The raw date goes through DatumPravoplatnostiPosuv, and only the date it returns
                // is stored.
                oDCDATPRAV.Value = DialogUtils.Functions.DatumPravoplatnostiPosuv(oDCDATPRAV.Value);
            }
            if (RT.Empty(oDCDATPRAV1.Value) || (Core.Lower(Global.Functions.pFokusMenoDBFPrem) == "datdor" && Core.At("rozhodnutie", Core.Lower((string)DocTypeCombo.Value)) != 0)) //13.4.2020
            {
                // DATPRAV1 is 15 days after the already adjusted DATPRAV, so it must follow the
                // block above. The result is adjusted again.
                oDCDATPRAV1.Value = oDCDATPRAV.Value + 15;
                oDCDATPRAV1.Value = DialogUtils.Functions.DatumPravoplatnostiPosuv(oDCDATPRAV1.Value);
            }
        }

        // The filing number is built as rodcis-rodcis1, for example 120 and 3 give "120-3".
        if (Core.AllTrim(Core.Upper(Global.Functions.G_VERSION)) == "OBSANOR" && Core.Lower((string)Global.Functions.G_FORMAT_BEZ_ROK[0]) == "verej") //26.2.2017 verejné vodovody a kanalizácie
        {
            oDCcpodania.Value = Core.AllTrim(RT.Str(oDCRODCIS.Value)) + "-" + Core.AllTrim(RT.Str(oDCrodcis1.Value));

            //14.2.2018 v roku 2018 uz nedojde k vytvoreniu spolocneho dokladu
            if (!Global.Functions.G_DANZNEHN)
            {
                // rodcis2 is recomputed only while rodcis1 has focus. It becomes MAX(rodcis2)+1
                // among documents with the same rodcis and rodcis1 within the year and KS filters.
                // If no row matches, MAX gives NULL and the value becomes 1. If the query reports
                // an error, rodcis2 keeps the 5 set first.
                if (Core.Lower(Global.Functions.pFokusMenoDBFPrem) == "rodcis1")
                {
                    oDCrodcis2.Value = 5;
                    cSelect = "select SelectInt=MAX(rodcis2) from doklady where " + Global.Functions.G_RokPodmienka + " and ";
                    cSelect = cSelect + Global.Functions.G_KSPodmienka;
                    cSelect += " and rodcis = " + Core.AllTrim(RT.Str(oDCRODCIS.Value)) + " and rodcis1 = " + Core.AllTrim(RT.Str(oDCrodcis1.Value));
                    __er = new SQLSelect(cSelect, new __Usual(Global.Functions.oSpojenie1));
                    __er.Execute();
                    if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(__er)))
                    {
                        return __Usual._NIL;
                    }
                    //14.11.2017 robil tu problem null
                    if (__er.FIELDGET(FormFieldSymbols._selectint) == __Usual._NIL)
                    {
                        oDCrodcis2.Value = 1;
                    }
                    else
                    {
                        oDCrodcis2.Value = __er.FIELDGET(FormFieldSymbols._selectint) + 1;
                    }
                    __er.Close();
                }
                // Any positive rodcis2 is added as a third part, for example "120-3-2".
                if (oDCrodcis2.Value > 0) // a uz ide o dodatocne priznanie
                {
                    oDCcpodania.Value = oDCcpodania.Value + ("-" + Core.AllTrim(RT.Str(oDCrodcis2.Value)));
                }
            }
        }

        // For this version, an empty DruhPredpisu sets the paid sum to zero unless the first
        // format element is one of the listed exact values or contains one of the listed
        // substrings. In those cases the value already entered stays.
        if (Core.AllTrim(Global.Functions.G_VERSION) == "Staré Mesto")
        {
            if (!RT.Empty(oDCDruhPredpisu.Value))
            {
                // The paid sum is asked from Owner's SumaUhrad, with rodcis, the constant "6" and
                // rodcis2 passed as trimmed strings.
                oDCsumauhr.Value = RT.Send(Owner, "SumaUhrad", Core.AllTrim(RT.Str(oDCRODCIS.Value)), "6", Core.AllTrim(RT.Str(oDCrodcis2.Value)));
            }
            else
            {
                if (!(Global.Functions.G_FORMAT_BEZ_ROK[0] == "ODTAH") &&
                    Core.At("POKUTY", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) <= 0 &&
                    Core.At("ZMLUVY", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) <= 0 &&
                    !(Global.Functions.G_FORMAT_BEZ_ROK[0] == "DOR") && Core.At("KOPC", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) <= 0 && Core.At("POKUTY6", (string)Global.Functions.G_FORMAT_BEZ_ROK[0]) <= 0 &&
                    !(Global.Functions.G_FORMAT_BEZ_ROK[0] == "SAUD") && !(Global.Functions.G_FORMAT_BEZ_ROK[0] == "OBECNE"))
                {
                    oDCsumauhr.Value = 0;
                }
            }
            // Remaining sum is the document sum minus the paid sum, for example 100 - 40 = 60.
            oDCsumazost.Value = oDCsumadokl.Value - oDCsumauhr.Value;
        }
        else
        {
            if (!RT.Empty(oDCDruhPredpisu.Value))
            {
                oDCsumauhr.Value = RT.Send(Owner, "SumaUhrad", Core.AllTrim(RT.Str(oDCRODCIS.Value)), "6", Core.AllTrim(RT.Str(oDCrodcis2.Value)));
            }
            else
            {
                oDCsumauhr.Value = 0;
            }

            // ak ide o platbu, tak otestujem, ci existuje preplatok a prisucitam ho k uhrade
            if (Global.Functions.G_VERSION == "Velrifen" && Global.Functions.G_FORMAT_BEZ_ROK[0] == "ODPADY")
            {
                // Adds the absolute value of the summed preplatok from Nedopl for the same rodcis,
                // year and KS. A sum of -25 adds 25, and a sum of 0 changes nothing.
                nPoc = (__Float)DialogUtils.Functions.SelectValueNumeric("Nedopl", "sum(preplatok) as preplatok",
                    Global.Functions.G_RokPodmienka + " and " + Global.Functions.G_KSPodmienka + " and rodcis=" + Core.AllTrim(RT.Str(oDCRODCIS.Value)));
                if (RT.Abs(nPoc) > 0)
                {
                    oDCsumauhr.Value = oDCsumauhr.Value + RT.Abs(nPoc);
                }
            }

            oDCsumazost.Value = oDCsumadokl.Value - oDCsumauhr.Value;
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the base PreValidate first. When rodcis is NIL or 0 it returns the window itself and
    /// skips all of the work below.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        SQLSelect __er;
        string cSelect = "";
        base.PreValidate();
        if (__Usual.__InexactEquals(oDCRODCIS.Value, __Usual._NIL) || __Usual.__InexactEquals(oDCRODCIS.Value, 0))
        {
            return new __Usual(this);
        }
        if (Core.AllTrim(Core.Upper(Global.Functions.G_VERSION)) == "NOVÉ MESTO")
        {
            if (!RT.Empty(oDCDATPRAV1.Value))
            {
                // The preset date is set to the day after DATPRAV1, stored as a date string.
                oDCdatpredpis.Value = RT.DToC((__Date)(oDCDATPRAV1.Value + 1));
            }
        }
        else if (Core.AllTrim(Core.Upper(Global.Functions.G_VERSION)) == "VELRIFEN")
        {
            if (!RT.Empty(oDCdatpredpis.Value))
            {
                // DATDOR is set 15 days after the preset date, before PrepocetDane runs.
                // PrepocetDane can then derive DATPRAV from it, but only under the conditions it
                // checks.
                oDCDATDOR.Value = RT.DToC((__Date)(oDCdatpredpis.Value + 15));
            }
        }
        // In edit mode the window is marked changed and recalculated here, then recalculated again
        // below. X#'s = on strings: the caption begins so (StavRiadok adds "  Veta:n/m" after it).
        if (RT.__StringEquals(Caption, "[Doklady-oprava]"))
        {
            BolaZmena = true;
            PrepocetDane();
        }
        else
        {
            // Outside edit mode, the cancel and preset buttons are hidden.
            oCCbtnStornoDokladu.Hide();
            oCCbtnPredpis.Hide();
            // The recipient address is shown only when both G_POSTA and G_R_IMPORT are set. It is
            // looked up in r_import of G_POSTA_DATABAZA by matching zdroj_id_zaznam to the row's
            // tmst, and joins name, street, postcode and town.
            if (Global.Functions.G_POSTA && Global.Functions.G_R_IMPORT)
            {
                if (__Usual.__InexactNotEquals(oDCRODCIS.Value, __Usual._NIL) && __Usual.__InexactNotEquals(oDCRODCIS.Value, 0))
                {
                    oDCadresat.Value = "";
                    cSelect = "select rtrim(prijemca)+', '+ rtrim(prijemca_ulica)+', '+rtrim(prijemca_psc)+' '+rtrim(prijemca_mesto) as adresat from " + Global.Functions.G_POSTA_DATABAZA + ".dbo.r_import where zdroj_id_zaznam='" + EscapeSqlLiteral((string)RT.Send(Server, "FIELDGET", FormFieldSymbols._tmst)) + "'";
                    __er = new SQLSelect(cSelect, new __Usual(Global.Functions.oSpojenie1));
                    __er.Execute();
                    if ((bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(__er)))
                    {
                        // The field is filled only when the result is not empty. On an error or no
                        // match it stays blank, yet the query is closed and the field is still
                        // shown.
                        if (!((bool)__er.BoF && (bool)__er.EoF))
                        {
                            oDCadresat.Value = Core.AllTrim((string)__er.FIELDGET(FormFieldSymbols._adresat));
                        }
                    }
                    __er.Close();
                    oDCadresat.Show();
                    oDCtxtAdresat.Show();
                }
            }
            else
            {
                oDCadresat.Hide();
                oDCtxtAdresat.Hide();
            }
        }
        PrepocetDane();

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual PutDCpopis(params __Usual[] args)
    {
        // Takes the first argument, or NIL when none is passed.
        __Usual uValue = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        oDCpopis.Value = uValue;

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        string cSelect = "";
        string cVymazany = "";
        int nAppRecNo, nAppReccount;
        string cDatPosta = "";
        string cCisPosta = "";
        string cDruh = "";
        int cRodcis, cRodcis2;
        __Float nSumaDokl;
        int nMaxPovRodcis = 0;
        string cExp = "";
        string cDokDel = "";
        string cAppend = "";
        TextBox oMB;

        //31.5.2013
        nAppRecNo = (int)RT.IVarGet(__Usual.ToObject(Server), "RECNO");
        nAppReccount = (int)RT.IVarGet(__Usual.ToObject(Server), "RECCOUNT");

        cRodcis = (int)RT.IVarGet(__Usual.ToObject(Server), "rodcis");
        cRodcis2 = (int)RT.IVarGet(__Usual.ToObject(Server), "rodcis2");

        nSumaDokl = (__Float)RT.IVarGet(__Usual.ToObject(Server), "sumadokl");
        //25.2.2013
        cDatPosta = (string)RT.IVarGet(__Usual.ToObject(Server), "datposta");
        cCisPosta = (string)RT.IVarGet(__Usual.ToObject(Server), "cisposta");
        cDruh = Core.AllTrim((string)RT.IVarGet(__Usual.ToObject(Server), "Druhpredpisu"));

        cVymazany = "Vymazanie";
        // When Druhpredpisu is "X", only the dialog title changes here and the row is later marked
        // rather than deleted. Otherwise, a row with a post date or number needs a second
        // confirmation.
        if (cDruh == "X")
        {
            cVymazany += " stornovaného dokladu";
        }
        else if ((!RT.Empty(cDatPosta) || !RT.Empty(cCisPosta)) && // 11.3.2013
            !(bool)DialogUtils.Functions.OznamOtazka(cDatPosta + "/" + cCisPosta, "Doklad bol zaslaný do pošty - chceš naozaj doklad vymazať"))
        {
            return __Usual._NIL;
        }

        if (Core.AllTrim(Global.Functions.G_VERSION) == "Obsanor") //10.1.2019
        {
            //09.01.2019 začiatok predĺženia blokovania vymazania dokladu v prípade ak je na účtoch zaevidovaná splátka dodatočného priznania
            //15.1.2019 zmenené na 5
            if (Global.Functions.G_DANZNEHN && cRodcis2 >= 5) //od 14.2.2018 uz neexistuje dodatocne priznanie
            {
                cExp = "rodcis=";
                cExp += Core.AllTrim(RT.Str(cRodcis)) + " and " + Global.Functions.G_RokPodmienka + " and " + Global.Functions.G_KSPodmienka;
                // maximum, pretože i keď je ako última záznam so split-om, časť sa doúčtuje v predchádzajúcej splátke
                nMaxPovRodcis = (int)DialogUtils.Functions.SelectValueNumeric("splatky", "max(pov_rodcis) as maxpovrodcis", cExp);
                if (nMaxPovRodcis > cRodcis2)
                {
                    DialogUtils.Functions.OZT("Upozornenie - blokovanie vymazania dokladu č." + Core.AllTrim(RT.Str(cRodcis2)),
                        "Povolené je vymazať iba doklad pre poslednú splátku, existuje splátka dodatočného priznania č." + Core.AllTrim(RT.Str(nMaxPovRodcis)) + " - vymazanie je blokované");
                    return __Usual._NIL;
                }
            }
        }
        //09.01.2019 koniec

        oMB = new TextBox(__Usual._NIL, cVymazany, "Skutocne chceš vymazať ?");
        oMB.Type = 36;
        if (__Usual.__InexactNotEquals(oMB.Show(), 6)) // nie je ano
        {
            return __Usual._NIL;
        }

        //24.4.2009
        RT.Send(Owner, "Zaloguj", new __Array(new __Usual[] {
            RT.IVarGet(__Usual.ToObject(Server), "Ks") == "X" ? "Stornovanie" : "Vymazanie",
            RT.Str(RT.IVarGet(__Usual.ToObject(Server), "rodcis")) + "\r\n" + (string)RT.IVarGet(__Usual.ToObject(Server), "nazov1") + "\r\n" + Core.AllTrim((string)RT.IVarGet(__Usual.ToObject(Server), "ulica"))
        }));
        //24.4.2009
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Doklady", "Vymazanie");
        // tmst identifies the row in every statement below.
        cDokDel = (string)RT.IVarGet(__Usual.ToObject(Server), "tmst");
        // Chooses where the list reopens. For the last row it is "EOF". Otherwise the code skips
        // forward to read the next tmst and then skips back, so Server points at the row being
        // removed again.
        if (nAppRecNo == nAppReccount)
        {
            cAppend = "EOF";  //uz je prazdny, tak prasknem na konci uzaver
        }
        else
        {
            RT.Send(Server, "skip");
            if (!(bool)RT.IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                cAppend = (string)RT.IVarGet(__Usual.ToObject(Server), "tmst");
                //14.2.2007 znova sa vrat skopirovat do buffra
                RT.Send(Server, "skip", -1);
            }
        }

        //pri stornovani nech sa oznaci stornovany doklad ako neplatny (x do ks)
        if (cDruh == "X")
        {
            // The row is kept but marked with ks='X', so the count is not lowered.
            cSelect = "update doklady set ks='X'";
            cSelect = cSelect + " where tmst='" + EscapeSqlLiteral(cDokDel) + "'";
            // If the statement fails, the progress window is hidden and the transaction rolled
            // back before returning.
            if (!(bool)RT.Send(Owner, "StmtExec", cSelect))
            {
                RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        else  //riadny zaznam - vymaz
        {
            cSelect = "delete from doklady";
            cSelect = cSelect + " where tmst='" + EscapeSqlLiteral(cDokDel) + "'";
            if (!(bool)RT.Send(Owner, "StmtExec", cSelect))
            {
                RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }

            // Only a real delete lowers the count used below.
            nAppReccount--;
        }

        // vymaz mozne prepojeny predpis s dokladom 20.6.2013
        if (Global.Functions.G_PredpisDoDokladu)
        {
            // The result of this delete is not checked, so a failure here does not roll back.
            cSelect = "delete from PredpisDoDokladu";
            cSelect = cSelect + " where tmst='" + EscapeSqlLiteral(cDokDel) + "'";
            RT.Send(Owner, "StmtExec", cSelect);
        }

        // The journal entry records tmst, rodcis and the document sum, and Commit then covers all
        // of the statements above.
        RT.Send(Owner, "P_Zurnal", cDokDel, Global.Functions.CCODE, cRodcis, "V", "M", "doklady", __Usual._NIL, __Usual._NIL, nSumaDokl);
        RT.Send(Owner, "Commit");

        // When no rows remain, for example a count of 1 after a delete, the window closes through
        // _Návrat. Otherwise the list reopens at cAppend.
        if (nAppReccount == 0)
        {
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            _Návrat();
        }
        else
        {
            POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cAppend, __Usual._NIL, __Usual._NIL, new __Usual(this));
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
        }
        return __Usual._NIL;
    }

    private static string EscapeSqlLiteral(string value)
    {
        // Null becomes an empty string, and each single quote is doubled, so a'b becomes a''b.
        return value == null ? "" : value.Replace("'", "''");
    }
}
