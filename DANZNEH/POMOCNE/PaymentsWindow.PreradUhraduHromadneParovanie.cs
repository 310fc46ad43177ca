/*
 * Reassigns one payment to another payer and runs bulk pairing of payments; both are window
 * commands routed through oShellOkno.ZaPoplatnikaOkna. PreradUhradu sends the current payment to
 * the unknown payer G_NEZNAMY_9. If the payment already belongs there, it instead asks for a
 * variable symbol, checks it against the user's payer register, and writes that payer's surname,
 * ClientRight value and padded number into the payment. HromadneParovanieDane either offers up to
 * three automatic pairing passes for two version/format setups or marks unpaired payments as kind
 * 6 in one update. Each update here runs through the owner's StmtExec and is followed by Rollback
 * on failure, or by Commit and a reopen of the list on success.
 */
using System;
using System.Linq;
using XSharp;
using VO;


using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static POMOCNE.Functions;
using static VOGUIClasses.Functions;

public partial class PaymentsWindow : DataWindow
{

    public virtual __Usual Užívateľ__1(params __Usual[] x) => oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, PreradUhradu);	// it makes the VS typed the current payer; the register's payer is the current one again after
    /// <summary>
    /// Which direction the payment moves depends only on its current rodcis: a known payer sends it
    /// to the unknown payer, and the unknown payer opens a symbol search.
    /// </summary>
    private __Usual PreradUhradu()
    {
        string cId = "";
        string cIdBadc = "";
        string cRodCisO = "";
        string cRodCisP = "";
        string SQLString = "";
        string sICO = "";
        string SQLString_2 = "";
        SQLSelect SQL;
        bool lOk;
        // In read-only mode nothing is asked or written and the method returns at once.
        bool lIbaCitanie = G_IbaCitanie;
        if (lIbaCitanie)
        {
            return default;
        }
        bool pGUhradyCezIdent = GUhradyCezIdent;
        string cIdent = "";
        // The ident is read up front because, when payments are matched by ident, both update
        // branches use it as their only key.
        if (pGUhradyCezIdent)
        {
            cIdent = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._idident)));
        }
        string sRodCis = "";
        sRodCis = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
        // A payment whose rodcis differs from the unknown-payer symbol goes to the first branch;
        // payments already on the unknown payer go to the search loop below.
        bool pcRodCis = sRodCis != G_NEZNAMY_9;
        if (pcRodCis)
        {
            bool pOznamOtazka = OznamOtazka(sRodCis, "Chceš preradiť úhradu na neznámeho daňovníka " + G_NEZNAMY_9 + "?");
            if (pOznamOtazka)
            {
                // The user must confirm twice; declining either question returns without touching
                // the database.
                pOznamOtazka = OznamOtazka(sRodCis, "Chceš určite preradiť úhradu na neznámeho daňovníka " + G_NEZNAMY_9 + "?");
                if (pOznamOtazka)
                {
                    cId = AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols.RecordId));
                    cIdBadc = AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._idbadc));
                    bool pGUhradyCezIdent2 = GUhradyCezIdent;

                    // With ident matching, every row sharing that idident moves together;
                    // otherwise only the row with this id moves.
                    if (pGUhradyCezIdent2)
                    {
                        SQLString = "update "+ G_DBUHRADY+ " set rodcis="+ G_NEZNAMY_9+ " where idident='"+ cIdent+ "'";
                    }
                    else
                    {
                        SQLString = "update " + G_DBUHRADY + " set rodcis=" + G_NEZNAMY_9 + " where id='" + EscapeSqlText(cId) + "'";
                        // The idbadc filter is added only when the column has a value, so rows
                        // without one are matched by id alone.
                        bool pcIdBadc = !Empty(cIdBadc);
                        if (pcIdBadc)
                        {
                            SQLString = SQLString + " and idbadc='" + EscapeSqlText(cIdBadc) + "'";
                        }
                    }

                    // A failed statement rolls back and skips the journal entry, the commit and
                    // the reopen.
                    bool pStmtExec = Send(this.Owner, "StmtExec", SQLString);
                    if (!(pStmtExec))
                    {
                        Send(this.Owner, "Rollback");

                        return default;
                    }

                    // The journal records the unknown payer's number as the new rodcis together
                    // with the payment's sum.
                    Send(this.Owner, "P_Zurnal", IVarGet(__Usual.ToObject(Server), "id"), CCODE, Val(G_NEZNAMY_9), "P", "Z", "uhrady", Send(Server, "FIELDGET", FormFieldSymbols._suma));

                    Send(this.Owner, "Commit");

                    SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

                    return default;
                }
                else
                {

                    return default;
                }
            }
            else
            {

                return default;
            }
        }
        else
        {
            // The dialog is shown again after each symbol that is not found; the loop ends only on
            // a hit, or on 0 or the unknown symbol.
            for (; true; )
            {
                object oHelp = new Dialog(this);
                // G_RODCIS is reset before each show so that whatever the dialog leaves there, and
                // not an earlier value, decides the next step.
                G_RODCIS = 0;
                cId = (string)Send(Server, "FIELDGET", FormFieldSymbols.RecordId);
                cIdBadc = AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._idbadc));
                Send(oHelp, "SetText", G_NEZNAMY_9);
                IVarPut(oHelp, "Origin", new Point(70, 65));
                Send(oHelp, "show");
                bool pG_RODCIS = G_RODCIS == 0;
                if (pG_RODCIS || G_RODCIS == Val(G_NEZNAMY_9))
                {
                    break;
                }
                else
                {
                    oInfoOkno.info("Var.symbol:" + Str(G_RODCIS), "Hľadám v tvojej evidencii poplatníkov");
                    // The register lookup is limited by a subquery on G_DBESKRATKA so that only
                    // payers within the user's access are found.
                    SQLString_2 = "select * from evidpopl where rodcis=" + AllTrim(Str(G_RODCIS));
                    bool pG_DANZNEHN = G_DANZNEHN;
                    if (pG_DANZNEHN)
                    {
                        // With G_DANZNEHN a single subquery on the first G_INDKS code is used,
                        // narrowed by G_ROZDEL when that is above zero.
                        SQLString_2 = (string)(SQLString_2 + " and rodcis in (select rodcis from " + G_DBESKRATKA + " where ks='" + G_INDKS[0] + "'");

                        bool pcTextY1 = G_ROZDEL > 0;
                        if (pcTextY1)
                        {

                            SQLString_2 = SQLString_2 + " and rozdel=" + AllTrim(Str(G_ROZDEL));
                        }
                        SQLString_2 = SQLString_2 + ")";
                    }
                    else
                    {
                        SQLString_2 = SQLString_2 + " and (";
                        // One G_KSPodmienka subquery is added for each G_PRISTUP entry, joined by
                        // "or" except after the last. For example, three entries give "(a or b or
                        // c)".
                        for (uint i = 1; i <= Len(G_PRISTUP); i++)
                        {
                            SQLString_2 = SQLString_2 + "rodcis in (select rodcis from " + G_DBESKRATKA + " where "
                                + G_KSPodmienka;
                            bool pcTextY2 = G_ROZDEL > 0;
                            if (pcTextY2)
                            {
                                SQLString_2 = SQLString_2 + " and rozdel=" + AllTrim(Str(G_ROZDEL));
                            }
                            SQLString_2 = SQLString_2 + ")";

                            bool pKS = i < Len(G_PRISTUP);
                            if (pKS)
                            {
                                SQLString_2 = SQLString_2 + " or ";
                            }
                        }

                        SQLString_2 = SQLString_2 + ")";
                    }

                    SQL = new SQLSelect(SQLString_2, oSpojenie1);
                    SQL.Execute();

                    oInfoOkno.Hide();

                    // A failed select and an empty result are handled the same way: warn, close
                    // the cursor and show the dialog again.
                    bool pShowSelError_xide = !ShowSelError_xide(false, false, SQL) || (bool)SQL.EoF;
                    if (pShowSelError_xide)
                    {
                        Send(this.Owner, "WarningMessage", Str(G_RODCIS, 6), "Var.symbol neexistuje v tvojej evidencii");

                        SQL.Close();
                        SQL = null;
                    }
                    else
                    {
                        // The surname and ClientRight are captured before the cursor closes
                        // because the update below writes them into podnik and prav.
                        cRodCisO = (string)SQL.FIELDGET(FormFieldSymbols._priezvisko);
                        cRodCisP = (string)SQL.FIELDGET(FormFieldSymbols.ClientRight);

                        SQL.Close();
                        SQL = null;
                        break;
                    }
                }
            }

            // Reached with 0 or the unknown symbol only when the dialog was cancelled.
            bool pcRodCis2 = G_RODCIS == 0 || G_RODCIS == Val(G_NEZNAMY_9);
            if (pcRodCis2)
            {
                return default;
            }
            else
            {

                // The number is left-padded with spaces to 11 characters. For example, 12345 has 5
                // digits, so 6 spaces are prefixed.
                sICO = Space((uint)(11 - Len(AllTrim(Str(G_RODCIS))))) + AllTrim(Str(G_RODCIS));

                SQLString = "update " + G_DBUHRADY + " set rodcis=" + AllTrim(Str(G_RODCIS));
                SQLString = SQLString + ", podnik='"+ EscapeSqlText(cRodCisO) + "',prav='"+ EscapeSqlText(cRodCisP) + "'";
                SQLString = SQLString + ",ico='"+ sICO + "'";

                pGUhradyCezIdent = GUhradyCezIdent;

                // The same key as in the first branch applies, either idident or id with an
                // optional idbadc.
                if (pGUhradyCezIdent)
                {
                    SQLString = SQLString + " where idident='" + cIdent + "'";
                }
                else
                {
                    SQLString = SQLString + " where id='" + EscapeSqlText(cId) + "'"; 
                    bool pcIdBadc = !Empty(cIdBadc);
                    if (pcIdBadc)
                    {

                        SQLString = SQLString + " and idbadc='" + EscapeSqlText(cIdBadc) + "'";
                    }
                }

                bool pcStmtExec = Send(this.Owner, "StmtExec", SQLString);
                if (!(pcStmtExec))
                {
                    Send(this.Owner, "Rollback");
                }
                else
                {
                    // The journal and commit run only when the update succeeded; on failure the
                    // window stays open and unchanged.
                    Send(this.Owner, "P_Zurnal", IVarGet(__Usual.ToObject(Server), "id"), CCODE, G_RODCIS, "P", "Z", "uhrady", Send(Server, "FIELDGET", FormFieldSymbols._suma));

                    Send(this.Owner, "Commit");

                    // After a successful move, the remaining payments of the unknown payer within
                    // the KS and district conditions are counted.
                    SQLString = "select * from " + G_DBUHRADY;
                    SQLString = (string)(SQLString + " where rodcis=" + G_NEZNAMY_9 + " and " + G_KSPodmienkaUhrady + " and " + G_Okruh);

                    SQL = new SQLSelect(SQLString, oSpojenie1);
                    SQL.Execute();

                    lOk = ShowSelError_xide(false, false, SQL);
                    if (lOk)
                    {
                        // The window is closed once that select succeeds, even if it returns no
                        // rows.
                        this.EndWindow(true);

                        lOk = !(bool)SQL.BoF;
                        lOk = lOk && !(bool)SQL.EoF;
                        if (lOk)
                        {
                            // If unknown-payer payments remain, their list is reopened so the next
                            // one can be reassigned.
                            OpenPomSQL(Val(G_NEZNAMY_9), "uhrady", true);
                        }
                    }
                }
            }
        }

        return default;
    }

    public virtual __Usual Užívateľ__10(params __Usual[] x) => oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, HromadneParovanieDane);	// the list's payer's rows, whom the register may have left since the list opened
    /// <summary>
    /// Two version/format combinations get up to three optional automatic passes; every other setup
    /// gets the single bulk kind-6 update.
    /// </summary>
    private __Usual HromadneParovanieDane()
    {
        __Usual iRecno;
        string cMessage;
        string SQLString;

        // The record number is saved before any change so the reopened list can return to the same
        // row.
        iRecno = IVarGet(__Usual.ToObject(Server), "RECNO");

        bool pcTextY;
        // pcTextY is true for Staré Mesto with VJAZD, or for Dralatix with SPRAVPOPL6.
        if (!(G_VERSION == "Staré Mesto" && G_FORMAT_BEZ_ROK[0] == "VJAZD"))
        {
            pcTextY = G_VERSION == "Dralatix" && G_FORMAT_BEZ_ROK[0] == "SPRAVPOPL6";
        }
        else
        {
            pcTextY = true;
        }
        if (pcTextY)
        {
            // Outside the overall view, each pass is limited to the current payer G_RODCIS.
            if (!((bool)POMOCNE.Functions.CelkovyPohlad()))
            {
                bool pOZNAM_OTAZKA = OznamOtazka(G_VERSION + "/" + G_FORMAT_BEZ_ROK[0],
                    "Chceš automatické párovanie zhodnej sumy pre " + AllTrim(Str(G_RODCIS)) + "?");
                // The three questions are independent, so any subset of the passes can run, always
                // in the order equal, split, smaller.
                if (pOZNAM_OTAZKA)
                {
                    Send(oShellOkno, "AutParovanieZhodnejSumy", G_RODCIS);
                }

                pOZNAM_OTAZKA = OznamOtazka(G_VERSION + "/" + G_FORMAT_BEZ_ROK[0],
                    "Chceš automatické párovanie s rozdelením sumy pre " + AllTrim(Str(G_RODCIS)) + "?");
                if (pOZNAM_OTAZKA)
                {
                    this.AutParovanieSRozdelenimSumy(G_RODCIS);
                }

                pOZNAM_OTAZKA = OznamOtazka(G_VERSION + "/" + G_FORMAT_BEZ_ROK[0],
                   "Chceš automatické párovanie menšej sumy pre " + AllTrim(Str(G_RODCIS)) + "?");
                if (pOZNAM_OTAZKA)
                {
                    Send(oShellOkno, "AutParovanieMensejSumy", G_RODCIS);
                }
            }
            else
            {
                // In the overall view the same three passes run without a payer argument.
                bool pOZNAM_OTAZKA = OznamOtazka(G_VERSION + "/" + G_FORMAT_BEZ_ROK[0],
                    "Chceš naozaj hromadné automatické párovanie zhodnej sumy ?");
                if (pOZNAM_OTAZKA)
                {
                    Send(oShellOkno, "AutParovanieZhodnejSumy");
                }

                pOZNAM_OTAZKA = OznamOtazka(G_VERSION + "/" + G_FORMAT_BEZ_ROK[0],
                    "Chceš naozaj hromadné automatické párovanie s rozdelením sumy ?");
                if (pOZNAM_OTAZKA)
                {
                    this.AutParovanieSRozdelenimSumy();
                }

                pOZNAM_OTAZKA = OznamOtazka(G_VERSION + "/" + G_FORMAT_BEZ_ROK[0],
                    "Chceš naozaj hromadné automatické párovanie menšej sumy ?");
                if (pOZNAM_OTAZKA)
                {
                    Send(oShellOkno, "AutParovanieMensejSumy");
                }
            }
        }
        else
        {
            cMessage = "Hromadné spárovanie dane spáruje všetky nespárované úhrady ako 6-daň.";
            cMessage = cMessage + "Pred spustením hromadného párovania je preto nutné spárovať všetky nespárované pokuty,nedoplatky a sankčný úrok.";
            cMessage = cMessage + "Chceš naozaj hromadné párovanie dane ?";

            // The caption shows the current row's sum, 14 wide with 2 decimals.
            TextBox RemindBox = new TextBox(this.Owner, Str(IVarGet(__Usual.ToObject(Server), "suma"), 14, 2),
                cMessage)
                {
                    Type = BUTTONYESNO + BOXICONQUESTIONMARK,
            };

            // Any answer other than Yes returns without building or running the update.
            bool pcTextY2 = RemindBox.Show() != BOXREPLYYES;
            if (pcTextY2)
            {
                return default;
            }
            else
            {

                // Only rows with druh=' ' are changed, so payments that are already paired keep
                // their kind.
                SQLString = "update " + G_DBUHRADY + " set druh='6'";
                SQLString = SQLString + " where (";
                SQLString = (string)(SQLString + DialogUtils.Functions.KSPodmienkaPoc(true));
                SQLString = SQLString + ")";
                SQLString = (string)(SQLString + (" and " + G_Okruh));
                SQLString = SQLString + " and druh=' '";

                // The overall view covers every payer returned by EvidStmt; otherwise only
                // G_RODCIS is updated.
                bool pCHECKBOX2 = POMOCNE.Functions.CelkovyPohlad();
                if (pCHECKBOX2)
                {
                    SQLString = SQLString + " and rodcis IN (" + EvidStmt + ")";
                }
                else
                {
                    SQLString = SQLString + " and rodcis = " + AllTrim(Str(G_RODCIS));
                }

                bool pStmtExec = Send(this.Owner, "StmtExec", SQLString);
                if (!(pStmtExec))
                {
                    Send(this.Owner, "Rollback");

                    return default;
                }
                else
                {

                    Send(this.Owner, "Commit");

                    // On success the list is reopened at the saved record, and PridajListBoxy runs
                    // after that reopen.
                    SP4_ReOpenPomSQL(iRecno, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

                    PridajListBoxy();

                    return default;
                }
            }
        }

        // Only the automatic-pairing branch reaches this line and returns the window; the other
        // paths return default.
        return this;
    }

    /// <summary>
    /// Doubles each single quote so that a value can sit inside a quoted SQL literal. For example,
    /// a'b becomes a''b, and null is returned unchanged.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

}
