/*
 * Records a payment for one document in the payments table. It reads the `doklady` row with the
 * given tmst and counts that person's existing payments to get the next order number. It then
 * looks up a fee code and an RC value and builds a positional INSERT. `Dopln_InsertIntoUhrady` may
 * extend the INSERT before it runs through the shell window. A failed select or insert rolls back
 * and returns false, and a successful insert commits and returns true.
 */
using XSharp;
using VO;

namespace POMOCNE
{
    public static partial class Functions
    {
        public static __Usual InsertUhradyUpvs(params __Usual[] args)
        {
            int argCount = args == null ? 0 : args.Length;
            // With no argument, tmst is NIL, and its `ToString()` text still goes into the query
            // below.
            __Usual tmstDokladu = argCount < 1 ? __Usual._NIL : args[0];

            // Taken before any database work, and it becomes the first column of the new row.
            string timeStamp = (string)DialogUtils.Functions.ZistiTimeStamp();
            __Usual shell = new __Usual((object)Global.Functions.oShellOkno);

            string query = "select * from doklady where tmst='" + EscapeSql(tmstDokladu.ToString()) + "'";
            SQLSelect select = new SQLSelect(query, new __Usual((object)Global.Functions.oSpojenie1));
            select.Execute();

            // A false result counts as a failed select, so the shell rolls back and nothing is
            // inserted.
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual((object)select)))
            {
                XSharp.RT.Functions.__InternalSend(shell, "Rollback");
                return false;
            }

            // Both `BoF` and `EoF` being true means the query returned no row. This path closes
            // the select and reports without sending `Rollback`.
            if ((bool)select.BoF && (bool)select.EoF)
            {
                select.Close();
                DialogUtils.Functions.OZT("InsertUhradyUpvs", "Doklad " + tmstDokladu.ToString() + " sa nenašiel");
                return false;
            }

            // Only the current (first) row is read, so if several documents share one tmst, only
            // that row's values are used.
            __Float sumadokl = (__Float)select.FIELDGET(FormFieldSymbols._sumadokl);
            string priezvisko = (string)select.FIELDGET(FormFieldSymbols._priezvisko);
            string ks = XSharp.Core.Functions.AllTrim((string)select.FIELDGET(FormFieldSymbols._ks));
            int rodcis = (int)select.FIELDGET(FormFieldSymbols._rodcis);
            select.Close();

            // `Str` pads with spaces and `AllTrim` strips them, so rodcis 42 gives "rodcis=42".
            string whereRodcis = "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rodcis));

            int pocet = (int)DialogUtils.Functions.SelectPocet(Global.Functions.G_DBUHRADY, whereRodcis);
            int poradie = (int)DialogUtils.Functions.SelectValueNumeric(Global.Functions.G_DBUHRADY, "max(rodcis1) as rodcis1", whereRodcis);
            // Example: with no earlier payments the order number is 0; with 3 payments and
            // max(rodcis1) 2 it is 3. The checked addition throws instead of wrapping if the
            // maximum is `int.MaxValue`.
            if (pocet == 0)
            {
                poradie = 0;
            }
            else
            {
                poradie = checked(poradie + 1);
            }

            // The fee code comes from `CISPOPL` in the `SQL_UCTZDROJ` database, matched on this
            // document's ks and the current `G_ROK` year.
            string kodPoplatku = XSharp.Core.Functions.AllTrim((string)DialogUtils.Functions.SelectValueString(
                Global.Functions.SQL_UCTZDROJ + ".dbo.CISPOPL",
                "KS",
                "KSPOPL='" + EscapeSql(ks) + "' and ROK='" + EscapeSql(Global.Functions.G_ROK) + "'"));
            string rc = XSharp.Core.Functions.AllTrim((string)DialogUtils.Functions.SelectValueString("Evidpopl", "RC", whereRodcis));

            // No column list is given, so each value below must sit in the exact position of its
            // column in the table.
            string insert = "insert into " + Global.Functions.G_DBUHRADY + " Values (";
            insert += "'" + EscapeSql(timeStamp) + "'";
            // Both date columns get today's date as text from `DToC`, so their format follows the
            // runtime's date settings.
            insert += ",'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "'";
            insert += ",'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "'";
            insert += ",'',''";
            insert += ",'" + EscapeSql(kodPoplatku) + "'";
            // The amount is formatted 8 wide with 2 decimals and any comma becomes a dot, e.g. "
            // 123,50" becomes "  123.50".
            insert += "," + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(sumadokl, 8, 2), ",", ".");
            insert += ",'" + EscapeSql(rc) + "'";
            insert += ",'" + EscapeSql(XSharp.Core.Functions.AllTrim(priezvisko)) + "'";
            insert += ",'Úhrada cez Platobný modul'";
            insert += ",'" + EscapeSql(Global.Functions.G_PRAV) + "'";
            insert += ",' '";
            insert += ",'N','DA','DaP','6'";
            insert += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(rodcis));
            insert += ",' '";
            insert += "," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(poradie));
            insert += ",0,0,0";
            insert += ",'" + EscapeSql(ks) + "'";
            insert += ",''";
            insert += ",0,0,0";

            // Passed by reference so the callee can append values. The changed string is read back
            // from the array.
            __Usual[] doplnArgs = new __Usual[] { new __Usual((__Usual)insert, true) };
            DialogUtils.Functions.Dopln_InsertIntoUhrady(doplnArgs);
            insert = (string)doplnArgs[0];

            // The closing parenthesis is added only after the callee's additions, so those land
            // inside VALUES.
            insert += ")";

            if (!(bool)XSharp.RT.Functions.__InternalSend(shell, "StmtExec", insert))
            {
                XSharp.RT.Functions.__InternalSend(shell, "Rollback");
                return false;
            }

            // Commit is sent only after `StmtExec` succeeded.
            XSharp.RT.Functions.__InternalSend(shell, "Commit");
            return true;
        }

        /// <summary>
        /// Public static, so any member of `Functions` can read or overwrite it.
        /// </summary>
        public static string buf = "";
    }
}
