/*
 * Dialog for picking one entry from a combo box. NaplnBox lists "všetky" first, then each entry of
 * G_ZMLUVY after NaplnG_Zmluvy refills it, and selects "všetky". btnOK copies the combo's text
 * into G_PRE_PRENOS1 and closes the dialog.
 */
using XSharp;
using XSharp.Internal;
using XSharp.VO;
using Functions = XSharp.RT.Functions;

public class DialogPredmetPribevex : VO.DialogWindow
{
    protected VO.ComboBox oDCcmbDovod;
    protected VO.PushButton oCCbtnOK;

    public virtual __Usual btnOK(params __Usual[] x)
    {
        string cDovod;
    
        cDovod = (string)oDCcmbDovod.CurrentText;
        Global.Functions.G_PRE_PRENOS1 = cDovod;
        EndDialog();
        return __Usual._NIL;
    }

    public virtual __Usual NaplnBox(params __Usual[] x)
    {
        string cCiastka;
	
        cCiastka = "všetky";
        oDCcmbDovod.Clear();
        oDCcmbDovod.AddItem(cCiastka);

        DialogControlIds.Functions.NaplnG_Zmluvy();

        // Len counts from 1, so each index is shifted down by one to read the zero-based array.
        for(int Tmp = 1; Tmp <= Functions.Len(Global.Functions.G_ZMLUVY); Tmp++) {
            oDCcmbDovod.AddItem(Global.Functions.G_ZMLUVY[Tmp - 1]);
        }

        oDCcmbDovod.Value = cCiastka;

        return __Usual._NIL;
    }
}
