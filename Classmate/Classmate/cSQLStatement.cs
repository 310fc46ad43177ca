/*
 * Wraps an ODBC statement handle owned by a cSQLConnection. The constructor takes the connection
 * and optional SQL text and allocates the handle. Execute and Prepare reuse that handle after
 * closing any open cursor, and bind an array of parameter values or cSQLParameter objects before
 * running. aParams tracks those parameters; the ones created here from plain values are destroyed
 * when parameters are freed. Error reports statement diagnostics, with the failing batch element
 * from ExecuteStatements placed in ArgNum.
 */
#pragma warning disable 1591

namespace Classmate
{
    using System;
    using XSharp;
    using XSharp.Internal;
    using static XSharp.RT.Functions;
    using static VOWin32APILibrary.Functions;
    using static Classmate_Sql.Functions;

    public unsafe partial class cSQLStatement
    {
        protected cSQLConnection oConn;
        protected void* hStmt;
        protected string cSQL;
        protected __Array aParams;
        /// <summary>
        /// 1-based index of the element in the ExecuteStatements batch that failed; Error copies it
        /// into ArgNum.
        /// </summary>
        protected uint nErrorEle;

        #region Constructor
        [ClipperCallingConvention(new string[] { "oConnection", "cSQL" })]
        public cSQLStatement(params __Usual[] args)
        {
            cSQL = "";
            aParams = new __Array();
            // Missing arguments become NIL. A non-string second argument leaves cSQL empty.
            int nArgs = args != null ? args.Length : 0;
            __Usual oConnection = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual uSQL = nArgs >= 2 ? args[1] : __Usual._NIL;
            oConn = (cSQLConnection)__Usual.ToObject(oConnection);
            if (IsString(uSQL))
            {
                cSQL = (string)uSQL;
            }
            this._AllocStmt();
            return;
        }
        #endregion

        #region Public Properties
        public virtual cSQLConnection Connection
        {
            get
            {
                return oConn;
            }
        }


        /// <summary>
        /// Statement diagnostics come first; without a handle, the connection's error is used, and
        /// without a connection a new error saying "No Connection" is returned.
        /// </summary>
        public virtual XSharp.Error Error
        {
            get
            {
                if (hStmt != null)
                {
                    XSharp.Error oErr = GetSQLError(null, null, hStmt);
                    oErr.ArgNum = nErrorEle;
                    return oErr;
                }
                if (oConn != null)
                {
                    return oConn.Error;
                }
                return new XSharp.Error { Description = "No Connection" };
            }
        }

        public virtual void* HStatement
        {
            get
            {
                return hStmt;
            }
        }


        public virtual int RowsModified
        {
            get
            {
                int nRows;
                if (!SQLSuccess(SQLRowCount(hStmt, &nRows)))
                {
                    return -1;
                }
                return nRows;
            }
        }


        public virtual string SQLString
        {
            get
            {
                return cSQL;
            }
        }
        #endregion

