/*
 * Runs the button events of a form that adds, edits and deletes rows of the odpady_zoznam table.
 * The table name gets the G_ROK suffix unless G_ROK is "2011". Each handler receives its controls
 * as positional arguments. btnUpravit copies the selected list row into the edit controls and
 * shows only OK and Opustit. btnOK then writes those values back with an UPDATE, while btnOpustit
 * drops them; both restore the buttons and clear the fields. btnPridat and btnVymazat insert or
 * delete directly. Each write runs StmtExec on the shared oShellOkno, then Commit or Rollback, and
 * refreshes the list through NaplnZoznam.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Lormeza
{
    public static partial class Functions
    {
        /// <summary>
        /// The name list fixes the argument order; the body reads the controls by index, so callers
        /// must pass them in exactly this order.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pzoznamview", "oDCpriezv1", "oDCmeno1", "oDCdatnar1", "oDCulica1", "oDCrc", "oDCpoznamka", "oDCidzoznam", "oDCtmst", "oCCbtnPridat", "oCCbtnVymazat", "oCCbtnUpravit", "oCCbtnOK", "oCCbtnOpustit" })]
        public static __Usual btnOK(params __Usual[] x)
        {
            __Usual _pZoznamView, _EditPriezvisko, _EditMeno, _EditdatumNar, _EditUlica, _Edit_rc, _EditPoznamka, _idzoznam, _oDCtmst, _oDCBtnPridat, _oDCBtnVymazat, _oDCBtnUpravit, _oDCBtnOK, _oDCBtnOpustit;

            int Isnil;
            // Isnil is the number of arguments actually passed; any position past it becomes NIL,
            // so a short call runs with NIL controls instead of failing here.
            Isnil = x != null ? x.Length : 0;
            _pZoznamView = Isnil >= 1 ? x[  0] : __Usual._NIL;
            _EditPriezvisko = Isnil >= 2 ? x[  1] : __Usual._NIL;
            _EditMeno = Isnil >= 3 ? x[  2] : __Usual._NIL;
            _EditdatumNar = Isnil >= 4 ? x[  3] : __Usual._NIL;
            _EditUlica = Isnil >= 5 ? x[  4] : __Usual._NIL;
            _Edit_rc = Isnil >= 6 ? x[  5] : __Usual._NIL;
            _EditPoznamka = Isnil >= 7 ? x[  6] : __Usual._NIL;
            _idzoznam = Isnil >= 8 ? x[  7] : __Usual._NIL;
            _oDCtmst = Isnil >= 9 ? x[  8] : __Usual._NIL;
            _oDCBtnPridat = Isnil >= 10 ? x[  9] : __Usual._NIL;
            _oDCBtnVymazat = Isnil >= 11 ? x[ 10] : __Usual._NIL;
            _oDCBtnUpravit = Isnil >= 12 ? x[ 11] : __Usual._NIL;
            _oDCBtnOK = Isnil >= 13 ? x[ 12] : __Usual._NIL;
            _oDCBtnOpustit = Isnil >= 14 ? x[ 13] : __Usual._NIL;
            
            bool       lSuccess;
            string     cSql  =  "" ;
            // Stops only when surname and first name are both empty; filling either one is enough
            // to continue.
            if (RT.Empty(ControlValue(_EditPriezvisko)) && RT.Empty(ControlValue(_EditMeno)))
            {
                Utilities.Functions.OZT("Chyba", "Nezadané údaje pre operáciu Upraviť - zadajte priezvisko a meno");
                return __Usual._NIL;
            }
            // With G_ROK "2024" the statement targets odpady_zoznam2024, while "2011" targets the
            // plain odpady_zoznam.
            cSql  =  "update odpady_zoznam" + (Global.Functions.G_ROK  ==  "2011" ? "" : Global.Functions.G_ROK) +" set " ;
            // Surname, first name and street go through PrveVelke, but rc and poznamka are stored
            // as typed; SqlText doubles any quote so the value stays inside its SQL literal.
            cSql  +=  "priezv='" +SqlText(Utilities.Functions.PrveVelke(ControlValue(_EditPriezvisko)))+"'" ;
            cSql  +=  ",meno='" +SqlText(Utilities.Functions.PrveVelke(ControlValue(_EditMeno)))+"'" ;
            // Looks at the first character of the date control's displayed text. If it sorts below
            // "0" ordinally, such as a leading space, ten spaces are stored. Otherwise the
            // control's date value is formatted with DToC and trimmed.
            if (string.CompareOrdinal(RT.SubStr(RT.IVarGet(__Usual.ToObject(_EditdatumNar), "CurrentText"),1,1), "0") < 0)
                cSql  +=  ",datnar='"+Core.Space(10)+"'";
            else
                cSql  +=  ",datnar='"+Core.AllTrim(RT.DToC((__Date)ControlValue(_EditdatumNar)))+"'";
            cSql  +=  ",ulica='" +SqlText(Utilities.Functions.PrveVelke(ControlValue(_EditUlica)))+"'" ;
            cSql  +=  ",rc='" +SqlText(ControlValue(_Edit_rc))+"'" ;
            cSql  +=  ",poznamka='" +SqlText(ControlValue(_EditPoznamka))+"'" ;
            // The id is pasted without quotes, so it must be numeric text; it comes from the id
            // control that btnUpravit filled from the selected row.
            cSql  +=  " where idzoznam="+Core.AllTrim(RT.AsString(ControlValue(_idzoznam)));
            
            // StmtExec returns the success flag that chooses between Rollback and Commit below.
            lSuccess = RT.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (! lSuccess)
            {
            // error
            RT.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
                // Reloads the list view using the tmst control's value, so the edited row shows
                // its new data.
                NaplnZoznam(ControlValue(_oDCtmst), _pZoznamView);
                
                // Returns the form to browse mode, the reverse of the switch made in btnUpravit.
                RT.Send(_oDCBtnPridat, "show");
                RT.Send(_oDCBtnVymazat, "show");
            RT.Send(_oDCBtnUpravit, "show");
            RT.Send(_oDCBtnOK, "hide");
            RT.Send(_oDCBtnOpustit, "hide");
            // Clears the six edit controls so the next add starts from empty fields.
            btnNuluj(_EditPriezvisko ,_EditMeno ,_EditdatumNar,_EditUlica ,_Edit_rc ,_EditPoznamka);

            return __Usual._NIL;

        }


        /// <summary>
        /// This argument list has no list view or tmst control, because cancelling never touches
        /// the database.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oDCpriezv1", "oDCmeno1", "oDCdatnar1", "oDCulica1", "oDCrc", "oDCpoznamka", "oCCbtnPridat", "oCCbtnVymazat", "oCCbtnUpravit", "oCCbtnOK", "oCCbtnOpustit" })]
        public static __Usual btnOpustit(params __Usual[] x)
        {
                __Usual _EditPriezvisko, _EditMeno, _EditdatumNar, _EditUlica, _Edit_rc, _EditPoznamka, _oDCBtnPridat, _oDCBtnVymazat, _oDCBtnUpravit, _oDCBtnOK, _oDCBtnOpustit;

            int Isnil;
            Isnil = x != null ? x.Length : 0;
            _EditPriezvisko = Isnil >= 1 ? x[  0] : __Usual._NIL;
            _EditMeno = Isnil >= 2 ? x[  1] : __Usual._NIL;
            _EditdatumNar = Isnil >= 3 ? x[  2] : __Usual._NIL;
            _EditUlica = Isnil >= 4 ? x[  3] : __Usual._NIL;
            _Edit_rc = Isnil >= 5 ? x[  4] : __Usual._NIL;
            _EditPoznamka = Isnil >= 6 ? x[  5] : __Usual._NIL;
            _oDCBtnPridat = Isnil >= 7 ? x[  6] : __Usual._NIL;
            _oDCBtnVymazat = Isnil >= 8 ? x[  7] : __Usual._NIL;
            _oDCBtnUpravit = Isnil >= 9 ? x[  8] : __Usual._NIL;
            _oDCBtnOK = Isnil >= 10 ? x[  9] : __Usual._NIL;
            _oDCBtnOpustit = Isnil >= 11 ? x[ 10] : __Usual._NIL;
            // Drops the pending edit by restoring the browse-mode buttons and clearing the fields;
            // nothing is written.
            RT.Send(_oDCBtnPridat, "show");
                RT.Send(_oDCBtnVymazat, "show");
                RT.Send(_oDCBtnUpravit, "show");
                RT.Send(_oDCBtnOK, "hide");
            RT.Send(_oDCBtnOpustit, "hide");
            btnNuluj(_EditPriezvisko ,_EditMeno ,_EditdatumNar,_EditUlica ,_Edit_rc ,_EditPoznamka);

            return __Usual._NIL;

        }


        /// <summary>
        /// Takes only the list view, the six edit controls and tmst; the button layout stays
        /// unchanged, because adding keeps the form in browse mode.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pZoznamview", "oDCpriezv1", "oDCmeno1", "oDCdatnar1", "oDCulica1", "oDCrc", "oDCpoznamka", "oDCtmst" })]
        public static __Usual btnPridat(params __Usual[] x)
        {
                __Usual _pZoznamView, _EditPriezvisko, _EditMeno, _EditdatumNar, _EditUlica, _Edit_rc, _EditPoznamka, _oDCtmst;

            int Isnil;
            Isnil = x != null ? x.Length : 0;
            _pZoznamView = Isnil >= 1 ? x[  0] : __Usual._NIL;
            _EditPriezvisko = Isnil >= 2 ? x[  1] : __Usual._NIL;
            _EditMeno = Isnil >= 3 ? x[  2] : __Usual._NIL;
            _EditdatumNar = Isnil >= 4 ? x[  3] : __Usual._NIL;
            _EditUlica = Isnil >= 5 ? x[  4] : __Usual._NIL;
            _Edit_rc = Isnil >= 6 ? x[  5] : __Usual._NIL;
            _EditPoznamka = Isnil >= 7 ? x[  6] : __Usual._NIL;
            _oDCtmst = Isnil >= 8 ? x[  7] : __Usual._NIL;
            
            bool       lSuccess;
            string     cSql  =  "" ;
            // Stops with a message when ZistiTimeStamp returns NIL, before any input is checked.
            __Usual    tmstStavZmluva  =  Utilities.Functions.ZistiTimeStamp();
            if (tmstStavZmluva.Equals(__Usual._NIL))
            {
                Utilities.Functions.OZT("Chyba","Nulové TimeStamp");
            return __Usual._NIL;
            }
            if (RT.Empty(ControlValue(_EditPriezvisko)) && RT.Empty(ControlValue(_EditMeno)))
            {
                Utilities.Functions.OZT("Chyba", "Nezadané údaje pre operáciu Pridať - zadajte priezvisko a meno");
                return __Usual._NIL;
            }
            // The INSERT has no column list, so the values must follow the table's column order:
            // tmst, priezv, meno, datnar, rc, ulica, poznamka. Here rc comes before ulica.
            cSql  =  "insert into odpady_zoznam" + (Global.Functions.G_ROK  ==  "2011" ? "" : Global.Functions.G_ROK);
            cSql  +=  " values(";
            cSql  +=  "'"+SqlText(ControlValue(_oDCtmst))+"'" ;
            cSql  +=  ",'" +SqlText(Utilities.Functions.PrveVelke(ControlValue(_EditPriezvisko)))+"'" ;
            cSql  +=  ",'" +SqlText(Utilities.Functions.PrveVelke(ControlValue(_EditMeno)))+"'" ;
            // Same blank-date test as in btnOK: a first character below "0" stores ten spaces,
            // otherwise DToC of the date value.
            if (string.CompareOrdinal(RT.SubStr(RT.IVarGet(__Usual.ToObject(_EditdatumNar), "CurrentText"),1,1), "0") < 0)
                cSql  +=  ",'"+Core.Space(10)+"'";
            else
                cSql  +=  ",'"+RT.DToC((__Date)ControlValue(_EditdatumNar))+"'";
            cSql  +=  ",'" +SqlText(ControlValue(_Edit_rc))+"'" ;
            cSql  +=  ",'" +SqlText(ControlValue(_EditUlica))+"'" ;
            cSql  +=  ",'" +SqlText(ControlValue(_EditPoznamka))+"'" ;
            cSql  +=  ")";
            // A failed statement is rolled back and the method returns before the list is
            // refreshed or the fields are cleared.
            lSuccess  =  RT.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (! lSuccess)
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
                NaplnZoznam(ControlValue(_oDCtmst), _pZoznamView);
                // The fields are cleared only after a successful commit; after a failure the typed
                // values stay for correction.
                btnNuluj(_EditPriezvisko ,_EditMeno ,_EditdatumNar,_EditUlica ,_Edit_rc ,_EditPoznamka);

            return __Usual._NIL;

        }


        /// <summary>
        /// The argument order differs from btnOK: the id control comes second and rc comes before
        /// the date control.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oDCZoznamView", "oDCidzoznam", "oDCpriezv1", "oDCmeno1", "oDCrc", "oDCdatnar1", "oDCulica1", "oDCpoznamka", "oCCbtnPridat", "oCCbtnVymazat", "oCCbtnUpravit", "oCCbtnOK", "oCCbtnOpustit" })]
        public static __Usual btnUpravit(params __Usual[] x)
        {
                __Usual _oDCZoznamView, _oDCidzoznam, _EditPriezvisko, _EditMeno, _EditRC, _EditdatumNar, _EditUlica, _EditPoznamka, _oDCBtnPridat, _oDCBtnVymazat, _oDCBtnUpravit, _oDCBtnOK, _oDCBtnOpustit;

            int Isnil;
            Isnil = x != null ? x.Length : 0;
            _oDCZoznamView = Isnil >= 1 ? x[  0] : __Usual._NIL;
            _oDCidzoznam = Isnil >= 2 ? x[  1] : __Usual._NIL;
            _EditPriezvisko = Isnil >= 3 ? x[  2] : __Usual._NIL;
            _EditMeno = Isnil >= 4 ? x[  3] : __Usual._NIL;
            _EditRC = Isnil >= 5 ? x[  4] : __Usual._NIL;
            _EditdatumNar = Isnil >= 6 ? x[  5] : __Usual._NIL;
            _EditUlica = Isnil >= 7 ? x[  6] : __Usual._NIL;
            _EditPoznamka = Isnil >= 8 ? x[  7] : __Usual._NIL;
            _oDCBtnPridat = Isnil >= 9 ? x[  8] : __Usual._NIL;
            _oDCBtnVymazat = Isnil >= 10 ? x[  9] : __Usual._NIL;
            _oDCBtnUpravit = Isnil >= 11 ? x[ 10] : __Usual._NIL;
            _oDCBtnOK = Isnil >= 12 ? x[ 11] : __Usual._NIL;
            _oDCBtnOpustit = Isnil >= 13 ? x[ 12] : __Usual._NIL;
            
            // GetSelectedItem gives null when no row is selected, and that case ends with a
            // message before any control is touched.
            VO.ListViewItem oDCselectedListViewItem  =  (VO.ListViewItem)__Usual.ToObject(RT.Send(_oDCZoznamView, "GetSelectedItem"));
            if (oDCselectedListViewItem == null)
            {
                Utilities.Functions.OZT("Chyba","Neoznačená položka");
                return __Usual._NIL;
            }
            
            // The id is kept in a form control because btnOK later reads it back to build its
            // WHERE clause.
            RT.IVarPut(__Usual.ToObject(_oDCidzoznam), "value", oDCselectedListViewItem.GetText(FieldSymbols._idzoznam));
            RT.IVarPut(__Usual.ToObject(_EditPriezvisko), "value", oDCselectedListViewItem.GetText(FieldSymbols._priezv));
            RT.IVarPut(__Usual.ToObject(_EditPriezvisko), "value", oDCselectedListViewItem.GetText(FieldSymbols._priezv));
            RT.IVarPut(__Usual.ToObject(_EditMeno), "value", oDCselectedListViewItem.GetText(FieldSymbols._meno));
            RT.IVarPut(__Usual.ToObject(_EditRC), "value", oDCselectedListViewItem.GetText(FieldSymbols._rc));
            RT.IVarPut(__Usual.ToObject(_EditdatumNar), "value", oDCselectedListViewItem.GetText(FieldSymbols._datnar));
            RT.IVarPut(__Usual.ToObject(_EditUlica), "value", oDCselectedListViewItem.GetText(FieldSymbols._ulica));
            RT.IVarPut(__Usual.ToObject(_EditPoznamka), "value", oDCselectedListViewItem.GetText(FieldSymbols._poznamka));
            // Switches to edit mode: only OK and Opustit stay visible until one of them restores
            // the browse buttons.
            RT.Send(_oDCBtnPridat, "hide");
            RT.Send(_oDCBtnVymazat, "hide");
            RT.Send(_oDCBtnUpravit, "hide");
            RT.Send(_oDCBtnOK, "show");
            RT.Send(_oDCBtnOpustit, "show");
            return __Usual._NIL;

        }


        [XSharp.Internal.ClipperCallingConvention(new string[] { "oDCtmst", "pZoznamview" })]
        public static __Usual btnVymazat(params __Usual[] x)
        {
                __Usual _oDCtmst, _oDCZoznamView;

            int Isnil;
            Isnil = x != null ? x.Length : 0;
            _oDCtmst = Isnil >= 1 ? x[  0] : __Usual._NIL;
            _oDCZoznamView = Isnil >= 2 ? x[  1] : __Usual._NIL;
            
            string     cSql  =  "";
            string     cIdZoznam  =  "";
            bool       lSuccess;
            // Reads the selection from the view passed second, which is also the view refreshed
            // after the delete.
            VO.ListViewItem oDCselectedListViewItem  =  (VO.ListViewItem)__Usual.ToObject(RT.Send(_oDCZoznamView, "GetSelectedItem"));
            if (oDCselectedListViewItem == null)
            {
                Utilities.Functions.OZT("Chyba","Neoznačená položka");
                return __Usual._NIL;
            }
            // The id is taken as text from the selected row and pasted unquoted into the DELETE
            // below.
            cIdZoznam  =  (string)oDCselectedListViewItem.GetText(FieldSymbols._idzoznam);
            // The confirmation shows "surname first name" from the row; declining ends the method
            // without any SQL.
            bool lPotvrdene = Utilities.Functions.OznamOtazka("Skutočne chceš vymazať?", oDCselectedListViewItem.GetText(FieldSymbols._priezv) + (__Usual)" " + oDCselectedListViewItem.GetText(FieldSymbols._meno));
            if (! lPotvrdene)
                return __Usual._NIL;
            cSql  =  "delete from odpady_zoznam" + (Global.Functions.G_ROK  ==  "2011" ? "" : Global.Functions.G_ROK) +" where idzoznam="+cIdZoznam;
            lSuccess = RT.Send(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (! lSuccess)
            {
            // error
            RT.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
                // Refreshes the list with the tmst control's value, so the deleted row disappears
                // from the view.
                NaplnZoznam(ControlValue(_oDCtmst), _oDCZoznamView);
                return __Usual._NIL;

        }


        /// <summary>
        /// Reads the control's "value" through late binding, so any object with a "value" member
        /// works; the callers above convert this result as they need.
        /// </summary>
        private static __Usual ControlValue(__Usual oControl)
        {
            return RT.IVarGet(__Usual.ToObject(oControl), "value");
        }


        /// <summary>
        /// Turns a control value into text for a quoted SQL literal by doubling single quotes, so
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(__Usual value)
        {
            if (RT.IsNil(value))
                return "";  // a field never typed into is stored empty
            if (RT.IsString(value))
                return ((string)value).Replace("'", "''");
            // Values that are not strings, such as numbers, are converted with AsString before the
            // quotes are doubled.
            return ((string)RT.AsString(value)).Replace("'", "''");
        }

    }

}
