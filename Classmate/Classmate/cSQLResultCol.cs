/*
 * Represents one column of an ODBC result set and converts its fetched bytes into a usual value.
 * Bind asks the driver for the column's name, SQL type, size and nullability. From these it picks
 * a usual type and a C buffer type, allocates a value buffer and a 4-byte length indicator, and
 * binds them with SQLBindCol when the column fits. Columns left unbound are read after each row
 * fetch by FetchData, which pulls the data in chunks and spools long values through a temporary
 * file. GetValue reads the indicator and buffer, Null marks the value as NULL, and Destroy frees
 * both buffers.
 */
#pragma warning disable 1591

namespace Classmate
{
    using System;
    using XSharp;
    using static XSharp.RT.Functions;
    using static XSharp.Core.Functions;
    using static VOWin32APILibrary.Functions;
    using static Classmate_Function.Functions;
    using static Classmate_Sql.Functions;

    public unsafe class cSQLResultCol
    {
        /// <summary>
        /// Upper-cased, trimmed column name set by Bind; result-set lookups by name compare against
        /// it.
        /// </summary>
        public string cName;
        public __Symbol symName;
        protected int nSQLType;
        protected int nUsualType;
        protected int nPrecision;
        /// <summary>
        /// Byte length of the value buffer, not counting the extra byte Bind allocates; after
        /// FetchData spools a long value it holds that value's total length.
        /// </summary>
        protected int nScale;
        protected ushort nPosition;
        protected bool lNullable;
        /// <summary>
        /// True when SQLBindCol was used, so the driver fills pValue on every fetch; false for wide
        /// or unsized character and binary columns, which FetchData reads with SQLGetData.
        /// </summary>
        protected bool lBound;
        protected void* pValue;
        /// <summary>
        /// Points to a 4-byte length indicator shared with the driver; -1 means the value is NULL.
        /// </summary>
        protected void* pUsed;

        #region Constructor / Destructor
        public cSQLResultCol()
        {
            cName = "";
        }

        /// <summary>
        /// Destroy nulls both pointers, so a Destroy that already ran makes this call a no-op.
        /// </summary>
        ~cSQLResultCol()
        {
            Destroy();
        }
        #endregion

        #region Public Property methods
        public virtual void* Buffer
        {
            get
            {
                return pValue;
            }
        }


        public virtual int BufferSize
        {
            get
            {
                return nPrecision;
            }
        }


        /// <summary>
        /// Dereferences pUsed, so it is only valid between Bind and Destroy.
        /// </summary>
        public virtual int BufferUsed
        {
            get
            {
                return *(int*)pUsed;
            }
        }


        /// <summary>
        /// GetValue returns this for a NULL column when defaults are requested; any type not listed
        /// here gives an empty string.
        /// </summary>
        public virtual __Usual DefaultValue
        {
            get
            {
                if (nUsualType == (int)__UsualType.String)
                {
                    return "";
                }
                else if (nUsualType == (int)__UsualType.Long)
                {
                    return 0;
                }
                else if (nUsualType == (int)__UsualType.Int64)
                {
                    return 0;
                }
                else if (nUsualType == (int)__UsualType.Float)
                {
                    return 0.0;
                }
                else if (nUsualType == (int)__UsualType.Real8)
                {
                    return 0.0;
                }
                else if (nUsualType == (int)__UsualType.Logic)
                {
                    return false;
                }
                else if (nUsualType == (int)__UsualType.Date)
                {
                    return __Date.NullDate();
                }
                else
                {
                    return "";
                }
            }
        }


        public virtual int Precision
        {
            get
            {
                return nPrecision;
            }
        }


        public virtual int Scale
        {
            get
            {
                return nScale;
            }
        }


        public virtual int SQLType
        {
            get
            {
                return nSQLType;
            }
        }


        public virtual int UsualType
        {
            get
            {
                return nUsualType;
            }
        }
        #endregion


