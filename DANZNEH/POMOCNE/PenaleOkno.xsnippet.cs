/*
 * Two window methods that work on arrays and captions. Splatka1 applies a remaining amount due
 * against parallel arrays of paid amounts and their dates, starting at a given slot. For each
 * stretch of time it covers, it passes the day count and amounts to ZapisPenale. It hands the
 * updated remainder and last date back through its argument array. StavRiadok rebuilds a window
 * caption from its bracketed part, adding the server's record position and any active filter and
 * index.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class PenaleOkno : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { "ppoc", "pspl", "SUMA_UHRADY", "DATUM_UHRADY", "spl1", "ldatspl1", "lact_dat" })]
    public virtual __Usual Splatka1(params __Usual[] args)
    {
        // Arguments come positionally, and any missing one is NIL. Slots 5 and 6 are written back
        // in the finally block, so callers passing an array see the new remainder and date after
        // the call.
        int count = args != null ? args.Length : 0;
        __Usual ppoc = count >= 1 ? args[0] : __Usual._NIL;
        __Usual pspl = count >= 2 ? args[1] : __Usual._NIL;
        __Usual sumaUhrady = count >= 3 ? args[2] : __Usual._NIL;
        __Usual datumUhrady = count >= 4 ? args[3] : __Usual._NIL;
        __Usual spl1 = count >= 5 ? args[4] : __Usual._NIL;
        __Usual ldatspl1 = count >= 6 ? args[5] : __Usual._NIL;
        __Usual lactDat = count >= 7 ? args[6] : __Usual._NIL;
        uint i;
        try
        {
            int dni;
            // Slots run 1-based up to 8 or 12. If no break or return happens, the method returns
            // one past this limit.
            uint posledny = Global.Functions.G_DANZNEHN ? 8u : 12u;
            for (i = (uint)ppoc; i <= posledny; i++)
            {
                int k = (int)i - 1;
                // A paid amount larger than the remainder is split. For example, a payment of 150
                // against a remainder of 100 becomes 100 and 50, both with the same date. The 100
                // then matches exactly in the equality branch below, and the 50 stays for a later
                // call.
                if (RT.Len(sumaUhrady) >= i && ((__Array)sumaUhrady)[k] > spl1)
                {
                    if (RT.Len(sumaUhrady) > i)
                    {
                        // Appending a dummy element first gives AIns room to shift the tail, so
                        // the remainder can be placed right after slot i.
                        RT.AAdd((__Array)sumaUhrady, 0);
                        RT.AAdd((__Array)datumUhrady, 0);
                        RT.AIns((__Array)sumaUhrady, i + 1);
                        ((__Array)sumaUhrady)[k + 1] = ((__Array)sumaUhrady)[k] - spl1;
                        RT.AIns((__Array)datumUhrady, i + 1);
                        ((__Array)datumUhrady)[k + 1] = ((__Array)datumUhrady)[k];
                    }
                    else
                    {
                        RT.AAdd((__Array)sumaUhrady, ((__Array)sumaUhrady)[k] - spl1);
                        RT.AAdd((__Array)datumUhrady, ((__Array)datumUhrady)[k]);
                    }
                    ((__Array)sumaUhrady)[k] = spl1;
                }

                // The amounts have run out before the remainder was covered. Unless the checkbox
                // is set, the open amount is recorded up to the current date with a blank date.
                if (i > RT.Len(sumaUhrady))
                {
                    if ((bool)oDCIbaUhradene.Value)
                    {
                        break;
                    }
                    if (RT.Empty(ldatspl1))
                    {
                        dni = 0;
                    }
                    else
                    {
                        // Date subtraction yields a day count. An empty last date counts as zero
                        // days.
                        dni = (int)(lactDat - ldatspl1);
                    }
                    ZapisPenale(dni, spl1, pspl, Core.Space(10u), ldatspl1, 0);
                    break;
                }

                __Usual suma = ((__Array)sumaUhrady)[k];
                __Usual datum = ((__Array)datumUhrady)[k];
                if (suma < spl1)
                {
                    // A payment dated after the current date stops processing and returns NIL. The
                    // finally block still writes the remainder back.
                    if (lactDat < datum)
                    {
                        return __Usual._NIL;
                    }
                    // A payment dated on or before the last date only reduces the remainder and
                    // creates no record.
                    if (datum <= ldatspl1)
                    {
                        spl1 -= suma;
                    }
                    else
                    {
                        if (RT.Empty(ldatspl1))
                        {
                            dni = 0;
                        }
                        else
                        {
                            dni = (int)(datum - ldatspl1);
                        }
                        ZapisPenale(dni, spl1, pspl, datum, ldatspl1, suma);
                        spl1 -= suma;
                        // Later payments are counted from this payment's date.
                        ldatspl1 = datum;
                    }
                }
                else if (__Usual.__InexactEquals(suma, spl1))
                {
                    if (lactDat < datum)
                    {
                        return __Usual._NIL;
                    }
                    if (datum <= ldatspl1)
                    {
                        // An exact match dated on or before the last date is still recorded, with
                        // zero days. The remainder is then cleared.
                        ZapisPenale(0, spl1, pspl, datum, ldatspl1, suma);
                        spl1 = 0;
                        break;
                    }
                    if (RT.Empty(ldatspl1))
                    {
                        dni = 0;
                    }
                    else
                    {
                        dni = (int)(datum - ldatspl1);
                    }
                    ZapisPenale(dni, spl1, pspl, datum, ldatspl1, suma);
                    spl1 = 0;
                    break;
                }
            }
            // The returned slot lets a caller resume the loop from where this call stopped.
            return i;
        }
        finally
        {
            if (count >= 5)
            {
                args[4] = spl1;
                if (count >= 6)
                {
                    args[5] = ldatspl1;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual ppointer = count >= 1 ? args[0] : __Usual._NIL;
        // Without an argument, the method works on this window.
        __Usual okno = ppointer == __Usual._NIL ? new __Usual((object)this) : ppointer;
        object oknoObj = __Usual.ToObject(okno);

        // The caption must contain both brackets. Otherwise a warning goes to the shell window and
        // the caption is left unchanged.
        uint zaciatok = Core.At("[", (string)RT.IVarGet(oknoObj, "Caption"));
        uint koniec = Core.At("]", (string)RT.IVarGet(oknoObj, "Caption"));
        if (zaciatok == 0 || koniec == 0)
        {
            RT.__InternalSend(Global.Functions.oShellOkno, "WarningMessage",
                new __Usual[] { "StavRiadok", RT.IVarGet(oknoObj, "Caption") + "-caption nemá tvar [...]" });
            return __Usual._NIL;
        }

        // The slice keeps both brackets. For example, "Okno [ABC] x" with record 5 of 120 becomes
        // "[ABC]  Veta:5/120".
        __Usual text = RT.SubStr(RT.IVarGet(oknoObj, "Caption"), zaciatok, (__Usual)koniec - zaciatok + 1);
        object server = __Usual.ToObject(RT.IVarGet(oknoObj, "server"));
        text = text + "  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(server, "RecNo"), 6));
        text = text + "/";
        text = text + Core.AllTrim(RT.Str(RT.IVarGet(server, "RecCount"), 6));
        // Filter and index text are added only when non-empty.
        if (RT.Len(Global.Functions.UnicavoFilter) != 0)
        {
            text = text + " Filter:" + Global.Functions.UnicavoFilter;
        }
        if (RT.Len(Global.Functions.SQL_BYORDER) != 0)
        {
            text = text + " Index:" + Global.Functions.SQL_BYORDER;
        }
        RT.IVarPut(oknoObj, "Caption", text);
        return __Usual._NIL;
    }
}
