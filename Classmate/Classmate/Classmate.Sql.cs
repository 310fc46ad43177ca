/*
 * Wraps the ODBC handle functions for one connection, two catalog queries and bound statement
 * parameters. cSQLConnection allocates its environment and connection handles on the first Connect
 * and connects once. It also offers commit, rollback and autocommit switching, and its finalizer
 * rolls back and then frees both handles. cSQLListColumns and cSQLListTables reuse an inherited
 * statement: they run SQLColumns or SQLTables with optional string filters, bind the result
 * columns and fetch the first row. cSQLParameter turns a runtime usual into an unmanaged value
 * buffer plus a length slot, and hands both to SQLBindParameter so the driver reads them when the
 * statement executes.
 */
using System;
using XSharp;

namespace Classmate
{
	public class cSQLConnection
	{
		/// <summary>
		/// Option and info identifiers passed to SQLGetInfo, SQLSetConnectOption and SQLTransact;
		/// they must match the ODBC header values the driver expects.
		/// </summary>
		private const ushort SQL_IDENTIFIER_QUOTE_CHAR = 29;
		private const ushort SQL_QUALIFIER_NAME_SEPARATOR = 41;
		private const ushort SQL_AUTOCOMMIT = 102;
		private const uint SQL_AUTOCOMMIT_OFF = 0;
		private const uint SQL_AUTOCOMMIT_ON = 1;
		private const ushort SQL_COMMIT = 0;
		private const ushort SQL_ROLLBACK = 1;
		/// <summary>
		/// Driver-specific option ids, used only by _CheckQE.
		/// </summary>
		private const ushort QE_OPT_LICENSE_FILE = 1041;
		private const ushort QE_OPT_LICENSE_KEY = 1042;
		/// <summary>
		/// Byte size of the scratch buffer that IdentifierQuoteChar and QualifierSeparator pass to
		/// SQLGetInfo; the driver truncates longer answers to fit.
		/// </summary>
		private const uint INFO_BUFFER_SIZE = 10;

		/// <summary>
		/// ODBC environment handle; zero means not yet allocated, which _AllocEnv and Close both
		/// test.
		/// </summary>
		protected unsafe void* hEnv;
		protected unsafe void* hDbc;   // connection handle
		protected string cDataSource; // SQL Data Source name
		protected string cUserID; // ... its UserID
		protected string cPassword; // ... it's password
		protected string cConnectString; // connect string used to open the sql connection
		/// <summary>
		/// Set only after SQLConnect succeeds; Close uses it to decide whether SQLDisconnect is
		/// needed.
		/// </summary>
		protected bool lConnected;

		public virtual bool Connected
		{
			get { return lConnected; }
		}

		public virtual string ConnectString
		{
			get { return cConnectString; }
		}

		public virtual string DataSource
		{
			get { return cDataSource; }
		}

		public virtual unsafe XSharp.Error Error
		{
			// Passes a zero statement handle, so only the environment and connection handles reach
			// GetSQLError.
			get { return Classmate_Sql.Functions.GetSQLError(hEnv, hDbc, (void*)IntPtr.Zero); }
		}

		public virtual unsafe void* HConnection
		{
			get { return hDbc; }
		}

		public virtual unsafe void* HEnvironment
		{
			get { return hEnv; }
		}

		/// <summary>
		/// Asks the driver for the character used to quote identifiers, using a per-call unmanaged
		/// buffer that is freed before returning; any GetInfo failure yields an empty string.
		/// </summary>
		public virtual unsafe string IdentifierQuoteChar
		{
			get
			{
				void* pCString;
				short nSize;
				string cRetVal = "";

				pCString = (void*)XSharp.RT.Functions.MemAlloc(INFO_BUFFER_SIZE);
				if ((IntPtr)pCString == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}

				// nSize receives the length the driver reports but is not used; the text is read
				// up to its terminating zero byte.
				if (Classmate_Sql.Functions.SQLSuccess(this.GetInfo(SQL_IDENTIFIER_QUOTE_CHAR, pCString, (short)INFO_BUFFER_SIZE, &nSize)))
				{
					cRetVal = XSharp.RT.Functions.Psz2String(new XSharp.__Psz((IntPtr)pCString));
				}
				else
				{
					cRetVal = "";
				}
				XSharp.RT.Functions.MemFree((IntPtr)pCString);
				return cRetVal;
			}
		}

		public virtual string Password
		{
			get { return cPassword; }
		}

