/*
 * Deletes the interest row the window's server points at, and rewrites a window caption with the
 * record position. Rôzne_Vymaž_vetu first refuses if the row is partly paid and asks for
 * confirmation. It then records the key of the row after it and deletes the row by SQL through the
 * owner, rolling back on failure. After that it journals and commits the delete, and either closes
 * the window when no rows remain or reopens the list on the remembered next row. StavRiadok keeps
 * the bracketed part of the caption and appends the record number, the record count and any global
 * filter and order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class UrokOkno : VO.DataWindow
{
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        string cSQL = "";
        string cKeyHod = "";
        string cKeyAsi = "";
        // These values are read before any skip, so the person, count, position and amount all
        // belong to the row being deleted.
        __Usual nPur = IVarGet(__Usual.ToObject(this.Server), "rodcis");
        __Usual nREC = IVarGet(__Usual.ToObject(this.Server), "RecCount");
        __Usual nREC1 = IVarGet(__Usual.ToObject(this.Server), "RECNO");
        decimal nCelkom = (decimal)IVarGet(__Usual.ToObject(this.Server), "urokcelkom");
        // Blocks a partly paid row: total 100 with remainder 60 is refused, while remainder 100 or
        // total 0 passes.
        if (nCelkom > 0 && nCelkom != (decimal)IVarGet(__Usual.ToObject(this.Server), "urokzvysok"))
        {
            DialogUtils.Functions.OZT("Vymazanie je blokované", "Zruš úhradu alebo párovanie úhrady");
            return __Usual._NIL;
        }
        object GcCHECK1;
        GcCHECK1 = new VO.TextBox(this.Owner, "Vymazanie", "Skutocne chceš vymazať ?");
        IVarPut(GcCHECK1, "Type", 36);
        // Any answer other than 6 leaves the row untouched.
        if (__InternalSend(GcCHECK1, "show") != 6)
        {
            return __Usual._NIL;
        }
        else
        {
            __InternalSend(Global.Functions.oHodinyOkno, "Info", "Úrok", "Vymazanie");
            cKeyHod = (string)IVarGet(__Usual.ToObject(this.Server), "tmst");   // klúč pre pohyb v Poli
            // On the last record there is no following row, so the marker "EOF" is used. If the
            // skip lands on EOF anyway, cKeyAsi stays empty.
            if ((decimal)nREC1 == (decimal)nREC)
            {
                cKeyAsi = "EOF";
            }
            else
            {
                __InternalSend(this.Server, "skip");
                if ((bool)IVarGet(__Usual.ToObject(this.Server), "EOF") == false)
                {
                    cKeyAsi = (string)IVarGet(__Usual.ToObject(this.Server), "tmst");
                    __InternalSend(this.Server, "skip", -1);            // kvôli umiestneniu kurzora !
                }
            }
            // ZMAZANIE pohybu
            cSQL = "delete from urok where tmst='" + (cKeyHod ?? "").Replace("'", "''") + "'";
            // On failure the busy window is hidden and the transaction rolled back before
            // returning, so nothing is journaled.
            if (__InternalSend(this.Owner, "StmtExec", cSQL) == false)
            {
                __InternalSend(Global.Functions.oHodinyOkno, "hide");
                __InternalSend(this.Owner, "Rollback");
                return __Usual._NIL; // BREAK
            }
            // The local count now reflects the removed row. Reaching zero closes the window
            // instead of reopening an empty list.
            nREC = nREC - 1;
            // ŽURNÁL = SKUTOČNÝ POHYB
            __InternalSend(this.Owner, "P_Zurnal", cKeyHod, Global.Functions.CCODE, nPur, "V", "M", "urok", 0, __Usual._NIL, nCelkom);
            __InternalSend(this.Owner, "Commit");
            if ((decimal)nREC == 0)
            {
                __InternalSend(Global.Functions.oHodinyOkno, "hide");
                _Návrat();
                return __Usual._NIL; // BREAK
            }
            else
            {
                // Reopens the data positioned by the key of the row that followed the deleted one.
                POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cKeyAsi, __Usual._NIL, __Usual._NIL, this);
                __InternalSend(Global.Functions.oHodinyOkno, "hide"); 
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual StavRiadok(params __Usual[] x)
    {
        // The target window is the first argument if given, otherwise this window.
        object oServer = x != null && x.Length >= 1 ? __Usual.ToObject(x[0]) : null;
        if (oServer == null)
        {
            oServer = this;
        }
        // Both brackets must be present, or only a warning is shown and the caption is unchanged.
        if ((decimal)XSharp.Core.Functions.At("[", (string)IVarGet(oServer, "Caption"))==0 || (decimal)XSharp.Core.Functions.At("]", (string)IVarGet(oServer, "Caption")) == 0)
        {
            __InternalSend(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", (string)(IVarGet(oServer, "Caption") + "-caption nemá tvar [...]"));
            return __Usual._NIL;
        }
        string cCap;
        // At is 1-based. For "Úroky [A]", "[" is at 7 and "]" at 9, giving SubStr from 7 of length
        // 3 = "[A]", which can then become "[A]  Veta:5/12".
        cCap = XSharp.RT.Functions.SubStr((string)IVarGet(oServer, "Caption"), XSharp.Core.Functions.At("[", (string)IVarGet(oServer, "Caption")), (decimal)XSharp.Core.Functions.At("]", (string)IVarGet(oServer, "Caption"))-(decimal)XSharp.Core.Functions.At("[", (string)IVarGet(oServer, "Caption"))+1);
        if (oServer == null)
        {
            cCap = cCap + "  Veta:" + AllTrim(Str((int)IVarGet(__Usual.ToObject(IVarGet(oServer, "Server")), "RecNo"), 6));
        }
        else
        {
            cCap = cCap + "  Veta:" + AllTrim(Str((int)IVarGet(__Usual.ToObject(IVarGet(oServer, "server")), "RecNo"), 6));
        }
        cCap = cCap + "/" + AllTrim(Str((int)IVarGet(__Usual.ToObject(IVarGet(oServer, "server")), "RecCount"), 6));
        if (XSharp.RT.Functions.Len(Global.Functions.UnicavoFilter) != 0)
        {
            cCap = cCap + " Filter:" + (string)Global.Functions.UnicavoFilter;
        }
        if (XSharp.RT.Functions.Len(Global.Functions.SQL_BYORDER) != 0)
        {
            cCap = cCap + " Index:" + (string)Global.Functions.SQL_BYORDER;
        }
        IVarPut(oServer, "Caption", cCap);
        return __Usual._NIL;
    }
}
