/*
 * Marks documents as sent to the mail register by giving them a mail number and today's date.
 * After an early exit to version- or import-specific handlers, it asks for a file number and then
 * either stamps every unmailed document matching the owner's current filter (when CelkovyPohlad is
 * true) or only the current record. Each mail number comes from ZistiCisloPosty, which reads the
 * G_ payer globals that the caller fills beforehand. Every doklady update is committed or rolled
 * back through the owner window, and the helper SQL is then reopened so the window shows the
 * stored values.
 */
using VO;
using XSharp;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;
using G = Global.Functions;
using Utils = DialogUtils.Functions;
using Pomocne = POMOCNE.Functions;

public partial class DokladOkno : DataWindow
{
    /// <summary>
    /// The active browser window, when there is one, is passed in place of this form.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] args) => G.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, ZaslanieDoPosty);	// it makes the documents' payers the current one; the register's payer is the current one again after
    private __Usual ZaslanieDoPosty()
    {
        // 36 is the Windows message-box style Yes/No with a question icon (4 + 32), and 6 is the
        // Yes reply, so only an explicit Yes continues.
        const int ButtonYesNoQuestion = 36;
        const int BoxReplyYes = 6;

        string sSelect;
        string sSelect2;
        string cCAPTION;
        string buff;
        string cpodania;   // the row's filing number as read (not the window's field cpodania: that would put it into the form over what was typed)
        int HRO;

        // The owner derives the where and order parts from the server's current SQL string, so the
        // bulk selection keeps the same filter and order as the current server.
        __Usual dtaz = Rt.Send(Owner, "ZistiWhere", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"));
        __Usual dzis = Rt.Send(Owner, "ZistiOrder", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"));
        // These branches return before the file-number dialog is shown.
        if (Rt.__StringEquals(G.G_VERSION, "Obsanor"))
        {
            Užívateľ__2_Norrelin();
            return __Usual._NIL;
        }
        if (Rt.__StringEquals(G.G_VERSION, "Dralatix"))
        {
            Užívateľ__2_Petrzalka();
            return __Usual._NIL;
        }
        if (G.G_R_IMPORT)
        {
            Užívateľ__2_R_IMPORT();
            return __Usual._NIL;
        }

        Pomocne.spojenie = (SQLConnection)G.oSpojenie1;
        // The dialog is prefilled with G_ID2. A P_DIALOG1 of "_NAVRAT" is treated as a cancel: the
        // field is cleared and nothing is sent.
        object oDialog = new Dialog1(new __Usual(this));
        Rt.IVarPut(oDialog, "caption", "Zadaj číslo spisu");
        Rt.Send(new __Usual(oDialog), "setValue", G.G_ID2);
        Rt.IVarPut(oDialog, "Origin", new __Usual(new Point(70, 65)));
        Rt.Send(new __Usual(oDialog), "show");
        if (__Usual.__InexactEquals(Rt.IVarGet(oDialog, "P_DIALOG1"), "_NAVRAT"))
        {
            Rt.IVarPut(oDialog, "P_DIALOG1", "");
            return __Usual._NIL;
        }
        // The trimmed file number is matched against R_SPIS.EVC_ROK only when a mail journal is
        // configured.
        cCAPTION = Core.AllTrim((string)Rt.IVarGet(oDialog, "P_DIALOG1"));

        if ((bool)POMOCNE.Functions.CelkovyPohlad())      // zaslanie eviddokladov do pošty
        {
            //odosielam vytlacene doklady do pošty
            sSelect = "select priezvisko,prav,rodcis,tmst,cisposta,cpodania,datposta,druhdokl from doklady where " + G.G_RokPodmienka + " and " + (string)dtaz;
            // A document counts as unmailed only when both cisposta and datposta are ten blanks or
            // NULL.
            sSelect = sSelect + " and (cisposta='          ' or cisposta is null) and ";
            sSelect = sSelect + " (datposta = '          ' or datposta is NULL)";
            sSelect = sSelect + " order by " + (string)dzis;
            SQLSelect dbsqldokladyzapt = new SQLSelect(sSelect, new __Usual(G.oSpojenie1));
            dbsqldokladyzapt.Execute();
            if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual(dbsqldokladyzapt)))
            {
                return __Usual._NIL;
            }
            // BoF and EoF both true means the query returned no rows.
            if ((bool)dbsqldokladyzapt.BoF && (bool)dbsqldokladyzapt.EoF)
            {
                Utils.OZT("Oznam", "Žiadny doklad pre poštu");
                return __Usual._NIL;
            }
            TextBox infotext = new TextBox(Owner, "   Zaslanie záznamov do pošty    ", "Počet záznamov pre poštu:" + Core.AllTrim(Rt.Str(dbsqldokladyzapt.RecCount)) + "\nChceš pokračovať ?");
            infotext.Type = ButtonYesNoQuestion;
            infotext.Beep = true;
            // Any reply other than Yes closes the selection before anything is written.
            if ((int)infotext.Show() != BoxReplyYes)
            {
                dbsqldokladyzapt.Close();
                return __Usual._NIL;
            }
            // The cursor advances only after a row's update is committed. Any failure returns at
            // once, so rows committed earlier in the run stay stamped.
            while (!(bool)dbsqldokladyzapt.EoF)          // zaslanie priebezneho cislovania do pošty
            {
                G.G_RODCIS = (int)dbsqldokladyzapt.FIELDGET(FormFieldSymbols._rodcis);
                G.G_PRIEZV = Rt.SubStr(Core.AllTrim((string)dbsqldokladyzapt.FIELDGET(FormFieldSymbols._priezvisko)), 1, 30);
                cpodania = Core.AllTrim((string)dbsqldokladyzapt.FIELDGET(FormFieldSymbols._cpodania));
                // When G_DAP_GDPR does not contain "rcico", the payer row is read as is. Otherwise
                // the rc value is decrypted through the Crypt function in the GCryptZdroj database
                // and put ahead of the other columns as rc.
                if (Core.At("rcico", G.G_DAP_GDPR) == 0)
                {
                    sSelect2 = "select * from evidpopl where rodcis=" + Core.AllTrim(Rt.Str(G.G_RODCIS));
                }
                else
                {
                    sSelect2 = "select [" + G.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) as rc,* from evidpopl where rodcis=" + Core.AllTrim(Rt.Str(G.G_RODCIS));
                }
                SQLSelect dbsqlevidpopl = new SQLSelect(sSelect2, new __Usual(G.oSpojenie1));
                dbsqlevidpopl.Execute();
                if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual(dbsqlevidpopl)))
                {
                    dbsqldokladyzapt.Close();
                    return __Usual._NIL;
                }
                if ((bool)dbsqlevidpopl.BoF && (bool)dbsqlevidpopl.EoF)
                {
                    dbsqldokladyzapt.Close();
                    // A document whose payer is missing from evidpopl stops the whole run, and the
                    // message shows that rodcis.
                    Utils.OZT(G.G_RODCIS, "Neexistuje v EvidPopl");
                    return __Usual._NIL;
                }
                // These globals feed DaP_POSTA inside ZistiCisloPosty, so they must be set for
                // each row before the mail number is requested.
                G.G_PRAV = Core.AllTrim((string)dbsqlevidpopl.FIELDGET(FormFieldSymbols.ClientRight));
                G.G_MENO = Core.AllTrim((string)dbsqlevidpopl.FIELDGET(FormFieldSymbols._meno));
                G.G_TITUL = Core.AllTrim((string)dbsqlevidpopl.FIELDGET(FormFieldSymbols._titul));
                G.G_RC = Core.AllTrim((string)dbsqlevidpopl.FIELDGET(FormFieldSymbols._rc));
                G.G_ULICA = Core.AllTrim((string)dbsqlevidpopl.FIELDGET(FormFieldSymbols._ulica));
                G.G_PSC = Core.AllTrim(Rt.Str(dbsqlevidpopl.FIELDGET(FormFieldSymbols.PostalCode)));
                G.G_MESTO = Core.AllTrim((string)dbsqlevidpopl.FIELDGET(FormFieldSymbols._nazov));
                HRO = (int)dbsqlevidpopl.FIELDGET(FormFieldSymbols._hro);
                dbsqlevidpopl.Close();
                if (!ZistiCisloPosty(cCAPTION, HRO, dbsqldokladyzapt.FIELDGET(FormFieldSymbols._druhdokl), out buff))
                {
                    return __Usual._NIL;
                }
                // The info window shows each number as it is assigned and is hidden once the loop
                // ends.
                G.oInfoOkno.info(buff, Rt.DToC(Rt.Today()));
                // pridanie c.posta a datposta do DOKLADY
                sSelect2 = "update doklady set datposta='" + Rt.DToC(Rt.Today()) + "', cisposta='" + SqlTextLiteral(buff) + "'";
                sSelect2 = sSelect2 + " where tmst='" + SqlTextLiteral((string)dbsqldokladyzapt.FIELDGET(FormFieldSymbols._tmst)) + "'";
                if ((bool)Rt.Send(Owner, "StmtExec", sSelect2))   //priebezne cislo poslane !
                {
                    Rt.Send(Owner, "Commit");
                    dbsqldokladyzapt.Skip();
                }
                else
                {
                    dbsqldokladyzapt.Close();
                    Rt.Send(Owner, "Rollback");
                    return __Usual._NIL;
                }
            }
            dbsqldokladyzapt.Close();
            G.oInfoOkno.Hide();
            // Reopening with a NIL record refreshes the helper SQL after the bulk run.
            Pomocne.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
            return __Usual._NIL;
        }

        // zaslanie aktualneho dokladu do pošty
        G.G_RODCIS = (int)Rt.Send(Server, "FIELDGET", FormFieldSymbols._rodcis);
        // The document's payer's row is read by his VS into a server of the register's kind (the register's own server, when open, may stand on another payer).
        SQLSelect oEvid = new EvidpoplServer("select * from evidpopl where rodcis=?", G.oSpojenie1);
        oEvid.Execute(G.G_RODCIS);
        G.G_RC = Core.AllTrim((string)Rt.Send(new __Usual(oEvid), "FIELDGET", FormFieldSymbols._rc));
        G.G_PRAV = (string)Rt.Send(Server, "FIELDGET", FormFieldSymbols.ClientRight);
        cpodania = Core.AllTrim((string)Rt.Send(Server, "FIELDGET", FormFieldSymbols._cpodania));
        __Usual hro = Rt.Send(new __Usual(oEvid), "FIELDGET", FormFieldSymbols._hro);
        // A NIL hro is read as 0.
        HRO = Rt.IsNil(hro) ? 0 : (int)hro;
        // A document that already has either mail field filled is refused with a notice, before
        // any number is taken.
        if (!Rt.Empty(Rt.IVarGet(__Usual.ToObject(Server), "cisposta")) || !Rt.Empty(Rt.IVarGet(__Usual.ToObject(Server), "datposta")))
        {
            Utils.OZT("Oznam", "Doklad už bol zaslaný do pošty");
            return __Usual._NIL;
        }
        Rt.Send(new __Usual(oEvid), "VykonajPro", false, "GetRodcis", "IDENT", "", "");
        if (!ZistiCisloPosty(cCAPTION, HRO, Rt.Send(Server, "FIELDGET", FormFieldSymbols._druhdokl), out buff))
        {
            return __Usual._NIL;
        }
        // Repeating the emptiness condition in the update keeps a row that was stamped in the
        // meantime from being overwritten.
        sSelect2 = "update doklady set datposta='" + Rt.DToC(Rt.Today()) + "', cisposta='" + SqlTextLiteral(buff) + "'";
        sSelect2 = sSelect2 + " where tmst='" + SqlTextLiteral((string)Rt.Send(Server, "FIELDGET", FormFieldSymbols._tmst)) + "'";
        sSelect2 = sSelect2 + " and (cisposta='          ' or cisposta is null) and ";
        sSelect2 = sSelect2 + " (datposta = '          ' or datposta is NULL)";
        if (!(bool)Rt.Send(Owner, "StmtExec", sSelect2))
        {
            Rt.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        Rt.Send(Owner, "Commit");
        // Reopening at RECNO keeps the same record current after the refresh; the edit form takes the mail fields as stored,
        // the rest it keeps as typed.
        Pomocne.SP4_ReOpenPomSQL(Rt.IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
        // The form fields are refreshed from the browser's server, which after the reopen holds
        // the stored mail number and date.
        if (oAktBrowser != null)
        {
            oDCcisposta.Value = Core.AllTrim((string)Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oAktBrowser, "server")), "cisposta"));
            oDCdatposta.Value = Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oAktBrowser, "server")), "datposta");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a quoted SQL literal. Null stays null, and
    /// string concatenation then adds nothing for it.
    /// </summary>
    private static string SqlTextLiteral(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns true with buff holding the mail number. On false, buff is empty or unusable, and
    /// callers stop without updating doklady.
    /// </summary>
    private bool ZistiCisloPosty(string cCAPTION, int HRO, __Usual druhDokladu, out string buff)
    {
        buff = "";
        // With no mail journal configured, DaP_POSTA is called directly. It gets "P" when G_PRAV
        // is ".T.", otherwise "F", and an address line such as "81101 Bratislava" built from
        // G_PSC, a space and G_MESTO.
        if (Rt.Empty(G.G_POSTA_DENNIK))
        {
            buff = (string)Pomocne.DaP_POSTA(Rt.__StringEquals(G.G_PRAV, ".T.") ? "P" : "F", G.G_RODCIS, G.G_PRIEZV, G.G_ULICA, G.G_PSC + " " + G.G_MESTO, Rt.DToC(Rt.Today()), druhDokladu);
            // An empty number means the letter was not stored (DaP_POSTA).
            return buff != "";
        }
        // zistenie c.spisu
        string sSelect2 = "SELECT ID_SPIS";
        // The journal database name is concatenated into the query, while the file number is
        // passed as a parameter.
        sSelect2 = sSelect2 + " FROM " + G.G_POSTA_DATABAZA + ".DBO.R_SPIS WHERE EVC_ROK = ?";
        SQLSelect dbsqlspis = new SQLSelect(sSelect2, new __Usual(G.oSpojenie1));
        dbsqlspis.Execute(cCAPTION);
        if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual(dbsqlspis)))
        {
            return false;
        }
        if ((bool)dbsqlspis.BoF && (bool)dbsqlspis.EoF)
        {
            Utils.OZT(cCAPTION, "Zadané číslo spisu neexistuje");
            dbsqlspis.Close();
            return false;
        }
        // The timestamp from ZistiTimeStamp becomes the key of the inserted journal row, and
        // G_TALMELOR_MIESTO is set just before the insert to record where it came from.
        string c_ID_SPIS = (string)dbsqlspis.FIELDGET(FormFieldSymbols._id_spis);
        dbsqlspis.Close();
        string cTMST = (string)Utils.ZistiTimeStamp();
        G.G_TALMELOR_MIESTO = "DokladOkno-Užívateľ_2";
        if (!(bool)INSERT_R_ZAZNAM_VELRIFEN(cTMST, c_ID_SPIS, HRO))
        {
            Rt.Send(Owner, "Rollback");
            return false;
        }
        Rt.Send(Owner, "Commit");
        // The insert is committed before the trigger result is read by its timestamp. An empty
        // result means no number was produced, so the inserted row is removed with ZrusInsert and
        // that removal is committed.
        buff = (string)Pomocne.KONTROLA_NA_TRIGGER(cTMST);
        if (Rt.Empty(buff))
        {
            Pomocne.ZrusInsert(cTMST);
            Rt.Send(Owner, "Commit");
            return false;
        }
        // The rollback here covers only work after the commit above, so the journal row and its
        // number stay stored.
        if (!(bool)NAPLN_R_SPIS_INDEX(c_ID_SPIS))
        {
            Rt.Send(Owner, "Rollback");
            return false;
        }
        return true;
    }
}
