/*
 * Holds the numeric control IDs of five forms as internal constants, one static class per form,
 * each name prefixed by its form. Every prefix numbers its controls from 100 upward with no gaps,
 * so the highest value plus one is the next free ID for that prefix. These are const fields, so
 * the compiler copies the numbers into every place that uses them, and a changed value only takes
 * effect in code compiled against it. The same number recurs across prefixes, so an ID identifies
 * a control only together with its form.
 */
namespace POMOCNE
{
    /// <summary>
    /// 26 constants cover 100 through 125, each exactly once, so a new control would take 126. The
    /// list is not in numeric order, so read all of it before picking a value.
    /// </summary>
    internal static class DialogUrok1Controls
    {
        internal const int DIALOGUROK1_BTNHELP = 119;
        internal const int DIALOGUROK1_BTNNAVRAT = 112;
        internal const int DIALOGUROK1_BTNOK = 113;
        /// <summary>
        /// `DATUM` and `DATUM_OD` share a name stem but are separate IDs, 102 and 101.
        /// </summary>
        internal const int DIALOGUROK1_DATUM = 102;
        internal const int DIALOGUROK1_DATUM_OD = 101;
        internal const int DIALOGUROK1_FIXEDTEXT1 = 104;
        internal const int DIALOGUROK1_CHKD2 = 116;
        internal const int DIALOGUROK1_CHKD3 = 118;
        internal const int DIALOGUROK1_CHKD4 = 115;
        internal const int DIALOGUROK1_CHKDOKLADY = 123;
        internal const int DIALOGUROK1_CHKIBATLACZOSTAVY = 109;
        internal const int DIALOGUROK1_CHKIBAZOSTAVA = 106;
        internal const int DIALOGUROK1_CHKO = 114;
        internal const int DIALOGUROK1_CHKPRERUSENIE = 125;
        internal const int DIALOGUROK1_IBANENULOVYZVYSOK = 124;
        internal const int DIALOGUROK1_IBANEUHRADENE = 120;
        internal const int DIALOGUROK1_IBAUHRADENE = 103;
        internal const int DIALOGUROK1_MINUROK = 121;
        internal const int DIALOGUROK1_POPISIBAUHRADENE = 107;
        internal const int DIALOGUROK1_POPISIBAZOSTAVA = 108;
        internal const int DIALOGUROK1_POZN = 105;
        internal const int DIALOGUROK1_ROKSPL = 100;
        internal const int DIALOGUROK1_THEFIXEDTEXT1 = 111;
        internal const int DIALOGUROK1_THEFIXEDTEXT2 = 110;
        internal const int DIALOGUROK1_THEFIXEDTEXT3 = 117;
        internal const int DIALOGUROK1_THEFIXEDTEXT4 = 122;
    }

