using System.Windows.Forms;
using XSharp;
using XSharp.RT;
using VOSystemClasses;
using VOWin32APILibrary;

namespace POMOCNE
{
internal static class PaymentWindowControls
{
    internal const int PaymentsWindowAun = 152;
    internal const int PaymentsWindowAup = 154;
    internal const int UHRADYOKNO_BTNDAN = 133;
    internal const int UHRADYOKNO_BTNDOVPREDPIS = 141;
    internal const int UHRADYOKNO_BTNEDIT = 132;
    internal const int UHRADYOKNO_BTNNEDOPL = 134;
    internal const int UHRADYOKNO_BTNPENALE = 136;
    internal const int UHRADYOKNO_BTNPOKUTY = 135;
    internal const int UHRADYOKNO_BTNUROK = 140;
    internal const int PaymentsWindowCancelButton = 137;
    internal const int UHRADYOKNO_BYTY = 126;
    internal const int UHRADYOKNO_DATPREV = 119;
    internal const int UHRADYOKNO_DATUHR = 118;
    internal const int PaymentsWindowDd = 125;
    internal const int UHRADYOKNO_DOVPREDPISVIEW = 148;
    internal const int PaymentsWindowType = 115;
    internal const int PaymentsWindowTypeDescription = 116;
    internal const int UHRADYOKNO_FIXEDTEXT25 = 129;
    internal const int UHRADYOKNO_FIXEDTEXT26 = 130;
    internal const int UHRADYOKNO_FIXEDTEXT27 = 131;
    internal const int UHRADYOKNO_FIXEDTEXT28 = 142;
    internal const int UHRADYOKNO_FIXEDTEXT29 = 144;
    internal const int UHRADYOKNO_GROUPBOX1 = 120;
    internal const int UHRADYOKNO_GROUPBOX2 = 121;
    internal const int UHRADYOKNO_GROUPBOX3 = 122;
    internal const int UHRADYOKNO_GROUPBOX4 = 123;
    internal const int UHRADYOKNO_GROUPBOX5 = 124;
    internal const int UHRADYOKNO_GROUPBOX6 = 139;
    internal const int PaymentsWindowSymbolKs = 143;
    internal const int UHRADYOKNO_KSPOPL = 108;
    internal const int UHRADYOKNO_KSPOPL1 = 158;
    internal const int UHRADYOKNO_NEDOPLVIEW = 147;
    internal const int PaymentsWindowDistrict = 111;
    internal const int PaymentsWindowPar = 113;
    internal const int UHRADYOKNO_PENALEVIEW = 151;
    internal const int PaymentsWindowPes = 156;
    internal const int UHRADYOKNO_PODNIK = 110;
    internal const int UHRADYOKNO_POKUTYVIEW = 150;
    internal const int UHRADYOKNO_POP = 112;
    internal const int UHRADYOKNO_POPIS = 117;
    internal const int PaymentsWindowLand = 128;
    internal const int UHRADYOKNO_PRAV = 109;
    internal const int UHRADYOKNO_RODCIS = 106;
    internal const int UHRADYOKNO_RODCIS1 = 107;
    internal const int UHRADYOKNO_SC_DATPREV = 104;
    internal const int UHRADYOKNO_SC_DATUHR = 103;
    internal const int PaymentsWindowScSymbolKs = 102;
    internal const int UHRADYOKNO_SC_POPIS = 105;
    internal const int PaymentsWindowScSurname = 101;
    internal const int UHRADYOKNO_SC_RODCIS = 100;
    internal const int UHRADYOKNO_SPLVIEW = 146;
    internal const int UHRADYOKNO_STAV = 138;
    internal const int UHRADYOKNO_STAVBY = 127;
    internal const int UHRADYOKNO_SUMA = 114;
    internal const int UHRADYOKNO_TXTAUN = 153;
    internal const int UHRADYOKNO_TXTAUP = 155;
    internal const int UHRADYOKNO_TXTPES = 157;
    internal const int PaymentsWindowPaymentView = 145;
    internal const int UHRADYOKNO_UROKVIEW = 149;
}
}