		/// <summary>
		/// Same pattern as IdentifierQuoteChar, but asks for the separator placed between a
		/// qualifier and a table name.
		/// </summary>
		public virtual unsafe string QualifierSeparator
		{
			get
			{
				void* pCString;
				short nSize;
				string cRetVal = "";

				pCString = (void*)XSharp.RT.Functions.MemAlloc(INFO_BUFFER_SIZE);
				if ((IntPtr)pCString == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}

				if (Classmate_Sql.Functions.SQLSuccess(this.GetInfo(SQL_QUALIFIER_NAME_SEPARATOR, pCString, (short)INFO_BUFFER_SIZE, &nSize)))
				{
					cRetVal = XSharp.RT.Functions.Psz2String(new XSharp.__Psz((IntPtr)pCString));
				}
				else
				{
					cRetVal = "";
				}
				XSharp.RT.Functions.MemFree((IntPtr)pCString);
				return cRetVal;
			}
		}

		public virtual string UserID
		{
			get { return cUserID; }
		}

		/// <summary>
		/// Starts with empty strings and zero handles; nothing is allocated until Connect calls
		/// _AllocEnv.
		/// </summary>
		public unsafe cSQLConnection()
		{
			// The fields are still null at this point, so each one becomes an empty string.
			this.cDataSource = this.cDataSource ?? "";
			this.cUserID = this.cUserID ?? "";
			this.cPassword = this.cPassword ?? "";
			this.cConnectString = this.cConnectString ?? "";
			this.hEnv = (void*)IntPtr.Zero;
			this.hDbc = (void*)IntPtr.Zero;
			this.lConnected = false;
		}

		/// <summary>
		/// Pending work on an allocated connection is rolled back before Close disconnects and
		/// frees both handles.
		/// </summary>
		unsafe ~cSQLConnection()
		{
			if ((IntPtr)this.hDbc != IntPtr.Zero)
			{
				this.Rollback();
			}
			this.Close();
		}

		/// <summary>
		/// Allocates the environment first because SQLAllocConnect needs it, then the connection
		/// handle. Each step is skipped when its handle already exists, so repeated calls do
		/// nothing. On failure false is returned and an environment that was already allocated is
		/// kept for the next attempt.
		/// </summary>
		public virtual unsafe bool _AllocEnv()
		{
			void* pHandle;

			if ((IntPtr)this.hEnv == IntPtr.Zero)
			{
				// A local receives the new handle, so the field is written only after success.
				pHandle = (void*)IntPtr.Zero;
				if (!Classmate_Sql.Functions.SQLSuccess(VOWin32APILibrary.Functions.SQLAllocEnv((void*)&pHandle)))
				{
					return false;
				}
				this.hEnv = pHandle;
			}

			if ((IntPtr)this.hDbc == IntPtr.Zero)
			{
				pHandle = (void*)IntPtr.Zero;
				if (!Classmate_Sql.Functions.SQLSuccess(VOWin32APILibrary.Functions.SQLAllocConnect(this.hEnv, (void*)&pHandle)))
				{
					return false;
				}
				this.hDbc = pHandle;
			}

			return true;
		}

		/// <summary>
		/// Sets two driver-specific connection options, each from a freshly allocated
		/// zero-terminated string that is freed right after the call. The results of
		/// SetConnectOption are not checked, so a rejected option does not change what Connect
		/// returns.
		/// </summary>
		public virtual unsafe void _CheckQE()
		{
			void* pValue;
			ushort nOption;
			nOption = QE_OPT_LICENSE_FILE;
			if ((IntPtr)(pValue = (void*)XSharp.RT.Functions.StringAlloc("QECA.LIC")) == IntPtr.Zero)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
			}
			this.SetConnectOption(nOption, pValue);
			XSharp.RT.Functions.MemFree((IntPtr)pValue);
			nOption = QE_OPT_LICENSE_KEY;
			if ((IntPtr)(pValue = (void*)XSharp.RT.Functions.StringAlloc("<QE_LICENSE_KEY>")) == IntPtr.Zero)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
			}

