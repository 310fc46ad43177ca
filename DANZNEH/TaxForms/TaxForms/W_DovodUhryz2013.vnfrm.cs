/*
 * Edits one of two lookup tables chosen by the global Ciselnik value: pes_dovod_uhryz when it
 * equals "DOVOD", otherwise pes_plemena, each with an id and a dovod column. The class runs in two
 * modes, chosen in PostInit. With no extra argument it is the list window. Rôzne_Oprava hides that
 * list and opens a second instance, passing the list as the extra argument, and the new instance
 * keeps it as oAktBrowser and shows a single-row edit form. The form writes its text back through
 * UpdateOkno and moves the parent list with _Dopredu and _Späť, while BolaZmena carries pending
 * edits from PreValidate to those save points. SQL text runs through StmtExec on the shell window,
 * followed by Commit or Rollback.
 */
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace TaxForms
{
    public partial class W_DovodUhryz2013 : VO.DataDialog
    {
        /// <summary>
        /// Message-box style used by both confirmation prompts; the prompts then compare the Show
        /// result with 6.
        /// </summary>
        private const int BoxYesNoQuestion = 36;

        protected VO.DataColumn oDBDOVOD;
        protected VO.SingleLineEdit oDCDovod;
        protected VO.FixedText oDCtxtDovod;
        /// <summary>
        /// Parent list window in edit mode, set from uExtra in PostInit. It stays null in list
        /// mode, which Opustiť checks before showing it.
        /// </summary>
        protected object oAktBrowser;
        /// <summary>
        /// Set by PreValidate in edit mode and cleared only after UpdateOkno commits successfully,
        /// so a failed update leaves the edit still pending.
        /// </summary>
        protected bool BolaZmena;

        public virtual __Usual Dovod
        {
            // Reads and writes the dovod field of this dialog's own server, not the parent list's.
            get { return this.FIELDGET(ColumnSymbols._dovod); }
            set { this.FIELDPUT(ColumnSymbols._dovod, value); }
        }

        /// <summary>
        /// Fetches the "server" instance variable of a window, so row state such as id, BOF, EOF
        /// and RecNo can be read from the parent list.
        /// </summary>
        private static object ServerOf(object owner)
        {
            return __Usual.ToObject(RT.IVarGet(owner, "server"));
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a single-quoted SQL literal; for
        /// example "it's" becomes "it''s", and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual EnableDovodUhryz(params __Usual[] x)
        {
            // Called by Rôzne_Oprava on the new edit window before Show, so the field is editable
            // by the time the form appears.
            oDCDovod.ReadOnly = false;
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual InsDovodUhryz(params __Usual[] x)
        {
            string cSql;
            string cStat;
            bool lOK;

            // lPlemena is true when Ciselnik equals "DOVOD", and that case inserts into
            // pes_dovod_uhryz.
            bool lPlemena = RT.__StringEquals(TaxForms.Functions.Ciselnik, "DOVOD");
            // The timestamp becomes the new row's id, and the row starts with a single blank as
            // its text.
            cStat = (string)UTILDZN.Functions.ZistiTimeStamp();
            if (lPlemena)
            {
                cSql = "insert into pes_dovod_uhryz select '" + cStat + "',' '";
            }
            else
            {
                cSql = "insert into pes_plemena select '" + cStat + "',' '";
            }

            lOK = (bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (!lOK)
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback"); // pre istotu
                // An empty result tells Rôzne_Nová_veta that the insert failed. On success this
                // method does not commit; the caller does.
                cStat = "";
            }

            return cStat;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual NaplnOkno(params __Usual[] x)
        {
            // Copies the parent list's current dovod value, with trailing blanks removed, so the
            // form shows the row the list is positioned on.
            oDCDovod.Value = Core.RTrim((string)RT.IVarGet(oAktBrowser, "dovod"));
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Dopredu(params __Usual[] x)
        {
            RT.Send(Global.Functions.oHodinyOkno, "Info", "     >>", " ");
            // Pending text is saved before the list moves, otherwise the update would be applied
            // to the next row's id.
            if (BolaZmena)
            {
                UpdateOkno();
                RT.Send(this.Menu, "DisableItem", 14181);
                RT.Send(Global.Functions.oShellOkno, "commit");
            }
            RT.Send(oAktBrowser, "skip");
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            // After skipping past the last row the list is at EOF, so the form is not refilled and
            // only a tone sounds; the form keeps showing the previous text.
            if ((bool)RT.IVarGet(ServerOf(oAktBrowser), "EOF"))
            {
                RT.Tone(100, 3);
            }
            else
            {
                NaplnOkno();
                StavRiadok(new __Usual(oAktBrowser));
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Návrat(params __Usual[] x)
        {
            // Clears the global sort and filter strings that StavRiadok appends to a caption.
            Global.Functions.SQL_BYORDER = "";
            Global.Functions.UnicavoFilter = "";
            EndWindow(true);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual _Späť(params __Usual[] x)
        {
            RT.Send(Global.Functions.oHodinyOkno, "Info", "     <<", " ");
            if (BolaZmena)
            {
                UpdateOkno();
                RT.Send(this.Menu, "DisableItem", 14182);
                RT.Send(Global.Functions.oShellOkno, "commit");
            }
            RT.Send(oAktBrowser, "skip", -1);
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            if ((bool)RT.IVarGet(ServerOf(oAktBrowser), "BOF"))
            {
                RT.Tone(100, 3);
            }
            else
            {
                NaplnOkno();
                StavRiadok(new __Usual(oAktBrowser));
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual OK(params __Usual[] x)
        {
            // The id value is read before the window closes, so the parent list can be reopened
            // on the same row.
            __Usual id = RT.IVarGet(ServerOf(oAktBrowser), "id");
            // UpdateOkno takes the id from the parent list's server, so it must run before
            // EndWindow and the reopen.
            UpdateOkno();
            RT.Send(Global.Functions.oShellOkno, "Commit");
            EndWindow(true);
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, id, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);
            RT.Send(oAktBrowser, "show");
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Opustiť(params __Usual[] x)
        {
            // With no pending edit the window closes at once. With one, only a result of 6 rolls
            // back and closes; any other answer keeps the window open with the edit intact.
            if (BolaZmena)
            {
                VO.TextBox oTb = new VO.TextBox(Global.Functions.oShellOkno, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
                oTb.Type = BoxYesNoQuestion;

                if (oTb.Show() == 6)
                {
                    RT.Send(Global.Functions.oShellOkno, "Rollback");
                }
                else
                {
                    return __Usual._NIL;
                }
            }

            EndWindow();
            if (oAktBrowser != null) RT.Send(oAktBrowser, "Show");	// the list itself has no list behind it
            return this;
        }

        [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
        public override __Usual PostInit(params __Usual[] x)
        {
            // uExtra is the fourth argument; Rôzne_Oprava fills it with the list window, and when
            // it is missing the dialog opens in list mode.
            __Usual uExtra = (x == null || x.Length < 4) ? __Usual._NIL : x[3];

            if (RT.__StringEquals(TaxForms.Functions.Ciselnik, "DOVOD"))
            {
                this.Caption = "[[Dôvody uhryznutia]";
                oDCtxtDovod.Value = "Dôvod napadnutia človeka";
            }
            else
            {
                this.Caption = "[[Plemená psov]";
                oDCtxtDovod.Value = "Plemeno psa";
            }

            if (RT.IsNil(uExtra))
            {
                this.Menu = new Z_UPDATEMENU();
                RT.Send(this.Browser, "SetStandardStyle", 0);
            }
            else
            {
                oAktBrowser = __Usual.ToObject(uExtra);
                // Edit mode switches to form view and limits input to 30 characters for reasons
                // and 40 for breeds.
                ViewAs(ColumnSymbols._formview);
                this.Menu = new UHRMENU();
                if (RT.__StringEquals(TaxForms.Functions.Ciselnik, "DOVOD"))
                {
                    // These captions contain "oprava", which PreValidate uses to tell the edit
                    // form from the list.
                    this.Caption = "[[Dôvody uhryznutia - oprava]";
                    oDCDovod.TextLimit = 30;
                }
                else
                {
                    this.Caption = "[[Plemená psov - oprava]";
                    oDCDovod.TextLimit = 40;
                }

                NaplnOkno();
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual PreValidate(params __Usual[] x)
        {
            // Any validation in the edit form counts as a change, so _Dopredu, _Späť and Opustiť
            // treat the row as edited even if the text is unchanged.
            base.PreValidate();
            if (Core.At("oprava", (string)this.Caption) != 0)
            {
                BolaZmena = true;
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
        {
            string cLastId = "";
            // The returned timestamp is the new row's id. The list is committed and reopened on
            // that id, and an edit form is then opened for the blank row.
            cLastId = (string)InsDovodUhryz();
            if (string.IsNullOrEmpty(cLastId))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cLastId, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            Rôzne_Oprava();
            return this;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Oprava(params __Usual[] x)
        {
            object server = __Usual.ToObject(this.Server);
            // BOF and EOF both true means the result set is empty, so there is no row to edit.
            if ((bool)RT.IVarGet(server, "BOF") && (bool)RT.IVarGet(server, "EOF"))
            {
                UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
                return __Usual._NIL;
            }

            this.Hide();
            // Passing this as the fourth argument makes the new instance start in edit mode, with
            // this list as its oAktBrowser.
            W_DovodUhryz2013 oDW06 = new W_DovodUhryz2013(Global.Functions.oShellOkno, __Usual._NIL, __Usual._NIL, this);
            oDW06.EnableDovodUhryz();
            oDW06.Show(3);
            return this;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
        {
            bool lOk;
            string cSql = "";
            string idx = "";
            string cLastId = "";
            bool lPlemena;

            VO.TextBox oTb = new VO.TextBox(Global.Functions.oShellOkno, "Vymazanie", "Skutocne chceš vymazať ?");
            oTb.Type = BoxYesNoQuestion;
            if (oTb.Show() != 6)
            {
                return __Usual._NIL;
            }

            object server = __Usual.ToObject(this.Server);
            // The next row's id is taken before deleting so the list can reopen there. The cursor
            // steps back so it still points at the row being deleted. At the end of the list the
            // text "EOF" is passed as the id instead.
            idx = Core.AllTrim(RT.AsString(RT.IVarGet(server, "id")));
            RT.Send(this.Server, "skip");
            if (!(bool)RT.IVarGet(server, "EOF"))
            {
                cLastId = Core.AllTrim(RT.AsString(RT.IVarGet(server, "id")));
                RT.Send(this.Server, "skip", -1);
            }
            else
            {
                cLastId = "EOF";
            }

            lPlemena = RT.__StringEquals(TaxForms.Functions.Ciselnik, "DOVOD");
            if (lPlemena)
            {
                cSql = "delete from pes_dovod_uhryz where id='" + idx + "'";
            }
            else
            {
                cSql = "delete from pes_plemena where id='" + idx + "'";
            }

            lOk = (bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (!lOk)
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback"); // pre istotu
                return __Usual._NIL;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");

            // With no rows left the window closes through _Návrat; otherwise the list is reopened
            // on the row that followed the deleted one.
            if (RT.IVarGet(server, "RecCount") == 0)
            {
                _Návrat();
            }
            else
            {
                UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cLastId, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual UpdateOkno(params __Usual[] x)
        {
            string cSql;
            bool lOK;
            if (RT.__StringEquals(TaxForms.Functions.Ciselnik, "DOVOD"))
            {
                // Both tables keep their text in a column named dovod; the text is trimmed, and
                // quotes are doubled by SqlText.
                cSql = "update pes_dovod_uhryz set dovod='" +
                    SqlText(Core.AllTrim((string)oDCDovod.CurrentText));
            }
            else
            {
                cSql = "update pes_plemena set dovod='" +
                    SqlText(Core.AllTrim((string)oDCDovod.CurrentText));
            }
            // The row is addressed by the parent list's current id, so this method works only in
            // edit mode, where oAktBrowser is set.
            cSql += "' where id='" + Core.AllTrim(RT.AsString(RT.IVarGet(ServerOf(oAktBrowser), "id"))) + "'";

            lOK = (bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (!lOK)
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                RT.Send(Global.Functions.oShellOkno, "Commit");
            }
            // Reached only after a successful commit; the failure branch returns earlier and
            // leaves BolaZmena set.
            BolaZmena = false;
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "ppointer" })]
        public virtual __Usual StavRiadok(params __Usual[] x)
        {
            object oTmp;
            // With no argument the status goes into this window's caption; _Dopredu and _Späť pass
            // the parent list instead.
            if (x == null || x.Length < 1 || RT.IsNil(x[0]))
            {
                oTmp = this;
            }
            else
            {
                oTmp = __Usual.ToObject(x[0]);
            }

            // The caption must start with a bracketed title. Its text up to the first "]" is kept
            // and the status is rebuilt after it, so repeated calls replace the old status instead
            // of adding to it.
            int c1 = (int)Core.At("[", (string)RT.IVarGet(oTmp, "Caption"));
            int c2 = (int)Core.At("]", (string)RT.IVarGet(oTmp, "Caption"));
            if (c1 == 0 || c2 == 0)
            {
                RT.Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", (string)RT.IVarGet(oTmp, "Caption") + "-caption nemá tvar [...]");
            }
            else
            {
                // For "[[Plemená psov]" c1 is 1 and c2 is 15, so the substring keeps all 15
                // characters, and the caption becomes, for example, "[[Plemená psov]  Veta:3/12".
                string stav = (string)RT.SubStr(RT.IVarGet(oTmp, "Caption"), c1, c2 - c1 + 1);
                stav += "  Veta:" + Core.AllTrim(RT.Str(RT.IVarGet(ServerOf(oTmp), "RecNo"), 6));
                stav += "/" + Core.AllTrim(RT.Str(RT.IVarGet(ServerOf(oTmp), "RecCount"), 6));
                if (!string.IsNullOrEmpty(Global.Functions.UnicavoFilter))
                {
                    stav += " Filter:" + Global.Functions.UnicavoFilter;
                }
                if (!string.IsNullOrEmpty(Global.Functions.SQL_BYORDER))
                {
                    stav += " Index:" + Global.Functions.SQL_BYORDER;
                }
                RT.IVarPut(oTmp, "Caption", stav);
            }
            return __Usual._NIL;
        }
    }
}
