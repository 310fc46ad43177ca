// Stand-in for VO's SQLConnection and SQLErrorInfo (VOSQLClasses): one Npgsql connection to the
// PostgreSQL that stands in for SQL Server. Statements run in autocommit until BeginTransaction;
// inside a transaction each statement runs under a savepoint, so a failing one undoes only itself,
// as on SQL Server. Statements pass through SQLTranslate first.
using System;
using System.Collections.Generic;
using Npgsql;
using XSharp;

namespace VO
{
	public partial class SQLErrorInfo
	{
		public string ErrorMessage { get; }
		public string SQLState { get; }
		public string SQLString { get; }
		public string Description => ErrorMessage;

		public SQLErrorInfo(string cMessage, string cState = "", string cSql = "")
		{
			ErrorMessage = cMessage;
			SQLState = cState ?? "";
			SQLString = cSql ?? "";
		}

		public void ShowErrorMsg()
		{
			new TextBox(XSharp.__Usual._NIL, "SQL", ErrorMessage + (SQLString != "" ? "\n\n" + SQLString : ""), 0x10).Show();
		}

		public override string ToString() => ErrorMessage;
	}

	public partial class SQLConnection
	{
		private NpgsqlConnection _conn;
		private NpgsqlTransaction _trans;

		/// <summary>The database whose "name.dbo." prefix maps to the default schema; other database names map to schemas.</summary>
		public string Database { get; private set; } = "";
		public SQLErrorInfo ErrInfo { get; private set; }
		public __Usual Status => ErrInfo == null ? __Usual._NIL : new __Usual(ErrInfo);
		public bool Connected => _conn != null && _conn.State == System.Data.ConnectionState.Open;
		public bool InTransaction => _trans != null;

		public SQLConnection()
		{
		}

		/// <summary>Connects at once, from the settings' [SQL] Host, Port, Database, User, Password.</summary>
		public SQLConnection(string cHost, int nPort, string cDatabase, string cUser, string cPassword = "")
		{
			Connect(cHost, nPort, cDatabase, cUser, cPassword);
		}

		public bool Connect(string cHost, int nPort, string cDatabase, string cUser, string cPassword = "")
		{
			Disconnect();
			Database = cDatabase ?? "";
			var b = new NpgsqlConnectionStringBuilder { Host = cHost, Port = nPort, Database = cDatabase, Username = cUser, Pooling = false };
			if (!string.IsNullOrEmpty(cPassword)) b.Password = cPassword;
			try
			{
				_conn = new NpgsqlConnection(b.ConnectionString);
				_conn.Open();
				using (var cmd = new NpgsqlCommand("set DateStyle = 'ISO, DMY'", _conn)) cmd.ExecuteNonQuery();
				ErrInfo = null;
				return true;
			}
			catch (Exception e)
			{
				ErrInfo = new SQLErrorInfo(e.Message, (e as PostgresException)?.SqlState);
				_conn = null;
				return false;
			}
		}

		public bool Disconnect()
		{
			_trans = null;
			_conn?.Dispose();
			_conn = null;
			return true;
		}

		public bool BeginTransaction()
		{
			if (_trans != null) return true;
			return Guard(() => _trans = _conn.BeginTransaction(), "begin");
		}

		public bool Commit()
		{
			if (_trans == null) return Connected;
			var t = _trans;
			_trans = null;
			return Guard(t.Commit, "commit");
		}

		public bool Rollback()
		{
			if (_trans == null) return Connected;
			var t = _trans;
			_trans = null;
			return Guard(t.Rollback, "rollback");
		}

		private bool Guard(Action a, string cWhat)
		{
			try
			{
				if (!Connected) throw new InvalidOperationException("No connection to the database");
				a();
				ErrInfo = null;
				return true;
			}
			catch (Exception e)
			{
				ErrInfo = new SQLErrorInfo(e.Message, (e as PostgresException)?.SqlState, cWhat);
				return false;
			}
		}

		/// <summary>Runs a T-SQL statement (after SQLTranslate) with its '?' arguments; the error, if any, goes to ErrInfo.</summary>
		internal bool Run(string cTSql, __Usual[] aArgs, Action<NpgsqlCommand> a, out SQLErrorInfo oErr)
		{
			oErr = null;
			string cSql = SQLTranslate.ToPostgres(cTSql, Database);
			const string sp = "vo_stmt";
			try
			{
				if (!Connected) throw new InvalidOperationException("No connection to the database");
				using (var cmd = new NpgsqlCommand(cSql, _conn, _trans))
				{
					for (int i = 0; aArgs != null && i < aArgs.Length; i++)
						cmd.Parameters.AddWithValue("p" + (i + 1), ToDb(aArgs[i]));
					_trans?.Save(sp);
					try
					{
						a(cmd);
						_trans?.Release(sp);
					}
					catch
					{
						_trans?.Rollback(sp);
						throw;
					}
				}
			}
			catch (Exception e)
			{
				oErr = new SQLErrorInfo(e.Message, (e as PostgresException)?.SqlState, cTSql);
			}
			ErrInfo = oErr;
			return oErr == null;
		}

		internal static object ToDb(__Usual u)
		{
			if (u.IsNil) return DBNull.Value;
			if (u.IsDate) return ((__Date)u).IsEmpty ? (object)DBNull.Value : ((__Date)u).ToDateTime();
			if (u.IsNumeric) return u.Value is __Float f ? (object)(decimal)f.Value : u.Value;
			if (u.IsSymbol) return u.ToString();
			return u.Value ?? DBNull.Value;
		}

		public static implicit operator __Usual(SQLConnection o) => new __Usual((object)o);
		public static explicit operator SQLConnection(__Usual u) => (SQLConnection)u.Value;
	}
}
