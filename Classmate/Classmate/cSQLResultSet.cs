/*
 * Presents an ODBC query result as a read-only IDataServer. The constructor creates a
 * cSQLStatement with a one-row rowset, a static cursor and read-only concurrency. aCols holds one
 * cSQLResultCol per result column, addressed 1-based up to nCols. Each navigation method calls
 * SQLExtendedFetch and then _FetchData, so unbound long columns are loaded after the driver fills
 * the bound ones. Field reads go through cSQLResultCol.GetValue using NullAsDefault. Append,
 * Delete and FieldPut return false, and locking methods return true without doing anything.
 */
#pragma warning disable 1591

namespace Classmate
{
    using XSharp;
    using XSharp.Internal;
    using static XSharp.RT.Functions;
    using static XSharp.Core.Functions;
    using static VOWin32APILibrary.Functions;
    using static Classmate_Function.Functions;
    using static Classmate_Sql.Functions;

    public partial class cSQLResultSet : IDataServer
    {
        protected cSQLStatement oStatement;
        /// <summary>
        /// Holds cSQLResultCol objects, one per column, in column order; nCols gives their count.
        /// </summary>
        protected __Array aCols;
        protected uint nCols;
        protected bool LBOF;
        protected bool LEOF;
        protected int nLastRow;
        /// <summary>
        /// When true, NULL columns read as typed empty values, such as 0, "" or a null date,
        /// instead of NIL.
        /// </summary>
        public bool NullAsDefault;

        #region Constructor / Destructor
        /// <summary>
        /// Both arguments are passed unchanged to the cSQLStatement constructor.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oConnection", "cSQL" })]
        public cSQLResultSet(params __Usual[] args)
        {
            oStatement = new cSQLStatement(args);
            oStatement.SetStatementOption(SQL_ROWSET_SIZE, 1);
            oStatement.SetStatementOption(SQL_BIND_TYPE, 0);
            oStatement.SetStatementOption(SQL_CURSOR_TYPE, SQL_CURSOR_STATIC);
            oStatement.SetStatementOption(SQL_CONCURRENCY, SQL_CONCUR_READ_ONLY);
            aCols = new __Array();
            return;
        }
        #endregion

        #region Public Property methods
        public override bool Bof
        {
            get
            {
                return LBOF;
            }
        }


        /// <summary>
        /// Reading returns -1 when the driver refuses the option; a failed set is ignored.
        /// </summary>
        public virtual int Concurrency
        {
            get
            {
                uint nOption = 0;
                if (oStatement.GetStatementOption(SQL_CONCURRENCY, ref nOption))
                {
                    return (int)nOption;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                uint nOption = (uint)value;
                oStatement.SetStatementOption(SQL_CONCURRENCY, nOption);
            }
        }


        public virtual int CursorType
        {
            get
            {
                uint nOption = 0;
                if (oStatement.GetStatementOption(SQL_CURSOR_TYPE, ref nOption))
                {
                    return (int)nOption;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                uint nOption = (uint)value;
                oStatement.SetStatementOption(SQL_CURSOR_TYPE, nOption);
            }
        }


        public override bool Deleted
        {
            get
            {
                return false;
            }
        }


        public override bool Eof
        {
            get
            {
                return LEOF;
            }
        }


        public virtual XSharp.Error Error
        {
            get
            {
                return oStatement.Error;
            }
        }


        public override uint FCount
        {
            get
            {
                return nCols;
            }
        }


        /// <summary>
        /// Always -1, because rows are reached through the cursor rather than by record number.
        /// </summary>
        public override int RecNo
        {
            get
            {
                return -1;
            }
        }


        /// <summary>
        /// Returns -1 when SQLRowCount fails.
        /// </summary>
        public override unsafe int RowCount
        {
            get
            {
                int nRows;
                if (!SQLSuccess(SQLRowCount(oStatement.HStatement, &nRows)))
                {
                    return -1;
                }
                return nRows;
            }
        }
        #endregion

        #region Public Virtual methods
        /// <summary>
        /// Frees each column's buffers but leaves the column objects in aCols.
        /// </summary>
        public virtual void _DestroyCols()
        {
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                ColumnGet(nCol).Destroy();
            }
            return;
        }

        /// <summary>
        /// Results of each column's FetchData are ignored; the method always returns true.
        /// </summary>
        public virtual bool _FetchData()
        {
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                ColumnGet(nCol).FetchData(oStatement);
            }
            return true;
        }

