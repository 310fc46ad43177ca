/*
 * Collects rows for one table and writes them in a single transaction through oShellOkno. The call
 * order is: construct with the table name and column structure, call Append to start each row,
 * then FieldPut for its columns, then Insert. Each row becomes its own INSERT statement, with
 * values in structure order and no column list. Rows stay in the list after Insert, so a second
 * Insert sends them again.
 */
using System;
using XSharp;
using XSharp.Internal;
using Functions = XSharp.RT.Functions;

//////
// Name: CLASS TableValuesInsertFormHRM 
//////
public class TableValuesInsertFormHRM
{
    protected string TableName;
    protected TableValuesInsertFormRowHRM CurrentRow;
    protected __Array RowDefinition;
    protected __Array  Rows;

    public TableValuesInsertFormHRM(string pTableName, __Array aStructure) : base()
    {
        TableName = pTableName;
        Rows = new __Array {};
        RowDefinition = aStructure;
    }

    /// <summary>
    /// The check only proves some row exists. Values always go to the row created by the latest
    /// Append.
    /// </summary>
    public virtual __Usual FieldPut(string pColumnName, __Usual pValue, string pType)
    {
        if(Functions.Len(Rows) == 0) {
            throw new Exception("Pole riadkov tabuľky nie je inicializované.");
        }
        
        CurrentRow.SetColumnValue(pColumnName, pValue, pType);

        return __Usual._NIL;
    }

    /// <summary>
    /// The new row replaces CurrentRow, so later FieldPut calls can no longer change earlier rows.
    /// </summary>
    public virtual __Usual Append(params __Usual[] x)
    {
        CurrentRow = new TableValuesInsertFormRowHRM(RowDefinition);
        Functions.AAdd(Rows, new __Usual(CurrentRow));

        return __Usual._NIL;
    }

    /// <summary>
    /// With no rows it returns without Commit. The first failed statement triggers Rollback and an
    /// exception, so the rows run before it are undone along with the rest. Commit runs once, after
    /// every row succeeds.
    /// </summary>
    public virtual __Usual Insert(params __Usual[] x)
    {
        int i;
        string cmdExec = "";
        bool res;

        if(Functions.Len(Rows) == 0) {
            return __Usual._NIL;
        }

        for(i = 1; i <= Functions.Len(Rows); i++) {
            // TableName and the values are joined into the text as they are. Because no column
            // list is given, the value order must follow the table's column order.
            cmdExec = "INSERT INTO " + TableName + " Values(";
            cmdExec += ((TableValuesInsertFormRowHRM)__Usual.ToObject(Rows[i - 1])).ConstructValueInsert();
            cmdExec += ")";
        
            res = (bool)Functions.Send(Global.Functions.oShellOkno, "StmtExec", cmdExec);
        
            if(!res) {
                Functions.Send(Global.Functions.oShellOkno, "Rollback");
                throw new Exception("Tabuľku údajov sa nepodarilo naplniť.");
            }
        }

        Functions.Send(Global.Functions.oShellOkno, "Commit");

        return __Usual._NIL;
    }
}
