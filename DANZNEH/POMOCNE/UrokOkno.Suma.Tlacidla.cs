/*
 * Button handlers for an interest-calculation data window. _Suma totals one numeric column, either
 * with an SQL SUM over the server's table or by walking the server's records, and shows the result
 * in a SumaDlg. btnSplatky reads one row of up to twelve instalments from the splatky table into
 * the window's interest lines, then calls PrepocetDane to recalculate. The other handlers unlock
 * input fields, pick a rate coefficient, start printing or show a help text. Longer operations
 * show the global oHodinyOkno with a caption first and hide it once the work is done. Queries run
 * on the shared connection oSpojenie1.
 */
using XSharp;

public partial class UrokOkno : VO.DataWindow
{
    public virtual __Usual _Pokračuj(params __Usual[] args)
    {
        // Hands this window to the shared DialogUtils routine and returns the window itself.
        DialogUtils.Functions._Pokračuj(new __Usual(this));
        return new __Usual(this);
    }

    /// <summary>
    /// The column to total comes from the current view. The SQL result is used if ShowSelError_xide
    /// reports success; otherwise the total is built record by record from the server. Either way,
    /// nSuma starts at 0 and is shown in a new SumaDlg.
    /// </summary>
    public virtual __Usual _Suma(params __Usual[] args)
    {
        __Usual nSuma = 0;
        string cSqlWhere = "";
        string cSqlFetch = "";
        int nCurrRecSum;
        VO.SQLSelect oSQLSuma;
        object oSumaDlg;

        // Cleared first, so a view that is neither browse nor form leaves the global field name
        // empty.
        Global.Functions.PodmSuma = "";
        if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
        {
            // In browse view the field is the Name of the browser's current column.
            Global.Functions.PodmSuma = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol)CurrentView == FormFieldSymbols._formview)
        {
            Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
        }
        string podmSuma = Global.Functions.PodmSuma;

