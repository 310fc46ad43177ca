/*
 * Builds SQL text from caller-supplied fragments and runs it. The functions delete rows, set one
 * column, read one value back as a string, and can show or log a statement before it runs.
 * Statements go through Global.Functions.oSpojenie1 or through the oShellOkno object. Commit and
 * rollback are sent to oShellOkno by name at run time. Arguments are positional XSharp usuals, and
 * trailing ones that are left out become NIL, which several functions read as the default, such as
 * committing at once.
 */
using LanguageAccess;
using VO;
using VOSQL;
using VOSQLClasses;
using VOSystemClasses;
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;
using XSharp.RT;
using XSharp.RT.Enums;

namespace Uctovnictvo
{
    public static partial class Functions
    {
        /// <summary>
        /// Deletes rows from table m in the dbo schema of SQL_UCTZDROJ, with n as the WHERE text.
        /// Returns true when the statement ran, and false when it was refused or failed.
        /// </summary>
        public static XSharp.__Usual SQLDel(params XSharp.__Usual[] k)
        {
            // Missing trailing arguments become NIL, so callers may pass only the table name and
            // the condition.
            int l = k != null ? k.Length : 0;
            XSharp.__Usual m = l >= 1 ? k[0] : XSharp.__Usual._NIL;
            XSharp.__Usual n = l >= 2 ? k[1] : XSharp.__Usual._NIL;
            XSharp.__Usual o = l >= 3 ? k[2] : XSharp.__Usual._NIL;
            XSharp.__Usual p = l >= 4 ? k[3] : XSharp.__Usual._NIL;
            XSharp.__Usual q = l >= 5 ? k[4] : XSharp.__Usual._NIL;

            string sEx = "";
            // With neither a condition n nor the flag p, the call would empty the whole table, so
            // it is refused with a message and returns false. Passing any p lets a DELETE without
            // a WHERE through.
            if ((n == XSharp.__Usual._NIL) && (p == XSharp.__Usual._NIL))
            {
                UTILDZN.Functions.OZT(new XSharp.__Usual[] { "SQLDel", "Výmaz všetkých záznamov tabuľky " + m + " zamietnutý" });
                return false;
            }
            // Example: m = "doklady" and n = "id=5" give DELETE from <SQL_UCTZDROJ>.dbo.doklady
            // where id=5. The condition n is inserted as raw SQL and is not escaped.
            sEx = (string)("DELETE from " + Global.Functions.SQL_UCTZDROJ + @".dbo." + m + (n != XSharp.__Usual._NIL ? " where " + n : (XSharp.__Usual)""));
            // The statement is executed by sending StmtExec to oShellOkno. On failure a rollback
            // is requested before returning false.
            if (!XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "StmtExec", new XSharp.__Usual[] { sEx }))
            {
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
                return false;
            }
            // A non-NIL q leaves the transaction uncommitted, so the caller can group this delete
            // with further statements. The value of o does not change what is sent.
            if (q == XSharp.__Usual._NIL)
            {
                if (o == XSharp.__Usual._NIL)
                {
                    XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "commit");
                }
                else
                {
                    XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "commit");
                }
            }            
            return true;
           
        }

        /// <summary>
        /// Returns the column expression n from table m for the rows matching o, as a string. The
        /// result is " " when no row matches and "" when the select reports an error.
        /// </summary>
        public static XSharp.__Usual FindValue(params XSharp.__Usual[] k)
        {
            int l = k != null ? k.Length : 0;
            XSharp.__Usual m = l >= 1 ? k[0] : XSharp.__Usual._NIL;
            XSharp.__Usual n = l >= 2 ? k[1] : XSharp.__Usual._NIL;
            XSharp.__Usual o = l >= 3 ? k[2] : XSharp.__Usual._NIL;

            try
            {
                SQLSelect oSel;
                string s = "";
                // At returns 0 when "dbo" does not occur, so a bare name such as "ucty" becomes
                // <SQL_UCTZDROJ>.dbo.ucty. A name that contains "dbo" is kept as it is.
                if (XSharp.Core.Functions.At("dbo", (string)m) == 0)
                {
                    m = Global.Functions.SQL_UCTZDROJ + @".dbo." + m;
                }
                // The expression is aliased as hodn so the field can be read by that fixed name
                // below. Both n and o are inserted as raw SQL.
                oSel = new SQLSelect("Select hodn=" + n + " from " + m + " where " + o, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
                oSel.Execute();
                if (!UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSel)))
                    return "";
                // BoF and EoF both true mean an empty result. It is signalled with a single space
                // so it differs from the error result "".
                if ((bool)((VO.DataServer)oSel).BoF && (bool)((VO.DataServer)oSel).EoF)
                    s = " ";
                else if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.ValType(((VO.DataServer)oSel).FIELDGET((XSharp.__Usual)ControlSymbols._hodn)), "C"))
                    s = (string)((VO.DataServer)oSel).FIELDGET((XSharp.__Usual)ControlSymbols._hodn);
                else
                {
                    // Non-character values are converted to text with Str before being returned.
                    XSharp.__Usual[] l1 = new XSharp.__Usual[1]
                    {
                    ((VO.DataServer)oSel).FIELDGET((XSharp.__Usual) ControlSymbols._hodn)
                    };
                    s = XSharp.RT.Functions.Str(l1);
                }
                ((VO.DataServer)oSel).Close();
                return s;
                
            }
            finally
            {
                // Writes the possibly qualified table name back into the argument array. A caller
                // holding that array then sees the changed first argument, even when the select
                // failed.
                if (l >= 1)
                    k[0] = m;
            }
        }

        /// <summary>
        /// Funkcia na zobrazenie informacie o databal. operacii SQLExecute
        /// </summary>
        public static XSharp.__Usual SQLO(params XSharp.__Usual[] k)
        {
            // m is the statement text, n an optional suffix shown after " -> ", and o an optional
            // prefix shown before m.
            int l = k != null ? k.Length : 0;
            XSharp.__Usual m = l >= 1 ? k[0] : XSharp.__Usual._NIL;
            XSharp.__Usual n = l >= 2 ? k[1] : XSharp.__Usual._NIL;
            XSharp.__Usual o = l >= 3 ? k[2] : XSharp.__Usual._NIL;
            if (Global.Functions.G_SQLOZNAMY)
            {
                // In protocol mode the statement is recorded with the current user instead of
                // asking. Only its first 380 characters are passed.
                if (G_SQLOZNAMYPROT)
                {
                    Uctovnictvo.Functions.DO_SQLOZNAMY(new XSharp.__Usual[] { (XSharp.__Usual)uzivatel, (XSharp.__Usual)XSharp.Core.Functions.Left((string)m, 380U) });
                }
                else
                {
                    // When the dialog returns false the global switch is cleared, so no further
                    // messages appear until G_SQLOZNAMY is set again.
                    if (!UTILDZN.Functions.OznamOtazka("Kontrolné oznamy", (o != XSharp.__Usual._NIL ? o + (XSharp.__Usual)" " : new XSharp.__Usual("")) + m + (n == XSharp.__Usual._NIL ? new XSharp.__Usual("") : (XSharp.__Usual)" -> " + n), "OKCANCEL"))
                        Global.Functions.G_SQLOZNAMY = false;
                }
            }
            // The text is returned unchanged, so a caller can wrap a statement in SQLO at the
            // point where it is used, as UpdateRecord does.
            return m;
        }

        /// <summary>
        /// Sets column n of table m to value o for the rows matching q. Returns true when at least
        /// one row was changed, and p selects how o is written into the SQL.
        /// </summary>
        public static XSharp.__Usual UpdateRecord(params XSharp.__Usual[] k)
        {
            int l = k != null ? k.Length : 0;
            XSharp.__Usual m = l >= 1 ? k[0] : XSharp.__Usual._NIL;
            XSharp.__Usual n = l >= 2 ? k[1] : XSharp.__Usual._NIL;
            XSharp.__Usual o = l >= 3 ? k[2] : XSharp.__Usual._NIL;
            XSharp.__Usual p = l >= 4 ? k[3] : XSharp.__Usual._NIL;
            XSharp.__Usual q = l >= 5 ? k[4] : XSharp.__Usual._NIL;
            XSharp.__Usual r = l >= 6 ? k[5] : XSharp.__Usual._NIL;
            XSharp.__Usual s = l >= 7 ? k[6] : XSharp.__Usual._NIL;
            SQLStatement oUpd;
            string sEx = "";
            bool lVpor;
            string s1 = "";
            int nCount;
            int nDec;
            // With "S", o is quoted as a text literal with its apostrophes doubled. "N" writes o
            // as is and adds the WHERE only when q is given. "P" writes o as is with the WHERE,
            // and any other p is read as a numeric format code.
            if (XSharp.__Usual.__InexactEquals(p, "S"))
                sEx = (string)((XSharp.__Usual)"UPDATE " + m + (XSharp.__Usual)" SET " + n + (XSharp.__Usual)"='" + SqlTextLiteral(o) + (XSharp.__Usual)"' where " + q);
            else if (XSharp.__Usual.__InexactEquals(p, "N"))
                sEx = (string)((XSharp.__Usual)"UPDATE " + m + (XSharp.__Usual)" SET " + n + (XSharp.__Usual)"=" + o + (!XSharp.__Usual.__InexactEquals(q, XSharp.__Usual._NIL) ? (XSharp.__Usual)" where " + q : new XSharp.__Usual("")));
            else if (XSharp.__Usual.__InexactNotEquals(p, "P"))
            {
                // A four-character code takes its first two characters as the width, and any other
                // length takes its first one. The last character is always the decimals, so "12.2"
                // gives width 12 with 2 decimals and "8.2" gives width 8 with 2 decimals.
                if (XSharp.RT.Functions.Len(p) == 4)
                    nCount = (int)XSharp.RT.Functions.Val(XSharp.Core.Functions.Left((string)p, 2U));
                else
                    nCount = (int)XSharp.RT.Functions.Val(XSharp.Core.Functions.Left((string)p, 1U));
                nDec = (int)XSharp.RT.Functions.Val(XSharp.Core.Functions.Right((string)p, 1U));
                // Str formats o to that width and decimal count. For example, 3.14159 with 8 and 2
                // gives "    3.14".
                s1 = XSharp.RT.Functions.Str(new XSharp.__Usual[3]
                {
            o,
            (XSharp.__Usual) nCount,
            (XSharp.__Usual) nDec
                });
                sEx = (string)((XSharp.__Usual)"UPDATE " + m + (XSharp.__Usual)" SET " + n + (XSharp.__Usual)"=" + (XSharp.__Usual)s1 + (XSharp.__Usual)" where " + q);
            }
            else
                sEx = (string)((XSharp.__Usual)"UPDATE " + m + (XSharp.__Usual)" SET " + n + (XSharp.__Usual)"=" + o + (XSharp.__Usual)" where " + q);
            // The text passes through SQLO first, so it can be shown or logged before it runs on
            // oSpojenie1.
            oUpd = new SQLStatement(new XSharp.__Usual[2]
            {
        Uctovnictvo.Functions.SQLO(new XSharp.__Usual[1]
        {
          (XSharp.__Usual) sEx
        }),
        new XSharp.__Usual((object)Global.Functions.oSpojenie1)
            });
            oUpd.Execute();
            // A non-null Status marks a failed statement, and the error and the SQL are shown.
            // Execution continues, and the commit below may still be sent.
            if (XSharp.__Usual.__InexactNotEquals(oUpd.Status, new XSharp.__Usual((object)null)))
            {
                UTILDZN.Functions.ShowError(new XSharp.__Usual[1]
                {
          oUpd.ErrInfo
                });
                UTILDZN.Functions.OZT(new XSharp.__Usual[1] { (XSharp.__Usual)sEx });
            }

            // The result reports only whether rows were affected, so an update whose WHERE matched
            // nothing also returns false.
            if (XSharp.__Usual.__InexactEquals(oUpd.NumSuccessfulRows, (XSharp.__Usual)0))
                lVpor = false;
            else
                lVpor = true;
            oUpd.FreeStmt(new XSharp.__Usual[1] { (XSharp.__Usual)1 });
            // The commit is sent whenever r is NIL, and s does not change that outcome. A non-NIL
            // r leaves the transaction open for the caller.
            if (XSharp.__Usual.__InexactEquals(r, XSharp.__Usual._NIL) && XSharp.__Usual.__InexactEquals(s, XSharp.__Usual._NIL))
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Commit");
            else
                if (XSharp.__Usual.__InexactEquals(r, XSharp.__Usual._NIL))
                XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Commit");
            return (XSharp.__Usual)lVpor;
        }

        /// <summary>
        /// Doubles single quotes in character values so they can sit inside '...' in SQL; for
        /// example, it's becomes it''s. Values of other types are returned unchanged.
        /// </summary>
        private static XSharp.__Usual SqlTextLiteral(XSharp.__Usual v)
        {
            if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.ValType(v), "C"))
                return (XSharp.__Usual)((string)v).Replace("'", "''");
            return v;
        }
    }
}