        #region Public Virtual methods
        /// <summary>
        /// nPos is the 1-based column number. The return value reports the describe call, or the
        /// bind call when the column is bound.
        /// </summary>
        public virtual bool Bind(cSQLStatement oStatement, uint nPos)
        {
            nPosition = (ushort)nPos;
            void* szName;
            // Scratch buffer for the column name; SQLDescribeCol is told it holds 128 bytes.
            szName = (void*)MemAlloc(128);
            if (szName == null)
            {
                ThrowOutOfMemoryError("GUI");
            }
            uint nColSize;
            short nNameLen;
            short nType;
            short nDecimals;
            short nNullable;
            short rc = SQLDescribeCol(oStatement.HStatement, nPosition, new __Psz((IntPtr)szName), 128, &nNameLen, &nType, &nColSize, &nDecimals, &nNullable);
            if (SQLSuccess(rc))
            {
                // Upper and AllTrim use the same normalisation that ColumnGetByName applies to its
                // argument, so lookups ignore case and surrounding blanks.
                cName = Upper(AllTrim(Mem2String((IntPtr)szName, (uint)nNameLen)));
                symName = String2Symbol(cName);
                nSQLType = nType;
                nPrecision = (int)nColSize;
                nScale = nDecimals;
                lNullable = nNullable == 1;
                lBound = true;
                // Starting values: the column is returned as a string, with the driver's default C
                // type and the reported size, unless a branch below overrides them. TIME and
                // TIMESTAMP keep the string type.
                nUsualType = (int)__UsualType.String;
                short nCSQLType = SQL_C_DEFAULT;
                if (nSQLType == SQL_CHAR || nSQLType == SQL_VARCHAR || nSQLType == SQL_LONGVARCHAR || nSQLType == SQL_BINARY
                        || nSQLType == SQL_VARBINARY || nSQLType == SQL_LONGVARBINARY)
                {
                    // A VARCHAR(100) keeps a 100-byte size and is bound. A LONGVARCHAR reporting a
                    // huge size, or any of these types reporting 0, gets a 16383-byte buffer and
                    // stays unbound for FetchData.
                    if (nPrecision > 16383 || nPrecision == 0)
                    {
                        nPrecision = 16383;
                        lBound = false;
                    }
                }
                else if (nSQLType == SQL_DECIMAL || nSQLType == SQL_NUMERIC || nSQLType == SQL_BIGINT)
                {
                    // These values are fetched as text of up to 26 characters, and GetValue parses
                    // them with Val.
                    nPrecision = 26;
                    nUsualType = (int)__UsualType.Float;
                    nCSQLType = SQL_C_CHAR;
                }
                else if (nSQLType == SQL_BIT)
                {
                    // A bit is fetched as a single character, '0' or '1'.
                    nPrecision = 1;
                    nUsualType = (int)__UsualType.Logic;
                    nCSQLType = SQL_C_CHAR;
                }
                else if (nSQLType == SQL_TINYINT || nSQLType == SQL_SMALLINT || nSQLType == SQL_INTEGER)
                {
                    // Every integer width up to INTEGER is fetched as a 32-bit signed int, so a
                    // 4-byte buffer suffices.
                    nPrecision = 4;
                    nUsualType = (int)__UsualType.Long;
                    nCSQLType = SQL_C_SLONG;
                }
                else if (nSQLType == SQL_REAL || nSQLType == SQL_FLOAT || nSQLType == SQL_DOUBLE)
                {
                    nPrecision = 8;
                    nUsualType = (int)__UsualType.Real8;
                    nCSQLType = SQL_C_DOUBLE;
                }
                else if (nSQLType == SQL_DATE)
                {
                    // Dates arrive as text; GetValue always reads exactly 11 characters from the
                    // buffer.
                    nPrecision = 11;
                    nUsualType = (int)__UsualType.Date;
                    nCSQLType = SQL_C_CHAR;
                }
                else if (nSQLType == SQL_TIME)
                {
                    nPrecision = 26;
                    nCSQLType = SQL_C_CHAR;
                }
                else if (nSQLType == SQL_TIMESTAMP)
                {
                    nPrecision = 26;
                    nCSQLType = SQL_C_CHAR;
                }
                // The extra byte leaves room for the terminator the driver writes after character
                // data.
                pValue = (void*)MemAlloc((uint)(nPrecision + 1));
                if (pValue == null)
                {
                    ThrowOutOfMemoryError("GUI");
                }
                pUsed = (void*)MemAlloc(4);
                if (pUsed == null)
                {
                    ThrowOutOfMemoryError("GUI");
                }
                *(int*)pUsed = -1;
                if (lBound)
                {
                    // rc is overwritten here, so for bound columns Bind returns the result of
                    // SQLBindCol.
                    rc = SQLBindCol(oStatement.HStatement, nPosition, nCSQLType, pValue, nPrecision + 1, (int*)pUsed);
                }
            }
            // The name buffer is freed whether or not the describe succeeded. When it fails,
            // pValue and pUsed stay null.
            MemFree((IntPtr)szName);
            return SQLSuccess(rc);
        }


        public virtual bool Destroy()
        {
            if (pValue != null)
            {
                MemFree((IntPtr)pValue);
                MemFree((IntPtr)pUsed);
            }
            pValue = null;
            pUsed = null;
            return true;
        }


