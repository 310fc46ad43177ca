/*
 * Declares the controls, state fields and field-access properties of the PenaleOkno window, a
 * DataWindow subclass. Each public __Usual property is a thin wrapper. Its getter passes FIELDGET
 * a one-element __Usual array holding a FormFieldSymbols symbol. Its setter passes FIELDPUT the
 * same symbol followed by the new value. No property touches any of the control fields declared
 * here, so reading a property and reading a control are separate paths. Most edit controls and
 * properties come in numbered sets with suffixes 1 to 12, so a change to one number usually has to
 * be repeated across all twelve.
 */
#pragma warning disable 1591

using XSharp;
using VO;

public partial class PenaleOkno : DataWindow
{
    /// <summary>
    /// Grid columns, declared separately from the edit controls below. No property reads or writes
    /// them, and as reference-type fields without initializers they hold null until something
    /// assigns them.
    /// </summary>
    protected DataColumn oDBRODCIS;
    protected DataColumn oDBRODCIS1;
    protected DataColumn SurnameColumn;
    protected DataColumn oDBPRAV;
    /// <summary>
    /// oDBSUMAPEN, PaidColumn and RemainderColumn have a counterpart trio declared a few lines
    /// later: oDBESUMAPEN, EurPaidColumn and EurRemainderColumn. Changing one trio usually means
    /// checking the other.
    /// </summary>
    protected DataColumn oDBSUMAPEN;
    protected DataColumn PaidColumn;
    protected DataColumn RemainderColumn;
    protected DataColumn oDBDATPREP;
    protected DataColumn NoteColumn;
    protected DataColumn oDBPOVPENALE;
    protected DataColumn oDBULAVA;
    protected DataColumn oDBESUMAPEN;
    protected DataColumn EurPaidColumn;
    protected DataColumn EurRemainderColumn;
    /// <summary>
    /// Header controls. The FixedText fields are labels, and the SingleLineEdit fields beside them
    /// are editable single-line inputs. oDCRODCIS and oDCrodcis1 differ only in letter case after
    /// the prefix, and C# treats them as two separate fields.
    /// </summary>
    protected FixedText oDCSC_RODCIS;
    protected FixedText SurnameLabel;
    protected FixedText SymbolLabel;
    protected SingleLineEdit oDCRODCIS;
    protected SingleLineEdit oDCrodcis1;
    protected SingleLineEdit Surname;
    protected SingleLineEdit ConstantSymbol2;
    protected SingleLineEdit oDCpov_rodcis;
    protected SingleLineEdit oDCDATPREP;
    /// <summary>
    /// A CheckBox holds a logical state. Nothing in the properties below links IsValid to any
    /// FormFieldSymbols field.
    /// </summary>
    protected CheckBox IsValid;
    /// <summary>
    /// This starts the first of twelve numbered rows. Each row has nine edits: a label, oDCzo_sumy,
    /// oDCdatspl, a paid amount, a paid date, days late, a low rate, a high rate and a pen edit.
    /// Rows 1 to 8 follow one another here. Rows 9 to 12 are declared further down, after the Euro
    /// block.
    /// </summary>
    protected SingleLineEdit InstallmentLabel1;
    protected SingleLineEdit oDCzo_sumy1;
    protected SingleLineEdit oDCdatspl1;
    protected SingleLineEdit InstallmentPaid1;
    protected SingleLineEdit InstallmentPaidDate1;
    protected SingleLineEdit DaysLate1;
    protected SingleLineEdit RateLow1;
    protected SingleLineEdit RateHigh1;
    /// <summary>
    /// The pen edits for rows 1 to 4 are spelled oDCPEN in capitals, while rows 5 to 12 use oDCpen.
    /// C# names are case-sensitive, so code that builds or looks up these names must match each
    /// row's exact spelling.
    /// </summary>
    protected SingleLineEdit oDCPEN1;
    protected SingleLineEdit InstallmentLabel2;
    protected SingleLineEdit oDCzo_sumy2;
    protected SingleLineEdit oDCdatspl2;
    protected SingleLineEdit InstallmentPaid2;
    protected SingleLineEdit InstallmentPaidDate2;
    protected SingleLineEdit DaysLate2;
    protected SingleLineEdit RateLow2;
    protected SingleLineEdit RateHigh2;
    protected SingleLineEdit oDCPEN2;
    protected SingleLineEdit InstallmentLabel3;
    protected SingleLineEdit oDCzo_sumy3;
    protected SingleLineEdit oDCdatspl3;
    protected SingleLineEdit InstallmentPaid3;
    protected SingleLineEdit InstallmentPaidDate3;
    protected SingleLineEdit DaysLate3;
    protected SingleLineEdit RateLow3;
    /// <summary>
    /// In row 3, oDCPEN3 is declared before RateHigh3, unlike the other rows. Declaration order
    /// therefore does not reliably match the column order of a row.
    /// </summary>
    protected SingleLineEdit oDCPEN3;
    protected SingleLineEdit RateHigh3;
    protected SingleLineEdit InstallmentLabel4;
    protected SingleLineEdit oDCzo_sumy4;
    protected SingleLineEdit oDCdatspl4;
    protected SingleLineEdit InstallmentPaid4;
    protected SingleLineEdit InstallmentPaidDate4;
    protected SingleLineEdit DaysLate4;
    protected SingleLineEdit RateLow4;
    protected SingleLineEdit RateHigh4;
    protected SingleLineEdit oDCPEN4;
    protected SingleLineEdit InstallmentLabel5;
    protected SingleLineEdit oDCzo_sumy5;
    protected SingleLineEdit oDCdatspl5;
    protected SingleLineEdit InstallmentPaid5;
    protected SingleLineEdit InstallmentPaidDate5;
    protected SingleLineEdit DaysLate5;
    protected SingleLineEdit RateLow5;
    protected SingleLineEdit RateHigh5;
    protected SingleLineEdit oDCpen5;
    protected SingleLineEdit InstallmentLabel6;
    protected SingleLineEdit oDCzo_sumy6;
    protected SingleLineEdit oDCdatspl6;
    protected SingleLineEdit InstallmentPaid6;
    protected SingleLineEdit InstallmentPaidDate6;
    protected SingleLineEdit DaysLate6;
    protected SingleLineEdit RateLow6;
    protected SingleLineEdit RateHigh6;
    protected SingleLineEdit oDCpen6;
    protected SingleLineEdit InstallmentLabel7;
    protected SingleLineEdit oDCzo_sumy7;
    protected SingleLineEdit oDCdatspl7;
    protected SingleLineEdit InstallmentPaid7;
    protected SingleLineEdit InstallmentPaidDate7;
    protected SingleLineEdit DaysLate7;
    protected SingleLineEdit RateLow7;
    protected SingleLineEdit RateHigh7;
    protected SingleLineEdit oDCpen7;
    protected SingleLineEdit InstallmentLabel8;
    protected SingleLineEdit oDCzo_sumy8;
    protected SingleLineEdit oDCdatspl8;
    protected SingleLineEdit InstallmentPaid8;
    protected SingleLineEdit InstallmentPaidDate8;
    protected SingleLineEdit DaysLate8;
    protected SingleLineEdit RateLow8;
    protected SingleLineEdit RateHigh8;
    protected SingleLineEdit oDCpen8;
    /// <summary>
    /// Group boxes, labels, a balance edit and a combo box that frame or annotate the numbered
    /// rows. These are plain declarations, and none of them is tied to a property in the shown
    /// code.
    /// </summary>
    protected GroupBox oDCGroupBox2;
    protected SingleLineEdit oDCpovpenale;
    protected SingleLineEdit oDCsumapen;
    protected SingleLineEdit oDCuhrady;
    protected FixedText oDCFixedText6;
    protected SingleLineEdit Balance;
    protected FixedText oDCFixedText7;
    protected ComboBox RemarkBox;
    protected FixedText oDCFixedText10;
    /// <summary>
    /// There are three list views: oDCsplview, PaymentListView and oDCpreplview. Each is an
    /// independent control field with no shared data source declared here.
    /// </summary>
    protected ListView oDCsplview;
    protected ListView PaymentListView;
    protected GroupBox oDCGroupBox3;
    protected ListView oDCpreplview;
    protected GroupBox oDCGroupBox4;
    protected GroupBox oDCGroupBox5;
    protected FixedText oDCFixedText8;
    protected FixedText oDCFixedText9;
    protected FixedText oDCFixedText11;
    protected FixedText oDCFixedText12;
    /// <summary>
    /// The oCCbtnstorno push button sits alongside oDCdatstorno further down and the datstorno
    /// property. Only the property is bound to a FormFieldSymbols field in the shown code.
    /// </summary>
    protected PushButton oCCbtnstorno;
    protected GroupBox oDCGroupBox6;
    protected GroupBox oDCGroupBox8;
    protected FixedText oDCFixedText14;
    protected FixedText oDCFixedText15;
    protected FixedText oDCFixedText16;
    protected FixedText oDCFixedText17;
    protected FixedText oDCFixedText18;
    protected FixedText oDCFixedText19;
    protected FixedText oDCFixedText20;
    protected FixedText oDCFixedText21;
    /// <summary>
    /// EuroBalance, EuroTotalPaid and oDCesumapen parallel Balance, oDCuhrady and oDCsumapen above.
    /// Keep both sets consistent when changing how totals are shown.
    /// </summary>
    protected SingleLineEdit EuroBalance;
    protected SingleLineEdit EuroTotalPaid;
    protected SingleLineEdit oDCesumapen;
    protected GroupBox oDCboxEur;
    protected FixedText oDCFixedText22;
    protected FixedText oDCtxtUpozornenie1;
    /// <summary>
    /// Row 9 begins here. It has the same nine edits as rows 1 to 8 and uses the lower-case oDCpen
    /// spelling.
    /// </summary>
    protected SingleLineEdit InstallmentLabel9;
    protected SingleLineEdit oDCzo_sumy9;
    protected SingleLineEdit oDCdatspl9;
    protected SingleLineEdit InstallmentPaid9;
    protected SingleLineEdit InstallmentPaidDate9;
    protected SingleLineEdit DaysLate9;
    protected SingleLineEdit RateLow9;
    protected SingleLineEdit RateHigh9;
    protected SingleLineEdit oDCpen9;
    protected SingleLineEdit InstallmentLabel10;
    protected SingleLineEdit oDCzo_sumy10;
    protected SingleLineEdit oDCdatspl10;
    protected SingleLineEdit InstallmentPaid10;
    protected SingleLineEdit InstallmentPaidDate10;
    protected SingleLineEdit DaysLate10;
    protected SingleLineEdit RateLow10;
    protected SingleLineEdit RateHigh10;
    /// <summary>
    /// oDCchkPenale is declared between RateHigh10 and oDCpen10, inside row 10's block, but it is a
    /// CheckBox and not part of the nine-edit row pattern.
    /// </summary>
    protected CheckBox oDCchkPenale;
    protected SingleLineEdit oDCpen10;
    protected SingleLineEdit InstallmentLabel11;
    protected SingleLineEdit oDCzo_sumy11;
    protected SingleLineEdit oDCdatspl11;
    protected SingleLineEdit InstallmentPaid11;
    protected SingleLineEdit InstallmentPaidDate11;
    protected SingleLineEdit DaysLate11;
    protected SingleLineEdit RateLow11;
    protected SingleLineEdit RateHigh11;
    protected SingleLineEdit oDCpen11;
    protected SingleLineEdit InstallmentLabel12;
    protected SingleLineEdit oDCzo_sumy12;
    protected SingleLineEdit oDCdatspl12;
    protected SingleLineEdit InstallmentPaid12;
    protected SingleLineEdit InstallmentPaidDate12;
    protected SingleLineEdit DaysLate12;
    protected SingleLineEdit RateLow12;
    protected SingleLineEdit RateHigh12;
    protected SingleLineEdit oDCpen12;
    /// <summary>
    /// oDCAUTPREPOCET shares its spelling with the AUTPREPOCET property. The property goes through
    /// FIELDGET and FIELDPUT, not through this CheckBox, so the two are not linked in the shown
    /// code.
    /// </summary>
    protected CheckBox oDCAUTPREPOCET;
    protected CheckBox oDCmanprepocet;
    protected CheckBox oDCnulujpenale;
    /// <summary>
    /// DoubleRateCheck, the public bool DoubleRate and the DoubleRate2 property are three distinct
    /// members. Only DoubleRate2 maps to a FormFieldSymbols field (_dvoj_sadzba).
    /// </summary>
    protected CheckBox DoubleRateCheck;
    protected CheckBox oDCpol_sadzba;
    protected CheckBox oDCIbaUhradene;
    /// <summary>
    /// oDCdatstorno, oDCulava and oDChromadny are edits. oDCulava has a matching grid column,
    /// oDBULAVA.
    /// </summary>
    protected SingleLineEdit oDCdatstorno;
    protected SingleLineEdit oDCulava;
    protected SingleLineEdit oDChromadny;
    /// <summary>
    /// EcbRateButton is declared as a push button. No handler for it appears in the shown code.
    /// </summary>
    protected PushButton EcbRateButton;
    protected FixedText oDCtxtUpozornenie;
    protected FixedText oDCFixedText23;
    protected FixedText DecisionNoLabel;
    /// <summary>
    /// oDCciskon and DecisionNoEdit have matching properties, ciskon and DecisionNo, which are
    /// bound to the _ciskon and _cisrozh symbols.
    /// </summary>
    protected SingleLineEdit oDCciskon;
    protected SingleLineEdit DecisionNoEdit;
    protected FixedText oDCtxtDatrozh;
    protected SingleLineEdit DecisionDateEdit;
    protected FixedText oDCtxtCiskon;
    protected SingleLineEdit SettledEdit;
    /// <summary>
    /// BolaZmena is a bool field and starts false, the C# default for an uninitialized bool field.
    /// </summary>
    protected bool BolaZmena;
    /// <summary>
    /// oAktBrowser is typed as object, so any use of it as a specific control needs a cast or a
    /// late-bound call. It starts as null.
    /// </summary>
    protected object oAktBrowser;
    /// <summary>
    /// There are twelve string fields, P_DATSPL1 to P_DATSPL12, one for each numbered row. They are
    /// separate from the datspl1 to datspl12 properties, and nothing shown copies values between
    /// them. Each starts as null.
    /// </summary>
    protected string P_DATSPL1;
    protected string P_DATSPL2;
    protected string P_DATSPL3;
    protected string P_DATSPL4;
    protected string P_DATSPL5;
    protected string P_DATSPL6;
    protected string P_DATSPL7;
    protected string P_DATSPL8;
    protected string P_DATSPL9;
    protected string P_DATSPL10;
    protected string P_DATSPL11;
    protected string P_DATSPL12;
    /// <summary>
    /// P_BUF and P_DatumOdoslania are protected strings that start as null.
    /// </summary>
    protected string P_BUF;
    protected string P_DatumOdoslania;
    /// <summary>
    /// These are public, unlike most state here, so other classes can read or set them directly.
    /// Both bools default to false.
    /// </summary>
    public bool P_IbaUhradene;
    public bool P_IbaZostava;
    /// <summary>
    /// A public bool with no connection in the shown code to the DoubleRateCheck box or the
    /// DoubleRate2 field property.
    /// </summary>
    public bool DoubleRate;
    /// <summary>
    /// P_InsertTimestamp is a public string and stays null until some code assigns it.
    /// </summary>
    public string P_InsertTimestamp;
    /// <summary>
    /// P_SPL_PREPLATOK holds an X# __Float, which is a value type, so it is never null and starts
    /// at its default.
    /// </summary>
    protected __Float P_SPL_PREPLATOK;

