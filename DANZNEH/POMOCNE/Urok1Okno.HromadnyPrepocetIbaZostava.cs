/*
 * Builds a bulk report by unpacking up to seven loosely typed arguments, optionally recreating two
 * empty work tables, and filling them through InsertHromadnePenale and then
 * InsertHromadnePenaleBrowser. Rows with a zero sum are then deleted and the changes committed.
 * The method returns false when a checked statement fails (after a rollback) or when no rows
 * remain, and true otherwise. Through the finally block the caller sees the possibly defaulted pKS
 * and the updated sumpenale in its own argument array.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using XSharp.Internal;

public partial class Urok1Okno : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { "pKS", "pindurok", "ppoc", "prokspl", "minurok", "sumpenale", "pchkDoklady" })]
    public virtual object? HromadnyPrepocetIbaZostava(params XSharp.__Usual[] x)
    {
        // Missing trailing arguments become null, so callers may pass fewer than seven.
        int ap = x?.Length ?? 0;
        object? pKS = (ap >= 1) ? XSharp.__Usual.ToObject(x[0]) : null;
        object? pindurok = (ap >= 2) ? XSharp.__Usual.ToObject(x[1]) : null;
        object? ppoc = (ap >= 3) ? XSharp.__Usual.ToObject(x[2]) : null;
        object? prokspl = (ap >= 4) ? XSharp.__Usual.ToObject(x[3]) : null;
        object? minurok = (ap >= 5) ? XSharp.__Usual.ToObject(x[4]) : null;
        object? sumpenale = (ap >= 6) ? XSharp.__Usual.ToObject(x[5]) : null;
        object? pchkDoklady = (ap >= 7) ? XSharp.__Usual.ToObject(x[6]) : null;
        try
        {
            string xksql = "";
            string xprik = "";
            string xindks = "";
            DialogUtils.Functions.MONITOR("**********************HromadnyPrepocetIbaZostava(...prokspl..)", new XSharp.__Usual(prokspl));
            TestOznam tst = new TestOznam(Global.Functions.oShellOkno);
            tst.Show();
            if (pKS == null)
            {
                // With no keys given, a one-element array holding the trimmed first G_INDKS entry
                // is used instead.
                pKS = new XSharp.__Array(new XSharp.__Usual[] { XSharp.Core.Functions.AllTrim((string)Global.Functions.G_INDKS[0]) });
            }

            // Builds a quoted list, e.g. keys "A" and "B" give ('A','B').
            xindks = "('";
            uint iva = 1;
            // iva counts from 1 up to Len, so the indexer below subtracts 1 for its zero-based
            // position.
            while (iva <= XSharp.RT.Functions.Len(new XSharp.__Usual(pKS)))
            {
                if (iva > 1)
                {
                    xindks += ",'";
                }

                xindks += XSharp.Core.Functions.AllTrim((string)((XSharp.IIndexer)pKS)[checked((int)iva) - 1]) + "'";
                iva = checked(iva + 1);
            }

            xindks += ")";
            // The work tables are rebuilt only when ppoc compares equal to 1.
            if (XSharp.__Usual.__InexactEquals(new XSharp.__Usual(ppoc), 1))
            {
                XSharp.RT.Functions.Send(this.Owner, "StmtExec", "drop table urok1Talmelor", false);
                // Copying one row and then deleting it leaves an empty table with penale1's
                // columns.
                if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", "select top 1 * into urok1Talmelor from penale1\r\ndelete from urok1Talmelor"))
                {
                    XSharp.RT.Functions.Send(this.Owner, "Rollback");
                    return false;
                }

                XSharp.RT.Functions.Send(this.Owner, "StmtExec", "drop table urok_browser_Talmelor", false);
                if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", "select top 1 * into urok_browser_Talmelor from " + Global.Functions.G_PENALE_BROWSER + "\r\ndelete from urok_browser_talmelor"))
                {
                    XSharp.RT.Functions.Send(this.Owner, "Rollback");
                    return false;
                }

                XSharp.RT.Functions.Send(this.Owner, "commit");
            }

            // The returned SQL text becomes the second argument of the browser insert.
            xksql = (string)this.InsertHromadnePenale(false, new XSharp.__Usual(pindurok), new XSharp.__Usual(pKS), new XSharp.__Usual(prokspl), XSharp.__Usual._NIL, new XSharp.__Usual(pchkDoklady));
            Urok1Okno urok1Okno = this;
            // Arguments go in an array so the callee can replace sumpenale at index 5, which is
            // read back below.
            XSharp.__Usual[] args = { false, xksql, new XSharp.__Usual(pKS), new XSharp.__Usual(pindurok), new XSharp.__Usual(prokspl), new XSharp.__Usual(sumpenale), new XSharp.__Usual(minurok) };
            urok1Okno.InsertHromadnePenaleBrowser(args);
            sumpenale = XSharp.__Usual.ToObject(args[5]);
            xprik = "delete from urok1Talmelor where sumapen=0";
            if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", xprik))
            {
                XSharp.RT.Functions.Send(this.Owner, "Rollback");
                return false;
            }

            XSharp.RT.Functions.Send(this.Owner, "commit");
            tst.EndWindow(true);
            // If the table is empty after the zero-sum delete, a message is shown and false is
            // returned.
            if (XSharp.__Usual.__InexactEquals(DialogUtils.Functions.SelectPocet("urok1Talmelor", ""), 0))
            {
                DialogUtils.Functions.OZT(new XSharp.__Usual(pindurok), "Žiaden úrok");
                return false;
            }

            return true;
        }
        finally
        {
            // Each value is written back only if the caller supplied that slot.
            if (ap >= 1)
            {
                x[0] = new XSharp.__Usual(pKS);
            }

            if (ap >= 6)
            {
                x[5] = new XSharp.__Usual(sumpenale);
            }
        }
    }
}
