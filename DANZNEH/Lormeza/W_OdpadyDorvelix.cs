using System;
using System.Windows.Forms;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
#pragma warning disable RECS0165 // Asynchronous methods should return a Task instead of void
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
#pragma warning disable RECS0103 // 'System.Windows.Forms.Panel' has a constructor with 0 reference parameters, which is less than is specified by 'default(VhParameters)'.
#pragma warning disable RECS0091 // Condition checking on default(bool) is always 'false'. Did you intend to negate the value?




/// <summary>
/// The W_OdpadyDorvelix class.
/// </summary>
public partial class W_OdpadyDorvelix : VO.DataWindow
{
    #region Methods
    /// <summary>
    /// PrepocetDaneFyz methods.
    /// </summary>
    /// <param name="x"></param>
    [ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDaneFyz(params __Usual[] x)
    {
        __Usual bh = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        #region Local variables
        __Usual baudzer = oDCsadzba.Value;

        __Usual bdruh = oDCsadzba1.Value;

        __Usual bmnozstvo = oDCmnozstvo.Value;

        __Usual bpocet = oDCpocet.Value;

        __Usual bpovpopl = oDCpovpopl.Value;

        __Usual bulava = oDCulava.Value;

        __Usual bzvysp = oDCzvysp_dan.Value;

        __Usual buhrp = oDCuhrp_dan.Value;

        __Usual bspolu = oDCspolu.Value;

        __Usual bpoplnadoba = oDCpoplnadoba.Value;

        __Usual bpopluloz = oDCpopluloz.Value;

        __Float bdanocOC;

        __Float bzostatokOC;

        __Float braciaOC;

        int bpoceta;

        int baktpocet;

        __Usual bstolicky = oDCstolicky.Value;

        __Usual bzakup = 0;

        string baktrok = "";
        #endregion

        #region BODY OF PrepocetDaneFyz()

        bzostatokOC = (__Float)oDClozkokap.Value; //nastavenie hodnôt
        braciaOC = (__Float)oDCpokuty.Value;

        if (oDCdo1.Value == (__Usual)__Date.NullDate() || oDCod1.Value == (__Usual)__Date.NullDate())
        {
            bpoceta = 0;
        }
        else    //pocet dni trvania poplatku socia/fyzická osoba
        {
            bpoceta = (int)(oDCdo1.Value - oDCod1.Value + 1);
        }
        // The year comes from the last four characters of DToC, so the date format must end with a
        // four-digit year. An empty end date gives a year string that CToD cannot parse.
        baktrok = Right(DToC((__Date)oDCdo1.Value), 4);
        baktpocet = (CToD("31.12." + baktrok) - CToD("01.01." + baktrok)) + 1; // rok fix 365 a 366 prestupny

        baudzer = Global.Functions.G_A_PARAM1[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri platbe datum 01-01
        bdruh = Global.Functions.G_A_PARAM2[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri platbe datum 01-01

        // A manual correction, or kind "f", unlocks the fee fields and takes the fee exactly as
        // typed, skipping the rate calculation.
        if ((bool)oDCkorekcia.Value || __StringEquals(Left((string)oDCdruh.Value, 2), "f"))
        {
            oDCpoplatok.ReadOnly = false;
            oDCpoplnadoba.ReadOnly = false;
            oDCpopluloz.ReadOnly = false;
            bdanocOC = (__Float)oDCpoplatok.Value;
        }
        else
        {
            oDCpoplatok.ReadOnly = true;
            if (__StringEquals(Left((string)oDCdruh.Value, 2), "aa")) // zahrnuje skratenie poplatku pri vzniku aj zaniknuti
            {
                // A full-year period uses the yearly rate from PARAM2 and also shows it as the
                // rate. A shorter period multiplies the daily rate PARAM1 by the number of days.
                if (bpoceta == baktpocet)	// nezvlast sadzbe
                {
                    baudzer = bdruh;
                    bdanocOC = (__Float)Utilities.Functions.EuroOdsekni(bpocet * bdruh);
                }
                else
                {
                    bdanocOC = (__Float)Utilities.Functions.EuroOdsekni(bpocet * baudzer * bpoceta);
                }
            }
            else
            {
                if (__StringEquals(Left((string)oDCdruh.Value, 2), "ab"))
                {
                    bdanocOC = (__Float)(bpocet * baudzer);
                }
                else
                {
                    // Kind "c" carries no fee. Any other unknown kind shows a message and returns
                    // NIL before any field on the form is changed.
                    if (__StringEquals(Left((string)oDCdruh.Value, 1), "c"))
                    {
                        bdanocOC = (__Float)0;
                    }
                    else
                    {
                        // The message names the kind letter and the code-list description for the
                        // current position P_poz.
                        Utilities.Functions.OZT((__Usual)(Left((string)oDCdruh.Value, 1) + "/") + Global.Functions.G_A_POPIS[(int)P_poz - 1], "Neexistuje v KOEF");
                        return __Usual._NIL;
                    }
                }
            }
        }

        bdanocOC = (__Float)Utilities.Functions.EuroOdsekni((__Usual)bdanocOC);	// zaokruhli na 2 desatinne

        if (bulava != 0)
        {
            if (Abs(bulava) > Abs((__Usual)bdanocOC))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                bulava = 0;
            }
        }

        // The payable amount is the rounded fee minus the relief. The balance then subtracts what
        // has already been paid, so it is negative when there is an overpayment.
        bzakup = Utilities.Functions.EuroOdsekni((__Usual)bdanocOC - bulava);

        bzvysp = bzakup - buhrp;
        bspolu = bzvysp;
        bspolu = Utilities.Functions.EuroOdsekni(bspolu);



        // Called with no argument, the method writes all results back to the form and returns the
        // displayed total. Any argument makes it a pure calculation that returns only the rounded
        // total and leaves the form untouched.
        if (__Usual.__InexactEquals(bh, __Usual._NIL))
        {
            oDCsadzba.Value = baudzer;  //vypis hodnot na obrazovku
            oDCmnozstvo.Value = bmnozstvo;  //vypis hodnot na obrazovku
            oDCpocet.Value = bpocet;    //vypis hodnot na obrazovku
            oDCpoceta.Value = bpoceta;  //vypis hodnot na obrazovku
            oDCpoplatok.Value = (__Usual)bdanocOC;   //vypis hodnot na obrazovku
            oDCpoplnadoba.Value = bpoplnadoba;  //vypis hodnot na obrazovku
            oDCpopluloz.Value = bpopluloz;  //vypis hodnot na obrazovku
            oDCstolicky.Value = bstolicky;  //vypis hodnot na obrazovku
            oDClozkokap.Value = (__Usual)bzostatokOC;    //vypis hodnot na obrazovku
            oDCpovpopl.Value = bpovpopl;    //vypis hodnot na obrazovku
            oDCulava.Value = bulava;    //vypis hodnot na obrazovku
            oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(bzvysp); //vypis hodnot na obrazovku, zaokruhlenie
            oDCpokuty.Value = (__Usual)braciaOC; //vypis hodnot na obrazovku
            oDCuhrp_dan.Value = buhrp;  //vypis hodnot na obrazovku
            oDCspolu.Value = bspolu;    //vypis hodnot na obrazovku
            oDCP_DAN.Value = Utilities.Functions.EuroOdsekni(bzakup);
            return oDCP_DAN.Value;
        }
        else
        {
            return Utilities.Functions.EuroOdsekni(bzakup);
        }
        #endregion
    }

    /// <summary>
    /// PrepocetDaneFyz2016 methods.
    /// </summary>
    /// <param name="x"></param>
    [ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDaneFyz2016(params __Usual[] x)
    {
        __Usual bh = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        #region Local variables
        __Usual baudzer = 0;

        __Usual bobyv = 0;

        __Usual bsadzba = oDCsadzba.Value;

        __Usual bmnozstvo = oDCmnozstvo.Value;

        __Usual bpocet = oDCpocet.Value;

        __Usual bsadzba1 = 0;

        __Usual bpovpopl = oDCpovpopl.Value;

        __Usual bulava = oDCulava.Value;

        __Usual bzvysp = oDCzvysp_dan.Value;

        __Usual braciaOC = oDCpokuty.Value;

        __Usual buhrp = oDCuhrp_dan.Value;

        __Usual bspolu = oDCspolu.Value;

        __Usual bpoplnadoba = oDCpoplnadoba.Value;

        __Usual bpopluloz = oDCpopluloz.Value;

        __Usual bdanocOC = oDCpoplatok.Value;
        int baktpocet;
        __Usual bpocetdni = 0;
        __Usual bpocetmes = 0;
        __Usual bstolicky = oDCstolicky.Value;
        __Usual bzostatokOC = oDClozkokap.Value;

        __Usual bzakup = 0;
        int bpocta;
        int bpoctb;
        string baktrok = "";
        bpocta = (int)oDCpoceta.Value;
        bpoctb = (int)oDCpocetb.Value;
        // Day counting stays zero when a date is empty or the period is exactly 1.1. to 31.12. of
        // G_ROK, so a full year of the processing year is never prorated. For a leap year 01.01.
        // to 31.12. gives 366 days, which also equals baktpocet.
        if ((oDCdo1.Value == (__Usual)__Date.NullDate() || oDCod1.Value == (__Usual)__Date.NullDate()) || ((oDCod1.Value == (__Usual)CToD("01.01." + Global.Functions.G_ROK) && oDCdo1.Value == (__Usual)CToD("31.12." + Global.Functions.G_ROK))))
        {
            bpocetdni = 0;
        }
        else    //pocet dni trvania poplatku socia/fyzická osoba
        {
            bpocetdni = oDCdo1.Value - oDCod1.Value + 1;
            // Months are counted from the month digits of DToC, so only the month numbers matter
            // and days are ignored: 15.03. to 02.05. gives 5 - 3 + 1 = 3 months. This assumes a
            // dd.mm.yyyy date format and that both dates fall in the same year.
            bpocetmes = Val(SubStr(DToC((__Date)oDCdo1.Value), 4, 2)) - Val(SubStr(DToC((__Date)oDCod1.Value), 4, 2)) + 1;
        }
        baktrok = Right(DToC((__Date)oDCdo1.Value), 4);
        // Year length is taken from the year of the end date, not from G_ROK, so a period ending
        // in another year is prorated against that year's length.
        baktpocet = (CToD("31.12." + baktrok) - CToD("01.01." + baktrok)) + 1; // rok fix 365 a 366 prestupny

        baudzer = Global.Functions.G_A_PARAM1[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri platbe datum 01-01
        bobyv = Global.Functions.G_A_OBYV[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri platbe datum 01-01

        // With no resident rate in the code list, the base rate is used for bobyv.
        if (bobyv == 0)
        {
            bobyv = baudzer;
        }

        if ((bool)oDCkorekcia.Value)
        {
            oDCpoplatok.ReadOnly = false;
            oDCpoplnadoba.ReadOnly = false;
            oDCpopluloz.ReadOnly = false;
            bdanocOC = oDCpoplatok.Value;
        }
        else
        {
            oDCpoplatok.ReadOnly = true;
            bsadzba = baudzer;
            // Kind "a" clears the day counts and the second rate, so no earlier prior-period data
            // is shown for it.
            if (__StringEquals(Left((string)oDCdruh.Value, 1), "a"))
            {
                bsadzba1 = 0;
                bpocta = 0;
                bpoctb = 0;
                bdanocOC = bpocet * bsadzba;
            }
            else if (__StringEquals(Left((string)oDCdruh.Value, 1), "c"))
            {
                bdanocOC = bpocet * bsadzba;
            }

            else
            {
                Utilities.Functions.OZT((__Usual)(Left((string)oDCdruh.Value, 1) + "/") + Global.Functions.G_A_POPIS[(int)P_poz - 1], "Neexistuje v KOEF");
                return __Usual._NIL;
            }

            // Seat-based charges are recalculated only outside correction mode. Otherwise the
            // typed container and storage fees stay.
            if (bstolicky > 0) // pocet stoliciek
            {
                // pocitaju sa fix cena a platba za energie a pristavenie
                bpopluloz = bstolicky * bmnozstvo;
                bpoplnadoba = bstolicky * bzostatokOC;
            }
        }

        bdanocOC = Utilities.Functions.EuroOdsekni(bdanocOC);	// zaokruhli na 2 desatinne
        // Proration applies only to a partial period and never to a manual correction, where the
        // typed fee is kept as it is. Because bpocetdni is zero for a full year, this block is
        // then skipped.
        if ((bpocetdni > 0) && (bpocetdni < baktpocet) && (!(bool)oDCkorekcia.Value))
        {
            if (__StringEquals(Upper(Global.Functions.G_BYT_DOVOD_OSL), "ODPADY-MESIACE"))
            {
                // The monthly variant divides by 12 before multiplying, so the result is rounded
                // once, after the division: 100 / 12 * 3 = 25.00.
                bdanocOC = Utilities.Functions.EuroOdsekni(bdanocOC / 12 * bpocetmes);
                oDCObdobie.Caption = "Obdobie / Alikv.časť = počet mesiacov " + Str(bpocetmes, 2);
            }
            else
            {
                // The daily variant divides by the real year length, for example 120 / 366 * 61 =
                // 20.00.
                bdanocOC = Utilities.Functions.EuroOdsekni(bdanocOC / baktpocet * bpocetdni);
                oDCObdobie.Caption = "Obdobie / Alikv.časť = počet dní " + Str(bpocetdni, 3);
            }
        }
        else
        {
            oDCObdobie.Caption = "Obdobie";
        }

        if (braciaOC != 0)
        {
            // Here the relief is not taken from the form. It is derived from the value in
            // oDCpokuty times 1.66, so any relief typed by the user is replaced whenever oDCpokuty
            // is nonzero. For example, 3 gives 4.98.
            bulava = (__Usual)(new __Float(1.66, 0, 2) * (__Float)braciaOC);
        }
        // A relief (typed or from the siblings) larger in absolute value than the rounded fee is
        // rejected and reset to zero, so the balance is never computed with it.
        if (Abs(bulava) > Abs(bdanocOC))
        {
            Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
            bulava = 0;
        }


        // Container and storage charges are added to the fee before the relief is taken away, and
        // the sum is rounded once at the end.
        bzakup = Utilities.Functions.EuroOdsekni(bdanocOC + bpoplnadoba + bpopluloz - bulava);
        bzvysp = bzakup - buhrp;
        bspolu = bzvysp;
        bspolu = Utilities.Functions.EuroOdsekni(bspolu);


        if (__Usual.__InexactEquals(bh, __Usual._NIL))
        {
            oDCsadzba.Value = bsadzba;  //vypis hodnot na obrazovku
            oDCmnozstvo.Value = bmnozstvo;  //vypis hodnot na obrazovku
            oDCpocet.Value = bpocet;    //vypis hodnot na obrazovku
            oDCpoceta.Value = bpocta;  //vypis hodnot na obrazovku
            oDCpocetb.Value = bpoctb;   //vypis hodnot na obrazovku
            oDCsadzba1.Value = bsadzba1;    //vypis hodnot na obrazovku
            oDCpoplatok.Value = bdanocOC;   //vypis hodnot na obrazovku
            oDCpoplnadoba.Value = bpoplnadoba;  //vypis hodnot na obrazovku
            oDCpopluloz.Value = bpopluloz;  //vypis hodnot na obrazovku
            oDCstolicky.Value = bstolicky;  //vypis hodnot na obrazovku
            oDClozkokap.Value = bzostatokOC;    //vypis hodnot na obrazovku
            oDCpovpopl.Value = bpovpopl;    //vypis hodnot na obrazovku
            oDCulava.Value = bulava;    //vypis hodnot na obrazovku
            oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(bzvysp); //vypis hodnot na obrazovku, zaokruhlenie
            oDCpokuty.Value = braciaOC; //vypis hodnot na obrazovku
            oDCuhrp_dan.Value = buhrp;  //vypis hodnot na obrazovku
            oDCspolu.Value = bspolu;    //vypis hodnot na obrazovku
            oDCP_DAN.Value = Utilities.Functions.EuroOdsekni(bzakup); //pos
            return oDCP_DAN.Value;
        }
        else
        {
            return Utilities.Functions.EuroOdsekni(bzakup);
        }
        #endregion
    }

    /// <summary>
    /// PrepocetDanePrav methods.
    /// </summary>
    /// <param name="x"></param>
    [ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDanePrav(params __Usual[] x)
    {
        __Usual bh = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        #region Local variables
        __Usual baudzer = 0;

        __Usual bdruh = 0;

        __Usual bmnozstvo = oDCmnozstvo.Value;

        __Usual bpovpopl = oDCpovpopl.Value;

        __Usual bulava = oDCulava.Value;

        __Usual bzvysp = oDCzvysp_dan.Value;

        __Usual buhrp = oDCuhrp_dan.Value;

        __Float bspolu;

        __Usual bpoplnadoba = oDCpoplnadoba.Value;

        __Usual bpopluloz = oDCpopluloz.Value;

        __Usual bdanocOC = oDCpoplatok.Value;

        __Usual bstolicky = oDCstolicky.Value;

        __Usual bzostatokOC = oDClozkokap.Value;

        __Usual bzakup = 0;

        __Usual bpocet = oDCpocet.Value;
        bspolu = (__Float)oDCspolu.Value;

        bool bprelom;

        // P_TYP remembers the last container type. A change of type, or the first call, sets
        // bprelom, and the count is then reset from the code list, overwriting what the user
        // entered.
        if (P_TYP == oDCtyp_odpad.Value) // nzistime ci prve vyvolanie alebo sa zmenil typ nadoby
        {
            bprelom = false;
        }
        else
        {
            bprelom = true;
            P_TYP = (string)oDCtyp_odpad.Value;
        }

        baudzer = Global.Functions.G_A_PARAM1[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri zmene typu nadoby
        bdruh = Global.Functions.G_A_PARAM2[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri zmene typu nadoby
        // The count is reloaded when it is zero or when the container type changed. The
        // non-short-circuit | evaluates both sides, and both are already computed.
        if ((bpocet == 0) | bprelom)
        {
            bpocet = Global.Functions.G_A_ZAKL[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri zmene typu nadoby
        }
        // Zero seats is treated as one, so the multiplication below never gives a zero fee only
        // because the field was left empty.
        if (bstolicky == 0)
        {
            bstolicky = 1;
        }

        if ((bool)oDCkorekcia.Value)
        {
            oDCpoplatok.ReadOnly = false;
            oDCpoplnadoba.ReadOnly = false;
            oDCpopluloz.ReadOnly = false;
            bdanocOC = oDCpoplatok.Value;
        }
        else
        {
            oDCpoplatok.ReadOnly = true;
            // The fee is count × rate × container kind × seats. For example, 2 × 1.5 × 110 × 1 =
            // 330.
            bdanocOC = (__Usual)bpocet * baudzer * bdruh * bstolicky;
            bpopluloz = bstolicky * bmnozstvo;
            bpoplnadoba = bstolicky * bzostatokOC;
        }

        bdanocOC = Utilities.Functions.EuroOdsekni(bdanocOC);

        if (bulava != 0)
        {
            if (Abs(bulava) > Abs(bdanocOC))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                bulava = 0;
            }
        }

        bzakup = Utilities.Functions.EuroOdsekni(bdanocOC + bpoplnadoba + bpopluloz - bulava);

        bzvysp = bzakup - buhrp;
        bspolu = (__Float)bzvysp;

        bspolu = (__Float)Utilities.Functions.EuroOdsekni((__Usual)bspolu);

        if (__Usual.__InexactEquals(bh, __Usual._NIL))
        {
            oDCsadzba.Value = baudzer;  //vypis hodnot na obrazovku
            oDCpocet.Value = bpocet;    //vypis hodnot na obrazovku
            oDCpoplatok.Value = bdanocOC;   //vypis hodnot na obrazovku
            oDCpoplnadoba.Value = bpoplnadoba;  //vypis hodnot na obrazovku
            oDCpopluloz.Value = bpopluloz;  //vypis hodnot na obrazovku
            oDCstolicky.Value = bstolicky;  //vypis hodnot na obrazovku
            oDClozkokap.Value = bzostatokOC;    //vypis hodnot na obrazovku
            oDCmnozstvo.Value = bmnozstvo;  //vypis hodnot na obrazovku
            oDCdruhnadoby.Value = (__Usual)(AllTrim(Str(Integer(bdruh))));  //vypis hodnot na obrazovku
            oDCpovpopl.Value = bpovpopl;    //vypis hodnot na obrazovku
            oDCulava.Value = bulava;    //vypis hodnot na obrazovku
            oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(bzvysp); //vypis hodnot na obrazovku, zaokruhlenie
            oDCuhrp_dan.Value = buhrp;  //vypis hodnot na obrazovku
            oDCspolu.Value = (__Usual)bspolu;   //vypis hodnot na obrazovku
            oDCP_DAN.Value = Utilities.Functions.EuroOdsekni(bzakup); //pos
            return oDCP_DAN.Value;
        }
        else
        {
            return Utilities.Functions.EuroOdsekni(bzakup);
        }
        #endregion
    }

    /// <summary>
    /// PrepocetDanePrav2024 methods.
    /// </summary>
    /// <param name="x"></param>
    [ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDanePrav2024(params __Usual[] x)
    {
        __Usual bh = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        #region Local variables
        __Usual baudzer = 0;

        __Usual bdruh = 0;

        __Usual bmnozstvo = oDCmnozstvo.Value;

        __Usual bulava = oDCulava.Value;

        __Usual bzvysp = oDCzvysp_dan.Value;

        __Usual buhrp = oDCuhrp_dan.Value;

        __Float bspolu;

        __Usual bpoplnadoba = oDCpoplnadoba.Value;

        __Usual bpopluloz = oDCpopluloz.Value;

        __Usual bdanocOC = oDCpoplatok.Value;

        __Usual bstolicky = oDCstolicky.Value;

        __Usual bzostatokOC = oDClozkokap.Value;

        __Usual bzakup = 0;

        __Usual bpocet = oDCpocet.Value;
        string btmst;
        btmst = (string)oDCtmst.Value;
        string btmstSql = (btmst ?? "").Replace("'", "''");


        bspolu = (__Float)oDCspolu.Value;

        if (oDCdo1.Value == (__Usual)__Date.NullDate() || oDCod1.Value == (__Usual)__Date.NullDate())
        {
            oDCpoceta.Value = 0;
        }
        else    //pocet dni trvania poplatku socia/fyzická osoba
        {
            oDCpoceta.Value = oDCdo1.Value - oDCod1.Value + 1;
        }

        bool bprelom;

        // Same container-type change detection as in PrepocetDanePrav. A new type reloads the
        // default count from G_A_ZAKL.
        if (P_TYP == oDCtyp_odpad.Value) // nzistime ci prve vyvolanie alebo sa zmenil typ nadoby
        {
            bprelom = false;
        }
        else
        {
            bprelom = true;
            P_TYP = (string)oDCtyp_odpad.Value;
        }

        baudzer = Global.Functions.G_A_PARAM1[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri zmene typu nadoby
        bdruh = Global.Functions.G_A_PARAM2[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri zmene typu nadoby
        if ((bpocet == 0) | bprelom)
        {
            bpocet = Global.Functions.G_A_ZAKL[(int)P_poz - 1]; //z ciselnika odpadov-uctu pri zmene typu nadoby
        }
        if (bstolicky == 0)
        {
            bstolicky = 1;
        }
        var bpokuty = (__Float)oDCpokuty.Value;
        var bpocetb = (int)(oDCpocetb.Value);
        var bpovpopl = (__Float)oDCpovpopl.Value;

        var buhrpok = (__Float)oDCuhrpok.Value;
        var bzvyspok = (__Float)oDCzvyspok.Value;

        if ((bool)oDCkorekcia.Value)
        {
            oDCpoplatok.ReadOnly = false;
            oDCpoplnadoba.ReadOnly = false;
            oDCpopluloz.ReadOnly = false;
            bdanocOC = oDCpoplatok.Value;
        }
        else
        {
            oDCpoplatok.ReadOnly = true;
            bdanocOC = (__Usual)bpocet * baudzer * bdruh * bstolicky;
            bpopluloz = bstolicky * bmnozstvo;
            bpoplnadoba = bstolicky * bzostatokOC;
        }

        if (bpocetb != 0) // pocet dni
        {
            // The prior-year table name is built as "odpady" followed by the prior year. The stamp
            // is quoted with doubled apostrophes, so a ' inside tmst does not end the SQL literal.
            if (Utilities.Functions.SelectExists("odpady" + Global.Functions.G_ROK_PREDCH, "tmst='" + btmstSql + "'"))
            {
                // The amount already paid for the prior year is replaced only when a matching
                // record exists. Otherwise the value from the form stays.
                buhrpok = (__Float)(Utilities.Functions.SelectValueNumeric("odpady" + Global.Functions.G_ROK_PREDCH, "p_dan", "tmst='" + btmstSql + "'"));
            }

            // The per-day charge is the day count in pocetb times 0.310217, kept to 6 decimals and
            // not rounded here. For example, 100 days gives 31.0217.
            bpovpopl = (__Float)bpocetb * new __Float(0.310217, 0, 6);
            bzvyspok = bpovpopl - buhrpok;

        }
        else //NIE je pocet dni
        {
            // With no day count, every prior-year field and oDCpokuty are cleared, so stale values
            // from an earlier run do not carry into the total.
            buhrpok = (__Float)0;
            bpovpopl = (__Float)0;
            bzvyspok = (__Float)0;
            bpokuty = (__Float)0;
        }

        bdanocOC = Utilities.Functions.EuroOdsekni(bdanocOC); // zaokruhli na 2 desatinne
        // oDCpokuty is reused here as the combined fee: the rounded current fee plus the
        // prior-year balance. The line below builds the final total from it instead of from
        // bdanocOC.
        bpokuty = (__Float)Utilities.Functions.EuroOdsekni(bdanocOC + (__Usual)bzvyspok); // v poplatkoch su ulavy aj poplatky

        if (bulava != 0)
        {
            // The relief limit is still checked against the current-year fee alone, not against
            // the combined amount.
            if (Abs(bulava) > Abs(bdanocOC))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                bulava = 0;
            }
        }

        bzakup = Utilities.Functions.EuroOdsekni((__Usual)bpokuty + bpoplnadoba + bpopluloz - bulava);

        bzvysp = bzakup - buhrp;
        bspolu = (__Float)bzvysp;

        bspolu = (__Float)Utilities.Functions.EuroOdsekni((__Usual)bspolu);

        if (__Usual.__InexactEquals(bh, __Usual._NIL))
        {
            oDCsadzba.Value = baudzer;  //vypis hodnot na obrazovku
            oDCpocet.Value = bpocet;    //vypis hodnot na obrazovku
            oDCpoplatok.Value = bdanocOC;   //vypis hodnot na obrazovku
            oDCpoplnadoba.Value = bpoplnadoba;  //vypis hodnot na obrazovku
            oDCpopluloz.Value = bpopluloz;  //vypis hodnot na obrazovku
            oDCstolicky.Value = bstolicky;  //vypis hodnot na obrazovku
            oDClozkokap.Value = bzostatokOC;    //vypis hodnot na obrazovku
            oDCmnozstvo.Value = bmnozstvo;  //vypis hodnot na obrazovku
            oDCpocetb.Value = bpocetb;
            oDCpovpopl.Value = (__Usual)bpovpopl;    //poplatok za dni
            oDCpokuty.Value = (__Usual)bpokuty;    //celkovy poplatok 
            oDCdruhnadoby.Value = (__Usual)(AllTrim(Str(Integer(bdruh))));  //vypis hodnot na obrazovku
            oDCulava.Value = bulava;    //vypis hodnot na obrazovku
            oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(bzvysp); //vypis hodnot na obrazovku, zaokruhlenie
            oDCzvyspok.Value = (__Usual)bzvyspok;
            oDCuhrpok.Value = (__Usual)buhrpok;
            oDCuhrp_dan.Value = buhrp;  //vypis hodnot na obrazovku, zatial placene
            oDCspolu.Value = (__Usual)bspolu;   //vypis hodnot na obrazovku, celkom zaplatene
            oDCP_DAN.Value = Utilities.Functions.EuroOdsekni(bzakup); //celkovy poplatok pos
            return oDCP_DAN.Value;
        }
        else
        {
            return Utilities.Functions.EuroOdsekni(bzakup);
        }
        #endregion
    }

    #endregion



#pragma warning restore RECS0091 // Condition checking on default(bool) is always 'false'. Did you intend to negate the value?
#pragma warning restore RECS0103 // 'System.Windows.Forms.Panel' has a constructor with 0 reference parameters, which is less than is specified by 'default(VhParameters)'.
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
#pragma warning restore RECS0165 // Asynchronous methods should return a Task instead of void
}
