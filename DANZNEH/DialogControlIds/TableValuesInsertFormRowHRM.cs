/*
 * Holds one row queued for insert as a list of column objects, one per structure entry and in the
 * same order. SetColumnValue finds a column by name and stores a value in it. ConstructValueInsert
 * joins the column literals into the inside of a VALUES clause.
 */
using System;
using XSharp;
using XSharp.Internal;
using Functions = XSharp.RT.Functions;

//////
// Name: CLASS TableValuesInsertFormRowHRM 
//////
public class TableValuesInsertFormRowHRM
{
    protected __Array Columns;

    public TableValuesInsertFormRowHRM(__Array aStructure) : base()
    {
        int i;
        TableValuesInsertFormColumnHRM column;

        Columns = new __Array {};

        for(i = 1; i <= Functions.Len(aStructure); i++) {
            column = new TableValuesInsertFormColumnHRM((__Array)aStructure[i - 1]);
            Functions.AAdd(Columns, new __Usual(column));
        }
    }

    /// <summary>
    /// A linear search returns the first column whose Name matches. An unknown name throws rather
    /// than returning null.
    /// </summary>
    public virtual TableValuesInsertFormColumnHRM GetColumn(string pColumnName)
    {
        int i;

        for(i = 1; i <= Functions.Len(Columns); i++) {
            if(Functions.IVarGet(__Usual.ToObject(Columns[i - 1]), "Name") == pColumnName) {
                return (TableValuesInsertFormColumnHRM)__Usual.ToObject(Columns[i - 1]);
            }
        }

        throw new Exception("Štruktúra tabuľky neobsahuje stĺpec " + pColumnName + ".");
    }

    public virtual __Usual SetColumnValue(string pColumnName, __Usual pValue, string pType)
    {
        TableValuesInsertFormColumnHRM columnValue = GetColumn(pColumnName);
        columnValue.SetValue(pValue, pType);

        return __Usual._NIL;
    }

    /// <summary>
    /// Literals are joined with commas in structure order, so 'Novak' and 12 give 'Novak',12. A
    /// column that was never set adds empty text between its commas.
    /// </summary>
    public virtual string ConstructValueInsert(params __Usual[] x)
    {
        string res = "";
        res = "";

        for(int i = 1; i <= Functions.Len(Columns); i++) {
            if(i > 1) {
                res += ",";
            }

            res += ((TableValuesInsertFormColumnHRM)__Usual.ToObject(Columns[i - 1])).ConstructValueInsert();
        }

        return res;
    }
}
