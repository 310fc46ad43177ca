/*
 * Builds a reconciliation report that compares payments recorded in the G_DBUHRADY table with
 * amounts booked in the year's trans_dc table, for one day or a whole month. The handler first
 * collects codes (ks) that are missing from the year's cispopl. It then collects the distinct
 * payment dates and, for each date, the sum paid per code. Each code is mapped to its p_umd
 * account, codes that share an account are merged, and the booked sum for that account and date is
 * fetched. Rows, per-date subtotals and a grand total go into one text, which is written to a file
 * and opened through the shell window's owner.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;


public partial class PaymentsDialog
{
    /// <summary>
    /// Reads the day and month from oDCden and oDCmesiac and the year from G_ROK. When cbPokladna
    /// is true, the Left(dd,2)&lt;&gt;'PO' filter is dropped and okruh 'PO' is added on the booked
    /// side. Every path returns self, including early exits.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKontrolaExportu1(params __Usual[] arguments)
    {
        __Usual self = new __Usual((object)this);
        VO.SQLSelect placementSelect = null;
        string command = "";
        string runCommand = "";
        string year = Global.Functions.G_ROK;
        string day = (string)oDCden.Value;
        string month = (string)oDCmesiac.Value;
        string reportText = "";

        // A month of "xx" means no month was chosen. The check needs at least a month, while a day
        // of "xx" widens it to the whole month.
        if (__StringEquals(month, "xx"))
        {
            UtilityFunctions.Functions.OZT("Upozornenie", "Mesiac kontroly musí byt nastavený!");
            return self;
        }

        // Built in the dd/mm/yyyy shape that datprev is compared against; substring(datprev,4,2)
        // below reads the month from the same positions.
        string checkDate = day + "/" + month + "/" + year;
        string missingCodes = "";

        if (cbPokladna)
        {
            command = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where kspopl<>'00' ";
        }
        else
        {
            command = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where Left(dd,2)<>'PO' and kspopl<>'00' ";
        }
        // This lists codes absent from the year's cispopl. The later queries take only codes present there,
        // so every paid code lands in exactly one of the two parts. Both sides are trimmed because
        // ks may carry padding.
        command += " and RTrim(LTrim(ks)) not IN (select RTrim(LTrim(ks)) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where rok='" + SqlText(year) + "')";
        // With a day set, missing codes are summed for that exact date only; otherwise they are
        // summed over every datprev in the month.
        if (day != "xx")
        {
            command += " and datprev='" + SqlText(checkDate) + "'";
        }
        else if (__StringEquals(day, "xx"))
        {
            command += " and substring(datprev,4,2)='" + SqlText(month) + "'";
        }
        command += " group by ks";

        PaymentsSelect = OpenSelect(command);
        if (PaymentsSelect == null)
        {
            return self;
        }
        // Each line holds the trimmed code, two spaces, and the sum right-aligned in 15 characters
        // with 2 decimals.
        while (!(bool)PaymentsSelect.EoF)
        {
            missingCodes = missingCodes + AllTrim((string)PaymentsSelect.FIELDGET(ControlSymbols.Ks)) + "  "
                + Str(PaymentsSelect.FIELDGET(ControlSymbols.Sumuhr), 15, 2) + "\r\n";
            PaymentsSelect.Skip();
        }
        PaymentsSelect.Close();

        __Array dates = new __Array();
        if (cbPokladna)
        {
            command = "SELECT distinct datprev as datprev from " + Global.Functions.G_DBUHRADY + " where kspopl<>'00' ";
        }
        else
        {
            command = "SELECT distinct datprev as datprev from " + Global.Functions.G_DBUHRADY + " where Left(dd,2)<>'PO' and kspopl<>'00' ";
        }
        command += " and RTrim(LTrim(ks)) IN (select RTrim(LTrim(ks)) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where rok='" + SqlText(year) + "')";
        // Unlike the first query, a set day here keeps every date of the month up to checkDate as
        // the database compares them. The report therefore gets one block per date.
        if (day != "xx")
        {
            command += " and substring(datprev,4,2)='" + SqlText(month) + "' and datprev<='" + SqlText(checkDate) + "'";
        }
        else if (__StringEquals(day, "xx"))
        {
            command += " and substring(datprev,4,2)='" + SqlText(month) + "'";
        }

        PaymentsSelect = OpenSelect(command);
        if (PaymentsSelect == null)
        {
            return self;
        }
        // When no date has known codes, nothing can be reconciled, so only the missing-code list
        // is shown, in an InfoPanel instead of the file.
        if ((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF)
        {
            PaymentsSelect.Close();
            UtilityFunctions.Functions.OZT("Upozornenie", "Žiadne úhrady za zadaný dátum");
            if (!Empty(missingCodes))
            {
                reportText += "\r\nKS neexistujúce v CISPOPL\r\n";
                reportText += missingCodes;
            }
            Global.Functions.oInfoPanel = new InfoPanel(self);
            __Usual infoPanel = new __Usual((object)Global.Functions.oInfoPanel);
            Send(infoPanel, "napln", "Kontrola exportu  za " + checkDate, reportText);
            Send(infoPanel, "show");
            return self;
        }
        while (!(bool)PaymentsSelect.EoF)
        {
            AAdd(dates, PaymentsSelect.FIELDGET(ControlSymbols.Datprev));
            PaymentsSelect.Skip();
        }
        PaymentsSelect.Close();

        // Grand totals across all dates; the day totals are reset for each date inside the loop.
        __Float totalPaid = 0.0;
        __Float totalBooked = 0.0;
        for (int dateIndex = 0; dateIndex < (int)ALen(dates); dateIndex++)
        {
            string date = (string)dates[dateIndex];
            __Array sums = new __Array();
            __Array codes = new __Array();
            __Float dayPaid = 0.0;
            __Float dayBooked = 0.0;
            string dateReport = "";

            if (cbPokladna)
            {
                command = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where kspopl<>'00' ";
            }
            else
            {
                command = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where Left(dd,2)<>'PO' and kspopl<>'00' ";
            }
            command += " and RTrim(LTrim(ks)) IN (select RTrim(LTrim(ks)) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where rok='" + SqlText(year) + "')";
            command += " and datprev='" + SqlText(date) + "'";
            command += " group by ks";

            PaymentsSelect = OpenSelect(command);
            if (PaymentsSelect == null)
            {
                return self;
            }
            // The date came from the same filter, so rows are expected here; if none appear, the
            // handler stops without writing any report.
            if ((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF)
            {
                PaymentsSelect.Close();
                UtilityFunctions.Functions.OZT("Upozornenie", "Žiadne úhrady za zadaný dátum");
                return self;
            }
            while (!(bool)PaymentsSelect.EoF)
            {
                AAdd(codes, AllTrim((string)PaymentsSelect.FIELDGET(ControlSymbols.Ks)));
                AAdd(sums, PaymentsSelect.FIELDGET(ControlSymbols.Sumuhr));
                PaymentsSelect.Skip();
            }
            PaymentsSelect.Close();

            // placements: booking account per code; merged codes are marked with "xxx xxx"
            __Array placements = new __Array();
            // placements stays parallel to codes and sums because exactly one entry is added per
            // code, so an index into placements also addresses codes and sums.
            for (int codeIndex = 0; codeIndex < (int)ALen(codes); codeIndex++)
            {
                string code = (string)codes[codeIndex];
                command = "select p_umd from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where ltrim(rtrim(ks))='" + SqlText(code) + "' and rok='" + SqlText(year) + "'";
                placementSelect = OpenSelect(command);
                if (placementSelect == null)
                {
                    return self;
                }
                // A code with no cispopl row for the year gets the marker, so its sum is left out
                // of the rows and totals. Its query is shown to the user.
                if ((bool)placementSelect.BoF && (bool)placementSelect.EoF)
                {
                    AAdd(placements, "xxx xxx");
                    UtilityFunctions.Functions.OZT(code + " sa nenašiel v CISPOPL", command);
                }
                else
                {
                    // AScan returns a 1-based position, or 0 when nothing matches. Example: codes
                    // A and B share account U. A adds U at position 1; for B, AScan gives 1, so
                    // target 0 becomes "A,B", sums[0] gains B's sum, and B's slot gets the marker.
                    uint found = AScan(placements, AllTrim((string)placementSelect.FIELDGET(ControlSymbols.PUmd)));
                    if (found != 0)
                    {
                        int target = (int)found - 1;
                        codes[target] = (string)codes[target] + "," + (string)codes[codeIndex];
                        codes[codeIndex] = (string)codes[codeIndex] + "xxx";
                        sums[target] = sums[target] + sums[codeIndex];
                        AAdd(placements, "xxx xxx");
                    }
                    else
                    {
                        AAdd(placements, AllTrim((string)placementSelect.FIELDGET(ControlSymbols.PUmd)));
                    }
                }
                placementSelect.Close();
            }

            for (int placementIndex = 0; placementIndex < (int)ALen(placements); placementIndex++)
            {
                string placement = (string)placements[placementIndex];
                // Marked entries are either unknown codes or codes already added into an earlier
                // row.
                if (placement == "xxx xxx")
                {
                    continue;
                }
                string code = (string)codes[placementIndex];
                __Float amount = (__Float)sums[placementIndex];
                __Float booked;

                // Booked side: the sum of trans_dc rows on the same account (udal) and date whose
                // trans_hl header is in okruh DA, plus PO when cbPokladna is set. Both table names
                // carry the year as a suffix.
                command = "select sum(suma) as sumtransdc from " + Global.Functions.SQL_UCTZDROJ + ".dbo.trans_dc" + year + "  where  rtrim(ltrim(udal))='" + SqlText(placement) + "'";
                command += " and datum='" + SqlText(date) + "'";
                command += " and idhldc IN (select id from  " + Global.Functions.SQL_UCTZDROJ + ".dbo.trans_hl" + year + "  where (okruh='DA'";
                if (cbPokladna)
                {
                    command += " or okruh='PO'";
                }
                command += "))";

                PaymentsSelect = OpenSelect(command);
                if (PaymentsSelect == null)
                {
                    return self;
                }
                // No row and a NULL sum both count as zero booked, so the difference column then
                // equals the paid amount.
                if ((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF)
                {
                    booked = 0.0;
                }
                else
                {
                    __Usual bookedValue = PaymentsSelect.FIELDGET(ControlSymbols.Sumtransdc);
                    if (IsNil(bookedValue))
                    {
                        booked = 0.0;
                    }
                    else
                    {
                        booked = (__Float)bookedValue;
                    }
                }
                PaymentsSelect.Close();

                if (placementIndex == 0)
                {
                    dateReport += "Dátum:" + date + "\r\n";
                    dateReport += "KS" + Space(28) + "      Suma úhrad  Suma zaúčtovaná    Udal    Rozdiel\r\n";
                    dateReport += Replicate("-", 87) + "\r\n";
                }
                // Fixed columns: the code is padded to 30, followed by three 15-wide amounts and
                // the account padded to 8, each separated by a space. 30+1+15+1+15+1+8+1+15 = 87,
                // the width of the dash lines. Longer codes are not cut; Math.Max keeps the
                // padding at zero.
                dateReport += code + Space((uint)Math.Max(0, 30 - code.Length)) + " " + Str(amount, 15, 2) + " " + Str(booked, 15, 2) + " "
                    + placement + Space((uint)Math.Max(0, 8 - placement.Length)) + " " + Str(amount - booked, 15, 2) + "\r\n";
                dayPaid = dayPaid + amount;
                dayBooked = dayBooked + booked;
                totalPaid = totalPaid + amount;
                totalBooked = totalBooked + booked;
            }
            dateReport += Replicate("-", 87) + "\r\n";
            // The label plus 22 spaces fills the 30-character code column, and Space(8) takes the
            // place of the account column.
            dateReport += "Za dátum" + Space(22) + " " + Str(dayPaid, 15, 2) + " " + Str(dayBooked, 15, 2) + " " + Space(8) + " " + Str(dayPaid - dayBooked, 15, 2) + "\r\n\r\n";
            reportText += dateReport;
        }

        reportText += Replicate("-", 87) + "\r\n";
        reportText += Replicate("-", 87) + "\r\n";
        reportText += "Celkom" + Space(24) + " " + Str(totalPaid, 15, 2) + " " + Str(totalBooked, 15, 2) + " " + Space(8) + " " + Str(totalPaid - totalBooked, 15, 2) + "\r\n\r\n";
        if (!Empty(missingCodes))
        {
            reportText += "\r\nKS neexistujúce v CISPOPL\r\n";
            reportText += missingCodes;
        }
        // The file is overwritten on each run, then opened by passing "write" and the path to the
        // run method of oShellOkno's Owner.
        MemoWrit("c:\\talmelor\\kontrexp.txt", reportText);
        runCommand = "write c:\\talmelor\\kontrexp.txt";
        __Usual owner = IVarGet(Global.Functions.oShellOkno, "Owner");
        int runResult = (int)Send(owner, "run", runCommand);
        // A result from 1 to 32 is treated as a failed launch, and the command is shown under an
        // error title.
        if (runResult > 0 && runResult <= 32)
        {
            UtilityFunctions.Functions.OZT(runCommand, "Chyba");
        }
        return self;
    }

    /// <summary>
    /// Unwraps the usual returned by SQLSel into an SQLSelect. Callers treat null as a failed query
    /// and return at once.
    /// </summary>
    private static VO.SQLSelect OpenSelect(string command)
    {
        return (VO.SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(command));
    }
}