    /// <summary>
    /// Three independent ID sets are told apart by prefix: `CISKOEFPNL` uses 100–105,
    /// `CISSADZBAECB` 100–110 and `PNLSADZBAECB` 100–104. Their values overlap: 103 is
    /// `CISKOEFPNL_BTNPRIDAT`, `CISSADZBAECB_BTNOK` and `PNLSADZBAECB_BTNPRIDAT` at once. Code must
    /// therefore use the constant with the prefix of the form it works with.
    /// </summary>
    internal static class TaxRateControls
    {
        /// <summary>
        /// `BTNENABLE` (105) is the only `CISKOEFPNL` member with no `PNLSADZBAECB` counterpart,
        /// which is why this set runs one number higher.
        /// </summary>
        internal const int CISKOEFPNL_BTNENABLE = 105;
        internal const int CISKOEFPNL_BTNOPUSTIT = 101;
        internal const int CISKOEFPNL_BTNPRIDAT = 103;
        internal const int CISKOEFPNL_BTNUPRAVIT = 100;
        internal const int CISKOEFPNL_BTNVYMAZAT = 102;
        internal const int CISKOEFPNL_CISKOEFLIST = 104;
        /// <summary>
        /// 11 IDs fill 100–110 once each; the next free one is 111.
        /// </summary>
        internal const int CISSADZBAECB_BTNOK = 103;
        internal const int CISSADZBAECB_BTNOPUSTIT = 104;
        internal const int CISSADZBAECB_DATUMDO = 101;
        internal const int CISSADZBAECB_DATUMOD = 100;
        internal const int CISSADZBAECB_ID = 108;
        internal const int CISSADZBAECB_SADZBA = 107;
        internal const int CISSADZBAECB_SADZBAECB = 102;
        internal const int CISSADZBAECB_SC_P75 = 105;
        internal const int CISSADZBAECB_SC_PZAKL = 106;
        internal const int CISSADZBAECB_TXTZVYS_SADZBA = 110;
        internal const int CISSADZBAECB_ZVYS_SADZBA = 109;
        /// <summary>
        /// Each suffix here carries the same number as in `CISKOEFPNL`: `BTNUPRAVIT` 100,
        /// `BTNOPUSTIT` 101, `BTNVYMAZAT` 102, `BTNPRIDAT` 103, `CISKOEFLIST` 104.
        /// </summary>
        internal const int PNLSADZBAECB_BTNOPUSTIT = 101;
        internal const int PNLSADZBAECB_BTNPRIDAT = 103;
        internal const int PNLSADZBAECB_BTNUPRAVIT = 100;
        internal const int PNLSADZBAECB_BTNVYMAZAT = 102;
        internal const int PNLSADZBAECB_CISKOEFLIST = 104;
    }