    /// <summary>
    /// This shows the pattern that every property below repeats. The getter wraps a
    /// FormFieldSymbols symbol in a new one-element __Usual array and returns whatever FIELDGET
    /// yields. Because the property is virtual, a subclass can override it, but an override must
    /// keep the same symbol to address the same field.
    /// </summary>
    public virtual __Usual AUTPREPOCET
    {
        // The cast to __Usual lets the symbol travel in the same array type as the value in the
        // setter. A new array is allocated on every read.
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._autprepocet }); }
        // Argument order matters here: the symbol comes first and the assigned value second.
        // Swapping them would pass the value where the field symbol is expected.
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._autprepocet, value }); }
    }

    /// <summary>
    /// ciskon wraps the _ciskon symbol through the same FIELDGET and FIELDPUT pair.
    /// </summary>
    public virtual __Usual ciskon
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._ciskon }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._ciskon, value }); }
    }

    /// <summary>
    /// The property name and the symbol differ here: DecisionNo reads and writes _cisrozh. Renaming
    /// the property does not change which field it addresses, and only the symbol decides that.
    /// </summary>
    public virtual __Usual DecisionNo
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._cisrozh }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._cisrozh, value }); }
    }

    /// <summary>
    /// DATPREP wraps _datprep. The grid column oDBDATPREP and the edit oDCDATPREP are separate
    /// fields that this property does not touch.
    /// </summary>
    public virtual __Usual DATPREP
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datprep }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datprep, value }); }
    }

    /// <summary>
    /// DATROZH wraps the _datrozh symbol.
    /// </summary>
    public virtual __Usual DATROZH
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datrozh }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datrozh, value }); }
    }

    /// <summary>
    /// The properties are ordered by their text rather than by number, so datspl10, datspl11 and
    /// datspl12 come before datspl2. Each one maps only to the symbol with the same suffix.
    /// </summary>
    public virtual __Usual datspl1
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl1 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl1, value }); }
    }

    /// <summary>
    /// datspl10 maps to _datspl10, following the pattern of datspl1.
    /// </summary>
    public virtual __Usual datspl10
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl10 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl10, value }); }
    }

    public virtual __Usual datspl11
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl11 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl11, value }); }
    }

    public virtual __Usual datspl12
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl12 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl12, value }); }
    }

    /// <summary>
    /// datspl2 maps to _datspl2. This is where the numeric sequence resumes after 10 to 12.
    /// </summary>
    public virtual __Usual datspl2
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl2 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl2, value }); }
    }

    public virtual __Usual datspl3
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl3 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl3, value }); }
    }

    public virtual __Usual datspl4
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl4 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl4, value }); }
    }

    public virtual __Usual datspl5
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl5 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl5, value }); }
    }

    public virtual __Usual datspl6
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl6 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl6, value }); }
    }

    public virtual __Usual datspl7
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl7 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl7, value }); }
    }

    public virtual __Usual datspl8
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl8 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl8, value }); }
    }

    public virtual __Usual datspl9
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datspl9 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datspl9, value }); }
    }

    /// <summary>
    /// datstorno wraps _datstorno and is the only storno-related member bound through FIELDGET and
    /// FIELDPUT.
    /// </summary>
    public virtual __Usual datstorno
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datstorno }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datstorno, value }); }
    }

    /// <summary>
    /// There are twelve datuhr properties, numbered 1 to 12 and in the same text order as datspl.
    /// datuhr1 maps to _datuhr1.
    /// </summary>
    public virtual __Usual datuhr1
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr1 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr1, value }); }
    }

    public virtual __Usual datuhr10
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr10 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr10, value }); }
    }

    public virtual __Usual datuhr11
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr11 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr11, value }); }
    }

    public virtual __Usual datuhr12
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr12 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr12, value }); }
    }

    public virtual __Usual datuhr2
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr2 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr2, value }); }
    }

    public virtual __Usual datuhr3
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr3 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr3, value }); }
    }

    public virtual __Usual datuhr4
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr4 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr4, value }); }
    }

    public virtual __Usual datuhr5
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr5 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr5, value }); }
    }

    public virtual __Usual datuhr6
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr6 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr6, value }); }
    }

    public virtual __Usual datuhr7
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr7 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr7, value }); }
    }

    public virtual __Usual datuhr8
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr8 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr8, value }); }
    }

    public virtual __Usual datuhr9
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._datuhr9 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._datuhr9, value }); }
    }

    /// <summary>
    /// The property name and the symbol differ: each DaysN property reads and writes _dniN. For
    /// example, Days1 maps to _dni1 and Days12 maps to _dni12.
    /// </summary>
    public virtual __Usual Days1
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni1 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni1, value }); }
    }

    /// <summary>
    /// Days10 is listed before Days2 because of the text order. It maps to _dni10.
    /// </summary>
    public virtual __Usual Days10
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni10 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni10, value }); }
    }

    public virtual __Usual Days11
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni11 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni11, value }); }
    }

    public virtual __Usual Days12
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni12 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni12, value }); }
    }

    public virtual __Usual Days2
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni2 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni2, value }); }
    }

    public virtual __Usual Days3
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni3 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni3, value }); }
    }

    public virtual __Usual Days4
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni4 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni4, value }); }
    }

    public virtual __Usual Days5
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni5 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni5, value }); }
    }

    public virtual __Usual Days6
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni6 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni6, value }); }
    }

    public virtual __Usual Days7
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni7 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni7, value }); }
    }

    public virtual __Usual Days8
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni8 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni8, value }); }
    }

    public virtual __Usual Days9
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dni9 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dni9, value }); }
    }

    /// <summary>
    /// RateDays1 to RateDays12 map to _dsadzba1 to _dsadzba12 with the same suffix. The names
    /// differ, so look up the symbol and not the property name when tracing a field.
    /// </summary>
    public virtual __Usual RateDays1
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba1 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba1, value }); }
    }

    /// <summary>
    /// RateDays10 maps to _dsadzba10 and follows the text order used throughout.
    /// </summary>
    public virtual __Usual RateDays10
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba10 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba10, value }); }
    }

    public virtual __Usual RateDays11
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba11 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba11, value }); }
    }

    public virtual __Usual RateDays12
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba12 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba12, value }); }
    }

    public virtual __Usual RateDays2
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba2 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba2, value }); }
    }

    public virtual __Usual RateDays3
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba3 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba3, value }); }
    }

    public virtual __Usual RateDays4
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba4 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba4, value }); }
    }

    public virtual __Usual RateDays5
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba5 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba5, value }); }
    }

    public virtual __Usual RateDays6
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba6 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba6, value }); }
    }

    public virtual __Usual RateDays7
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba7 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba7, value }); }
    }

    public virtual __Usual RateDays8
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba8 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba8, value }); }
    }

    public virtual __Usual RateDays9
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba9 }); }
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dsadzba9, value }); }
    }

    /// <summary>
    /// DoubleRate2 reads and writes _dvoj_sadzba. It has no shown link to the public bool
    /// DoubleRate or to the DoubleRateCheck box.
    /// </summary>
    public virtual __Usual DoubleRate2
    {
        get { return FIELDGET(new __Usual[] { (__Usual)FormFieldSymbols._dvoj_sadzba }); }
        // As in every other setter here, the symbol comes first and the value second.
        set { FIELDPUT(new __Usual[] { (__Usual)FormFieldSymbols._dvoj_sadzba, value }); }
    }
}
