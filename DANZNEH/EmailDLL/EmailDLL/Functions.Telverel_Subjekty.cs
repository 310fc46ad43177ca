/*
 * Sends a list of subject rows to the object returned by Telverel_Prihlasenie, one subject at a
 * time. Each row becomes a subject object with its names, contacts, address and validity. Unless
 * that is turned off, the subject also gets its flats, read from Telverel_evidpopl1 by the subject
 * id. Each subject is added to one shared list, sent through AktualizujSubjekty, checked, and
 * recorded with ZapisDoTelverelResult and Telverel_Subjekty_MIM. In test mode every value is also
 * added to one growing log text, shown in an InfoPanel before each update. A progress window is
 * opened for more than 100 rows and closed before every later return.
 */
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using Global;
using UTILDZN;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace EmailDLL
{
    public static partial class Functions
    {
        /// <summary>
        /// The four named parameters map by position onto args, so a caller may leave out the
        /// trailing ones.
        /// </summary>
        [ClipperCallingConvention(new string[] { "aTelverel", "ptest", "pbezNehnutelnosti", "pInit" })]
        public static __Usual Telverel_Subjekty(params __Usual[] args)
        {
            // Each missing trailing argument becomes NIL rather than raising an index error, so
            // the casts below see NIL for anything not passed.
            int argCount = args == null ? 0 : args.Length;
            __Usual subjects = argCount < 1 ? __Usual._NIL : args[0];
            __Usual testArg = argCount < 2 ? __Usual._NIL : args[1];
            __Usual withoutEstates = argCount < 3 ? __Usual._NIL : args[2];
            __Usual init = argCount < 4 ? __Usual._NIL : args[3];

            string companyCode;
            string log = "";
            string sql;
            string validityFlag;
            string validityEnd;
            object result = null;
            ProgressOkno progress = null;

            // An empty or missing init is treated as false before it is passed on to
            // Telverel_Subjekty_MIM.
            if (RT.Empty(init))
            {
                init = false;
            }
            // The company code is read once and passed unchanged to every AktualizujSubjekty call
            // in the loop.
            companyCode = Global.Functions.CCODE;

            // This exit happens before any progress window exists, so there is nothing to close.
            OleAutoObject telverel = (OleAutoObject)__Usual.ToObject(Telverel_Prihlasenie(true, "Telverel_Subjekty"));
            if (RT.Empty(telverel))
            {
                return false;
            }

            // One list object serves the whole batch. AktualizujSubjekty sends its contents, so
            // the update branch clears it after each call to keep the next call to the current
            // subject.
            object subjectList = __Usual.ToObject(RT.Send(telverel, "Vytvor_ZoznamSubjektov"));
            bool test = (bool)testArg;
            // For example, 250 rows show a window with range 250, and the count moves at rows 100
            // and 200; exactly 100 rows show no window.
            bool showProgress = RT.Len(subjects) > 100;

            if (showProgress)
            {
                progress = new ProgressOkno(RT.IVarGet(Global.Functions.oShellOkno, "owner"));
                progress.Show();
                progress.NastavRange(RT.Len(subjects), "Telverel_Subjekty");
            }

            // The index runs from 1 for logs and messages, while the row list is read at index -
            // 1.
            uint count = RT.Len(subjects);
            for (int index = 1; index <= count; index++)
            {
                if (test)
                {
                    log = log + "Telverel_Subjekty " + Core.AllTrim(RT.Str(index)) + "\r\n------------------------\r\n";
                }

                // A failed creation ends the whole batch with false, and rows already sent stay
                // sent.
                object subject = __Usual.ToObject(RT.Send(telverel, "Vytvor_Subjekt"));
                if (subject == null)
                {
                    if (showProgress)
                    {
                        progress.EndDialog();
                    }
                    UTILDZN.Functions.OZT("oTELVEREL:Vytvor_Subjekt()", "null");
                    return false;
                }

                if (showProgress && index % 100 == 0)
                {
                    progress.NastavPocet(index);
                }

                // The row is read by fixed positions: 0 id, 1 only passed on to
                // Telverel_Subjekty_MIM, 2 to 9 personal and contact fields, 10 to 17 address, 18
                // type, 19 validity flag, 20 validity end.
                IIndexer row = (IIndexer)((IIndexer)subjects)[index - 1];

                // Both values are kept as plain strings until the end of the iteration, where they
                // set the subject's validity and go to Telverel_Subjekty_MIM.
                validityFlag = (string)row[19];
                validityEnd = (string)row[20];

                RT.IVarPut(subject, "idSubjektERP", row[0]);
                RT.IVarPut(subject, "obchodneMeno", row[6]);
                RT.IVarPut(subject, "typSubjektu", row[18]);
                RT.IVarPut(subject, "rodneCislo", row[2]);
                RT.IVarPut(subject, "ico", row[7]);
                RT.IVarPut(subject, "email", row[5]);
                RT.IVarPut(subject, "telefonneCislo", row[4]);
                RT.IVarPut(subject, "titulyPredMenom", row[9]);
                RT.IVarPut(subject, "meno", row[8]);
                RT.IVarPut(subject, "priezvisko", row[3]);
                // The trailing titles are always set to an empty string and never come from the
                // row.
                RT.IVarPut(subject, "titulyZaPriezviskom", "");

                if (test)
                {
                    log = log + "Subjekt:idSubjektERP:" + Core.AllTrim(RT.Str(RT.IVarGet(subject, "idSubjektERP"))) + "\r\n";
                    log = AppendLine(log, "Subjekt:obchodneMeno:", RT.IVarGet(subject, "obchodneMeno"));
                    log = log + "Subjekt:typSubjektu:" + Core.AllTrim(RT.Str(RT.IVarGet(subject, "typSubjektu"))) + "   //  1 = PO, 2 = SZČO, 3 = FO\r\n";
                    log = AppendLine(log, "Subjekt:rodneCislo:", RT.IVarGet(subject, "rodneCislo"));
                    log = AppendLine(log, "Subjekt:ico:", RT.IVarGet(subject, "ico"));
                    log = AppendLine(log, "Subjekt:email:", RT.IVarGet(subject, "email"));
                    log = AppendLine(log, "Subjekt:telefonneCislo:", RT.IVarGet(subject, "telefonneCislo"));
                    log = AppendLine(log, "Subjekt:titulyPredMenom:", RT.IVarGet(subject, "titulyPredMenom"));
                    log = AppendLine(log, "Subjekt:meno:", RT.IVarGet(subject, "meno"));
                    log = AppendLine(log, "Subjekt:priezvisko:", RT.IVarGet(subject, "priezvisko"));
                    log = AppendLine(log, "Subjekt:titulyZaPriezviskom:", RT.IVarGet(subject, "titulyZaPriezviskom"));
                }

                // The id is built into the SQL text through Str and AllTrim, so an id of 42 gives
                // "select * from Telverel_evidpopl1 where idSubjektERP=42".
                int subjectId = (int)row[0];

                // Flats are loaded only when the third argument is false, and the same flag is
                // passed on to Telverel_Subjekty_MIM.
                if (!(bool)withoutEstates)
                {
                    sql = "select * from Telverel_evidpopl1 where idSubjektERP=" + Core.AllTrim(RT.Str(subjectId));
                    SQLSelect query = new SQLSelect(sql, Global.Functions.oSpojenie1);
                    query.Execute();
                    // A failed select closes the query and the progress window and ends the batch
                    // with false.
                    if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, query))
                    {
                        query.Close();
                        if (showProgress)
                        {
                            progress.EndDialog();
                        }
                        return false;
                    }

                    while (!(bool)query.EoF)
                    {
                        object estate = __Usual.ToObject(RT.Send(telverel, "Vytvor_NehnutelnostByt"));
                        // Each result row becomes one flat object. The id is turned into trimmed
                        // text, and platnost is true when the field matches "T" under the
                        // runtime's inexact comparison.
                        RT.IVarPut(estate, "idNehnutelnost", Core.AllTrim(RT.Str(query.FIELDGET(SymbolNames._idnehnutelnost))));
                        RT.IVarPut(estate, "cisloBytu", Core.AllTrim((string)query.FIELDGET(SymbolNames._cislobytu)));
                        RT.IVarPut(estate, "platnost", __Usual.__InexactEquals(query.FIELDGET(SymbolNames._platnost), "T"));
                        RT.IVarPut(estate, "DatumZaciatkuPLatnosti", Core.AllTrim((string)query.FIELDGET(SymbolNames._datumzaciatkuplatnosti)));
                        RT.IVarPut(estate, "DatumKOncaPLatnosti", Core.AllTrim((string)query.FIELDGET(SymbolNames._datumkoncaplatnosti)));

                        if (test)
                        {
                            log = log + "             Nehnutelnost:idNehnutelnost:" + Core.AllTrim(RT.Str(RT.IVarGet(estate, "idNehnutelnost"))) + "\r\n";
                            log = AppendLine(log, "             Nehnutelnost:cisloBytu:", RT.IVarGet(estate, "cisloBytu"));
                            log = log + "             Nehnutelnost:PLatnost:" + ((bool)RT.IVarGet(estate, "platnost") ? "true" : "false") + "\r\n";
                            log = AppendLine(log, "             Nehnutelnost:DatumZaciatkuPLatnosti:", RT.IVarGet(estate, "DatumZaciatkuPLatnosti"));
                            log = AppendLine(log, "             Nehnutelnost:DatumKoncaPLatnosti:", RT.IVarGet(estate, "DatumKOncaPLatnosti"));
                        }

                        // The flat is attached to the subject before Skip, so every row up to end
                        // of file is added.
                        RT.Send(subject, "Pridaj_nehnutelnostByt", new __Usual(estate));
                        query.Skip();
                    }
                }

                RT.IVarPut(subject, "adresaSidlaSubjektuStat", row[10]);
                RT.IVarPut(subject, "adresaSidlaSubjektuObec", row[11]);
                RT.IVarPut(subject, "adresaSidlaSubjektuCastObec", row[12]);
                // The postal code goes through Str and AllTrim, so a numeric column is stored as
                // trimmed text.
                RT.IVarPut(subject, "adresaSidlaSubjektuPsc", Core.AllTrim(RT.Str(row[13])));
                RT.IVarPut(subject, "adresaSidlaSubjektuUlica", row[14]);
                RT.IVarPut(subject, "adresaSidlaSubjektuOC", row[15]);
                RT.IVarPut(subject, "adresaSidlaSubjektuSC", row[16]);
                RT.IVarPut(subject, "adresaSidlaSubjektuCB", row[17]);

                if (test)
                {
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuStat:", RT.IVarGet(subject, "adresaSidlaSubjektuStat"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuObec:", RT.IVarGet(subject, "adresaSidlaSubjektuObec"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuCastObec:", RT.IVarGet(subject, "adresaSidlaSubjektuCastObec"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuPsc:", RT.IVarGet(subject, "adresaSidlaSubjektuPsc"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuUlica:", RT.IVarGet(subject, "adresaSidlaSubjektuUlica"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuOC:", RT.IVarGet(subject, "adresaSidlaSubjektuOC"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuSC:", RT.IVarGet(subject, "adresaSidlaSubjektuSC"));
                    log = AppendLine(log, "Subjekt:adresaSidlaSubjektuCB:", RT.IVarGet(subject, "adresaSidlaSubjektuCB"));
                }

                // A flag of "F" marks the subject invalid, with the row's end date. Any other flag
                // marks it valid with an empty start date. The end date is then "31.12.9999" in
                // test mode and empty otherwise.
                if (RT.__StringEquals(validityFlag, "F"))
                {
                    RT.IVarPut(subject, "platnost", false);
                    RT.IVarPut(subject, "DatumZaciatkuPLatnosti", "");
                    RT.IVarPut(subject, "DatumKOncaPLatnosti", validityEnd);
                }
                else
                {
                    RT.IVarPut(subject, "platnost", true);
                    RT.IVarPut(subject, "DatumZaciatkuPLatnosti", "");
                    if (test)
                    {
                        RT.IVarPut(subject, "DatumKOncaPLatnosti", "31.12.9999");
                    }
                    else
                    {
                        RT.IVarPut(subject, "DatumKOncaPLatnosti", "");
                    }
                }

                if (test)
                {
                    log = log + "---------------------------------------------\r\n";
                    // The bool is written out as "true" or "false", because the log line expects
                    // text.
                    log = log + "Subjekt:PLatnost:" + ((bool)RT.IVarGet(subject, "platnost") ? "true" : "false") + "\r\n";
                    log = AppendLine(log, "Subjekt:DatumZaciatkuPLatnosti:", RT.IVarGet(subject, "DatumZaciatkuPLatnosti"));
                    log = AppendLine(log, "Subjekt:DatumKoncaPLatnosti:", RT.IVarGet(subject, "DatumKOncaPLatnosti"));
                }

                // The subject joins the shared list before the update branch is chosen, so
                // AktualizujSubjekty sends whatever the list holds at that moment.
                RT.Send(subjectList, "Add", new __Usual(subject));

                // With this flag set, AktualizujSubjekty is never called. Each row gets a result
                // record that names the flag, and then goes to Telverel_Subjekty_MIM with error
                // code 0.
                if (Global.Functions.G_TelverelBlokujAktualizaciuCezWeb)
                {
                    // A phone number starting with "xxx" is logged and recorded as an error. The
                    // row is then skipped, so Telverel_Subjekty_MIM is not called for it.
                    if (RT.__StringEquals(Core.Left((string)RT.IVarGet(subject, "telefonneCislo"), 3), "xxx"))
                    {
                        Telverel_Zurnal_MIM("", "Telverel_Subjekty_Error", "Error", 1, RT.IVarGet(subject, "idSubjektERP"), 0, 0);
                        UTILDZN.Functions.OZT("Error oTELVEREL:AktualizujSubjekty VS:" + Core.AllTrim(RT.Str(RT.IVarGet(subject, "idSubjektERP"))), "Nesprávny typ telefónu xxx");
                        ZapisDoTelverelResult("subjekt", RT.IVarGet(subject, "idSubjektERP"), "", "Nesprávny typ telefónu xxx");
                        continue;
                    }
                    ZapisDoTelverelResult("subjekt", RT.IVarGet(subject, "idSubjektERP"), "", "TelverelBlokujAktualizaciuCezWeb=true");
                }
                else
                {
                    // On the THINK machine the user must confirm which database will be updated.
                    // Answering no only shows a notice, and the row still reaches
                    // Telverel_Subjekty_MIM with error code 0.
                    bool skipUpdate = Global.Functions.G_THINK
                        && !(bool)UTILDZN.Functions.OznamOtazka(
                            "Som na " + (Global.Functions.G_TelverelOstra ? "ostrej" : "testovacej") + " databáze a počítači THINK",
                            "Chceš aktualizovať " + (Global.Functions.G_TelverelOstra ? "ostrej" : "testovacej") + " databázu Velrifen2011_TELVEREL v Britedor");

                    // In this branch AktualizujSubjekty is not called, so the result variable
                    // keeps an earlier row's value or stays null. Because G_THINK is true here,
                    // the call at the end passes 0 instead of reading it.
                    if (skipUpdate)
                    {
                        if (Global.Functions.G_TelverelOstra)
                        {
                            UTILDZN.Functions.OZT_TELVEREL("THINK", "OSTRÁ (PRODUKČNÁ) databáza");
                        }
                        else
                        {
                            UTILDZN.Functions.OZT_TELVEREL("THINK", "Testovacia databáza");
                        }
                    }
                    else
                    {
                        // The log is never reset, so the panel shows every row built so far.
                        // Declining ends the batch with true, and the current row gets no update.
                        if (test)
                        {
                            Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
                            RT.Send(Global.Functions.oInfoPanel, "napln", "AktualizujSubjekty - Chceš naozaj", log);
                            RT.Send(Global.Functions.oInfoPanel, "show");
                            if (!(bool)RT.IVarGet(Global.Functions.oInfoPanel, "InfoPanel_OK"))
                            {
                                UTILDZN.Functions.OZT("Koniec", "Bez AktualizujNehnutelnosti");
                                if (showProgress)
                                {
                                    progress.EndDialog();
                                }
                                return true;
                            }
                        }

                        // Declining this question ends the batch with false, and later rows are
                        // not processed.
                        if (Global.Functions.G_ASUS)
                        {
                            if (!(bool)UTILDZN.Functions.OznamOtazka("som na THINKPAD " + Global.Functions.SQL_DATABAZA + " pred AktualizujSubjekty", "Chceš pokračovať ?"))
                            {
                                if (showProgress)
                                {
                                    progress.EndDialog();
                                }
                                return false;
                            }
                        }

                        // The result is kept outside the loop because its ErrorCode is read again
                        // when Telverel_Subjekty_MIM is called.
                        result = __Usual.ToObject(RT.Send(telverel, "AktualizujSubjekty", companyCode, new __Usual(subjectList)));
                        // A nonzero ErrorCode clears the list and writes the error to the notice,
                        // journal and result record. The row then skips Telverel_Subjekty_MIM.
                        if (__Usual.__InexactNotEquals(RT.IVarGet(result, "ErrorCode"), 0))
                        {
                            RT.Send(subjectList, "clear");
                            UTILDZN.Functions.OZT("Error oTELVEREL:AktualizujSubjekty VS:" + Core.AllTrim(RT.Str(RT.IVarGet(subject, "idSubjektERP"))), RT.IVarGet(result, "ErrorMessage"));
                            Telverel_Zurnal_MIM("", "Telverel_Subjekty_Error", "Error", RT.IVarGet(result, "ErrorCode"), RT.IVarGet(subject, "idSubjektERP"), 0, 0);
                            // The message is cut from the position of "Výsledná správa:", and
                            // Right keeps at most its last 200 characters for the result record.
                            ZapisDoTelverelResult("subjekt", RT.IVarGet(subject, "idSubjektERP"), "",
                                Core.Right(RT.SubStr(RT.IVarGet(result, "ErrorMessage"), Core.At("Výsledná správa:", (string)RT.IVarGet(result, "ErrorMessage"))), 200));
                            continue;
                        }

                        // A result text containing "Email" or "Chyba" is only shown to the user.
                        // The row is skipped without a result record and without
                        // Telverel_Subjekty_MIM.
                        if (Core.At("Email", (string)RT.IVarGet(result, "Result_string")) > 0
                            || Core.At("Chyba", (string)RT.IVarGet(result, "Result_string")) != 0)
                        {
                            UTILDZN.Functions.OZT("VS:" + Core.AllTrim(RT.Str(RT.IVarGet(subject, "idSubjektERP"))) + " POCC:" + Core.AllTrim(RT.Str(index)), RT.IVarGet(result, "Result_string"));
                            RT.Send(subjectList, "clear");
                            continue;
                        }

                        // An empty message in the result record marks a successful update for this
                        // subject.
                        ZapisDoTelverelResult("subjekt", RT.IVarGet(subject, "idSubjektERP"), "", "");
                        RT.Send(subjectList, "clear");
                    }
                }

                // Only a zero ErrorCode reaches the second call, because nonzero codes skip the
                // row. The first branch passes a literal 0, since result may be null or may belong
                // to an earlier row there.
                if (Global.Functions.G_THINK || Global.Functions.G_TelverelBlokujAktualizaciuCezWeb)
                {
                    // Position 1 of the row is passed on without being read here.
                    Telverel_Subjekty_MIM(new __Usual(subject), init, row[1], withoutEstates, 0, validityFlag, validityEnd);
                }
                else
                {
                    Telverel_Subjekty_MIM(new __Usual(subject), init, row[1], withoutEstates, RT.IVarGet(result, "ErrorCode"), validityFlag, validityEnd);
                }
            }

            // The batch returns true even when rows were skipped by continue. Those rows are
            // reported only through notices and result records.
            if (showProgress)
            {
                progress.EndDialog();
            }

            return true;
        }

        /// <summary>
        /// Appends the label, the value and CRLF as one line. For example, AppendLine("",
        /// "Subjekt:ico:", "123") returns "Subjekt:ico:123\r\n". The addition is done on __Usual
        /// values, so the value is not run through Str the way the numeric log lines are.
        /// </summary>
        private static string AppendLine(string log, string label, __Usual value)
        {
            return (string)((__Usual)log + ((__Usual)label + value + (__Usual)"\r\n"));
        }
    }
}