        #region Public Virtual methods
        /// <summary>
        /// A parameter given as an object is expected to be a cSQLParameter and is used as-is,
        /// leaving ownership with the caller. Any other value is wrapped in a new cSQLParameter
        /// flagged InternalParam so _FreeParameters destroys it. Positions are 1-based, and binding
        /// stops at the first failure.
        /// </summary>
        public virtual bool _BindParameters(__Array aParams)
        {
            ASize(this.aParams, 0);
            uint nLen = ALen(aParams);
            uint nPos;
            cSQLParameter oPar;
            for (nPos = 1; nPos <= nLen; nPos++)
            {
                if (UsualType(aParams[(int)nPos - 1]) == (uint)__UsualType.Object)
                {
                    oPar = (cSQLParameter)__Usual.ToObject(aParams[(int)nPos - 1]);
                    oPar.InternalParam = false;
                }
                else
                {
                    oPar = new cSQLParameter(new __Usual[] { __Usual._NIL, __Usual._NIL, aParams[(int)nPos - 1], 0 });
                    oPar.InternalParam = true;
                }
                // The parameter is recorded before binding, so _FreeParameters also sees one whose
                // bind failed.
                AAdd(this.aParams, new __Usual((object)oPar));
                if (!oPar.Bind(this, nPos))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Parameters are reset on the handle first. If that fails, nothing is destroyed and the
        /// list is kept.
        /// </summary>
        public virtual bool _FreeParameters()
        {
            uint nLen = ALen(aParams);
            uint nPos;
            cSQLParameter oPar;
            if (!SQLSuccess(SQLFreeStmt(hStmt, SQL_RESET_PARAMS)))
            {
                return false;
            }
            for (nPos = 1; nPos <= nLen; nPos++)
            {
                oPar = (cSQLParameter)__Usual.ToObject(aParams[(int)nPos - 1]);
                if (oPar.InternalParam)
                {
                    oPar.Destroy();
                }
            }
            ASize(this.aParams, 0);
            return true;
        }

        public virtual short AsyncCancel()
        {
            return SQLCancel(hStmt);
        }

        public virtual short AsyncExecute()
        {
            return SQLExecute(hStmt);
        }


        /// <summary>
        /// Parameters are released before the handle is dropped. Afterwards hStmt is null, so Error
        /// falls back to the connection.
        /// </summary>
        public virtual bool Close()
        {
            if (hStmt != null)
            {
                this._FreeParameters();
                SQLFreeStmt(hStmt, SQL_DROP);
            }
            hStmt = null;
            cSQL = "";
            return true;
        }

        /// <summary>
        /// SQL_CLOSE ends any open cursor before reuse. An empty cSQL keeps the text given earlier,
        /// for example to the constructor. Parameters are freed after execution while the result
        /// cursor stays open for fetching.
        /// </summary>
        public virtual bool Execute(string cSQL, __Array aParams)
        {
            if (!this._AllocStmt())
            {
                return false;
            }
            if (!SQLSuccess(SQLFreeStmt(hStmt, SQL_CLOSE)))
            {
                return false;
            }
            if (cSQL != "")
            {
                this.cSQL = cSQL;
            }
            if (!this._BindParameters(aParams))
            {
                return false;
            }
            if (!SQLSuccess(MySqlExecDirect(this.cSQL, hStmt)))
            {
                return false;
            }
            if (!this._FreeParameters())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs each non-empty element in order, without parameters, and stops at the first
        /// failure, recording its position in nErrorEle. The result of SQL_CLOSE is ignored, and
        /// cSQL ends up holding the last element tried.
        /// </summary>
        public virtual bool ExecuteStatements(__Array aSQL)
        {
            if (!this._AllocStmt())
            {
                return false;
            }
            SQLFreeStmt(hStmt, SQL_CLOSE);
            uint nLen = ALen(aSQL);
            uint nPos;
            for (nPos = 1; nPos <= nLen; nPos++)
            {
                cSQL = (string)aSQL[(int)nPos - 1];
                if (!Empty(cSQL))
                {
                    if (!SQLSuccess(MySqlExecDirect(cSQL, hStmt)))
                    {
                        nErrorEle = nPos;
                        return false;
                    }
                }
            }
            return true;
        }

        public virtual short FreeStmt(uint nOption)
        {
            return SQLFreeStmt(hStmt, (ushort)nOption);
        }


        public virtual bool Prepare(string cSQL, __Array aParams)
        {
            if (!this._AllocStmt())
            {
                return false;
            }
            // Unlike Execute, the stored text is always replaced, even by an empty string. The
            // cursor is closed only when earlier text exists.
            if (this.cSQL != "")
            {
                SQLFreeStmt(hStmt, SQL_CLOSE);
            }
            this.cSQL = cSQL;
            if (!this._BindParameters(aParams))
            {
                return false;
            }
            return SQLSuccess(MySqlPrepare(this.cSQL, hStmt));
        }

        public virtual bool SetStatementOption(ushort nOption, uint nValue)
        {
            return SQLSuccess(SQLSetStmtOption(hStmt, nOption, nValue));
        }
        #endregion
    }
}
