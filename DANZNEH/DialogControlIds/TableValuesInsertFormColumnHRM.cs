/*
 * TableValuesInsertFormColumnHRM holds one column of a row queued for insert and renders its value
 * as an SQL literal. The row class creates the columns from a structure array, SetValue stores a
 * typed value, and ConstructValueInsert turns it into text. ExtendedBrowser is a data browser that
 * decides what a double-clicked cell does from its caption.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using Functions = XSharp.RT.Functions;

//////
// Name: CLASS TableValuesInsertFormColumnHRM 
//////
public class TableValuesInsertFormColumnHRM
{
    protected string _Name;
    protected string Type;
    protected int Length;
    protected int Scale;
    protected string ValueType;
    protected string ValueString;
    protected __Float ValueFloat;

    public virtual __Usual Name
    {
        get
        {
            return (__Usual)_Name;
        }
    }

    /// <summary>
    /// aStructure holds name, type code, length and scale at positions 0 to 3. Type code "C"
    /// becomes VarChar. Any other code becomes Int when the scale is 0, otherwise Numeric; for
    /// example "N", 10, 2 gives Numeric.
    /// </summary>
    public TableValuesInsertFormColumnHRM(__Array aStructure) : base()
    {
            _Name = (string)aStructure[0];
            Type = (string)aStructure[1];
            Length = (int)aStructure[2];
            Scale = (int)aStructure[3];

            if(Type == "C") {
                Type = "VarChar";
            } else {
                if(Scale == 0) {
                    Type = "Int";
                } else {
                    Type = "Numeric";
                }
            }
    }

    /// <summary>
    /// Only "STRING" and "FLOAT" store a value. Any other type string is still recorded, but no
    /// value is kept.
    /// </summary>
    public virtual __Usual SetValue(__Usual pValue, string pType)
    {
        ValueType = pType;

        if(ValueType == "STRING") {
            ValueString = (string)pValue;
        } else {
            if(ValueType == "FLOAT") {
                ValueFloat = (__Float)pValue;
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// A STRING value is wrapped in single quotes with each inner quote doubled, so O'Neil becomes
    /// 'O''Neil' and null becomes ''. A FLOAT value is formatted with Str and left-trimmed; when
    /// the scale is nonzero, any comma becomes a period. A column never set, or set with another
    /// type, yields an empty string.
    /// </summary>
    public virtual string ConstructValueInsert(params __Usual[] x)
    {
        string res = "";

        if(ValueType == "STRING") {
           res = "'" + (ValueString ?? "").Replace("'", "''") + "'";
        } else {
            if(ValueType == "FLOAT") {
                if(Scale == 0) {
                    res = LTrim(Functions.Str(ValueFloat));
                } else {
                    res = Functions.StrTran(LTrim(Functions.Str(ValueFloat)), ",", ".");
                }
            }
        }

        return res;
    }
}

public class ExtendedBrowser : VO.DataBrowser
{
    public ExtendedBrowser(__Usual owner) : base(owner)
    {
    }

    /// <summary>
    /// The caption checks run in order and the first match wins. At returns 0 when the text is
    /// absent. A caption containing "Výmer]" or "EvidOknoBr" opens the Rôzne_Obraz view. A first
    /// column titled "Por.č." opens the sub window for a change. Captions with sub_PES or sub_AUT
    /// do nothing. Anything else opens Rôzne_Obraz on the owner.
    /// </summary>
    public virtual __Usual CellDoubleClick(params __Usual[] x)
    {
        if(At("Výmer]", (string)Caption) != 0) {
            Functions.Send(Owner, "Rôzne_Obraz");
            return this;
        }

        if(At("EvidOknoBr", (string)Caption) != 0) {
            Functions.Send(Global.Functions.oEvidOkno, "Rôzne_Obraz");
            return this;
        }

        // __InexactEquals compares the first column's caption with "Por.č." rather than testing
        // the window caption.
        if(__Usual.__InexactEquals(Functions.IVarGet(__Usual.ToObject(GetColumn(1)), "caption"), "Por.č.")) {
            Functions.Send(Functions.IVarGet(Global.Functions.G_oSub_Autpred, "owner"), "OpenSub_AutpredOkno", Functions.IVarGet(Global.Functions.G_oSub_Autpred, "P_SubID"), "Zmena");
            return this;
        }
        
        if(At("sub_PES", (string)Caption) != 0) {
            return this;
        }

        if(At("sub_AUT", (string)Caption) != 0) {
            return this;
        }

        Functions.Send(Owner, "Rôzne_Obraz");

        return this;
    }
}
