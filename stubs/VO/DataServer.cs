// Stand-in for VO's DataServer: the base of every data server (SQLSelect, bServer ...) that a
// DataWindow or a browser shows. Records are numbered from 1; a server tells its clients (the
// windows bound to it) when its position or data changes.
using System;
using System.Collections.Generic;
using XSharp;

namespace VO
{
	public abstract partial class DataServer
	{
		protected readonly List<object> aClients = new List<object>();

		public virtual bool EoF => false;
		public virtual bool BoF => false;
		public virtual int RecNo => 0;
		public virtual int RecCount => 0;
		public virtual int FCount => 0;
		public virtual bool Deleted => false;

		public virtual __Usual FieldGet(__Usual uField) => __Usual._NIL;
		public virtual __Usual FieldPut(__Usual uField, __Usual uValue) => uValue;
		public virtual string FieldName(int nPos) => "";
		public virtual int FieldPos(__Usual uField) => 0;

		public virtual bool Skip() => Skip(1);
		public virtual bool Skip(__Usual nRecords) => false;
		public virtual bool GoTop() => false;
		public virtual bool GoBottom() => false;
		public virtual bool GoTo(__Usual nRecord) => false;
		public virtual bool Append() => false;
		public virtual bool Delete() => false;
		public virtual bool Commit() => true;
		public virtual bool Close() => true;

		public virtual bool RegisterClient(object oClient)
		{
			if (!aClients.Contains(oClient)) aClients.Add(oClient);
			return true;
		}

		public virtual bool UnRegisterClient(object oClient) => aClients.Remove(oClient);

		/// <summary>Tells every client of a change (NOTIFYRECORDCHANGE, NOTIFYFILECHANGE ...).</summary>
		public virtual __Usual Notify(int kNotification, __Usual uDescription = default)
		{
			foreach (object o in aClients.ToArray())
			{
				var m = o.GetType().GetMethod("Notify", new[] { typeof(int), typeof(__Usual) });
				m?.Invoke(o, new object[] { kNotification, uDescription });
			}
			return true;
		}
	}
}
