/*
 * Prepares the payments form before validation and builds list-view columns. PreValidate stops
 * early when oDCrodcis is zero or NIL. Otherwise it hides controls by G_ROK and G_DANZNEHN, then
 * either marks the correction caption as changed or adds list boxes in form view. PridajColumn
 * builds a column from positional arguments and sends it to the given list.
 */
using XSharp;
using VO;

public partial class PaymentsWindow : DataWindow
{
    private const int LvcfmtRight = 1;

    public override __Usual PreValidate(params __Usual[] x)
    {
        base.PreValidate();
        if (__Usual.__InexactEquals(oDCrodcis.Value, 0) || __Usual.__InexactEquals(oDCrodcis.Value, __Usual._NIL))
        {
            return this;
        }

        // Controls are hidden when the numeric value of G_ROK is below 2013, e.g. "2012".
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) < 2013)
        {
            PesEdit.Hide();
            oDCtxtpes.Hide();
            oDCaup.Hide();
            oDCtxtaup.Hide();
            oDCaun.Hide();
            oDCtxtaun.Hide();
        }
        if (!Global.Functions.G_DANZNEHN)
        {
            oDCKSPOPL1.Hide();
        }

        if (__Usual.__InexactEquals(this.Caption, "[Úhrady-oprava]"))
        {
            BolaZmena = true;
        }
        else
        {
            if ((__Symbol)CurrentView == FormFieldSymbols._formview)
            {
                if (oDCrodcis.Value > 0)
                {
                    this.PridajListBoxy();
                }
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual PridajColumn(params __Usual[] x)
    {
        // Arguments are positional, and any missing trailing ones stay NIL. A three-argument call
        // leaves caption and right NIL.
        int count = x == null ? 0 : x.Length;
        __Usual plist = count < 1 ? __Usual._NIL : x[0];
        __Usual symname = count < 2 ? __Usual._NIL : x[1];
        __Usual dlzka = count < 3 ? __Usual._NIL : x[2];
        __Usual caption = count < 4 ? __Usual._NIL : x[3];
        __Usual right = count < 5 ? __Usual._NIL : x[4];

        // Defaulting NIL to false gives the later bool cast a logical value, so the column keeps
        // its default alignment.
        if (__Usual.__InexactEquals(right, __Usual._NIL))
        {
            right = false;
        }
        ListViewColumn oColumn = new ListViewColumn();
        oColumn.NameSym = symname;
        oColumn.Width = dlzka;
        oColumn.Caption = caption;
        if ((bool)right)
        {
            oColumn.Alignment = LvcfmtRight;
        }
        // addColumn is sent late-bound to whatever object plist holds.
        XSharp.RT.Functions.Send(plist, "addColumn", oColumn);
        return this;
    }
}
