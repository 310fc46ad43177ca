/*
 * A data window edits one row of the dovpredpis table that belongs to the browser in oAktBrowser.
 * InsDovPredpis adds a placeholder row marked '_INS' with a new timestamp and the next rodcis1
 * number, and keeps that timestamp in P_InsertTimestamp. NaplnOkno copies the browser server's
 * current record into the controls. OK checks the controls, writes them back and commits through
 * Owner. Opustiť can roll back edits and deletes the placeholder row if the window is left while
 * that row is current. PoleServera and Posli are the late-bound helpers that every method uses to
 * read server fields and send messages.
 */
using System;
using XSharp;
using VO;
using Xs = XSharp.Core.Functions;
using Xr = XSharp.RT.Functions;
using static POMOCNE.Functions;

    public partial class DovPredpis : VO.DataWindow
    {
        /// <summary>
        /// These are message box style and result values for the Yes/No question in Opustiť. They
        /// match the Win32 MessageBox flags for Yes/No buttons, the question icon and the Yes
        /// answer.
        /// </summary>
        private const int MB_YESNO = 4;
        private const int MB_ICONQUESTION = 0x20;
        private const int IDYES = 6;

        /// <summary>
        /// Returns the new row's timestamp on success. It returns "" when no timestamp is available
        /// or the insert fails, and NIL when the max query fails, so callers must treat both empty
        /// results as failure.
        /// </summary>
        public virtual __Usual InsDovPredpis(params __Usual[] x)
        {
            string cPrikaz;
            SQLSelect oDlg;
            __Usual cInsTmst = DialogUtils.Functions.ZistiTimeStamp();
            __Usual nPocetViet = 0;

            if (Xr.Len(cInsTmst) == 0)
            {
                return "";
            }

            // Finds the highest rodcis1 this person already has within the year condition. One
            // more than that becomes the new row's number, so a max of 3 gives 4.
            cPrikaz = "select POcetViet=Max(rodcis1) from dovpredpis where " + Global.Functions.G_RokPodmienka + " and rodcis=" + Xs.AllTrim(Xr.Str(Global.Functions.G_RODCIS));
            // The main-subfile flag decides which KS condition narrows the search. It must match
            // the KS condition that other queries on this table use.
            if (Global.Functions.G_KSPodsubor)
            {
                cPrikaz += " and " + Global.Functions.G_KSPodmienkaHlavny;
            }
            else
            {
                cPrikaz += " and " + Global.Functions.G_KSPodmienka;
            }
            oDlg = new SQLSelect(cPrikaz, new __Usual(Global.Functions.oSpojenie1));
            oDlg.Execute();
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oDlg)))
            {
                DialogUtils.Functions.OZT("Chyba pri hľadaní max.rodcis1", cPrikaz);
                return __Usual._NIL;
            }
            // If the result set is empty (BoF and EoF both true) or the max is NIL because no rows
            // matched, nPocetViet stays 0.
            if (!(((bool)oDlg.BoF && (bool)oDlg.EoF) || Xr.IsNil(oDlg.FIELDGET(FormFieldSymbols._pocetviet))))
            {
                nPocetViet = oDlg.FIELDGET(FormFieldSymbols._pocetviet) + 1;
            }
            oDlg.Close();

            // The insert has no column list, so the order and count of values must match the
            // table's columns for each G_VERSION. "Velrifen" stores G_ROK where others store a
            // blank, and "Staré Mesto" gets three extra empty columns.
            cPrikaz = "insert into dovpredpis Values (";
            // The timestamp is the first column. Opustiť later uses it together with the '_INS'
            // marker to find and delete this row.
            cPrikaz += "'" + SqlText((string)cInsTmst) + "',";
            cPrikaz += Xs.AllTrim(Xr.Str(Global.Functions.G_RODCIS)) + ",";
            cPrikaz += "' ','";
            cPrikaz += SqlText(Global.Functions.G_KSYMBOL) + "','";
            cPrikaz += SqlText(Global.Functions.G_PRAV) + "',0";
            // Under "Velrifen" the current year G_ROK goes into this column; every other version
            // stores a blank here.
            if (Xr.__StringEquals(Global.Functions.G_VERSION, "Velrifen"))
            {
                cPrikaz += ",'" + SqlText(Global.Functions.G_ROK) + "'";
            }
            else
            {
                cPrikaz += ",' '";
            }
            //rok pre ktory je predpis; ' '
            cPrikaz += ",' '";
            // '_INS' is the marker that Opustiť's delete matches in A_ROK, so this value must not
            // change without changing that delete too.
            cPrikaz += ",'_INS','";
            cPrikaz += SqlText(Xs.AllTrim(Global.Functions.G_PRIEZV)) + "',0," + Xs.AllTrim(Xr.Str(nPocetViet));
            // Today's date is written with DToC, so its text follows the runtime's current date
            // format settings.
            cPrikaz += ",0,0,'" + Xr.DToC(Xr.Today()) + "'";
            cPrikaz += ",0,0,' ',' ',0";
            //nehnutelnosti
            if (Xr.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
            {
                cPrikaz += "," + Xs.AllTrim(Xr.Str(Global.Functions.G_ROZDEL));
            }
            else
            {
                cPrikaz += "," + Xs.AllTrim(Xr.Str(Global.Functions.G_ID_MCASTI));
            }
            if (Xr.__StringEquals(Global.Functions.G_VERSION, "Staré Mesto"))
            {
                cPrikaz += ",'','',''";
            }
            //nehnutelnosti
            cPrikaz += ",0,0,0,0,0,0"; //byty, stavby, pozemky, pes, aup, aun
            cPrikaz += ")";
            // On success the insert is journaled and its timestamp remembered so a later Opustiť
            // can remove the row. On failure the shell rolls back and "" is returned.
            if ((bool)Posli(Global.Functions.oShellOkno, "StmtExec", cPrikaz))
            {
                Posli(Global.Functions.oShellOkno, "P_Zurnal", cInsTmst, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "dovpredpis", 0);
                P_InsertTimestamp = (string)cInsTmst;
                return cInsTmst;
            }
            Posli(Global.Functions.oShellOkno, "Rollback");
            return "";
        }

        /// <summary>
        /// Checks that the entered dovpredpis total equals the sum of its parts. Returns false when
        /// the user gives up or the mismatch is blocking, and true otherwise.
        /// </summary>
        public virtual __Usual KontrolaOK(params __Usual[] x)
        {
            __Float nSuma = 0;
            string cHlaska;
            string cPytaj = "\r\n\r\nChceš napriek tomu pokračovať?)";

            if (Xr.Val(Global.Functions.G_ROK) >= 2013)
            {
                if (Global.Functions.G_DANZNEHN)
                {
                    // The first three parts are added and rounded with EuroOdsekni before pes, aup
                    // and aun are added. The rounding therefore covers only the property amounts.
                    nSuma = (__Float)(DialogUtils.Functions.EuroOdsekni(oDCbyty.Value + oDCstavby.Value + oDCpozemky.Value) + oDCpes.Value + oDCaup.Value + oDCaun.Value);
                    cHlaska = HlaskaSum(nSuma);

                    if (Global.Functions.G_DANZNEHN)
                    {
                        if (__Usual.__InexactNotEquals(oDCdovpredpis.Value, (__Usual)nSuma))
                        {
                            // From 2013, a parts sum of zero only asks whether to continue. Any
                            // nonzero mismatch is a hard error that stops the save.
                            if (nSuma == 0)
                            {
                                if (!(bool)DialogUtils.Functions.OznamOtazka("Chyba", cHlaska + cPytaj))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                DialogUtils.Functions.OZT("Chyba", cHlaska);
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Before 2013 only byty, stavby and pozemky count, and a mismatch always just
                // asks. For example, 10 + 5 + 2.5 = 17.5 passes only when dovpredpis is 17.5.
                nSuma = (__Float)(oDCbyty.Value + oDCstavby.Value + oDCpozemky.Value);
                cHlaska = HlaskaSum(nSuma);

                if (Global.Functions.G_DANZNEHN)
                {
                    if (__Usual.__InexactNotEquals(oDCdovpredpis.Value, (__Usual)nSuma))
                    {
                        if (!(bool)DialogUtils.Functions.OznamOtazka("Chyba", cHlaska + cPytaj))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the mismatch message, showing both amounts formatted to width 12 with 2 decimals.
        /// </summary>
        private string HlaskaSum(__Float nSuma)
        {
            string cHlaska = " Suma dov.predpisu                                 :" + Xr.Str(oDCdovpredpis.Value, 12, 2) + "\r\n";
            cHlaska += " byty+stavby+pozemky+pes+aup+aun: " + Xr.Str(nSuma, 12, 2) + "\r\n";
            cHlaska += "\r\n\r\n Sumy sa nerovnajú";
            return cHlaska;
        }

        /// <summary>
        /// Fills every control from the current server record. The result of KontrolaOK and OK
        /// depends on these values being loaded first.
        /// </summary>
        public virtual __Usual NaplnOkno(params __Usual[] x)
        {
            oDCRODCIS.Value = PoleServera("rodcis");
            oDCrodcis1.Value = PoleServera("rodcis1");
            oDCrodcis2.Value = Xs.AllTrim((string)PoleServera("rodcis2"));
            oDCPRIEZVISKO.Value = PoleServera("priezvisko");
            oDCKS.Value = PoleServera("ks");
            // The prav field holds text, so the checkbox is checked only when that text equals
            // ".T.".
            oDCPRAV.Value = __Usual.__InexactEquals(PoleServera("prav"), ".T.");
            oDCROK.Value = Xs.AllTrim((string)PoleServera("rok"));
            oDCdovpredpis.Value = PoleServera("dovpredpis");
            oDCdatvyrub.Value = PoleServera("datvyrub");
            oDCdatstorno.Value = PoleServera("datstorno");
            oDCpovdovpredpis.Value = PoleServera("povdovpredpis");
            oDCulava.Value = PoleServera("ulava");
            oDCuhrady.Value = PoleServera("uhrady");
            oDCzvysok.Value = PoleServera("zvysok");
            oDCpreplatok.Value = PoleServera("preplatok");
            // An empty description is replaced with the first entry of G_CISELNIK.
            if (Xr.Len(Xs.AllTrim((string)PoleServera("popis"))) != 0)
            {
                oDCpopis.Value = Xs.AllTrim((string)PoleServera("popis"));
            }
            else
            {
                oDCpopis.Value = Global.Functions.G_CISELNIK[0];
            }
            // When euro display is on, each euro field is the stored amount times GEuroKurz,
            // rounded by ZaokrDualSk.
            if (Global.Functions.GEuro)
            {
                oDCedovpredpis.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCdovpredpis.Value * Global.Functions.GEuroKurz);
                oDCeuhrady.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * Global.Functions.GEuroKurz);
                oDCepreplatok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCpreplatok.Value * Global.Functions.GEuroKurz);
                oDCezvysok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCzvysok.Value * Global.Functions.GEuroKurz);
            }
            if (Xr.__StringEquals(Global.Functions.G_VERSION, "Staré Mesto"))
            {
                oDCciskon.Value = Xs.AllTrim((string)PoleServera("ciskon"));
                oDCcisrozh.Value = Xs.AllTrim((string)PoleServera("cisrozh"));
                oDCDATROZH.Value = PoleServera("datrozh");
            }
            oDCid_mcasti.Value = PoleServera("id_mcasti");
            oDCbyty.Value = PoleServera("byty");
            oDCstavby.Value = PoleServera("stavby");
            oDCpozemky.Value = PoleServera("pozemky");
            oDCpes.Value = PoleServera("pes");
            oDCaup.Value = PoleServera("aup");
            oDCaun.Value = PoleServera("aun");
            // The part-amount controls are only shown here and never hidden, so their initial
            // visibility comes from the form definition.
            if (Global.Functions.G_DANZNEHN)
            {
                oDCbyty.Show();
                oDCtxtByty.Show();
                oDCstavby.Show();
                oDCtxtStavby.Show();
                oDCpozemky.Show();
                oDCtxtPozemky.Show();
                oDCpes.Show();
                oDCtxtPes.Show();
                oDCaup.Show();
                oDCtxtAup.Show();
                oDCaun.Show();
                oDCtxtAun.Show();
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Saves the edited row, running the checks in this order: part sums, year present, year
        /// range, assessment date, storno date. Every failed check hides the busy window before
        /// returning NIL.
        /// </summary>
        public override __Usual OK(params __Usual[] x)
        {
            POMOCNE.Functions.ZoznamNaRiadokFormy(this);
            // rodcis is read before UpdateOkno and Commit, so AktualizujDovpredpis gets the value
            // the row had when the window opened.
            __Usual nRodcis = PoleServera("rodcis");

            Posli(Global.Functions.oHodinyOkno, "Info", "OK", PoleServera("Name"));

            if (!(bool)KontrolaOK())
            {
                Posli(Global.Functions.oHodinyOkno, "Hide");
                return __Usual._NIL;
            }
            if (Xr.Len(Xs.AllTrim((string)oDCROK.Value)) == 0)
            {
                Posli(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Chyba", "Nezadaný rok");
                return __Usual._NIL;
            }
            // The year must lie between 1990 and G_ROK. With G_ROK "2024", both "1989" and "2025"
            // are rejected.
            if (Xr.Val((string)oDCROK.Value) < 1990 || Xr.Val((string)oDCROK.Value) > Xr.Val(Global.Functions.G_ROK))
            {
                Posli(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Chyba", "Chybne zadaný rok (1990 - " + Global.Functions.G_ROK + ")");
                return __Usual._NIL;
            }
            if (__Usual.__InexactEquals(oDCdatvyrub.Value, (__Usual)__Date.NullDate()))
            {
                Posli(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum vyrubenia");
                return __Usual._NIL;
            }

            // A storno date is required only when a relief amount (ulava) is entered.
            if (__Usual.__InexactEquals(oDCdatstorno.Value, (__Usual)__Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
            {
                Posli(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                return __Usual._NIL;
            }

            UpdateOkno();
            Xr.Send(Owner, "Commit");

            // Triggers are switched off only around the owner's AktualizujDovpredpis call and are
            // switched back on right after it.
            DialogUtils.Functions.SetTrigger(false);
            Xr.Send(Owner, "AktualizujDovpredpis", nRodcis);
            DialogUtils.Functions.SetTrigger(true);

            Posli(Global.Functions.oHodinyOkno, "Hide");

            BolaZmena = false;
            EndWindow(true);

            // After the window ends, the browser is reopened on the record number the server held.
            POMOCNE.Functions.SP4_ReOpenPomSQL(PoleServera("RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
            return __Usual._NIL;
        }

        /// <summary>
        /// Closes the window without saving. Answering No to the warning returns NIL and leaves the
        /// window open. Answering Yes rolls back the owner's pending changes.
        /// </summary>
        public virtual __Usual Opustiť(params __Usual[] x)
        {
            __Usual nReccount = PoleServera("Reccount");
            string cCommand = "";

            if (BolaZmena)
            {
                TextBox oVarovanie = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
                oVarovanie.Type = MB_YESNO + MB_ICONQUESTION;

                if (oVarovanie.Show() == IDYES)
                {
                    Xr.Send(Owner, "Rollback");
                }
                else
                {
                    return __Usual._NIL;
                }
            }
            // The placeholder row is deleted only if InsDovPredpis stored a timestamp and that row
            // is still the server's current record.
            if (!Xr.Empty(P_InsertTimestamp) && (__Usual)P_InsertTimestamp == PoleServera("tmst"))
            {
                cCommand = "delete from dovpredpis where tmst='" + SqlText(P_InsertTimestamp) + "' and A_ROK='_INS'";
                if (!(bool)Posli(Global.Functions.oShellOkno, "StmtExec", cCommand))
                {
                    Posli(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                // Reccount was read before the delete. A count of 1 becomes 0, and the browser is
                // then reopened at record 1 with true as the third argument.
                nReccount = nReccount - 1;
                Posli(Global.Functions.oShellOkno, "Commit");
                P_InsertTimestamp = "";
                BolaZmena = false;
                EndWindow(true);
                if (__Usual.__InexactEquals(nReccount, 0))
                {
                    POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
                }
                else
                {
                    POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
                }
            }
            else
            {
                EndWindow(true);
            }
            return new __Usual(this);
        }

        /// <summary>
        /// Reads the named field of the server attached to oAktBrowser through late binding. It
        /// also serves pseudo-fields such as "Name", "RECNO" and "Reccount".
        /// </summary>
        private __Usual PoleServera(string cPole)
        {
            return Xr.IVarGet(__Usual.ToObject(Xr.IVarGet(oAktBrowser, "server")), cPole);
        }

        /// <summary>
        /// Sends the method name and arguments to the target by late binding, so a misspelled
        /// method name shows up only at run time.
        /// </summary>
        private static __Usual Posli(object oCiel, string cMetoda, params __Usual[] aArgumenty)
        {
            return Xr.Send(new __Usual(oCiel), cMetoda, aArgumenty);
        }
    }
