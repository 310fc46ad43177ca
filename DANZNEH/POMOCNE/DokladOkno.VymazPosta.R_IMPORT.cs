/*
 * Writes mail register data into the database named by G_POSTA_DATABAZA and checks it: deletes the
 * last unsent register record, clears the import check table, inserts a document into R_IMPORT and
 * stamps its mail date, and lists payers with incomplete billing addresses into P_BUF. Every
 * method builds its SQL by string concatenation, quoting string values through SqlValue or
 * SqlText. It returns false at the first failed query or statement and true otherwise. Statements
 * run through StmtExec sent to Owner, except the register delete, which goes to oShellOkno.
 */
using System;
using XSharp;

public partial class DokladOkno : VO.DataWindow
{
    /// <summary>
    /// These constants are added together for TextBox.Type, giving 32 + 4 = 36, which is a question
    /// icon with Yes/No buttons; Show is then compared against the reply value 6.
    /// </summary>
    private const int TextBoxButtonYesNo = 4;
    private const int TextBoxIconQuestionMark = 32;
    private const int TextBoxReplyYes = 6;

    // Deletes a mail register record, allowed only for the last written one that has not been sent yet
    [XSharp.Internal.ClipperCallingConvention(new string[] { "evc" })]
    public virtual __Usual VymazPosta(params __Usual[] args)
    {
        // A missing argument gives NIL, which casts to null and is then treated as an empty
        // string.
        __Usual evc = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        string cEvc = (string)evc;
        string cSql;
        string cRok;
        string cStavZaznamu;
        string cStavPodatelna;
        int nMaxZaznam;
        long nZaznam;
        int nPos;
        VO.SQLSelect oSel;
        VO.TextBox oBox;

        // Keeps the text after the second '/', for example "12/2024/57" becomes "2024/57" and then
        // "57", giving 57. Without a slash, IndexOf returns -1 and Substring(0) keeps the whole
        // text. A failed parse leaves nZaznam at 0.
        cRok = cEvc ?? "";
        nPos = cRok.IndexOf('/');
        cRok = cRok.Substring(nPos + 1);
        nPos = cRok.IndexOf('/');
        cRok = cRok.Substring(nPos + 1);
        long.TryParse(cRok.Trim(), out nZaznam);

        cSql = string.Concat("SELECT * FROM ", Global.Functions.G_POSTA_DATABAZA, ".DBO.R_ZAZNAM WHERE EVC_ZAZNAM_ROK=", nZaznam.ToString());
        oSel = __Usual.ToObject(DialogUtils.Functions.SQLSel(cSql)) as VO.SQLSelect;
        if (oSel == null)
        {
            DialogUtils.Functions.OZT("Chyba pri hľadaní záznamu", cSql);
            return false;
        }
        // BoF and EoF both true means the query returned no rows.
        if ((bool)oSel.BoF && (bool)oSel.EoF)
        {
            DialogUtils.Functions.OZT("Záznam " + cEvc + " sa nenašiel ", cSql);
            oSel.Close();
            return false;
        }
        cStavZaznamu = (string)oSel.FIELDGET(FormFieldSymbols._stav_zaznamu);
        cStavPodatelna = (string)oSel.FIELDGET(FormFieldSymbols._stav_podatelna);
        oSel.Close();

        // Only a record with state "OD" and a single-space mailroom state may be deleted; anything
        // else counts as already sent.
        if (!(XSharp.RT.Functions.__StringEquals(cStavZaznamu, "OD") && XSharp.RT.Functions.__StringEquals(cStavPodatelna, " ")))
        {
            DialogUtils.Functions.OZT("Vymazanie záznamu " + cEvc, "Záznam " + cEvc + " bol odoslaný, vymazanie nie možné");
            return false;
        }

        // The maximum is taken over the whole table, so only the highest record number passes the
        // check below.
        cSql = string.Concat("SELECT max(EVC_ZAZNAM_ROK) as MAXZAZNAM FROM ", Global.Functions.G_POSTA_DATABAZA, ".DBO.R_ZAZNAM ");
        oSel = __Usual.ToObject(DialogUtils.Functions.SQLSel(cSql)) as VO.SQLSelect;
        if (oSel == null)
        {
            DialogUtils.Functions.OZT("Chyba pri hľadaní max. čísla záznamu", cSql);
            return false;
        }
        if ((bool)oSel.BoF && (bool)oSel.EoF)
        {
            DialogUtils.Functions.OZT("Chyba pri hľadaní max. čísla záznamu", cSql);
            oSel.Close();
            return false;
        }
        // The maximum is read as int and compared with the long record number.
        nMaxZaznam = (int)oSel.FIELDGET(FormFieldSymbols._maxzaznam);
        oSel.Close();

        if (nZaznam != nMaxZaznam)
        {
            DialogUtils.Functions.OZT("Vymazanie záznamu", "Vymazanie je povolené iba pre posledne zapísaný registratúrny záznam ");
            return false;
        }

        oBox = new VO.TextBox(this, "Chceš naozaj vymazať registratúrny záznam " + cEvc + " ?", "Chceš pokračovať ?");
        oBox.Type = TextBoxIconQuestionMark + TextBoxButtonYesNo;
        if (!((int)oBox.Show() == TextBoxReplyYes))
        {
            return false;
        }

        // The same number that passed every check is used, so the delete targets exactly the
        // record that was inspected.
        cSql = string.Concat("DELETE FROM ", Global.Functions.G_POSTA_DATABAZA, ".DBO.R_ZAZNAM WHERE EVC_ZAZNAM_ROK=", nZaznam.ToString());
        if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cSql))
        {
            return false;
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual DeleteR_IMPORT_KONTROLA(params __Usual[] args)
    {
        // The table name is unqualified, so it resolves in the database of Owner's connection, not
        // in G_POSTA_DATABAZA; every row is removed.
        string cSql = "truncate table R_IMPORT_KONTROLA";
        if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", cSql))
        {
            return false;
        }
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pdatum", "pvec", "pkod_posta", "pposta_orgstr1", "pposta_orgstr2", "pcislo_spisu", "pdokument_typ", "pzdroj", "ppoznamka", "pid_zaznam", "pmeno_davky", "ptmst", "pvarsym", "ppostovne" })]
    public virtual __Usual InsertDoR_Import(params __Usual[] args)
    {
        // Any argument not passed becomes NIL, and SqlValue passes NIL through unchanged.
        int nArgs = args != null ? args.Length : 0;
        __Usual pdatum = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual pvec = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual pkod_posta = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual pposta_orgstr1 = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual pposta_orgstr2 = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual pcislo_spisu = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual pdokument_typ = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual pzdroj = nArgs >= 8 ? args[7] : __Usual._NIL;
        __Usual ppoznamka = nArgs >= 9 ? args[8] : __Usual._NIL;
        __Usual pid_zaznam = nArgs >= 10 ? args[9] : __Usual._NIL;
        __Usual pmeno_davky = nArgs >= 11 ? args[10] : __Usual._NIL;
        __Usual ptmst = nArgs >= 12 ? args[11] : __Usual._NIL;
        __Usual pvarsym = nArgs >= 13 ? args[12] : __Usual._NIL;
        __Usual ppostovne = nArgs >= 14 ? args[13] : __Usual._NIL;
        string cSql;

        // The values are positional, so their order must match the R_IMPORT columns. The date text
        // is converted with style 103, which is dd/mm/yyyy.
        cSql = (string)((__Usual)("insert into " + Global.Functions.G_POSTA_DATABAZA + ".dbo.R_IMPORT values(convert(smalldatetime,'") + SqlValue(pdatum) + (__Usual)"',103)");
        cSql = (string)((__Usual)cSql + ((__Usual)",'" + SqlValue(pvec) + (__Usual)"','" + SqlValue(pkod_posta) + (__Usual)"','" + SqlValue(pposta_orgstr1) + (__Usual)"','" + SqlValue(pposta_orgstr2) + (__Usual)"'"));
        // The sender's identity, street, postal code and town come from globals, and commas in the
        // identity are replaced by spaces.
        cSql = cSql + ",'" + SqlText(XSharp.RT.Functions.StrTran(Global.Functions.G_IDENT, ",", " ")) + "','" + SqlText(Global.Functions.G_ULICA) + "','" + SqlText(Global.Functions.G_PSC) + "','" + SqlText(Global.Functions.G_MESTO) + "'";
        cSql = (string)((__Usual)cSql + ((__Usual)",'" + SqlValue(pcislo_spisu) + (__Usual)"','" + SqlValue(pdokument_typ) + (__Usual)"','" + SqlValue(pzdroj) + (__Usual)"','" + SqlValue(ppoznamka) + (__Usual)"','" + SqlValue(pid_zaznam) + (__Usual)"'"));
        // An empty string fills the column between the record id and the batch name.
        cSql += ",''";
        cSql = (string)((__Usual)cSql + ((__Usual)",'" + SqlValue(pmeno_davky) + (__Usual)"'"));
        cSql = (string)((__Usual)cSql + ((__Usual)",'" + SqlValue(ptmst) + (__Usual)"'"));
        // The variable symbol goes in unquoted, as a numeric literal.
        cSql = cSql + "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pvarsym));
        cSql += ",0";
        // Postage is formatted to two decimals and any decimal comma becomes a dot, so 1.5 gives
        // "1.50".
        cSql = cSql + "," + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ppostovne, 8, 2)), ",", ".");
        cSql += ")";
        if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", cSql))
        {
            return false;
        }

        // Runs only after the insert succeeds. It sets today's date in datposta for the document
        // with the same tmst, which takes it out of the Len(datposta)=0 filter used by the address
        // check.
        cSql = (string)((__Usual)("update doklady set datposta='" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "' where tmst='") + SqlValue(ptmst) + (__Usual)"'");
        if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", cSql))
        {
            return false;
        }
        return true;
    }

    // Lists payers whose billing address lacks name, postal code or town
    [XSharp.Internal.ClipperCallingConvention(new string[] { "lwhere" })]
    public virtual __Usual KontrolaFaktAdresaPredR_Import(params __Usual[] args)
    {
        __Usual lwhere = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        string cSql;
        int nRodcis;
        VO.SQLSelect oSel;

        // lwhere is inserted into the query as it is, and only documents without a mail date are
        // considered.
        cSql = (string)((__Usual)string.Concat("select * from fakt_adresa where rodcis IN (select rodcis from doklady where ", Global.Functions.G_RokPodmienka, " and ") + lwhere + (__Usual)" and Len(datposta)=0) ");
        cSql = string.Concat(cSql, " and (Len(meno)=0 or Len(psc)=0 or Len(mesto)=0)");
        oSel = new VO.SQLSelect(cSql, Global.Functions.oSpojenie1);
        oSel.Execute();
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oSel))
        {
            return false;
        }
        // With no incomplete addresses, P_BUF stays untouched and the result is true.
        if ((bool)oSel.BoF && (bool)oSel.EoF)
        {
            return true;
        }

        // A heading is appended once, then one line per payer: the number padded to 6, the name
        // left-justified to 20, and the trimmed street.
        P_BUF = string.Concat(P_BUF, "\n\nChyba pri kontrole faturačnej adresy - do pošty bude zapísaná adresa z evidencie poplatníkov \n");
        while (!(bool)oSel.EoF)
        {
            nRodcis = (int)oSel.FIELDGET(FormFieldSymbols._rodcis);
            P_BUF = (string)((__Usual)P_BUF + ((__Usual)string.Concat(XSharp.RT.Functions.Str(nRodcis, 6), " ")
                + DialogUtils.Functions.leftJustify(oSel.FIELDGET(FormFieldSymbols._meno), 20)
                + (__Usual)XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(FormFieldSymbols._ulica))
                + (__Usual)"\n"));
            oSel.Skip();
        }
        oSel.Close();
        return true;
    }

    /// <summary>
    /// Doubles single quotes only in string values, for example a'b becomes a''b; numbers, dates
    /// and NIL are returned unchanged and are formatted when concatenated.
    /// </summary>
    private static __Usual SqlValue(__Usual value)
    {
        if (XSharp.RT.Functions.IsString(value))
        {
            string text = (string)value;
            if (text != null)
            {
                return text.Replace("'", "''");
            }
        }
        return value;
    }

    private static string SqlText(string text)
    {
        // A null text is returned as null rather than escaped.
        return text == null ? text : text.Replace("'", "''");
    }
}
