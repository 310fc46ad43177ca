/*
 * Handles the add, edit, confirm, cancel and delete buttons of a form that keeps a list of people
 * in a per-year table named odpady_zoznam, with Global.Functions.G_ROK appended unless it is
 * "2011". Each handler gets its controls by position in a params array and reads or writes them
 * through IVarGet/IVarPut by property name. It builds SQL text and runs it through
 * Global.Functions.oShellOkno, sending Commit on success and Rollback on failure. Editing takes
 * two steps: btnUpravit copies the selected list row into the input fields and swaps the buttons,
 * then btnOK writes the update or btnOpustit discards it, and both swap the buttons back. Inserts
 * and updates also write the optional stay dates through ZapisPobyt before the same Commit.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.RT;

namespace Z23_pelnevik
{
    public static partial class Functions
    {
        /// <summary>
        /// The names in this attribute give the order of the x array, and ArgAt reads the same
        /// indices. Reordering one without the other hands the wrong control to a variable.
        /// </summary>
        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {
        "pzoznamview",  // x[0]
        "oDCpriezv1",   // x[1]
        "oDCmeno1",     // x[2]
        "oDCdatnar1",   // x[3]
        "oDCulica1",    // x[4]
        "oDCrc",        // x[5]
        "oDCpoznamka",  // x[6]
        "oDCidzoznam",  // x[7]
        "oDCtmst",      // x[8]
        "oCCbtnPridat",  // x[9]
        "oCCbtnVymazat", // x[10]
        "oCCbtnUpravit", // x[11]
        "oCCbtnOK",     // x[12]
        "oCCbtnOpustit", // x[13]
        "oDCdatumod1",  // x[14]
        "oDCdatumdo1" })]// x[15]
        static public __Usual btnOK(params __Usual[] x)
        {
            __Usual pzoznamview = ArgAt(x, 0), oDCpriezv1 = ArgAt(x, 1), oDCmeno1 = ArgAt(x, 2), oDCdatnar1 = ArgAt(x, 3), oDCulica1 = ArgAt(x, 4), oDCrc = ArgAt(x, 5), oDCpoznamka = ArgAt(x, 6), oDCidzoznam = ArgAt(x, 7), oDCtmst = ArgAt(x, 8), oCCbtnPridat = ArgAt(x, 9), oCCbtnVymazat = ArgAt(x, 10), oCCbtnUpravit = ArgAt(x, 11), oCCbtnOK = ArgAt(x, 12), oCCbtnOpustit = ArgAt(x, 13), oDCdatumod1 = ArgAt(x, 14), oDCdatumdo1 = ArgAt(x, 15);
            string cDotaz = "";
            bool lOK;
            // Only both fields being empty is rejected, so a row with just a surname or just a
            // first name passes.
            if (XSharp.RT.Functions.Empty(ControlGet(oDCpriezv1, "value")) && XSharp.RT.Functions.Empty(ControlGet(oDCmeno1, "value")))
            {
                UTILDZN.Functions.OZT("Chyba", "Nezadané údaje pre operáciu Upraviť - zadajte priezvisko a meno");
                return __Usual._NIL;
            }
            // The table name is built the same way as Tabulka(): with G_ROK "2011" it is
            // odpady_zoznam, with "2012" it is odpady_zoznam2012.
            cDotaz = "update odpady_zoznam" + (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, "2011") ? "" : Global.Functions.G_ROK) + " set ";
            cDotaz = cDotaz + "priezv='" + SqlText(UTILDZN.Functions.PrveVelke(ControlGet(oDCpriezv1, "value"))) + "'";
            cDotaz = cDotaz + ",meno='" + SqlText(UTILDZN.Functions.PrveVelke(ControlGet(oDCmeno1, "value"))) + "'";
            // A first character that sorts before "0", such as the blank of an untyped date
            // picture, counts as no date, and ten spaces are stored instead of DToC output.
            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(ControlGet(oDCdatnar1, "CurrentText"), 1, 1), "0") < 0)
            {
                cDotaz = cDotaz + ",datnar='" + XSharp.Core.Functions.Space(10u) + "'";
            }
            else
            {
                // The control's value is cast to a date and formatted with DToC, so the stored
                // text follows the runtime's date format setting.
                cDotaz = cDotaz + ",datnar='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.DToC((__Date)ControlGet(oDCdatnar1, "value"))) + "'";
            }
            cDotaz = cDotaz + ",ulica='" + SqlText(UTILDZN.Functions.PrveVelke(ControlGet(oDCulica1, "value"))) + "'";
            cDotaz = cDotaz + ",rc='" + SqlText(ControlGet(oDCrc, "value")) + "'";
            cDotaz = cDotaz + ",poznamka='" + SqlText(ControlGet(oDCpoznamka, "value")) + "'";
            // The id value is taken as text and reduced to its digits so the key reads like
            // idzoznam=42.
            cDotaz = cDotaz + " where idzoznam=" + SqlDigits(XSharp.RT.Functions.AsString(ControlGet(oDCidzoznam, "value")));
            // Because && short-circuits, ZapisPobyt runs only after the update succeeds. It gets
            // the id converted with Val as the value for the ? in "idzoznam=?".
            lOK = (bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cDotaz) && ZapisPobyt(oDCdatumod1, oDCdatumdo1, "idzoznam=?", XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(ControlGet(oDCidzoznam, "value"))));
            if (!lOK)
            {
                // Either failure rolls back both statements and returns without clearing anything,
                // so the entered values and the edit-mode buttons stay for another attempt.
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // The steps below run only after Commit: NaplnZoznam gets the tmst value and list
                // view, the buttons are restored as btnOpustit restores them, and the inputs are
                // cleared.
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
                NaplnZoznam(ControlGet(oDCtmst, "value"), pzoznamview);
                XSharp.RT.Functions.Send(oCCbtnPridat, "show");
                XSharp.RT.Functions.Send(oCCbtnVymazat, "show");
                XSharp.RT.Functions.Send(oCCbtnUpravit, "show");
                XSharp.RT.Functions.Send(oCCbtnOK, "hide");
                XSharp.RT.Functions.Send(oCCbtnOpustit, "hide");
                ClearInputFields(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
                Lormeza.Functions.btnNuluj(oDCdatumod1, oDCdatumdo1);
                return __Usual._NIL;
            }
        }

        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {
        "oDCpriezv1",   // x[0]
        "oDCmeno1",     // x[1]
        "oDCdatnar1",   // x[2]
        "oDCulica1",    // x[3]
        "oDCrc",        // x[4]
        "oDCpoznamka",  // x[5]
        "oCCbtnPridat",  // x[6]
        "oCCbtnVymazat", // x[7]
        "oCCbtnUpravit", // x[8]
        "oCCbtnOK",     // x[9]
        "oCCbtnOpustit", // x[10]
        "oDCdatumod1",  // x[11]
        "oDCdatumdo1" })]// x[12]
        static public __Usual btnOpustit(params __Usual[] x)
        {
            __Usual oDCpriezv1 = ArgAt(x, 0), oDCmeno1 = ArgAt(x, 1), oDCdatnar1 = ArgAt(x, 2), oDCulica1 = ArgAt(x, 3), oDCrc = ArgAt(x, 4), oDCpoznamka = ArgAt(x, 5), oCCbtnPridat = ArgAt(x, 6), oCCbtnVymazat = ArgAt(x, 7), oCCbtnUpravit = ArgAt(x, 8), oCCbtnOK = ArgAt(x, 9), oCCbtnOpustit = ArgAt(x, 10), oDCdatumod1 = ArgAt(x, 11), oDCdatumdo1 = ArgAt(x, 12);
            // Undoes the button swap that btnUpravit made, giving back the add/delete/edit buttons
            // and hiding confirm/cancel. Nothing is written to the database.
            XSharp.RT.Functions.Send(oCCbtnPridat, "show");
            XSharp.RT.Functions.Send(oCCbtnVymazat, "show");
            XSharp.RT.Functions.Send(oCCbtnUpravit, "show");
            XSharp.RT.Functions.Send(oCCbtnOK, "hide");
            XSharp.RT.Functions.Send(oCCbtnOpustit, "hide");
            // Clears the same six input fields and the two stay-date controls that btnOK clears
            // after a successful update.
            ClearInputFields(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
            Lormeza.Functions.btnNuluj(oDCdatumod1, oDCdatumdo1);
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {
        "pZoznamview",  // x[0]
        "oDCpriezv1",   // x[1]
        "oDCmeno1",     // x[2]
        "oDCdatnar1",   // x[3]
        "oDCulica1",    // x[4]
        "oDCrc",        // x[5]
        "oDCpoznamka",  // x[6]
        "oDCtmst",      // x[7]
        "oDCdatumod1",  // x[8]
        "oDCdatumdo1" })]// x[9]
        static public __Usual btnPridat(params __Usual[] x)
        {
            __Usual pZoznamview = ArgAt(x, 0), oDCpriezv1 = ArgAt(x, 1), oDCmeno1 = ArgAt(x, 2), oDCdatnar1 = ArgAt(x, 3), oDCulica1 = ArgAt(x, 4), oDCrc = ArgAt(x, 5), oDCpoznamka = ArgAt(x, 6), oDCtmst = ArgAt(x, 7), oDCdatumod1 = ArgAt(x, 8), oDCdatumdo1 = ArgAt(x, 9);
            // The timestamp is only checked for NIL, and a NIL result stops the insert before any
            // SQL is built.
            __Usual nTimeStamp = UTILDZN.Functions.ZistiTimeStamp();
            string cDotaz = "";
            bool lOK;
            if (XSharp.RT.Functions.IsNil(nTimeStamp))
            {
                UTILDZN.Functions.OZT("Chyba", "Nulové TimeStamp");
                return __Usual._NIL;
            }
            if (XSharp.RT.Functions.Empty(ControlGet(oDCpriezv1, "value")) && XSharp.RT.Functions.Empty(ControlGet(oDCmeno1, "value")))
            {
                UTILDZN.Functions.OZT("Chyba", "Nezadané údaje pre operáciu Pridať - zadajte priezvisko a meno");
                return __Usual._NIL;
            }
            // The insert lists no column names, so the value order below has to match the table's
            // column order exactly.
            cDotaz = "insert into odpady_zoznam" + (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, "2011") ? "" : Global.Functions.G_ROK) + " values(";
            // The first value is the tmst control's value, which the ZapisPobyt subquery matches
            // against vla_tmst.
            cDotaz = cDotaz + "'" + SqlText(ControlGet(oDCtmst, "value")) + "'";
            // Here SqlText runs before PrveVelke, while btnOK applies them in the opposite order.
            cDotaz = cDotaz + ",'" + UTILDZN.Functions.PrveVelke(SqlText(ControlGet(oDCpriezv1, "value"))) + "'";
            cDotaz = cDotaz + ",'" + UTILDZN.Functions.PrveVelke(SqlText(ControlGet(oDCmeno1, "value"))) + "'";
            // Uses the same blank-date rule as btnOK: a first character before "0" stores ten
            // spaces.
            if (XSharp.RT.Functions.__StringCompare(XSharp.RT.Functions.SubStr(ControlGet(oDCdatnar1, "CurrentText"), 1, 1), "0") < 0)
            {
                cDotaz = cDotaz + ",'" + XSharp.Core.Functions.Space(10u) + "'";
            }
            else
            {
                cDotaz = cDotaz + ",'" + XSharp.RT.Functions.DToC((__Date)ControlGet(oDCdatnar1, "value")) + "'";
            }
            cDotaz = cDotaz + ",'" + SqlText(ControlGet(oDCrc, "value")) + "'";
            cDotaz = cDotaz + ",'" + SqlText(ControlGet(oDCulica1, "value")) + "'";
            cDotaz = cDotaz + ",'" + SqlText(ControlGet(oDCpoznamka, "value")) + "'";
            cDotaz = cDotaz + ")";
            // The new row has no id in hand, so the stay dates target the highest idzoznam whose
            // vla_tmst equals the tmst value just inserted.
            lOK = (bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cDotaz) && ZapisPobyt(oDCdatumod1, oDCdatumdo1, "idzoznam=(select max(idzoznam) from " + Tabulka() + " where vla_tmst=?)", ControlGet(oDCtmst, "value"));
            if (!lOK)
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // On success the buttons are left untouched, because adding never hides them. Only
                // the list is passed to NaplnZoznam and the inputs are cleared.
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
                NaplnZoznam(ControlGet(oDCtmst, "value"), pZoznamview);
                ClearInputFields(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
                Lormeza.Functions.btnNuluj(oDCdatumod1, oDCdatumdo1);
                return __Usual._NIL;
            }
        }

        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {
        "oDCZoznamView",  // x[0]
        "oDCidzoznam",    // x[1]
        "oDCpriezv1",     // x[2]
        "oDCmeno1",       // x[3]
        "oDCrc",          // x[4]
        "oDCdatnar1",     // x[5]
        "oDCulica1",      // x[6]
        "oDCpoznamka",    // x[7]
        "oCCbtnPridat",  // x[8]
        "oCCbtnVymazat", // x[9]
        "oCCbtnUpravit", // x[10]
        "oCCbtnOK",      // x[11]
        "oCCbtnOpustit", // x[12]
        "oDCdatumod1",   // x[13]
        "oDCdatumdo1" })]// x[14]
        static public __Usual btnUpravit(params __Usual[] x)
        {
            __Usual oDCZoznamView = ArgAt(x, 0), oDCidzoznam = ArgAt(x, 1), oDCpriezv1 = ArgAt(x, 2), oDCmeno1 = ArgAt(x, 3), oDCrc = ArgAt(x, 4), oDCdatnar1 = ArgAt(x, 5), oDCulica1 = ArgAt(x, 6), oDCpoznamka = ArgAt(x, 7), oCCbtnPridat = ArgAt(x, 8), oCCbtnVymazat = ArgAt(x, 9), oCCbtnUpravit = ArgAt(x, 10), oCCbtnOK = ArgAt(x, 11), oCCbtnOpustit = ArgAt(x, 12), oDCdatumod1 = ArgAt(x, 13), oDCdatumdo1 = ArgAt(x, 14);
            // GetSelectedItem gives null when no row is selected, and that case is rejected below.
            VO.ListViewItem _cpath = (VO.ListViewItem)__Usual.ToObject(XSharp.RT.Functions.Send(oDCZoznamView, "GetSelectedItem"));
            if (_cpath == null)
            {
                UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
                return __Usual._NIL;
            }
            else
            {
                // Copies columns of the selected list row into the controls by column symbol.
                // oDCidzoznam is the key that btnOK later uses in its WHERE clause.
                ControlPut(oDCidzoznam, "value", _cpath.GetText(FormControlSymbols._idzoznam));
                ControlPut(oDCpriezv1, "value", _cpath.GetText(FormControlSymbols._priezv));
                ControlPut(oDCpriezv1, "value", _cpath.GetText(FormControlSymbols._priezv));
                ControlPut(oDCmeno1, "value", _cpath.GetText(FormControlSymbols._meno));
                ControlPut(oDCrc, "value", _cpath.GetText(FormControlSymbols._rc));
                ControlPut(oDCdatnar1, "value", _cpath.GetText(FormControlSymbols._datnar));
                ControlPut(oDCulica1, "value", _cpath.GetText(FormControlSymbols._ulica));
                ControlPut(oDCpoznamka, "value", _cpath.GetText(FormControlSymbols._poznamka));
                // Only oDCdatumod1 is tested, so a form passing one stay-date control must pass
                // both. When fewer than 15 arguments are given, ArgAt returns NIL and both are
                // skipped.
                if (!XSharp.RT.Functions.IsNil(oDCdatumod1)) { ControlPut(oDCdatumod1, "value", _cpath.GetText(FormControlSymbols._datumod1)); ControlPut(oDCdatumdo1, "value", _cpath.GetText(FormControlSymbols._datumdo1)); }
                // Puts the form into edit mode, so only confirm (btnOK) or cancel (btnOpustit) can
                // be pressed next.
                XSharp.RT.Functions.Send(oCCbtnPridat, "hide");
                XSharp.RT.Functions.Send(oCCbtnVymazat, "hide");
                XSharp.RT.Functions.Send(oCCbtnUpravit, "hide");
                XSharp.RT.Functions.Send(oCCbtnOK, "show");
                XSharp.RT.Functions.Send(oCCbtnOpustit, "show");
            }
            return __Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {
        "oDCtmst",  // x[0]
        "pZoznamview" })]   // x[1]
        static public __Usual btnVymazat(params __Usual[] x)
        {
            __Usual oDCtmst = ArgAt(x, 0), pZoznamview = ArgAt(x, 1);
            bool lOK;
            string cDotaz = "", cIDzoznam = "";
            // Works on whatever row is selected in the list view, with no input fields involved.
            VO.ListViewItem _cpath = (VO.ListViewItem)__Usual.ToObject(XSharp.RT.Functions.Send(pZoznamview, "GetSelectedItem"));
            if (_cpath == null)
            {
                UTILDZN.Functions.OZT("Chyba", "Neoznačená položka");
                return __Usual._NIL;
            }
            // The id is read before the confirmation, and SqlDigits keeps only its digits for the
            // WHERE clause.
            cIDzoznam = (string)_cpath.GetText(FormControlSymbols._idzoznam);
            // The prompt shows surname and first name from the row. Declining returns without
            // touching the database.
            if (!(bool)UTILDZN.Functions.OznamOtazka("Skutocne chceš vymazať ?", _cpath.GetText(FormControlSymbols._priezv) + " " + _cpath.GetText(FormControlSymbols._meno)))
            {
                return __Usual._NIL;
            }
            // Deletes only the member row. No stay-date statement is run for the delete.
            cDotaz = "delete from odpady_zoznam" + (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, "2011") ? "" : Global.Functions.G_ROK) + " where idzoznam=" + SqlDigits(cIDzoznam);
            lOK = (bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cDotaz);
            if (!lOK)
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
                NaplnZoznam(ControlGet(oDCtmst, "value"), pZoznamview);
                return __Usual._NIL;
            }
        }

        /// <summary>
        /// The stay of a member (datumod1, datumdo1, typed as dd.mm.yyyy), which only the Weldator form has: with its fields
        /// given it is written to the member row cKde (one parameter uKde) in the open transaction; without them nothing is done.
        /// </summary>
        private static bool ZapisPobyt(__Usual oDCdatumod1, __Usual oDCdatumdo1, string cKde, __Usual uKde)
        {
            // With no stay-date controls, || returns true without running anything, so callers
            // combining it with && go on to Commit. Otherwise Vykonaj gets the two trimmed date
            // strings and then uKde for the ? placeholders, in that order.
            return XSharp.RT.Functions.IsNil(oDCdatumod1) || Lormeza.Functions.Vykonaj("update " + Tabulka() + " set datumod1=?, datumdo1=? where " + cKde,
                XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(ControlGet(oDCdatumod1, "value"))), XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(ControlGet(oDCdatumdo1, "value"))), uKde);
        }

        /// <summary>
        /// Example: G_ROK "2011" gives "odpady_zoznam", while "2013" gives "odpady_zoznam2013".
        /// </summary>
        private static string Tabulka() => "odpady_zoznam" + (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, "2011") ? "" : Global.Functions.G_ROK);

        private static __Usual ArgAt(__Usual[] x, int index)
        {
            // A missing array or an index past its end yields NIL. Callers can therefore pass
            // fewer arguments, and the trailing controls read as NIL.
            return x != null && index < x.Length ? x[index] : __Usual._NIL;
        }

        private static __Usual ControlGet(__Usual control, string name)
        {
            // Reads a property by its name string at runtime, such as "value" or "CurrentText", on
            // the object wrapped in the usual.
            return XSharp.RT.Functions.IVarGet(__Usual.ToObject(control), name);
        }

        private static void ControlPut(__Usual control, string name, __Usual value)
        {
            // Sets a property by name at runtime. btnUpravit uses this to fill the form from the
            // list row.
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(control), name, value);
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside '...' in SQL, for example O'Neil
        /// becomes O''Neil. NIL (a field never typed into) gives "".
        /// </summary>
        private static string SqlText(__Usual value)
        {
            // Any value that is not NIL is turned into text with AsString before the quotes are
            // doubled.
            string text = XSharp.RT.Functions.IsNil(value) ? "" : XSharp.RT.Functions.AsString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        private static string SqlDigits(string value)
        {
            // Keeps only digit characters, so " 42" becomes "42". A null input is treated as an
            // empty string.
            return new string((value ?? "").Where(char.IsDigit).ToArray());
        }
    }
}
