/*
 * Urok1Okno is a data window whose handlers run sum, search and filter actions against its server,
 * with the status shown in the caption. EditFocusChange stores the name of the last focused field
 * in Global.Functions.pFokusMenoDBFPrem, and _Suma, _Hľadaj and _Filter read it to choose the
 * column they act on when the form view is active. _Suma first tries an SQL SUM that uses the
 * owner's current where clause. If that fails, it adds up the column by stepping through the
 * server's records. StavRiadok rebuilds the caption from its bracketed part, the record position,
 * and any active filter and order.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using XSharp.VO;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;




    public partial class Urok1Okno : DataWindow
    {
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Pokračuj(params __Usual[] x)
        {
            // The whole action is handed to the shared DialogUtils routine, with this window
            // passed in.
            DialogUtils.Functions._Pokračuj(this);
            return this;
        }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Suma(params __Usual[] x)
        {
            // The result starts at 0, so it stays 0 if the query returns NIL, and the fallback
            // loop can add each value to it.
            __Usual rslt = 0;
            __Usual oSQL, oSumaDlg;
            string lSqlWhere = "", lSql = "";
            //
            Global.Functions.PodmSuma = "";
            // In browse view the column is the browser's current column. In form view it is the
            // field last recorded by EditFocusChange. In any other view PodmSuma stays empty.
            if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
            {
                Global.Functions.PodmSuma = (string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
            }
            else if ((__Symbol)CurrentView == FormFieldSymbols._formview)
            {
                Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
            }
            // The server's FIELDInfo result for the column is compared with "N". Anything else
            // gets a warning and returns NIL, so no query is built.
            if (__Usual.__InexactNotEquals(Send(Server, "FIELDInfo", 2, Global.Functions.PodmSuma), "N"))
            {
                DialogUtils.Functions.OZT("Upozornenie", "Nenumerické pole");
                return __Usual._NIL;
            }
            //
            lSql = "select PoplSuma = SUM(" + Global.Functions.PodmSuma + ") from ";
            //
            lSql += (string)IVarGet(__Usual.ToObject(Server), "NAME");
            //
            lSqlWhere = (string)Send(Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
            if (Len(lSqlWhere) != 0)
            {
                lSql += " where " + lSqlWhere;
            }
            // The oHodinyOkno window shows "Suma" and the column while the query runs, and it is
            // hidden before any error is handled.
            Send(Global.Functions.oHodinyOkno, "info", "Suma", Global.Functions.PodmSuma);
            oSQL = new VO.SQLSelect(lSql, Global.Functions.oSpojenie1);
            Send(oSQL, "execute");
            Send(Global.Functions.oHodinyOkno, "hide");
            if (DialogUtils.Functions.ShowSelError_xide(false, false, oSQL))
            {
                // A NIL PoplSuma leaves rslt at 0 rather than passing NIL to the dialog.
                if (__Usual.__InexactNotEquals(IVarGet(__Usual.ToObject(oSQL), "PoplSuma"), __Usual._NIL))
                {
                    rslt = IVarGet(__Usual.ToObject(oSQL), "PoplSuma");
                }
            }
            else
            {
                // This is the fallback when ShowSelError_xide returns false. The record number is
                // saved first, and notifications are suspended while the server is walked from
                // gotop to EOF. The saved record is restored before notifications resume.
                int lRecNo = (int)IVarGet(__Usual.ToObject(Server), "REcNO");
                Send(Server, "gotop");
                Send(Server, "SuspendNotification");
                while (!(bool)IVarGet(__Usual.ToObject(Server), "EOF"))
                {
                    rslt += Send(Server, "GetData", Global.Functions.PodmSuma);
                    Send(Server, "skip");
                }
                Send(Server, "goto", lRecNo);
                Send(Server, "ResetNotification");
            }
            // oSQL is closed on both paths before the dialog opens.
            Send(oSQL, "close");
            oSQL = __Usual._NIL;
            oSumaDlg = new SumaDlg(this);
            Send(oSumaDlg, "SetText", rslt);
            Send(oSumaDlg, "show");
            //
            StavRiadok();
            return this;
        }
        //
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Hľadaj(params __Usual[] x)
        {
            // lModSpecialOrder is true only in browse view. The list names fields that cannot be
            // searched from the form view.
            __Usual lModSpecialOrder = ((__Symbol)CurrentView == FormFieldSymbols._browseview) ? true : false, lPoleyList = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
            // In form view a focused field is refused if its upper-cased name is in the list or
            // starts with "SINGLE_". AScanExact returns a position greater than 0 when it finds a
            // match.
            if (!(bool)lModSpecialOrder && (AScanExact((__Array)lPoleyList, Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_"))
            {
                DialogUtils.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
                return __Usual._NIL;
            }
            // Focus goes back to the browser before the shared search routine runs on the server.
            Send(Browser, "SetFocus");
            DialogUtils.Functions._Hladaj(this, Server);
            return this;
        }
        //
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Filter(params __Usual[] x)
        {
            __Usual lModSpecialOrder = ((__Symbol)CurrentView == FormFieldSymbols._browseview) ? true : false, lPoleyList = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
            __Usual lErrFilter = false;
            // Unlike _Hľadaj, an invalid field does not stop the handler here. The error flag is
            // passed on to _POMOCNA_Filter instead.
            if (!(bool)lModSpecialOrder && (AScanExact((__Array)lPoleyList, Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_"))
            {
                DialogUtils.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
                lErrFilter = true;
            }
            Send(Browser, "SetFocus");
            // When _POMOCNA_Filter returns true, an open oVymerOkno is ended and the global is
            // cleared.
            if (POMOCNE.Functions._POMOCNA_Filter(this.Caption, __Usual._NIL, lErrFilter, this))
            {
                // uzatvori vymer k filtru
                if (Global.Functions.oVymerOkno != null)
                {
                    Send(Global.Functions.oVymerOkno, "EndWindow", true);
                    Global.Functions.oVymerOkno = null;
                }
            }
            // The InfoDokladyListview refresh for G_RODCIS runs whether or not filtering
            // succeeded.
            DialogUtils.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
            return __Usual._NIL;
        }
        [ClipperCallingConvention(new string[] { "ppointer" })]
        public virtual __Usual StavRiadok(params __Usual[] x)
        {
            // The optional window argument defaults to this window when it is missing or NIL.
            __Usual OknoMy = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
            //
            __Usual lOkno, lZaciatok, lKoniec;
            string lCaption;
            if (OknoMy != __Usual._NIL)
            {
                lOkno = (OknoMy);
            }
            else
            {
                lOkno = (this);
            }
            //
            lZaciatok = At("[", (string)IVarGet(__Usual.ToObject(lOkno), "Caption"));
            lKoniec = At("]", (string)IVarGet(__Usual.ToObject(lOkno), "Caption"));
            // At returns 0 when a bracket is missing. In that case the shell shows a warning and
            // the caption is left unchanged.
            if (lZaciatok == 0 || lKoniec == 0)
            {
                Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", IVarGet(__Usual.ToObject(lOkno), "Caption") + "-caption nemá tvar [...]");
                return __Usual._NIL;
            }
            // Only the bracketed part is kept, so status text from earlier calls is dropped. For
            // example, in "Úrok [U1]  Veta:5/20", "[" is at 6 and "]" at 9, so SubStr(6, 4) gives
            // "[U1]".
            lCaption = SubStr(IVarGet(__Usual.ToObject(lOkno), "Caption"), lZaciatok, lKoniec - lZaciatok + 1);
            //
            if (OknoMy == __Usual._NIL)
            {
                // Str with width 6 pads the record number and AllTrim removes the padding, so 5
                // becomes "5".
                lCaption += "  Veta:" + AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(lOkno), "Server")), "RecNo"), 6));
            }
            else
            {
                lCaption += "  Veta:" + AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(lOkno), "server")), "RecNo"), 6));
            }
            lCaption += "/";
            lCaption += AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(lOkno), "server")), "RecCount"), 6));
            //
            if (Len(Global.Functions.UnicavoFilter) != 0)
            {
                lCaption += " Filter:" + Global.Functions.UnicavoFilter;
            }
            if (Len(Global.Functions.SQL_BYORDER) != 0)
            {
                lCaption += " Index:" + Global.Functions.SQL_BYORDER;
            }
            IVarPut(__Usual.ToObject(lOkno), "Caption", lCaption);
            return __Usual._NIL;
        }
        //
        [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
        public override __Usual EditFocusChange(params __Usual[] x)
        {
            __Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
            // The base handler runs first. A field name is recorded only on GotFocus, so the last
            // focused field stays recorded after focus leaves it.
            base.EditFocusChange(oEditFocusChangeEvent);
            //
            if ((bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
            {
                Global.Functions.pFokusMenoDBFPrem = (string)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
            }
            return __Usual._NIL;
        }
        //
        [ClipperCallingConvention(new string[] { "oMouseEvent" })]
        public override __Usual MouseButtonDoubleClick(params __Usual[] x)
        {
            __Usual oMouseEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
            //
            var lModSpecialOrder = ((__Symbol)CurrentView == FormFieldSymbols._browseview) ? true : false;
            // Outside browse view a double-click calls Rôzne_Riadok. In browse view it calls
            // Rôzne_Obraz.
            if (!(lModSpecialOrder))
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
            return this;
        }
    }