    /// <summary>
    /// 89 constants cover 100 through 188, each exactly once, so the next free ID is 189. Many
    /// controls pair with a `TXT`-prefixed constant, but not at a fixed offset: `ADRESAT` 159 goes
    /// with `TXTADRESAT` 160, while `PES` 149 goes with `TXTPES` 155. One ID therefore cannot be
    /// computed from the other.
    /// </summary>
    internal static class DokladWindowControls
    {
        internal const int DOKLADOKNO_ADRESAT = 159;
        internal const int DOKLADOKNO_AUTNEVYH = 151;
        internal const int DOKLADOKNO_AUTPRED = 150;
        internal const int DOKLADOKNO_BTNDELLASTPRINT = 143;
        internal const int DOKLADOKNO_BTNPLATOBNYMODUL = 184;
        internal const int DOKLADOKNO_BTNPREDPIS = 133;
        internal const int DOKLADOKNO_BTNROZDELBSP = 158;
        internal const int DOKLADOKNO_BTNSTORNODOKLADU = 141;
        internal const int DOKLADOKNO_BTNTLACDMS = 179;
        internal const int DOKLADOKNO_BYTY = 146;
        internal const int DOKLADOKNO_CISDOKL = 115;
        internal const int DOKLADOKNO_CISPOSTA = 131;
        internal const int DOKLADOKNO_CPODANIA = 114;
        internal const int DOKLADOKNO_DATDOR = 111;
        internal const int DOKLADOKNO_DATPOSTA = 130;
        internal const int DOKLADOKNO_DATPRAV = 112;
        internal const int DOKLADOKNO_DATPRAV1 = 113;
        internal const int DOKLADOKNO_DATPREDPIS = 164;
        internal const int DOKLADOKNO_DATSTORNO = 140;
        internal const int DOKLADOKNO_DATUM = 110;
        internal const int DOKLADOKNO_DRUHDOKL = 117;
        internal const int DOKLADOKNO_DRUHPREDPISU = 136;
        internal const int DOKLADOKNO_FIXEDTEXT10 = 125;
        internal const int DOKLADOKNO_FIXEDTEXT11 = 129;
        internal const int DOKLADOKNO_FIXEDTEXT14 = 173;
        internal const int DOKLADOKNO_FIXEDTEXT7 = 118;
        internal const int DOKLADOKNO_FIXEDTEXT8 = 119;
        internal const int DOKLADOKNO_FIXEDTEXT9 = 120;
        internal const int DOKLADOKNO_GROUPBOX1 = 121;
        internal const int DOKLADOKNO_GROUPBOX2 = 123;
        internal const int DOKLADOKNO_GROUPBOX3 = 126;
        internal const int DOKLADOKNO_GROUPBOX4 = 127;
        internal const int DOKLADOKNO_GROUPBOX5 = 128;
        internal const int DOKLADOKNO_GROUPBOX7 = 144;
        internal const int DOKLADOKNO_GROUPBOX8 = 145;
        /// <summary>
        /// The `PLATOBNYMODUL` group takes three consecutive numbers: `IDPLATOBNYMODUL` 182,
        /// `TXTIDPLATOBNYMODUL` 183 and `BTNPLATOBNYMODUL` 184.
        /// </summary>
        internal const int DOKLADOKNO_IDPLATOBNYMODUL = 182;
        internal const int DOKLADOKNO_KODOBALKA = 167;
        internal const int DOKLADOKNO_KS = 106;
        internal const int DOKLADOKNO_OBALKA = 163;
        internal const int DOKLADOKNO_PES = 149;
        internal const int DOKLADOKNO_PIDGINIS = 169;
        internal const int DOKLADOKNO_POPIS = 122;
        internal const int DOKLADOKNO_POV_RODCIS = 180;
        internal const int DOKLADOKNO_POZEMKY = 148;
        internal const int DOKLADOKNO_PRAV = 109;
        internal const int DOKLADOKNO_PRIEZVISKO = 105;
        internal const int DOKLADOKNO_PRIJATA = 124;
        internal const int DOKLADOKNO_RODCIS = 104;
        internal const int DOKLADOKNO_RODCIS1 = 107;
        internal const int DOKLADOKNO_RODCIS2 = 108;
        /// <summary>
        /// The first `SC_` constants hold the lowest numbers (`SC_RODCIS` 100, `SC_KS` 101,
        /// `SC_DATUM` 102, `SC_DATDOR` 103). `SC_DATDOR1` 161, `SC_DATDOR2` 170 and `SC_KS1` 172
        /// sit among the higher IDs.
        /// </summary>
        internal const int DOKLADOKNO_SC_DATDOR = 103;
        internal const int DOKLADOKNO_SC_DATDOR1 = 161;
        internal const int DOKLADOKNO_SC_DATDOR2 = 170;
        internal const int DOKLADOKNO_SC_DATUM = 102;
        internal const int DOKLADOKNO_SC_KS = 101;
        internal const int DOKLADOKNO_SC_KS1 = 172;
        internal const int DOKLADOKNO_SC_RODCIS = 100;
        internal const int DOKLADOKNO_SINGLE_VYKONATELNOST = 185;
        internal const int DOKLADOKNO_STAVBY = 147;
        internal const int DOKLADOKNO_STAVREGZAZNAMU = 168;
        /// <summary>
        /// The three amount fields are not consecutive: `SUMADOKL` is 116, while `SUMAUHR` and
        /// `SUMAZOST` are 174 and 175, with their labels at 176 and 177.
        /// </summary>
        internal const int DOKLADOKNO_SUMADOKL = 116;
        internal const int DOKLADOKNO_SUMAUHR = 174;
        internal const int DOKLADOKNO_SUMAZOST = 175;
        internal const int DOKLADOKNO_TLACTYP = 135;
        internal const int DOKLADOKNO_TXTADRESAT = 160;
        internal const int DOKLADOKNO_TXTAUTNEVYH = 157;
        internal const int DOKLADOKNO_TXTAUTPRED = 156;
        internal const int DOKLADOKNO_TXTBYTY = 152;
        internal const int DOKLADOKNO_TXTCISLODMS = 178;
        internal const int DOKLADOKNO_TXTCISPOSTA = 132;
        internal const int DOKLADOKNO_TXTCSPISU = 171;
        internal const int DOKLADOKNO_TXTDATPOSTA = 134;
        internal const int DOKLADOKNO_TXTDATUMULOZENIA = 187;
        internal const int DOKLADOKNO_TXTIDPLATOBNYMODUL = 183;
        internal const int DOKLADOKNO_TXTOBALKA = 166;
        internal const int DOKLADOKNO_TXTPES = 155;
        internal const int DOKLADOKNO_TXTPOV_RODCIS = 181;
        internal const int DOKLADOKNO_TXTPOZEMKY = 154;
        internal const int DOKLADOKNO_TXTPREDPIS = 137;
        internal const int DOKLADOKNO_TXTPREDPIS1 = 138;
        internal const int DOKLADOKNO_TXTPREDPIS2 = 139;
        internal const int DOKLADOKNO_TXTSTAVBY = 153;
        internal const int DOKLADOKNO_TXTSTAVREGZAZNAMU = 188;
        internal const int DOKLADOKNO_TXTSTORNO = 142;
        internal const int DOKLADOKNO_TXTSUMAUHR = 176;
        internal const int DOKLADOKNO_TXTSUMAZOST = 177;
        internal const int DOKLADOKNO_TXTTYPGINIS = 165;
        internal const int DOKLADOKNO_TXTVYKONATELNOST = 186;
        internal const int DOKLADOKNO_TYPGINIS = 162;
    }

