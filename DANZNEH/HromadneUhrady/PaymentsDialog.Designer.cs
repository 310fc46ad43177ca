using System;
using System.Runtime.CompilerServices;
public partial class PaymentsDialog : VO.DataDialog
{
    private static string QuoteSqlText(string text)
    {
        return text == null ? null : text.Replace("'", "''");
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ptmst", "pIdbadc" })]
    public virtual XSharp.__Usual UpdateUhrady(params XSharp.__Usual[] f)
    {
        int count = f == null ? 0 : f.Length;
        XSharp.__Usual ptmst = count < 1 ? XSharp.__Usual._NIL : f[0];
        XSharp.__Usual pIdbadc = count < 2 ? XSharp.__Usual._NIL : f[1];
        // Sqlcommand
        string cqry = "";
        cqry = "update " + Global.Functions.G_DBUHRADY + " set rodcis=" + 
            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.CompanyIdEdit.Value));
        cqry = cqry + ",rodcis1=" + 
            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.ContractCodeEdit.Value)) + ",podnik='" + 
            QuoteSqlText(XSharp.Core.Functions.AllTrim((string)this.oDCPoplatnik.Value)) + "',prav='" + 
            (!(bool)this.LegalEntityCheckBox.Value ? ".F." : ".T.") + "',suma=" + 
            XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.AmountField.Value, 13, 2)), "," , ".");
        if (string.CompareOrdinal(XSharp.RT.Functions.SubStr(XSharp.RT.Functions.DToC((XSharp.__Date)this.PaymentDateEdit.Value), 1, 1), "0") < 0)
        {
            cqry = cqry + ",datuhr='" + XSharp.Core.Functions.Space(10);
        }
        else
        {
            cqry = cqry + ",datuhr='" + 
                XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC((XSharp.__Date)this.PaymentDateEdit.Value), "." , "/");
        }
        if (string.CompareOrdinal(XSharp.RT.Functions.SubStr(XSharp.RT.Functions.DToC((XSharp.__Date)this.oDCDatPrev.Value), 1, 1), "0") < 0)
        {
            cqry = cqry + "',datprev='" + XSharp.Core.Functions.Space(10);
        }
        else
        {
            cqry = cqry + "',datprev='" + 
                XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC((XSharp.__Date)this.oDCDatPrev.Value), "." , "/");
        }
        cqry = cqry + "',druh='" + QuoteSqlText(XSharp.Core.Functions.AllTrim((string)this.PaymentTypeCodeField.Value));
        cqry = cqry + "',popis='" + QuoteSqlText(XSharp.Core.Functions.AllTrim((string)this.DescriptionField.Value));
        cqry = cqry + "',varsym='" + (this.PaymentTypeCodeField.Value == "" ? " " : QuoteSqlText((string)this.PaymentTypeCodeField.Value)) + XSharp.Core.Functions.Left(Global.Functions.G_KSYMBOL, 2) + 
            XSharp.RT.Functions.Str(this.ContractCodeEdit.Value, 2) + XSharp.Core.Functions.Space((uint)(5 - (int)XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.CompanyIdEdit.Value)))));
        cqry = cqry + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.CompanyIdEdit.Value));
        cqry = cqry + "',ico='" + XSharp.Core.Functions.Space((uint)(11 - (int)XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.CompanyIdEdit.Value))))) + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.CompanyIdEdit.Value));
        if (!((this.DdCombo.Value == XSharp.__Usual._NIL) || XSharp.RT.Functions.Empty(this.DdCombo.Value)))
        {
            cqry = cqry + "',dd='" + QuoteSqlText(XSharp.RT.Functions.SubStr(this.DdCombo.Value, 1, 3));
        }
        if (!((this.KsCombo.Value == XSharp.__Usual._NIL) || XSharp.RT.Functions.Empty(this.KsCombo.Value)))
        {
            cqry = cqry + "',ks='" + QuoteSqlText(XSharp.Core.Functions.AllTrim((string)this.KsCombo.Value));
        }
        cqry = cqry + "',byty=" + 
                XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCByty.Value, 16, 3)), "," , ".");
        cqry = cqry + ",stavby=" + 
                XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCStavby.Value, 16, 3)), "," , ".");
        cqry = cqry + ",pozemky=" + 
                XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.LandField.Value, 16, 3)), "," , ".");
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            cqry = cqry + ",pes=" + 
                XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCpes.Value, 13, 2)), "," , ".");
            cqry = cqry + ",aup=" + 
                XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCaup.Value, 13, 2)), "," , ".");
            cqry = cqry + ",aun=" + 
                XSharp.RT.Functions.StrTran(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCaun.Value, 13, 2)), "," , ".");
        }
        cqry = cqry + " where Id='" + QuoteSqlText((string)ptmst) + "'";
        if (!XSharp.RT.Functions.Empty(pIdbadc))
        {
            cqry = cqry + " and idbadc='" + QuoteSqlText((string)pIdbadc) + "'";
        }
        if ((bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cqry)) // SQLExecute
        {
            XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
            return XSharp.__Usual._NIL;
        }
        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
        return XSharp.__Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oE" })]
    public virtual XSharp.__Usual xxxButtonClick(params XSharp.__Usual[] f)
    {
        int count = f == null ? 0 : f.Length;
        XSharp.__Usual oE = count < 1 ? XSharp.__Usual._NIL : f[0];
        if (XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oE), "Hyperlabel")), "Name"))=="RBZAPIS" ||
            XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oE), "Hyperlabel")), "Name"))=="RBDATUM" ||
            XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oE), "Hyperlabel")), "Name"))=="RBSUMA" ||
            XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oE), "Hyperlabel")), "Name"))=="RBICO" ||
            XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oE), "Hyperlabel")), "Name"))=="RBMENO")
        {
            this.MetRefres("K");
        }
        if (XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oE), "Hyperlabel")), "Name"))=="BNTNALL")
        {
            this.MetRefres("K");
        }
        if ((bool)this.oDCPamatajDruh.Value)
        {
            this.PaymentTypeCodeField.Disable();
        }
        else
        {
            this.PaymentTypeCodeField.Enable();
        }
        return this;
    }
}
