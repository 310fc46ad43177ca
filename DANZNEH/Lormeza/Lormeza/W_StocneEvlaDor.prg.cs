/*
 * Recalculates the tax for each row returned by an SQL select and compares it with the stored
 * value. Unless it is only checking, it writes the new value back, journals the change and
 * commits. CelkPrepocet takes an optional select, a check-only flag and a no-dialog flag. The
 * dialog decides whether every row or only the differing rows are handled. A progress window
 * tracks the loop, and the run ends with either a no-faults message or a text report of the
 * differences.
 */
using XSharp;
using static Global.Functions;
using static UTILDZN.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Lormeza.Functions;

    public partial class W_StocneEvlaDor : VO.DataWindow
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pstring", "IbaKontrola", "BezDialogu" })]
        public virtual __Usual CelkPrepocet(params __Usual[] args)
        {
            int argCount = args == null ? 0 : args.Length;
            __Usual pstring = argCount < 1 ? __Usual._NIL : args[0];
            if (pstring.IsNil) pstring = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"); // the menu item passes no select: the window's rows
            __Usual IbaKontrola = argCount < 2 ? __Usual._NIL : args[1];
            __Usual BezDialogu = argCount < 3 ? __Usual._NIL : args[2];
            // Nil or missing flags count as false. The raw IbaKontrola value, not this bool, is
            // what gets passed to PrepocetDane.
            bool ibaKontrola = !IsNil(IbaKontrola) && (bool)IbaKontrola;
            bool bezDialogu = !IsNil(BezDialogu) && (bool)BezDialogu;

            int i_pocet, n, Keys;
            __Usual d_p_dan, n_p_dan, za_format;
            object obj;
            string nazov, cesta_zapis, dalej;
            VO.SQLSelect oSelect;
            int pocet_chyb = 0;
            string cChybHl = "";

            // The init call builds the formatter object. Each row is later loaded into it with
            // napln and written from it with update.
            za_format = F2_CaseFormat(G_FORMAT[0], "init");
            nazov = (string)(G_FORMAT[0] + "- celkový prepočet");

            cesta_zapis = nazov + "   " + DToC(Today()) + "   " + Time() + "\r\n\r\n";
            cesta_zapis += "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma" + "\r\n\r\n";

            d_p_dan = 0;
            n_p_dan = 0;
            if (bezDialogu)
            {
                // Without a dialog, every row is processed, because the later test on dalej
                // accepts all rows when it is Vsetky.
                dalej = "Vsetky";
            }
            else
            {
                obj = new DialogPrepocet(this, G_FORMAT[0]);
                if (ibaKontrola)
                {
                    Send(obj, "IbaKontrola");
                }
                Send(obj, "Show");
                // Navrat from the dialog cancels before any query runs.
                if ((string)IVarGet(obj, "eDialogprepocet") == "Navrat") { return __Usual._NIL; }
                dalej = (string)IVarGet(obj, "eDialogprepocet");
            }

            oSelect = new VO.SQLSelect(pstring, oSpojenie1);
            oSelect.Execute();
            if (!(bool)ShowSelError_xide(false, false, oSelect))
            {
                return __Usual._NIL;
            }
            n = 0;
            // Keys holds the row total and is used only in the n/Keys progress text.
            Keys = (int)oSelect.RecCount;

            obj = new TestOznam(oShellOkno);
            Send(obj, "Info", Str(n, 6) + "/" + Str(Keys, 6), nazov);
            Send(obj, "Show");

            while (!(bool)oSelect.EoF)
            {
                n = n + 1;
                i_pocet = (int)oSelect.FIELDGET(FieldSymbols._rodcis);
                F2_CaseFormat(G_FORMAT[0], "napln", za_format, oSelect);
                d_p_dan = oSelect.FIELDGET(FieldSymbols._p_dan);
                n_p_dan = Send(za_format, "PrepocetDane", IbaKontrola);
                // The progress text is refreshed every 20 rows, for example at rows 20, 40 and 60.
                if (n % 20 == 0)
                {
                    Send(obj, "Info", Str(n, 6) + "/" + Str(Keys, 6), nazov);
                }
                // Old and new tax are compared as strings rounded to two decimals. So 10.004 and
                // 10.001 both read 10.00 and count as equal, and such a row is skipped unless
                // dalej is Vsetky.
                if (Str(d_p_dan, 15, 2) != Str(n_p_dan, 15, 2) || dalej == "Vsetky")
                {
                    // The number read at the start of the row must still match the field after
                    // loading. Otherwise the error is counted and shown, and the loop stops,
                    // leaving later rows untouched.
                    if (i_pocet != (int)oSelect.FIELDGET(FieldSymbols._rodcis))
                    {
                        cChybHl = "VS databázy:" + AllTrim(Str(i_pocet)) + "  VS okna:" + AllTrim(Str(oSelect.FIELDGET(FieldSymbols._rodcis))) + "\n";
                        OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cChybHl);
                        pocet_chyb = pocet_chyb + 1;
                        break;
                    }
                    if (!ibaKontrola)
                    {
                        // Each changed row is updated, journaled with both old and new tax, and
                        // committed on its own before the next row.
                        F2_CaseFormat(G_FORMAT[0], "update", za_format, oSelect);
                        Send(this.Owner, "P_Zurnal", oSelect.FIELDGET(FieldSymbols._tmst), CCODE, oSelect.FIELDGET(FieldSymbols._rodcis), "U", "M", G_FORMAT[0], n_p_dan, __Usual._NIL, d_p_dan);
                        Send(oShellOkno, "Commit");
                    }
                    // Rows are counted and added to the report only when G_PRIVILEG is false. With
                    // G_PRIVILEG set, no row is counted here, so the run ends with the no-faults
                    // message.
                    if (!G_PRIVILEG)
                    {
                        pocet_chyb = pocet_chyb + 1;
                        cesta_zapis += Str(oSelect.FIELDGET(FieldSymbols._rodcis), 7) + "  " + Str(d_p_dan, 15, 2) + "  " + Str(n_p_dan, 15, 2) + "  " + Str(d_p_dan - n_p_dan, 15, 2);
                        cesta_zapis += "\r\n";
                    }
                }
                oSelect.Skip();
            }
            oSelect.Close();
            Send(obj, "EndWindow", true);

            if (pocet_chyb == 0)
            {
                OZT("Kontrola", "Bez závad");
                return __Usual._NIL;
            }
            else
            {
                // The report text is shown only when the dialog was used. With bezDialogu it is
                // discarded.
                if (!bezDialogu)
                {
                    ZobrazCezWrite(cesta_zapis);
                }
                return __Usual._NIL;
            }
        }
    }
