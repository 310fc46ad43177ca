// Stand-in for VOWin32APILibrary's ODBC 2.x declarations (odbc32.dll) that Classmate's SQL layer calls.
using System.Runtime.InteropServices;
using XSharp;

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		private const string ODBC = "odbc32.dll";
		public const short SQL_SUCCESS = 0, SQL_SUCCESS_WITH_INFO = 1, SQL_NO_DATA = 100;
		public const ushort SQL_CLOSE = 0, SQL_DROP = 1, SQL_RESET_PARAMS = 3;
		public const ushort SQL_FETCH_NEXT = 1, SQL_FETCH_FIRST = 2, SQL_FETCH_LAST = 3, SQL_FETCH_PRIOR = 4, SQL_FETCH_ABSOLUTE = 5, SQL_FETCH_RELATIVE = 6;
		public const ushort SQL_BIND_TYPE = 5, SQL_CURSOR_TYPE = 6, SQL_CONCURRENCY = 7, SQL_ROWSET_SIZE = 9;
		public const uint SQL_CONCUR_READ_ONLY = 1, SQL_CURSOR_STATIC = 3;
		public const short SQL_CHAR = 1, SQL_NUMERIC = 2, SQL_DECIMAL = 3, SQL_INTEGER = 4, SQL_SMALLINT = 5, SQL_FLOAT = 6, SQL_REAL = 7, SQL_DOUBLE = 8,
			SQL_DATE = 9, SQL_TIME = 10, SQL_TIMESTAMP = 11, SQL_VARCHAR = 12, SQL_LONGVARCHAR = -1, SQL_BINARY = -2, SQL_VARBINARY = -3,
			SQL_LONGVARBINARY = -4, SQL_BIGINT = -5, SQL_TINYINT = -6, SQL_BIT = -7;
		public const short SQL_C_CHAR = 1, SQL_C_DOUBLE = 8, SQL_C_BINARY = -2, SQL_C_SLONG = -16, SQL_C_DEFAULT = 99;

		[DllImport(ODBC)] public static extern short SQLAllocEnv(void* phEnv);
		[DllImport(ODBC)] public static extern short SQLAllocConnect(void* hEnv, void* phDbc);
		[DllImport(ODBC)] public static extern short SQLAllocStmt(void* hDbc, void* phStmt);
		[DllImport(ODBC)] public static extern short SQLConnect(void* hDbc, __Psz szDSN, short cbDSN, __Psz szUID, short cbUID, __Psz szAuthStr, short cbAuthStr);
		[DllImport(ODBC)] public static extern short SQLDisconnect(void* hDbc);
		[DllImport(ODBC)] public static extern short SQLFreeConnect(void* hDbc);
		[DllImport(ODBC)] public static extern short SQLFreeEnv(void* hEnv);
		[DllImport(ODBC)] public static extern short SQLFreeStmt(void* hStmt, ushort fOption);
		[DllImport(ODBC)] public static extern short SQLTransact(void* hEnv, void* hDbc, ushort fType);
		[DllImport(ODBC)] public static extern short SQLGetConnectOption(void* hDbc, ushort fOption, void* pvParam);
		[DllImport(ODBC)] public static extern short SQLSetConnectOption(void* hDbc, ushort fOption, void* vParam);
		[DllImport(ODBC)] public static extern short SQLGetStmtOption(void* hStmt, ushort fOption, void* pvParam);
		[DllImport(ODBC)] public static extern short SQLSetStmtOption(void* hStmt, ushort fOption, uint vParam);
		[DllImport(ODBC)] public static extern short SQLGetInfo(void* hDbc, ushort fInfoType, void* rgbInfoValue, short cbInfoValueMax, short* pcbInfoValue);
		[DllImport(ODBC)] public static extern short SQLGetFunctions(void* hDbc, ushort fFunction, ushort* pfExists);
		[DllImport(ODBC)] public static extern short SQLExecDirect(void* hStmt, __Psz szSqlStr, int cbSqlStr);
		[DllImport(ODBC)] public static extern short SQLPrepare(void* hStmt, __Psz szSqlStr, int cbSqlStr);
		[DllImport(ODBC)] public static extern short SQLExecute(void* hStmt);
		[DllImport(ODBC)] public static extern short SQLCancel(void* hStmt);
		[DllImport(ODBC)] public static extern short SQLError(void* hEnv, void* hDbc, void* hStmt, __Psz szSqlState, short* pfNativeError, __Psz szErrorMsg, short cbErrorMsgMax, short* pcbErrorMsg);
		/// <summary>
		/// SQLRowCount, SQLExtendedFetch, SQLBindParameter, SQLDescribeCol, SQLBindCol and
		/// SQLGetData take SQLLEN or SQLULEN counts and lengths, and the ODBC headers make those
		/// pointer-sized. The int and uint declared here match them only in a 32-bit process. In a
		/// 64-bit process each of these output buffers is half the width the driver writes.
		/// </summary>
		[DllImport(ODBC)] public static extern short SQLRowCount(void* hStmt, int* pcrow);
		[DllImport(ODBC)] public static extern short SQLNumResultCols(void* hStmt, short* pccol);
		[DllImport(ODBC)] public static extern short SQLExtendedFetch(void* hStmt, ushort fFetchType, int irow, uint* pcrow, ushort* rgfRowStatus);
		[DllImport(ODBC)] public static extern short SQLBindParameter(void* hStmt, ushort ipar, short fParamType, short fCType, short fSqlType, uint cbColDef, short ibScale, void* rgbValue, int cbValueMax, int* pcbValue);
		[DllImport(ODBC)] public static extern short SQLDescribeCol(void* hStmt, ushort icol, __Psz szColName, short cbColNameMax, short* pcbColName, short* pfSqlType, uint* pcbColDef, short* pibScale, short* pfNullable);
		[DllImport(ODBC)] public static extern short SQLBindCol(void* hStmt, ushort icol, short fCType, void* rgbValue, int cbValueMax, int* pcbValue);
		[DllImport(ODBC)] public static extern short SQLGetData(void* hStmt, ushort icol, short fCType, void* rgbValue, int cbValueMax, int* pcbValue);
		[DllImport(ODBC)] public static extern short SQLTables(void* hStmt, __Psz szCatalog, short cbCatalog, __Psz szSchema, short cbSchema, __Psz szTable, short cbTable, __Psz szType, short cbType);
		[DllImport(ODBC)] public static extern short SQLColumns(void* hStmt, __Psz szCatalog, short cbCatalog, __Psz szSchema, short cbSchema, __Psz szTable, short cbTable, __Psz szColumn, short cbColumn);
	}

	public static partial class Constants
	{
		public const short SQL_SUCCESS = Functions.SQL_SUCCESS;
		public const short SQL_SUCCESS_WITH_INFO = Functions.SQL_SUCCESS_WITH_INFO;
	}
}