        // The field type reported by FIELDInfo must be "N". Any other type shows a warning and
        // returns NIL before any query runs or any dialog opens.
        if (__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(Server, "FIELDInfo", 2, podmSuma), "N"))
        {
            DialogUtils.Functions.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }

        // The alias PoplSuma is the name read back from the result. For example, a column AMT on
        // table T gives "select PoplSuma = SUM(AMT) from T", plus " where ..." if a condition
        // exists.
        cSqlFetch = "select PoplSuma = SUM(" + podmSuma + ") from ";
        cSqlFetch = cSqlFetch + (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "NAME");
        // The condition is produced by the owner's ZistiWhere from the server's current SQLString.
        // An empty result adds no where clause.
        cSqlWhere = (string)XSharp.RT.Functions.Send(Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"));

        if (!string.IsNullOrEmpty(cSqlWhere))
        {
            cSqlFetch = cSqlFetch + " where " + cSqlWhere;
        }

        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oHodinyOkno), "info", "Suma", podmSuma);

        oSQLSuma = new VO.SQLSelect(cSqlFetch, new __Usual(Global.Functions.oSpojenie1));
        oSQLSuma.Execute();
        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");

        if ((bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSQLSuma)))
        {
            // A NIL PoplSuma leaves nSuma at 0. SUM over zero rows returns NULL.
            if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oSQLSuma, "PoplSuma"), __Usual._NIL))
            {
                nSuma = XSharp.RT.Functions.IVarGet(oSQLSuma, "PoplSuma");
            }
        }
        else
        {
            // Fallback path: the current record number is saved and the server is rewound.
            // Notifications are suspended while every record is visited. The goto restores the
            // saved position before notifications resume.
            nCurrRecSum = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RecNo");
            XSharp.RT.Functions.Send(Server, "GoTop");
            XSharp.RT.Functions.Send(Server, "SuspendNotification");
            while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                // Each record's value is added to the running total. The type check above means
                // these values are numeric.
                nSuma = nSuma + XSharp.RT.Functions.Send(Server, "GetData", podmSuma);
                XSharp.RT.Functions.Send(Server, "skip");
            }
            XSharp.RT.Functions.Send(Server, "goto", nCurrRecSum);
            XSharp.RT.Functions.Send(Server, "ResetNotification");
        }

        // The select object is closed on both paths, including after the fallback loop. The dialog
        // then receives the total through SetText, and StavRiadok runs last.
        oSQLSuma.Close();
        oSQLSuma = null;
        oSumaDlg = new SumaDlg(new __Usual(this));
        XSharp.RT.Functions.Send(new __Usual(oSumaDlg), "SetText", nSuma);
        XSharp.RT.Functions.Send(new __Usual(oSumaDlg), "Show");
        StavRiadok();
        return new __Usual(this);
    }

    public virtual __Usual _Tlač(params __Usual[] args)
    {
        // The G_TLACOPRAVA flag is cleared before the report opens. The report is opened with this
        // window's Caption and the window itself.
        Global.Functions.G_TLACOPRAVA = false;
        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(Caption, new __Usual(this));
        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
        return new __Usual(this);
    }

    public virtual __Usual btnKoef(params __Usual[] args)
    {
        __Array aOut;
        // A null array from ZistiDiskontSadzbu leaves RateCoefficient unchanged and skips
        // recalculation. Otherwise its first element becomes the coefficient.
        aOut = (__Array)POMOCNE.Functions.ZistiDiskontSadzbu(true, 1);
        if (aOut != null)
        {
            RateCoefficient = (__Float)aOut[0];
            PrepocetDane();
        }
        return __Usual._NIL;
    }

    public virtual __Usual btnSadzbaECB(params __Usual[] args)
    {
        // Delegates to the shell window's method of the same name.
        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "btnSadzbaECB");
        return new __Usual(this);
    }

    public virtual __Usual btnSplatky(params __Usual[] args)
    {
        // Instalments are compacted into the first rows. Rows left over are cleared, and the
        // totals are recalculated at the end.
        string cPodmienka;
        VO.SQLSelect oSqlChange;
        __Array aSplZvys, aDatSpl;
        int i;
        int d;

        // Only a nonzero ODL1 triggers the question. Declining returns before anything is queried
        // or overwritten.
        if (__Usual.__InexactNotEquals(oDCODL1.Value, 0))
        {
            if (!(bool)DialogUtils.Functions.OznamOtazka("Upozornenie", "Zobrazenie nezaplatených splátok prepíše už zadané údaje, chceš pokračovať ?"))
            {
                return new __Usual(this);
            }
        }

        aSplZvys = new __Array(new __Usual[0]);
        aDatSpl = new __Array(new __Usual[0]);

        // The year condition comes from G_RokPodmienka. The ks placeholder is bound at Execute to
        // the first element of G_INDKS. Both rodcis values are inserted as trimmed text from Str.
        cPodmienka = "select * from splatky where " + Global.Functions.G_RokPodmienka + " and ks=? and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS.Value)) + " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCpov_rodcis.Value));
        oSqlChange = new VO.SQLSelect(cPodmienka, new __Usual(Global.Functions.oSpojenie1));
        oSqlChange.Execute(Global.Functions.G_INDKS[0]);

        // A failed query returns NIL. An empty result, where BoF and EoF are both true, closes the
        // select and returns with the fields untouched.
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSqlChange)))
        {
            return __Usual._NIL;
        }

        if ((bool)oSqlChange.BoF && (bool)oSqlChange.EoF)
        {
            oSqlChange.Close();
            return new __Usual(this);
        }

        // Only the current row is read. Its twelve column pairs, splzvys1..splzvys12 and
        // datspl1..datspl12, are copied into parallel arrays before the close.
        for (i = 1; i <= 12; i++)
        {
            XSharp.RT.Functions.AAdd(aSplZvys, oSqlChange.FIELDGET("splzvys" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i))));
            XSharp.RT.Functions.AAdd(aDatSpl, oSqlChange.FIELDGET("datspl" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i))));
        }

        oSqlChange.Close();

        d = 0;
        // d counts the instalments kept, so kept ones fill rows 1, 2, ... without gaps. For
        // example, if only months 3 and 7 qualify, they go to rows 1 and 2, and rows 3..12 are
        // cleared below.
        for (i = 1; i <= 12; i++)
        {
            if (__Usual.__InexactEquals(aSplZvys[i - 1], 0))           //nezaplatena splatka
            {
                continue;
            }

            // Dates are stored as strings and converted with CToD, so parsing follows the current
            // date format setting.
            if (XSharp.RT.Functions.CToD((string)aDatSpl[i - 1]) > (__Date)oDCdatprep.Value)   //je to splatka po dni ukoncenia poistenia ? ak ano preskocim
            {
                continue;
            }

            d = d + 1;
            // Each row runs from the instalment date to datprep, with three zero arguments and the
            // instalment amount.
            NaplnUrokCezPoc(d, XSharp.RT.Functions.CToD((string)aDatSpl[i - 1]), oDCdatprep.Value, 0, 0, 0, aSplZvys[i - 1]);
        }

        for (i = d + 1; i <= 12; i++)
        {
            // Remaining rows get null dates and zero values, so older data left on screen is
            // cleared.
            NaplnUrokCezPoc(i, __Date.NullDate(), __Date.NullDate(), 0, 0, 0, 0);
        }

        PrepocetDane();
        return new __Usual(this);
    }

    public virtual __Usual btnurokstorno(params __Usual[] args)
    {
        // Copies the total interest into povurok and reveals the storno fields as editable. The
        // button then hides itself.
        oDCpovurok.Value = oDCurokcelkom.Value;
        oDCpovurok.Show();
        oDCurokulava.Show();
        oDCurokdatstorno.Show();
        oDCFixedText30.Show();
        oDCFixedText31.Show();
        oDCFixedText32.Show();
        oDCurokulava.ReadOnly = false;
        oDCurokdatstorno.ReadOnly = false;
        oCCbtnurokstorno.Hide();
        return __Usual._NIL;
    }

    public virtual __Usual EnableUrok(params __Usual[] args)
    {
        oDCkorekcia.Enable();
        // URO K1..UROK12 are unlocked only when korekcia is checked. This routine never sets them
        // back to read-only.
        if ((bool)oDCkorekcia.Value)
        {
            oDCUROK1.ReadOnly = false;
            oDCUROK2.ReadOnly = false;
            oDCUROK3.ReadOnly = false;
            oDCUROK4.ReadOnly = false;
            oDCUROK5.ReadOnly = false;
            oDCUROK6.ReadOnly = false;
            oDCUROK7.ReadOnly = false;
            oDCUROK8.ReadOnly = false;
            oDCUROK9.ReadOnly = false;
            oDCUROK10.ReadOnly = false;
            oDCUROK11.ReadOnly = false;
            oDCUROK12.ReadOnly = false;
        }
        // Each of the twelve lines has four editable fields: ODL, DATODL, datod and UPERC.
        oDCODL1.ReadOnly = false;
        oDCDATODL1.ReadOnly = false;
        oDCdatod1.ReadOnly = false;
        oDCUPERC1.ReadOnly = false;

        oDCODL2.ReadOnly = false;
        oDCDATODL2.ReadOnly = false;
        oDCdatod2.ReadOnly = false;
        oDCUPERC2.ReadOnly = false;

        oDCODL3.ReadOnly = false;
        oDCDATODL3.ReadOnly = false;
        oDCdatod3.ReadOnly = false;
        oDCUPERC3.ReadOnly = false;

        oDCODL4.ReadOnly = false;
        oDCDATODL4.ReadOnly = false;
        oDCdatod4.ReadOnly = false;
        oDCUPERC4.ReadOnly = false;

        oDCODL5.ReadOnly = false;
        oDCDATODL5.ReadOnly = false;
        oDCdatod5.ReadOnly = false;
        oDCUPERC5.ReadOnly = false;

        oDCODL6.ReadOnly = false;
        oDCDATODL6.ReadOnly = false;
        oDCdatod6.ReadOnly = false;
        oDCUPERC6.ReadOnly = false;

        oDCODL7.ReadOnly = false;
        oDCDATODL7.ReadOnly = false;
        oDCdatod7.ReadOnly = false;
        oDCUPERC7.ReadOnly = false;

        oDCODL8.ReadOnly = false;
        oDCDATODL8.ReadOnly = false;
        oDCdatod8.ReadOnly = false;
        oDCUPERC8.ReadOnly = false;

        oDCODL9.ReadOnly = false;
        oDCDATODL9.ReadOnly = false;
        oDCdatod9.ReadOnly = false;
        oDCUPERC9.ReadOnly = false;

        oDCODL10.ReadOnly = false;
        oDCDATODL10.ReadOnly = false;
        oDCdatod10.ReadOnly = false;
        oDCUPERC10.ReadOnly = false;

        oDCODL11.ReadOnly = false;
        oDCDATODL11.ReadOnly = false;
        oDCdatod11.ReadOnly = false;
        oDCUPERC11.ReadOnly = false;

        oDCODL12.ReadOnly = false;
        oDCDATODL12.ReadOnly = false;
        oDCdatod12.ReadOnly = false;
        oDCUPERC12.ReadOnly = false;

        oDCdatprep.ReadOnly = false;
        oDCurokulava.ReadOnly = false;
        oDCurokdatstorno.ReadOnly = false;
        oDCchkblok.Enable();
        oDCindurok.Enable();

        oDCpov_rodcis.ReadOnly = false;
        oDCrodcis1.ReadOnly = false;
        oDCciskon.ReadOnly = false;
        return __Usual._NIL;
    }

    public virtual __Usual HelpPreOkno(params __Usual[] args)
    {
        string cPom;

        // The help text is a fixed CRLF-joined description of the interest cases by the first
        // letters of indurok, plus rate notes.
        cPom = "ÚROK" + "\r\n" + "\r\n";

        cPom = cPom + "  case Left(oDCindurok:value,1) = O" + "\r\n";
        cPom = cPom + "       lurok := Round((lsuma*luperc/100)*lpocdni,0)" + "\r\n" + "\r\n";

        cPom = cPom + "  case Left(oDCindurok:value,2) = D2" + "\r\n";
        cPom = cPom + "       luperc := ZistiSadzbuECB(lOd)" + "\r\n";
        cPom = cPom + "       lurok := ZaokrSamo(GZaokrSankcnyUrokRiadok,(lsuma*2*luperc*lpocdni)/dnivroku)" + "\r\n" + "\r\n";

        cPom = cPom + "  case Left(oDCindurok:value,2) = D4" + "\r\n";
        cPom = cPom + "       luperc := ZistiSadzbuECB(lOd)" + "\r\n";
        cPom = cPom + "       lurok := ZaokrSamo(GZaokrSankcnyUrokRiadok,(lsuma*4*luperc*lpocdni)/dnivroku)" + "\r\n" + "\r\n";

        cPom = cPom + "  otherwise" + "\r\n";
        cPom = cPom + "       OZT(Neplatný Typ úroku)" + "\r\n";
        cPom = cPom + "       lurok := 0" + "\r\n" + "\r\n";

        cPom = cPom + " Zmena sadzby pre úrok z omeškania - sadzba sa nachádza v KOEF - pre úrok berie iba jednu sadzbu pZakl" + "\r\n" + "\r\n";

        cPom = cPom + "    skratka druh  popis                  pZakl         pPodn         pObyv         pPerc" + "\r\n";
        cPom = cPom + "     URO     di   diskontná sadzba       1.2300        4.2500        4.2500        4.2500" + "\r\n" + "\r\n";

        cPom = cPom + " Nastavenie sadzieb ECB - to isté ako v Penále" + "\r\n" + "\r\n";

        cPom = cPom + " ZistiSadzbuECB(lOd) - zistenie sadzby ECB na základe dátumu vzniku úroku" + "\r\n";

        // A new InfoPanel owned by the shell window replaces the global oInfoPanel, then is filled
        // and shown.
        Global.Functions.oInfoPanel = new InfoPanel(new __Usual(Global.Functions.oShellOkno));
        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oInfoPanel), "napln", "Úrok", cPom);
        XSharp.RT.Functions.Send(new __Usual(Global.Functions.oInfoPanel), "Show");
        return new __Usual(this);
    }
}
