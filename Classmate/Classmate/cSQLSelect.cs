/*
 * Runs a query on the inherited statement and positions the result on its first row. Execute
 * restores the one-row static read-only cursor options, executes with parameters, binds the
 * columns and fetches the first row. An empty result becomes a ghost record with EOF set.
 */
#pragma warning disable 1591

namespace Classmate
{
    using XSharp;
    using static VOWin32APILibrary.Functions;
    using static Classmate_Sql.Functions;

    public partial class cSQLSelect : cSQLResultSet
    {
        #region Public Methods
        public virtual unsafe bool Execute(string cSQL, __Array aParams)
        {
            oStatement.SetStatementOption(SQL_ROWSET_SIZE, 1);
            oStatement.SetStatementOption(SQL_BIND_TYPE, 0);
            oStatement.SetStatementOption(SQL_CONCURRENCY, SQL_CONCUR_READ_ONLY);
            oStatement.SetStatementOption(SQL_CURSOR_TYPE, SQL_CURSOR_STATIC);
            if (!oStatement.Execute(cSQL, aParams))
            {
                return false;
            }
            if (!this._BindColumns())
            {
                return false;
            }
            LEOF = false;
            short nRet;
            uint nRowsFetched;
            ushort nRowStatus;
            nRet = SQLExtendedFetch(oStatement.HStatement, SQL_FETCH_NEXT, 0, &nRowsFetched, &nRowStatus);
            if (!SQLSuccess(nRet))
            {
                this._GotoGhostRecord();
                // Returns true for an empty result, since SQL_NO_DATA is not an error; other fetch
                // failures return false.
                return nRet == SQL_NO_DATA;
            }
            this._FetchData();
            return true;
        }
        #endregion
    }
}