        /// <summary>
        /// Every column reads as NULL afterwards, so field access yields NIL or defaults while EOF
        /// is set.
        /// </summary>
        public virtual bool _GotoGhostRecord()
        {
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                ColumnGet(nCol).Null();
            }
            LEOF = true;
            return true;
        }

        public override bool Append(bool lReleaseLocks)
        {
            return false;
        }

        /// <summary>
        /// The statement is closed before the column buffers are freed, and the array is emptied.
        /// This leaves the object in the same state as an empty result.
        /// </summary>
        public override bool Close()
        {
            if (oStatement != null)
            {
                oStatement.Close();
            }
            this._DestroyCols();
            ASize(aCols, 0);
            nCols = 0;
            LBOF = true;
            LEOF = true;
            nLastRow = -1;
            return true;
        }

        /// <summary>
        /// nCol is 1-based; a value above nCols raises an SQL error.
        /// </summary>
        public virtual cSQLResultCol ColumnGet(uint nCol)
        {
            if (nCol > nCols)
            {
                ThrowError("SQL", 0, 0, 0, "Method ColumnGet", "Invalid Column");
            }
            return (cSQLResultCol)__Usual.ToObject(aCols[(int)nCol - 1]);
        }

        /// <summary>
        /// Linear scan; with duplicate column names, the first column in order wins. A name
        /// normalised to "CUSTID" matches " custId ".
        /// </summary>
        public virtual cSQLResultCol ColumnGetByName(string cName)
        {
            cName = Upper(AllTrim(cName));
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                cSQLResultCol oCol = (cSQLResultCol)__Usual.ToObject(aCols[(int)nCol - 1]);
                if (oCol.cName == cName)
                {
                    return oCol;
                }
            }
            ThrowError("SQL", 0, 0, 0, "Method ColumnGetByName", "Invalid Column");
            return null;
        }

        /// <summary>
        /// Compares symbols directly, without the name normalisation.
        /// </summary>
        public virtual cSQLResultCol ColumnGetSym(__Symbol symCol)
        {
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                cSQLResultCol oCol = (cSQLResultCol)__Usual.ToObject(aCols[(int)nCol - 1]);
                if (oCol.symName == symCol)
                {
                    return oCol;
                }
            }
            ThrowError("SQL", 0, 0, 0, "Method ColumnGetSym", "Invalid Column");
            return null;
        }

        public override bool Delete()
        {
            return false;
        }

        public override __Usual FieldGet(uint nCol)
        {
            if (nCol > nCols)
            {
                ThrowError("SQL", 0, 0, 0, "Method FieldGet", "Invalid Column");
            }
            return ((cSQLResultCol)__Usual.ToObject(aCols[(int)nCol - 1])).GetValue(NullAsDefault);
        }

        public virtual __Usual FieldGetByName(string cName)
        {
            cName = Upper(AllTrim(cName));
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                cSQLResultCol oCol = (cSQLResultCol)__Usual.ToObject(aCols[(int)nCol - 1]);
                if (oCol.cName == cName)
                {
                    return oCol.GetValue(NullAsDefault);
                }
            }
            ThrowError("SQL", 0, 0, 0, "Method FieldGetByName", "Invalid Column");
            return __Usual._NIL;
        }

        public override __Usual FieldGetSym(__Symbol symCol)
        {
            for (uint nCol = 1; nCol <= nCols; nCol++)
            {
                cSQLResultCol oCol = (cSQLResultCol)__Usual.ToObject(aCols[(int)nCol - 1]);
                if (oCol.symName == symCol)
                {
                    return oCol.GetValue(NullAsDefault);
                }
            }
            ThrowError("SQL", 0, 0, 0, "Method FieldGetSym", "Invalid Column");
            return __Usual._NIL;
        }

        public override string FieldName(uint nFieldIndex)
        {
            if (nFieldIndex > 0 && nFieldIndex <= nCols)
            {
                return ((cSQLResultCol)__Usual.ToObject(aCols[(int)nFieldIndex - 1])).cName;
            }
            ThrowError("SQL", 0, 0, 0, "Method FieldName", "Invalid Column Number");
            return "";
        }

        public override bool FieldPut(uint nField, __Usual xValue)
        {
            return false;
        }


        /// <summary>
        /// Unlike FieldWidth, an out-of-range index returns -1 instead of raising an error.
        /// </summary>
        public override int FieldTypeUsual(uint nField)
        {
            if (nField > 0 && nField <= nCols)
            {
                return ((cSQLResultCol)__Usual.ToObject(aCols[(int)nField - 1])).UsualType;
            }
            return -1;
        }

        /// <summary>
        /// Returns the buffer size chosen in Bind, for example 4 for INTEGER and 26 for DECIMAL,
        /// rather than the declared width.
        /// </summary>
        public override int FieldWidth(uint nField)
        {
            if (nField > 0 && nField <= nCols)
            {
                return ((cSQLResultCol)__Usual.ToObject(aCols[(int)nField - 1])).Precision;
            }
            ThrowError("SQL", 0, 0, 0, "Method FieldWidth", "Invalid Column Number");
            return 0;
        }

        /// <summary>
        /// Both flags are cleared before the fetch and stay false if it fails.
        /// </summary>
        public override unsafe bool GoBottom()
        {
            uint nRowsFetched;
            ushort nRowStatus;
            LBOF = false;
            LEOF = false;
            if (SQLSuccess(SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_LAST, 0, &nRowsFetched, &nRowStatus)))
            {
                this._FetchData();
                return true;
            }
            return false;
        }

        /// <summary>
        /// nRecNo is passed to SQL_FETCH_ABSOLUTE as a signed row number.
        /// </summary>
        public override unsafe bool Goto(uint nRecNo)
        {
            uint nRowsFetched;
            ushort nRowStatus;
            LBOF = false;
            LEOF = false;
            if (SQLSuccess(SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_ABSOLUTE, (int)nRecNo, &nRowsFetched, &nRowStatus)))
            {
                this._FetchData();
                return true;
            }
            return false;
        }

        public override unsafe bool GoTop()
        {
            uint nRowsFetched;
            ushort nRowStatus;
            LBOF = false;
            LEOF = false;
            if (SQLSuccess(SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_FIRST, 0, &nRowsFetched, &nRowStatus)))
            {
                this._FetchData();
                return true;
            }
            // A failed first-row fetch sets both flags, which marks the result as empty.
            LBOF = true;
            LEOF = true;
            return false;
        }

        public override bool RLock(__Usual nRecNo)
        {
            return true;
        }

        /// <summary>
        /// Moves of ±1 use NEXT or PRIOR; any other amount, including 0, uses SQL_FETCH_RELATIVE.
        /// </summary>
        public override unsafe bool Skip(int nAmount)
        {
            uint nRowsFetched;
            ushort nRowStatus;
            short nRC;
            LBOF = false;
            LEOF = false;
            if (nAmount == 1)
            {
                nRC = SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_NEXT, 0, &nRowsFetched, &nRowStatus);
            }
            else if (nAmount == -1)
            {
                nRC = SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_PRIOR, 0, &nRowsFetched, &nRowStatus);
            }
            else
            {
                nRC = SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_RELATIVE, nAmount, &nRowsFetched, &nRowStatus);
            }
            if (SQLSuccess(nRC))
            {
                this._FetchData();
                return true;
            }
            // On failure, the direction decides the flag: Skip(1) past the last row sets EOF,
            // Skip(-1) before the first sets BOF, and a failed Skip(0) leaves both false.
            LBOF = nAmount < 0;
            LEOF = nAmount > 0;
            return false;
        }

        public override bool Unlock(__Usual nRecNo)
        {
            return true;
        }
        #endregion
    }
}
