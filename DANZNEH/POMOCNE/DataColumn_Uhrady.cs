/*
 * Recolours grid cells: ValidDruhUhrady applies colour 2 on colour 0 only to non-blank text, and
 * ValidSumaUhrady applies that same pair whatever the value. Both return NIL.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;

public class DataColumn_Uhrady : DataColumn
{
    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidDruhUhrady(params __Usual[] args)
    {
        __Usual uValue = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
        // There is no else branch, so a blank value leaves the cell's previous colours in place.
        if ( (!String.IsNullOrWhiteSpace((string)uValue)) )
        {
            this.CellBackground = ((Brush)new Brush(new Color(2)));
            this.CellTextColor = ((Color)new Color(0));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "uValue" })]
    public virtual __Usual ValidSumaUhrady(params __Usual[] args)
    {
        // The argument is never read, so every call sets the same colours.
        this.CellBackground = ((Brush)new Brush(new Color(2)));
        this.CellTextColor = ((Color)new Color(0));
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nWidth", "xColumnID" })]
    public DataColumn_Uhrady(params __Usual[] args) : base(args)
    {
    }
} 
