/*
 * Clears the pairing of an overpayment on the current DovPredpis row, running inside
 * oShellOkno.ZaPoplatnikaOkna for the active browser window. It reads the row's tmst, stops with a
 * warning when preplatok is 0, and asks for confirmation. It then runs an SQL update keyed by tmst
 * and commits or rolls back. Finally it notifies the owner window and reopens the helper query.
 */
using System;
using XSharp;
using System.Runtime.CompilerServices;

#pragma warning disable 164//This label has not been referenced
#pragma warning disable 219//Variable is assigned but its value is never used
#pragma warning disable 414//Field is assigned but its value is never used
#pragma warning disable 162//Unreachable code

using __Usual  = global::XSharp.__Usual;
using __Array  = global::XSharp.__Array;
using XSharp.RDD;
using XSharp.RDD.Support;

using XSharp.RT;
using XSharp.VO;
using XSharp.RDD.Enums;

public partial class DovPredpis : VO.DataWindow
{
    public virtual __Usual Užívateľ__2(params __Usual[] args) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () =>
    {
        string by;
        string kluc;
        // tmst is kept as a usual for the final reopen call, while kluc holds the same field as a
        // string for the SQL text.
        __Usual tmst = XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        kluc = "";
        kluc = (string)XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._tmst);       //tmst DovPredpis
        // When the row's preplatok is 0, the user is warned and the method returns NIL without
        // touching the database.
        if (XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._preplatok) == 0)
        {
            DialogUtils.Functions.OZT("Upozornenie", "Dovyrubený predpis neobsahuje spárovaný preplatok do dane");
            return __Usual._NIL;
        }

        // Only an answer of true continues; any other answer returns NIL.
        if ((bool)DialogUtils.Functions.OznamOtazka("Zrušenie párovania preplatku s daňou/poplatkom", "Chceš pokračovať ?") == true)
        {
        }
        else
        {
            return __Usual._NIL;
        }

        by = "update dovpredpis set preplatok=0,rodcis2='0' where tmst='" + (kluc ?? "").Replace("'", "''") + "'";
        // On failure the method rolls back and returns before any owner updates; on success it
        // commits.
        if (!(bool)XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "StmtExec", by))
        {
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }
        else
        {
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Commit");
        }
        DialogUtils.Functions.SetTrigger(false);
        XSharp.RT.Functions.Send(this.Owner, "AktualizujDovPredpis", Global.Functions.G_RODCIS);
        // Both branches send AktualizujSplatky with G_RODCIS as a trimmed string;
        // AktualizujPoplatok is sent only when G_DANZNEHN is not true.
        if (Global.Functions.G_DANZNEHN == true)
        {
            XSharp.RT.Functions.Send(this.Owner, "AktualizujSplatky", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)));
        }
        else
        {
            XSharp.RT.Functions.Send(this.Owner, "AktualizujSplatky", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)));
            XSharp.RT.Functions.Send(this.Owner, "AktualizujPoplatok", Global.Functions.G_RODCIS);
        }
        DialogUtils.Functions.SetTrigger(true);
        // The tmst passed here was read before the update ran.
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, tmst, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
        return __Usual._NIL;
    });
}
