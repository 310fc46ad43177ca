/*
 * Wraps ODBC calls for the SQL layer: it formats dates as ISO text, builds an error object from a
 * failed call, classifies return codes, and runs or prepares SQL text. The execute and prepare
 * helpers first hand the SQL to a callback, which may replace it. They then copy the text into
 * unmanaged memory for the driver and free that memory once the call returns.
 */
using System;
using XSharp;
using XSharp.RT.Enums;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using __VoidPtr = System.IntPtr;

namespace Classmate_Sql
{
    public static class Functions
    { 
        public static void b ()
        {
        }
        public static void c ()
        {
        }
        /// <summary>
        /// Switches the global date format only for the DToC call, giving a four-digit year, month
        /// and day joined by hyphens, then puts the caller's format back.
        /// </summary>
        public static string DToCSQL(__Date dDate)
        {
            var cDateFormat = "";
            cDateFormat = GetDateFormat();
            SetDateFormat("YYYY-MM-DD");
            string ret = DToC(dDate);
            SetDateFormat(cDateFormat);
            return ret;
        }
        /// <summary>
        /// Collects the pending diagnostic for the given environment, connection or statement
        /// handle. The native error code goes to Gencode, the SQLSTATE to SubCodeText and the
        /// message to Description.
        /// </summary>
        public static unsafe Error GetSQLError(void* hEnv, void* hDbc, void* hStmt)
        {
            short pNativeError; short pMessageLength;

            Classmate.CmError oErr = new Classmate.CmError();
            oErr.SubSystem = "SQL";
            __VoidPtr pSQLState_ptr,pMessageText_ptr;
            
            // Six bytes hold the five-character SQLSTATE plus its terminator.
            if ((pSQLState_ptr = (__VoidPtr) MemAlloc((uint) (6))) == __VoidPtr.Zero)
            {
                Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
            }
            if ((pMessageText_ptr = (__VoidPtr) MemAlloc((uint)(513))) == __VoidPtr.Zero)
            {
                Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
            }
            // The length passed is below the 513-byte buffer, so the message always has room for
            // its terminator.
            VOWin32APILibrary.Functions.SQLError(hEnv,hDbc,hStmt,new __Psz(pSQLState_ptr),&pNativeError, new __Psz(pMessageText_ptr), (short) (512 - 1), &pMessageLength);
            oErr.Gencode = (uint) pNativeError;
            oErr.SubCodeText = Psz2String(new __Psz(pSQLState_ptr));
            oErr.Description = Psz2String(new __Psz(pMessageText_ptr));
            MemFree(pSQLState_ptr);
            MemFree(pMessageText_ptr);
            return oErr;
        }
        public static bool SQLSuccess(short nCode)
        {
             // A warning result counts as success, so callers continue after success-with-info.
             return nCode == VOWin32APILibrary.Constants.SQL_SUCCESS || nCode == VOWin32APILibrary.Constants.SQL_SUCCESS_WITH_INFO;
        }
        public static unsafe short MySqlExecDirect(string cSQL, void* hStmt)
        {
            __VoidPtr pSQL;
            // Passes code 5 and the statement to the callback. A non-empty string result replaces
            // the statement, and any other result keeps the original.
            var uSQLReturnValue = _CallClipFunc("RP3SQLCALLBACK", new __Array(new __Usual[] { (__Usual) 5, cSQL }));
            // m.cSQL can be modified:
            if (IsString(uSQLReturnValue))
            {
                if (((string)uSQLReturnValue).Length > 0)
                {
                    cSQL = (string)uSQLReturnValue;
                }
            }
            if ((pSQL = (__VoidPtr) StringAlloc(cSQL)) == __VoidPtr.Zero)
            {
                Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
            }
            short SQLExec;
            // The length sent is the character count of the possibly replaced statement.
            SQLExec = VOWin32APILibrary.Functions.SQLExecDirect(hStmt, new __Psz(pSQL), cSQL == null ? 0 : cSQL.Length);
            MemFree(pSQL);
            return SQLExec;
        }
        public static unsafe short MySqlPrepare(string cSQL, void* hStmt)
        {
            __VoidPtr  pSQL;
            
            // Uses the same callback step as MySqlExecDirect, so both paths see the same rewritten
            // SQL.
            var uSQLReturnValue = _CallClipFunc("RP3SQLCALLBACK", new __Array(new __Usual[] { (__Usual) 5, cSQL }));
            // m.cSQL can be modified:
            if (IsString(uSQLReturnValue))
            {
                if (((string)uSQLReturnValue).Length > 0)
                {
                    cSQL = (string)uSQLReturnValue;
                }
            }

            pSQL = (__VoidPtr) StringAlloc(cSQL);
            var SQLPrepare = VOWin32APILibrary.Functions.SQLPrepare(hStmt, new __Psz(pSQL), cSQL == null ? 0 : cSQL.Length);
            MemFree(pSQL);
            return SQLPrepare;
        }
        public static unsafe void _DeleteFile(string cFile)
        {
            __VoidPtr pFile;
            
            // The path is copied to unmanaged memory for the API call and freed afterwards.
            pFile = (__VoidPtr) StringAlloc(cFile);
            VOWin32APILibrary.Functions.DeleteFile(new __Psz(pFile));
            MemFree(pFile);
        }
    } // functions
} // namespace
