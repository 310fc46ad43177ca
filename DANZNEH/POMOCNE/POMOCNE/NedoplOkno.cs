/*
 * Pairs an overpayment on the current record with an interest record, and also moves through the
 * server's records and handles return. The pairing handler reads the current record's fields from
 * Server and checks that the amount is an unpaired overpayment. It then queries the interest table
 * for the taxpayer and ks and asks for an interest number, offering the first row found as the
 * default. It computes the paired amount and asks for confirmation. It then writes two payment
 * rows and updates nedopl through the shell, journaling the work and committing on Owner before
 * refreshing.
 */
using System;
using System.Linq;

using XSharp;
using VO;
#pragma warning disable RT0010
    public partial class NedoplOkno : DataWindow
    {
        private const int YesNoQuestion = 36;
        private const int ReplyYes = 6;
        private const string PairingText = "Párovanie preplatku s úrokom";

        /// <summary>
        /// Runs the whole pairing inside ZaPoplatnikaOkna with the active browser as the window.
        /// Every early exit returns NIL, except a failed insert, which returns an empty string
        /// after the rollback.
        /// </summary>
        public virtual __Usual Užívateľ__9(params __Usual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () =>
        {
            string ks = (string)Global.Functions.G_INDKS[0];
            __Float nedoplatok = (__Float)GetField(FormFieldSymbols._nedopl);
            __Float uhrady = (__Float)GetField(FormFieldSymbols.Payments);
            string priezvisko = XSharp.Core.Functions.AllTrim((string)GetField(FormFieldSymbols._priezvisko));
            string pravo = (string)GetField(FormFieldSymbols.ClientRight);
            string rodcis1 = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(GetField(FormFieldSymbols._rodcis1)));
            string tmst = (string)GetField(FormFieldSymbols._tmst);

            // Only a negative nedoplatok counts as an overpayment, so zero or a positive amount is
            // shown and the handler stops.
            if (nedoplatok >= (__Float)0)
            {
                DialogUtils.Functions.OZT("Suma: " + XSharp.RT.Functions.Str(nedoplatok, 14, 2), "Suma nie je preplatok");
                return __Usual._NIL;
            }
            // Payments at least as large in absolute value mean the overpayment is treated as
            // already paired. For example, nedoplatok -50 with uhrady 50 stops here.
            if (XSharp.RT.Functions.Abs(uhrady) >= XSharp.RT.Functions.Abs(nedoplatok))
            {
                DialogUtils.Functions.OZT(PairingText, "Preplatok bol už spárovaný?");
                return __Usual._NIL;
            }

            // This first query only proves that interest exists for this taxpayer and ks, and
            // supplies the first row's rodcis1 as the default number in the dialog.
            string sql = InterestSelect() + " and ks='" + SqlText(ks) + "'";
            SQLSelect select = new SQLSelect(sql, new __Usual((object)Global.Functions.oSpojenie1));
            select.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual((object)select)))
            {
                XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
            // EoF and BoF both true means the select returned no rows.
            if ((bool)((DataServer)select).EoF && (bool)((DataServer)select).BoF)
            {
                DialogUtils.Functions.OZT(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)), "Poplatník nemá úrok");
                return __Usual._NIL;
            }
            string interestNumber = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((DataServer)select).FIELDGET(FormFieldSymbols._rodcis1)));
            ((DataServer)select).Close();

            object dialog = new Dialog1(new __Usual((object)this));
            XSharp.RT.Functions.IVarPut(dialog, "Origin", new __Usual((object)new VO.Point(70, 65)));
            XSharp.RT.Functions.IVarPut(dialog, "Caption", PairingText);
            __Usual dialogUsual = new __Usual(dialog);
            XSharp.RT.Functions.__InternalSend(dialogUsual, "SetText", "Zadaj číslo úroku");
            XSharp.RT.Functions.__InternalSend(dialogUsual, "SetValue", interestNumber);
            XSharp.RT.Functions.__InternalSend(dialogUsual, "show");
            // The value "_NAVRAT" means the dialog was left without a number. It is reset to empty
            // so the next use starts clean.
            if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(dialog, "P_DIALOG1"), "_NAVRAT"))
            {
                XSharp.RT.Functions.IVarPut(dialog, "P_DIALOG1", "");
                return __Usual._NIL;
            }
            __Usual interestNo = XSharp.RT.Functions.Val((string)XSharp.RT.Functions.IVarGet(dialog, "P_DIALOG1"));

            // The second query narrows the interest rows to the entered number and the same ks, to
            // read that row's remainder.
            sql = InterestSelect() + " and rodcis1=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(interestNo));
            sql = sql + " and ks='" + SqlText(ks) + "'";
            select = new SQLSelect(sql, new __Usual((object)Global.Functions.oSpojenie1));
            select.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual((object)select)))
            {
                XSharp.RT.Functions.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
            if ((bool)((DataServer)select).EoF && (bool)((DataServer)select).BoF)
            {
                DialogUtils.Functions.OZT(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(interestNo)), "Záznam úroku so zadaným por.číslom sa nenašiel");
                return __Usual._NIL;
            }
            __Float remainder = (__Float)((DataServer)select).FIELDGET(FormFieldSymbols.Remainder);
            ((DataServer)select).Close();

            // The paired amount is the smaller of the overpayment and the interest remainder. With
            // nedoplatok -120, a remainder of 80 gives 80, and a remainder of 200 gives 120. Equal
            // values give the full overpayment.
            __Float suma = default;
            __Float absNedoplatok = (__Float)XSharp.RT.Functions.Abs(nedoplatok);
            if (__Usual.__InexactEquals(XSharp.RT.Functions.Abs(nedoplatok), remainder))
            {
                suma = -nedoplatok;
            }
            else if (absNedoplatok < remainder)
            {
                suma = -nedoplatok;
            }
            else if (absNedoplatok > remainder)
            {
                suma = remainder;
            }

            string message = "Por.číslo  úroku:" + XSharp.RT.Functions.Str(interestNo, 3, 0) + "\n";
            message = message + "Suma preplatku:" + XSharp.RT.Functions.Str(suma, 14, 2);
            VO.TextBox box = new VO.TextBox(Owner, "Chceš pokračovať v párovaní preplatku ?", message);
            box.Type = YesNoQuestion;
            if (!(box.Show() == ReplyYes))
            {
                return __Usual._NIL;
            }

            __Usual shell = new __Usual((object)Global.Functions.oShellOkno);

            // Both rows share the first 22 characters of one timestamp and end in "01" and "02",
            // which gives them distinct but related keys. The same values are passed to P_Zurnal.
            string timestamp = (string)DialogUtils.Functions.ZistiTimeStamp();
            timestamp = XSharp.RT.Functions.SubStr(timestamp, 1, 22) + "01";
            // The first row carries the negated amount with kind "9" and the overpayment's
            // rodcis1. The second row carries the positive amount with kind "4" and the interest
            // number.
            string insert = BuildPairingInsert(timestamp, -suma, "9", rodcis1, ks, priezvisko, pravo, tmst);
            if (!(bool)XSharp.RT.Functions.__InternalSend(shell, "StmtExec", insert))
            {
                XSharp.RT.Functions.__InternalSend(shell, "Rollback");
                return "";
            }
            XSharp.RT.Functions.__InternalSend(shell, "P_Zurnal", timestamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "uhrady", 0);

            timestamp = XSharp.RT.Functions.SubStr(timestamp, 1, 22) + "02";
            insert = BuildPairingInsert(timestamp, suma, "4", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(interestNo, 5)), ks, priezvisko, pravo, tmst);
            if (!(bool)XSharp.RT.Functions.__InternalSend(shell, "StmtExec", insert))
            {
                XSharp.RT.Functions.__InternalSend(shell, "Rollback");
                return "";
            }

            // The nedopl record is found by its tmst and stamped with today's date as its pairing
            // date. This happens only after both inserts have succeeded.
            string update = "update nedopl set datpar='" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "' where tmst='" + SqlText(tmst) + "'";
            if (!(bool)XSharp.RT.Functions.__InternalSend(shell, "StmtExec", update))
            {
                XSharp.RT.Functions.__InternalSend(shell, "Rollback");
                return __Usual._NIL;
            }
            XSharp.RT.Functions.__InternalSend(shell, "P_Zurnal", timestamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "uhrady", 0);
            // The commit is sent to Owner only after both inserts and the update have succeeded.
            // Any failed statement sends Rollback through the shell instead.
            XSharp.RT.Functions.__InternalSend(Owner, "Commit");

            // Triggers are switched off only around AktualizujNedoplatok and switched back on
            // right after it.
            DialogUtils.Functions.SetTrigger(false);
            XSharp.RT.Functions.__InternalSend(Owner, "AktualizujNedoplatok", Global.Functions.G_RODCIS);
            DialogUtils.Functions.SetTrigger(true);
            POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, tmst, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
            return __Usual._NIL;
        });

        /// <summary>
        /// Reads a field of the current record by sending FIELDGET to Server, so the result follows
        /// the server's current position.
        /// </summary>
        private __Usual GetField(__Symbol field)
        {
            return XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", field);
        }

        /// <summary>
        /// Builds the shared select over urok1 or urok, chosen by GUrok1, filtered by the year
        /// condition and the current rodcis. Callers append further conditions starting with " and
        /// ".
        /// </summary>
        private static string InterestSelect()
        {
            string sql = "select rodcis1,zvysok from " + (Global.Functions.GUrok1 ? "urok1" : "urok");
            sql = sql + " where " + Global.Functions.G_RokPodmienka;
            sql = sql + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS));
            return sql;
        }

        /// <summary>
        /// The values are positional, so their order must match the columns of the table named in
        /// G_DBUHRADY. Text fields go through SqlText.
        /// </summary>
        private static string BuildPairingInsert(string timestamp, __Float amount, string kind, string interestRef, string ks, string priezvisko, string pravo, string tmst)
        {
            string today = XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today());
            string rodcis = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 20, 0));
            string sql = "insert into " + Global.Functions.G_DBUHRADY + " Values ('" + timestamp + "','";
            sql = sql + today + "','" + today + "',' ','";
            sql = sql + rodcis + "','";
            // The amount is formatted with two decimals and any comma becomes a dot, so "12,50" is
            // written as 12.50.
            sql = sql + SqlText(ks) + "'," + XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(amount, 14, 2)), ",", ".") + ",' ','";
            sql = sql + SqlText(priezvisko) + "','" + PairingText + "','";
            sql = sql + SqlText(pravo) + "',' ','E    ','DA','DaP','" + kind + "',";
            sql = sql + rodcis + ",'" + SqlText(tmst) + "'," + interestRef + ",0,0,0,'" + SqlText(ks) + "'";
            sql = sql + ",''";
            // A G_ROK of 2013 or later appends three more zero columns.
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
            {
                sql = sql + ",0,0,0";
            }
            // Dopln_InsertIntoUhrady receives the statement by reference and may extend it. The
            // closing parenthesis is added only after it returns.
            __Usual[] refArgs = { new __Usual((__Usual)sql, true) };
            DialogUtils.Functions.Dopln_InsertIntoUhrady(refArgs);
            sql = (string)refArgs[0];
            return sql + ")";
        }

        /// <summary>
        /// Moves one record forward. When recno equals RECCOUNT the record is the last one, so
        /// nothing moves and the window is returned unchanged.
        /// </summary>
        public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
        {
            object server = __Usual.ToObject(Server);
            if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(server, "recno"), XSharp.RT.Functions.IVarGet(server, "RECCOUNT")))
            {
                return new __Usual((object)this);
            }
            XSharp.RT.Functions.__InternalSend(Server, "Skip");
            StavRiadok();
            if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
            // In browse view, focus goes back to the browser after the skip.
            if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
            {
                XSharp.RT.Functions.__InternalSend(Browser, "SetFocus");
            }
            return new __Usual((object)this);
        }

        /// <summary>
        /// Moves to the first record, then refreshes the status row and, if an edit form is open,
        /// the form.
        /// </summary>
        public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
        {
            XSharp.RT.Functions.__InternalSend(Server, "GoTop");
            StavRiadok();
            if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
            return new __Usual((object)this);
        }

        /// <summary>
        /// Moves to the last record, with the same refresh as moving to the first.
        /// </summary>
        public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
        {
            XSharp.RT.Functions.__InternalSend(Server, "GoBottom");
            StavRiadok();
            if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
            return new __Usual((object)this);
        }

        /// <summary>
        /// The first argument is optional and is passed on as NIL when absent. F_Návrat receives it
        /// together with this window.
        /// </summary>
        public virtual __Usual _Návrat(params __Usual[] x)
        {
            __Usual pPocet = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
            DialogUtils.Functions.F_Návrat(pPocet, new __Usual((object)this));
            return new __Usual((object)this);
        }
    }
