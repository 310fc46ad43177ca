/*
 * Sub_PrijmovePomeryOkno is a DataDialog whose public properties hold no data of their own and
 * instead pass each read and write through the dialog's FIELDGET and FIELDPUT calls, keyed by
 * symbols from FormFieldSymbols. Protected fields hold references to the dialog's buttons, labels,
 * edit boxes and combo box, along with two DataColumn objects. A further set of protected P_
 * fields gives subclasses typed state that sits apart from the form fields.
 */
using XSharp;
using VO;

public class Sub_PrijmovePomeryOkno : DataDialog
{
    /// <summary>
    /// Each property builds a new __Usual array on every access: the getter passes just the field
    /// symbol, and the setter passes the symbol followed by the value. Reading a property therefore
    /// returns whatever the dialog currently holds under that symbol.
    /// </summary>
    public virtual __Usual sadzba { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._sadzba }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._sadzba, value });}
    }

    public virtual __Usual druhPrijmu { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._druhprijmu }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._druhprijmu, value });}
    }

    public virtual __Usual zamestnanie { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._zamestnanie }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._zamestnanie, value });}
    }

    public virtual __Usual vyskaPrijmu { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._vyskaprijmu }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._vyskaprijmu, value });}
    }

    public virtual __Usual adresaZamestnania { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._adresazamestnania }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._adresazamestnania, value });}
    }

    public virtual __Usual predpis { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._predpis }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._predpis, value });}
    }

    public virtual __Usual priezvisko { 
        get {return this.FIELDGET(new __Usual[] { FormFieldSymbols._priezvisko }); }
        set {this.FIELDPUT(new __Usual[] { FormFieldSymbols._priezvisko, value });}
    }


    /// <summary>
    /// Only sadzba and predpis have DataColumn fields, and neither has an edit control among the
    /// fields below.
    /// </summary>
    protected DataColumn oDBSADZBA;

    protected DataColumn oDBPREDPIS;

    protected PushButton oCCbtnZapis;

    protected PushButton oCCbtnNavrat;

    protected FixedText oDCSC_POPL10;

    protected PushButton oCCbtnEditDruhPrijmu;

    protected ComboBox oDCdruhPrijmu;

    protected FixedText oDCSC_DRUH1A;

    protected FixedText oDCSC_DO1;

    protected SingleLineEdit oDCpriezvisko;

    protected FixedText oDCtxtZnamka2;

    protected FixedText oDCFixedText21;

    protected MultiLineEdit oDCzamestnanie;

    protected SingleLineEdit oDCvyskaPrijmu;

    protected FixedText oDCtxtdrzanie4;

    protected MultiLineEdit oDCadresaZamestnania;

    protected FixedText oDCFixedText22;

    /// <summary>
    /// P_PREDPIS is typed __Float, while the predpis property goes through FIELDGET as a __Usual,
    /// so the two are separate values.
    /// </summary>
    protected int P_ID;

    protected string P_TMST;

    protected string P_Navrat;

    protected string P_Cinnost;

    protected __Float P_PREDPIS;

    protected string P_ZNAMKA;

    protected bool P_CHKDODAT;
}