    /// <summary>
    /// 64 constants cover 100 through 163, each exactly once, so the next free ID is 164.
    /// </summary>
    internal static class AdvancePaymentControls
    {
        internal const int DOVPREDPIS_AUN = 158;
        internal const int DOVPREDPIS_AUP = 160;
        internal const int DOVPREDPIS_BOXEUR = 142;
        internal const int DOVPREDPIS_BTNSTORNO = 131;
        internal const int DOVPREDPIS_BYTY = 152;
        internal const int DOVPREDPIS_CISKON = 143;
        internal const int DOVPREDPIS_CISROZH = 146;
        internal const int DOVPREDPIS_DATROZH = 145;
        internal const int DOVPREDPIS_DATSTORNO = 111;
        internal const int DOVPREDPIS_DATVYRUB = 117;
        internal const int DOVPREDPIS_DOVPREDPIS = 112;
        internal const int DOVPREDPIS_EDOVPREDPIS = 137;
        internal const int DOVPREDPIS_EPREPLATOK = 135;
        internal const int DOVPREDPIS_EUHRADY = 136;
        internal const int DOVPREDPIS_EZVYSOK = 134;
        internal const int DOVPREDPIS_FIXEDTEXT10 = 129;
        internal const int DOVPREDPIS_FIXEDTEXT11 = 130;
        internal const int DOVPREDPIS_FIXEDTEXT12 = 132;
        internal const int DOVPREDPIS_FIXEDTEXT6 = 119;
        internal const int DOVPREDPIS_FIXEDTEXT7 = 127;
        internal const int DOVPREDPIS_FIXEDTEXT8 = 128;
        internal const int DOVPREDPIS_FIXEDTEXT9 = 133;
        internal const int DOVPREDPIS_GROUPBOX1 = 122;
        internal const int DOVPREDPIS_GROUPBOX2 = 123;
        internal const int DOVPREDPIS_GROUPBOX3 = 124;
        internal const int DOVPREDPIS_GROUPBOX4 = 125;
        internal const int DOVPREDPIS_GROUPBOX5 = 126;
        internal const int DOVPREDPIS_ID_MCASTI = 151;
        internal const int DOVPREDPIS_KS = 108;
        internal const int DOVPREDPIS_PES = 162;
        internal const int DOVPREDPIS_POPIS = 118;
        internal const int DOVPREDPIS_POVDOVPREDPIS = 109;
        internal const int DOVPREDPIS_POZEMKY = 154;
        internal const int DOVPREDPIS_PRAV = 106;
        internal const int DOVPREDPIS_PREPLATOK = 114;
        internal const int DOVPREDPIS_PRIEZVISKO = 107;
        /// <summary>
        /// `RODCIS` 103, `RODCIS1` 104, `RODCIS2` 105, `PRAV` 106, `PRIEZVISKO` 107 and `KS` 108
        /// carry the same numbers in `UnpaidWindowControls`. In `DokladWindowControls` `RODCIS` is
        /// 104 instead.
        /// </summary>
        internal const int DOVPREDPIS_RODCIS = 103;
        internal const int DOVPREDPIS_RODCIS1 = 104;
        internal const int DOVPREDPIS_RODCIS2 = 105;
        internal const int DOVPREDPIS_ROK = 116;
        internal const int DOVPREDPIS_SC_KS = 121;
        /// <summary>
        /// Named `SC_NEDOPL` as it stands, with the value 100, the same as `NEDOPLOKNO_SC_NEDOPL`;
        /// it still belongs to this form's set.
        /// </summary>
        internal const int DOVPREDPIS_SC_NEDOPL = 100;
        internal const int DOVPREDPIS_SC_POPIS = 102;
        internal const int DOVPREDPIS_SC_RODCIS = 120;
        internal const int DOVPREDPIS_SC_RODCIS1 = 149;
        internal const int DOVPREDPIS_SC_RODCIS2 = 150;
        internal const int DOVPREDPIS_SC_ROK = 101;
        internal const int DOVPREDPIS_STAVBY = 153;
        internal const int DOVPREDPIS_TXTAUN = 159;
        internal const int DOVPREDPIS_TXTAUP = 161;
        internal const int DOVPREDPIS_TXTBYTY = 155;
        internal const int DOVPREDPIS_TXTCISKON = 144;
        internal const int DOVPREDPIS_TXTCISROZH = 147;
        internal const int DOVPREDPIS_TXTDATROZH = 148;
        internal const int DOVPREDPIS_TXTEDOVPREDPIS = 141;
        internal const int DOVPREDPIS_TXTEPREPLATOK = 139;
        internal const int DOVPREDPIS_TXTEUHRADY = 140;
        internal const int DOVPREDPIS_TXTEZVYSOK = 138;
        internal const int DOVPREDPIS_TXTPES = 163;
        internal const int DOVPREDPIS_TXTPOZEMKY = 157;
        internal const int DOVPREDPIS_TXTSTAVBY = 156;
        internal const int DOVPREDPIS_UHRADY = 113;
        /// <summary>
        /// `ULAVA` 110 and `DATSTORNO` 111 match the unpaid window's numbers too. From 112 upward
        /// the two sets diverge.
        /// </summary>
        internal const int DOVPREDPIS_ULAVA = 110;
        internal const int DOVPREDPIS_ZVYSOK = 115;
    }