			this.SetConnectOption(nOption, pValue);
			XSharp.RT.Functions.MemFree((IntPtr)pValue);
			return;
		}

		/// <summary>
		/// Turns autocommit off so later statements stay pending until Commit or Rollback; the
		/// numeric value is cast to a pointer, which is how SQLSetConnectOption takes integer
		/// options.
		/// </summary>
		public virtual unsafe bool BeginTransaction()
		{
			return Classmate_Sql.Functions.SQLSuccess(this.SetConnectOption(SQL_AUTOCOMMIT, (void*)SQL_AUTOCOMMIT_OFF));
		}

		/// <summary>
		/// Disconnects only when connected, and returns false at once if that fails, leaving the
		/// handles and state as they were. Otherwise it frees the connection before the environment
		/// it belongs to, then resets the fields so Connect can start over.
		/// </summary>
		public virtual unsafe bool Close()
		{
			if (this.lConnected && !Classmate_Sql.Functions.SQLSuccess(VOWin32APILibrary.Functions.SQLDisconnect(this.hDbc)))
			{
				return false;
			}

			if ((IntPtr)this.hDbc != IntPtr.Zero)
			{
				VOWin32APILibrary.Functions.SQLFreeConnect(this.hDbc);
			}

			if ((IntPtr)this.hEnv != IntPtr.Zero)
			{
				VOWin32APILibrary.Functions.SQLFreeEnv(this.hEnv);
			}

			this.hDbc = (void*)IntPtr.Zero;
			this.hEnv = (void*)IntPtr.Zero;
			this.lConnected = false;

			return true;
		}

		public virtual unsafe bool Commit()
		{
			// A zero environment handle makes SQLTransact act on hDbc alone.
			return Classmate_Sql.Functions.SQLSuccess(VOWin32APILibrary.Functions.SQLTransact((void*)IntPtr.Zero, this.hDbc, SQL_COMMIT));
		}

		// Parameters will be ignored for all but the first connection
		public virtual unsafe bool Connect(string cDataSource, string cUserID, string cPassword)
		{
			// Returns true at once when already connected, without comparing the arguments with
			// the stored values.
			void* pDataSource, pUserID, pPassword;
			short nRetVal;

			if (this.lConnected)
			{
				return true;
			}

			if (!this._AllocEnv())
			{
				return false;
			}

			// Each argument is copied into an unmanaged zero-terminated buffer for SQLConnect; all
			// three are freed right after the call, whatever its result.
			pDataSource = (void*)XSharp.RT.Functions.StringAlloc(cDataSource);
			pUserID = (void*)XSharp.RT.Functions.StringAlloc(cUserID);
			pPassword = (void*)XSharp.RT.Functions.StringAlloc(cPassword);

			// Lengths are the .NET string lengths, and a null argument is passed with length 0.
			nRetVal = VOWin32APILibrary.Functions.SQLConnect(this.hDbc,
				new XSharp.__Psz((IntPtr)pDataSource), (short)(cDataSource != null ? cDataSource.Length : 0),
				new XSharp.__Psz((IntPtr)pUserID), (short)(cUserID != null ? cUserID.Length : 0),
				new XSharp.__Psz((IntPtr)pPassword), (short)(cPassword != null ? cPassword.Length : 0));

			XSharp.RT.Functions.MemFree((IntPtr)pDataSource);
			XSharp.RT.Functions.MemFree((IntPtr)pUserID);
			XSharp.RT.Functions.MemFree((IntPtr)pPassword);

			if (!Classmate_Sql.Functions.SQLSuccess(nRetVal))
			{
				return false;
			}

			// The arguments are stored only after a successful connect, so a failed attempt keeps
			// the earlier values.
			this.cDataSource = cDataSource;
			this.cUserID = cUserID;
			this.cPassword = cPassword;
			this.lConnected = true;
			// UID and PWD are appended only when non-empty; for example, source "Sales", user "u1"
			// and an empty password give "DSN=Sales;UID=u1".
			this.cConnectString = "DSN=" + this.cDataSource;
			if ((cUserID != null ? cUserID.Length : 0) > 0)
			{
				this.cConnectString += ";UID=" + this.cUserID;
			}
			if ((cPassword != null ? cPassword.Length : 0) > 0)
			{
				this.cConnectString += ";PWD=" + this.cPassword;
			}

			// The options are set only after connecting, because SetConnectOption works on hDbc.
			this._CheckQE();

			return true;
		}

		public virtual unsafe bool EndTransaction()
		{
			// Restores autocommit; it does not call Commit or Rollback itself.
			return Classmate_Sql.Functions.SQLSuccess(this.SetConnectOption(SQL_AUTOCOMMIT, (void*)SQL_AUTOCOMMIT_ON));
		}

		public virtual unsafe short GetConnectOption(ushort nOption, void* pData)
		{
			return VOWin32APILibrary.Functions.SQLGetConnectOption(this.hDbc, nOption, pData);
		}

		public virtual unsafe short GetInfo(ushort nInfo, void* pData, short nBufferSize, short* pBytesUsed)
		{
			// Returns the raw ODBC return code, which callers test with SQLSuccess, as
			// IdentifierQuoteChar does.
			return VOWin32APILibrary.Functions.SQLGetInfo(this.hDbc, nInfo, pData, nBufferSize, pBytesUsed);
		}

		public virtual unsafe bool IsFunction(ushort nFunction)
		{
			ushort nSupported;
			// True only when the call succeeds and the driver reports a non-zero support flag for
			// nFunction.
			return Classmate_Sql.Functions.SQLSuccess(VOWin32APILibrary.Functions.SQLGetFunctions(this.hDbc, nFunction, &nSupported)) && nSupported > 0;
		}

		public virtual unsafe bool Rollback()
		{
			// Discards pending work on this connection only; the finalizer calls it before Close.
			return Classmate_Sql.Functions.SQLSuccess(VOWin32APILibrary.Functions.SQLTransact((void*)IntPtr.Zero, this.hDbc, SQL_ROLLBACK));
		}

		public virtual unsafe short SetConnectOption(ushort nOption, void* pValue)
		{
			return VOWin32APILibrary.Functions.SQLSetConnectOption(this.hDbc, nOption, pValue);
		}
	}

	/// <summary>
	/// Catalog query that lists columns; the results land in the inherited result-set buffers, and
	/// the first row is fetched at once.
	/// </summary>
	public class cSQLListColumns : cSQLResultSet
	{
		/// <summary>
		/// ODBC codes for closing a cursor, statement options, fetch direction and the no-data
		/// return value.
		/// </summary>
		private const ushort SQL_CLOSE = 0;
		private const ushort SQL_ROWSET_SIZE = 9;
		private const ushort SQL_BIND_TYPE = 5;
		private const uint SQL_BIND_BY_COLUMN = 0;
		private const ushort SQL_FETCH_NEXT = 1;
		private const short SQL_NO_DATA = 100;

		/// <summary>
		/// A filter is used only when it is a string; any other usual, such as NIL, leaves a zero
		/// pointer and zero length, which ODBC treats as no restriction on that argument.
		/// </summary>
		public virtual unsafe bool Execute(XSharp.__Usual cQualifier, XSharp.__Usual cOwner, XSharp.__Usual cTableName, XSharp.__Usual cColName)
		{
			short nRetVal;

			// Closes any cursor still open on the reused statement; the result is not checked.
			VOWin32APILibrary.Functions.SQLFreeStmt(this.oStatement.HStatement, SQL_CLOSE);
			// One row per fetch, bound column-wise, so each SQLExtendedFetch call returns a single
			// row.
			this.oStatement.SetStatementOption(SQL_ROWSET_SIZE, 1u);
			this.oStatement.SetStatementOption(SQL_BIND_TYPE, SQL_BIND_BY_COLUMN);

			void* pCQualifier = (void*)IntPtr.Zero;
			void* pCOwner = (void*)IntPtr.Zero;
			void* pCTableName = (void*)IntPtr.Zero;
			void* pCColName = (void*)IntPtr.Zero;

			// ul1 to ul4 hold the filter lengths and stay 0 for filters that are not strings.
			uint ul1 = 0, ul2 = 0, ul3 = 0, ul4 = 0;

			if (XSharp.RT.Functions.IsString(cQualifier))
			{
				pCQualifier = (void*)XSharp.RT.Functions.StringAlloc((string)cQualifier);
				ul1 = (uint)((string)cQualifier == null ? 0 : ((string)cQualifier).Length);
			}
			if (XSharp.RT.Functions.IsString(cOwner))
			{
				pCOwner = (void*)XSharp.RT.Functions.StringAlloc((string)cOwner);
				ul2 = (uint)((string)cOwner == null ? 0 : ((string)cOwner).Length);
			}
			if (XSharp.RT.Functions.IsString(cTableName))
			{
				pCTableName = (void*)XSharp.RT.Functions.StringAlloc((string)cTableName);
				ul3 = (uint)((string)cTableName == null ? 0 : ((string)cTableName).Length);
			}
			if (XSharp.RT.Functions.IsString(cColName))
			{
				pCColName = (void*)XSharp.RT.Functions.StringAlloc((string)cColName);
				ul4 = (uint)((string)cColName == null ? 0 : ((string)cColName).Length);
			}

			nRetVal = VOWin32APILibrary.Functions.SQLColumns(this.oStatement.HStatement,
				new XSharp.__Psz((IntPtr)pCQualifier), (short)ul1,
				new XSharp.__Psz((IntPtr)pCOwner), (short)ul2,
				new XSharp.__Psz((IntPtr)pCTableName), (short)ul3,
				new XSharp.__Psz((IntPtr)pCColName), (short)ul4);

			// The buffers are freed before the result is checked, so both the success path and the
			// failure path release them.
			if ((IntPtr)pCQualifier != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCQualifier);
			}
			if ((IntPtr)pCOwner != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCOwner);
			}
			if ((IntPtr)pCTableName != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCTableName);
			}
			if ((IntPtr)pCColName != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCColName);
			}

			if (!Classmate_Sql.Functions.SQLSuccess(nRetVal))
			{
				return false;
			}

			// Columns can be bound only after the catalog call has produced a result set.
			if (!this._BindColumns())
			{
				return false;
			}

			// Cleared before the first fetch; a failed fetch moves to the ghost record instead.
			this.LEOF = false;

			uint nRows;
			ushort nRowStatus;
			// The first row is fetched immediately, so after Execute the object is positioned on
			// it.
			nRetVal = VOWin32APILibrary.Functions.SQLExtendedFetch(this.oStatement.HStatement, SQL_FETCH_NEXT, 0, &nRows, &nRowStatus);
			if (!Classmate_Sql.Functions.SQLSuccess(nRetVal))
			{
				this._GotoGhostRecord();
				// An empty result still counts as success, since SQL_NO_DATA returns true; any
				// other failure returns false.
				return (nRetVal == SQL_NO_DATA);
			}

			// Copies the fetched row out of the bound buffers.
			this._FetchData();

			return true;
		}
	}

	/// <summary>
	/// Same flow as cSQLListColumns, but calls SQLTables, whose fourth filter is a list of table
	/// types rather than a column name.
	/// </summary>
	public class cSQLListTables : cSQLResultSet
	{
		private const ushort SQL_CLOSE = 0;
		private const ushort SQL_ROWSET_SIZE = 9;
		private const ushort SQL_BIND_TYPE = 5;
		private const uint SQL_BIND_BY_COLUMN = 0;
		private const ushort SQL_FETCH_NEXT = 1;
		private const short SQL_NO_DATA = 100;

		public virtual unsafe bool Execute(XSharp.__Usual cQualifier, XSharp.__Usual cOwner, XSharp.__Usual cTableName, XSharp.__Usual cTableType)
		{
			short nRetVal;

			// Closes any cursor still open on the statement before it is reused.
			VOWin32APILibrary.Functions.SQLFreeStmt(this.oStatement.HStatement, SQL_CLOSE);
			this.oStatement.SetStatementOption(SQL_ROWSET_SIZE, 1u);
			this.oStatement.SetStatementOption(SQL_BIND_TYPE, SQL_BIND_BY_COLUMN);

			void* pCQualifier = (void*)IntPtr.Zero;
			void* pCOwner = (void*)IntPtr.Zero;
			void* pCTableName = (void*)IntPtr.Zero;
			void* pCTableType = (void*)IntPtr.Zero;
			uint ul1 = 0, ul2 = 0, ul3 = 0, ul4 = 0;

			if (XSharp.RT.Functions.IsString(cQualifier))
			{
				pCQualifier = (void*)XSharp.RT.Functions.StringAlloc((string)cQualifier);
				ul1 = (uint)((string)cQualifier == null ? 0 : ((string)cQualifier).Length);
			}
			if (XSharp.RT.Functions.IsString(cOwner))
			{
				pCOwner = (void*)XSharp.RT.Functions.StringAlloc((string)cOwner);
				ul2 = (uint)((string)cOwner == null ? 0 : ((string)cOwner).Length);
			}
			if (XSharp.RT.Functions.IsString(cTableName))
			{
				pCTableName = (void*)XSharp.RT.Functions.StringAlloc((string)cTableName);
				ul3 = (uint)((string)cTableName == null ? 0 : ((string)cTableName).Length);
			}
			if (XSharp.RT.Functions.IsString(cTableType))
			{
				pCTableType = (void*)XSharp.RT.Functions.StringAlloc((string)cTableType);
				ul4 = (uint)((string)cTableType == null ? 0 : ((string)cTableType).Length);
			}

			nRetVal = VOWin32APILibrary.Functions.SQLTables(this.oStatement.HStatement,
				new XSharp.__Psz((IntPtr)pCQualifier), (short)ul1,
				new XSharp.__Psz((IntPtr)pCOwner), (short)ul2,
				new XSharp.__Psz((IntPtr)pCTableName), (short)ul3,
				new XSharp.__Psz((IntPtr)pCTableType), (short)ul4);

			if ((IntPtr)pCQualifier != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCQualifier);
			}
			if ((IntPtr)pCOwner != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCOwner);
			}
			if ((IntPtr)pCTableName != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCTableName);
			}
			if ((IntPtr)pCTableType != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pCTableType);
			}

			if (!Classmate_Sql.Functions.SQLSuccess(nRetVal))
			{
				return false;
			}

			if (!this._BindColumns())
			{
				return false;
			}

			this.LEOF = false;

			uint nRows;
			ushort nRowStatus;
			// The first row is fetched at once, and SQL_NO_DATA below still counts as success for
			// an empty list.
			nRetVal = VOWin32APILibrary.Functions.SQLExtendedFetch(this.oStatement.HStatement, SQL_FETCH_NEXT, 0, &nRows, &nRowStatus);
			if (!Classmate_Sql.Functions.SQLSuccess(nRetVal))
			{
				this._GotoGhostRecord();
				return (nRetVal == SQL_NO_DATA);
			}

			this._FetchData();

			return true;
		}
	}

	/// <summary>
	/// Owns an unmanaged value buffer and a 4-byte length slot whose addresses SQLBindParameter
	/// keeps, so the object must stay alive until the bound statement has executed.
	/// </summary>
	public class cSQLParameter
	{
		/// <summary>
		/// Runtime usual type codes as returned by UsualType; SetValue and Value switch on them.
		/// </summary>
		private const int UT_NIL = 0;
		private const int UT_LONG = 1;
		private const int UT_DATE = 2;
		private const int UT_FLOAT = 3;
		private const int UT_STRING = 7;
		private const int UT_LOGIC = 8;
		private const int UT_SYMBOL = 10;
		private const int UT_REAL8 = 16;
		private const int UT_PSZ = 17;
		private const int UT_PTR = 18;
		private const int UT_INT64 = 22;

		/// <summary>
		/// ODBC C and SQL type codes; SQL_NUMERIC_DEFAULT is a marker meaning the SQL type is
		/// chosen from the value.
		/// </summary>
		private const int SQL_PARAM_INPUT = 1;
		private const short SQL_NUMERIC_DEFAULT = -9999;
		private const short SQL_C_CHAR = 1;
		private const short SQL_C_SSHORT = -15;
		private const short SQL_C_SLONG = -16;
		private const short SQL_C_SBIGINT = -25;
		private const short SQL_C_BINARY = -2;
		private const short SQL_CHAR = 1;
		private const short SQL_LONGVARCHAR = -1;
		private const short SQL_SMALLINT = 5;
		private const short SQL_INTEGER = 4;
		private const short SQL_BIGINT = -5;
		private const short SQL_DECIMAL = 3;
		private const short SQL_DATE = 9;
		private const short SQL_TIMESTAMP = 11;
		private const short SQL_BIT = -7;
		private const short SQL_LONGVARBINARY = -4;

		public short IO;
		/// <summary>
		/// Type of the value last passed to SetValue; it decides how Value reads pData and whether
		/// pData is freed.
		/// </summary>
		public int UsualType;
		public short CType;
		public short ODBCType;
		/// <summary>
		/// Sent to SQLBindParameter as both column size and buffer length, and written into pBytes
		/// as the data length.
		/// </summary>
		public int Precision;
		public short Scale;
		/// <summary>
		/// Caller-owned when UsualType is UT_PTR or UT_PSZ; otherwise allocated here and freed by
		/// SetValue or Destroy.
		/// </summary>
		public unsafe void* pData;
		/// <summary>
		/// Length or indicator slot; -1 is SQL NULL.
		/// </summary>
		public unsafe void* pBytes;
		public bool InternalParam;

		/// <summary>
		/// Reads the buffer back into a usual, using the byte count in pBytes for the text types.
		/// </summary>
		public virtual unsafe XSharp.__Usual Value
		{
			get
			{
				int nBytes;
				nBytes = *(int*)this.pBytes;
				// -1 means SQL NULL and maps to NIL whatever the type.
				if (nBytes == -1)
				{
					return XSharp.__Usual._NIL;
				}
				if (this.UsualType == UT_STRING)
				{
					return XSharp.RT.Functions.Mem2String((IntPtr)this.pData, (uint)nBytes);
				}
				else if (this.UsualType == UT_SYMBOL)
				{
					return XSharp.RT.Functions.String2Symbol(XSharp.RT.Functions.Mem2String((IntPtr)this.pData, (uint)nBytes));
				}
				else if (this.UsualType == UT_LONG)
				{
					return *(int*)this.pData;
				}
				else if (this.UsualType == UT_INT64)
				{
					return *(long*)this.pData;
				}
				else if (this.UsualType == UT_FLOAT)
				{
					// A float was stored as text, so it is parsed back with Val; for example,
					// "12.50" gives 12.5.
					return XSharp.RT.Functions.Val(XSharp.RT.Functions.Mem2String((IntPtr)this.pData, (uint)nBytes));
				}
				else if (this.UsualType == UT_REAL8)
				{
					return *(double*)this.pData;
				}
				else if (this.UsualType == UT_LOGIC)
				{
					// Only the first byte is checked: the result is true when it is Y, T or 1, so
					// "0" gives false.
					return XSharp.Core.Functions.Instr(XSharp.RT.Functions.Mem2String((IntPtr)this.pData, 1u), "YT1");
				}
				else if (this.UsualType == UT_DATE)
				{
					return XSharp.RT.Functions.CToDAnsi(XSharp.RT.Functions.Mem2String((IntPtr)this.pData, 11u));
				}
				// PTR, PSZ and every unlisted type return the raw buffer address.
				return (XSharp.__Usual)(IntPtr)this.pData;
			}
		}

		/// <summary>
		/// Takes up to four positional arguments, with missing ones treated as NIL. Direction
		/// defaults to input, the SQL type defaults to the choose-from-value marker, and the size
		/// defaults to 0.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "nIO", "nODBCType", "xValue", "nSize" })]
		public unsafe cSQLParameter(params XSharp.__Usual[] args)
		{
			int nLen = args != null ? args.Length : 0;
			XSharp.__Usual nIO = nLen >= 1 ? args[0] : XSharp.__Usual._NIL;
			XSharp.__Usual nODBCType = nLen >= 2 ? args[1] : XSharp.__Usual._NIL;
			XSharp.__Usual xValue = nLen >= 3 ? args[2] : XSharp.__Usual._NIL;
			XSharp.__Usual nSize = nLen >= 4 ? args[3] : XSharp.__Usual._NIL;

			XSharp.RT.Functions.Default(ref nIO, (XSharp.__Usual)SQL_PARAM_INPUT);
			XSharp.RT.Functions.Default(ref nODBCType, (XSharp.__Usual)(int)SQL_NUMERIC_DEFAULT);
			XSharp.RT.Functions.Default(ref nSize, (XSharp.__Usual)0);

			this.IO = (short)nIO;
			this.ODBCType = (short)nODBCType;

			// The length slot is allocated before SetValue because every SetValue path writes to
			// it.
			if ((IntPtr)(this.pBytes = (void*)XSharp.RT.Functions.MemAlloc(4u)) == IntPtr.Zero)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
			}
			// nSize matters only for UT_PTR values, where it becomes the binary length.
			this.SetValue(xValue, (int)nSize);
		}

		~cSQLParameter()
		{
			// Destroy skips pointers that are already zero, so calling it earlier and then again
			// here does no harm.
			this.Destroy();
		}

		public virtual unsafe bool Bind(cSQLStatement oStatement, uint nPos)
		{
			// nPos is the 1-based parameter marker position; Precision serves as both column size
			// and buffer length, and pBytes is passed as the length or indicator pointer.
			return Classmate_Sql.Functions.SQLSuccess(
				VOWin32APILibrary.Functions.SQLBindParameter(oStatement.HStatement, (ushort)nPos, this.IO, this.CType,
				this.ODBCType, (uint)this.Precision, this.Scale, this.pData, this.Precision, (int*)this.pBytes));
		}

		/// <summary>
		/// Frees only buffers this object allocated, skipping pData for PTR and PSZ values, and
		/// zeroes both pointers so a second call does nothing.
		/// </summary>
		public virtual unsafe bool Destroy()
		{
			if ((IntPtr)this.pData != IntPtr.Zero && this.UsualType != UT_PTR && this.UsualType != UT_PSZ)
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.pData);
			}

			if ((IntPtr)this.pBytes != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.pBytes);
			}

			this.pData = (void*)IntPtr.Zero;
			this.pBytes = (void*)IntPtr.Zero;
			return true;
		}

		/// <summary>
		/// Releases the previously owned buffer, then converts the value by runtime type into
		/// CType, ODBCType, Precision, Scale and a new pData, and finally writes Precision into
		/// pBytes. It returns the value in the form that was actually stored.
		/// </summary>
		public virtual unsafe XSharp.__Usual SetValue(XSharp.__Usual xValue, int nSize)
		{
			uint uiHelp;

			if ((IntPtr)this.pData != IntPtr.Zero && this.UsualType != UT_PTR && this.UsualType != UT_PSZ)
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.pData);
			}

			// Cleared so a caller-owned pointer from an earlier PTR or PSZ value is not kept.
			this.pData = (void*)IntPtr.Zero;

			this.UsualType = (int)XSharp.RT.Functions.UsualType(xValue);

			// NIL binds as SQL NULL through -1 and returns early, so pBytes is not overwritten; it
			// also replaces any requested ODBCType with SMALLINT.
			if (this.UsualType == UT_NIL)
			{
				*(int*)this.pBytes = -1;
				this.Scale = 0;
				this.Precision = 0;
				this.CType = SQL_C_SSHORT;
				this.ODBCType = SQL_SMALLINT;
				return xValue;
			}

			if (this.UsualType == UT_STRING)
			{
				this.CType = SQL_C_CHAR;
				this.Scale = 0;

				// Timestamp text is padded with zero bytes to 40 characters and given scale 6, so
				// Precision counts the padding; a 19-character value still binds with length 40.
				if (this.ODBCType == SQL_TIMESTAMP)
				{
					xValue = XSharp.RT.Functions.PadR(xValue, 40, "\0");
					this.Scale = 6;
				}

				this.Precision = (string)xValue == null ? 0 : ((string)xValue).Length;
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.StringAlloc((string)xValue)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}

				// With no explicit type, text of up to 255 characters binds as CHAR and longer
				// text as LONGVARCHAR; for example, 300 characters gives LONGVARCHAR.
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					if (this.Precision > 255)
					{
						this.ODBCType = SQL_LONGVARCHAR;
					}
					else
					{
						this.ODBCType = SQL_CHAR;
					}
				}
			}
			else if (this.UsualType == UT_SYMBOL)
			{
				// A symbol is bound as its name text.
				xValue = XSharp.RT.Functions.Symbol2String((XSharp.__Symbol)xValue);
				this.CType = SQL_C_CHAR;
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.StringAlloc((string)xValue)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
				this.Precision = (string)xValue == null ? 0 : ((string)xValue).Length;
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					if (this.Precision > 255)
					{
						this.ODBCType = SQL_LONGVARCHAR;
					}
					else
					{
						this.ODBCType = SQL_CHAR;
					}
				}
			}
			else if (this.UsualType == UT_PSZ)
			{
				this.CType = SQL_C_CHAR;
				// The pointer is used as it is, without a copy, so the caller must keep the memory
				// valid until execution; Len supplies its length.
				this.pData = (void*)xValue;
				this.Precision = (int)XSharp.RT.Functions.Len(xValue);
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					if (this.Precision > 255)
					{
						this.ODBCType = SQL_LONGVARCHAR;
					}
					else
					{
						this.ODBCType = SQL_CHAR;
					}
				}
			}
			else if (this.UsualType == UT_PTR)
			{
				this.CType = SQL_C_BINARY;
				// Binary data comes from the caller's pointer, with nSize as its length and no
				// copy.
				this.pData = (void*)xValue;
				this.Precision = nSize;
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					this.ODBCType = SQL_LONGVARBINARY;
				}
			}
			else if (this.UsualType == UT_LONG)
			{
				this.CType = SQL_C_SLONG;
				// A four-byte buffer holds the integer itself, bound as SLONG.
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.MemAlloc(4u)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
				*(int*)this.pData = (int)xValue;
				this.Precision = 4;
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					this.ODBCType = SQL_INTEGER;
				}
			}
			else if (this.UsualType == UT_INT64)
			{
				this.CType = SQL_C_SBIGINT;
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.MemAlloc(8u)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
				*(long*)this.pData = (long)xValue;
				this.Precision = 8;
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					this.ODBCType = SQL_BIGINT;
				}
			}
			else if (this.UsualType == UT_DATE)
			{
				// A date is sent as the text DToCSQL produces and is typed SQL_DATE unless a type
				// was given.
				xValue = Classmate_Sql.Functions.DToCSQL((XSharp.__Date)xValue);
				this.CType = SQL_C_CHAR;
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.StringAlloc((string)xValue)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
				this.Precision = (string)xValue == null ? 0 : ((string)xValue).Length;
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					this.ODBCType = SQL_DATE;
				}
			}
			else if (this.UsualType == UT_LOGIC)
			{
				// A logic becomes the one-character text "1" or "0", typed BIT by default.
				xValue = (bool)xValue ? "1" : "0";
				this.CType = SQL_C_CHAR;
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.StringAlloc((string)xValue)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
				this.Precision = 1;
				this.Scale = 0;
				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					this.ODBCType = SQL_BIT;
				}
			}
			else if (this.UsualType == UT_FLOAT)
			{
				// A float becomes trimmed text with a dot as the decimal separator, so a comma
				// from NTrim is replaced.
				xValue = XSharp.RT.Functions.StrTran(XSharp.RT.Functions.NTrim(xValue), ",", ".");
				this.CType = SQL_C_CHAR;
				if ((IntPtr)(this.pData = (void*)XSharp.RT.Functions.StringAlloc((string)xValue)) == IntPtr.Zero)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}

				this.Precision = (string)xValue == null ? 0 : ((string)xValue).Length;

				// At2 gives the 1-based position of the last dot, and Scale counts the characters
				// after it; for example, "12.345" has length 6 and its dot at 3, giving Precision
				// 6 and Scale 3.
				if ((uiHelp = XSharp.Core.Functions.At2(".", (string)xValue)) > 0)
				{
					this.Scale = (short)((short)this.Precision - (long)uiHelp);
				}
				else
				{
					this.Scale = 0;
				}

				if (this.ODBCType == SQL_NUMERIC_DEFAULT)
				{
					this.ODBCType = SQL_DECIMAL;
				}
			}
			*(int*)this.pBytes = this.Precision;

			// Precision has just been written to pBytes as the byte count the driver reads.
			return xValue;
		}
	}
}