        /// <summary>
        /// Needs a row to be fetched first. Each SQLGetData call returns SQL_SUCCESS_WITH_INFO
        /// while data remains, and each full nPrecision-byte chunk is appended to a temp file
        /// created on the first such call. Example: a 40000-byte value with nPrecision 16383 writes
        /// two chunks of 16383 bytes, and the final call reports 7234 bytes. The file then holds
        /// 40000 bytes, is read back into a new buffer, and is deleted.
        /// </summary>
        public virtual bool FetchData(cSQLStatement oStatement)
        {
            void* hFile = null;
            string cFile = "";
            uint nTotalLen;
            uint nLen;
            void* pBuff;
            short rc;
            if (lBound) // data was read already
            {
                return true;
            }
            *(int*)pUsed = 0;
            while ((rc = SQLGetData(oStatement.HStatement, nPosition, SQL_C_BINARY, pValue, nPrecision, (int*)&nLen)) == SQL_SUCCESS_WITH_INFO)
            {
                if (hFile == null)
                {
                    if (Empty(cFile = Classmate_Sql.SQLUtils._GetTempFileName()))
                    {
                        ThrowError("SQL", 0, 0, 0, "Temp File", "Can't create temp file!");
                    }
                    if ((IntPtr)(hFile = (void*)FCreate2(cFile, 0)) == F_ERROR)
                    {
                        _DeleteFile(cFile);
                        ThrowError("SQL", 0, 0, 0, "Temp File", "Can'tcreate temp file!");
                    }
                }
                // Within the loop, every chunk is written as a full buffer of nPrecision bytes.
                if (!WriteFile(hFile, pValue, (uint)nPrecision, &nLen, null))
                {
                    FClose((IntPtr)hFile);
                    _DeleteFile(cFile);
                    ThrowError("SQL", 0, 0, 0, "Temp File", "Can't write to the temp file!");
                }
            }
            // On a failed read, the partial temp file is removed and the indicator is left at 0.
            if (!SQLSuccess(rc))
            {
                if (hFile != null)
                {
                    FClose((IntPtr)hFile);
                    _DeleteFile(cFile);
                }
                return false;
            }
            if (hFile != null)
            {
                // The final call's nLen is the size of the remaining data. Without a temp file,
                // that size is the whole value already in pValue.
                if (nLen > 0 && !WriteFile(hFile, pValue, nLen, &nLen, null))
                {
                    FClose((IntPtr)hFile);
                    _DeleteFile(cFile);
                    ThrowError("SQL", 0, 0, 0, "Temp File", "Can't write to the temp file!");
                }
                if ((nTotalLen = GetFileSize(hFile, null)) < 0)
                {
                    FClose((IntPtr)hFile);
                    _DeleteFile(cFile);
                    ThrowError("SQL", 0, 0, 0, "Temp File", "Can't get temp file size!");
                }
                pBuff = (void*)MemAlloc(nTotalLen);
                if (pBuff == null)
                {
                    FClose((IntPtr)hFile);
                    _DeleteFile(cFile);
                    ThrowOutOfMemoryError("GUI");
                }
                // Rewinds before reading the whole spooled value back into memory.
                FSeek3((IntPtr)hFile, 0, FS_SET);
                if (!ReadFile(hFile, pBuff, nTotalLen, &nLen, null))
                {
                    FClose((IntPtr)hFile);
                    _DeleteFile(cFile);
                    ThrowError("SQL", 0, 0, 0, "Temp File", "Can't read temp file!");
                }
                // The larger buffer replaces the original, and nPrecision grows with it, so chunks
                // for later rows use this size.
                MemFree((IntPtr)pValue);
                pValue = pBuff;
                nPrecision = (int)nTotalLen;
                FClose((IntPtr)hFile);
                _DeleteFile(cFile);
            }
            *(int*)pUsed = (int)nLen;
            return true;
        }


        /// <summary>
        /// lNullAsDefault chooses between NIL and DefaultValue for NULL columns.
        /// </summary>
        public virtual __Usual GetValue(bool lNullAsDefault)
        {
            int nLen = *(int*)pUsed;
            string cTemp = "";
            if (nLen == -1)
            {
                if (lNullAsDefault)
                {
                    return DefaultValue;
                }
                else
                {
                    return __Usual._NIL;
                }
            }
            // Unbound columns are always returned as raw strings of the fetched length, whatever
            // type Bind chose.
            if (!lBound)
            {
                return Mem2String((IntPtr)pValue, (uint)nLen);
            }
            if (nUsualType == (int)__UsualType.String)
            {
                return Mem2String((IntPtr)pValue, (uint)nLen);
            }
            else if (nUsualType == (int)__UsualType.Long)
            {
                return *(int*)pValue;
            }
            else if (nUsualType == (int)__UsualType.Int64)
            {
                return *(long*)pValue;
            }
            else if (nUsualType == (int)__UsualType.Float)
            {
                // The numeric text is handed to Val after replacing the first comma with a dot, so
                // "12,50" becomes "12.50" and yields 12.5.
                cTemp = Mem2String((IntPtr)pValue, (uint)nLen);
                uint nPos = At(",", cTemp);
                if (nPos > 0)
                {
                    cTemp = Stuff(cTemp, nPos, 1, ".");
                }
                return Val(cTemp);
            }
            else if (nUsualType == (int)__UsualType.Real8)
            {
                return *(double*)pValue;
            }
            else if (nUsualType == (int)__UsualType.Logic)
            {
                // Any byte other than the character '0' reads as true.
                return *(byte*)pValue != (byte)'0';
            }
            else if (nUsualType == (int)__UsualType.Date)
            {
                // CToDAnsi converts the fixed 11-character text; nLen is not used here.
                return CToDAnsi(Mem2String((IntPtr)pValue, 11));
            }
            else
            {
                return Mem2String((IntPtr)pValue, (uint)nLen);
            }
        }


        /// <summary>
        /// Marks the value NULL without touching the buffer. Used for the ghost record past the end
        /// of a result.
        /// </summary>
        public virtual void Null()
        {
            if (pUsed != null)
            {
                *(int*)pUsed = -1;
            }
            return;
        }
        #endregion
    }
}
