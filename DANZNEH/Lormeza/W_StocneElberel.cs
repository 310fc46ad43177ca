/*
 * Computes the amounts of one charge record in PrepocetDane from global rate arrays, quantities,
 * meter readings and billing-month spans. Each result is written back into the window's controls,
 * then all are summed into a total and a remaining balance. PreValidate reruns that computation
 * when the window is opened under the correction caption. The menu handlers create a record and
 * open it for editing in a second instance of this window, or delete the current row by its tmst
 * value inside an Owner transaction and reopen the list near the neighbouring row.
 */
using System;

using XSharp;
using XSharp.Internal;
using VO;
using Functions = XSharp.RT.Functions;



    public partial class W_StocneElberel : DataWindow {

        /// <summary>
        /// Recalculates every amount control and returns the grand total; with oDCKorekcia set it
        /// keeps the user's figures and only re-derives the totals from them.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual PrepocetDane(params __Usual[] x) {
            // Only the first element of each global array is used as a rate, and these are read
            // again on every call, so a changed parameter takes effect at the next recalculation.
            __Float nsadzba_sto = (__Float)Global.Functions.G_A_PARAM2[0];
            __Float nuhrp_rok = (__Float)Global.Functions.G_A_PARAM1[0];
            __Float nsadzba_zka = (__Float)Global.Functions.G_A_ZAKL[0];
            this.oDCvodne.Value = nsadzba_sto;
            this.oDCuhrpok.Value = nuhrp_rok;
            this.oDCvodne.ReadOnly = false;
            this.oDCvodne2.ReadOnly = false;
            // Correction mode unlocks the computed fields so they can be typed in by hand;
            // otherwise they are locked because the calculation below overwrites them.
            if (oDCKorekcia.Value) {
                this.oDCvodne1.ReadOnly = false;
                this.oDCstocne.ReadOnly = false;
                this.oDCstocne1.ReadOnly = false;
                this.oDCstocne2.ReadOnly = false;
                this.oDCstocne3.ReadOnly = false;
            } else {
                this.oDCvodne1.ReadOnly = true;
                this.oDCstocne.ReadOnly = true;
                this.oDCstocne1.ReadOnly = true;
                this.oDCstocne2.ReadOnly = true;
                this.oDCstocne3.ReadOnly = true;
            }
            uint nPocM1;
            // Only the month parts are subtracted, so the year of either date does not count; for
            // example, from March to May gives 5 - 3 + 1 = 3 months. If either date is empty, a
            // full year of 12 months is assumed.
            if ((!Functions.Empty(this.oDCObdobieOd1.Value) && !Functions.Empty(this.oDCObdobieDo1.Value))) {
                nPocM1 = (uint)(checked(Functions.Month(this.oDCObdobieDo1.Value) - Functions.Month(this.oDCObdobieOd1.Value)+1));
            } else {
                nPocM1 = 12;
            }
            uint nPocM2;
            if ((!Functions.Empty(this.oDCObdobieOd2.Value) && !Functions.Empty(this.oDCObdobieDo2.Value))) {
                nPocM2 = (uint)(checked(Functions.Month(this.oDCObdobieDo2.Value) - Functions.Month(this.oDCObdobieOd2.Value)+1));
            } else {
                nPocM2 = 12;
            }
            // In correction mode this whole block is skipped, and the values entered by hand flow
            // straight into the totals below.
            if (!this.oDCKorekcia.Value) {
                // A positive septic-tank quantity is billed only at the G_A_ZAKL rate, replacing
                // all other charges.
                if (this.oDCmnozstvo_zumpa.Value > 0) {
                    this.oDCsadzba_zumpa.Value = nsadzba_zka;
                    this.oDCspolu_zumpa.Value = this.oDCmnozstvo_zumpa.Value * this.oDCsadzba_zumpa.Value;
                    // vynulovat ostatne odvody ak je zadany zumpovy odvoz
                    this.oDCvodne1.Value = 0;
                    this.oDCzvyspok.Value = 0;
                    this.oDCvodsto.Value = 0;
                    this.oDCvodsto1.Value = 0;
                    this.oDCvodsto2.Value = 0;
                    this.oDCvodsto3.Value = 0;
                    this.oDCstocne.Value = 0;
                    this.oDCstocne1.Value = 0;
                    this.oDCstocne2.Value = 0;
                    this.oDCstocne3.Value = 0;
                }
                else {
                    // Clears a septic total left over from an earlier calculation once its
                    // quantity has been reset to zero.
                    if (this.oDCmnozstvo_zumpa.Value == 0 && this.oDCspolu_zumpa.Value > 0) {
                        this.oDCspolu_zumpa.Value = 0;
                    }
                    // A partial year is prorated by month: with quantity 2, oDCvodne2 3, rate 1.2
                    // and 6 months the result is 2 * (3 * 1.2 / 12) * 6 = 3.6, half the full-year
                    // 7.2.
                    if ((nPocM1 == 12)) {
                        this.oDCvodne1.Value = this.oDCmnozstvo.Value * this.oDCvodne2.Value * this.oDCvodne.Value;
                    }
                    else {
                        this.oDCvodne1.Value = (this.oDCmnozstvo.Value * ((this.oDCvodne2.Value * this.oDCvodne.Value) / 12)) * nPocM1;
                    }
                    if ((nPocM2 == 12)) {
                        this.oDCzvyspok.Value = this.oDCmnozstvo1.Value * this.oDCPokuty.Value * this.oDCuhrpok.Value;
                    }
                    else {
                        this.oDCzvyspok.Value = (this.oDCmnozstvo1.Value * ((this.oDCPokuty.Value * this.oDCuhrpok.Value) / 12)) * nPocM2;
                    }
                    // The readings form a chain, oldest to newest: pocstav, konstav3, konstav2,
                    // konstav1, konstav. Each charge is the difference from the previous reading
                    // times the sewage rate. With pocstav 100, konstav3 120 and rate 2, oDCpocet3
                    // becomes 20 and oDCstocne3 becomes 40. A zero reading zeroes its charge but
                    // leaves its oDCpocet count unchanged.
                    if ((this.oDCkonstav3.Value != 0)) {
                        this.oDCpocet3.Value = this.oDCkonstav3.Value - this.oDCpocstav.Value;
                        this.oDCstocne3.Value = (__Float)(this.oDCkonstav3.Value - this.oDCpocstav.Value)*nsadzba_sto;
                    }
                    else {
                        this.oDCstocne3.Value = 0;
                    }
                    if ((this.oDCkonstav2.Value != 0)) {
                        this.oDCpocet2.Value = this.oDCkonstav2.Value - this.oDCkonstav3.Value;
                        this.oDCstocne2.Value = (__Float)(this.oDCkonstav2.Value - this.oDCkonstav3.Value)*nsadzba_sto;
                    }
                    else {
                        this.oDCstocne2.Value = 0;
                    }
                    if ((this.oDCkonstav1.Value != 0)) {
                        this.oDCpocet1.Value = this.oDCkonstav1.Value - this.oDCkonstav2.Value;
                        this.oDCstocne1.Value = (__Float)(this.oDCkonstav1.Value - this.oDCkonstav2.Value)*nsadzba_sto;
                    }
                    else {
                        this.oDCstocne1.Value = 0;
                    }
                    if ((this.oDCkonstav.Value != 0)) {
                        this.oDCpocet.Value = this.oDCkonstav.Value - this.oDCkonstav1.Value;
                        this.oDCstocne.Value = (__Float)(this.oDCkonstav.Value - this.oDCkonstav1.Value)*nsadzba_sto;
                    }
                    else {
                        this.oDCstocne.Value = 0;
                    }
                    }
                }
            // The month counts are shown only beside amounts that actually came out non-empty.
            if (!Functions.Empty(this.oDCvodne1.Value)) {
                this.oDCPocMesiacov1.Value = nPocM1;
            }
            if (!Functions.Empty(this.oDCzvyspok.Value)) {
                this.oDCPocMesiacov2.Value = nPocM2;
            }
            // The oDCvodsto fields mirror the sewage charges, including any values entered by hand
            // in correction mode, and they feed the total.
            this.oDCvodsto.Value = this.oDCstocne.Value;
            this.oDCvodsto1.Value = this.oDCstocne1.Value;
            this.oDCvodsto2.Value = this.oDCstocne2.Value;
            this.oDCvodsto3.Value = this.oDCstocne3.Value;
            // The total adds both water-related amounts, all four sewage amounts and the septic
            // amount; subtracting oDCuhrp_dan gives the balance that is still due.
            this.oDCP_DAN.Value = this.oDCvodne1.Value + this.oDCzvyspok.Value + this.oDCvodsto.Value + this.oDCvodsto1.Value + this.oDCvodsto2.Value + this.oDCvodsto3.Value + this.oDCspolu_zumpa.Value;
            this.oDCzvysp_dan.Value = this.oDCP_DAN.Value - this.oDCuhrp_dan.Value;
            this.oDCspolu.Value = this.oDCzvysp_dan.Value;
            return this.oDCP_DAN.Value;
        }

        /// <summary>
        /// On validation, sets the label text and, for a window captioned as a correction,
        /// recalculates at once and flags the record as changed.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public override __Usual PreValidate(params __Usual[] x) {
            base.PreValidate(new __Usual[] {});
            this.oDCtxtPocetOsob.Value = "Počet osôb";
            if ((__Usual.__InexactEquals(this.Caption, "[Stočné-oprava]"))) {
                PrepocetDane();
                this.BolaZmena = true;
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Shows the progress window, creates the record through the list helper with
        /// InsStocneElberel as the insert callback, then opens it for editing; if the helper
        /// returns an empty result, nothing more is done.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) {
            Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", new __Usual[]{"Stočné","Nová veta"});
            // The window (its Filter dropped) is reopened on the payer's new record and an edit copy is opened for it.
            if (Utilities.Functions.NovaVetaZoznamu(this, n => Lormeza.Functions.InsStocneElberel(new __Usual[]{n})).Length == 0) //neuspesne vytvorenie novej vety
            {
                return __Usual._NIL;
            }
            // Opens the edit window on the new row before the progress window is hidden.
            this.Rôzne_Oprava();
            Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[]{});
            return this;
        }

        /// <summary>
        /// Deletes the current row after the user confirms, logs the deletion and refreshes the
        /// list, or returns to the previous view when no rows remain.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x) {
            // Record number, count, rodcis and p_dan are captured before the delete, because the
            // row is gone afterwards and P_Zurnal still needs them.
            __Usual nRec = Functions.IVarGet(__Usual.ToObject(Server), "RECNO");
            string cWord = "";
            __Usual xRodCislo = Functions.IVarGet(__Usual.ToObject(Server), "rodcis");
            __Usual xpDan = Functions.IVarGet(__Usual.ToObject(Server), "p_dan");
            string cUloha = "";
            string cMsg = "";
            __Usual ntot = Functions.IVarGet(__Usual.ToObject(Server), "reccount");
            __Usual[] args = new __Usual[]{this.Owner,"Vymazanie","Skutočne chceš vymazať?"};TextBox obox = new VO.TextBox(args);
            obox.Type = (__Usual)36;
            // Unless Show returns 6, the handler stops without touching any data.
            if ((__Usual.__InexactNotEquals(obox.Show(), 6)))
            {
                return __Usual._NIL;
            }
            Functions.__InternalSend(Global.Functions.oHodinyOkno, "Info", new __Usual[]{"odpady","Vymazanie vety"});
            cWord = (string)Functions.IVarGet(__Usual.ToObject(Server), "tmst");
            // Records which row to reposition on: "EOF" for the last row, otherwise the next row's
            // tmst, found by skipping forward and back. If the skip reaches EOF, cMsg stays empty.
            if ((__Usual.__InexactEquals(nRec, ntot)))//ide o poslednu vetu
            {
                cMsg = "EOF";
            }
            else
            {
                Functions.__InternalSend(Server, "skip", new __Usual[]{});
                if (!(bool)Functions.IVarGet(__Usual.ToObject(Server), "EOF"))
                {
                    cMsg = (string)Functions.IVarGet(__Usual.ToObject(Server), "tmst");
                    Functions.__InternalSend(Server, "skip", new __Usual[]{(__Usual)(-1)});
                }
            }
            // The row is addressed by its tmst value in the table named by G_FORMAT[0], with
            // single quotes doubled inside the literal.
            cUloha = "delete from " + Global.Functions.G_FORMAT[0] + " where tmst='" + (cWord ?? "").Replace("'", "''") + "'";
            if ((!(bool)Functions.__InternalSend(this.Owner, "StmtExec", new __Usual[]{(__Usual)(cUloha)})))
            {
                Functions.__InternalSend(this.Owner, "Rollback", new __Usual[]{});
                return __Usual._NIL;
            }
            // Local count only, used to decide below whether any rows remain.
            ntot -= 1;
            Functions.__InternalSend(this.Owner, "P_Zurnal", new __Usual[]{cWord,Global.Functions.CCODE,xRodCislo,"V","M","odpady",0,__Usual._NIL,xpDan});
            Functions.__InternalSend(this.Owner, "Commit", new __Usual[]{});
            // When the last row is gone, the handler hides the progress window and leaves through
            // _Návrat(-1) without reopening the list.
            if ((__Usual.__InexactEquals(ntot, 0)))
            {
                Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[]{});
                this._Návrat(-1);
                return __Usual._NIL;
            }
            Functions.__InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[]{});
            // Reopens the list window and passes cMsg so it can position on the neighbouring row.
            Utilities.Functions.SP4_ReOpenPoplatokOkno((__Usual[])new __Usual[]{__Usual._NIL,cMsg,__Usual._NIL,__Usual._NIL,__Usual._NIL,(__Usual)(this)});
            return this;
        }

        /// <summary>
        /// Opens a new instance of this window for the current row, passing this window as the
        /// fourth argument. If the selection is empty, it only shows a notice.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Oprava(params __Usual[] x) {
            // BOF and EOF both true means the server has no rows at all.
            if (((bool)Functions.IVarGet(__Usual.ToObject(Server), "BOF") && (bool)Functions.IVarGet(__Usual.ToObject(Server), "EOF")))
            {
                Utilities.Functions.OZT((__Usual[])new __Usual[]{"Oznam","Prázdny výber"});
                return __Usual._NIL;
            }
            // The new window takes the shared G_POPL_SIZE and sits at (1,1). EnableSto runs before
            // show, and StavRiadok is given this window.
            var objW_StocneElberel1 = new W_StocneElberel(new __Usual[]{this.Owner,__Usual._NIL,__Usual._NIL,(__Usual)(this)});objW_StocneElberel1.Size = Global.Functions.G_POPL_SIZE;
            objW_StocneElberel1.Origin = (__Usual)(new VO.Point(new __Usual[]{1,1}));
            Functions.__InternalSend(objW_StocneElberel1, "EnableSto", new __Usual[]{});
            Functions.__InternalSend(objW_StocneElberel1, "show", new __Usual[]{});
            Functions.__InternalSend(objW_StocneElberel1, "StavRiadok", new __Usual[]{(__Usual)(this)});
            return this;
        }
    }
