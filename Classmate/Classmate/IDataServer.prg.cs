/*
 * Defines an abstract base for a record-oriented data source, covering position flags, record and
 * field counts, navigation, locking, and reading or writing fields by number or symbol. Every
 * member is virtual and returns a neutral value: false, zero, NIL or an empty string. A derived
 * class overrides only what it supports, and anything left alone reports failure or emptiness
 * rather than throwing. No state is kept here, so calls can come in any order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using XSharp;
using XSharp.Core;
using XSharp.RT;
using XSharp.VO;

namespace Classmate
{
    public abstract class IDataServer
    {
        /// <summary>
        /// Bof and Eof both default to false, so a server that does not override them never reports
        /// being at either end.
        /// </summary>
        public virtual bool Bof
        {
            get
            {
                return false;
            }
        }
        public virtual bool Eof
        {
            get
            {
                return false;
            }
        }
        public virtual bool Deleted
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// FCount is unsigned, while LastRec, RecNo and RowCount are int; all of them default to
        /// zero.
        /// </summary>
        public virtual uint FCount
        {
            get
            {
                return 0U;
            }
        }
        public virtual int LastRec
        {
            get
            {
                return 0;
            }
        }
        public virtual int RecNo
        {
            get
            {
                return 0;
            }
        }
        public virtual int RowCount
        {
            get
            {
                return 0;
            }
        }
        public IDataServer()
        {
        }
        public virtual bool Append(bool lReleaseLocks)
        {
            return false;
        }
        public virtual bool Delete()
        {
            return false;
        }
        public virtual bool Close()
        {
            return false;
        }
        /// <summary>
        /// RLock and Unlock leave the record argument optional, but Lock needs both the record and
        /// the try count.
        /// </summary>
        public virtual bool RLock(__Usual dwRecord = default)
        {
            return false;
        }
        public virtual bool Lock(uint dwRecord, uint dwTry)
        {
            return false;
        }
        public virtual bool Unlock(__Usual dwRecord = default)
        {
            return false;
        }
        /// <summary>
        /// The default position is zero, and the field lookups below also default to NIL, empty or
        /// zero.
        /// </summary>
        public virtual uint FieldPos(string sField)
        {
            return 0U;
        }
        public virtual __Usual FieldGet(uint dwField)
        {
            return __Usual._NIL;
        }
        public virtual __Usual FieldGetSym(__Symbol syField)
        {
            return __Usual._NIL;
        }
        /// <summary>
        /// Returning false by default tells the caller that the value was not stored.
        /// </summary>
        public virtual bool FieldPut(uint dwField, __Usual uValue)
        {
            return false;
        }
        public virtual string FieldName(uint dwField)
        {
            return "";
        }
        public virtual int FieldTypeUsual(uint dwField)
        {
            return 0;
        }
        public virtual int FieldWidth(uint dwField)
        {
            return 0;
        }
        public virtual bool GoTop()
        {
            return false;
        }
        public virtual bool GoBottom()
        {
            return false;
        }
        public virtual bool Goto(uint dwRecord)
        {
            return false;
        }
        public virtual bool Skip(int nSkip)
        {
            return false;
        }
        /// <summary>
        /// Refresh is the only member with no result, and by default it does nothing.
        /// </summary>
        public virtual void Refresh()
        {
            return;
        }
    }
}
