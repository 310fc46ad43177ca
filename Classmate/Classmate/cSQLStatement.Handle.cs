/*
 * Opens an ODBC statement handle on the owning connection at most once and reads statement options
 * through it. It also describes and binds every result column of an executed statement into a new
 * array of column objects. _AllocStmt must have set hStmt before GetStatementOption is called,
 * because that method hands hStmt to the driver without checking it.
 */
#pragma warning disable 1591

namespace Classmate
{
    using XSharp;
    using static VOWin32APILibrary.Functions;
    using static Classmate_Sql.Functions;

    public unsafe partial class cSQLStatement
    {
        /// <summary>
        /// Allocates the statement handle on the connection once; later calls keep the handle.
        /// </summary>
        public virtual bool _AllocStmt()
        {
            void* pHandle = null;

            if (hStmt != null)
            {
                return true;
            }
            if (oConn == null || oConn.HConnection == null)
            {
                return false;
            }
            // A failed allocation leaves hStmt null, so the next call tries again.
            if (!SQLSuccess(SQLAllocStmt(oConn.HConnection, &pHandle)))
            {
                return false;
            }
            hStmt = pHandle;
            return true;
        }

        public virtual bool GetStatementOption(ushort nOption, ref uint nValue)
        {
            uint nData = 0;

            if (!SQLSuccess(SQLGetStmtOption(hStmt, nOption, &nData)))
            {
                return false;
            }
            // nValue changes only when the driver call succeeds; on failure the caller's value is
            // left as it was.
            nValue = nData;
            return true;
        }
    }

    public partial class cSQLResultSet
    {
        /// <summary>
        /// Describes and binds every column of the executed statement into aCols.
        /// </summary>
        public virtual unsafe bool _BindColumns()
        {
            short nCount = 0;

            // Old columns are released and the counters reset first, so any failure below leaves
            // only the columns bound so far, with nCols counting them.
            this._DestroyCols();
            aCols = new __Array();
            nCols = 0;
            if (!SQLSuccess(SQLNumResultCols(oStatement.HStatement, &nCount)))
            {
                return false;
            }
            // ODBC column numbers start at 1; a count of zero binds nothing and still returns
            // true.
            for (uint nCol = 1; nCol <= (uint)nCount; nCol++)
            {
                cSQLResultCol oCol = new cSQLResultCol();
                if (!oCol.Bind(oStatement, nCol))
                {
                    return false;
                }
                aCols.Add(new __Usual(oCol));
                nCols = nCol;
            }
            return true;
        }
    }

    public partial class cSQLSelect
    {
        /// <summary>
        /// Lists the names under which the Clipper arguments reach the base constructor.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oConnection", "cSQL" })]
        public cSQLSelect(params __Usual[] args) : base(args)
        {
        }
    }
}