    /// <summary>
    /// 62 constants cover 100 through 161, each exactly once, so the next free ID is 162. Values
    /// 100–111 follow the same suffix-to-number layout as `AdvancePaymentControls`. The exception
    /// is 109, which is `POVNEDOPL` here and `POVDOVPREDPIS` there.
    /// </summary>
    internal static class UnpaidWindowControls
    {
        internal const int NEDOPLOKNO_AUN = 154;
        internal const int NEDOPLOKNO_AUP = 156;
        internal const int NEDOPLOKNO_BTNSTORNO = 138;
        internal const int NEDOPLOKNO_BYTY = 146;
        internal const int NEDOPLOKNO_DATPAR = 121;
        internal const int NEDOPLOKNO_DATSTORNO = 111;
        internal const int NEDOPLOKNO_DATVYRUB = 120;
        internal const int NEDOPLOKNO_DOKLAD = 113;
        internal const int NEDOPLOKNO_DOVOD = 112;
        internal const int NEDOPLOKNO_DRUH = 123;
        internal const int NEDOPLOKNO_FIXEDTEXT10 = 136;
        internal const int NEDOPLOKNO_FIXEDTEXT11 = 137;
        internal const int NEDOPLOKNO_FIXEDTEXT12 = 161;
        internal const int NEDOPLOKNO_FIXEDTEXT6 = 125;
        internal const int NEDOPLOKNO_FIXEDTEXT9 = 135;
        internal const int NEDOPLOKNO_GROUPBOX1 = 128;
        internal const int NEDOPLOKNO_GROUPBOX2 = 129;
        internal const int NEDOPLOKNO_GROUPBOX3 = 130;
        internal const int NEDOPLOKNO_GROUPBOX4 = 131;
        internal const int NEDOPLOKNO_GROUPBOX5 = 132;
        internal const int NEDOPLOKNO_ID_MCASTI = 114;
        internal const int NEDOPLOKNO_KS = 108;
        internal const int NEDOPLOKNO_NEDOPL = 115;
        internal const int NEDOPLOKNO_PES = 158;
        internal const int NEDOPLOKNO_POPIS = 124;
        internal const int NEDOPLOKNO_POVNEDOPL = 109;
        internal const int NEDOPLOKNO_POZEMKY = 148;
        internal const int NEDOPLOKNO_POZN = 152;
        internal const int NEDOPLOKNO_PRAV = 106;
        internal const int NEDOPLOKNO_PREPLATOK = 117;
        internal const int NEDOPLOKNO_PRIEZVISKO = 107;
        internal const int NEDOPLOKNO_RODCIS = 103;
        internal const int NEDOPLOKNO_RODCIS1 = 104;
        internal const int NEDOPLOKNO_RODCIS2 = 105;
        internal const int NEDOPLOKNO_ROK = 119;
        internal const int NEDOPLOKNO_SC_KS = 127;
        internal const int NEDOPLOKNO_SC_NEDOPL = 100;
        internal const int NEDOPLOKNO_SC_POPIS = 102;
        internal const int NEDOPLOKNO_SC_POPIS1 = 153;
        internal const int NEDOPLOKNO_SC_RODCIS = 126;
        internal const int NEDOPLOKNO_SC_ROK = 101;
        internal const int NEDOPLOKNO_STAVBY = 147;
        /// <summary>
        /// `SUMAEXEKUCIE` (122) has no counterpart in the other sets.
        /// </summary>
        internal const int NEDOPLOKNO_SUMAEXEKUCIE = 122;
        internal const int NEDOPLOKNO_TXT_ID_MCASTI = 140;
        internal const int NEDOPLOKNO_TXTAUN = 155;
        internal const int NEDOPLOKNO_TXTAUP = 157;
        internal const int NEDOPLOKNO_TXTBYTY = 149;
        internal const int NEDOPLOKNO_TXTDATPAR = 160;
        internal const int NEDOPLOKNO_TXTDNA = 139;
        internal const int NEDOPLOKNO_TXTDOKLAD = 142;
        internal const int NEDOPLOKNO_TXTDOVOD = 141;
        internal const int NEDOPLOKNO_TXTDRUH = 145;
        internal const int NEDOPLOKNO_TXTID_MCASTI = 144;
        internal const int NEDOPLOKNO_TXTPES = 159;
        internal const int NEDOPLOKNO_TXTPOVNEDOPL = 134;
        internal const int NEDOPLOKNO_TXTPOZEMKY = 151;
        internal const int NEDOPLOKNO_TXTSTAVBY = 150;
        /// <summary>
        /// `TXTULAVA` (133) labels `ULAVA` (110); the advance-payment set has no such label
        /// constant.
        /// </summary>
        internal const int NEDOPLOKNO_TXTULAVA = 133;
        internal const int NEDOPLOKNO_TYP = 143;
        internal const int NEDOPLOKNO_UHRADY = 116;
        internal const int NEDOPLOKNO_ULAVA = 110;
        internal const int NEDOPLOKNO_ZVYSOK = 118;
    }

}
