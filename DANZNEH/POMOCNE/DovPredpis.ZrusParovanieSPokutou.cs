/*
 * Removes the rows that paired an overpayment with a fine for the current payer, after the user
 * confirms. The pairing key is the _tmst value of this window's current server row. It is matched
 * against IDparuj in the payments table, together with the payer number, a payment code and a
 * fixed document type. On success the change is journaled, committed and the owner's data
 * refreshed. On failure it is rolled back.
 */
using XSharp;

public partial class DovPredpis : VO.DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__5(params __Usual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, ZrusParovanieSPokutou);	// the list's payer's rows, whom the register may have left since the list opened
    private __Usual ZrusParovanieSPokutou()
    {
        // The pairing key that selects which rows the delete removes.
        __Usual tmst = XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._tmst });
        string stmt = "";
        string cINDKS = "";
        cINDKS = (string)Global.Functions.G_INDKS[0];
        // Only G_ROZDEL values 2, 31, 23 and 24 replace the default code; for example, 31 gives
        // "31", and any other value keeps G_INDKS[0].
        if (Global.Functions.G_DANZNEHN)
        {
            if (Global.Functions.G_ROZDEL == 2)
            {
                cINDKS = "02";
            }
            else if (Global.Functions.G_ROZDEL == 31)
            {
                cINDKS = "31";
            }
            else if (Global.Functions.G_ROZDEL == 23)
            {
                cINDKS = "23";
            }
            else if (Global.Functions.G_ROZDEL == 24)
            {
                cINDKS = "24";
            }
        }
        // Declining returns NIL before any SQL runs.
        if (!(bool)DialogUtils.Functions.OznamOtazka("Zrušenie párovania preplatku s pokutou", "Chceš pokračovať ?"))
        {
            return __Usual._NIL;
        }
        // Quotes in the key are doubled so it stays one SQL literal. The payer number is formatted
        // six wide, then trimmed.
        stmt = "delete from " + Global.Functions.G_DBUHRADY + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6)) + " and kspopl='" + cINDKS + "' and dd='DaP' and IDparuj='" + XSharp.RT.Functions.AsString(tmst).Replace("'", "''") + "'";
        // Limits the delete to rows whose description starts with the pairing text.
        stmt += " and popis like 'Párovanie preplatku s pok%'";
        if (!(bool)XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "StmtExec", new __Usual[] { stmt }))
        {
            // Returns "" rather than NIL, with no journal entry or refresh.
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "Rollback", new __Usual[0]);
            return "";
        }
        else
        {
            XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "P_Zurnal", new __Usual[] { tmst, Global.Functions.CCODE, Global.Functions.G_RODCIS, "D", "P", "uhrady", 0 });
            XSharp.RT.Functions.__InternalSend(Owner, "Commit", new __Usual[0]);
            // The owner is refreshed with the trigger switched off, and the trigger is switched
            // back on afterwards.
            DialogUtils.Functions.SetTrigger(false);
            XSharp.RT.Functions.__InternalSend(Owner, "AktualizujDovPredpis", new __Usual[] { Global.Functions.G_RODCIS });
            DialogUtils.Functions.SetTrigger(true);
            POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, tmst, __Usual._NIL, __Usual._NIL, this);
        }
        return __Usual._NIL;
    }
}
