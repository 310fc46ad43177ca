/*
 * Reads named fields from a row object passed in as a usual and turns them into multi-line report
 * cell text, with lines joined by CRLF. Each method stands alone: it converts its argument to an
 * object, reads fields by name and shares no state with the others.
 */
using XSharp;
using VO;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

public partial class PesOkno2013 : DataWindow
{
    private sealed partial class ReportTextFormatter
    {
        /// <summary>
        /// The result has three lines: the note with spaces trimmed, then the next two fields as
        /// read, untrimmed.
        /// </summary>
        internal __Usual FormatNoteBlock(__Usual server)
        {
            object row = __Usual.ToObject(server);
            __Usual note = CoreFn.AllTrim((string)RtFn.IVarGet(row, "poznamka")) + "\r\n";
            return note + RtFn.IVarGet(row, "utulok_od") + (__Usual)"\r\n" + RtFn.IVarGet(row, "Skusky");
        }

        internal __Usual FormatHeaderDates(__Usual server)
        {
            object row = __Usual.ToObject(server);
            // The third line holds a dash only when aktualny matches "A" under inexact comparison;
            // otherwise it is empty, but the line break before it stays.
            __Usual activeMark = __Usual.__InexactEquals(RtFn.IVarGet(row, "aktualny"), "A") ? "-" : "";
            return RtFn.IVarGet(row, "datohlas") + (__Usual)"\r\n" + RtFn.IVarGet(row, "datumodhl") + (__Usual)"\r\n" + activeMark;
        }

        internal __Usual FormatIdentification(__Usual server)
        {
            object row = __Usual.ToObject(server);
            return CoreFn.AllTrim((string)RtFn.IVarGet(row, "chovpr")) + " "
                + CoreFn.AllTrim((string)RtFn.IVarGet(row, "orientcislo")) + "\r\n"
                + CoreFn.AllTrim((string)RtFn.IVarGet(row, "typ_majit"));
        }

        internal __Usual FormatDateRange(__Usual server)
        {
            object row = __Usual.ToObject(server);
            return RtFn.IVarGet(row, "datumod") + (__Usual)"\r\n" + RtFn.IVarGet(row, "datumdo");
        }

        internal __Usual FormatPaymentStatus(__Usual server)
        {
            object row = __Usual.ToObject(server);
            // The flag is compared with the text ".T.", so the first line is either "A" or empty.
            string extraMeasure = __Usual.__InexactEquals(RtFn.IVarGet(row, "dodvymer"), ".T.") ? "A" : "";
            __Usual payment = RtFn.IVarGet(row, "splatka");
            // A zero or negative payment leaves the second line empty; a positive amount has Str's
            // padding trimmed off.
            string paymentText = payment > (__Usual)0 ? CoreFn.AllTrim(RtFn.Str(new __Usual[] { payment })) : "";
            return extraMeasure + "\r\n" + paymentText;
        }

        internal __Usual FormatRateAndDiscount(__Usual server)
        {
            object row = __Usual.ToObject(server);
            // This uses width 5 with 2 decimals, so 3.5 becomes " 3.50", and the padding is kept.
            string rate = RtFn.Str(new __Usual[] { RtFn.IVarGet(row, "sadzba"), (__Usual)5, (__Usual)2 });
            __Usual discountPercent = RtFn.IVarGet(row, "ulavaperc");
            string percentText = __Usual.__InexactEquals(discountPercent, (__Usual)0)
                ? ""
                : CoreFn.AllTrim(RtFn.Str(new __Usual[] { discountPercent })) + "%";
            __Usual discount = RtFn.IVarGet(row, "ulava");
            // A zero discount gives an empty line; otherwise it uses width 8 with 2 decimals and
            // stays padded, unlike the trimmed percent above.
            string discountText = __Usual.__InexactEquals(discount, (__Usual)0)
                ? ""
                : RtFn.Str(new __Usual[] { discount, (__Usual)8, (__Usual)2 });
            return rate + "\r\n" + percentText + "\r\n" + discountText;
        }
    }
}
