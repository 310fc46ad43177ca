using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

/// <summary>
/// Holds the outcome of one statement and closes its transaction.
/// </summary>
public class StatementResult
{
	public __Usual Result = __Usual._NIL;
	public bool ResultLogic;
	public SQLStatement Statement;

	[ClipperCallingConvention(new string[] { })]
	public virtual bool Commit(params __Usual[] args)
	{
		// With no statement there is nothing to commit, and the call reports success.
		if (Statement == null)
		{
			return true;
		}

		// A failed commit shows a message, and the method returns false so callers can
		// detect the failure from the result.
		bool oRet = (bool)Send(Statement.Connection, "Commit");

		if (!oRet)
		{
			DialogControlIds.Functions.OZT("SQLStatement", "Chyba pri Commit");
		}
		if (!IsNil(Statement.Status))
		{
			DialogControlIds.Functions.ShowError(Statement.ErrInfo);
		}

		// Runs after the status check, because ErrInfo has to be read before the statement is
		// freed.
		Statement.FreeStmt(1);

		if (Global.Functions.G_MONITOR1)               // Oznamenie, že sa uskutočnil COMMIT
		{
			DialogControlIds.Functions.ozttwrite("====== Commit", 20);
		}
		if (Global.Functions.G_MONITOR)
		{
			// Answering no to the prompt switches off both monitoring flags for every later commit
			// and rollback.
			if (!(bool)DialogControlIds.Functions.OznamOtazka("COMMIT", "COMMIT")) // if return F
			{
				Global.Functions.G_MONITOR = false;
				Global.Functions.G_MONITOR1 = false;
			}
		}
		return oRet;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual bool Rollback(params __Usual[] args)
	{
		if (Statement == null)
		{
			return true;
		}

		// The result of the rollback is ignored; only a non-nil statement status is shown to the
		// user.
		Send(Statement.Connection, "Rollback");

		if (!IsNil(Statement.Status))
		{
			DialogControlIds.Functions.ShowError(Statement.ErrInfo);
		}

		Statement.FreeStmt(1);

		if (Global.Functions.G_MONITOR1)                      // Oznamenie, že sa uskutočnil ROLLBACK
		{
			DialogControlIds.Functions.ozttwrite("===== Rollback", 20);
		}
		if (Global.Functions.G_MONITOR)
		{
			if (!(bool)DialogControlIds.Functions.OznamOtazka("ROLLBACK", "ROLLBACK")) // if return F
			{
				Global.Functions.G_MONITOR = false;
				Global.Functions.G_MONITOR1 = false;
			}
		}
		return true;
	}
}
